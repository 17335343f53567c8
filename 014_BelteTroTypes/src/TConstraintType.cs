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
        ePortfolio = 1304,
        eAsset = 1305,
        eGroup = 1306,
        eGroupRatio = 1307,
        GROUP_RATIO_CONSTRAINT = 1308,
        CONSTRAINT_TYPE_GLOBAL_MINMAX = 1309,
        CONSTRAINT_TYPE_ASSET_MINMAX = 1310,
        CONSTRAINT_TYPE_GROUP_MINMAX = 1311,
        CONSTRAINT_TYPE_RELATIVE_GROUP_MINMAX = 1312,
        ctAssetClass = 1313,
        ctAssetClassRelative = 1314,
        INVALID_CONSTRAINT = 1315,
        AssetAllocationConstraint = 1316,
        GroupAllocationConstraint = 1317,
        GroupRelativeAllocationConstraint = 1318,
        CashAllocationConstraint = 1319,
        MaximumOnAsset = 1320,
        MinimumOnGroup = 1321,
        DifferenceBetweenGroups = 1322,
        PercentOfPortfolioValue = 1323,
        asset_weight = 1324,
        group_weight = 1325,
        group_relative_weight = 1326,
        utility = 1327,
        TCT_Return = 1328,
        MeetBenchmark = 1329
    }
}
