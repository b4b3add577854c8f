namespace BelveVik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class MotorTorqueListType {
        
        private string typeField;
        
        private int[] valuesField;
        
        private System.DateTime updatedField;
        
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class MotorCurrentListType {
        
        private int[] valuesField;
        
        private System.DateTime updatedField;
        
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class MotorDataPropertiesType {
        
        private double rtdPowerField;
        
        private int frequencyField;
        
        private int polesField;
        
        private int rtdSpeed400Field;
        
        private double rtdIn400Field;
        
        private double rtdIst400Field;
        
        private double rtdTnField;
        
        private double rtdTst400Field;
        
        private double rtdTmax400Field;
        
        private double jrotField;
        
        private bool preSelectedField;
        
        private string tcodeField;
        
        private double rtdTminField;
        
        private double rtdNminField;
        
        private double rtdNmaxField;
        
        private int rtdVoltField;
        
        private int rtdSpeed400FieldOrg;
        
        private double rtdIn400FieldOrg;
        
        private double rtdTnFieldOrg;
        
        /// <remarks/>
        public double RtdPower {
            get {
                return this.rtdPowerField;
            }
            set {
                this.rtdPowerField = value;
            }
        }
        
        /// <remarks/>
        public int Frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
        
        /// <remarks/>
        public int Poles {
            get {
                return this.polesField;
            }
            set {
                this.polesField = value;
            }
        }
        
        /// <remarks/>
        public int RtdSpeed400 {
            get {
                return this.rtdSpeed400Field;
            }
            set {
                this.rtdSpeed400Field = value;
            }
        }
        
        /// <remarks/>
        public double RtdIn400 {
            get {
                return this.rtdIn400Field;
            }
            set {
                this.rtdIn400Field = value;
            }
        }
        
        /// <remarks/>
        public double RtdIst400 {
            get {
                return this.rtdIst400Field;
            }
            set {
                this.rtdIst400Field = value;
            }
        }
        
        /// <remarks/>
        public double RtdTn {
            get {
                return this.rtdTnField;
            }
            set {
                this.rtdTnField = value;
            }
        }
        
        /// <remarks/>
        public double RtdTst400 {
            get {
                return this.rtdTst400Field;
            }
            set {
                this.rtdTst400Field = value;
            }
        }
        
        /// <remarks/>
        public double RtdTmax400 {
            get {
                return this.rtdTmax400Field;
            }
            set {
                this.rtdTmax400Field = value;
            }
        }
        
        /// <remarks/>
        public double Jrot {
            get {
                return this.jrotField;
            }
            set {
                this.jrotField = value;
            }
        }
        
        /// <remarks/>
        public bool PreSelected {
            get {
                return this.preSelectedField;
            }
            set {
                this.preSelectedField = value;
            }
        }
        
        /// <remarks/>
        public string Tcode {
            get {
                return this.tcodeField;
            }
            set {
                this.tcodeField = value;
            }
        }
        
        /// <remarks/>
        public double RtdTmin {
            get {
                return this.rtdTminField;
            }
            set {
                this.rtdTminField = value;
            }
        }
        
        /// <remarks/>
        public double RtdNmin {
            get {
                return this.rtdNminField;
            }
            set {
                this.rtdNminField = value;
            }
        }
        
        /// <remarks/>
        public double RtdNmax {
            get {
                return this.rtdNmaxField;
            }
            set {
                this.rtdNmaxField = value;
            }
        }
        
        /// <remarks/>
        public int RtdVolt {
            get {
                return this.rtdVoltField;
            }
            set {
                this.rtdVoltField = value;
            }
        }
        
        /// <remarks/>
        public int RtdSpeed400Org {
            get {
                return this.rtdSpeed400FieldOrg;
            }
            set {
                this.rtdSpeed400FieldOrg = value;
            }
        }
        
        /// <remarks/>
        public double RtdIn400Org {
            get {
                return this.rtdIn400FieldOrg;
            }
            set {
                this.rtdIn400FieldOrg = value;
            }
        }
        
        /// <remarks/>
        public double RtdTnOrg {
            get {
                return this.rtdTnFieldOrg;
            }
            set {
                this.rtdTnFieldOrg = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class MotorDataType {
        
        private string manufacturerField;
        
        private string typeDesignationField;
        
        private System.DateTime updatingField;
        
        private MotorDataPropertiesType motorPropertiesField;
        
        /// <remarks/>
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        public string TypeDesignation {
            get {
                return this.typeDesignationField;
            }
            set {
                this.typeDesignationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Updating {
            get {
                return this.updatingField;
            }
            set {
                this.updatingField = value;
            }
        }
        
        /// <remarks/>
        public MotorDataPropertiesType MotorProperties {
            get {
                return this.motorPropertiesField;
            }
            set {
                this.motorPropertiesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org", IsNullable=false)]
    public partial class MotorList {
        
        private MotorDataType[] motorDataField;
        
        private string versionField;
        
        private MotorCurrentListType[] motorCurrentListField;
        
        private MotorTorqueListType[] motorTorqueListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MotorData")]
        public MotorDataType[] MotorData {
            get {
                return this.motorDataField;
            }
            set {
                this.motorDataField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MotorCurrentList")]
        public MotorCurrentListType[] MotorCurrentList {
            get {
                return this.motorCurrentListField;
            }
            set {
                this.motorCurrentListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MotorTorqueList")]
        public MotorTorqueListType[] MotorTorqueList {
            get {
                return this.motorTorqueListField;
            }
            set {
                this.motorTorqueListField = value;
            }
        }
    }
}
