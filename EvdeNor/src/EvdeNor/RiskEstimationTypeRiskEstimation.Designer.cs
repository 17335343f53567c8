namespace EvdeNor {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/Document.xsd")]
    public class RiskEstimationTypeRiskEstimation {
        
        private double m_risk_estimateField;
        
        private bool m_risk_estimateFieldSpecified;
        
        private RiskEstimationBasisType m_estimate_basisField;
        
        private bool m_estimate_basisFieldSpecified;
        
        private bool m_dirtyField;
        
        private double m_decay_factorField;
        
        private bool m_decay_factorFieldSpecified;
        
        private double m_outlier_thresholdField;
        
        private bool m_outlier_thresholdFieldSpecified;
        
        private double m_outlier_forecastField;
        
        private bool m_outlier_forecastFieldSpecified;
        
        private string m_threshold_indexField;
        
        private string m_threshold_operatorField;
        
        private double m_threshold_valueField;
        
        private bool m_threshold_valueFieldSpecified;
        
        private string m_threshold_typeField;
        
        private bool m_is_risk_mle_checkedField;
        
        private bool m_is_risk_mle_checkedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_risk_estimate {
            get {
                return this.m_risk_estimateField;
            }
            set {
                this.m_risk_estimateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_risk_estimateSpecified {
            get {
                return this.m_risk_estimateFieldSpecified;
            }
            set {
                this.m_risk_estimateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RiskEstimationBasisType m_estimate_basis {
            get {
                return this.m_estimate_basisField;
            }
            set {
                this.m_estimate_basisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_estimate_basisSpecified {
            get {
                return this.m_estimate_basisFieldSpecified;
            }
            set {
                this.m_estimate_basisFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool m_dirty {
            get {
                return this.m_dirtyField;
            }
            set {
                this.m_dirtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_decay_factor {
            get {
                return this.m_decay_factorField;
            }
            set {
                this.m_decay_factorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_decay_factorSpecified {
            get {
                return this.m_decay_factorFieldSpecified;
            }
            set {
                this.m_decay_factorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_outlier_threshold {
            get {
                return this.m_outlier_thresholdField;
            }
            set {
                this.m_outlier_thresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_outlier_thresholdSpecified {
            get {
                return this.m_outlier_thresholdFieldSpecified;
            }
            set {
                this.m_outlier_thresholdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_outlier_forecast {
            get {
                return this.m_outlier_forecastField;
            }
            set {
                this.m_outlier_forecastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_outlier_forecastSpecified {
            get {
                return this.m_outlier_forecastFieldSpecified;
            }
            set {
                this.m_outlier_forecastFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string m_threshold_index {
            get {
                return this.m_threshold_indexField;
            }
            set {
                this.m_threshold_indexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_threshold_operator {
            get {
                return this.m_threshold_operatorField;
            }
            set {
                this.m_threshold_operatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_threshold_value {
            get {
                return this.m_threshold_valueField;
            }
            set {
                this.m_threshold_valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_threshold_valueSpecified {
            get {
                return this.m_threshold_valueFieldSpecified;
            }
            set {
                this.m_threshold_valueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_threshold_type {
            get {
                return this.m_threshold_typeField;
            }
            set {
                this.m_threshold_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool m_is_risk_mle_checked {
            get {
                return this.m_is_risk_mle_checkedField;
            }
            set {
                this.m_is_risk_mle_checkedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_is_risk_mle_checkedSpecified {
            get {
                return this.m_is_risk_mle_checkedFieldSpecified;
            }
            set {
                this.m_is_risk_mle_checkedFieldSpecified = value;
            }
        }
    }
}
