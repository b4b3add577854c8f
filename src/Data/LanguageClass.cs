/*
 * Lists the cultures the application offers: the invariant culture first, then each culture whose
 * name exactly matches a subfolder of the startup folder, in folder enumeration order.
 */
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;

namespace BelveVik.Data {
    class LanguageClass {
        /// <summary>
        /// Gets the available languages.
        /// </summary>
        /// <returns></returns>
        public static List<CultureInfo> GetAvailableLanguages() {
            List<CultureInfo> list = new List<CultureInfo>();
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath);
            DirectoryInfo[] dirs = di.GetDirectories();
            CultureInfo[] cultures = System.Globalization.CultureInfo.GetCultures(CultureTypes.AllCultures);

            list.Add(CultureInfo.InvariantCulture);

            foreach (DirectoryInfo dir in dirs) {
                foreach (CultureInfo culture in cultures) {
                    // The string comparison is ordinal and case-sensitive, so a folder named
                    // "de-de" does not match culture "de-DE".
                    if (dir.Name == culture.Name) {
                        list.Add(culture);
                    }
                }
            }
            return list;
        }
    }
}
