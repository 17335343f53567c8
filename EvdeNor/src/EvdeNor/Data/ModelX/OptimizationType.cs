namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OptimizationType {
        
        private OptimizationTypeConstraints constraintsField;
        
        private OptimizationTypeType m_optimization_typeField;

        private bool m_optimization_typeFieldSpecified;
        
        private double m_risk_aversionField;

        private bool m_risk_aversionFieldSpecified;
        
        private double m_te_aversionField;

        private bool m_te_aversionFieldSpecified;
        
        private double m_te_aversion2Field;

        private bool m_te_aversion2FieldSpecified;
        
        private double m_te_aversion_ratioField;

        private bool m_te_aversion_ratioFieldSpecified;
        
        private OptimizationIncrementType m_increment_typeField;

        private bool m_increment_typeFieldSpecified;
        
        private double m_incrementField;

        private bool m_incrementFieldSpecified;
        
        private UtilityType m_utility_typeField;

        private bool m_utility_typeFieldSpecified;
        
        private string m_utility_periodicityField;
        
        private double m_gamma1Field;

        private bool m_gamma1FieldSpecified;
        
        private double m_gamma2Field;

        private bool m_gamma2FieldSpecified;
        
        private double m_thetaField;

        private bool m_thetaFieldSpecified;
        
        private double m_theta_sField;

        private bool m_theta_sFieldSpecified;
        
        private double m_AField;

        private bool m_AFieldSpecified;
        
        private double m_BField;

        private bool m_BFieldSpecified;
        
        private double m_gamma1_powerField;

        private bool m_gamma1_powerFieldSpecified;
        
        private double m_gamma1_bilinearField;

        private bool m_gamma1_bilinearFieldSpecified;
        
        private double m_gamma2_bilinearField;

        private bool m_gamma2_bilinearFieldSpecified;
        
        private double m_gamma1_s_shapeField;

        private bool m_gamma1_s_shapeFieldSpecified;
        
        private double m_gamma2_s_shapeField;

        private bool m_gamma2_s_shapeFieldSpecified;
        
        private double m_gamma1_custom1Field;

        private bool m_gamma1_custom1FieldSpecified;
        
        private double m_gamma2_custom1Field;

        private bool m_gamma2_custom1FieldSpecified;
        
        private double m_lambda1_custom1Field;

        private bool m_lambda1_custom1FieldSpecified;
        
        private double m_lambda2_custom1Field;

        private bool m_lambda2_custom1FieldSpecified;
        
        private double m_theta_custom1Field;

        private bool m_theta_custom1FieldSpecified;
        
        private double m_A_custom1Field;

        private bool m_A_custom1FieldSpecified;
        
        private double m_B_custom1Field;

        private bool m_B_custom1FieldSpecified;
        
        private double m_gamma1_custom2Field;

        private bool m_gamma1_custom2FieldSpecified;
        
        private double m_gamma2_custom2Field;

        private bool m_gamma2_custom2FieldSpecified;
        
        private double m_lambda1_custom2Field;

        private bool m_lambda1_custom2FieldSpecified;
        
        private double m_lambda2_custom2Field;

        private bool m_lambda2_custom2FieldSpecified;
        
        private double m_theta_custom2Field;

        private bool m_theta_custom2FieldSpecified;
        
        private double m_A_custom2Field;

        private bool m_A_custom2FieldSpecified;
        
        private double m_B_custom2Field;

        private bool m_B_custom2FieldSpecified;

        public OptimizationTypeConstraints Constraints {
            get {
                return this.constraintsField;
            }
            set {
                this.constraintsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OptimizationTypeType m_optimization_type {
            get {
                return this.m_optimization_typeField;
            }
            set {
                this.m_optimization_typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_optimization_typeSpecified {
            get {
                return this.m_optimization_typeFieldSpecified;
            }
            set {
                this.m_optimization_typeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_risk_aversion {
            get {
                return this.m_risk_aversionField;
            }
            set {
                this.m_risk_aversionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_risk_aversionSpecified {
            get {
                return this.m_risk_aversionFieldSpecified;
            }
            set {
                this.m_risk_aversionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_te_aversion {
            get {
                return this.m_te_aversionField;
            }
            set {
                this.m_te_aversionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_te_aversionSpecified {
            get {
                return this.m_te_aversionFieldSpecified;
            }
            set {
                this.m_te_aversionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_te_aversion2 {
            get {
                return this.m_te_aversion2Field;
            }
            set {
                this.m_te_aversion2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_te_aversion2Specified {
            get {
                return this.m_te_aversion2FieldSpecified;
            }
            set {
                this.m_te_aversion2FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_te_aversion_ratio {
            get {
                return this.m_te_aversion_ratioField;
            }
            set {
                this.m_te_aversion_ratioField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_te_aversion_ratioSpecified {
            get {
                return this.m_te_aversion_ratioFieldSpecified;
            }
            set {
                this.m_te_aversion_ratioFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OptimizationIncrementType m_increment_type {
            get {
                return this.m_increment_typeField;
            }
            set {
                this.m_increment_typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_increment_typeSpecified {
            get {
                return this.m_increment_typeFieldSpecified;
            }
            set {
                this.m_increment_typeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_increment {
            get {
                return this.m_incrementField;
            }
            set {
                this.m_incrementField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_incrementSpecified {
            get {
                return this.m_incrementFieldSpecified;
            }
            set {
                this.m_incrementFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UtilityType m_utility_type {
            get {
                return this.m_utility_typeField;
            }
            set {
                this.m_utility_typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_utility_typeSpecified {
            get {
                return this.m_utility_typeFieldSpecified;
            }
            set {
                this.m_utility_typeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string m_utility_periodicity {
            get {
                return this.m_utility_periodicityField;
            }
            set {
                this.m_utility_periodicityField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma1 {
            get {
                return this.m_gamma1Field;
            }
            set {
                this.m_gamma1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma1Specified {
            get {
                return this.m_gamma1FieldSpecified;
            }
            set {
                this.m_gamma1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma2 {
            get {
                return this.m_gamma2Field;
            }
            set {
                this.m_gamma2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma2Specified {
            get {
                return this.m_gamma2FieldSpecified;
            }
            set {
                this.m_gamma2FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_theta {
            get {
                return this.m_thetaField;
            }
            set {
                this.m_thetaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_thetaSpecified {
            get {
                return this.m_thetaFieldSpecified;
            }
            set {
                this.m_thetaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_theta_s {
            get {
                return this.m_theta_sField;
            }
            set {
                this.m_theta_sField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_theta_sSpecified {
            get {
                return this.m_theta_sFieldSpecified;
            }
            set {
                this.m_theta_sFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_A {
            get {
                return this.m_AField;
            }
            set {
                this.m_AField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_ASpecified {
            get {
                return this.m_AFieldSpecified;
            }
            set {
                this.m_AFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_B {
            get {
                return this.m_BField;
            }
            set {
                this.m_BField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_BSpecified {
            get {
                return this.m_BFieldSpecified;
            }
            set {
                this.m_BFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma1_power {
            get {
                return this.m_gamma1_powerField;
            }
            set {
                this.m_gamma1_powerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma1_powerSpecified {
            get {
                return this.m_gamma1_powerFieldSpecified;
            }
            set {
                this.m_gamma1_powerFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma1_bilinear {
            get {
                return this.m_gamma1_bilinearField;
            }
            set {
                this.m_gamma1_bilinearField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma1_bilinearSpecified {
            get {
                return this.m_gamma1_bilinearFieldSpecified;
            }
            set {
                this.m_gamma1_bilinearFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma2_bilinear {
            get {
                return this.m_gamma2_bilinearField;
            }
            set {
                this.m_gamma2_bilinearField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma2_bilinearSpecified {
            get {
                return this.m_gamma2_bilinearFieldSpecified;
            }
            set {
                this.m_gamma2_bilinearFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma1_s_shape {
            get {
                return this.m_gamma1_s_shapeField;
            }
            set {
                this.m_gamma1_s_shapeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma1_s_shapeSpecified {
            get {
                return this.m_gamma1_s_shapeFieldSpecified;
            }
            set {
                this.m_gamma1_s_shapeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma2_s_shape {
            get {
                return this.m_gamma2_s_shapeField;
            }
            set {
                this.m_gamma2_s_shapeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma2_s_shapeSpecified {
            get {
                return this.m_gamma2_s_shapeFieldSpecified;
            }
            set {
                this.m_gamma2_s_shapeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma1_custom1 {
            get {
                return this.m_gamma1_custom1Field;
            }
            set {
                this.m_gamma1_custom1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma1_custom1Specified {
            get {
                return this.m_gamma1_custom1FieldSpecified;
            }
            set {
                this.m_gamma1_custom1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma2_custom1 {
            get {
                return this.m_gamma2_custom1Field;
            }
            set {
                this.m_gamma2_custom1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma2_custom1Specified {
            get {
                return this.m_gamma2_custom1FieldSpecified;
            }
            set {
                this.m_gamma2_custom1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_lambda1_custom1 {
            get {
                return this.m_lambda1_custom1Field;
            }
            set {
                this.m_lambda1_custom1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_lambda1_custom1Specified {
            get {
                return this.m_lambda1_custom1FieldSpecified;
            }
            set {
                this.m_lambda1_custom1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_lambda2_custom1 {
            get {
                return this.m_lambda2_custom1Field;
            }
            set {
                this.m_lambda2_custom1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_lambda2_custom1Specified {
            get {
                return this.m_lambda2_custom1FieldSpecified;
            }
            set {
                this.m_lambda2_custom1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_theta_custom1 {
            get {
                return this.m_theta_custom1Field;
            }
            set {
                this.m_theta_custom1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_theta_custom1Specified {
            get {
                return this.m_theta_custom1FieldSpecified;
            }
            set {
                this.m_theta_custom1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_A_custom1 {
            get {
                return this.m_A_custom1Field;
            }
            set {
                this.m_A_custom1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_A_custom1Specified {
            get {
                return this.m_A_custom1FieldSpecified;
            }
            set {
                this.m_A_custom1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_B_custom1 {
            get {
                return this.m_B_custom1Field;
            }
            set {
                this.m_B_custom1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_B_custom1Specified {
            get {
                return this.m_B_custom1FieldSpecified;
            }
            set {
                this.m_B_custom1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma1_custom2 {
            get {
                return this.m_gamma1_custom2Field;
            }
            set {
                this.m_gamma1_custom2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma1_custom2Specified {
            get {
                return this.m_gamma1_custom2FieldSpecified;
            }
            set {
                this.m_gamma1_custom2FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_gamma2_custom2 {
            get {
                return this.m_gamma2_custom2Field;
            }
            set {
                this.m_gamma2_custom2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_gamma2_custom2Specified {
            get {
                return this.m_gamma2_custom2FieldSpecified;
            }
            set {
                this.m_gamma2_custom2FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_lambda1_custom2 {
            get {
                return this.m_lambda1_custom2Field;
            }
            set {
                this.m_lambda1_custom2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_lambda1_custom2Specified {
            get {
                return this.m_lambda1_custom2FieldSpecified;
            }
            set {
                this.m_lambda1_custom2FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_lambda2_custom2 {
            get {
                return this.m_lambda2_custom2Field;
            }
            set {
                this.m_lambda2_custom2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_lambda2_custom2Specified {
            get {
                return this.m_lambda2_custom2FieldSpecified;
            }
            set {
                this.m_lambda2_custom2FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_theta_custom2 {
            get {
                return this.m_theta_custom2Field;
            }
            set {
                this.m_theta_custom2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_theta_custom2Specified {
            get {
                return this.m_theta_custom2FieldSpecified;
            }
            set {
                this.m_theta_custom2FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_A_custom2 {
            get {
                return this.m_A_custom2Field;
            }
            set {
                this.m_A_custom2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_A_custom2Specified {
            get {
                return this.m_A_custom2FieldSpecified;
            }
            set {
                this.m_A_custom2FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double m_B_custom2 {
            get {
                return this.m_B_custom2Field;
            }
            set {
                this.m_B_custom2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_B_custom2Specified {
            get {
                return this.m_B_custom2FieldSpecified;
            }
            set {
                this.m_B_custom2FieldSpecified = value;
            }
        }
    }
}
