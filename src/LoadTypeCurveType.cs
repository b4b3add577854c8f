using System;
using System.Xml.Serialization;

namespace BelveVik
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class LoadTypeCurveType : System.ICloneable {
        
        private int[] valuesField;
        
        private System.DateTime updatedField;
        
        /// <remarks/>
        public object Clone() {
            return MemberwiseClone();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Values")]
        public int[] Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
    }
}
