namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class PortfolioInstrumentType {
        
        private string m_instrument_idField;
        
        private double m_weightField;

        private bool m_weightFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_instrument_id {
            get {
                return this.m_instrument_idField;
            }
            set {
                this.m_instrument_idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_weight {
            get {
                return this.m_weightField;
            }
            set {
                this.m_weightField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_weightSpecified {
            get {
                return this.m_weightFieldSpecified;
            }
            set {
                this.m_weightFieldSpecified = value;
            }
        }
    }
}
