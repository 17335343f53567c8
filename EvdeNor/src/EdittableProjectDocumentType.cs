using System;
using EvdeNor.Data.ModelX;
using Applications.Objects;
using EvdeNor;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/Document.xsd")]
public partial class DocumentWorkspaceScenario
{
    /// <remarks/>
    public InstrumentsType Instruments { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Portfolio", IsNullable = false)]
    public PortfolioType[] Portfolios { get; set; }

    /// <remarks/>
    public OptimizationType Optimization { get; set; }

    /// <remarks/>
    public PortfolioAnalysisType PortfolioAnalysis { get; set; }

    /// <remarks/>
    public HigherMomentPortfolioAnalysisType HigherMomentPortfolioAnalysis { get; set; }

    /// <remarks/>
    public PortfolioLevelRiskAnalysisType PortfolioLevelRiskAnalysis { get; set; }

    /// <remarks/>
    public AssetLevelRiskAnalysisType AssetLevelRiskAnalysis { get; set; }

    /// <remarks/>
    public SimulationAnalysisType SimulationAnalysis { get; set; }

    /// <remarks/>
    public ReportsAnalysisType ReportsAnalysis { get; set; }

    /// <remarks/>
    public CashFlowAnalysisType CashFlowAnalysis { get; set; }

    /// <remarks/>
    public TaxesType Taxes { get; set; }

    /// <remarks/>
    public CustomReportSettingsType CustomReportSettings { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_active { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_activeSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_scenario_name { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_start_date { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_end_date { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_min_start_date { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_max_end_date { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_base_currency { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_real_returns { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_real_returnsSpecified { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class ReportSectionConfigType
{
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_file_name { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_section { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_field { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_value { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class CustomReportSectionConfigsType
{
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ReportSectionConfig")]
    public ReportSectionConfigType[] ReportSectionConfig { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class ReportSectionType
{
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_file_name { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_name { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
    public string m_order_index { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class CustomReportSectionsType
{
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ReportSection")]
    public ReportSectionType[] ReportSection { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class ReturnEstimationType
{
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ReturnEstimation")]
    public ReturnEstimationTypeReturnEstimation[] ReturnEstimation { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/Document.xsd")]
public partial class ReturnEstimationTypeReturnEstimation
{
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_return_estimate { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_return_estimateSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ReturnEstimationBasisType m_estimate_basis { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_estimate_basisSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_dirty { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_risk_free_rate { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_risk_free_rateSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_market_return { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_market_returnSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_market_portfolio_weight { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_market_portfolio_weightSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_view_confidence { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_view_confidenceSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_bl_view_indicators { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_bl_views { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_bl_views_confidence { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_bl_tau { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_bl_tauSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_risk_aversion { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_risk_aversionSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_beta { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_betaSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_min_index { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_min_return { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_min_returnSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_is_return_mle_checked { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_is_return_mle_checkedSpecified { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/Document.xsd")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/Document.xsd", IsNullable = false)]
public partial class Document
{
    /// <remarks/>
    public DocumentWorkspace Workspace { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_schema_version_number { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_schema_version_numberSpecified { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/Document.xsd")]
public partial class DocumentWorkspace
{
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Scenario")]
    public DocumentWorkspaceScenario[] Scenario { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_active { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class InstrumentsType
{
    private RiskEstimationBasisType m_active_risk_estimationField;
    private ReturnEstimationBasisType m_active_return_estimationField;

    public InstrumentsType()
    {
        this.m_active_risk_estimationField = RiskEstimationBasisType.None;
        this.m_active_return_estimationField = ReturnEstimationBasisType.None;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Instrument")]
    public InstrumentType[] Instrument { get; set; }

    /// <remarks/>
    public CorrelationEstimationsType CorrelationEstimations { get; set; }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(RiskEstimationBasisType.None)]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public RiskEstimationBasisType m_active_risk_estimation
    {
        get
        {
            return this.m_active_risk_estimationField;
        }
        set
        {
            this.m_active_risk_estimationField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(ReturnEstimationBasisType.None)]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ReturnEstimationBasisType m_active_return_estimation
    {
        get
        {
            return this.m_active_return_estimationField;
        }
        set
        {
            this.m_active_return_estimationField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PeriodicityType m_periodicity { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_periodicitySpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_is_aftertax { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_is_aftertaxSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_use_rendalin_portfolio { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_use_rendalin_portfolioSpecified { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class InstrumentType
{
    /// <remarks/>
    public ReturnEstimationType ReturnEstimations { get; set; }

    /// <remarks/>
    public RiskEstimationType RiskEstimations { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_instrument_id { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_time_series_name { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_name { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
    public string m_display_order { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_type { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_transaction_cost { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_transaction_costSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_zenrifen_supplied { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_zenrifen_suppliedSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_externalSource { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class CustomReportSelectedPortfolio
{
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioAnalysisSelectedPortfolioType m_portfolioType { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_portfolioTypeSpecified { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonNegativeInteger")]
    public string m_portfolioID { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonNegativeInteger")]
    public string m_displayOrder { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_displayName { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class CustomReportSelectedPortfolios
{
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CustomReportSelectedPortfolio")]
    public CustomReportSelectedPortfolio[] CustomReportSelectedPortfolio { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/Document.xsd")]
public partial class CustomReportVariableType
{
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_field { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_value { get; set; }
}
