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
        // Names the parts use beside the ones above.
        EXPECTED_RETURN = 1502,
        Standard = 1503,
        Index = 1504,
        Absolute = 1505,
        Percentile = 1506

    }
}
