namespace BelteTroTypes
{
    /// <summary>
    /// Starts at zero, so default(TFactorAnalysisType) is FactorLoadings.
    /// </summary>
    public enum TFactorAnalysisType
    {
        FactorLoadings = 0,
        RiskDecomposition = 1,
        ReturnAttribution = 2,
        // Names the parts use beside the ones above.
        FromRiskFactor = 3,
        StandardReturns = 7,
        BestFitReturns = 8,
        NegativeCorrelation = 9,
        LinearCorrelation = 10,
        PositiveCorrelation = 11
    }
}
