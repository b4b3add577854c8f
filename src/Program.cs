/*
 * Starts the Windows Forms application and runs the main form with the UI culture taken from the
 * saved language setting.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using BelveVik.Properties;

namespace BelveVik
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm frm = null;
            // When the main form closes with DialogResult.Retry it is rebuilt and the language
            // setting re-read, so a changed language takes effect without restarting the process.
            while (frm == null || frm.DialogResult == System.Windows.Forms.DialogResult.Retry)
            {
                string culture = BelveVik.Properties.Settings.Default.ApplicationLanguage;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);

                frm = new MainForm(args);
                Application.Run(frm);
            }
        }
    }
}
