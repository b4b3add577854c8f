namespace BelveVik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org", IsNullable=false)]
    public partial class LoadData {
        
        private TypeOfLoadType[] typeOfLoadListField;
        
        private LoadTypeCurveType[] loadTypeCurveListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TypeOfLoadList")]
        public TypeOfLoadType[] TypeOfLoadList {
            get {
                return this.typeOfLoadListField;
            }
            set {
                this.typeOfLoadListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LoadTypeCurveList")]
        public LoadTypeCurveType[] LoadTypeCurveList {
            get {
                return this.loadTypeCurveListField;
            }
            set {
                this.loadTypeCurveListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class TypeOfLoadType {
        
        private string nameField;
        
        private int loadCurveIndexField;
        
        private double momentOfInertiaTransformedToMotorShaftField;
        
        private int loadTorqueAtRatedSpeedDuringStartField;
        
        private System.DateTime updatedField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int LoadCurveIndex {
            get {
                return this.loadCurveIndexField;
            }
            set {
                this.loadCurveIndexField = value;
            }
        }
        
        /// <remarks/>
        public double MomentOfInertiaTransformedToMotorShaft {
            get {
                return this.momentOfInertiaTransformedToMotorShaftField;
            }
            set {
                this.momentOfInertiaTransformedToMotorShaftField = value;
            }
        }
        
        /// <remarks/>
        public int LoadTorqueAtRatedSpeedDuringStart {
            get {
                return this.loadTorqueAtRatedSpeedDuringStartField;
            }
            set {
                this.loadTorqueAtRatedSpeedDuringStartField = value;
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
