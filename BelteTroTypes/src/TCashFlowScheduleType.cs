namespace BelteTroTypes
{
    /// <summary>
    /// This enum type defines the possible types of cash flow schedules
    /// </summary>
    public enum TCashFlowScheduleType
    {
        /// <summary>
        /// Implicit values 0 to 2, so NetCashFlow is 2 and the default is Contribution.
        /// </summary>
        Contribution,
        Disbursement,
        NetCashFlow
    }
}
