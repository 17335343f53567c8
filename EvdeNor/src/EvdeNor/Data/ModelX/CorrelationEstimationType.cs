namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class CorrelationEstimationType {
        
        private CorrelationEstimationBasisType m_estimate_basisField;

        private bool m_estimate_basisFieldSpecified;
        
        private string m_coefficientsField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CorrelationEstimationBasisType m_estimate_basis {
            get {
                return this.m_estimate_basisField;
            }
            set {
                this.m_estimate_basisField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_estimate_basisSpecified {
            get {
                return this.m_estimate_basisFieldSpecified;
            }
            set {
                this.m_estimate_basisFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_coefficients {
            get {
                return this.m_coefficientsField;
            }
            set {
                this.m_coefficientsField = value;
            }
        }
    }
}
