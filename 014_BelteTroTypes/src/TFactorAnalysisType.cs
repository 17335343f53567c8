namespace BelteTroTypes
{
    /// <summary>
    /// Starts at zero, so default(TFactorAnalysisType) is FactorLoadings.
    /// </summary>
    public enum TFactorAnalysisType
    {
        FactorLoadings = 0,
        RiskDecomposition = 1,
        ReturnAttribution = 2
    }
}
