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
        ValueAtRisk
    };
}
