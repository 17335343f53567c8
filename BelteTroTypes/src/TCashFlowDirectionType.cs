namespace BelteTroTypes
{
    /// <summary>
    /// This enum type defines the possible types of cash flow directions
    /// </summary>
    public enum TCashFlowDirectionType
    {
        /// <summary>
        /// Contribution is 0 and Disbursement is 1, the reverse of CashFlowDirectionType, so
        /// converting between the two by int cast swaps the directions.
        /// </summary>
        Contribution,
        Disbursement,
        // Names the parts use beside the ones above.
        Inflow = 2
    }
}
