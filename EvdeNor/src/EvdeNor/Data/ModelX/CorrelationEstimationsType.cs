namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class CorrelationEstimationsType {
        
        private CorrelationEstimationType[] correlationField;

        [System.Xml.Serialization.XmlElementAttribute("Correlation")]
        public CorrelationEstimationType[] Correlation {
            get {
                return this.correlationField;
            }
            set {
                this.correlationField = value;
            }
        }
    }
}
