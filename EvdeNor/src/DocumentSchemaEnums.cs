// Enumerations of the case-file schema (Document.xsd) that the generated classes beside this file name.
// Written in the form xsd.exe gives them, with the members the converters and the generated classes use.
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum PortfolioAnalysisSelectedPortfolioType {
    
    /// <remarks/>
    Current,
    
    /// <remarks/>
    Optimal,
    
    /// <remarks/>
    OptimalAlternative,
    
    /// <remarks/>
    Benchmark,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum EfficientPortfolioDisplayType {
    
    /// <remarks/>
    All,
    
    /// <remarks/>
    Selected,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum RiskEstimationBasisType {
    
    /// <remarks/>
    None,
    
    /// <remarks/>
    Historical,
    
    /// <remarks/>
    MLEHistorical,
    
    /// <remarks/>
    Exponential,
    
    /// <remarks/>
    Blend,
    
    /// <remarks/>
    Threshold,
    
    /// <remarks/>
    Inlier,
    
    /// <remarks/>
    Outlier,
    
    /// <remarks/>
    Views,
    
    /// <remarks/>
    PreTaxViews,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum ReturnEstimationBasisType {
    
    /// <remarks/>
    None,
    
    /// <remarks/>
    Historical,
    
    /// <remarks/>
    MLEHistorical,
    
    /// <remarks/>
    Beta,
    
    /// <remarks/>
    BetaViews,
    
    /// <remarks/>
    Implied,
    
    /// <remarks/>
    BlackLitterman,
    
    /// <remarks/>
    HistViews,
    
    /// <remarks/>
    Views,
    
    /// <remarks/>
    PreTaxViews,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum CorrelationEstimationBasisType {
    
    /// <remarks/>
    Historical,
    
    /// <remarks/>
    Views,
    
    /// <remarks/>
    PreTaxViews,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum PeriodicityType {
    
    /// <remarks/>
    Daily,
    
    /// <remarks/>
    Monthly,
    
    /// <remarks/>
    Quarterly,
    
    /// <remarks/>
    Yearly,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum ConstraintOperatorType {
    
    /// <remarks/>
    EQ,
    
    /// <remarks/>
    LEEQ,
    
    /// <remarks/>
    LGEQ,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum PortfolioConstraintTypeType {
    
    /// <remarks/>
    Weight,
    
    /// <remarks/>
    Ratio,
    
    /// <remarks/>
    Return,
    
    /// <remarks/>
    Risk,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum GroupConstraintIdType {
    
    /// <remarks/>
    Group,
    
    /// <remarks/>
    RelativeGroup,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum PortfolioLevelRiskAnalysisMethodType {
    
    /// <remarks/>
    None,
    
    /// <remarks/>
    VAR,
    
    /// <remarks/>
    CONDITIONALVAR,
    
    /// <remarks/>
    POL,
    
    /// <remarks/>
    JPOL,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum AssetLevelRiskAnalysisMethodType {
    
    /// <remarks/>
    None,
    
    /// <remarks/>
    VAR,
    
    /// <remarks/>
    CONDITIONALVAR,
    
    /// <remarks/>
    POL,
    
    /// <remarks/>
    JPOL,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum CalculationMethodType {
    
    /// <remarks/>
    PARAMETRIC,
    
    /// <remarks/>
    SIMULATION,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum SimulationMethodType {
    
    /// <remarks/>
    BOOTSTRAP,
    
    /// <remarks/>
    MONTE_CARLO,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum CashFlowAnalysisMethodType {
    
    /// <remarks/>
    None,
    
    /// <remarks/>
    Wealth,
    
    /// <remarks/>
    Income,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum CashFlowModeType {
    
    /// <remarks/>
    Fixed,
    
    /// <remarks/>
    Percent,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum EffectiveTaxRateCalculationMode {
    
    /// <remarks/>
    Calculated,
    
    /// <remarks/>
    UserDefined,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum OptimizationTypeType {
    
    /// <remarks/>
    MV,
    
    /// <remarks/>
    FSO,
    
    /// <remarks/>
    MTE,
    
    /// <remarks/>
    MVTE,
    
    /// <remarks/>
    MTT,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum OptimizationIncrementType {
    
    /// <remarks/>
    Return,
    
    /// <remarks/>
    Risk,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum UtilityType {
    
    /// <remarks/>
    Power,
    
    /// <remarks/>
    Kink,
    
    /// <remarks/>
    SShape,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public enum PortfolioParameterEnumeration {
    
    /// <remarks/>
    Value,
    
    /// <remarks/>
    Cash,
    
    /// <remarks/>
    Leverage,
}
