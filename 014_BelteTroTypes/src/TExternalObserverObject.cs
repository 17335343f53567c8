namespace BelteTroTypes
{
    /// <summary>
    /// Values 1800–1814 are consecutive; Null is last, so new sections inserted before it would
    /// shift its number.
    /// </summary>
    public enum TExternalObserverObject
    {
        AssetRiskEstimates = 1800,
        AssetReturnEstimates = 1801,
        AssetCorrelations = 1802,
        AssetTaxEstimates = 1803,
        SelectedAssets = 1804,
        Portfolios = 1805,
        MinMaxConstraints = 1806,
        GroupDefinitions = 1807,
        Constraints = 1808,
        PortfolioExposureToLossEstimates = 1809,
        PortfolioAttributes = 1810,
        AssetAttributes = 1811,
        ScenarioVariables = 1812,
        AvailableTimeSeries = 1813,
        Null = 1814
    }
}
