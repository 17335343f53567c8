namespace EvdeNor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class CustomReportVariablesType {
        
        private CustomReportVariableType[] customReportVariableField;
        
        [System.Xml.Serialization.XmlElementAttribute("CustomReportVariable")]
        public CustomReportVariableType[] CustomReportVariable {
            get {
                return this.customReportVariableField;
            }
            set {
                this.customReportVariableField = value;
            }
        }
    }
}
