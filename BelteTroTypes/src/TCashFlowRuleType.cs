namespace BelteTroTypes
{
    /// <summary>
    /// This enum type defines the possible types of cash flow rules
    /// </summary>
    public enum TCashFlowRuleType
    {
        FixedNominalDollar,
        FixedRealDollar,
        ConstantGrowthNominalDollar,
        ConstantGrowthRealDollar,
        ConstantIndexSurplus,
        ConstantIndexSurplusPercentage,
        PercentOfPortfolioValue,
        SmoothedPercentOfPortfolioValue,

        /// <summary>
        /// None is last, at 8, so the default value 0 is FixedNominalDollar, not None.
        /// </summary>
        None,
    }
}
