namespace BelteTroTypes
{
    /// <summary>
    /// Analysis type
    /// </summary>
    public enum THigherMomentsAnalysisType
    {
        /// <summary>
        /// Probability
        /// </summary>
        Probability,
        /// <summary>
        /// Value At Risk
        /// </summary>
        ValueAtRisk,
        // Names the parts use beside the ones above.
        kOptimizedPortfolioEstimation = 2,
        kSingleAssetAllocationEstimation = 3,
        Degenerate = 4
    };
}
