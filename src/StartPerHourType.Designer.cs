namespace BelveVik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class StartPerHourType {
        
        private int startsPerHourField;
        
        private double[] deltaTvjField;
        
        private System.DateTime updatedField;
        
        /// <remarks/>
        public int StartsPerHour {
            get {
                return this.startsPerHourField;
            }
            set {
                this.startsPerHourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DeltaTvj")]
        public double[] DeltaTvj {
            get {
                return this.deltaTvjField;
            }
            set {
                this.deltaTvjField = value;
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
