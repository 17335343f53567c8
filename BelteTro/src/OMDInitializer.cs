/*
 * Builds the default values of the object model once: scenario parameters, asset attributes,
 * portfolio attributes, and a correlation matrix, return value and risk value for every estimate
 * type. Each set lives in its own static dictionary keyed by an enum, and the static constructor
 * fills all six before any member is first used; nothing here changes them afterwards. Callers
 * read defaults through the lookup methods, which return a Duplicate of the stored entry, while
 * GetScenarioVariablesDictionary hands out the scenario table itself. Calculated entries start
 * with DerivedData and Dirty set, each duplicated from a flagged template built for its data
 * shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;
using System.Xml.Linq;

namespace BelteTro
{
    /// <summary>
    /// Has no instance state; the six tables below are all of it, and every public member reads
    /// them only after the static constructor has filled them. Entries are DoubleData, EnumData,
    /// MatrixData, CollectionData and similar types, all stored under the common ObjectModelData
    /// base that the dictionaries are declared with.
    /// </summary>
    public static class OMDInitializer
    {
        /// <summary>
        /// Scenario defaults keyed by TScenarioParameterID. Only the IDs added in
        /// InitializeScenarioVariablesDictionary have an entry, so ScenarioVariableLookup throws
        /// KeyNotFoundException for any other ID. This is also the one table handed out directly,
        /// through GetScenarioVariablesDictionary.
        /// </summary>
        private static Dictionary<TScenarioParameterID, ObjectModelData> m_scenarioVariables;
        /// <summary>
        /// Per-asset attribute defaults keyed by TAssetAttributeType. Only the attributes added in
        /// InitializeAssetAttributesDictionary are present; HasAssetAttribute lets callers test for
        /// one before AttributeTypeLookup reads it.
        /// </summary>
        private static Dictionary<TAssetAttributeType, ObjectModelData> m_assetAttributes;
        /// <summary>
        /// Per-portfolio attribute defaults keyed by TPortfolioAttributeType. They are read only
        /// through AttributeTypeLookup when it receives a TPortfolioAttributeType value, and no
        /// containment test exists for this table, so an absent attribute throws on lookup.
        /// </summary>
        private static Dictionary<TPortfolioAttributeType, ObjectModelData> m_portfolioAttributes;
        /// <summary>
        /// Default correlation matrix for each TAssetRiskEstimates member. Unlike the scenario and
        /// attribute tables it is filled by looping over Enum.GetValues, so every declared member
        /// has an entry and CorrelationsLookup fails only for an integer cast to the enum that
        /// matches no member.
        /// </summary>
        private static Dictionary<TAssetRiskEstimates, MatrixData> m_correlations;
        /// <summary>
        /// Default expected-return value for each TAssetReturnEstimates member. Like the
        /// correlations it is filled from Enum.GetValues, so each declared member has an entry.
        /// </summary>
        private static Dictionary<TAssetReturnEstimates, DoubleData> m_returnEstimates;
        /// <summary>
        /// Default risk value for each TAssetRiskEstimates member. It uses the same key enum as
        /// m_correlations, but its view and derived entries are split with IsRiskTypeViews(false)
        /// rather than IsRiskTypeViews(true), so the two tables can start a given risk type
        /// differently.
        /// </summary>
        private static Dictionary<TAssetRiskEstimates, DoubleData> m_riskEstimates;
        

        /// <summary>
        /// Runs once, before the first access to any static member, and fills the six tables in
        /// turn. If any Add throws, for example on a key added twice, the runtime wraps the error
        /// in a TypeInitializationException and every later use of the class throws the same. A
        /// single duplicate key therefore disables all lookups, not just one.
        /// </summary>
        static OMDInitializer() 
        {
            // Each initializer creates and assigns its own table and reads no other, so this call
            // order carries no dependency. The only ordering rule is inside the scenario table
            // itself, where EquilibriumReturnsConfidence reads ReturnsConfidence.
            InitializeScenarioVariablesDictionary();
            InitializeAssetAttributesDictionary();
            InitializePortfolioAttributesDictionary();
            InitializeCorrelationsDictionary();
            InitializeReturnEstimatesDictionary();
            InitializeRiskEstimatesDictionary();
        }


        /// <summary>
        /// Adds one entry per scenario parameter, grouped loosely by the page or feature that uses
        /// it. Most entries are fresh instances with a literal default. Calculated entries are
        /// Duplicates of flagged templates built along the way. Dictionary.Add rejects repeats, so
        /// each TScenarioParameterID may appear only once in the whole method, counting the IDs
        /// listed in the foreach arrays near the end.
        /// </summary>
        private static void InitializeScenarioVariablesDictionary()
        {
            m_scenarioVariables = new Dictionary<TScenarioParameterID, ObjectModelData>();
            // DateData() with no argument gives both range dates an unset start.
            // FactorDataStartDate and FactorDataEndDate further down are instead given explicit
            // extremes.
            m_scenarioVariables.Add(TScenarioParameterID.EndDate, new DateData());
            m_scenarioVariables.Add(TScenarioParameterID.StartDate, new DateData());
            m_scenarioVariables.Add(TScenarioParameterID.FixedStartDate, new BoolData(false));
            // The dates all series share, against which the configuration dialog colours its dates (none until known)
            m_scenarioVariables.Add(TScenarioParameterID.CommonDateStart, new DateData());
            m_scenarioVariables.Add(TScenarioParameterID.CommonDateEnd, new DateData());
            m_scenarioVariables.Add(TScenarioParameterID.FixedEndDate, new BoolData(false));
            // The currency is stored as text, not as an EnumData: TCurrency.USD.ToString() gives
            // the member name "USD", so a reader that needs the enum has to parse the name back.
            // BaseCurrency is stored the same way further down.
            m_scenarioVariables.Add(TScenarioParameterID.InitialCurrency, new StringData(TCurrency.USD.ToString()));
            // An EnumData receives both the enum type and its starting member, here TFrequency and
            // Monthly. Every EnumData entry in this method passes the member's own type, so change
            // the two together when changing a default.
            m_scenarioVariables.Add(TScenarioParameterID.RebalancingFrequency, new EnumData(typeof(TFrequency), TFrequency.Monthly));
            m_scenarioVariables.Add(TScenarioParameterID.AnnualSpendingAmount, new DoubleData(1000000));
            m_scenarioVariables.Add(TScenarioParameterID.AnnualSpendingRate, new DoubleData(10d));
            // StringData() with no argument; the table also uses StringData(String.Empty) for
            // other text that starts blank, so both forms appear side by side.
            m_scenarioVariables.Add(TScenarioParameterID.RateOfExpectedLiabilityIncrease, new StringData());
            // This list of sources can be shared from other portfolios in the survey...
            m_scenarioVariables.Add(TScenarioParameterID.LiabilitiesBasedOnIndices, new CollectionData<TimeSeriesSourceKey, StringData>());

            // These are user defaults that can be saved / restored... roughly following the order of the user defaults dialog 

            m_scenarioVariables.Add(TScenarioParameterID.SpendingRulePercentage, new DoubleData(0.35d)); // percentage
            m_scenarioVariables.Add(TScenarioParameterID.RebalancingBand, new DoubleData(0.05d));
            m_scenarioVariables.Add(TScenarioParameterID.ResamplingSlippage, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.AssumedTaxRate, new DoubleData(0.20));
            m_scenarioVariables.Add(TScenarioParameterID.TaxCredit, new DoubleData(0.80));
            m_scenarioVariables.Add(TScenarioParameterID.TaxSpend, new DoubleData(0.15));
            m_scenarioVariables.Add(TScenarioParameterID.GAccelerator, new DoubleData(0.20));

            // This tax-rate type starts at Avg, while ActiveEffectiveTaxRateType at the end of the
            // method starts at GETR_GRID. They are two keys of the same enum type, not one value
            // stored twice.
            m_scenarioVariables.Add(TScenarioParameterID.EffectiveTaxRateType, new EnumData(typeof(TEffectiveTaxRate), TEffectiveTaxRate.Avg));
            m_scenarioVariables.Add(TScenarioParameterID.TaxDividendRate, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.TaxLongTermRate, new DoubleData(0d));
            // The investment fee (and its type) a new asset starts with
            m_scenarioVariables.Add(TScenarioParameterID.DefaultInvestmentFee, new DoubleData(0d));
            // The fee type is a bare IntData starting at 0, not an EnumData, so no enum type is
            // stored with it.
            m_scenarioVariables.Add(TScenarioParameterID.DefaultInvestmentFeeType, new IntData(0));
            
            // ViewParameters (EstimationMethod, views, ConfidenceLevel, Strengths, Scaling, Additional Payload)
            m_scenarioVariables.Add(TScenarioParameterID.RiskEstimationMethod, new EnumData(typeof(TAssetRiskEstimates), TAssetRiskEstimates.HistoricalAverage));
            // Starting values for the correlation views: confidence 0.97, strength 0.2, scaling
            // 0.5. The threshold below starts at 0.0 and the additional payload as an empty
            // string.
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationsConfidence, new DoubleData(0.97));
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationsStrength, new DoubleData(0.2));
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationsScaling, new DoubleData(0.5));
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationsAdditionalPayload, new StringData(String.Empty));
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationViewOperators, new EnumData(typeof(TOperators), TOperators.LessThanOrEqualTo));
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationViewOption, new EnumData(typeof(TSeriesThresholdType), TSeriesThresholdType.Index));
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationViewThreshold, new DoubleData(0.0d));
            // Labels for five correlation views, keyed by fixed LongKey values. The selection
            // collection built next uses exactly the same five keys, and a label is paired with
            // its flag only by key, so adding or renumbering a view means changing both
            // collections together.
            CollectionData<LongKey, StringData> corrViewParameters = new CollectionData<LongKey, StringData>();
            // Each label is added with false as the third argument, the same value every view
            // entry in this method passes.
            corrViewParameters.Add(new LongKey(162), new StringData("Views (1)"), false);
            corrViewParameters.Add(new LongKey(164), new StringData("Views (2)"), false);
            corrViewParameters.Add(new LongKey(166), new StringData("Views (3)"), false);
            corrViewParameters.Add(new LongKey(168), new StringData("Views (4)"), false);
            corrViewParameters.Add(new LongKey(170), new StringData("Views (5)"), false);
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationViewDescriptions, corrViewParameters);
            // One BoolData per correlation view, keyed like the labels above.
            CollectionData<LongKey, BoolData> corrViewSelection = new CollectionData<LongKey, BoolData>();
            // Only the first view starts selected and the other four start off, so a fresh
            // scenario has exactly one correlation view selected.
            corrViewSelection.Add(new LongKey(162), new BoolData(true), false);
            corrViewSelection.Add(new LongKey(164), new BoolData(false), false);
            corrViewSelection.Add(new LongKey(166), new BoolData(false), false);
            corrViewSelection.Add(new LongKey(168), new BoolData(false), false);
            corrViewSelection.Add(new LongKey(170), new BoolData(false), false);
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationViewSelection, corrViewSelection);
            m_scenarioVariables.Add(TScenarioParameterID.RollingFrequency, new EnumData(typeof(TRollingFrequency), TRollingFrequency.Monthly));

            // The active return estimate starts at Historical. It is a member of
            // TAssetReturnEstimates, the enum that keys m_returnEstimates, so every value this
            // entry can take has a default in that table.
            m_scenarioVariables.Add(TScenarioParameterID.ActiveReturnEstimationType, new EnumData(typeof(TAssetReturnEstimates), TAssetReturnEstimates.Historical));
            m_scenarioVariables.Add(TScenarioParameterID.ReturnsConfidence, new DoubleData(0.035));
            m_scenarioVariables.Add(TScenarioParameterID.ReturnsStrength, new DoubleData(0.075));
            
            //Alpha and Beta for CEV
            m_scenarioVariables.Add(TScenarioParameterID.AlphaBetaEstimationRatio, new BoolData(true));
            m_scenarioVariables.Add(TScenarioParameterID.Alpha, new DoubleData(1d));
            // ReturnViews gets its own new BlackLittermanViewCollection, and BlackLittermanViews
            // further down gets another. They are distinct objects, so the two view sets start
            // separate.
            m_scenarioVariables.Add(TScenarioParameterID.ReturnViews, new BlackLittermanViewCollection());  // 5 only
            m_scenarioVariables.Add(TScenarioParameterID.HISTORICAL_ESTIMATION_TYPE, new EnumData(typeof(THistoricalEstimationType), THistoricalEstimationType.Continuous));  // either current CAGR, CC ITD, or Geom ITD (grayed out with hist mean)
            // The GBM and bootstrap settings store TAssetReturnEstimates members rather than
            // members of an enum of their own, so their values are also valid keys for
            // ReturnEstimateLookup.
            m_scenarioVariables.Add(TScenarioParameterID.GBMModelEstimationType, new EnumData(typeof(TAssetReturnEstimates), TAssetReturnEstimates.GBM_CAGR_SP50));  //either CAGR S&P50 or Median S&P 50 - gray out all but return
            m_scenarioVariables.Add(TScenarioParameterID.BootstrapEstimationType, new EnumData(typeof(TAssetReturnEstimates), TAssetReturnEstimates.Bootstrap_Mean_SP50));  // either Mean or Median (gray out all but return)
            m_scenarioVariables.Add(TScenarioParameterID.MarketProxyAsset, new StringData("Global Market Portfolio"));  // (string - name of asset - disable Proxy estimation by removing from pick list if user selects it as BL proxy)
            m_scenarioVariables.Add(TScenarioParameterID.ReturnViewOptions, new StringData(String.Empty));  // replacement for view options box
            m_scenarioVariables.Add(TScenarioParameterID.EquilibriumReturnMultiple, new DoubleData(1.5d));  // (range:  1.2 to 2.8)
            // Starts equal to ReturnsConfidence (0.035) by duplicating that entry rather than
            // repeating the literal, so changing the ReturnsConfidence default changes both. The
            // indexer read requires ReturnsConfidence to be added earlier in this method; moving
            // this line above it would throw KeyNotFoundException inside the static constructor.
            m_scenarioVariables.Add(TScenarioParameterID.EquilibriumReturnsConfidence, m_scenarioVariables[TScenarioParameterID.ReturnsConfidence].Duplicate());
            // Labels for the return views, built like the correlation views' but with their own
            // five keys. The selection collection below must use the same five keys.
            CollectionData<LongKey, StringData> returnViewParameters = new CollectionData<LongKey, StringData>();
            returnViewParameters.Add(new LongKey(106), new StringData("Views (1)"), false);
            returnViewParameters.Add(new LongKey(112), new StringData("Views (2)"), false);
            returnViewParameters.Add(new LongKey(114), new StringData("Views (3)"), false);
            returnViewParameters.Add(new LongKey(116), new StringData("Views (4)"), false);
            returnViewParameters.Add(new LongKey(118), new StringData("Views (5)"), false);
            m_scenarioVariables.Add(TScenarioParameterID.ReturnViewDescriptions, returnViewParameters);
            // Selection flags for the five return views, keyed to match the labels. Again only the
            // first starts selected.
            CollectionData<LongKey, BoolData> returnViewSelection = new CollectionData<LongKey, BoolData>();
            returnViewSelection.Add(new LongKey(106), new BoolData(true), false);
            returnViewSelection.Add(new LongKey(112), new BoolData(false), false);
            returnViewSelection.Add(new LongKey(114), new BoolData(false), false);
            returnViewSelection.Add(new LongKey(116), new BoolData(false), false);
            returnViewSelection.Add(new LongKey(118), new BoolData(false), false);
            m_scenarioVariables.Add(TScenarioParameterID.ReturnViewSelection, returnViewSelection);

            m_scenarioVariables.Add(TScenarioParameterID.eConstraintActionType, new EnumData(typeof(TConstraintActionType), TConstraintActionType.OptimizeToMinRisk));  //optimized risk
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationTargetRisk, new DoubleData());
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationEnableTaxOptimization, new BoolData(false));
            // The three optimization tax rates all start at 1, while the tax-optimization flag on
            // the line above starts false.
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationDividendAndCouponTaxRate, new DoubleData(1d));
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationPreservationOfCapitalTaxRate, new DoubleData(1d));
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationCapitalGainsTaxRate, new DoubleData(1d));
            // OptimizationType starts at BlackLitterman, while AccountType further down starts at
            // MeanVariance. Both hold TOptimizationType members but are separate settings.
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationType, new EnumData(typeof(TOptimizationType), TOptimizationType.BlackLitterman));
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationMaxIterations, new IntData(10));
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationRestrictedAssetSet, new CollectionData<LongKey, IntData>());
            // These result figures (wealth index, inflation, construct returns, CVaR, estimated
            // correlation) are plain DoubleData() values with neither DerivedData nor Dirty set,
            // unlike the templated entries that follow.
            m_scenarioVariables.Add(TScenarioParameterID.WealthIndex, new DoubleData());
            m_scenarioVariables.Add(TScenarioParameterID.PortfolioWealthIndex, new DoubleData());
            m_scenarioVariables.Add(TScenarioParameterID.CumulativeInflation, new DoubleData());
            m_scenarioVariables.Add(TScenarioParameterID.PortfolioConstructReturn, new DoubleData());
            m_scenarioVariables.Add(TScenarioParameterID.PortfolioConstructMedianCAGR10th, new DoubleData());
            m_scenarioVariables.Add(TScenarioParameterID.FactorConstructReturn, new DoubleData());
            m_scenarioVariables.Add(TScenarioParameterID.PortfolioConstructCvar, new DoubleData());
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationEstimated, new DoubleData());

            
            // Template for calculated scalars. Both flags are set before the first Duplicate call,
            // so every entry made from it starts with both set. The template itself is never added
            // to the table.
            DoubleData derivedDoubleData = new DoubleData();
            derivedDoubleData.Dirty = true;
            derivedDoubleData.DerivedData = true;
            // The template stays unchanged from here to the end of the method, so entries
            // duplicated from it later (the turbulence outlier and the frontier endpoints) start
            // the same way as these Black-Litterman and optimization figures.
            m_scenarioVariables.Add(TScenarioParameterID.BLCorrelationsTau, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLCorrelationsPosteriorAlpha, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLCorrelationsPosteriorBeta, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLReturnsTau, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLReturnsPosteriorAlpha, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLReturnsPosteriorBeta, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLReturnsPosteriorMean, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLReturnsPosteriorStd, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLCorrelationsPosteriorMean, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.BLCorrelationsPosteriorStd, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationReturnUserSpecified, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationRiskUserSpecified, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationMedianUserSpecified, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.Optimization10thUserSpecified, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationCVARUserSpecified, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationReturnPosteriorEquilibrium, derivedDoubleData.Duplicate());

            // The calculation flags start at ValuesAreInvalid, while LastOptFlag further down
            // starts at OptimalSolution. Both are TOptimizationFlag values under different keys.
            m_scenarioVariables.Add(TScenarioParameterID.DataCalculationFlags, new EnumData(typeof(TOptimizationFlag), TOptimizationFlag.ValuesAreInvalid));



            // Portfolio Defaults (Statistical Assumptions)
            m_scenarioVariables.Add(TScenarioParameterID.LowerBoundReturn, new DoubleData(0d));
            // Apart from the risk-aversion settings and the additional payload below,
            // MaximumFalloff is the only statistical assumption here with a non-zero default (10).
            m_scenarioVariables.Add(TScenarioParameterID.MaximumFalloff, new DoubleData(10d));
            m_scenarioVariables.Add(TScenarioParameterID.TransactionCost, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.EquilibriumVolatilityMultiple, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.ConfidenceLevelEquilibriumRiskAversion, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.ConfidenceLevelRiskAversion, new DoubleData(0.2d)); //Windows Set to 20% OPTIMIZATION_CONFIDENCE_LEVEL_RISK_AVERSION
            // BaseRiskAversion and InitialRiskAversion both start at 2.25 but are two entries, so
            // changing one default does not move the other.
            m_scenarioVariables.Add(TScenarioParameterID.BaseRiskAversion, new DoubleData(2.25d)); //EQUILIBRIUM_VOLATILITY_ONE_RETURN_ONE_MULTIPLE
            m_scenarioVariables.Add(TScenarioParameterID.InitialRiskAversion, new DoubleData(2.25d));//EQUILIBRIUM_VOLATILITY_ONE_RETURN_ONE_MULTIPLE
            m_scenarioVariables.Add(TScenarioParameterID.AdditionalPayloadToRisk, new DoubleData(0.1d));
            
            // Matrix counterpart of the scalar template, with the same two flags set once. It is
            // duplicated for the best-fit risk aversion, the adjusted return data and their dates,
            // the MLE and factor variants, and the turbulence distances.
            MatrixData derivedMatrixData = new MatrixData();
            derivedMatrixData.DerivedData = true;
            derivedMatrixData.Dirty = true;
            m_scenarioVariables.Add(TScenarioParameterID.BestFitEquilibriumRiskAversion, derivedMatrixData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.ReturnDataAdjusted, derivedMatrixData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.ReturnDataAdjustedDates, derivedMatrixData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.ReturnDataAdjustedUseMLE, derivedMatrixData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.ReturnDataAdjustedDatesUseMLE, derivedMatrixData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.ReturnDataAdjustedFactor, derivedMatrixData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.ReturnDataAdjustedDatesFactor, derivedMatrixData.Duplicate());
            // Historical return estimation settings and the data window the adjusted returns are read over
            m_scenarioVariables.Add(TScenarioParameterID.UseHistoricalMLE, new EnumData(typeof(THistoricalEstimationType), THistoricalEstimationType.Arithmetic));
            m_scenarioVariables.Add(TScenarioParameterID.HistoricalCalculationType, new EnumData(typeof(TFrequency), TFrequency.Quarterly));
            // Stored as the name text "None" from TCurrency.None.ToString(), the same text form as
            // InitialCurrency, not as an empty string.
            m_scenarioVariables.Add(TScenarioParameterID.BaseCurrency, new StringData(TCurrency.None.ToString()));
            m_scenarioVariables.Add(TScenarioParameterID.AdjustReturnsForInflation, new BoolData(false));
            // The factor data window starts as wide as DateTime allows, MinValue to MaxValue, so
            // every real date lies inside it until the user narrows it.
            m_scenarioVariables.Add(TScenarioParameterID.FactorDataStartDate, new DateData(DateTime.MinValue));
            m_scenarioVariables.Add(TScenarioParameterID.FactorDataEndDate, new DateData(DateTime.MaxValue));
            // These two rebalanced-return entries are plain empty strings, not Duplicates of the
            // derived matrix template used for the other adjusted return data above.
            m_scenarioVariables.Add(TScenarioParameterID.RebalancedPortfolioReturnsAdjustedDates, new StringData(String.Empty));
            m_scenarioVariables.Add(TScenarioParameterID.RebalancedPortfolioReturnsAdjusted, new StringData(String.Empty));
            m_scenarioVariables.Add(TScenarioParameterID.CorrelationProcedure, new StringData(String.Empty));
            // Historical risk estimation: plain, MLE or low-frequency estimates, and the low frequency
            m_scenarioVariables.Add(TScenarioParameterID.RiskViewsUseHistoricalMLE, new EnumData(typeof(THistoricalEstimationType), THistoricalEstimationType.Arithmetic));
            // The risk page's exponential decay factor (its spin editor starts at 0.95)
            m_scenarioVariables.Add(TScenarioParameterID.RiskViewsExponentialDecayRate, new DoubleData(0.95d));
            // The turbulence the quiet/turbulent calculation works out, which the risk page's chart shows:
            // each period's distance and the turbulent cutoff (calculated when first read)
            m_scenarioVariables.Add(TScenarioParameterID.RiskModelQuietTurbulentDistances, derivedMatrixData.Duplicate());
            // A scalar from the derived double template, paired with the derived matrix of
            // distances on the line above.
            m_scenarioVariables.Add(TScenarioParameterID.RiskModelQuietTurbulentOutlier, derivedDoubleData.Duplicate());
            // The development lag is held as a TFrequency starting at Quarterly, the same starting
            // frequency as HistoricalCalculationType.
            m_scenarioVariables.Add(TScenarioParameterID.RiskModelInversionDevelopmentLag, new EnumData(typeof(TFrequency), TFrequency.Quarterly));
            // The active risk type starts at Historical, while RiskEstimationMethod near the top
            // starts at HistoricalAverage. Both are TAssetRiskEstimates members, so either value
            // has defaults in m_correlations and m_riskEstimates.
            m_scenarioVariables.Add(TScenarioParameterID.ActiveRiskEstimationType, new EnumData(typeof(TAssetRiskEstimates), TAssetRiskEstimates.Historical));
            // Mean-variance optimization: the special portfolios (none until chosen), the account type, the frontier's size
            m_scenarioVariables.Add(TScenarioParameterID.CurrentPortfolioID, new IntData());
            m_scenarioVariables.Add(TScenarioParameterID.BenchmarkOnePortfolioID, new IntData());
            m_scenarioVariables.Add(TScenarioParameterID.BenchmarkTwoPortfolioID, new IntData());
            // The holding proxy views the executive summary offers when set (none until chosen)
            m_scenarioVariables.Add(TScenarioParameterID.kPortfolioCreationHoldingProxyView, new IntData());
            m_scenarioVariables.Add(TScenarioParameterID.kPortfolioCreationHoldingProxyOverridesView, new IntData());
            // Holds the integer of TOptimizationType.MeanVariance, while AccountType on the next
            // line holds the enum member itself. Both start at the same member in different forms,
            // so comparing them needs a cast between int and enum.
            m_scenarioVariables.Add(TScenarioParameterID.DefaultAccountType, new IntData((int)TOptimizationType.MeanVariance));
            m_scenarioVariables.Add(TScenarioParameterID.AccountType, new EnumData(typeof(TOptimizationType), TOptimizationType.MeanVariance));
            m_scenarioVariables.Add(TScenarioParameterID.OptimalPortfolioCount, new IntData(10));
            m_scenarioVariables.Add(TScenarioParameterID.BenchmarkWeightColumnChoice, new CollectionData<LongKey, IntData>());
            // The last optimization's flag, shown on the parametric optimization page's Optimize button (no error before one runs)
            m_scenarioVariables.Add(TScenarioParameterID.LastOptFlag, new EnumData(typeof(TOptimizationFlag), TOptimizationFlag.OptimalSolution));
            // Return, risk and tracking-error limits on the frontier: none set (NaN); the frontier's end points
            // (calculated when first read)
            m_scenarioVariables.Add(TScenarioParameterID.upper_risk, new DoubleData(double.NaN));
            m_scenarioVariables.Add(TScenarioParameterID.lower_risk, new DoubleData(double.NaN));
            m_scenarioVariables.Add(TScenarioParameterID.upper_te, new DoubleData(double.NaN));
            m_scenarioVariables.Add(TScenarioParameterID.lower_te, new DoubleData(double.NaN));
            m_scenarioVariables.Add(TScenarioParameterID.upper_te_long, new DoubleData(double.NaN));
            m_scenarioVariables.Add(TScenarioParameterID.lower_te_long, new DoubleData(double.NaN));
            // Each limit has a matching endpoint built from the derived scalar template. The
            // limits are user values that start at NaN; the endpoints are calculated values that
            // start Dirty.
            m_scenarioVariables.Add(TScenarioParameterID.lower_risk_endpoint, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.upper_risk_endpoint, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.lower_te_endpoint, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.upper_te_endpoint, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.lower_te_long_endpoint, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.upper_te_long_endpoint, derivedDoubleData.Duplicate());
            // The expected-return limits follow the same pairing: NaN for not set, and a derived
            // endpoint for each bound.
            m_scenarioVariables.Add(TScenarioParameterID.upper_exp_ret, new DoubleData(double.NaN));
            m_scenarioVariables.Add(TScenarioParameterID.lower_exp_ret, new DoubleData(double.NaN));
            m_scenarioVariables.Add(TScenarioParameterID.lower_exp_ret_endpoint, derivedDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.upper_exp_ret_endpoint, derivedDoubleData.Duplicate());
            // Equilibrium returns (CAPM over the market portfolio the market page defines) and Black-Litterman views
            m_scenarioVariables.Add(TScenarioParameterID.MarketPortfolioID, new IntData());
            m_scenarioVariables.Add(TScenarioParameterID.UseZenrifenMarketPortfolio, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.RiskFreeRate, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.MarketReturnRate, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.BlackLittermanCovarianceWeight, new DoubleData(0.05d));
            m_scenarioVariables.Add(TScenarioParameterID.BlackLittermanViews, new BlackLittermanViewCollection());

            // The number of simulated paths (the main page's spin editor starts at 100)
            m_scenarioVariables.Add(TScenarioParameterID.NumPaths, new IntData(100));
            // The simulation's seed and whether it stays fixed from one run to the next
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterSimSeed, new DoubleData(0d));
            // The seed is a DoubleData starting at 0 and its lock a separate BoolData starting
            // false, so the two are read and changed independently.
            m_scenarioVariables.Add(TScenarioParameterID.LockSimulationSeed, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.RiskMonitoringPeriodRealizedCGsAccountingMethod, new IntData());             
            m_scenarioVariables.Add(TScenarioParameterID.Disable_PortfolioConstructWpa30Percentiles, new IntData()); // Monte Carlo simulation analysis percentiles dialog, introduced mostly for HC-10405
            m_scenarioVariables.Add(TScenarioParameterID.SDPLanguage, new IntData());
            m_scenarioVariables.Add(TScenarioParameterID.SDPCurrency, new IntData()); // Currency preference
            m_scenarioVariables.Add(TScenarioParameterID.SDPNumberFormat, new IntData());
            // Factor analysis: the risk factors chosen ("series^^source"), the risk-free asset, arithmetic returns
            m_scenarioVariables.Add(TScenarioParameterID.FactorAnalysisSourceFactors, new CollectionData<LongKey, StringData>());
            m_scenarioVariables.Add(TScenarioParameterID.eRiskFreeAsset, new StringData(String.Empty));
            m_scenarioVariables.Add(TScenarioParameterID.eModelStatisticsType, new BoolData(true));
            // The factor analysis page's regression and analysis types (the first of its lists)
            m_scenarioVariables.Add(TScenarioParameterID.FactorAnalysisRegressionType, new EnumData(typeof(TRegressionType), TRegressionType.Multiple));
            m_scenarioVariables.Add(TScenarioParameterID.FactorAnalysisType, new EnumData(typeof(TFactorAnalysisType), TFactorAnalysisType.FactorLoadings));
            m_scenarioVariables.Add(TScenarioParameterID.ExposureToLossAnalysisType, new EnumData(typeof(TExposureToLossAnalysisType), TExposureToLossAnalysisType.BasicAnalysis));
            // Exposure to loss: the horizon in years, the VaR confidence level, the loss thresholds (absolute, relative)
            m_scenarioVariables.Add(TScenarioParameterID.TimeHorizon, new DoubleData(1d));
            // VALUE_AT_RISK and ProbabilityThreshold both start at 0.95 but are separate keys, one
            // under exposure to loss and one under risk budgets, so changing one default leaves
            // the other at 0.95.
            m_scenarioVariables.Add(TScenarioParameterID.VALUE_AT_RISK, new DoubleData(0.95d));
            m_scenarioVariables.Add(TScenarioParameterID.ABSOLUTE_THRESHOLD, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.RELATIVE_THRESHOLD, new DoubleData(0d));
            // Risk budgets: the probability of the value at risk they are measured at
            m_scenarioVariables.Add(TScenarioParameterID.ProbabilityThreshold, new DoubleData(0.95d));
            // These three exposure-to-loss answers and the two sample thresholds below all start
            // at 0.05, each as its own entry.
            m_scenarioVariables.Add(TScenarioParameterID.ExposureToLossAnswerToLossProbabilityQuestion, new DoubleData(0.05d));
            m_scenarioVariables.Add(TScenarioParameterID.ExposureToLossAnswerToVaRDollarQuestion, new DoubleData(0.05d));
            m_scenarioVariables.Add(TScenarioParameterID.ExposureToLossLifetimeOfPortfolio, new DoubleData(0.05d));
            // These two DoubleData entries and the histogram IntData below are the only entries in
            // the table built with a second, text argument alongside the value.
            m_scenarioVariables.Add(TScenarioParameterID.SampleProbabilityOfLossThreshold, new DoubleData(0.05, "Sample Probability of Loss Threshold"));
            m_scenarioVariables.Add(TScenarioParameterID.SampleValueAtRiskThreshold, new DoubleData(0.05, "Sample VaR Threshold"));
            m_scenarioVariables.Add(TScenarioParameterID.UtilityPeriodicity, new EnumData(typeof(TFrequency), TFrequency.Monthly));
            // Full-scale optimization and the utility score: the utility (power) and its curvature (the full-scale page's spin editor starts at 0)
            m_scenarioVariables.Add(TScenarioParameterID.UtilityType, new EnumData(typeof(TUtilityType), TUtilityType.Power));
            // gamma1 starts at 0 with Power as the utility type. The loops below give the
            // remaining curve and utility parameters their defaults.
            m_scenarioVariables.Add(TScenarioParameterID.gamma1, new DoubleData(0d));
            // The kink's threshold, right curvature and left slope, the S-shape's threshold, right and left curvature and shift (the page's spin editors start at 0),
            // the utility function's plot (calculated when asked for) and the portfolio chosen on the page (none until chosen)
            foreach (TScenarioParameterID curve in new[] { TScenarioParameterID.UtilityCurveX2, TScenarioParameterID.UtilityCurveB2, TScenarioParameterID.UtilityCurveA2,
                TScenarioParameterID.UtilityCurveX1, TScenarioParameterID.UtilityCurveB1, TScenarioParameterID.UtilityCurveA1, TScenarioParameterID.UtilityCurveC })
                m_scenarioVariables.Add(curve, new DoubleData(0d));
            // The other utilities' parameters, which no control sets: the minimum returns and transition points 0, the sigmoidal rates (weights) and scales (slopes) 1
            foreach (TScenarioParameterID zero in new[] { TScenarioParameterID.RiskOfShortfall_R0, TScenarioParameterID.KimSharpe_R0, TScenarioParameterID.transition_point, TScenarioParameterID.es_transition_point })
                m_scenarioVariables.Add(zero, new DoubleData(0d));
            // These six parameters start at 1 instead of 0. The array a name sits in is what sets
            // its default, so moving a name between the zero and one arrays changes its starting
            // value.
            foreach (TScenarioParameterID one in new[] { TScenarioParameterID.weight_on_max_ret, TScenarioParameterID.weight_on_max_risk, TScenarioParameterID.es_weight_on_risk,
                TScenarioParameterID.es_weight_on_ret, TScenarioParameterID.SSlopeA, TScenarioParameterID.SSlopeB })
                m_scenarioVariables.Add(one, new DoubleData(1d));
            // Built with an object initializer that sets the same two flags as the named
            // templates. It is added directly because no other key shares it.
            m_scenarioVariables.Add(TScenarioParameterID.UtilityPlotDataFunction, new MatrixData { DerivedData = true, Dirty = true });
            m_scenarioVariables.Add(TScenarioParameterID.SelectedPortfolioID, new IntData());
            // The portfolio pointers a deleted portfolio is taken out of (none until set): the initial, prior, return-model and unconstrained frontier portfolio
            foreach (TScenarioParameterID pointer in new[] { TScenarioParameterID.InitialPortfolio, TScenarioParameterID.PriorPortfolio, TScenarioParameterID.HypoReturnModelPortfolio, TScenarioParameterID.EFSetUnconstrainedPortfolio })
                m_scenarioVariables.Add(pointer, new IntData());
            // The series the time-series export adds to the assets' (none until set): the risk-free rate's, the custom assumptions' ("series^^source")
            m_scenarioVariables.Add(TScenarioParameterID.TimeSeriesModelID, new StringData());
            m_scenarioVariables.Add(TScenarioParameterID.CustomAssumptions, new CollectionData<LongKey, StringData>());
            m_scenarioVariables.Add(TScenarioParameterID.HistogramBinCount, new IntData(10, "Number of bins for Histogram Chart"));
            m_scenarioVariables.Add(TScenarioParameterID.WealthShortfallMoments, new EnumData(typeof(THigherMomentsAnalysisType), THigherMomentsAnalysisType.Degenerate));
            m_scenarioVariables.Add(TScenarioParameterID.WealthShortfallDegenerateUtilityType, new EnumData(typeof(TUtilityType), TUtilityType.Power));
            m_scenarioVariables.Add(TScenarioParameterID.WealthShortfallProbabilityDifferentOutcomes, new DoubleData(0.01d));
            m_scenarioVariables.Add(TScenarioParameterID.WealthShortfallSlackTolerance, new DoubleData(0.05d));
            m_scenarioVariables.Add(TScenarioParameterID.RiskBudgetsType, new EnumData(typeof(TRiskBudgetsType),TRiskBudgetsType.ByAsset));

            // DateTime.Now is read when the static constructor runs, not when the value is looked
            // up, and then passed through ValidateMonthlyDate. Every scenario created later in the
            // same run therefore starts with the date from start-up, even if the run crosses
            // midnight or a month end.
            m_scenarioVariables.Add(TScenarioParameterID.BeginUserTime, new DateData(System.DateTime.Now.ValidateMonthlyDate()));
            // The simulation starts as Bootstrap. The correlation matrix type on the next lines
            // starts at Historical, a TAssetRiskEstimates member and therefore a key of
            // m_correlations.
            m_scenarioVariables.Add(TScenarioParameterID.SimulationType, new EnumData(typeof(TSimulationType), TSimulationType.Bootstrap));
            // The Monte-Carlo simulation's risks and correlations (the active risk estimate's start), its
            // draws neither made exactly uncorrelated (VolVolatility) nor lognormal (VolLiquidity)
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterCorrelationMatrixType, new EnumData(typeof(TAssetRiskEstimates), TAssetRiskEstimates.Historical));
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterVolLiquidity, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterVolVolatility, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.ConstructPortfolio, new BoolData(true));
            m_scenarioVariables.Add(TScenarioParameterID.RunAnalysisForFirstPeriod, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.HorizonMonths, new IntData(2000));
            m_scenarioVariables.Add(TScenarioParameterID.NumRandomPaths, new IntData(3));
            m_scenarioVariables.Add(TScenarioParameterID.kCoinFlipValue, new BoolData(false));
            // ActiveFrequency starts at Monthly, like the rebalancing frequency and the utility
            // periodicity, but it is held under its own key.
            m_scenarioVariables.Add(TScenarioParameterID.ActiveFrequency, new EnumData(typeof(TFrequency), TFrequency.Monthly));
            m_scenarioVariables.Add(TScenarioParameterID.kCasefileVersion, new StringData(String.Empty));
            m_scenarioVariables.Add(TScenarioParameterID.kIsCasefileFlag, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.TrackRecordTimeseriesAvailableIDs, new CollectionData<LongKey, StringData>());
            m_scenarioVariables.Add(TScenarioParameterID.CalculateForH1, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.PortfolioValue, new DoubleData(2097879d));
            m_scenarioVariables.Add(TScenarioParameterID.EnableCashPool,new BoolData(false)); //sign management - cash pooling of dependents
            m_scenarioVariables.Add(TScenarioParameterID.CalculationType, new EnumData(typeof(TCalculationType), TCalculationType.Simulation)); // let the UI set this on load and mode change from sim to opt.

            // Liability driven investing 
            m_scenarioVariables.Add(TScenarioParameterID.EnableLiabilityDrivenInvesting, new BoolData(false));
            // Cash flows start on the FixedNominalDollar rule, with both the custom rule and the
            // rules XML as empty strings.
            m_scenarioVariables.Add(TScenarioParameterID.CashFlowRuleType,new EnumData(typeof(TCashFlowRuleType), TCashFlowRuleType.FixedNominalDollar));
            m_scenarioVariables.Add(TScenarioParameterID.CustomCashFlowRule, new StringData(String.Empty));
            // The cash-flow rules the wealth configuration page sets (their XML) and the date they start from
            m_scenarioVariables.Add(TScenarioParameterID.CashFlowRules, new StringData(String.Empty));
            m_scenarioVariables.Add(TScenarioParameterID.CashFlowStartDate, new DateData());
            // The simulation's dates, from that start date (calculated when asked for)
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterSimulationDates, new CollectionData<LongKey, DateData> { DerivedData = true, Dirty = true });
            // Whether the scenario's current simulation matrix (its simulation type's) is there and clean, as
            // the wealth analysis page asks (calculated when asked for and again when the matrices change)
            m_scenarioVariables.Add(TScenarioParameterID.IsCurrentSimulationMatrixValidAndClean, new BoolData { DerivedData = true, Dirty = true });
            // Wealth analysis: the horizon (years) the distribution is read at and the target wealth
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisTargetHorizon, new DoubleData(1d));
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisTargetWealthAmount, new DoubleData(0d));
            // The wealth analysis page: its portfolios (none until chosen), analysis type (the distribution it
            // shows first), confidence and inflation rate (its spin editors' start), real results, inflation
            // adjustment and instrument (the index of the series chosen, none until chosen)
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisSelectedPortfolios, new CollectionData<LongKey, IntData>());
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisSelectedPortfolioID, new IntData());
            // The wealth analysis page starts on WealthDistribution, while WealthAnalysisType
            // under financial planning starts on DeterministicCashFlow. Both are
            // TWealthAnalysisType values under different keys.
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisAnalysisType, new EnumData(typeof(TWealthAnalysisType), TWealthAnalysisType.WealthDistribution));
            // The confidence starts at 0.5 and the inflation rate at 0.03.
            // FinancialPlanningConfidenceLevel, ConfidenceForPv and InflationRate below repeat the
            // same starting values under their own keys.
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisWealthConfidence, new DoubleData(0.5d));
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisInflationRate, new DoubleData(0.03d));
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisShowRealResults, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.InflationAdjustmentType, new EnumData(typeof(TInflationAdjustmentType), TInflationAdjustmentType.Nominal));
            m_scenarioVariables.Add(TScenarioParameterID.InflationInstrument, new IntData());
            m_scenarioVariables.Add(TScenarioParameterID.LiabilityExcludeCashFlowAdjustment, new BoolData(false));
            // InflationAdjustmentRule and InflationAdjustmentType both start at Nominal but are
            // separate keys of the same enum.
            m_scenarioVariables.Add(TScenarioParameterID.InflationAdjustmentRule, new EnumData(typeof(TInflationAdjustmentType), TInflationAdjustmentType.Nominal));
            m_scenarioVariables.Add(TScenarioParameterID.InflationIndexDropDown, new StringData(String.Empty));

            // Financial planning
            m_scenarioVariables.Add(TScenarioParameterID.WealthAnalysisType, new EnumData(typeof(TWealthAnalysisType), TWealthAnalysisType.DeterministicCashFlow));
            // The cash-flow schedule starts as an empty LongKey-to-IntData collection, and its
            // frequency on the next line starts at Yearly.
            m_scenarioVariables.Add(TScenarioParameterID.CashFlowSchedule,new CollectionData<LongKey, IntData>());
            m_scenarioVariables.Add(TScenarioParameterID.CashFlowScheduleTimeFrequency, new EnumData(typeof(TFrequency), TFrequency.Yearly));
            m_scenarioVariables.Add(TScenarioParameterID.CashFlowAmount, new DoubleData(10d));
            m_scenarioVariables.Add(TScenarioParameterID.InflationRate, new DoubleData(0.03d));
            m_scenarioVariables.Add(TScenarioParameterID.FinancialPlanningConfidenceLevel, new DoubleData(0.5d));
            // LifeSpan is an IntData starting at 1, while NumberOfPeriods below is a DoubleData
            // given the integer literal 10, which C# widens to 10.0.
            m_scenarioVariables.Add(TScenarioParameterID.LifeSpan, new IntData(1));
            m_scenarioVariables.Add(TScenarioParameterID.InitialRetirementWealth, new DoubleData(2000000d));
            m_scenarioVariables.Add(TScenarioParameterID.InitialSavings, new DoubleData(8000d));
            m_scenarioVariables.Add(TScenarioParameterID.ConfidenceForPv, new DoubleData(0.5d));
            m_scenarioVariables.Add(TScenarioParameterID.NumberOfPeriods, new DoubleData(10));
            m_scenarioVariables.Add(TScenarioParameterID.WealthBeurling, new DoubleData(0.05));
            m_scenarioVariables.Add(TScenarioParameterID.WealthSortino, new DoubleData(0.05));

            m_scenarioVariables.Add(TScenarioParameterID.WealthFundTargetRisk, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.WealthFundTaxOptimized, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.WealthFundExCessReturn, new DoubleData(0.01d));
            
            // Client Information_Stats
            m_scenarioVariables.Add(TScenarioParameterID.ClientInformationCustomJPEGFilePath, new BoolData(true));
            // Filled by InitializeReportClientInformation with one empty string per
            // TReportClientInformationType member, so the size of this collection follows that
            // enum.
            m_scenarioVariables.Add(TScenarioParameterID.ClientInformation, InitializeReportClientInformation());
            m_scenarioVariables.Add(TScenarioParameterID.ClientInformationSelectedAccount, new IntData());

            // A second client-information collection, keyed by ClientInformation.REPORT_FIELD_LIST
            // and pre-filled with placeholder text by InitializeClientInformationForReports. It is
            // separate from ClientInformation above.
            m_scenarioVariables.Add(TScenarioParameterID.ClientInformationForReports, InitializeClientInformationForReports());

            //Chart Options
            m_scenarioVariables.Add(TScenarioParameterID.ChartOptionsAssetTypesForCorrelationMatrix, new CollectionData<StringKey, StringData>());
            m_scenarioVariables.Add(TScenarioParameterID.ChartOptionsAssetClassesForCorrelationMatrix, new CollectionData<StringKey, StringData>());

            // The options are stored as one XML string, not as a structured value. The
            // analysisType attribute joins three TFactorAnalysisType names with '|', giving
            // NegativeCorrelation|LinearCorrelation|PositiveCorrelation. showTStats comes from a
            // bool, which LINQ to XML writes as lowercase false. A reader has to parse the XML and
            // split on '|' to get the analysis types back.
            m_scenarioVariables.Add(TScenarioParameterID.CompensationengineParameters, new StringData(new XElement("ZenrifenOptions",
            new XAttribute("type",TScenarioParameterID.CompensationengineParameters.ToString()),
            new XAttribute("regressionType",TRegressionType.ExOlsMarket.ToString()),
            new XAttribute("analysisType",TFactorAnalysisType.NegativeCorrelation.ToString()+"|"+TFactorAnalysisType.LinearCorrelation.ToString()+"|"+TFactorAnalysisType.PositiveCorrelation.ToString()),
            new XAttribute("showTStats",false)
            ).ToString()));
            m_scenarioVariables.Add(TScenarioParameterID.ChartOptionsSelectedASectors, new StringData(String.Empty));

            // Template for calculated dates, duplicated for the discounted cash-flow start and end
            // dates.
            DateData derivedDateData = new DateData();
            derivedDateData.DerivedData = true;
            derivedDateData.Dirty = true;
            m_scenarioVariables.Add(TScenarioParameterID.DiscountedCASHStartDate, derivedDateData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.DiscountedCASHEndDate, derivedDateData.Duplicate());

            // Unlike the empty derived matrix template, this matrix is given a one-element value,
            // NaN, with dimensions {1}, so the discounted cash flows start as a 1-element matrix
            // rather than an empty one. It is added directly because it serves a single key.
            MatrixData derivedMatrixData2 = new MatrixData();
            derivedMatrixData2.Value = new double[] { Double.NaN };
            derivedMatrixData2.Dimensions = new int[] {1};
            derivedMatrixData2.DerivedData = true;
            derivedMatrixData2.Dirty = true;
            m_scenarioVariables.Add(TScenarioParameterID.DiscountedCASHFlows, derivedMatrixData2);
            // A scalar built the same way as derivedDoubleData but added without Duplicate, since
            // only PresentValueOfLiabilities uses it.
            DoubleData derivedDoubleData2 = new DoubleData();
            derivedDoubleData2.DerivedData = true;
            derivedDoubleData2.Dirty = true;
            m_scenarioVariables.Add(TScenarioParameterID.PresentValueOfLiabilities, derivedDoubleData2);
            
            // Added directly as the instance owned by WealthIndexDates. The next collection of the
            // same kind is kept as a template and duplicated for three keys.
            CollectionData<LongKey, DateData> derivedCollectionDateTimeData = new CollectionData<LongKey, DateData>();
            derivedCollectionDateTimeData.DerivedData = true;
            derivedCollectionDateTimeData.Dirty = true;
            m_scenarioVariables.Add(TScenarioParameterID.WealthIndexDates, derivedCollectionDateTimeData);
            // Never added itself. PortfolioWealthIndexDates, InflationIndexDates and
            // CashFlowScheduleDates each get a Duplicate of it.
            CollectionData<LongKey, DateData> derivedCollectionDateTimeData2 = new CollectionData<LongKey, DateData>();
            derivedCollectionDateTimeData2.DerivedData = true;
            derivedCollectionDateTimeData2.Dirty = true;
            m_scenarioVariables.Add(TScenarioParameterID.PortfolioWealthIndexDates, derivedCollectionDateTimeData2.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.InflationIndexDates, derivedCollectionDateTimeData2.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.CashFlowScheduleDates, derivedCollectionDateTimeData2.Duplicate());

            // Derived matrix template for the four financial-planning percentile series and the
            // two inflation series.
            MatrixData derivedMatrixDataDoubleData = new MatrixData();
            derivedMatrixDataDoubleData.DerivedData = true;
            derivedMatrixDataDoubleData.Dirty = true;
            m_scenarioVariables.Add(TScenarioParameterID.FinancialPlanningPercentile1, derivedMatrixDataDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.FinancialPlanningPercentile2, derivedMatrixDataDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.FinancialPlanningPercentile3, derivedMatrixDataDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.FinancialPlanningPercentile4, derivedMatrixDataDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.FinancialPlanningInflation1, derivedMatrixDataDoubleData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.FinancialPlanningInflation2, derivedMatrixDataDoubleData.Duplicate());

            // A StringKey-to-EnumData collection marked derived and dirty, added directly because
            // the per-series construct table is its only user.
            CollectionData<StringKey, EnumData> derivedCollectionDataEnumData = new CollectionData<StringKey,EnumData>();
            derivedCollectionDataEnumData.DerivedData = true;
            derivedCollectionDataEnumData.Dirty = true;
            m_scenarioVariables.Add(TScenarioParameterID.PortfolioConstructTableCollectionBySeries,derivedCollectionDataEnumData);

            // This template sets only DerivedData. Dirty is left as StringData's constructor
            // leaves it, whereas every other derived template in the class sets both flags, so the
            // report title, subtitle and footnote start as empty derived text without Dirty set
            // explicitly.
            StringData derivedStringData = new StringData(String.Empty);
            derivedStringData.DerivedData = true;
            m_scenarioVariables.Add(TScenarioParameterID.ReportTitle, derivedStringData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.ReportSubtitle, derivedStringData.Duplicate());
            m_scenarioVariables.Add(TScenarioParameterID.ReportFootnote, derivedStringData.Duplicate());
            // Whether the report shows real (inflation-adjusted) wealth; the report view reads it as a flag.
            m_scenarioVariables.Add(TScenarioParameterID.TScenarioParameterID_ReportInflationAdjusted, new BoolData(false));
            // The portfolio an optimization works on, left out of the portfolio list; none (-1) until one is named.
            m_scenarioVariables.Add(TScenarioParameterID.OptimizationPortfolio, new IntData(-1));
            // The report configuration: its featured portfolios, IPS portfolio (none until one is chosen), the available and
            // selected report pages (file name to label) and the factor-analysis page options (empty until set).
            m_scenarioVariables.Add(TScenarioParameterID.FeaturedPortfolios, new CollectionData<LongKey, IntData>());
            m_scenarioVariables.Add(TScenarioParameterID.IPSPortfolio, new IntData());
            m_scenarioVariables.Add(TScenarioParameterID.AvailableReportPages, new CollectionData<StringKey, StringData>());
            m_scenarioVariables.Add(TScenarioParameterID.SelectedReportPages, new CollectionData<StringKey, StringData>());
            m_scenarioVariables.Add(TScenarioParameterID.PortfolfioFactorAnalysisReportOptions, new StringData(String.Empty));

            // The case file (the window title shows it; Save As and Open set it)
            m_scenarioVariables.Add(TScenarioParameterID.CaseFilePath, new StringData("New Case.wpax"));
            m_scenarioVariables.Add(TScenarioParameterID.PortfolioInEditMode, new BoolData(false));
            // The manager weights are keyed by Asset.Key with text values and start empty.
            m_scenarioVariables.Add(TScenarioParameterID.ManagerPortfolioWeights, new CollectionData<Asset.Key,StringData>());

            // Factor construct parameters
            CollectionData<LongKey, StringData> factorLongOnlyAssets = new CollectionData<LongKey, StringData>();
            // Three factor series keys, all with the WealthTransfer source. Only their model ID
            // and source are used below, turned into text.
            TimeSeries.Key europeanFactorSource = new TimeSeries.Key("RENDALIN Europe Factor", TTimeSeriesSource.WealthTransfer);
            TimeSeries.Key emergingFactorSource = new TimeSeries.Key("RENDALIN Emerging Markets Factor", TTimeSeriesSource.WealthTransfer);
            TimeSeries.Key valueFactorSource = new TimeSeries.Key("RENDALIN Value-Growth Factor", TTimeSeriesSource.WealthTransfer);
            // Each series is stored as text: the model ID, then "^^", then the source, the same
            // "series^^source" form the factor-analysis and custom-assumption collections use. The
            // two halves are told apart only by that separator.
            factorLongOnlyAssets.Add(new LongKey(0), new StringData(europeanFactorSource.m_TimeSeriesModelID + "^^" + europeanFactorSource.m_Source), false);
            factorLongOnlyAssets.Add(new LongKey(1), new StringData(emergingFactorSource.m_TimeSeriesModelID + "^^" + emergingFactorSource.m_Source), false);
            factorLongOnlyAssets.Add(new LongKey(2), new StringData(valueFactorSource.m_TimeSeriesModelID + "^^" + valueFactorSource.m_Source), false);
            
            // The three long-only factor assets are keyed 0, 1 and 2, in the order built above.
            m_scenarioVariables.Add(TScenarioParameterID.FactorLongOnlyAssets, factorLongOnlyAssets);
            // The construct regression and analysis types start at ExOlsMarket and
            // PositiveCorrelation, values that also appear in the compensation-engine XML above.
            m_scenarioVariables.Add(TScenarioParameterID.FactorConstructRegressionType, new EnumData(typeof(TRegressionType),TRegressionType.ExOlsMarket));
            m_scenarioVariables.Add(TScenarioParameterID.FactorConstructAnalysisType, new EnumData(typeof(TFactorAnalysisType), TFactorAnalysisType.PositiveCorrelation));

            // The pages' own settings, which their controls show as the model answers them (the values the controls start at, or none until set)
            // Main window: the bootstrap block size, page numbers in reports, the annuity horizon (years) and after-tax estimates
            m_scenarioVariables.Add(TScenarioParameterID.BlockSize, new IntData(1));
            m_scenarioVariables.Add(TScenarioParameterID.PrintPageNumbers, new BoolData(false));
            m_scenarioVariables.Add(TScenarioParameterID.AnnuityHorizon, new DoubleData(1d));
            m_scenarioVariables.Add(TScenarioParameterID.UseAfterTax, new BoolData(false));
            // Select assets: the frequencies the selected series have in common (calculated when asked for)
            m_scenarioVariables.Add(TScenarioParameterID.AvailableFrequencies, new CollectionData<StringKey, EnumData> { DerivedData = true, Dirty = true });
            // Risk: the series filter (instrument, operator, value type and value), the turbulence threshold and blend probability, the low-frequency
            // estimate's rolling frequency, and the risk views' custom labels and visibility (none: the built-in names, all shown)
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterBasicSelectedSeries, new StringData(String.Empty));
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterRiskThresholdOperator, new EnumData(typeof(TOperators), TOperators.LessThanOrEqual));
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterRiskThresholdType, new EnumData(typeof(TSeriesThresholdType), TSeriesThresholdType.PercentReturns));
            m_scenarioVariables.Add(TScenarioParameterID.ScenarioParameterRiskThresholdValue, new DoubleData(0d));
            // The turbulent threshold (0.20) and the blend probability (0.50) start as plain
            // values, separate from the derived turbulence distances and outlier above.
            m_scenarioVariables.Add(TScenarioParameterID.RiskViewsTurbulentThreshold, new DoubleData(0.20d));
            m_scenarioVariables.Add(TScenarioParameterID.RiskViewsBlendProbability, new DoubleData(0.50d));
            m_scenarioVariables.Add(TScenarioParameterID.VolatilityRollingFrequency, new EnumData(typeof(TRollingFrequency), TRollingFrequency.Annual));
            m_scenarioVariables.Add(TScenarioParameterID.RiskViewsCustomLabels, new CollectionData<LongKey, StringData>());
            m_scenarioVariables.Add(TScenarioParameterID.RiskViewsVisibilities, new CollectionData<LongKey, BoolData>());
            // Return: the blend's two return types, the implied returns' anchor, risk aversion and expected return, and the return
            // views' custom labels and visibility
            m_scenarioVariables.Add(TScenarioParameterID.BlendReturnTypeOne, new EnumData(typeof(TAssetReturnEstimates), TAssetReturnEstimates.Historical));
            // Both blend return types start at the same member, Historical.
            m_scenarioVariables.Add(TScenarioParameterID.BlendReturnTypeTwo, new EnumData(typeof(TAssetReturnEstimates), TAssetReturnEstimates.Historical));
            m_scenarioVariables.Add(TScenarioParameterID.ImpliedAnchorInstrument, new StringData(String.Empty));
            m_scenarioVariables.Add(TScenarioParameterID.ImpliedRiskAversion, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.ImpliedExpectedReturns, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.AssetReturnLabels, new CollectionData<LongKey, StringData>());
            m_scenarioVariables.Add(TScenarioParameterID.ReturnViewsVisibility, new CollectionData<LongKey, BoolData>());
            // Higher moments: the estimate the page shows first (probability of loss)
            m_scenarioVariables.Add(TScenarioParameterID.HigherMomentsAnalysisType, new EnumData(typeof(THigherMomentsAnalysisType), THigherMomentsAnalysisType.kOptimizedPortfolioEstimation));
            // Factor analysis: its portfolio
            m_scenarioVariables.Add(TScenarioParameterID.FactorAnalysisPortfolioID, new IntData());
            // Risk budgets' position increment, the portfolio attributes page's portfolio, the constraints page's group and mode, the taxes page's rate type
            m_scenarioVariables.Add(TScenarioParameterID.Increment, new DoubleData(0d));
            m_scenarioVariables.Add(TScenarioParameterID.Int_ModelingSelPortfolio, new IntData());
            // The selected constraint group is held as a double, with NaN for none selected, the
            // same convention as the frontier limits.
            m_scenarioVariables.Add(TScenarioParameterID.eConstraintGroupsGridSelectedGroupID, new DoubleData(double.NaN));
            m_scenarioVariables.Add(TScenarioParameterID.eConstraintAssetsGridAdvancedOn, new BoolData(false));
            // GETR_GRID here versus Avg for EffectiveTaxRateType near the top: two keys, each
            // starting at a different member of TEffectiveTaxRate.
            m_scenarioVariables.Add(TScenarioParameterID.ActiveEffectiveTaxRateType, new EnumData(typeof(TEffectiveTaxRate), TEffectiveTaxRate.GETR_GRID));
        }

        /// <summary>
        /// The report configuration's client information: every field of TReportClientInformationType,
        /// empty until the report form sets it.
        /// </summary>
        private static CollectionData<LongKey, StringData> InitializeReportClientInformation()
        {
            // A new collection on each call; the scenario initializer calls this method once.
            CollectionData<LongKey, StringData> clientInformation = new CollectionData<LongKey, StringData>();
            // Enum.GetValues walks every declared member of TReportClientInformationType, so
            // adding a member to the enum adds a blank field here with no other change.
            foreach (TReportClientInformationType field in Enum.GetValues(typeof(TReportClientInformationType)))
            {
                // The key is the member's numeric value widened to long; a member with value 3
                // becomes LongKey(3). This two-argument Add passes no editable flag, unlike the
                // calls in InitializeClientInformationForReports.
                clientInformation.Add(new LongKey((long)field), new StringData(String.Empty));
            }
            return clientInformation;
        }

        /// <summary>
        /// Pre-fills the report client information with placeholder text, one entry per
        /// REPORT_FIELD_LIST field, each keyed by that field's numeric value cast to long. The Add
        /// calls are kept in the order written, and every call passes the same isEditable value as
        /// its third argument.
        /// </summary>
        private static CollectionData<LongKey, StringData> InitializeClientInformationForReports()
        {
            // This one local supplies the third Add argument for all eighteen entries below, so
            // changing it here changes every entry at once.
            bool isEditable = false;
            // this data must remain in this order to be retrieved properly.  
            CollectionData<LongKey, StringData> clientInformation = new CollectionData<LongKey, StringData>();
            // default string   insert new custom value when user adds new case
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.Caption), new StringData("Generic Case"), isEditable);
            // custom info  default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.ClientAccNumber), new StringData("Account #44-000000"), isEditable);
            // custom info   default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.ClientName), new StringData("John Doe"), isEditable);
            // custom info   default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.ClientName2), new StringData("Jane Doe"), isEditable);
            // custom info   default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.ClientAddress), new StringData("100 General Street"), isEditable);
            // custom info   default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.ClientAddress2), new StringData("Boston, MA 02215"), isEditable);
            // custom info   default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.ClientCountry), new StringData("United States"), isEditable);
            // custom info   default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.ClientPhoneNumber1), new StringData("555.212.2687"), isEditable);
            // custom info   default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.ClientPhoneNumber2), new StringData("42"), isEditable);
            //   static info- default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.Company), new StringData("Zenrifen Capital Management"), isEditable);
            // custom info   default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.Advisor), new StringData("Advisor"), isEditable);
            // static info  default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.CompanyAddress1), new StringData("1 Example Plaza, Suite 100"), isEditable);
            // static info  default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.CompanyAddress2), new StringData("Springfield, ST 00000"), isEditable);
            // static info  default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.CompanyCountry), new StringData("United States"), isEditable);
            // static info  default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.CompanyEmail), new StringData("info@company.example"), isEditable);
            // static info  default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.CompanyPhone1), new StringData("555.010.0100"), isEditable);
            // static info  default string
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.CompanyPhone2), new StringData("555.010.0101"), isEditable);
            // custom info
            clientInformation.Add(new LongKey((long)ClientInformation.REPORT_FIELD_LIST.CurrencyTitle), new StringData("$"), isEditable);
            
            return clientInformation;
        }

        /// <summary>
        /// Fills the per-asset attribute defaults. The tax inputs and a few figures start as plain
        /// values. Most return, flow, allocation and factor figures are Duplicates of derived
        /// scalar, Boolean or StringKey-collection templates, so each starts with DerivedData and
        /// Dirty set. Keys must be unique across the whole method, including the two factor foreach
        /// arrays.
        /// </summary>
        private static void InitializeAssetAttributesDictionary()
        {
            m_assetAttributes = new Dictionary<TAssetAttributeType, ObjectModelData>();
            // The asset class starts at Cash. The variable is reassigned further down for the
            // schedule type, which does not touch this instance, since it is already in the table.
            EnumData tEnumData = new EnumData(typeof(TAssetClasses), TAssetClasses.Cash);
            m_assetAttributes.Add(TAssetAttributeType.AttributeAssetClass, tEnumData);
            // Tax rates and the shares of the return taxed at each, until the taxes page imports them.
            m_assetAttributes.Add(TAssetAttributeType.TaxFederal, new DoubleData(0d));
            m_assetAttributes.Add(TAssetAttributeType.TaxState, new DoubleData(0d));
            m_assetAttributes.Add(TAssetAttributeType.TaxIncomeWeight, new DoubleData(0d));
            m_assetAttributes.Add(TAssetAttributeType.TaxDividendWeight, new DoubleData(0d));
            m_assetAttributes.Add(TAssetAttributeType.TaxLongTermGainsWeight, new DoubleData(0d));
            m_assetAttributes.Add(TAssetAttributeType.TaxUnrealizedGainsWeight, new DoubleData(0d));
            // The rate the user enters for the custom effective tax rate (none until entered), and the effective rate the tax calculator works out
            m_assetAttributes.Add(TAssetAttributeType.TaxCustomEffective, new DoubleData());
            // The effective tax rate gets its own derived, dirty instance rather than a Duplicate
            // of a template; Beta below is built the same way.
            DoubleData derivedEffectiveTax = new DoubleData();
            derivedEffectiveTax.DerivedData = true;
            derivedEffectiveTax.Dirty = true;
            m_assetAttributes.Add(TAssetAttributeType.TaxEffective, derivedEffectiveTax);
            // The cost of trading the asset, which the optimizer charges on the turnover from the current portfolio
            m_assetAttributes.Add(TAssetAttributeType.TransactionCost, new DoubleData(0d));
            // The asset's beta to the market portfolio, which the equilibrium returns work out
            DoubleData derivedBeta = new DoubleData();
            derivedBeta.DerivedData = true;
            derivedBeta.Dirty = true;
            m_assetAttributes.Add(TAssetAttributeType.Beta, derivedBeta);
            // The confidence the return page gives an asset's blend of two estimates (none until entered)
            m_assetAttributes.Add(TAssetAttributeType.Confidence, new DoubleData());

            // Scalar template for the derived asset figures: taxable and adjusted-close returns,
            // allocations, prices, income, interest, and the whole-model factor figures.
            DoubleData derivedDoubleData = new DoubleData();
            derivedDoubleData.DerivedData = true;
            derivedDoubleData.Dirty = true;
            m_assetAttributes.Add(TAssetAttributeType.AttributeTaxableReturnITD, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeTaxableReturnYTD, derivedDoubleData.Duplicate());
            
            // StringKey-to-DoubleData template for the keyed series (start and end dates, cash
            // flows, annual flows, monthly returns) and the per-factor regression figures. It is
            // only ever duplicated, never added.
            CollectionData<StringKey, DoubleData> derivedCollectionData = new CollectionData<StringKey, DoubleData>();
            derivedCollectionData.DerivedData = true;
            derivedCollectionData.Dirty = true;

            tEnumData = new EnumData(typeof(TAssetType), TAssetType.Strategic);
            m_assetAttributes.Add(TAssetAttributeType.AttributeScheduleType, tEnumData);

            m_assetAttributes.Add(TAssetAttributeType.AttributeTaxableReturnCumulative, derivedDoubleData.Duplicate());
            // Unlike the taxable returns around it, the taxable ITD risk starts as a plain 0.5
            // rather than a derived value.
            m_assetAttributes.Add(TAssetAttributeType.AttributeTaxableRiskITD, new DoubleData(0.5d));

            m_assetAttributes.Add(TAssetAttributeType.AttributeInitialCurrency, new StringData());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAssetNameKey, new IntData(0));

            // Boolean template with the same two flags, duplicated once for
            // AttributeHasDefinedCashFlows.
            BoolData derivedBoolData = new BoolData();
            derivedBoolData.DerivedData = true;
            derivedBoolData.Dirty = true;
            m_assetAttributes.Add(TAssetAttributeType.AttributeHasDefinedCashFlows, derivedBoolData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeMaxiummumAllocation, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeMinimumAllocation, derivedDoubleData.Duplicate());
            // The taxable CAGR starts at NaN rather than as a derived value. NaN compares false
            // with every number, so a reader needs double.IsNaN to see that no value is set.
            m_assetAttributes.Add(TAssetAttributeType.AttributeTaxableReturnCAGR,new DoubleData(double.NaN));

            m_assetAttributes.Add(TAssetAttributeType.AttributeAdjustedCloseReturnITD, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAdjustedCloseReturnYTD, derivedDoubleData.Duplicate());
            // The adjusted-close risks, CAGR, cumulative return and full-history risk are plain
            // DoubleData() entries, while the adjusted-close ITD and YTD returns just above are
            // derived.
            m_assetAttributes.Add(TAssetAttributeType.AttributeAdjustedCloseRiskITD, new DoubleData());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAdjustedCloseRiskYTD, new DoubleData());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAdjustedCloseReturnCAGR, new DoubleData());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAdjustedCloseReturnCumulative, new DoubleData());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAdjustedCloseRiskFullHistory, new DoubleData());
            m_assetAttributes.Add(TAssetAttributeType.AttributeNumberOfYears, new DoubleData(0d));

            m_assetAttributes.Add(TAssetAttributeType.AttributeStartDates, derivedCollectionData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeEndDates, derivedCollectionData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeStaticCashFlows, derivedCollectionData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowDates, derivedCollectionData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeMonthlyPriceReturn, derivedCollectionData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeMonthlyAdjustedCloseReturn, derivedCollectionData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeIndividualReturn, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeIndividualAdjustedCloseReturn, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeIndividualReturnDates, derivedCollectionData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeStartPrice, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeEndPrice, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowsSpinoffPayout, derivedCollectionData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowsFees, derivedCollectionData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowsIncome, derivedCollectionData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowsInterestPaidLong, derivedCollectionData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeCommissionFees, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeIncome, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowsInterestReceivedLong, derivedCollectionData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeInterestPaidLong, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeInterestReceivedLong, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeInterestPaidShort, derivedDoubleData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowsInterestPaidShort, derivedCollectionData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowsInterestReceivedShort, derivedCollectionData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeAnnualFlowsCapitalGainDistribution, derivedCollectionData.Duplicate());

            m_assetAttributes.Add(TAssetAttributeType.AttributeInterestReceivedShort, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeDividendReceived, derivedDoubleData.Duplicate());
            m_assetAttributes.Add(TAssetAttributeType.AttributeCouponReceived, derivedDoubleData.Duplicate());
            // Factor analysis of each asset, as of a portfolio: per-factor figures of each regression keyed by factor, whole-model figures single values
            foreach (TAssetAttributeType factorAttribute in new[] { TAssetAttributeType.eMultipleR2, TAssetAttributeType.eMultipleLR2, TAssetAttributeType.eMultipleLogLRMSE, TAssetAttributeType.eMultipleFStat,
                                                                    TAssetAttributeType.eStepwiseR2, TAssetAttributeType.eStepwiseLR2, TAssetAttributeType.eStepwiseLogLRMSE, TAssetAttributeType.eStepwiseFStat,
                                                                    TAssetAttributeType.eSingleR2, TAssetAttributeType.eSingleLR2, TAssetAttributeType.eSingleLogLRMSE, TAssetAttributeType.eSingleFStat,
                                                                    TAssetAttributeType.eSingleRMSE, TAssetAttributeType.eSingleMAE, TAssetAttributeType.eSingleObservations })
                m_assetAttributes.Add(factorAttribute, derivedCollectionData.Duplicate());
            // The whole-model figures (RMSE, observations, MAE, log-likelihood MAE, p-value) take
            // the scalar template. The Single regression's RMSE, MAE and observations sit in the
            // per-factor list above instead, so the two lists together must not name any attribute
            // twice: 15 names there, 12 here.
            foreach (TAssetAttributeType factorAttribute in new[] { TAssetAttributeType.eMultipleRMSE, TAssetAttributeType.eMultipleObservations, TAssetAttributeType.eMultipleMAE, TAssetAttributeType.eMultipleLogLMAE, TAssetAttributeType.eMultiplePValue,
                                                                    TAssetAttributeType.eStepwiseRMSE, TAssetAttributeType.eStepwiseObservations, TAssetAttributeType.eStepwiseMAE, TAssetAttributeType.eStepwiseLogLMAE, TAssetAttributeType.eStepwisePValue,
                                                                    TAssetAttributeType.eSingleLogLMAE, TAssetAttributeType.eSinglePValue })
                m_assetAttributes.Add(factorAttribute, derivedDoubleData.Duplicate());
        }

        /// <summary>
        /// Fills the per-portfolio attribute defaults. It first builds flagged templates, one per
        /// data shape (scalar, matrix, binary-file matrix, LongKey text collection, per-asset
        /// collection, DateTime-keyed and Double-keyed series, StringKey collection). Each
        /// attribute then takes the template that matches its shape, except the constraint,
        /// distribution and holding figures, which get plain defaults.
        /// </summary>
        private static void InitializePortfolioAttributesDictionary()
        {
            m_portfolioAttributes = new Dictionary<TPortfolioAttributeType, ObjectModelData>();

            DoubleData derivedDoubleData = new DoubleData();
            derivedDoubleData.DerivedData = true;
            derivedDoubleData.Dirty = true;
            
            BoolData derivedBoolData = new BoolData();
            derivedBoolData.DerivedData = true;
            derivedBoolData.Dirty = true;
            
            MatrixData derivedMatrixDoubleData = new MatrixData();
            derivedMatrixDoubleData.DerivedData = true;
            derivedMatrixDoubleData.Dirty = true;

            // Same flags as the matrix template plus IsBinaryFile. The header tables, the ITD
            // table and the initial allocation names are duplicated from this one; the percentile
            // and risk-budget values come from the plain matrix template.
            MatrixData derivedBinMatrixData = new MatrixData();
            derivedBinMatrixData.DerivedData = true;
            derivedBinMatrixData.Dirty = true;
            derivedBinMatrixData.IsBinaryFile = true;
            
            CollectionData<LongKey, StringData> derivedDictionaryStringData = new CollectionData<LongKey, StringData>();
            derivedDictionaryStringData.DerivedData = true;
            derivedDictionaryStringData.Dirty = true;
            
            // Keyed by Asset.Key, one value per asset. It serves the weight and value series and
            // the component and marginal VaR budgets.
            CollectionData<Asset.Key, DoubleData> derivedCollectionUDData = new CollectionData<Asset.Key, DoubleData>();
            derivedCollectionUDData.DerivedData = true;
            derivedCollectionUDData.Dirty = true;

            // DateTime-keyed template, added directly for AttributeMonthlyHistoricalDates, its
            // only user.
            CollectionData<DateTimeKey, DoubleData> derivedCollectionDateTimeData = new CollectionData<DateTimeKey, DoubleData>();
            derivedCollectionDateTimeData.DerivedData = true;
            derivedCollectionDateTimeData.Dirty = true;
            
            // Double-keyed template, duplicated for the total wealth index and the total wealth
            // dates.
            CollectionData<DoubleKey, DoubleData> derivedCollectionForCVARData = new CollectionData<DoubleKey, DoubleData>();
            derivedCollectionForCVARData.DerivedData = true;
            derivedCollectionForCVARData.Dirty = true;
            
            // StringKey template for the class, type and region distributions and for the flow and
            // return series.
            CollectionData<StringKey, DoubleData> derivedCollectionStringDoubleData = new CollectionData<StringKey, DoubleData>();
            derivedCollectionStringDoubleData.DerivedData = true;
            derivedCollectionStringDoubleData.Dirty = true;

            // The portfolio name key is a StringData here, whereas the asset name key is an
            // IntData(0).
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePortfolioNameKey, new StringData());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeNumberOfAssets, new IntData(0));
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeMonthlyHistoricalDates, derivedCollectionDateTimeData);
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeView, new BoolData(false));
            // The simulation constraints a package releases, which Save IXDEVIO Package reads into each portfolio (none until set)
            foreach (TPortfolioAttributeType releasedConstraint in new[] { TPortfolioAttributeType.MinAttCons, TPortfolioAttributeType.MinMaxAsset, TPortfolioAttributeType.MinMaxAssetRatio,
                TPortfolioAttributeType.MinMaxAssetTypeRatio, TPortfolioAttributeType.MaxAverageRisk, TPortfolioAttributeType.MaxATCons, TPortfolioAttributeType.MaxLiqCons, TPortfolioAttributeType.MaxNALCons,
                TPortfolioAttributeType.MaxRECons, TPortfolioAttributeType.MaxVolCons, TPortfolioAttributeType.MinATCons, TPortfolioAttributeType.MinLiqCons, TPortfolioAttributeType.MinRECons,
                TPortfolioAttributeType.MinVolCons, TPortfolioAttributeType.MinSavings, TPortfolioAttributeType.MaxSavings, TPortfolioAttributeType.EvenSavings, TPortfolioAttributeType.IsInSimulation,
                TPortfolioAttributeType.MinTimeHorizon, TPortfolioAttributeType.MaxTimeHorizon, TPortfolioAttributeType.TimeHorizonDefault, TPortfolioAttributeType.MinAvgBeta, TPortfolioAttributeType.MaxAvgBeta })
                m_portfolioAttributes.Add(releasedConstraint, new DoubleData());
            // Factor analysis: per-factor figures of each regression keyed by factor, whole-model figures single values
            CollectionData<StringKey, DoubleData> derivedFactorData = new CollectionData<StringKey, DoubleData>();
            // A separate StringKey-to-DoubleData template with the same two flags, used only by
            // the per-factor list below. The whole-model list after it uses the scalar template.
            derivedFactorData.DerivedData = true;
            derivedFactorData.Dirty = true;
            foreach (TPortfolioAttributeType factorAttribute in new[] { TPortfolioAttributeType.eMultipleR2, TPortfolioAttributeType.eMultipleLR2, TPortfolioAttributeType.eMultipleLogLRMSE, TPortfolioAttributeType.eMultipleFStat,
                                                                        TPortfolioAttributeType.eStepwiseR2, TPortfolioAttributeType.eStepwiseLR2, TPortfolioAttributeType.eStepwiseLogLRMSE, TPortfolioAttributeType.eStepwiseFStat,
                                                                        TPortfolioAttributeType.eSingleR2, TPortfolioAttributeType.eSingleLR2, TPortfolioAttributeType.eSingleLogLRMSE, TPortfolioAttributeType.eSingleFStat,
                                                                        TPortfolioAttributeType.eSingleRMSE, TPortfolioAttributeType.eSingleMAE, TPortfolioAttributeType.eSingleObservations })
                m_portfolioAttributes.Add(factorAttribute, derivedFactorData.Duplicate());
            foreach (TPortfolioAttributeType factorAttribute in new[] { TPortfolioAttributeType.eMultipleRMSE, TPortfolioAttributeType.eMultipleObservations, TPortfolioAttributeType.eMultipleMAE, TPortfolioAttributeType.eMultipleLogLMAE, TPortfolioAttributeType.eMultiplePValue,
                                                                        TPortfolioAttributeType.eStepwiseRMSE, TPortfolioAttributeType.eStepwiseObservations, TPortfolioAttributeType.eStepwiseMAE, TPortfolioAttributeType.eStepwiseLogLMAE, TPortfolioAttributeType.eStepwisePValue,
                                                                        TPortfolioAttributeType.eSingleLogLMAE, TPortfolioAttributeType.eSinglePValue })
                m_portfolioAttributes.Add(factorAttribute, derivedDoubleData.Duplicate());
            // The higher moments page's distribution measures, which no calculator here computes (NaN, as not computed)
            foreach (TPortfolioAttributeType distributionMeasure in new[] { TPortfolioAttributeType.LPMHigh_Order_3_Gain, TPortfolioAttributeType.LPMHigh_Order_3_Loss,
                TPortfolioAttributeType.LogRetLPMHigh_Order_3_Gain, TPortfolioAttributeType.LogRetLPMHigh_Order_3_Loss, TPortfolioAttributeType.LogRetSkewness,
                TPortfolioAttributeType.ExpectedGainExpectedLoss_Ratio, TPortfolioAttributeType.SecondOrderES_Threshold })
                m_portfolioAttributes.Add(distributionMeasure, new DoubleData(double.NaN));
            // The executive summary's holding figures, which no calculator here computes (none until set)
            foreach (TPortfolioAttributeType holdingFigure in new[] { TPortfolioAttributeType.kAssetCount, TPortfolioAttributeType.kTotalWeight, TPortfolioAttributeType.kUncoveredAssets, TPortfolioAttributeType.kUncoveredWeight,
                TPortfolioAttributeType.kSecurityCount, TPortfolioAttributeType.kSecurityWeight, TPortfolioAttributeType.kSecurityDurationWeightedWeight, TPortfolioAttributeType.kSecurityDurationWeightedCount,
                TPortfolioAttributeType.kAssetCountEx, TPortfolioAttributeType.kTotalWeightEx, TPortfolioAttributeType.kSecurityCountEx, TPortfolioAttributeType.kSecurityWeightEx, TPortfolioAttributeType.kUnknownWeight })
                m_portfolioAttributes.Add(holdingFigure, new DoubleData());
            m_portfolioAttributes.Add(TPortfolioAttributeType.kUsingStandardSecurity, new BoolData());
            // The holding values are plain, unflagged matrices and their name lists are plain
            // LongKey text collections; unlike the figures around them, none is marked derived.
            foreach (TPortfolioAttributeType holdingValues in new[] { TPortfolioAttributeType.kAssetBasedValuesByHoldingProxyWithOverrides, TPortfolioAttributeType.kAssetBasedValuesByName,
                TPortfolioAttributeType.kAssetBasedValuesByUniqueIDUnscaledSum, TPortfolioAttributeType.kAssetBasedValuesByUniqueIDUnscaled })
                m_portfolioAttributes.Add(holdingValues, new MatrixData());
            foreach (TPortfolioAttributeType holdingNames in new[] { TPortfolioAttributeType.kAssetBasedValuesByHoldingProxyWithOverridesNames, TPortfolioAttributeType.kAssetBasedValuesByNameNames, TPortfolioAttributeType.kAssetBasedValuesByUniqueIDUnscaledNames })
                m_portfolioAttributes.Add(holdingNames, new CollectionData<LongKey, StringData>());
            // The exposure-to-loss page's figures of a portfolio and the relative return and risk they are worked out from
            // (none until calculated; the relative and joint ones need a benchmark)
            foreach (TPortfolioAttributeType lossFigure in new[] { TPortfolioAttributeType.RelativeReturnRB, TPortfolioAttributeType.PortfolioTrackingErrorOne,
                TPortfolioAttributeType.ValueAtRiskPortfolioProportional, TPortfolioAttributeType.ContinuousValueAtRiskPortfolioProportional,
                TPortfolioAttributeType.ValueAtRiskPositionProportional, TPortfolioAttributeType.ContinuousValueAtRiskPositionProportional,
                TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional, TPortfolioAttributeType.ContinuousConditionalValueAtRiskPortfolioProportional,
                TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional, TPortfolioAttributeType.ContinuousConditionalValueAtRiskPositionProportional,
                TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional, TPortfolioAttributeType.ContinuousProbabilityOfLossPortfolioProportional,
                TPortfolioAttributeType.ProbabilityOfLossPositionProportional, TPortfolioAttributeType.ContinuousProbabilityOfLossPositionProportional,
                TPortfolioAttributeType.ProbabilityOfLossJoint, TPortfolioAttributeType.ProbabilityOfLossSingle })
                m_portfolioAttributes.Add(lossFigure, derivedDoubleData.Duplicate());
            // The risk budgets page's figures of a portfolio: per asset, the budgets and their shares of the VaR, the tracking
            // error against the second benchmark and the return relative to it (none until calculated)
            foreach (TPortfolioAttributeType budget in new[] { TPortfolioAttributeType.ComponentValueAtRisk, TPortfolioAttributeType.ContinuousComponentValueAtRisk,
                TPortfolioAttributeType.MarginalValueAtRisk, TPortfolioAttributeType.ContinuousMarginalValueAtRisk })
                m_portfolioAttributes.Add(budget, derivedCollectionUDData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.PortfolioTrackingErrorTwo, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.ReturnRelativeIB, derivedDoubleData.Duplicate());
            // A new portfolio starts with type New, one of the few plain, non-derived portfolio
            // attributes.
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePortfolioType, new EnumData(typeof(TPortfolioType), TPortfolioType.New));
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingYTD, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingITD, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting1YB, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting3YT, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting5YT, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting7YT, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting10YT, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting15YT, derivedDoubleData.Duplicate());
            // The diversification ratio uses the double template, so it starts as a derived,
            // dirty DoubleData.
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeDiversificationRatio, derivedDoubleData.Duplicate());

            // CVaR figures at several confidence levels, each its own derived scalar.
            // AttributeCVAR15 and AttributeCVAR5 are added further down, so the set is spread over
            // two places.
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR95, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR85, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR75, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR50, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR35, derivedDoubleData.Duplicate());
            // The total wealth index and its dates both use the Double-keyed template, so the
            // dates are also held as double values keyed by doubles.
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeTotalWealthIndex, derivedCollectionForCVARData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeTotalWealthDates, derivedCollectionForCVARData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR25, derivedDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingYTDOrigCurrency, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingITDOrigCurrency, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting1YBOrigCurrency, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting3YTOrigCurrency, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting5YTOrigCurrency, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting7YTOrigCurrency, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting10YTOrigCurrency, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting15YTOrigCurrency, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeSharpeRatio, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeTreynorRatio, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAlpha, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeBeta, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeTrackingError, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeInformationRatio, derivedDoubleData.Duplicate());
            // The loss and exposure figures the higher-moments and full-scale pages show for a portfolio (calculated when asked for)
            foreach (TPortfolioAttributeType lossAttribute in new[] { TPortfolioAttributeType.AssetExposure,
                                                                      TPortfolioAttributeType.ExpectedLoss_Threshold, TPortfolioAttributeType.ExpectedGain_Threshold,
                                                                      TPortfolioAttributeType.ExpectedShortfall_Threshold })
                m_portfolioAttributes.Add(lossAttribute, derivedDoubleData.Duplicate());

            // Per-asset weights and values, each a Duplicate of the Asset.Key template.
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeInitialWeight, derivedCollectionUDData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeFinalWeight, derivedCollectionUDData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCurrentWeight, derivedCollectionUDData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeMinimumWeight, derivedCollectionUDData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeMaximumWeight, derivedCollectionUDData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeTargetWeight, derivedCollectionUDData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeInitialValue, derivedCollectionUDData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeFinalValue, derivedCollectionUDData.Duplicate());

            // Header tables take the binary-file matrix template, while the matching percentile
            // tables take the plain one. Keep that pairing when adding a horizon.
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingYTDPercentilesHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingITDPercentilesHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting1YBPercentilesHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting3YTPercentilesHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingYTDPercentiles, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingITDPercentiles, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting1YBPercentiles, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting3YTPercentiles, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting5YTPercentilesHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting7YTPercentilesHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting10YTPercentilesHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting15YTPercentilesHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting5YTPercentiles, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting7YTPercentiles, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting10YTPercentiles, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccounting15YTPercentiles, derivedMatrixDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS35Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS25Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS15Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS5Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccoutingCalendar, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccoutingStatistics, derivedMatrixDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass95Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass85Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass75Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass50Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass35Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass25Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass15Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetAssetClass5Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS, derivedMatrixDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccoutingCalendarHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccoutingStatisticsHeaders, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccountingITDTable, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeInitialAllocationNames, derivedBinMatrixData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR15, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCVAR5, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS95Confidence, derivedMatrixDoubleData.Duplicate());
            // The accounting details, the time string and the sector list use the LongKey text
            // template.
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePerformanceAccoutingDetails, derivedDictionaryStringData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS85Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeTimeString, derivedDictionaryStringData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS75Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeRiskBudgetDOS50Confidence, derivedMatrixDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeSeriesIdentifierSectorsList, derivedDictionaryStringData.Duplicate());

            // For Report Cover Pages 
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePortfolioSummaryRiskFull, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePortfolioSummaryReturn, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePortfolioSummaryMedian, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributePortfolioSummaryCVAR, derivedDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAssetClassDistribution, derivedCollectionStringDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAssetTypeDistribution, derivedCollectionStringDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAssetRegionDistribution, derivedCollectionStringDoubleData.Duplicate());

            // These flow and return series have the same names as asset attributes, but here all
            // of them, including the individual return dates, use the StringKey template.
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowDates, derivedCollectionStringDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeMonthlyPriceReturn, derivedCollectionStringDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeMonthlyAdjustedCloseReturn, derivedCollectionStringDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeIndividualReturn, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeIndividualAdjustedCloseReturn, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeIndividualReturnDates, derivedCollectionStringDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeStartPrice, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeEndPrice, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowsSpinoffPayout, derivedCollectionStringDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowsFees, derivedCollectionStringDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowsIncome, derivedCollectionStringDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowsInterestPaidLong, derivedCollectionStringDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCommissionFees, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeIncome, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowsInterestReceivedLong, derivedCollectionStringDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeInterestPaidLong, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeInterestReceivedLong, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeInterestPaidShort, derivedDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowsInterestPaidShort, derivedCollectionStringDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowsInterestReceivedShort, derivedCollectionStringDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeAnnualFlowsCapitalGainDistribution, derivedCollectionStringDoubleData.Duplicate());

            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeInterestReceivedShort, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeDividendReceived, derivedDoubleData.Duplicate());
            m_portfolioAttributes.Add(TPortfolioAttributeType.AttributeCouponReceived, derivedDoubleData.Duplicate());
        }

 
        /// <summary>
        /// Builds one default correlation matrix per TAssetRiskEstimates member. Types for which
        /// IsRiskTypeViews(true) holds get a plain MatrixData with no flags set here; all other
        /// types get a Duplicate of a derived, dirty template.
        /// </summary>
        private static void InitializeCorrelationsDictionary()
        {
            m_correlations = new Dictionary<TAssetRiskEstimates, MatrixData>();
            MatrixData correlationDerivedData = new MatrixData();
            correlationDerivedData.DerivedData = true;
            correlationDerivedData.Dirty = true;

            // The view template is a bare MatrixData with neither DerivedData nor Dirty set.
            MatrixData viewCorrelation = new MatrixData();

            // Enum.GetValues covers every declared member, so CorrelationsLookup finds an entry
            // for any declared risk type.
            foreach (TAssetRiskEstimates riskType in Enum.GetValues(typeof(TAssetRiskEstimates)))
            {
                // The (MatrixData) cast requires Duplicate to return a MatrixData for a
                // MatrixData; any other type would throw InvalidCastException during static
                // construction.
                if (riskType.IsRiskTypeViews(true))
                    m_correlations.Add(riskType, (MatrixData)viewCorrelation.Duplicate());
                else
                    m_correlations.Add(riskType, (MatrixData)correlationDerivedData.Duplicate());
            }
        }

        /// <summary>
        /// The same scheme for returns: members for which IsReturnTypeViews(false) holds start as
        /// plain DoubleData, and the rest start derived and dirty.
        /// </summary>
        private static void InitializeReturnEstimatesDictionary()
        {
            m_returnEstimates = new Dictionary<TAssetReturnEstimates, DoubleData>();
            DoubleData returnDerivedData = new DoubleData();
            returnDerivedData.DerivedData = true;
            returnDerivedData.Dirty = true;

            DoubleData viewReturn = new DoubleData();

            foreach (TAssetReturnEstimates returnType in Enum.GetValues(typeof(TAssetReturnEstimates)))
            {
                if (returnType.IsReturnTypeViews(false))
                    m_returnEstimates.Add(returnType, (DoubleData)viewReturn.Duplicate());
                else
                    m_returnEstimates.Add(returnType, (DoubleData)returnDerivedData.Duplicate());
            }
        }


        /// <summary>
        /// The same scheme for risk values, but the split uses IsRiskTypeViews(false) instead of
        /// the true passed for correlations. Depending on what that method returns for each
        /// argument, a risk type can start with a plain risk value and a derived correlation
        /// matrix, or the reverse.
        /// </summary>
        private static void InitializeRiskEstimatesDictionary()
        {
            m_riskEstimates = new Dictionary<TAssetRiskEstimates, DoubleData>();
            DoubleData riskDerivedData = new DoubleData();
            riskDerivedData.DerivedData = true;
            riskDerivedData.Dirty = true;

            DoubleData viewRisk = new DoubleData();

            foreach (TAssetRiskEstimates riskType in Enum.GetValues(typeof(TAssetRiskEstimates)))
            {
                if (riskType.IsRiskTypeViews(false))
                    m_riskEstimates.Add(riskType, (DoubleData)viewRisk.Duplicate());
                else
                    m_riskEstimates.Add(riskType, (DoubleData)riskDerivedData.Duplicate());
            }
        }

        // returns the dictionary
        public static Dictionary<TScenarioParameterID, ObjectModelData> GetScenarioVariablesDictionary()
        {
            // Returns the live dictionary, not Duplicates. An entry changed or added through it is
            // what every later ScenarioVariableLookup duplicates, so changes made this way alter
            // the defaults for all later scenarios in the run.
            return m_scenarioVariables;
        }

        public static ObjectModelData ScenarioVariableLookup(TScenarioParameterID paramID)
        {
            // Returns a Duplicate of the stored default rather than the stored entry. An ID not
            // added in InitializeScenarioVariablesDictionary throws KeyNotFoundException.
            return m_scenarioVariables[paramID].Duplicate();
        }

        /// <summary>Whether the model has a default for the asset attribute.</summary>
        public static bool HasAssetAttribute(TAssetAttributeType attribute)
        {
            // Only asset attributes can be tested this way; no matching check exists for portfolio
            // attributes, and an absent one throws in AttributeTypeLookup.
            return m_assetAttributes.ContainsKey(attribute);
        }

        // Look at user defined type (non-assets/portfolio) to check if it's either an asset or portfolio attribute
        // Return a duplicate which contains the attributes' data
        public static ObjectModelData AttributeTypeLookup(Object attrib)
        {
            // Starts as a bare ObjectModelData, which is what the caller gets back, without an
            // exception, when attrib is neither attribute enum, for example an int or a
            // TScenarioParameterID.
            ObjectModelData returnValue = new ObjectModelData();
            // GetType on a boxed enum value gives the enum type, which is what the two Equals
            // checks compare against. A null attrib throws NullReferenceException here.
            Type attribType = attrib.GetType();

            if (attribType.Equals(typeof(TAssetAttributeType)))
            {
                // An attribute not in the table throws KeyNotFoundException; HasAssetAttribute can
                // test for it beforehand.
                returnValue = m_assetAttributes[(TAssetAttributeType) attrib].Duplicate();
            }
            else if (attribType.Equals(typeof(TPortfolioAttributeType)))
            {
                returnValue = m_portfolioAttributes[(TPortfolioAttributeType) attrib].Duplicate();
            }

            return returnValue;
        }

        public static MatrixData CorrelationsLookup(TAssetRiskEstimates riskType)
        {
            // Every declared TAssetRiskEstimates member has an entry, so this throws only for a
            // value outside the enum's members. The cast matches the MatrixData stored for every
            // key.
            return (MatrixData)m_correlations[riskType].Duplicate();
        }

        public static DoubleData ReturnEstimateLookup(TAssetReturnEstimates returnType)
        {
            // Returns a Duplicate of the default for returnType, cast back to the DoubleData
            // stored for every key; m_returnEstimates holds all declared members.
            return (DoubleData)m_returnEstimates[returnType].Duplicate();
        }

        public static DoubleData RiskEstimateLookup(TAssetRiskEstimates riskType)
        {
            // Returns a Duplicate of the risk default, filled for every declared
            // TAssetRiskEstimates member like m_correlations, but split between plain and derived
            // by the false argument.
            return (DoubleData)m_riskEstimates[riskType].Duplicate();
        }
    }
}
