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
        JointProbabilityOfLoss = 1903
    }
}
