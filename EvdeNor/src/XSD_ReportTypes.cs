using System.Xml.Serialization;
using EvdeNor;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public class CashFlowAnalysisType {
    
    private CashFlowsType cashFlowsField;
    
    private CashFlowModeType m_cashFlowModeField;
    
    private bool m_cashFlowModeFieldSpecified;
    
    private double m_growth_rateField;
    
    private bool m_growth_rateFieldSpecified;
    
    private double m_disperse_rateField;
    
    private bool m_disperse_rateFieldSpecified;
    
    private double m_inflation_rateField;
    
    private bool m_inflation_rateFieldSpecified;
    
    private string m_cashflow_frequencyField;
    
    private string m_budgetPeriodField;
    
    private double m_start_dateField;
    
    private bool m_start_dateFieldSpecified;
    
    private double m_end_dateField;
    
    private bool m_end_dateFieldSpecified;
    
    private double m_target_horizonField;
    
    private bool m_target_horizonFieldSpecified;
    
    private double m_horizonField;
    
    private bool m_horizonFieldSpecified;
    
    private bool m_is_cashflow_beginmonthField;
    
    private bool m_is_cashflow_beginmonthFieldSpecified;
    
    private bool m_is_cashflow_realField;
    
    private bool m_is_cashflow_realFieldSpecified;
    
    private bool m_is_cashflow_constantgrowthField;
    
    private bool m_is_cashflow_constantgrowthFieldSpecified;
    
    private double m_target_wealthField;
    
    private bool m_target_wealthFieldSpecified;
    
    private double m_target_incomeField;
    
    private bool m_target_incomeFieldSpecified;
    
    private double m_confidenceField;
    
    private bool m_confidenceFieldSpecified;
    
    private double m_interest_rateField;
    
    private bool m_interest_rateFieldSpecified;
    
    private double m_remainderField;
    
    private bool m_remainderFieldSpecified;
    
    private PortfolioAnalysisSelectedPortfolioType m_selected_portfolioField;
    
    private bool m_selected_portfolioFieldSpecified;
    
    private string m_portfolioIDField;
    
    private string m_display_orderField;
    
    private PortfolioAnalysisSelectedPortfolioType m_selected_portfolio2Field;
    
    private bool m_selected_portfolio2FieldSpecified;
    
    private string m_portfolioID2Field;
    
    private string m_display_order2Field;
    
    private PortfolioAnalysisSelectedPortfolioType m_selected_portfolio3Field;
    
    private bool m_selected_portfolio3FieldSpecified;
    
    private string m_portfolioID3Field;
    
    private string m_display_order3Field;
    
    private PortfolioAnalysisSelectedPortfolioType m_selected_portfolio4Field;
    
    private bool m_selected_portfolio4FieldSpecified;
    
    private string m_portfolioID4Field;
    
    private string m_display_order4Field;
    
    private PortfolioAnalysisSelectedPortfolioType m_selected_portfolio5Field;
    
    private bool m_selected_portfolio5FieldSpecified;
    
    private string m_portfolioID5Field;
    
    private string m_display_order5Field;
    
    private CashFlowAnalysisMethodType m_analysis_methodField;
    
    private bool m_analysis_methodFieldSpecified;
    
    private CashFlowAnalysisMethodType m_income_analysis_methodField;
    
    private bool m_income_analysis_methodFieldSpecified;
    
    private double m_portfolio_valueField;
    
    private bool m_portfolio_valueFieldSpecified;
    
    private double m_effective_tax_rateField;
    
    private bool m_effective_tax_rateFieldSpecified;
    
    private double m_transition_tax_rateField;
    
    private bool m_transition_tax_rateFieldSpecified;
    
    private double m_annuity_tax_rateField;
    
    private bool m_annuity_tax_rateFieldSpecified;
    
    public CashFlowsType CashFlows {
        get {
            return this.cashFlowsField;
        }
        set {
            this.cashFlowsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public CashFlowModeType m_cashFlowMode {
        get {
            return this.m_cashFlowModeField;
        }
        set {
            this.m_cashFlowModeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_cashFlowModeSpecified {
        get {
            return this.m_cashFlowModeFieldSpecified;
        }
        set {
            this.m_cashFlowModeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_growth_rate {
        get {
            return this.m_growth_rateField;
        }
        set {
            this.m_growth_rateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_growth_rateSpecified {
        get {
            return this.m_growth_rateFieldSpecified;
        }
        set {
            this.m_growth_rateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_disperse_rate {
        get {
            return this.m_disperse_rateField;
        }
        set {
            this.m_disperse_rateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_disperse_rateSpecified {
        get {
            return this.m_disperse_rateFieldSpecified;
        }
        set {
            this.m_disperse_rateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_inflation_rate {
        get {
            return this.m_inflation_rateField;
        }
        set {
            this.m_inflation_rateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_inflation_rateSpecified {
        get {
            return this.m_inflation_rateFieldSpecified;
        }
        set {
            this.m_inflation_rateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_cashflow_frequency {
        get {
            return this.m_cashflow_frequencyField;
        }
        set {
            this.m_cashflow_frequencyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_budgetPeriod {
        get {
            return this.m_budgetPeriodField;
        }
        set {
            this.m_budgetPeriodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_start_date {
        get {
            return this.m_start_dateField;
        }
        set {
            this.m_start_dateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_start_dateSpecified {
        get {
            return this.m_start_dateFieldSpecified;
        }
        set {
            this.m_start_dateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_end_date {
        get {
            return this.m_end_dateField;
        }
        set {
            this.m_end_dateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_end_dateSpecified {
        get {
            return this.m_end_dateFieldSpecified;
        }
        set {
            this.m_end_dateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_target_horizon {
        get {
            return this.m_target_horizonField;
        }
        set {
            this.m_target_horizonField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_target_horizonSpecified {
        get {
            return this.m_target_horizonFieldSpecified;
        }
        set {
            this.m_target_horizonFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_horizon {
        get {
            return this.m_horizonField;
        }
        set {
            this.m_horizonField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_horizonSpecified {
        get {
            return this.m_horizonFieldSpecified;
        }
        set {
            this.m_horizonFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_is_cashflow_beginmonth {
        get {
            return this.m_is_cashflow_beginmonthField;
        }
        set {
            this.m_is_cashflow_beginmonthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_is_cashflow_beginmonthSpecified {
        get {
            return this.m_is_cashflow_beginmonthFieldSpecified;
        }
        set {
            this.m_is_cashflow_beginmonthFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_is_cashflow_real {
        get {
            return this.m_is_cashflow_realField;
        }
        set {
            this.m_is_cashflow_realField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_is_cashflow_realSpecified {
        get {
            return this.m_is_cashflow_realFieldSpecified;
        }
        set {
            this.m_is_cashflow_realFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_is_cashflow_constantgrowth {
        get {
            return this.m_is_cashflow_constantgrowthField;
        }
        set {
            this.m_is_cashflow_constantgrowthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_is_cashflow_constantgrowthSpecified {
        get {
            return this.m_is_cashflow_constantgrowthFieldSpecified;
        }
        set {
            this.m_is_cashflow_constantgrowthFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_target_wealth {
        get {
            return this.m_target_wealthField;
        }
        set {
            this.m_target_wealthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_target_wealthSpecified {
        get {
            return this.m_target_wealthFieldSpecified;
        }
        set {
            this.m_target_wealthFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_target_income {
        get {
            return this.m_target_incomeField;
        }
        set {
            this.m_target_incomeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_target_incomeSpecified {
        get {
            return this.m_target_incomeFieldSpecified;
        }
        set {
            this.m_target_incomeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_confidence {
        get {
            return this.m_confidenceField;
        }
        set {
            this.m_confidenceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_confidenceSpecified {
        get {
            return this.m_confidenceFieldSpecified;
        }
        set {
            this.m_confidenceFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_interest_rate {
        get {
            return this.m_interest_rateField;
        }
        set {
            this.m_interest_rateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_interest_rateSpecified {
        get {
            return this.m_interest_rateFieldSpecified;
        }
        set {
            this.m_interest_rateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_remainder {
        get {
            return this.m_remainderField;
        }
        set {
            this.m_remainderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_remainderSpecified {
        get {
            return this.m_remainderFieldSpecified;
        }
        set {
            this.m_remainderFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioAnalysisSelectedPortfolioType m_selected_portfolio {
        get {
            return this.m_selected_portfolioField;
        }
        set {
            this.m_selected_portfolioField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_selected_portfolioSpecified {
        get {
            return this.m_selected_portfolioFieldSpecified;
        }
        set {
            this.m_selected_portfolioFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_portfolioID {
        get {
            return this.m_portfolioIDField;
        }
        set {
            this.m_portfolioIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_display_order {
        get {
            return this.m_display_orderField;
        }
        set {
            this.m_display_orderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioAnalysisSelectedPortfolioType m_selected_portfolio2 {
        get {
            return this.m_selected_portfolio2Field;
        }
        set {
            this.m_selected_portfolio2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_selected_portfolio2Specified {
        get {
            return this.m_selected_portfolio2FieldSpecified;
        }
        set {
            this.m_selected_portfolio2FieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_portfolioID2 {
        get {
            return this.m_portfolioID2Field;
        }
        set {
            this.m_portfolioID2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_display_order2 {
        get {
            return this.m_display_order2Field;
        }
        set {
            this.m_display_order2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioAnalysisSelectedPortfolioType m_selected_portfolio3 {
        get {
            return this.m_selected_portfolio3Field;
        }
        set {
            this.m_selected_portfolio3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_selected_portfolio3Specified {
        get {
            return this.m_selected_portfolio3FieldSpecified;
        }
        set {
            this.m_selected_portfolio3FieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_portfolioID3 {
        get {
            return this.m_portfolioID3Field;
        }
        set {
            this.m_portfolioID3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_display_order3 {
        get {
            return this.m_display_order3Field;
        }
        set {
            this.m_display_order3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioAnalysisSelectedPortfolioType m_selected_portfolio4 {
        get {
            return this.m_selected_portfolio4Field;
        }
        set {
            this.m_selected_portfolio4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_selected_portfolio4Specified {
        get {
            return this.m_selected_portfolio4FieldSpecified;
        }
        set {
            this.m_selected_portfolio4FieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_portfolioID4 {
        get {
            return this.m_portfolioID4Field;
        }
        set {
            this.m_portfolioID4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_display_order4 {
        get {
            return this.m_display_order4Field;
        }
        set {
            this.m_display_order4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioAnalysisSelectedPortfolioType m_selected_portfolio5 {
        get {
            return this.m_selected_portfolio5Field;
        }
        set {
            this.m_selected_portfolio5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_selected_portfolio5Specified {
        get {
            return this.m_selected_portfolio5FieldSpecified;
        }
        set {
            this.m_selected_portfolio5FieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_portfolioID5 {
        get {
            return this.m_portfolioID5Field;
        }
        set {
            this.m_portfolioID5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_display_order5 {
        get {
            return this.m_display_order5Field;
        }
        set {
            this.m_display_order5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public CashFlowAnalysisMethodType m_analysis_method {
        get {
            return this.m_analysis_methodField;
        }
        set {
            this.m_analysis_methodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_analysis_methodSpecified {
        get {
            return this.m_analysis_methodFieldSpecified;
        }
        set {
            this.m_analysis_methodFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public CashFlowAnalysisMethodType m_income_analysis_method {
        get {
            return this.m_income_analysis_methodField;
        }
        set {
            this.m_income_analysis_methodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_income_analysis_methodSpecified {
        get {
            return this.m_income_analysis_methodFieldSpecified;
        }
        set {
            this.m_income_analysis_methodFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_portfolio_value {
        get {
            return this.m_portfolio_valueField;
        }
        set {
            this.m_portfolio_valueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_portfolio_valueSpecified {
        get {
            return this.m_portfolio_valueFieldSpecified;
        }
        set {
            this.m_portfolio_valueFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_effective_tax_rate {
        get {
            return this.m_effective_tax_rateField;
        }
        set {
            this.m_effective_tax_rateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_effective_tax_rateSpecified {
        get {
            return this.m_effective_tax_rateFieldSpecified;
        }
        set {
            this.m_effective_tax_rateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_transition_tax_rate {
        get {
            return this.m_transition_tax_rateField;
        }
        set {
            this.m_transition_tax_rateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_transition_tax_rateSpecified {
        get {
            return this.m_transition_tax_rateFieldSpecified;
        }
        set {
            this.m_transition_tax_rateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_annuity_tax_rate {
        get {
            return this.m_annuity_tax_rateField;
        }
        set {
            this.m_annuity_tax_rateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_annuity_tax_rateSpecified {
        get {
            return this.m_annuity_tax_rateFieldSpecified;
        }
        set {
            this.m_annuity_tax_rateFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public class ReportsAnalysisType {
    
    private string m_case_titleField;
    
    private string m_client_nameField;
    
    private string m_author_nameField;
    
    private bool m_include_wealth_and_income_analysisField;
    
    private bool m_include_wealth_and_income_analysisFieldSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_case_title {
        get {
            return this.m_case_titleField;
        }
        set {
            this.m_case_titleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_client_name {
        get {
            return this.m_client_nameField;
        }
        set {
            this.m_client_nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string m_author_name {
        get {
            return this.m_author_nameField;
        }
        set {
            this.m_author_nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool m_include_wealth_and_income_analysis {
        get {
            return this.m_include_wealth_and_income_analysisField;
        }
        set {
            this.m_include_wealth_and_income_analysisField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_include_wealth_and_income_analysisSpecified {
        get {
            return this.m_include_wealth_and_income_analysisFieldSpecified;
        }
        set {
            this.m_include_wealth_and_income_analysisFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public class SimulationAnalysisType {
    
    private SimulationMethodType m_simulation_methodField;
    
    private bool m_simulation_methodFieldSpecified;
    
    private string m_simulation_pathsField;
    
    private double m_time_horizonField;
    
    private bool m_time_horizonFieldSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public SimulationMethodType m_simulation_method {
        get {
            return this.m_simulation_methodField;
        }
        set {
            this.m_simulation_methodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_simulation_methodSpecified {
        get {
            return this.m_simulation_methodFieldSpecified;
        }
        set {
            this.m_simulation_methodFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_simulation_paths {
        get {
            return this.m_simulation_pathsField;
        }
        set {
            this.m_simulation_pathsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_time_horizon {
        get {
            return this.m_time_horizonField;
        }
        set {
            this.m_time_horizonField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_time_horizonSpecified {
        get {
            return this.m_time_horizonFieldSpecified;
        }
        set {
            this.m_time_horizonFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public class AssetLevelRiskAnalysisType {
    
    private PortfolioAnalysisSelectedPortfolioType m_selected_porfolioField;
    
    private bool m_selected_porfolioFieldSpecified;
    
    private string m_portfolioIDField;
    
    private string m_display_orderField;
    
    private AssetLevelRiskAnalysisMethodType m_analysis_methodField;
    
    private bool m_analysis_methodFieldSpecified;
    
    private CalculationMethodType m_calculationMethodField;
    
    private bool m_calculationMethodFieldSpecified;
    
    private double m_time_horizonField;
    
    private bool m_time_horizonFieldSpecified;
    
    private double m_porfolio_valueField;
    
    private bool m_porfolio_valueFieldSpecified;
    
    private double m_thresholdField;
    
    private bool m_thresholdFieldSpecified;
    
    private double m_deltaField;
    
    private bool m_deltaFieldSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioAnalysisSelectedPortfolioType m_selected_porfolio {
        get {
            return this.m_selected_porfolioField;
        }
        set {
            this.m_selected_porfolioField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_selected_porfolioSpecified {
        get {
            return this.m_selected_porfolioFieldSpecified;
        }
        set {
            this.m_selected_porfolioFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_portfolioID {
        get {
            return this.m_portfolioIDField;
        }
        set {
            this.m_portfolioIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_display_order {
        get {
            return this.m_display_orderField;
        }
        set {
            this.m_display_orderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public AssetLevelRiskAnalysisMethodType m_analysis_method {
        get {
            return this.m_analysis_methodField;
        }
        set {
            this.m_analysis_methodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_analysis_methodSpecified {
        get {
            return this.m_analysis_methodFieldSpecified;
        }
        set {
            this.m_analysis_methodFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public CalculationMethodType m_calculationMethod {
        get {
            return this.m_calculationMethodField;
        }
        set {
            this.m_calculationMethodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_calculationMethodSpecified {
        get {
            return this.m_calculationMethodFieldSpecified;
        }
        set {
            this.m_calculationMethodFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_time_horizon {
        get {
            return this.m_time_horizonField;
        }
        set {
            this.m_time_horizonField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_time_horizonSpecified {
        get {
            return this.m_time_horizonFieldSpecified;
        }
        set {
            this.m_time_horizonFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_porfolio_value {
        get {
            return this.m_porfolio_valueField;
        }
        set {
            this.m_porfolio_valueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_porfolio_valueSpecified {
        get {
            return this.m_porfolio_valueFieldSpecified;
        }
        set {
            this.m_porfolio_valueFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_threshold {
        get {
            return this.m_thresholdField;
        }
        set {
            this.m_thresholdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_thresholdSpecified {
        get {
            return this.m_thresholdFieldSpecified;
        }
        set {
            this.m_thresholdFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_delta {
        get {
            return this.m_deltaField;
        }
        set {
            this.m_deltaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_deltaSpecified {
        get {
            return this.m_deltaFieldSpecified;
        }
        set {
            this.m_deltaFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
public class PortfolioLevelRiskAnalysisType {
    
    private PortfolioAnalysisSelectedPortfolioType m_selected_porfolioField;
    
    private bool m_selected_porfolioFieldSpecified;
    
    private string m_portfolioIDField;
    
    private string m_display_orderField;
    
    private PortfolioLevelRiskAnalysisMethodType m_analysis_methodField;
    
    private bool m_analysis_methodFieldSpecified;
    
    private CalculationMethodType m_calculationMethodField;
    
    private bool m_calculationMethodFieldSpecified;
    
    private double m_time_horizonField;
    
    private bool m_time_horizonFieldSpecified;
    
    private double m_porfolio_valueField;
    
    private bool m_porfolio_valueFieldSpecified;
    
    private double m_absolute_lossField;
    
    private bool m_absolute_lossFieldSpecified;
    
    private double m_relative_lossField;
    
    private bool m_relative_lossFieldSpecified;
    
    private double m_var_thresholdField;
    
    private bool m_var_thresholdFieldSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioAnalysisSelectedPortfolioType m_selected_porfolio {
        get {
            return this.m_selected_porfolioField;
        }
        set {
            this.m_selected_porfolioField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_selected_porfolioSpecified {
        get {
            return this.m_selected_porfolioFieldSpecified;
        }
        set {
            this.m_selected_porfolioFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_portfolioID {
        get {
            return this.m_portfolioIDField;
        }
        set {
            this.m_portfolioIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string m_display_order {
        get {
            return this.m_display_orderField;
        }
        set {
            this.m_display_orderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortfolioLevelRiskAnalysisMethodType m_analysis_method {
        get {
            return this.m_analysis_methodField;
        }
        set {
            this.m_analysis_methodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_analysis_methodSpecified {
        get {
            return this.m_analysis_methodFieldSpecified;
        }
        set {
            this.m_analysis_methodFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public CalculationMethodType m_calculationMethod {
        get {
            return this.m_calculationMethodField;
        }
        set {
            this.m_calculationMethodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_calculationMethodSpecified {
        get {
            return this.m_calculationMethodFieldSpecified;
        }
        set {
            this.m_calculationMethodFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_time_horizon {
        get {
            return this.m_time_horizonField;
        }
        set {
            this.m_time_horizonField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_time_horizonSpecified {
        get {
            return this.m_time_horizonFieldSpecified;
        }
        set {
            this.m_time_horizonFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_porfolio_value {
        get {
            return this.m_porfolio_valueField;
        }
        set {
            this.m_porfolio_valueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_porfolio_valueSpecified {
        get {
            return this.m_porfolio_valueFieldSpecified;
        }
        set {
            this.m_porfolio_valueFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_absolute_loss {
        get {
            return this.m_absolute_lossField;
        }
        set {
            this.m_absolute_lossField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_absolute_lossSpecified {
        get {
            return this.m_absolute_lossFieldSpecified;
        }
        set {
            this.m_absolute_lossFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_relative_loss {
        get {
            return this.m_relative_lossField;
        }
        set {
            this.m_relative_lossField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_relative_lossSpecified {
        get {
            return this.m_relative_lossFieldSpecified;
        }
        set {
            this.m_relative_lossFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double m_var_threshold {
        get {
            return this.m_var_thresholdField;
        }
        set {
            this.m_var_thresholdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool m_var_thresholdSpecified {
        get {
            return this.m_var_thresholdFieldSpecified;
        }
        set {
            this.m_var_thresholdFieldSpecified = value;
        }
    }
}
