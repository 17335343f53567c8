/*
 * Lists sixteen chart kinds, numbered 0 through 15 in declared order.
 */
namespace WPA30ReportInterpreter
{
  /// <summary>
  /// Every member has an explicit number, so reordering members keeps each value, while renumbering
  /// one changes its integer form.
  /// </summary>
  public enum TReportChartTypes
  {
    IPSAllocations = 0,
    PortfolioAllocations = 1,
    Portfolios = 2,
    Turbulence = 3,
    CumulativeReturn = 4,
    EfficientFrontier = 5,
    ExpectedReturnAndRisk = 6,
    MaximumDrawdown = 7,
    BestPeriods = 8,
    WorstPeriods = 9,
    TrailingReturns = 10,
    WealthDistribution = 11,
    WealthPotential = 12,
    TargetWealthProbability = 13,
    PortfolioTrackRecord = 14,
    WealthTulip = 15,
  }
}
