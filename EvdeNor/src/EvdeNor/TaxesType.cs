namespace EvdeNor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class TaxesType {
        
        private InstrumentTaxType[] instrumentTaxField;
        
        private double m_federal_tax_rateField;
        
        private bool m_federal_tax_rateFieldSpecified;
        
        private double m_state_tax_rateField;
        
        private bool m_state_tax_rateFieldSpecified;
        
        private double m_qualified_dividend_federal_tax_rateField;
        
        private bool m_qualified_dividend_federal_tax_rateFieldSpecified;
        
        private double m_capital_gains_tax_rateField;
        
        private bool m_capital_gains_tax_rateFieldSpecified;
        
        private double m_average_portfolio_turnoverField;
        
        private bool m_average_portfolio_turnoverFieldSpecified;
        
        private EffectiveTaxRateCalculationMode m_effective_tax_modeField;
        
        private bool m_effective_tax_modeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("InstrumentTax")]
        public InstrumentTaxType[] InstrumentTax {
            get {
                return this.instrumentTaxField;
            }
            set {
                this.instrumentTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_federal_tax_rate {
            get {
                return this.m_federal_tax_rateField;
            }
            set {
                this.m_federal_tax_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_federal_tax_rateSpecified {
            get {
                return this.m_federal_tax_rateFieldSpecified;
            }
            set {
                this.m_federal_tax_rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_state_tax_rate {
            get {
                return this.m_state_tax_rateField;
            }
            set {
                this.m_state_tax_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_state_tax_rateSpecified {
            get {
                return this.m_state_tax_rateFieldSpecified;
            }
            set {
                this.m_state_tax_rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_qualified_dividend_federal_tax_rate {
            get {
                return this.m_qualified_dividend_federal_tax_rateField;
            }
            set {
                this.m_qualified_dividend_federal_tax_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_qualified_dividend_federal_tax_rateSpecified {
            get {
                return this.m_qualified_dividend_federal_tax_rateFieldSpecified;
            }
            set {
                this.m_qualified_dividend_federal_tax_rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_capital_gains_tax_rate {
            get {
                return this.m_capital_gains_tax_rateField;
            }
            set {
                this.m_capital_gains_tax_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_capital_gains_tax_rateSpecified {
            get {
                return this.m_capital_gains_tax_rateFieldSpecified;
            }
            set {
                this.m_capital_gains_tax_rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_average_portfolio_turnover {
            get {
                return this.m_average_portfolio_turnoverField;
            }
            set {
                this.m_average_portfolio_turnoverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_average_portfolio_turnoverSpecified {
            get {
                return this.m_average_portfolio_turnoverFieldSpecified;
            }
            set {
                this.m_average_portfolio_turnoverFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EffectiveTaxRateCalculationMode m_effective_tax_mode {
            get {
                return this.m_effective_tax_modeField;
            }
            set {
                this.m_effective_tax_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_effective_tax_modeSpecified {
            get {
                return this.m_effective_tax_modeFieldSpecified;
            }
            set {
                this.m_effective_tax_modeFieldSpecified = value;
            }
        }
    }
}
