namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class PortfolioType {
        
        private PortfolioTypePortfolioParameters portfolioParametersField;
        
        private PortfolioTypePortfolioInstruments portfolioInstrumentsField;
        
        private PortfolioAnalysisSelectedPortfolioType m_portfolioTypeField;

        private bool m_portfolioTypeFieldSpecified;
        
        private string m_portfolioIDField;
        
        private string m_displayOrderField;
        
        private string m_displayNameField;

        public PortfolioTypePortfolioParameters PortfolioParameters {
            get {
                return this.portfolioParametersField;
            }
            set {
                this.portfolioParametersField = value;
            }
        }
        
        public PortfolioTypePortfolioInstruments PortfolioInstruments {
            get {
                return this.portfolioInstrumentsField;
            }
            set {
                this.portfolioInstrumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PortfolioAnalysisSelectedPortfolioType m_portfolioType {
            get {
                return this.m_portfolioTypeField;
            }
            set {
                this.m_portfolioTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_portfolioTypeSpecified {
            get {
                return this.m_portfolioTypeFieldSpecified;
            }
            set {
                this.m_portfolioTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string m_portfolioID {
            get {
                return this.m_portfolioIDField;
            }
            set {
                this.m_portfolioIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string m_displayOrder {
            get {
                return this.m_displayOrderField;
            }
            set {
                this.m_displayOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_displayName {
            get {
                return this.m_displayNameField;
            }
            set {
                this.m_displayNameField = value;
            }
        }
    }
}
