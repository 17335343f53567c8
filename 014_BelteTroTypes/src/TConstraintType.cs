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
        RelativeGroupConstraint=1303
    }
}
