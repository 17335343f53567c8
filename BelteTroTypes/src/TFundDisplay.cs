namespace BelteTroTypes
{
    /// <summary>
    /// What is shown of a fund.
    /// </summary>
    public enum TFundDisplay
    {
        ConventionalOnly,
        ConventionalAndRiskMetrics
    }
}
