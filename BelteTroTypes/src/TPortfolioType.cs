namespace BelteTroTypes
{
    /// <summary>
    /// The portfolio isn't mutable by its definition, but this causes
    /// an issue in the constructor need of the optimization calculator where
    /// it wants to update its portfolio's weights.  We could make them Investments which is
    /// more accurate representation, but it doesn't address the deeper issue, which
    /// is a Portfolio's weights and composition is defined in its constructor.
    /// Similarly Benchmarks are modeled as Investments instead of Portfolios, which
    /// drives the need to include this PortfolioType enum.
    /// </summary>
    public enum TPortfolioType
    {
        //Member ordering must be preserved because these types are serialized to database with integer cast!
        Regular,//Portfolios created by the user these are the default portfolio type
        /// <summary>
        /// Stored as its integer, 1; inserting a member above this shifts every later stored value.
        /// </summary>
        EfficientFrontier,//Portfolios created from the risk return view will be of this type
        FullScale,//Portfolios created from full scale optimization will be of this type
        FullScaleMV,//Portfolios created from full scale mean variance optimization will be of this type,
        // Names the parts use beside the ones above.
        TargetPortfolio = 4,
        System = 5,
        FixedIP = 6,
        NotOnFrontier = 7,
        kEffectiveFrontierPortfolio = 8,
        NotOptimized = 9,
        assetClass = 10,
        kPortfolioTypeCashTotalFund = 11,
        kPortfolioTypeAssetAllocation = 12,
        kPortfolioTypeTotalFund = 13,
        eRiskBudgeted = 15,
        New = 16,
        Manual = 17,
        Std_Finite_Portfolio = 20,
        Gen_Finite_Portfolio = 21
    }
}
