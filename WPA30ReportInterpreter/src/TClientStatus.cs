namespace WPA30ReportInterpreter
{
  /// <summary>
  /// The client's tax status, as the scenario variable e_ClientTaxStatus holds it (its EnumIntValue).
  /// Only the taxable status is named by the report pages; any other value reads as not taxable.
  /// </summary>
  public enum TClientStatus
  {
    e_Taxable = 1,
  }
}
