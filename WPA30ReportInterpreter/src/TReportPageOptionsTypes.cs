/*
 * Holds one page option kind, FactorAnalysis, with value 0.
 */
namespace WPA30ReportInterpreter
{
  public enum TReportPageOptionsTypes
  {
    FactorAnalysis = 0,
  }
}
