/*
 * Lists nineteen table kinds, numbered 0 through 18 in declared order.
 */
namespace WPA30ReportInterpreter
{
  public enum TReportTableTypes
  {
    IPSAllocations = 0,
    PortfolioAllocations = 1,
    PortfolioAllocationsValue = 2,
    PortfolioColumns = 3,
    PortfolioRows = 4,
    AssetColumns = 5,
    AssetRows = 6,
    AssetCorrelations = 7,
    AssetCorrelationsKey = 8,
    EffectiveTaxRates = 9,
    /// <summary>
    /// Names shared with the chart kinds can carry different numbers here: MaximumDrawdown is 10 as
    /// a table but 7 as a chart.
    /// </summary>
    MaximumDrawdown = 10,
    BestPeriods = 11,
    WorstPeriods = 12,
    TrailingReturns = 13,
    WealthDistribution = 14,
    CashFlowContributions = 15,
    CashFlowDisbursements = 16,
    NetCashFlows = 17,
    PortfolioFactorAnalysis = 18,
  }
}
