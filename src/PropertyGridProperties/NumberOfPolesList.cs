/*
 * Offers the even pole counts 2 through 16 as strings for a property grid combo box.
 */
namespace BelveVik.PropertyGridProperties {
    class NumberOfPolesList : ComboBoxPropertyClass {
        protected override string[] List {
            get {
                return new string[8] { "2", "4", "6", "8", "10", "12", "14", "16" };
            }
        }
    }
}
