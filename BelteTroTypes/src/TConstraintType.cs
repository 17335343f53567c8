namespace BelteTroTypes
{
    public enum TConstraintType
    {
        /// <summary>
        /// Explicit values run from 1300 to 1303. The default value 0 names no member.
        /// </summary>
        AssetConstraint=1300,
        PortfolioConstraint=1301,
        GroupConstraint=1302,
        RelativeGroupConstraint=1303,
        // Names the parts use beside the ones above.
        INVALID_CONSTRAINT = 1315,
        CashAllocationConstraint = 1319,
        MeetBenchmark = 1329
    }
}
