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
    }
}
