namespace BelteTroTypes
{
    /// <summary>
    /// This enum type defines the possible types of cash flow constraint types
    /// </summary>
    public enum TCashFlowLimitType
    {
        /// <summary>
        /// Same order as CashFlowRuleLimitType, from None at 0 to PortfolioValue at 3.
        /// </summary>
        None,
        Contribution,
        Disbursement,
        PortfolioValue,
        // Names the parts use beside the ones above.
        clktNone = 4,
        clktDepletionPercentage = 5,
        clktDepletionPercentageRaw = 6,
        clktMinimumBalance = 7,
        Unspecified = 8,
        Inflow = 9,
        WR = 10,
        Portfolio = 11,
        Absolute = 12
    }
}
