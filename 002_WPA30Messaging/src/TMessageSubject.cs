namespace WPA30Messaging
{
    public enum TMessageSubject
    {
        /// <summary>
        /// Starts at 300 so subject values stay distinct from action, error-code and data-key
        /// values.
        /// </summary>
        None = 300,
        AssetCorrelations,
        TimeSeries,
        TimeSeriesAsAsset,
        ScenarioVariable,
        Asset,
        AssetFromTimeSeries,
        TimeSeriesSource,
        AssetInfo,
        AssetDisplayName,
        Portfolio,
        PortfolioObject,
        PortfolioAsset,
        ReturnEstimate,
        RiskEstimate,
        RiskEstimateAndCorrelation,
        GroupDefinition,
        OutputModel,
        AssetAttribute,
        PortfolioAttribute,
        Constraint,
        MinMaxConstraint,
        SimulationMatrix,
        LoadSimulationMatrix,
        AssetEffectiveTaxRate,
        AssetTaxRatesToDefault,
        OptimalPortfolio,
        CashFlowRules,
        CashFlowsToWealth,
        WealthMatrix,
        SimulationDateVector,
        WealthDistribution,
        TargetWealthProbability,
        WealthPotential,
        IncomeDistribution,
        TargetIncomeProbability,
        IncomePotential,
        ReorderAssets,
        SaveToCasefile,
        LoadCasefile,
        CleanUpModel,
        ResetModel,
        OnExternalObjectChange,
        ExternalObserver,
        SetDatesToMaximum,
        DataStorage,
        SaveToMATFile,
        PortfolioTrackRecord,
        PortfolioFactorAnalysis,
        AssetFactorAnalysis,
        ExportWealthMatrixToExcel,
        BlackLittermanViews,
        ErrorStatus,
        TimeSeriesChecksum,
        /// <summary>
        /// Append new subjects after this one; inserting shifts every later value and breaks
        /// persisted or serialized messages.
        /// </summary>
        FullScale
    }
}
