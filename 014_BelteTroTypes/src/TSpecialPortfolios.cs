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
        BenchmarkTwoPortfolio
    }
}
