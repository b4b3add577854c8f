namespace BelveVik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class SoftStarterDataType {
        
        private string typeField;
        
        private string orderCodeField;
        
        private double ratedCurrentInlineField;
        
        private double ratedCurrentInsideDeltaField;
        
        private int cTMinCurrentField;
        
        private int cTMaxCurrentField;
        
        private int minMainVoltageField;
        
        private int maxMainVoltageField;
        
        private string supplyVoltageField;
        
        private int serviceFactorField;
        
        private double[] startingCapacityField;
        
        private double thyristorInternalResField;
        
        private double thyristorThresholdVoltageField;
        
        private double[] thyristorThermalResField;
        
        private double[] heatsinkField;
        
        private double heatsinkMassField;
        
        private double heatsinkAreaField;
        
        private double alfaField;
        
        private System.DateTime updatedField;
        
        private System.DateTime checkedField;
        
        private int calculatedNumberOfStartsField;
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string OrderCode {
            get {
                return this.orderCodeField;
            }
            set {
                this.orderCodeField = value;
            }
        }
        
        /// <remarks/>
        public double RatedCurrentInline {
            get {
                return this.ratedCurrentInlineField;
            }
            set {
                this.ratedCurrentInlineField = value;
            }
        }
        
        /// <remarks/>
        public double RatedCurrentInsideDelta {
            get {
                return this.ratedCurrentInsideDeltaField;
            }
            set {
                this.ratedCurrentInsideDeltaField = value;
            }
        }
        
        /// <remarks/>
        public int CTMinCurrent {
            get {
                return this.cTMinCurrentField;
            }
            set {
                this.cTMinCurrentField = value;
            }
        }
        
        /// <remarks/>
        public int CTMaxCurrent {
            get {
                return this.cTMaxCurrentField;
            }
            set {
                this.cTMaxCurrentField = value;
            }
        }
        
        /// <remarks/>
        public int MinMainVoltage {
            get {
                return this.minMainVoltageField;
            }
            set {
                this.minMainVoltageField = value;
            }
        }
        
        /// <remarks/>
        public int MaxMainVoltage {
            get {
                return this.maxMainVoltageField;
            }
            set {
                this.maxMainVoltageField = value;
            }
        }
        
        /// <remarks/>
        public string SupplyVoltage {
            get {
                return this.supplyVoltageField;
            }
            set {
                this.supplyVoltageField = value;
            }
        }
        
        /// <remarks/>
        public int ServiceFactor {
            get {
                return this.serviceFactorField;
            }
            set {
                this.serviceFactorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StartingCapacity")]
        public double[] StartingCapacity {
            get {
                return this.startingCapacityField;
            }
            set {
                this.startingCapacityField = value;
            }
        }
        
        /// <remarks/>
        public double ThyristorInternalRes {
            get {
                return this.thyristorInternalResField;
            }
            set {
                this.thyristorInternalResField = value;
            }
        }
        
        /// <remarks/>
        public double ThyristorThresholdVoltage {
            get {
                return this.thyristorThresholdVoltageField;
            }
            set {
                this.thyristorThresholdVoltageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ThyristorThermalRes")]
        public double[] ThyristorThermalRes {
            get {
                return this.thyristorThermalResField;
            }
            set {
                this.thyristorThermalResField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Heatsink")]
        public double[] Heatsink {
            get {
                return this.heatsinkField;
            }
            set {
                this.heatsinkField = value;
            }
        }
        
        /// <remarks/>
        public double HeatsinkMass {
            get {
                return this.heatsinkMassField;
            }
            set {
                this.heatsinkMassField = value;
            }
        }
        
        /// <remarks/>
        public double HeatsinkArea {
            get {
                return this.heatsinkAreaField;
            }
            set {
                this.heatsinkAreaField = value;
            }
        }
        
        /// <remarks/>
        public double Alfa {
            get {
                return this.alfaField;
            }
            set {
                this.alfaField = value;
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
        
        /// <remarks/>
        public System.DateTime Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;
            }
        }
        
        /// <remarks/>
        public int CalculatedNumberOfStarts {
            get {
                return this.calculatedNumberOfStartsField;
            }
            set {
                this.calculatedNumberOfStartsField = value;
            }
        }
    }
}
