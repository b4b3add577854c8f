namespace BelveVik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org", IsNullable=false)]
    public partial class StartsPerHourList {
        
        private StartPerHourType[] startsPerHourField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StartsPerHour")]
        public StartPerHourType[] StartsPerHour {
            get {
                return this.startsPerHourField;
            }
            set {
                this.startsPerHourField = value;
            }
        }
    }
}
