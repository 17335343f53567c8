/*
 * Names the kinds of object an external observer can refer to, each with a fixed integer so stored
 * numbers keep their meaning. After Null the values are sparse, with gaps such as 1818–1820, so a
 * member's value cannot be worked out from its position in the list.
 */
namespace BelteTroTypes
{
    /// <summary>
    /// Values 1800–1814 are consecutive, from AssetRiskEstimates to Null.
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
        /// <summary>
        /// Null is 1814, not zero, so default(TExternalObserverObject) is 0, which matches no named
        /// member.
        /// </summary>
        Null = 1814,
        // Names the parts use beside the ones above.
        AssetBetas = 1815,
        ReturnBlendEstimateVariance = 1816,
        Assets = 1817,
        OBSERVER_OBJECT_ASSET_WEIGHT_CONSTRAINT = 1821,
        OBSERVER_OBJECT_DATABASE_ASSET_ATTRIBUTES = 1824,
        PortfolioExposureToLoss_ExternalObserver = 1829,
        PortfolioAttributeObserver = 1831,
        Internal = 1841,
        eoPortfolioAttribute = 1845,
        kSelectedPortfolioAttribute = 1847,
        AssetReturnEstimatesBeta = 1849,
        /// <summary>
        /// ReturnEstimate (1850), ReturnEstimates (1866) and AssetReturnEstimates (1801) are three
        /// distinct values, so comparing against one never matches the others.
        /// </summary>
        ReturnEstimate = 1850,
        AssetAttributeValue = 1851,
        ExternalObserverObjectRiskSelectedAssetSeries = 1852,
        ExternalObserverObjectAAADV1D = 1853,
        eBFrontierTickersObject = 1858,
        keOOMPortfolioAttributes = 1859,
        keOOMAssetAttributes = 1860,
        keOOMPortfolios = 1861,
        keOOMSelectedAssets = 1862,
        DerivedReportComponent = 1863,
        PortfolioAttributeComponent = 1864,
        CorrelationMatrix = 1865,
        ReturnEstimates = 1866,
        /// <summary>
        /// RiskEstimates (1867) is a separate value from AssetRiskEstimates (1800).
        /// </summary>
        RiskEstimates = 1867,
        AssetAttributeComponent = 1868,
        OO_Main_BR_Scenario_Parameter = 1871,
        SelectedAssetAttributes = 1872,
        SelectedAssetRiskEstimates = 1873,
        SelectedAssetReturnEstimates = 1874,
        ScenarioPortfolioAttributes = 1880,
        ScenarioVariable = 1881
    }
}
