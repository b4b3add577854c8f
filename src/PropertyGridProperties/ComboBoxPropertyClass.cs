using System.ComponentModel;

namespace BelveVik.PropertyGridProperties {
    /// <summary>
    /// Offers the strings of List as the drop-down values of a property grid entry.
    /// </summary>
    abstract class ComboBoxPropertyClass : StringConverter {
        protected abstract string[] List {
            get;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            return new StandardValuesCollection(List);
        }
    }
}
