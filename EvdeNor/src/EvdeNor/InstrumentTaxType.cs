namespace EvdeNor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class InstrumentTaxType {
        
        private string m_instrument_idField;
        
        private double m_federal_rateField;
        
        private bool m_federal_rateFieldSpecified;
        
        private double m_state_rateField;
        
        private bool m_state_rateFieldSpecified;
        
        private double m_ordinary_incomeField;
        
        private bool m_ordinary_incomeFieldSpecified;
        
        private double m_qualified_dividendsField;
        
        private bool m_qualified_dividendsFieldSpecified;
        
        private double m_capital_gainsField;
        
        private bool m_capital_gainsFieldSpecified;
        
        private double m_unrealized_gainsField;
        
        private bool m_unrealized_gainsFieldSpecified;
        
        private double m_calculated_effective_tax_rateField;
        
        private bool m_calculated_effective_tax_rateFieldSpecified;
        
        private double m_user_effective_tax_rateField;
        
        private bool m_user_effective_tax_rateFieldSpecified;
        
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
        public double m_federal_rate {
            get {
                return this.m_federal_rateField;
            }
            set {
                this.m_federal_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_federal_rateSpecified {
            get {
                return this.m_federal_rateFieldSpecified;
            }
            set {
                this.m_federal_rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_state_rate {
            get {
                return this.m_state_rateField;
            }
            set {
                this.m_state_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_state_rateSpecified {
            get {
                return this.m_state_rateFieldSpecified;
            }
            set {
                this.m_state_rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_ordinary_income {
            get {
                return this.m_ordinary_incomeField;
            }
            set {
                this.m_ordinary_incomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_ordinary_incomeSpecified {
            get {
                return this.m_ordinary_incomeFieldSpecified;
            }
            set {
                this.m_ordinary_incomeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_qualified_dividends {
            get {
                return this.m_qualified_dividendsField;
            }
            set {
                this.m_qualified_dividendsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_qualified_dividendsSpecified {
            get {
                return this.m_qualified_dividendsFieldSpecified;
            }
            set {
                this.m_qualified_dividendsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_capital_gains {
            get {
                return this.m_capital_gainsField;
            }
            set {
                this.m_capital_gainsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_capital_gainsSpecified {
            get {
                return this.m_capital_gainsFieldSpecified;
            }
            set {
                this.m_capital_gainsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_unrealized_gains {
            get {
                return this.m_unrealized_gainsField;
            }
            set {
                this.m_unrealized_gainsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_unrealized_gainsSpecified {
            get {
                return this.m_unrealized_gainsFieldSpecified;
            }
            set {
                this.m_unrealized_gainsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_calculated_effective_tax_rate {
            get {
                return this.m_calculated_effective_tax_rateField;
            }
            set {
                this.m_calculated_effective_tax_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_calculated_effective_tax_rateSpecified {
            get {
                return this.m_calculated_effective_tax_rateFieldSpecified;
            }
            set {
                this.m_calculated_effective_tax_rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_user_effective_tax_rate {
            get {
                return this.m_user_effective_tax_rateField;
            }
            set {
                this.m_user_effective_tax_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_user_effective_tax_rateSpecified {
            get {
                return this.m_user_effective_tax_rateFieldSpecified;
            }
            set {
                this.m_user_effective_tax_rateFieldSpecified = value;
            }
        }
    }
}
