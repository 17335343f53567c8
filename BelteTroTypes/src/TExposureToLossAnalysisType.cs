namespace BelteTroTypes
{
    /// <summary>
    /// Declaration order differs from numeric order; ProbabilityOfLoss is 1902, not the lowest.
    /// </summary>
    public enum TExposureToLossAnalysisType
    {
        ProbabilityOfLoss = 1902,
        ValueAtRisk = 1900,
        ConditionalValueAtRisk = 1901,
        JointProbabilityOfLoss = 1903,
        // Names the parts use beside the ones above.
        CONDITIONAL = 1908,
        JOINT = 1909,
        POSITIONAL = 1910,
        BasicAnalysis = 1911
    }
}
