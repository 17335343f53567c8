namespace BelteTroTypes
{
    /// <summary>
    /// Specifies the special Portfolios available.
    /// </summary>
    public enum TSpecialPortfolios
    {
        /// <summary>
        /// Implicit values 0..3; None is 0, the default of the enum.
        /// </summary>
        None,
        CurrentPortfolio,
        BenchmarkOnePortfolio,
        BenchmarkTwoPortfolio,
        // Names the parts use beside the ones above.
        PerformConstraint = 4,
        PerformDataTable = 5,
        RiskReturn = 6,
        PortfolioIDPublicAssets = 10,
        PortfolioIDPrivateAssets = 11
    }
}
