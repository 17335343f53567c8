namespace BelteTroTypes
{
    /// <summary>
    /// Series Threshold Types for the High/Low threshold calculation.
    /// </summary>
    public enum TSeriesThresholdType
    {
        /// <summary>
        /// Codes 1500 and 1501 keep this range apart from the others.
        /// </summary>
        PercentReturns = 1500, 
        StandardDeviation = 1501,

    }
}
