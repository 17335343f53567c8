namespace BelteTroTypes
{
    /// <summary>
    /// Analysis type
    /// </summary>
    public enum  TInflationAdjustmentType
    {
        /// <summary>
        /// No adjustment
        /// </summary>
        None,
        /// <summary>
        /// Adjustment using historical constant
        /// </summary>
        Constant,
        /// <summary>
        /// Adjustment using historical stochastic inflation process.
        /// </summary>
        Stochastic,
    };
 
}
