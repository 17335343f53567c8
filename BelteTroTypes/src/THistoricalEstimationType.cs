namespace BelteTroTypes
{
    /// <summary>
    /// Analysis type
    /// </summary>
    public enum THistoricalEstimationType
    {
        /// <summary>
        /// Method of Moments Sample Estimates
        /// </summary>
        Arithmetic,
        /// <summary>
        /// Maximum Likelihood Estimates of Multi Variate Normal Process
        /// </summary>
        MLE,
        /// <summary>
        /// This estimates type uses low frequency information only.
        /// </summary>
        LowFrequency,
        // Names the parts use beside the ones above.
        Continuous = 3,
        Rolling = 4
    };
}
