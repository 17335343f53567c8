// The cash-flow rule types of CashFlowRules.xsd (its enumerations are in BelteTroTypes' XMLGeneratedEnums),
// written in the form xsd.exe gives them, with the members the wealth controllers use. The rules travel to
// the model as this XML (TScenarioParameterID.CashFlowRules).
namespace EvdeNor {
    using System.Xml.Serialization;
    using BelteTroTypes;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd", IsNullable=false)]
    public class CashFlowRules {
        
        private CashFlowRuleType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FixedNominalDollar", typeof(FixedNominalDollarType))]
        [System.Xml.Serialization.XmlElementAttribute("FixedRealDollar", typeof(FixedRealDollarType))]
        [System.Xml.Serialization.XmlElementAttribute("ConstantGrowthNominalDollar", typeof(ConstantGrowthNominalDollarType))]
        [System.Xml.Serialization.XmlElementAttribute("ConstantGrowthRealDollar", typeof(ConstantGrowthRealDollarType))]
        [System.Xml.Serialization.XmlElementAttribute("ConstantIndexSurplus", typeof(ConstantIndexSurplusType))]
        [System.Xml.Serialization.XmlElementAttribute("ConstantIndexSurplusPercentage", typeof(ConstantIndexSurplusPercentageType))]
        [System.Xml.Serialization.XmlElementAttribute("PercentOfPortfolioValue", typeof(PercentOfPortfolioValueType))]
        [System.Xml.Serialization.XmlElementAttribute("SmoothedPercentOfPortfolioValue", typeof(SmoothedPercentOfPortfolioValueType))]
        public CashFlowRuleType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FixedNominalDollarType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FixedRealDollarType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConstantGrowthNominalDollarType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConstantGrowthRealDollarType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConstantIndexSurplusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConstantIndexSurplusPercentageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PercentOfPortfolioValueType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmoothedPercentOfPortfolioValueType))]
    public class CashFlowRuleType {
        
        private int iDField;
        
        private string descriptionField;
        
        private string noteField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private CashFlowDirectionType cashFlowDirectionField;
        
        private CashFlowPeriodicityType cashFlowPeriodicityField;
        
        private double weightField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public CashFlowDirectionType CashFlowDirection {
            get {
                return this.cashFlowDirectionField;
            }
            set {
                this.cashFlowDirectionField = value;
            }
        }
        
        /// <remarks/>
        public CashFlowPeriodicityType CashFlowPeriodicity {
            get {
                return this.cashFlowPeriodicityField;
            }
            set {
                this.cashFlowPeriodicityField = value;
            }
        }
        
        /// <remarks/>
        public double Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    public class FixedNominalDollarType : CashFlowRuleType {
        
        private double amountField;
        
        /// <remarks/>
        public double Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    public class FixedRealDollarType : CashFlowRuleType {
        
        private double amountField;
        
        private double inflationRateField;
        
        /// <remarks/>
        public double Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public double InflationRate {
            get {
                return this.inflationRateField;
            }
            set {
                this.inflationRateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    public class ConstantGrowthNominalDollarType : CashFlowRuleType {
        
        private double initialAmountField;
        
        private double growthRateField;
        
        /// <remarks/>
        public double InitialAmount {
            get {
                return this.initialAmountField;
            }
            set {
                this.initialAmountField = value;
            }
        }
        
        /// <remarks/>
        public double GrowthRate {
            get {
                return this.growthRateField;
            }
            set {
                this.growthRateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    public class ConstantGrowthRealDollarType : CashFlowRuleType {
        
        private double initialAmountField;
        
        private double growthRateField;
        
        private double inflationRateField;
        
        /// <remarks/>
        public double InitialAmount {
            get {
                return this.initialAmountField;
            }
            set {
                this.initialAmountField = value;
            }
        }
        
        /// <remarks/>
        public double GrowthRate {
            get {
                return this.growthRateField;
            }
            set {
                this.growthRateField = value;
            }
        }
        
        /// <remarks/>
        public double InflationRate {
            get {
                return this.inflationRateField;
            }
            set {
                this.inflationRateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    public class ConstantIndexSurplusType : CashFlowRuleType {
        
        private int indexField;
        
        private string indexNameField;
        
        private double initialAmountField;
        
        private CashFlowRuleLimitType limitTypeField;
        
        private double previousPeriodMinField;
        
        private double previousPeriodMaxField;
        
        /// <remarks/>
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public string IndexName {
            get {
                return this.indexNameField;
            }
            set {
                this.indexNameField = value;
            }
        }
        
        /// <remarks/>
        public double InitialAmount {
            get {
                return this.initialAmountField;
            }
            set {
                this.initialAmountField = value;
            }
        }
        
        /// <remarks/>
        public CashFlowRuleLimitType LimitType {
            get {
                return this.limitTypeField;
            }
            set {
                this.limitTypeField = value;
            }
        }
        
        /// <remarks/>
        public double PreviousPeriodMin {
            get {
                return this.previousPeriodMinField;
            }
            set {
                this.previousPeriodMinField = value;
            }
        }
        
        /// <remarks/>
        public double PreviousPeriodMax {
            get {
                return this.previousPeriodMaxField;
            }
            set {
                this.previousPeriodMaxField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    public class ConstantIndexSurplusPercentageType : CashFlowRuleType {
        
        private int indexField;
        
        private string indexNameField;
        
        private double initialAmountField;
        
        private double surplusField;
        
        private CashFlowRuleLimitType limitTypeField;
        
        private double previousPeriodMinField;
        
        private double previousPeriodMaxField;
        
        /// <remarks/>
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public string IndexName {
            get {
                return this.indexNameField;
            }
            set {
                this.indexNameField = value;
            }
        }
        
        /// <remarks/>
        public double InitialAmount {
            get {
                return this.initialAmountField;
            }
            set {
                this.initialAmountField = value;
            }
        }
        
        /// <remarks/>
        public double Surplus {
            get {
                return this.surplusField;
            }
            set {
                this.surplusField = value;
            }
        }
        
        /// <remarks/>
        public CashFlowRuleLimitType LimitType {
            get {
                return this.limitTypeField;
            }
            set {
                this.limitTypeField = value;
            }
        }
        
        /// <remarks/>
        public double PreviousPeriodMin {
            get {
                return this.previousPeriodMinField;
            }
            set {
                this.previousPeriodMinField = value;
            }
        }
        
        /// <remarks/>
        public double PreviousPeriodMax {
            get {
                return this.previousPeriodMaxField;
            }
            set {
                this.previousPeriodMaxField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    public class PercentOfPortfolioValueType : CashFlowRuleType {
        
        private double rateField;
        
        private CashFlowRuleLimitType limitTypeField;
        
        private double previousPeriodMinField;
        
        private double previousPeriodMaxField;
        
        /// <remarks/>
        public double Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        /// <remarks/>
        public CashFlowRuleLimitType LimitType {
            get {
                return this.limitTypeField;
            }
            set {
                this.limitTypeField = value;
            }
        }
        
        /// <remarks/>
        public double PreviousPeriodMin {
            get {
                return this.previousPeriodMinField;
            }
            set {
                this.previousPeriodMinField = value;
            }
        }
        
        /// <remarks/>
        public double PreviousPeriodMax {
            get {
                return this.previousPeriodMaxField;
            }
            set {
                this.previousPeriodMaxField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    public class SmoothedPercentOfPortfolioValueType : CashFlowRuleType {
        
        private double rateField;
        
        private int smoothedWindowField;
        
        private CashFlowPeriodicityType smoothedPeriodicityField;
        
        private CashFlowRuleLimitType limitTypeField;
        
        private double previousPeriodMinField;
        
        private double previousPeriodMaxField;
        
        /// <remarks/>
        public double Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        /// <remarks/>
        public int SmoothedWindow {
            get {
                return this.smoothedWindowField;
            }
            set {
                this.smoothedWindowField = value;
            }
        }
        
        /// <remarks/>
        public CashFlowPeriodicityType SmoothedPeriodicity {
            get {
                return this.smoothedPeriodicityField;
            }
            set {
                this.smoothedPeriodicityField = value;
            }
        }
        
        /// <remarks/>
        public CashFlowRuleLimitType LimitType {
            get {
                return this.limitTypeField;
            }
            set {
                this.limitTypeField = value;
            }
        }
        
        /// <remarks/>
        public double PreviousPeriodMin {
            get {
                return this.previousPeriodMinField;
            }
            set {
                this.previousPeriodMinField = value;
            }
        }
        
        /// <remarks/>
        public double PreviousPeriodMax {
            get {
                return this.previousPeriodMaxField;
            }
            set {
                this.previousPeriodMaxField = value;
            }
        }
    }
}
