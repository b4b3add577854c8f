namespace BelveVik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org", IsNullable=false)]
    public partial class FamilyData {
        
        private string familyNameField;
        
        private SoftStarterDataType[] softStarterDataField;
        
        private string controlVoltageField;
        
        private int minAmbientTemperatureField;
        
        private int maxAmbientTemperatureField;
        
        private int startsPerHourTableIndexField;
        
        private int thsMaxField;
        
        private int tvjMaxField;
        
        private string versionField;
        
        /// <remarks/>
        public string FamilyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SoftStarterData")]
        public SoftStarterDataType[] SoftStarterData {
            get {
                return this.softStarterDataField;
            }
            set {
                this.softStarterDataField = value;
            }
        }
        
        /// <remarks/>
        public string ControlVoltage {
            get {
                return this.controlVoltageField;
            }
            set {
                this.controlVoltageField = value;
            }
        }
        
        /// <remarks/>
        public int MinAmbientTemperature {
            get {
                return this.minAmbientTemperatureField;
            }
            set {
                this.minAmbientTemperatureField = value;
            }
        }
        
        /// <remarks/>
        public int MaxAmbientTemperature {
            get {
                return this.maxAmbientTemperatureField;
            }
            set {
                this.maxAmbientTemperatureField = value;
            }
        }
        
        /// <remarks/>
        public int StartsPerHourTableIndex {
            get {
                return this.startsPerHourTableIndexField;
            }
            set {
                this.startsPerHourTableIndexField = value;
            }
        }
        
        /// <remarks/>
        public int ThsMax {
            get {
                return this.thsMaxField;
            }
            set {
                this.thsMaxField = value;
            }
        }
        
        /// <remarks/>
        public int TvjMax {
            get {
                return this.tvjMaxField;
            }
            set {
                this.tvjMaxField = value;
            }
        }
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
