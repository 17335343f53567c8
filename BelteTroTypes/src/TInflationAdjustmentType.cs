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
        // Names the parts use beside the ones above.
        Nominal = 3,
        kiaStochastic = 4,
        ConstantWithStochasticSequencing = 5
    };
 
}
