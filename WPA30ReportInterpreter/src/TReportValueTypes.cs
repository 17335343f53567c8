/*
 * Lists seven kinds of report value, numbered 0 through 6.
 */
using SoldaNor;
using BelteTroTypes;
using System.Windows.Forms;
using WPA30Session;

namespace WPA30ReportInterpreter
{
  /// <summary>
  /// Explicit numbers keep the existing values fixed when a member is added.
  /// </summary>
  public enum TReportValueTypes
  {
    ClientInfo = 0,
    IPSPortfolioAttribute = 1,
    ScenarioVariable = 2,
    Table = 3,
    Chart = 4,
    PortfolioAttributeTableInsert = 5,
    AssetAttributeTableInsert = 6,
  }
}
