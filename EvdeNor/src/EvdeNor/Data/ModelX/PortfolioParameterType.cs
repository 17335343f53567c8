namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class PortfolioParameterType {
        
        private PortfolioParameterEnumeration m_parameterField;

        private bool m_parameterFieldSpecified;
        
        private string m_stringValueField;
        
        private double m_numericValueField;

        private bool m_numericValueFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PortfolioParameterEnumeration m_parameter {
            get {
                return this.m_parameterField;
            }
            set {
                this.m_parameterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_parameterSpecified {
            get {
                return this.m_parameterFieldSpecified;
            }
            set {
                this.m_parameterFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_stringValue {
            get {
                return this.m_stringValueField;
            }
            set {
                this.m_stringValueField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_numericValue {
            get {
                return this.m_numericValueField;
            }
            set {
                this.m_numericValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_numericValueSpecified {
            get {
                return this.m_numericValueFieldSpecified;
            }
            set {
                this.m_numericValueFieldSpecified = value;
            }
        }
    }
}
