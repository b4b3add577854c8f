namespace BelveVik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    [System.Xml.Serialization.XmlRootAttribute("SoftstarterInputProperties", Namespace="http://tempuri.org", IsNullable=false)]
    public partial class SoftstarterInputPropertiesType : System.ICloneable {
        
        private double ratedCurrentField;
        
        private double relativeStartingCurrentField;
        
        private double startTimeField;
        
        private int numberOfStartsField;
        
        private double onFactorField;
        
        private int ambientTemperatureField;
        
        private int altitudeField;
        
        private int mainVoltageField;
        
        private bool byPassContactorField;
        
        private bool byPassOptimizedField;
        
        /// <remarks/>
        public double RatedCurrent {
            get {
                return this.ratedCurrentField;
            }
            set {
                this.ratedCurrentField = value;
            }
        }
        
        /// <remarks/>
        public double RelativeStartingCurrent {
            get {
                return this.relativeStartingCurrentField;
            }
            set {
                this.relativeStartingCurrentField = value;
            }
        }
        
        /// <remarks/>
        public double StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        public int NumberOfStarts {
            get {
                return this.numberOfStartsField;
            }
            set {
                this.numberOfStartsField = value;
            }
        }
        
        /// <remarks/>
        public double OnFactor {
            get {
                return this.onFactorField;
            }
            set {
                this.onFactorField = value;
            }
        }
        
        /// <remarks/>
        public int AmbientTemperature {
            get {
                return this.ambientTemperatureField;
            }
            set {
                this.ambientTemperatureField = value;
            }
        }
        
        /// <remarks/>
        public int Altitude {
            get {
                return this.altitudeField;
            }
            set {
                this.altitudeField = value;
            }
        }
        
        /// <remarks/>
        public int MainVoltage {
            get {
                return this.mainVoltageField;
            }
            set {
                this.mainVoltageField = value;
            }
        }
        
        /// <remarks/>
        public bool ByPassContactor {
            get {
                return this.byPassContactorField;
            }
            set {
                this.byPassContactorField = value;
            }
        }
        
        /// <remarks/>
        public bool ByPassOptimized {
            get {
                return this.byPassOptimizedField;
            }
            set {
                this.byPassOptimizedField = value;
            }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
