/*
 * Declares TGUIElementID, an int-backed enum whose members name user-interface controls and model
 * values; the trailing member comments say what a lookup by each ID returns. Every member from
 * WFMain_ResetModel down to WFBlackLitterman_DXGrid_BlackLittermanViews gets its value implicitly,
 * one more than the member before it, so that run covers 0 through 578 in declaration order. From
 * TClientOnlyMode onward each member states its own value, from 579 up to 1867, so those numbers
 * do not depend on position. The #region blocks, blank lines and comments only group names and
 * never change a value.
 */
using System;

namespace BelteTroTypes
{
    /*
     * Please note that Status variable started off at 0 but just before 
     * a release, the initial value was changed to -1.  If any new elements are added to the 
     * model's ControlGUIElements method, the ID value should continue off of the number used
     * in the ControlGUIElements method.  Don't start a new element off at 0.
     */
    public enum TGUIElementID
    {
        #region Status

        /// <summary>
        /// Enum.GetValues orders members by unsigned magnitude, and -1 read as unsigned is
        /// 4294967295, so Status comes last in that array even though it is the smallest signed
        /// value here.
        /// </summary>
        Status = -1,   // Returns the model's Status

         #endregion

        #region Workflow Main GUI Element IDs

        /// <summary>
        /// The explicit 0 pins the start of the implicit run, so the values below stay the same
        /// even if Status is given another number. WFMain_LoadCaseFile is therefore 1 and
        /// WFMain_CustomMarketPortfolio, sixteen members later, is 16. default(TGUIElementID), as
        /// held by an unset field or a zeroed array slot, is this member and not None.
        /// </summary>
        WFMain_ResetModel = 0,
        WFMain_LoadCaseFile,
        /// <summary>
        /// Counting on from 0 gives WFMain_StartDate 2 and WFMain_EndDate 3; these are distinct
        /// from StartDate (58), MainStartDate (739) and StartDateHome (1231), and a lookup keyed by
        /// one never matches another.
        /// </summary>
        WFMain_StartDate,
        WFMain_EndDate,
        WFMain_CommonMinDate,
        WFMain_CommonMaxDate,
        /// <summary>
        /// WFMain_BaseCurrency is 6, the seventh member of the run that starts at 0.
        /// </summary>
        WFMain_BaseCurrency,
        WFMain_AdjustForInflation,
        /// <summary>
        /// WFMain_RiskFreeRate is 8, whereas the unprefixed RiskFreeRate in the computation section
        /// is 47; they are separate keys with separate values.
        /// </summary>
        WFMain_RiskFreeRate,
        WFMain_MarketReturn,
        WFMain_InflationRate,
        WFMain_InvestmentHorizon,
        WFMain_AnnuityHorizon,
        /// <summary>
        /// WFMain_PortfolioValue is 13; the computation-section PortfolioValue is 53 and each
        /// workflow's own spin edit for portfolio value has yet another number.
        /// </summary>
        WFMain_PortfolioValue,
        WFMain_UseAfterTax,
        /// <summary>
        /// WFMain_ZenrifenMarketPortfolio is 15 and the member after it is 16. The blank line that
        /// follows does not restart numbering.
        /// </summary>
        WFMain_ZenrifenMarketPortfolio,
        WFMain_CustomMarketPortfolio,

        /// <summary>
        /// Numbering carries straight over the blank line, so WFMain_CalculationType is 17 and
        /// WFMain_RunSimulation, seven members later, is 24. CalculationType (759) and
        /// ComboBox_CalculationType (1199) further down are different values.
        /// </summary>
        WFMain_CalculationType,
        WFMain_NumberOfPaths,
        /// <summary>
        /// WFMain_SimulationType is 19; SimulationType (314) and ComboBox_SimulationType (1591) are
        /// separate members with their own numbers.
        /// </summary>
        WFMain_SimulationType,
        WFMain_LockSimulationSeed,
        /// <summary>
        /// WFMain_SimulationTimeHorizon is 21; SpinEdit_TimeHorizon (1204) and
        /// SpinEdit_SimulationTimeHorizon (1590) are different IDs.
        /// </summary>
        WFMain_SimulationTimeHorizon,
        WFMain_BlockSize,
        WFMain_FrequencyBlockSizeLabel,
        /// <summary>
        /// WFMain_RunSimulation is 24, closing the group of eight that began at 17.
        /// </summary>
        WFMain_RunSimulation,

        /// <summary>
        /// This group repeats the names above with a CalculationType prefix but takes new values,
        /// 25 through 32, so WFMain_NumberOfPaths (18) and WFMain_CalculationTypeNumberOfPaths (25)
        /// never compare equal.
        /// </summary>
        WFMain_CalculationTypeNumberOfPaths,
        /// <summary>
        /// The SpinEdit variant sits right after its base name, so it is 26, one above the 25 of
        /// the member before it.
        /// </summary>
        WFMain_CalculationTypeNumberOfPathsSpinEdit,
        WFMain_CalculationTypeSimulationType,
        WFMain_CalculationTypeLockSimulationSeed,
        WFMain_CalculationTypeSimulationTimeHorizon,
        /// <summary>
        /// Again the SpinEdit variant follows its base: WFMain_CalculationTypeSimulationTimeHorizon
        /// is 29 and this one 30.
        /// </summary>
        WFMain_CalculationTypeSimulationTimeHorizonSpinEdit,
        WFMain_SimulationTypeBlockSize,
        /// <summary>
        /// WFMain_CalculationTypeRunSimulation is 32, the last of the eight-member group that runs
        /// from 25.
        /// </summary>
        WFMain_CalculationTypeRunSimulation,

        /// <summary>
        /// WFMain_PrintPageNumbers is 33; CheckEdit_PrintPageNumbers (1215), PrintPageNumbers
        /// (1567) and Button_PrintPageNumbers (1592) are further, unrelated values.
        /// </summary>
        WFMain_PrintPageNumbers,
        /// <summary>
        /// WFMain_ErrorStatusLabel is 34.
        /// </summary>
        WFMain_ErrorStatusLabel,

        /// <summary>
        /// The five QS members take 35 through 39 in the order written: StartDate, EndDate,
        /// ActiveRiskType, ActiveReturnType, OptimizationType.
        /// </summary>
        WFMain_QS_StartDate,
        WFMain_QS_EndDate,
        /// <summary>
        /// WFMain_QS_ActiveRiskType is 37, separate from ActiveRiskType (97) in the Risk region.
        /// </summary>
        WFMain_QS_ActiveRiskType,
        WFMain_QS_ActiveReturnType,
        WFMain_QS_OptimizationType,

        /// <summary>
        /// WFMain_Form_CaseFileName is 40 and WFMain_Form_CaseFileDirty 41; FormTitle (776) and
        /// FormTitleDirty (777) are another, explicitly numbered pair.
        /// </summary>
        WFMain_Form_CaseFileName,
        WFMain_Form_CaseFileDirty,

        #endregion

        #region Computation Section GUI Element IDs

        /// <summary>
        /// The computation section begins at 42, directly after WFMain_Form_CaseFileDirty at 41.
        /// Inserting a member anywhere above shifts this value and every implicit value below it by
        /// one.
        /// </summary>
        AssetAttributes,        // Returns the AssetAttributeCollection
		/// <summary>
		/// PortfolioAttributes is 43.
		/// </summary>
		PortfolioAttributes,    // Returns the AssetAttributeCollection

        /// <summary>
        /// UseAfterTax is 44; WFMain_UseAfterTax (14), BusinessRule_UseAfterTax (571),
        /// ec_UseAfterTax (1078) and eCPUseAfterTax (1587) are all distinct values.
        /// </summary>
        UseAfterTax,
        AllowDuplicateAssets,   // Returns a bool
        /// <summary>
        /// DataStorage is 46, ending the first cluster of five that starts at 42.
        /// </summary>
        DataStorage,	// Returns the DataStorage object

        /// <summary>
        /// The nine rate and horizon members run from 47 to 55 in the order written, RiskFreeRate
        /// first and AnnuityHorizon last.
        /// </summary>
        RiskFreeRate,
        InflationRate,
        MarketReturnRate,
        /// <summary>
        /// RiskEstimate is 50 and ReturnEstimate 51.
        /// </summary>
        RiskEstimate,
        ReturnEstimate,
        /// <summary>
        /// OptimizationType is 52, separate from WFMain_QS_OptimizationType (39).
        /// </summary>
        OptimizationType,
        /// <summary>
        /// PortfolioValue is 53; WFMain_PortfolioValue is 13, so code that maps one to the other
        /// has to do so explicitly.
        /// </summary>
        PortfolioValue,
        InvestmentHorizon,
        /// <summary>
        /// AnnuityHorizon is 55, the last of the 47 to 55 run.
        /// </summary>
        AnnuityHorizon,

        /// <summary>
        /// ProgressMarquee is 56.
        /// </summary>
        ProgressMarquee,

        /// <summary>
        /// EndDate (57) is declared before StartDate (58), so any ordering by value puts the end
        /// date first.
        /// </summary>
        EndDate,
        StartDate,
        
        #endregion

        #region Select Assets GUI Element IDs

        /// <summary>
        /// Select Assets starts at 59, straight after StartDate at 58; its seven members take 59
        /// through 65.
        /// </summary>
        WFSelectAssets_DXList_ActiveFrequency,
        WFSelectAssets_DXList_AvailableFrequencies,
        /// <summary>
        /// WFSelectAssets_DXGrid_AvailableTimeSeries is 61.
        /// </summary>
        WFSelectAssets_DXGrid_AvailableTimeSeries,
        WFSelectAssets_DXGrid_SelectedAssets,
        WFSelectAssets_JNPanel_SelectedAssets,
        WFSelectAssets_DXGrid_ActiveFrequency_TimeSeries,
        /// <summary>
        /// WFSelectAssets_DXGrid_ActiveFrequency_SelectedAssets is 65, closing the region.
        /// </summary>
        WFSelectAssets_DXGrid_ActiveFrequency_SelectedAssets,

        #endregion

        #region Define Portfolios GUI Element IDs

        /// <summary>
        /// Define Portfolios takes 66 through 81; this first member is 66.
        /// </summary>
        WFDefinePortfolios_DXList_Portfolios,
        WFDefinePortfolios_DXGrid_Portfolios, // Returns the TDataGridCollection for the DX Grid View
        /// <summary>
        /// The four selected-ID members run from 68 (current) to 71 (market).
        /// </summary>
        WFDefinePortfolios_CurrentPortfolioID, // returns the selected current portfolio's id
        WFDefinePortfolios_BenchmarkOnePortfolioID, // returns the selected benchmark one portfolio's id
        WFDefinePortfolios_BenchmarkTwoPortfolioID, // returns the selected benchmark two portfolio's id
        WFDefinePortfolios_MarketPortfolioID, // returns the selected market portfolio's id
        /// <summary>
        /// WFDefinePortfolios_DXGrid_SelectedPortfolioID is 72 and
        /// WFDefinePortfolios_DXGrid_PortfolioCleared 73.
        /// </summary>
        WFDefinePortfolios_DXGrid_SelectedPortfolioID,
        WFDefinePortfolios_DXGrid_PortfolioCleared,
        WFDefinePortfolios_DXGrid_TimeSeries, // Returns the asset TimeSeriesCollection for the DX Grid View
        /// <summary>
        /// WFDefinePortfolios_SetPortfolioTrackRecord is 75 and the getter-named member after it
        /// 76; kDefinePortfolios_SetTrackRecord (637) and kDefinePortfolios_TrackRecord (638) are a
        /// separate explicit pair.
        /// </summary>
        WFDefinePortfolios_SetPortfolioTrackRecord,
        WFDefinePortfolios_DXGrid_GetPortfolioTrackRecord,
        /// <summary>
        /// WFDefinePortfolios_DXGrid_ActiveFrequency is 77.
        /// </summary>
        WFDefinePortfolios_DXGrid_ActiveFrequency,
        /// <summary>
        /// Portfolios is 78, and the three unprefixed members after it take 79 to 81.
        /// PortfolioCollection (1084) is a different value.
        /// </summary>
        Portfolios,             // Returns the PortfolioCollection
        CurrentPortfolio,     // Returns the Current Portfolio
        BenchmarkOne,     // Returns the Benchmark One Portfolio
        /// <summary>
        /// BenchmarkTwo is 81, the highest value in this region.
        /// </summary>
        BenchmarkTwo,     // Returns the Benchmark Two Portfolio

        #endregion

        #region Taxes GUI Element IDs
        /// <summary>
        /// The six tax members take 82 through 87.
        /// </summary>
        WFTaxes_DXList_ActiveEffectiveTaxRateType,  // Returns the TDataListCollection for the DataList
        WFTaxes_DXGrid_ActiveEffectiveTaxRateType,  // Returns the TDataGridCollection for the DX Grid View
        WFTaxes_DXGrid_TaxWorksheetAssetAttribute,  // Returns the TDataGridCollection for AssetAttributes
        WFTaxes_DXGrid_TaxWorksheetSelectedAssets,  // Returns the TDataGridCollection for SelectedAssets
        /// <summary>
        /// WFTaxes_DXSpin_QualifiedDividendsTaxRate is 86 and the long-term capital gains spin 87.
        /// </summary>
        WFTaxes_DXSpin_QualifiedDividendsTaxRate,   // returns the TDataSpinnerCollection for QualifiedDividendsTaxRate
        WFTaxes_DXSpin_LongTermCapitalGainsTaxRate, // returns the TDataSpinnerCollection for LongTermCapitalGainsTaxRate
        #endregion

        #region Risk GUI Element IDs

        /// <summary>
        /// The Risk region starts at 88; the ten unprefixed parameter members run 88 to 97.
        /// </summary>
        ExponentialDecayFactor, // Returns the exponential decay factor
        UseHistoricalMLE, // Returns whether to use historical MLE or not
        /// <summary>
        /// TurbulentThreshold is 90 and TurbulentBlendProbability 91.
        /// </summary>
        TurbulentThreshold, // Returns the turbulent threshold
        TurbulentBlendProbability, //Returns the turbulent blend probability
        /// <summary>
        /// The four series-threshold members take 92 through 95 in the order asset, operator,
        /// value, value type.
        /// </summary>
        SeriesThresholdAsset, //Returns the asset in which to use in series threshold turbulence
        SeriesThresholdOperator, //Returns the relational operator to use in series threshold turbulence
        SeriesThresholdValue, // Returns the value return the turbulence for a date to be true
        SeriesThresholdValueType, //Return it is an absolute value or based on the standard deviation.
        AssetCorrelations,  // Returns the Asset Correlations for the GUI correlation grid
        /// <summary>
        /// ActiveRiskType is 97, the last unprefixed member before the WFRisk_ controls.
        /// </summary>
        ActiveRiskType,     // Returns the selected TPortfolioDataType for the Risk Summary

        /// <summary>
        /// The WFRisk_ control IDs begin at 98; this group of twelve ends at 109.
        /// </summary>
        WFRisk_DXGrid_SelectedAssets,           // Returns the TDataGridCollection for SelectedAssets,
        WFRisk_DXGridCorr_SelectedAssets,       // Returns the TDataGridCollection for SelectedAssets
        WFRisk_DXCombo_SelectedAssets,          // Returns the TDataComboCollection for SelectedAssets
        WFRisk_DXGrid_ActiveRiskType,           // Returns the TDataGridCollection for ActiveRiskType
        /// <summary>
        /// WFRisk_DXList_ActiveRiskType is 102, one above the grid variant and one below the tab
        /// variant.
        /// </summary>
        WFRisk_DXList_ActiveRiskType,           // Returns the TDataListCollection for ActiveRiskType
        WFRisk_DXTab_ActiveRiskType,            // Retruns the TDataTabCollection for ActiveRiskType
        WFRisk_DXGridCorr_ActiveRiskType,       // Returns the TDataGridCollection for ActiveRiskType
        /// <summary>
        /// WFRisk_DXGrid_RiskEstimate is 105 and its correlation-grid counterpart 106.
        /// </summary>
        WFRisk_DXGrid_RiskEstimate,             // Returns the TDataGridCollection for MarketEstimates results grid
        WFRisk_DXGridCorr_RiskEstimate,         // Returns the TDataGridCollection for MarketEstimates results grid
        WFRisk_DXGridCorr_AssetCorrelations,    // Returns the TDataGridCollection for AssetCorrelations grid
        /// <summary>
        /// WFRisk_DXSpin_ExponentialDecayFactor is 108; ExponentialDecayFactor in the parameter
        /// block above is 88.
        /// </summary>
        WFRisk_DXSpin_ExponentialDecayFactor,   // Returns the TDataSpinner
        WFRisk_DXLabel_DecayHalfLifeBundle, // returns the control bundle

        /// <summary>
        /// The next block runs from 110 to 122; WFRisk_ActiveFrequency is 110.
        /// </summary>
        WFRisk_ActiveFrequency, // Returns the TReturnIntervalType
        /// <summary>
        /// WFRisk_DXRadio_UseHistoricalMLE is 111; the Return region repeats this name and the two
        /// after it with a WFReturn_ prefix at 155 to 157.
        /// </summary>
        WFRisk_DXRadio_UseHistoricalMLE,  // Returns the TDataRadioCollection
        WFRisk_DXCombo_RollingFrequency, // Returns the TDataComboCollection
        WFRisk_DXCombo_UseHistoricalMLE,  // Returns the TDataComboCollection
        /// <summary>
        /// The three turbulence-threshold spins take 114 to 116 and the blend-probability spin 117.
        /// </summary>
        WFRisk_DXSpin_TurbulenceThreshold, // Returns TDataSpinnerCollection
        WFRisk_DXSpin_TurbulenceThresholdForQuiet, // Returns TDataSpinnerCollection
        WFRisk_DXSpin_TurbulenceThresholdForQuietTurbulentBlend, // Returns TDataSpinnerCollection
        WFRisk_DXSpin_TurbulentBlendProbability, // Returns TDataSpinnerCollcetion
        /// <summary>
        /// The series-threshold controls run 118 to 122, matching the order of the parameter
        /// members at 92 to 95 with one extra spin at the end.
        /// </summary>
        WFRisk_DXCombo_SeriesThresholdAsset,//Returns TDataComboCollection
        WFRisk_DXCombo_SeriesThresholdOperator,//Returns TDataComboCollection
        WFRisk_DXSpin_SeriesThresholdValue, //Return TDataSpinnerCollection
        WFRisk_DXCombo_SeriesThresholdValueType, //Returns TDataComboCollection
        /// <summary>
        /// WFRisk_DXSpin_SeriesThresholdValueType is 122 and the combo with the same suffix 121;
        /// only the control-kind part of the name keeps these two IDs apart.
        /// </summary>
        WFRisk_DXSpin_SeriesThresholdValueType, //Returns TDataSpinnerCollection

        /// <summary>
        /// WFRisk_DXGrid_UseAfterTax is 123 and the list variant 124; WFReturn_DXGrid_UseAfterTax
        /// and WFReturn_DXList_UseAfterTax are 168 and 169.
        /// </summary>
        WFRisk_DXGrid_UseAfterTax,    // Returns UseAfterTax TDataGridCollection
        WFRisk_DXList_UseAfterTax,    // Returns UseAfterTax TDataListCollection
        
        /// <summary>
        /// The five chart IDs take 125 through 129.
        /// </summary>
        WFRisk_DXChart_ManhattanTurbulence, //Returns graph for manhattan
        WFRisk_DXChart_HistoricalDateVector, //Returns graph for dates where turbulence is true
        WFRisk_DXChart_MultivariableDistance, // Returns the graph multivariable distance
        WFRisk_DXChart_TurbulenceIdentifierScore, // Returns the graph for turbulence identification scores
        /// <summary>
        /// WFRisk_DXChart_ActiveFrequency is 129, different from WFRisk_ActiveFrequency (110).
        /// </summary>
        WFRisk_DXChart_ActiveFrequency, // Returns the risk chart frequency

        /// <summary>
        /// WFRisk_DXButton_CalculateCorrelationViews is 130.
        /// </summary>
        WFRisk_DXButton_CalculateCorrelationViews,  // Returns the calculate correlation views button 

        /// <summary>
        /// WFRisk_DXLabel_ActiveRiskType is 131; the four custom-label and visibility members after
        /// it take 132 to 135.
        /// </summary>
        WFRisk_DXLabel_ActiveRiskType, // Returns wheter or not the user has selected to use the label or not
        WFRisk_DXList_RiskViewsCustomLabels,    // Returns the Labels for the Risk Views custom grid
        WFRisk_DXGrid_RiskViewsCustomLabels,    // Return the Labels for the Risk Views custom data
        WFRisk_DXList_RiskViewsVisibility,      // Returns the Visibility for the Risk Views custom grid
        WFRisk_DXGrid_RiskViewsVisibility,      // Return the Visibility for the Risk Views custom data

        // common min-max date radio buttons
        WFRisk_DXRadio_CommonMinDate,
        /// <summary>
        /// The unnumbered radio above is 136, so this one is 137; the Return region repeats the
        /// same two names with a WFReturn_ prefix at 174 and 175.
        /// </summary>
        WFRisk_DXRadio_CommonMaxDate,

        #endregion

        #region Return GUI Element IDs

        /// <summary>
        /// The Return region starts at 138; ActiveReturnType is 138 and BlendConfidence 141.
        /// </summary>
        ActiveReturnType,           // Returns the selected TPortfolioDataType for the Return Summary
        BlendReturnTypeOne,         // Returns the selected TAssetReturnEstimateType blend type for return one
        BlendReturnTypeTwo,         // Returns the selected TAssetReturnEstimateType blend type for return two
        /// <summary>
        /// BlendConfidence is 141.
        /// </summary>
        BlendConfidence,             // Returns the confidence percent of one return estimation in relation to the other

        /// <summary>
        /// AssetBeta is 142; the implied-return members after it take 143 through 147.
        /// </summary>
        AssetBeta,                  // Returns the Asset Beta GridData for the GUI grid
        ImpliedReturnAssetList,  // Returns the selected Asset for the Implied Return grids
		ImpliedReturnAnchorInstrument, // Returns the selected Anchor Instrument
		ImpliedReturnRiskAversion, // Returns the ImpliedReturn Risk Aversion value
        /// <summary>
        /// TestRiskAversion is 146.
        /// </summary>
        TestRiskAversion, // Returns the Test Risk Aversion Struct
		/// <summary>
		/// ImpliedReturnMinimumExpectedReturn is 147, closing this parameter block.
		/// </summary>
		ImpliedReturnMinimumExpectedReturn, // Returns the riskfree rate for the implied return minimum expected return calc

        /// <summary>
        /// The WFReturn_ grid, combo, list and tab IDs run 148 through 154.
        /// </summary>
        WFReturn_DXGrid_SelectedAssets,         // Returns the TDataGridCollection for SelectedAssets
        WFReturn_DXCombo_SelectedAssets,        // Returns the TDataComboCollection for SelectedAssets
        WFReturn_DXGrid_ReturnEstimate,         // Returns the TDataGridCollection for Return Estimates Results Grid
        WFReturn_DXGrid_AssetBeta,              // Returns the TDataGridCollection for the Asset Beta Grid
        /// <summary>
        /// WFReturn_DXList_ActiveReturnType is 152; the risk-side WFRisk_DXList_ActiveRiskType is
        /// 102.
        /// </summary>
        WFReturn_DXList_ActiveReturnType,       // Returns the TDataListCollection for ActiveReturnType
        WFReturn_DXGrid_ActiveReturnType,       // Returns the TDataGridCollection for ActiveReturnType
        WFReturn_DXTab_ActiveReturnType,        // Returns the TDataTabCollection for ActiveReturnType

        /// <summary>
        /// WFReturn_DXRadio_UseHistoricalMLE is 155; the same suffixes under WFRisk_ are 111 to
        /// 113, so the two regions never share an ID.
        /// </summary>
        WFReturn_DXRadio_UseHistoricalMLE,  // Returns the TDataRadioCollection
        WFReturn_DXCombo_RollingFrequency, // Returns the TDataComboCollection
        WFReturn_DXCombo_UseHistoricalMLE,  // Returns the TDataComboCollection
        /// <summary>
        /// WFReturn_DXCombo_AnchorInstrument is 158, separate from ImpliedReturnAnchorInstrument
        /// (144) and ImpliedAnchorInstrumentCombo (875).
        /// </summary>
        WFReturn_DXCombo_AnchorInstrument, // Returns teh TDataComboCollection 
		WFReturn_DXSpin_RiskAversion, // Returns the Risk Aversion value
		WFReturn_DXSpin_MinimumExpectedReturn, // Returns the riskfree rate for the minimum expected return calc
        /// <summary>
        /// The two blend combos are 161 and 162, and WFReturn_DXGrid_BlendConfidence is 163.
        /// </summary>
        WFReturn_DXCombo_BlendReturnTypeOne,    // Returns the TDataComboCollection
        WFReturn_DXCombo_BlendReturnTypeTwo,    // Returns the TDataComboCollection
        WFReturn_DXGrid_BlendConfidence,        // Returns the TDataGridCollection
        /// <summary>
        /// The two UseAfterTax lookups are 164 and 165.
        /// </summary>
        WFReturn_DXLookup_UseAfterTax_1,    // Returns TDataComboCollection for 1st CBI Log.
        WFReturn_DXLookup_UseAfterTax_2,    // Returns TDataComboCollection for 2nd CBI Log.
        /// <summary>
        /// WFReturn_DXSpin_RiskFreeRate is 166 and WFReturn_DXSpin_MarketReturn 167.
        /// </summary>
        WFReturn_DXSpin_RiskFreeRate,    // Returns TDataSpinnerCollection
        WFReturn_DXSpin_MarketReturn,    // Returns TDataSpinnerCollection
        WFReturn_DXGrid_UseAfterTax,    // Returns UseAfterTax TDataGridCollection
        WFReturn_DXList_UseAfterTax,    // Returns UseAfterTax TDataListCollection

        /// <summary>
        /// The custom-label and visibility members take 170 through 173, listed list-then-grid for
        /// each, as in the Risk region.
        /// </summary>
        WFReturn_DXList_ReturnViewsCustomLabels,    // Returns the Labels for the Return Views custom grid
        WFReturn_DXGrid_ReturnViewsCustomLabels,    // Returns the Labels for the Return Views custom data
        WFReturn_DXList_ReturnViewsVisibility,      // Returns the Visibility for the Return Views custom grid
        WFReturn_DXGrid_ReturnViewsVisibility,      // Returns the Visibility for the Return Views cusotm data

        // common min-max date radio buttons
        WFReturn_DXRadio_CommonMinDate,
        /// <summary>
        /// The unnumbered min-date radio above is 174, so this is 175, the last Return value.
        /// </summary>
        WFReturn_DXRadio_CommonMaxDate,
        #endregion

        #region Optimization  GUI Element IDs

        /// <summary>
        /// Optimization starts at 176; the three list IDs take 176 to 178.
        /// </summary>
        WFOptimization_DXList_Portfolios, // the list of all portfolios to pull from to then populate into the others
        WFOptimization_DXList_SelectedPortfolio, // the list of all portfolios returned by the calc
        WFOptimization_DXList_OptimizationType, // the available optimization types 
        
        // the "panels" around the specified little grids
        WFOptimization_DXPanel_ReturnFilter,
        /// <summary>
        /// WFOptimization_DXPanel_ReturnFilter above is 179, so the four panels take 179 to 182 in
        /// the order Return, Risk, TE, TE2; the track bars and labels below keep that order.
        /// </summary>
        WFOptimization_DXPanel_RiskFilter,
        WFOptimization_DXPanel_TEFilter,
        WFOptimization_DXPanel_TE2Filter,
        
        //the little grids themselves
        WFOptimization_DXGrid_PortfolioAttributes, // attributes of the selected portfolio
        /// <summary>
        /// The unnumbered portfolio-attributes grid is 183, so this grid is 184 and the five grids
        /// end at 187.
        /// </summary>
        WFOptimization_DXGrid_AttributesSelectedPortfolio,
        /// <summary>
        /// WFOptimization_DXGrid_MinMaxConstraints is 185.
        /// </summary>
        WFOptimization_DXGrid_MinMaxConstraints, // for certain optimization types this will come up and the parameters will be sent to the optimizer
        /// <summary>
        /// WFOptimization_DXGrid_Weights is 186.
        /// </summary>
        WFOptimization_DXGrid_Weights, // for the output of optmization and the populated efficient frontier
        WFOptimization_DXGrid_MinMaxSelectedPortfolio,
        
        // the untility buttons
        WFOptimization_DXSpin_NumOptimalPortfolios,
        /// <summary>
        /// WFOptimization_DXSpin_NumOptimalPortfolios above is 188, so the optimize button is 189.
        /// </summary>
        WFOptimization_DXButton_Optimize,

        // the chart
        WFOptimization_DXChart_OptimizationType, // the chart of parameters for the selected optimization type after a run
        /// <summary>
        /// The unnumbered optimization-type chart is 190; the six chart IDs run 190 to 195.
        /// </summary>
        WFOptimization_DXChart_SelectedPortfolio, // the bar chart for a specific output sharpe ration, optimal portfolio, i.e. whatever is the last part of the selected combobox
        WFOptimization_DXChart_OptimizeClick, // the event of launching the optimzer
        WFOptimization_DXChart_EFPortfolioAttributes, // attributes for the efficient frontier, i.e. the multiple points
        WFOptimization_DXChart_EFPortfolios,
        /// <summary>
        /// WFOptimization_DXChart_EFPopulatePortfolios is 195.
        /// </summary>
        WFOptimization_DXChart_EFPopulatePortfolios, 
        
        // the track bars/numeric updown boxes
        WFOptimization_DXTrack_MinimumReturn,
        /// <summary>
        /// The unnumbered MinimumReturn track bar is 196, so the sixteen track members run 196 to
        /// 211. Each _SetValue member is exactly 8 above its plain counterpart, for example 196 and
        /// 204, but only while the sixteen stay in this order.
        /// </summary>
        WFOptimization_DXTrack_MaximumReturn,
        WFOptimization_DXTrack_MinimumRisk,
        WFOptimization_DXTrack_MaximumRisk,
        WFOptimization_DXTrack_MinimumTE,
        WFOptimization_DXTrack_MaximumTE,
        WFOptimization_DXTrack_MinimumTE2,
        WFOptimization_DXTrack_MaximumTE2,
        /// <summary>
        /// WFOptimization_DXTrack_MinimumReturn_SetValue is 204, eight above the plain
        /// MinimumReturn track bar at 196.
        /// </summary>
        WFOptimization_DXTrack_MinimumReturn_SetValue,
        WFOptimization_DXTrack_MaximumReturn_SetValue,
        WFOptimization_DXTrack_MinimumRisk_SetValue,
        WFOptimization_DXTrack_MaximumRisk_SetValue,
        WFOptimization_DXTrack_MinimumTE_SetValue,
        WFOptimization_DXTrack_MaximumTE_SetValue,
        WFOptimization_DXTrack_MinimumTE2_SetValue,
        /// <summary>
        /// WFOptimization_DXTrack_MaximumTE2_SetValue is 211, eight above
        /// WFOptimization_DXTrack_MaximumTE2 at 203.
        /// </summary>
        WFOptimization_DXTrack_MaximumTE2_SetValue,
        
        // the labels
        WFOptimization_Label_MinimumReturn,
        /// <summary>
        /// The unnumbered MinimumReturn label is 212, so the labels take 212 to 219 with Minimum
        /// before Maximum in each pair.
        /// </summary>
        WFOptimization_Label_MaximumReturn,
        WFOptimization_Label_MinimumRisk,
        WFOptimization_Label_MaximumRisk,
        WFOptimization_Label_MinimumTE,
        WFOptimization_Label_MaximumTE,
        WFOptimization_Label_MinimumTE2,
        WFOptimization_Label_MaximumTE2,

        // the constraint charts
        WFOptimization_DXChart_MaximumReturn,
        /// <summary>
        /// The constraint charts take 220 to 227, but each pair lists Maximum before Minimum,
        /// unlike the track bars and labels; WFOptimization_DXChart_MaximumReturn is 220 and this
        /// one 221.
        /// </summary>
        WFOptimization_DXChart_MinimumReturn,
        WFOptimization_DXChart_MaximumRisk,
        WFOptimization_DXChart_MinimumRisk,
        WFOptimization_DXChart_MaximumTE,
        WFOptimization_DXChart_MinimumTE,
        WFOptimization_DXChart_MaximumTE2,
        /// <summary>
        /// WFOptimization_DXChart_MinimumTE2 is 227.
        /// </summary>
        WFOptimization_DXChart_MinimumTE2,
        
        //data get and sets
        WFOptimization_VerifySelectedPortfolioID,
        /// <summary>
        /// The unnumbered verify member is 228, so the two WFOPtimization_ members are 229 and 230.
        /// </summary>
        WFOPtimization_SaveOptimalPortfolio,
        WFOPtimization_DXChart_ClearPortfolio,

        // the radio buttons and progress bars
        WFOptimization_DXButton_OptimizationState,
        /// <summary>
        /// The unnumbered optimization-state button is 231; the three state track bars take 232 to
        /// 234.
        /// </summary>
        WFOptimization_DXTrack_OptimizationStateReturn,
        WFOptimization_DXTrack_OptimizationStateRisk,
        WFOptimization_DXTrack_OptimizationStateTE,
        /// <summary>
        /// PortfolioRisk is 235; the four portfolio measures run 235 to 238 in the order risk,
        /// return, TE, TE2.
        /// </summary>
        PortfolioRisk, // returns the portfolio risk for the current selected portfolio
        PortfolioReturn, // returns the portfolio return for the current selected portfolio
        PortfolioTE, // returns portfolio TE for the current selected portfolio
        PortfolioTE2, // returns the portfolio TE2
        /// <summary>
        /// OptimalPortfolioCount is 239; geSavedOptimalPortfolioCount (1263) and
        /// giOptimalPortfolioCount (1644) are separate explicit IDs.
        /// </summary>
        OptimalPortfolioCount,
        /// <summary>
        /// EfficientFrontier is 240 and PortfolioAttributeChart 241.
        /// </summary>
        EfficientFrontier, // returns the TDataGridCollection for the efficient frontier chart's points
        PortfolioAttributeChart, // returns the TDataChartCollection for the efficient frontier chart
        
        // GUI Element IDs for the ranges of returns, risk, TE and TE2
        MinimumReturn,
        /// <summary>
        /// The unnumbered MinimumReturn is 242, so the range members take 242 to 247. There is no
        /// TE2 pair here, unlike the panels, track bars and labels.
        /// </summary>
        MaximumReturn,
        MinimumRisk,
        MaximumRisk,
        /// <summary>
        /// MinimumTrackingError is 246 and MaximumTrackingError 247.
        /// </summary>
        MinimumTrackingError,
        MaximumTrackingError,

        /// <summary>
        /// The three endpoint members are 248 to 250.
        /// </summary>
        OptimizationReturnEndpoints,   // returns the return endpoint
        OptimizationRiskEndpoints,     // returns the risk endpoints
        OptimizationTrackingErrorEndpoints, // returns the tracking error endpoints

        #endregion

        #region Full Scale ALM Optimization GUI Element IDs

        /// <summary>
        /// Full Scale ALM starts at 251, directly after OptimizationTrackingErrorEndpoints at 250.
        /// WF_FullScale_ members with an underscore after WF are explicit IDs from 688 up, not
        /// these.
        /// </summary>
        WFFullScale_DXCombo_ActiveFrequency,    // Returns the active frequency TDataCombo        
        
        /// <summary>
        /// The utility type list and its two tabs take 252 to 254.
        /// </summary>
        WFFullScale_DXList_UtilityType,         // Returns the Utility Type TDataList
        WFFullScale_DXTab_UtilityType_Parameters, // Returns parameter display TDataTabCollection  
        WFFullScale_DXTab_UtilityType_Descriptions, // Returns description display TDataTabCollection  

        /// <summary>
        /// WFFullScale_DXCombo_UtilityPeriodicity is 255; the parameter spins run 256 to 263 and
        /// the utility chart is 264.
        /// </summary>
        WFFullScale_DXCombo_UtilityPeriodicity, // Returns the Utility Periodicity TDataCombo
        WFFullScale_DXSpin_PowerRiskAversion, // Returns the Spin for the Power's kRiskAversion
        /// <summary>
        /// The three Kink spins take 257 to 259.
        /// </summary>
        WFFullScale_DXSpin_KinkThreshold,   // Spin for the Kink's kThreshold
        WFFullScale_DXSpin_KinkGamma1,      // Spin for the Kink's kGamma1
        WFFullScale_DXSpin_KinkGamma2,      // Spin for the Kink's kGamma2
        /// <summary>
        /// The three S spins take 260 to 262, and WFFullScale_DXSpin_Slopes is 263.
        /// </summary>
        WFFullScale_DXSpin_SThreshold,   // Spin for the S's kThreshold
        WFFullScale_DXSpin_SGamma1,      // Spin for the S's kGamma1
        WFFullScale_DXSpin_SGamma2,      // Spin for the S's kGamma2
        WFFullScale_DXSpin_Slopes,      // Spin for the S's kGamma2 or a kGamma3
        /// <summary>
        /// WFFullScale_NChart_UtilityPlot is 264.
        /// </summary>
        WFFullScale_NChart_UtilityPlot,        // Chart for Utility Function
        
        /// <summary>
        /// The portfolio list and grid IDs take 265 to 270.
        /// </summary>
        WFFullScale_DXList_Portfolios,
        WFFullScale_DXGrid_Portfolios_Weights,
        WFFullScale_DXList_SelectedPortfolio,
        WFFullScale_DXGrid_SelectedPortfolio_Weights,
        WFFullScale_DXGrid_SelectedPortfolio_Attributes,
        /// <summary>
        /// WFFullScale_DXGrid_PortfolioAttributes is 270, the last Full Scale value.
        /// </summary>
        WFFullScale_DXGrid_PortfolioAttributes,
        

        #endregion

        #region Constraints GUI Element IDs

        /// <summary>
        /// Constraints starts at 271; the five action-type controls take 271 to 275.
        /// </summary>
        WFConstraints_DXList_ConstraintsActionType,
        WFConstraints_DXTab_ConstraintsActionType,
        WFConstraints_DXGrid_ConstraintsActionType,
        WFConstraints_DXButton_ConstraintsActionType,
        WFConstraints_DXLabel_ConstraintsActionType,
        /// <summary>
        /// The three SV portfolio IDs take 276 to 278, in the order current, benchmark one,
        /// benchmark two, as in Define Portfolios at 69 to 71.
        /// </summary>
        WFConstraints_SV_CurrentPortfolioID,
        WFConstraints_SV_BenchmarkOnePortfolioID,
        WFConstraints_SV_BenchmarkTwoPortfolioID,
        /// <summary>
        /// The three repository-item IDs take 279 to 281.
        /// </summary>
        WFConstraints_DXComboRepo_SelectedAssetsRepositoryItem,
        WFConstraints_DXComboRepo_GroupsRepositoryItem,
        WFConstraints_DXComboRepo_RelativeGroupsRepositoryItem,
        /// <summary>
        /// The group and asset grid IDs run from 282 to 288.
        /// </summary>
        WFConstraints_DXGrid_Groups,
        WFConstraints_DXGrid_GroupsGridSelectedGroupID,
        WFConstraints_DXGrid_AssetsGridAdvancedMode,
        WFConstraints_DXGrid_MinMax,
        WFConstraints_DXGrid_Assets,
        WFConstraints_DXGrid_Constraints,
        WFConstraints_DXGrid_TransactionCost,
        /// <summary>
        /// MinMaxConstraint is 289, GroupDefinition 290 and Constraint 291.
        /// </summary>
        MinMaxConstraint,
        GroupDefinition,
        Constraint,

        /// <summary>
        /// PortfolioAttributesForDisplay is 292 and SinglePortfolioAttributesDisplay 293.
        /// </summary>
        PortfolioAttributesForDisplay,// Returns the AssetAttributeCollection for use with the UpdateConstraintsActionTypePortfolioAttributesLookup 
        SinglePortfolioAttributesDisplay,// Returns the AssetAttributeCollection for use with the UpdateConstraintsActionTypePortfolioAttributesLookup 
        /// <summary>
        /// RelativePortfolios is 294, the last value in Constraints.
        /// </summary>
        RelativePortfolios, // Returns ModelUtilities.BuildRelativePortfoliosFromPortfolioCollection(this.Portfolios);
        #endregion

        #region Portfolio Attributes GUI Element IDs

        /// <summary>
        /// Portfolio Attributes starts at 295; the five all-portfolio members take 295 to 299.
        /// </summary>
        WFPortfolioAttributes_DXList_Portfolios,
        WFPortfolioAttributes_DXGrid_PortfolioWeights_Portfolios,
        WFPortfolioAttributes_DXGrid_PortfolioAttributes_Portfolios,
        WFPortfolioAttributes_DXGrid_AbsoluteWeights_Portfolios,
        WFPortfolioAttributes_DXGrid_AbsoluteAttributes_Portfolios,

        /// <summary>
        /// The selected-portfolio block takes 300 to 310, listed in the same grid order as the
        /// all-portfolio block above.
        /// </summary>
        WFPortfolioAttributes_DXList_SelectedPortfolio,
        WFPortfolioAttributes_JNPanel_SelectedPortfolio,
        WFPortfolioAttributes_DXGrid_PortfolioWeights_SelectedPortfolio,
        WFPortfolioAttributes_DXGrid_PortfolioAttributes_SelectedPortfolio,
        WFPortfolioAttributes_DXGrid_AbsoluteWeights_SelectedPortfolio,
        WFPortfolioAttributes_DXGrid_AbsoluteAttributes_SelectedPortfolio,
        WFPortfolioAttributes_DXChart_SelectedPortfolioWeights,
        WFPortfolioAttributes_DXGrid_PortfolioAttributes,
        WFPortfolioAttributes_DXGrid_PortfolioAttributesWithLegend,
        WFPortfolioAttributes_DXGrid_AbsoluteAttributes_Attributes,
        WFPortfolioAttributes_DXGrid_AbsoluteAttributes_AttributesWithLegend,
        /// <summary>
        /// The three threshold members take 311 to 313.
        /// </summary>
        WFPortfolioAttributes_AbsoluteLossLevel,
        WFPortfolioAttributes_RelativeLossLevel,
        WFPortfolioAttributes_ValueAtRiskThreshold,

        #endregion

        #region Simulation GUI Element IDs

        /// <summary>
        /// SimulationType is 314, NumberOfPaths 315 and RebalanceFrequency 316.
        /// WFMain_SimulationType (19) and WFMain_NumberOfPaths (18) are different values, so code
        /// must pick the right one.
        /// </summary>
        SimulationType,
        NumberOfPaths,
        RebalanceFrequency,

        #endregion

        #region Higher Moments Element IDs

        /// <summary>
        /// Higher Moments takes thirty values, 317 through 346.
        /// </summary>
        WFHigherMoments_DXCombo_ActiveFrequencyProb,
        WFHigherMoments_DXCombo_ActiveFrequencyVaR,
        WFHigherMoments_DXList_Portfolios,
        WFHigherMoments_DXList_SelectedPortfolioID,
        WFHigherMoments_DXList_AnalysisType,
        WFHigherMoments_DXTab_AnalysisType,
        WFHigherMoments_DXSpin_SamplePoLThreshold,
        WFHigherMoments_DXCombo_UtilPeriodicityProb,
        /// <summary>
        /// WFHigherMoments_DXList_SamplePoLThreshold is 325, between the probability-threshold spin
        /// at 323 and the VaR-threshold spin at 326.
        /// </summary>
        WFHigherMoments_DXList_SamplePoLThreshold, //combo
        WFHigherMoments_DXSpin_SampleVaRThreshold,
        WFHigherMoments_DXCombo_UtilPeriodicityVaR,
        /// <summary>
        /// WFHigherMoments_DXSpin_PortfolioValue is 328.
        /// </summary>
        WFHigherMoments_DXSpin_PortfolioValue,
        WFHigherMoments_DXGrid_Portfolios_WeightsGrid,
        WFHigherMoments_DXGrid_Portfolios_AttributesGrid,
        WFHigherMoments_DXGrid_PortfolioAttributes_AttributesGrid,
        WFHigherMoments_DXGrid_SelectedAssets,
        WFHigherMoments_DXGrid_AssetAttributes,
        WFHigherMoments_DXGrid_Portfolios_SummaryGrid,
        WFHigherMoments_DXGrid_SelectedPortfolioID_SummaryGrid,
        WFHigherMoments_DXGrid_PortfolioAttributes_SummaryGrid,
        WFHigherMoments_JNPanel_SelectedPortfolioID_SummaryPanel,
        WFHigherMoments_DXGrid_SelectedPortfolioID_WeightsGrid,
        WFHigherMoments_DXGrid_SelectedPortfolioID_AttributesGrid,
        /// <summary>
        /// WFHigherMoments_DXChart_SelectedPortfolioID is 340, and the two histogram charts are 341
        /// and 342.
        /// </summary>
        WFHigherMoments_DXChart_SelectedPortfolioID,
        WFHigherMoments_DXChart_EmpiricalHistogram,
        WFHigherMoments_DXChart_AnalyticalHistogram,
        /// <summary>
        /// WFHigherMoments_DXSpin_HistogramBinCount is 343.
        /// </summary>
        WFHigherMoments_DXSpin_HistogramBinCount,
        WFHigherMoments_DXLabel_HorizonFrequency,
        WFHigherMoments_DXGrid_PortfolioAttributes_DistributionGrid,
        /// <summary>
        /// WFHigherMoments_JNPanel_SelectedPortfolioID_DistributionPanel is 346, closing the
        /// region.
        /// </summary>
        WFHigherMoments_JNPanel_SelectedPortfolioID_DistributionPanel,
        #endregion

        #region Exposure To Loss Element IDs

        /// <summary>
        /// Exposure To Loss takes twenty-two values, 347 through 368.
        /// </summary>
        WFExposureToLoss_DXList_Portfolios,
        WFExposureToLoss_DXList_ETLAnalysisType,
        /// <summary>
        /// WFEXposureToLoss_DXTab_ETLAnalysisType is 349 and the grid with the same prefix 350.
        /// </summary>
        WFEXposureToLoss_DXTab_ETLAnalysisType,
        WFEXposureToLoss_DXGrid_ETLAnalysisType,
        WFExposureToLoss_DXGrid_SelectedETLAttributes,
        WFExposureToLoss_DXGrid_AllETL,
        WFExposureToLoss_DXGrid_AllETLAttributes,
        WFExposureToLoss_DXGrid_PortfolioWeights,
        WFExposureToLoss_DXChart_PortfolioAttributes,
        WFExposureToLoss_DXChart_SelectedPortfolioETL,
        WFExposureToLoss_DXChart_ETLAnalysisType,
        /// <summary>
        /// The six spin members take 358 to 363.
        /// </summary>
        WFExposureToLoss_DXSpin_PortfolioValue,
        WFExposureToLoss_DXSpin_InvestmentHorizonVaR,
        WFExposureToLoss_DXSpin_InvestmentHorizonPoL,
        WFExposureToLoss_DXSpin_VaRThreshold,
        WFExposureToLoss_DXSpin_AbsoluteLossThreshold,
        WFExposureToLoss_DXSpin_RelativeLossThreshold,
        /// <summary>
        /// The selected-portfolio members take 364 to 368.
        /// </summary>
        WFExposureToLoss_DXList_SelectedPortfolioID,
        WFExposureToLoss_JNPanel_SelectedPortfolioID,
        WFExposureToLoss_DXGrid_SelectedPortfolioID,
        WFExposureToLoss_DXGrid_Weights_SelectedPortfolioID,
        WFExposureToLoss_DXGrid_AllETL_SelectedPortfolioID,

        #endregion

        #region Risk Budget Element IDS
        
        /// <summary>
        /// Risk Budgets takes seventeen values, 369 through 385.
        /// </summary>
        WFRiskBudgets_DXList_Portfolios,
        WFRiskBudgets_DXList_RiskBudgetsType,
        WFRiskBudgets_DXGroup_RiskBudgetsType,
        WFRiskBudgets_DXGrid_RiskBudgetsType,
        WFRiskBudgets_DXGrid_RiskBudgetsType_Summary,
        WFRiskBudgets_DXChart_RiskBudgetsType,
        WFRiskBudgets_DXList_SelectedPortfolio,
        WFRiskBudgets_DXGrid_SelectedPortfolio_SummaryGrid,
        WFRiskBudgets_DXGrid_SelectedPortfolio_RiskGrid,
        WFRiskBudgets_DXChart_SelectedPortfolio,
        WFRiskBudgets_DXGrid_PortfolioAttribute_SummaryGrid,
        WFRiskBudgets_DXGrid_PortfolioAttribute_RiskGrid,
        WFRiskBudgets_DXChart_PortfolioAttribute,
        /// <summary>
        /// The four parameter spins take 382 to 385.
        /// </summary>
        WFRiskBudgets_DXSpin_TimeHorizon,
        WFRiskBudgets_DXSpin_ProbabilityThreshold,
        WFRiskBudgets_DXSpin_PortfolioValue,
        WFRiskBudgets_DXSpin_Increment,
        #endregion

        #region Factor Analysis Element IDS

        /// <summary>
        /// Factor Analysis starts at 386; the fifteen numbered members here take 386 to 400.
        /// </summary>
        WFFactorAnalysis_DXList_Portfolios,
        WFFactorAnalysis_DXGrid_Portfolios_PortfoliosGrid,
        WFFactorAnalysis_DXGrid_PortfolioAttributes_PortfoliosGrid,
        WFFactorAnalysis_DXList_SelectedPortfolioID,
        WFFactorAnalysis_DXGrid_SelectedPortfolioID_SelectedPortfolioGrid,
        WFFactorAnalysis_JNPanel_SelectedPortfolioID,
        WFFactorAnalysis_DXGrid_SelectedPortfolioID_AllPortfoliosGrid,
        /// <summary>
        /// WFFactorAnalysis_DXList_RegressionType is 393 and
        /// WFFactorAnalysis_DXList_FactorAnalysisType 394; the grids after them alternate
        /// regression and factor-analysis type for each view.
        /// </summary>
        WFFactorAnalysis_DXList_RegressionType,
        WFFactorAnalysis_DXList_FactorAnalysisType,
        WFFactorAnalysis_DXGrid_RegressionType_AllPortfoliosGrid,
        WFFactorAnalysis_DXGrid_FactorAnalysisType_AllPortfoliosGrid,
        WFFactorAnalysis_DXGrid_RegressionType_AllAssetsGrid,
        WFFactorAnalysis_DXGrid_FactorAnalysisType_AllAssetsGrid,
        WFFactorAnalysis_DXGrid_RegressionType_SelectedPortfolioGrid,
        WFFactorAnalysis_DXGrid_FactorAnalysisType_SelectedPortfolioGrid,

        // the different panels that can be visible on the factor analysis gui
        WFFactorAnalysis_JNPanel_FactorAnalysisType_SelectedPortfolioPanel,
        /// <summary>
        /// The unnumbered selected-portfolio panel is 401, so this is 402 and the asset panel 403.
        /// </summary>
        WFFactorAnalysis_JNPanel_FactorAnalysisType_AllPortfoliosPanel,
        WFFactorAnalysis_JNPanel_FactorAnalysisType_AllAssetsPanel,
        
        //the asset risk factors grid
        WFFactorAnalysis_DXGrid_RiskFactors_RiskFactorsGrid,
        /// <summary>
        /// The unnumbered risk-factors grid is 404, so this is 405.
        /// </summary>
        WFFactorAnalysis_DXGrid_SelectedRiskFactors_RiskFactorsGrid,

        // the stuff on the asset panel
        WFFactorAnalysis_DXGrid_SelectedAssets_AllAssetsGrid,
        /// <summary>
        /// The unnumbered selected-assets grid is 406, so this is 407, the last Factor Analysis
        /// value.
        /// </summary>
        WFFactorAnalysis_DXGrid_AssetAttributes_AllAssetsGrid,

        #endregion

        #region Portfolio Attribute

        #endregion

        #region Reports Element IDs

        #region Report Config
            /// <summary>
            /// The empty Portfolio Attribute region above declares nothing, so Report Config
            /// continues at 408 and its nine members end at 416.
            /// </summary>
            WFReportConfig_DXList_Portfolios,
            WFReportConfig_DXGrid_AddFeaturedPortfolio,
            WFReportConfig_DXGrid_RemoveFeaturedPortfolio,
            /// <summary>
            /// WFReportConfig_DXButton_FeaturedPortfolios is 411.
            /// </summary>
            WFReportConfig_DXButton_FeaturedPortfolios,
            WFReportConfig_DXGrid_IPSPortfolio,
            WFReportConfig_DXGrid_ClientInformation,
            WFReportConfig_DXList_AvailableReportPages,
            WFReportConfig_DXList_SelectedReportPages,
            /// <summary>
            /// WFReportConfig_DXCheckList_PortfolfioFactorAnalysisReportOptions is 416.
            /// </summary>
            WFReportConfig_DXCheckList_PortfolfioFactorAnalysisReportOptions,
        #endregion

        #region Reports
        //tables
        Reports_PortfolioColumnsTable, // the header of the selected portfolio and the benchmark results table
        /// <summary>
        /// Reports_PortfolioColumnsTable above is 417, so this is 418; the nested region adds
        /// nothing to the count.
        /// </summary>
        Reports_PortfolioRowsTable, // the rows of the selected portfolio and the benchmark results table (uses the same header though)
        Reports_PortfolioAllocationsTable, // the selected portfolio's allocations table
        Reports_PortfolioAllocationsValueTable, // the selected portfolio's allocations table with value figures
        Reports_PortfolioAttributesTable, // the selected portfolio's attributes table
        /// <summary>
        /// Reports_IPSPortfolioAttribute is 422.
        /// </summary>
        Reports_IPSPortfolioAttribute, // IPS portfolio attributes

        /// <summary>
        /// The four portfolio insert IDs take 423 to 426, so each column insert sits 2 above its
        /// row insert: 423 and 425 for portfolio attributes, 424 and 426 for return-risk ratio.
        /// </summary>
        Reports_PortfolioAttributeTableRowInsert, // inserting rows when creating tables of parallel data by portfolio
        Reports_ReturnRiskRatioTableRowInsert, // "" used for this
        Reports_PortfolioAttributeTableColumnInsert,    // inserting column data into a table to identify what a column is related to
        Reports_ReturnRiskRatioTableColumnInsert,
        
        /// <summary>
        /// The three asset row inserts take 427 to 429.
        /// </summary>
        Reports_AssetReturnEstimateTableRowInsert, // similar insert with the Return and Risk Estimate asset tables (parallel data)
        Reports_AssetRiskEstimateTableRowInsert,
        Reports_AssetAttributeTableRowInsert,

        // column versions of the portfolio attribute inserts above. When inserting parallel data along the columns of a table
        Reports_AssetReturnEstimateTableColumnInsert, 
        /// <summary>
        /// The unnumbered return-estimate column insert is 430, so each asset column insert is 3
        /// above its row insert: 427 and 430, 428 and 431, 429 and 432.
        /// </summary>
        Reports_AssetRiskEstimateTableColumnInsert,
        Reports_AssetAttributeTableColumnInsert,

        // charts
        Reports_PortfolioAllocationPieChart,    // the selected portfolio's asset allocations pie chart
        /// <summary>
        /// The unnumbered pie chart is 433 and Reports_SubreportComplete 434.
        /// </summary>
        Reports_SubreportComplete, // subreport generated
        
        /// <summary>
        /// The three portfolio chart and table members take 435 to 437.
        /// </summary>
        Reports_PortfoliosChart,    // the selected portfolio, benchmark one and two parallel pie chart
        Reports_IPSPortfolioAllocationsChart,//IPS portfolio allocation - bar chart
        Reports_IPSPortfolioAllocationsTable,//IPS portfolio allocation - table

        /// <summary>
        /// Reports_ClientInformation is 438.
        /// </summary>
        Reports_ClientInformation, // subreport string of client information (parameters actually)

        // parameters
        Reports_ValueAtRiskBarChart,     // Value at risk bar chart

        /// <summary>
        /// The unnumbered value-at-risk bar chart is 439, so this is 440; the two single-value
        /// members after it are 441 and 442.
        /// </summary>
        Reports_ScenarioVariable,   // this variables use the Key/Value dictionary <<string,string>> to
        Reports_TimeHorizonSingleValue, // store simple parameter trings
        Reports_PortfolioValueSingleValue,

        /// <summary>
        /// The two value-at-risk insert members are 443 and 444.
        /// </summary>
        Reports_AbsolutePortfolioValueAtRiskTableInsert,//absolute portfolio value at risk insert for changing the length of the units column and inserting the breakdown of portfolio value by horizon
        Reports_AbsoluteContinuousPortfolioValueAtRiskTableInsert, //abosolute continuous distribution value at risk

        /// <summary>
        /// Reports_TurbulenceChart is 445; the thirteen members through Reports_AssetKeyTable end
        /// at 457.
        /// </summary>
        Reports_TurbulenceChart, // Turbulence chart
        Reports_StartDateSingleValue,
        Reports_EndDateSingleValue,
        /// <summary>
        /// Reports_ProbabilityThresholdSingleValue is 448 and the two tax single values 449 and
        /// 450.
        /// </summary>
        Reports_ProbabilityThresholdSingleValue,
        Reports_TaxDividendRateSingleValue,
        Reports_TaxLongTermRateSingleValue,
        Reports_PortfolioLossValueSingleValue,
        Reports_CumulativeReturnChart,
        Reports_ExpectedReturnAndRiskChart,
        Reports_AssetRowsTable,
        Reports_EffectiveTaxRatesTable,
        Reports_CorrelationMatrixTable,
        /// <summary>
        /// Reports_AssetKeyTable is 457.
        /// </summary>
        Reports_AssetKeyTable,

        //Performance Chart/Table Parameters
        Reports_MaximumDrawdownChart,
        /// <summary>
        /// The unnumbered drawdown chart is 458, so charts and tables alternate: each chart here is
        /// even (458, 460, 462, 464) and each table one above it.
        /// </summary>
        Reports_MaximumDrawdownTable,
        Reports_TrailingReturnsChart,
        Reports_TrailingReturnsTable,
        Reports_BestPeriodsChart,
        Reports_BestPeriodsTable,
        Reports_WorstPeriodsChart,
        /// <summary>
        /// Reports_WorstPeriodsTable is 465.
        /// </summary>
        Reports_WorstPeriodsTable,

        //Wealth Distribution Charts
        Reports_WealthDistributionChart,
        /// <summary>
        /// The unnumbered wealth distribution chart is 466 and this table 467.
        /// </summary>
        Reports_WealthDistributionTable,

        /// <summary>
        /// Reports_WealthPotentialChart is 468, the tulip chart 469 and the target probability
        /// chart 470.
        /// </summary>
        Reports_WealthPotentialChart,

        Reports_WealthDistributionTulipChart,

        Reports_TargetWealthProbabilityChart,

        //Cash Flow Schedules
        Reports_CashFlowContributionsTable,
        /// <summary>
        /// The unnumbered contributions table is 471, so the disbursements table is 472 and the net
        /// cash flows table 473.
        /// </summary>
        Reports_CashFlowDisbursementsTable,
        Reports_NetCashFlowsTable,

        //Efficient Frontier
        Reports_PortfolioTrackRecordChart,
        /// <summary>
        /// The unnumbered track record chart is 474 and this one 475; the unnumbered factor
        /// analysis table after it is 476, the last report value.
        /// </summary>
        Reports_EfficientFrontierChart,

        //Factor Analysis
        Reports_PortfolioFactorAnalysisTable,
        #endregion

#endregion

        #region XML GUI Element IDs

        /// <summary>
        /// The XML IDs start at 477, one past Reports_PortfolioFactorAnalysisTable at 476; closing
        /// both nested report regions has no effect on numbering.
        /// </summary>
        WFXMLPortfolioList,
        WFXMLAssetList,
        WFXMLScenarioVariables,
        WFXMLPortfolioAttributes,
        WFXMLAssetAttributes,
        /// <summary>
        /// WFXMLResumeRedraw is 482; ksXMLViewerResumeRedraw (970) is a separate explicit value.
        /// </summary>
        WFXMLResumeRedraw,

        /// <summary>
        /// IXDEVIOWebservice is 483.
        /// </summary>
        IXDEVIOWebservice,

        #endregion

        #region Market GUI Element IDs

        /// <summary>
        /// The Market section continues from IXDEVIOWebservice.
        /// </summary>
        WFMarket_MarketPortfolioID,
        /// <summary>
        /// WFMarket_MarketPortfolioID above is 484, so the four market members take 484 to 487.
        /// </summary>
        WFMarket_SelectedAssets,
        WFMarket_MarketPortfolioAssetWeight,
        /// <summary>
        /// WFMarket_MarketPortfolioCreated is 487.
        /// </summary>
        WFMarket_MarketPortfolioCreated,

        #endregion

        #region Wealth Allocation Config GUI Element Id

        /// <summary>
        /// Wealth Allocation Config takes thirteen values, 488 through 500.
        /// </summary>
        WFWealthConfig_ArrayList_AssetNames,
        WFWealthConfig_DXList_SelectedRule,
        WFWealthConfig_DXGrid_SelectedRule,
        WFWealthConfig_DXGrid_DefinedRules,
        WFWealthConfig_DXButton_SelectedRule,
        WFWealthConfig_DXButton_AddRule,
        WFWealthConfig_DXButton_UpdateRule,
        WFWealthConfig_DXLabel_RuleDescription,
        /// <summary>
        /// WFWealthConfig_DXSpin_InvestmentHorizon is 496 and WFWealthConfig_ActiveFrequency 497.
        /// </summary>
        WFWealthConfig_DXSpin_InvestmentHorizon,
        WFWealthConfig_ActiveFrequency,
        WFWealthConfig_JNCalendar_EffectiveStartDate,
        /// <summary>
        /// The two dialog members take 499 and 500.
        /// </summary>
        WFWealthConfig_Dialog_OpenXML,
        WFWealthConfig_Dialog_SaveXML,

        #endregion

        #region Wealth Allocation Analysis GUI Element Id

        // Primary
        WFWealthAnalysis_DXList_Portfolios,
        /// <summary>
        /// The unnumbered portfolio list is 501, so this combo is 502 and the two
        /// selected-portfolio lists are 503 and 504.
        /// </summary>
        WFWealthAnalysis_DXCombo_Assets,
        WFWealthAnalysis_DXList_SelectedPortfolio,
        WFWealthAnalysis_DXList_SelectedPortfolios,

        /// <summary>
        /// WFWealthAnalysis_DXList_SelectedAnalysisType is 505 and the parameters panel 506.
        /// </summary>
        WFWealthAnalysis_DXList_SelectedAnalysisType,
        WFWealthAnalysis_JNPanel_ParametersAnalysisType,

        /// <summary>
        /// The five target and confidence spins take 507 to 511.
        /// </summary>
        WFWealthAnalysis_DXSpin_TargetHorizon,
        WFWealthAnalysis_DXSpin_ProbabilityTargetHorizon,
        WFWealthAnalysis_DXSpin_PotentialTargetHorizon,
        WFWealthAnalysis_DXSpin_TargetWealth,
        WFWealthAnalysis_DXSpin_WealthConfidence,

        /// <summary>
        /// WFWealthAnalysis_DXCheck_ShowRealResults is 512.
        /// </summary>
        WFWealthAnalysis_DXCheck_ShowRealResults,

        /// <summary>
        /// The five inflation members take 513 to 517.
        /// </summary>
        WFWealthAnalysis_DXCombo_InflationAdjustmentType,
        WFWealthAnalysis_DXCombo_InflationInstrument,
        WFWealthAnalysis_DXSpin_InflationRate,
        WFWealthAnalysis_Label_StochasticInflationAdjustmentType,
        WFWealthAnalysis_Label_ConstantInflationAdjustmentType,

        //Results Charts
        WFWealthAnalysis_DXCombo_InflationInstrumentAdjustmentType,
        /// <summary>
        /// The unnumbered combo above is 518 and this spin 519.
        /// </summary>
        WFWealthAnalysis_DXSpin_InflationRateAdjustmentType,
        // Distribution
        WFWealthAnalysis_DXChart_DistributionSelectedPortfolios,
        /// <summary>
        /// The unnumbered distribution chart for selected portfolios is 520 and this one 521; the
        /// unnumbered tulip chart after it is 522.
        /// </summary>
        WFWealthAnalysis_DXChart_DistributionSelectedAnalysisType,

        // Distribution Tulip
        WFWealthAnalysis_DXChart_DistributionTulipSelectedAnalysisType,

        // Probability
        WFWealthAnalysis_DXChart_ProbabilitySelectedPortfolios,
        /// <summary>
        /// The unnumbered probability chart for selected portfolios is 523 and this one 524.
        /// </summary>
        WFWealthAnalysis_DXChart_ProbabilitySelectedAnalysisType,

        // Potential
        WFWealthAnalysis_DXChart_PotentialSelectedPortfolios,
        /// <summary>
        /// The unnumbered potential chart for selected portfolios is 525 and this one 526.
        /// </summary>
        WFWealthAnalysis_DXChart_PotentialSelectedAnalysisType,

        /// <summary>
        /// WFWealthAnalysis_GetWealthMatrix is 527, and the unnumbered chart-data panel after it is
        /// 528.
        /// </summary>
        WFWealthAnalysis_GetWealthMatrix,

        // Analysis SubPanels
        WFWealthAnalysis_JNPanel_ChartDataAnalysisType,

        // Data Grids
        WFWealthAnalysis_DXGrid_DistributionChartDataAnalysisType,
        /// <summary>
        /// The unnumbered distribution grid is 529, so the four analysis-type grids take 529 to 532
        /// in the order Distribution, Probability, Potential, DistributionTulip.
        /// </summary>
        WFWealthAnalysis_DXGrid_ProbabilityChartDataAnalysisType,
        WFWealthAnalysis_DXGrid_PotentialChartDataAnalysisType,
        WFWealthAnalysis_DXGrid_DistributionTulipChartDataAnalysisType,

        /// <summary>
        /// The selected-portfolio grids keep the same four-way order at 533 to 536, each 4 above
        /// its analysis-type counterpart, for example 529 and 533.
        /// </summary>
        WFWealthAnalysis_DXGrid_DistributionChartDataSelectedPortfolios,
        WFWealthAnalysis_DXGrid_ProbabilityChartDataSelectedPortfolios,
        WFWealthAnalysis_DXGrid_PotentialChartDataSelectedPortfolios,
        WFWealthAnalysis_DXGrid_DistributionTulipChartDataSelectedPortfolios,

        // Portfolio Attribute Charts
        WFWealthAnalysis_DXChart_DistributionPortfolioAttribute,
        /// <summary>
        /// The unnumbered distribution attribute chart is 537, so the four attribute charts take
        /// 537 to 540 in the same four-way order.
        /// </summary>
        WFWealthAnalysis_DXChart_ProbabilityPortfolioAttribute,
        WFWealthAnalysis_DXChart_PotentialPortfolioAttribute,
        WFWealthAnalysis_DXChart_DistributionTulipPortfolioAttribute,

        //Cash Flows
        WFWealthAnalysis_DXGrid_ScheduleSelectedPortfolios,
        /// <summary>
        /// The unnumbered schedule grid is 541 and this one 542; the unnumbered schedule panel and
        /// attribute grid after it are 543 and 544.
        /// </summary>
        WFWealthAnalysis_DXGrid_ScheduleConfidence,

        // Schedule SubPanels
        WFWealthAnalysis_JNPanel_ScheduleConfidence,

        // Schedule Grids
        WFWealthAnalysis_DXGrid_SchedulePortfolioAttribute,

        // Datasets
        WFWealthAnalysis_Dataset_WealthAnalysisTargetHorizon,
        /// <summary>
        /// The unnumbered target-horizon dataset is 545, so this is 546 and the data-frequency
        /// dataset 547.
        /// </summary>
        WFWealthAnalysis_Dataset_WealthAnalysisSimulationStartDate,
        WFWealthAnalysis_Dataset_WealthAnalysisDataFrequency,


        //Wealth Allocation Analysis
        WFWealthAnalysis_DXGrid_DefinedRules,

        /// <summary>
        /// The unnumbered defined-rules grid is 548, so WFWealthAnalysis_DateVector is 549 and the
        /// next member 550.
        /// </summary>
        WFWealthAnalysis_DateVector,
        WFWealthAnalysis_SimulationTypeChanged,

        /// <summary>
        /// WFWealthAnalysis_ActiveFrequency is 551.
        /// </summary>
        WFWealthAnalysis_ActiveFrequency,

        //Grids with common visibility
        WFWealthAnalysis_DXGrid_TargetHorizonPotential,
        /// <summary>
        /// The unnumbered potential target-horizon grid is 552; the seven common-visibility members
        /// take 552 to 558.
        /// </summary>
        WFWealthAnalysis_DXGrid_TargetHorizonProbability,
        WFWealthAnalysis_DXGrid_TargetHorizonDistributionTulip,
        WFWealthAnalysis_DXGrid_TargetHorizonCashFlowSchedule,
        WFWealthAnalysis_DXChart_TargetHorizonPotential,
        WFWealthAnalysis_DXChart_TargetHorizonProbability,
        WFWealthAnalysis_DXChart_TargetHorizonDistributionTulip,

        /// <summary>
        /// WFWealthAnalysis_IsCurrentSimulationMatrixValidAndClean is 559 and
        /// WFWealthAnalysis_JNGroupPanel_AnalysisType 560.
        /// </summary>
        WFWealthAnalysis_IsCurrentSimulationMatrixValidAndClean,

        WFWealthAnalysis_JNGroupPanel_AnalysisType,

        #endregion
        
        /// <summary>
        /// WFWCAPackage_Generation is 561 and sits in no region; numbering still counts it.
        /// </summary>
        WFWCAPackage_Generation,
        
        /// <summary>
        /// The twelve BusinessRule_ members take 562 to 573. The twelve ec_ members later keep the
        /// same order, so each ec_ value is the BusinessRule_ value in the same position plus 507,
        /// for example 573 and 1080 for SlopeA; nothing in the enum ties the two sets together.
        /// </summary>
        BusinessRule_AddAsset,
        BusinessRule_AddPortfolio,
        BusinessRule_StartAndEndDate,
        BusinessRule_TimeHorizon,
        BusinessRule_TargetHorizon,
        BusinessRule_OptimalEndPointMin,
        BusinessRule_OptimalEndPointMax,
        BusinessRule_OptimizationState,
        BusinessRule_ActiveFrequency,
        BusinessRule_UseAfterTax,
        BusinessRule_InflationAdjustmentType,
        /// <summary>
        /// BusinessRule_SlopeA is 573.
        /// </summary>
        BusinessRule_SlopeA,

        #region Model Observer GUIElements
        
        /// <summary>
        /// The three observer members take 574 to 576.
        /// </summary>
        ModelObserver_General,
        ModelObserver_AssetCollection,
        ModelObserver_PortfolioCollection,

        #endregion

        #region Black Litterman

        /// <summary>
        /// WFBlackLitterman_DXGrid_SelectedAssets is 577.
        /// </summary>
        WFBlackLitterman_DXGrid_SelectedAssets, // Returns TDataGridCollection for SelectedAssets
        /// <summary>
        /// This is 578, the highest implicit value, and TClientOnlyMode below is 579. Adding one
        /// implicit member anywhere above makes this member 579 too; C# accepts such a shared value
        /// without error, and which name Enum.ToString then returns is not defined.
        /// </summary>
        WFBlackLitterman_DXGrid_BlackLittermanViews,
        #endregion
        // Names the parts use beside the ones above.
        TClientOnlyMode = 579,
        /// <summary>
        /// From TClientOnlyMode (579) on, every member states its own value, so moving or inserting
        /// lines no longer renumbers the members around them. A new member here must be given a
        /// number that no other member uses, because the compiler accepts duplicates.
        /// </summary>
        MainView = 580,
        /// <summary>
        /// No member uses 581 to 588 or 590 to 595. Casting such an int to TGUIElementID still
        /// compiles and runs, but Enum.IsDefined returns false for it and ToString gives the digits
        /// instead of a name.
        /// </summary>
        OptimizationTabSelectdPortfolioListEntry = 589,
        /// <summary>
        /// From 596 the values run without a gap up to 1020.
        /// </summary>
        ReturnViewsTable = 596,
        ReturnViewsSelectView = 597,
        RiskBudgetsSetActiveRiskBudgetsType = 598,
        eTurbulenceIndexCurve = 599,
        eCopyTurbulenceChartDataButton = 600,
        eCorrelationViewsText = 601,
        eCorrelationCurrentCell = 602,
        eCorrelationViewsRetrospectiveGrid = 603,
        RadarChartFrequencyButtonGroup = 604,
        /// <summary>
        /// MainWindow is 605; Form_MainForm (1223) is a separate ID.
        /// </summary>
        MainWindow = 605,
        ImportTaxRates = 606,
        SelectAssetEstimatedQualifiedDividendsTaxRate = 607,
        SelectAssetEstimatedLongtermtaxrate = 608,
        ModelAssetsPage = 609,
        MWConstraintsPortfolioComboBox = 610,
        PerfStatsPortfolioComboBox = 611,
        RRPortfolioComboBox = 612,
        eVGridCovarianceMatrix = 613,
        eVGridBlackLittermanViewsMatrix = 614,
        /// <summary>
        /// The GUI_ELEMENT_ members take 615 to 632; their upper-case style does not affect them,
        /// and they are ordinary members like the rest.
        /// </summary>
        GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_MINMAX_GRID = 615,
        GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID = 616,
        GUI_ELEMENT_CONSTRAINTS_MAIN_GRID = 617,
        GUI_ELEMENT_TRANSACTION_COST_GRID = 618,
        GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LIST = 619,
        GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_TAB = 620,
        GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_PARAMETER_GRID = 621,
        GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_ADD_BUTTON = 622,
        GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LABEL = 623,
        /// <summary>
        /// The three GUI_ELEMENT_ portfolio IDs take 624 to 626, in the same current, benchmark
        /// one, benchmark two order as 69 to 71 and 276 to 278.
        /// </summary>
        GUI_ELEMENT_CURRENT_PORTFOLIO_ID = 624,
        GUI_ELEMENT_BENCHMARK_ONE_PORTFOLIO_ID = 625,
        GUI_ELEMENT_BENCHMARK_TWO_PORTFOLIO_ID = 626,
        GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_REPOSITORY_COMBO = 627,
        GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_REPOSITORY_COMBO = 628,
        GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_RELATIVE_GROUPS_REPOSITORY_COMBO = 629,
        GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_GRID = 630,
        GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_GROUP_ID = 631,
        GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_ASSETS_GRID_ADVANCED_MODE = 632,
        /// <summary>
        /// The kDefinePortfolios_ and kTimeSeries_ members take 633 to 643.
        /// </summary>
        kDefinePortfolios_Grid = 633,
        kDefinePortfolios_List = 634,
        kDefinePortfolios_GridCleared = 635,
        kTimeSeries_Grid = 636,
        kDefinePortfolios_SetTrackRecord = 637,
        kDefinePortfolios_TrackRecord = 638,
        kDefinePortfolios_GridCurrentPortfolio = 639,
        kDefinePortfolios_GridBenchmarkOne = 640,
        kDefinePortfolios_GridBenchmarkTwo = 641,
        kTimeSeries_GridSelectedPortfolio = 642,
        kTimeSeries_GridFrequency = 643,
        /// <summary>
        /// The _ControllableItem members take 644 to 665.
        /// </summary>
        ListOfPortfolios_ControllableItem = 644,
        PortfolioAssetWeightsETLDetailsGrid_ControllableItem = 645,
        SelectedPortfolioExposureToLossGrid_ControllableItem = 646,
        AllPortfolioExposureToLossGrid_ControllableItem = 647,
        AllPortfolioExposureToLossGridAttributes_ControllableItem = 648,
        SelectedPortfolioExposureToLossChart_ControllableItem = 649,
        ListOfPortfoliosForEvaluation_ControllableItem = 650,
        SelectedPortfolioExposureToLossGridSelectedPortfolio_ControllableItem = 651,
        PortfolioAssetWeightsETLDetailsGridSelectedPortfolio_ControllableItem = 652,
        AllPortfolioExposureToLossGridSelectedPortfolio_ControllableItem = 653,
        PortfolioExposureToLossMainPanel_ControllableItem = 654,
        CVaRConfidenceLevelSpinEdit_ControllableItem = 655,
        HorizonSpinEdit_ControllableItem = 656,
        EndpointHorizonSpinEdit_ControllableItem = 657,
        WealthSpinEdit_ControllableItem = 658,
        VaRConfidenceLevelSpinEdit_ControllableItem = 659,
        PBigLossSpinEdit_ControllableItem = 660,
        ExposureToLossAnalysisType_ListBox_ControllableItem = 661,
        ExposureToLossAnalysisType_TabControl_ControllableItem = 662,
        ExposureToLossAnalysisType_Grid_ControllableItem = 663,
        ExposureToLossAnalysisType_Chart_ControllableItem = 664,
        SelectedPortfolioExposureToLossChartSelectedPortfolio_ControllableItem = 665,
        /// <summary>
        /// The save and factor-analysis members take 666 to 687.
        /// </summary>
        portfolioSave_ListBox = 666,
        portfolioAnalysisAllPortfoliesGrid = 667,
        factorAnalysisPortfoliosGrid = 668,
        riskFactorsGrid = 669,
        factorAnalysisAssetsGrid = 670,
        factorAnalysisAssetsGrid_Attributes = 671,
        factorAnalysisSelectedPortfolio_ListBox = 672,
        portfolioSavePanel = 673,
        portfolioFactorAnalysisPanelHost_AllPortfoliosGrid = 674,
        portfolioSavePanelCaption = 675,
        factorAnalysisRegressionTypes_ListBox = 676,
        portfolioFactorAnalysisPanelHost_PortfolioPanelGrid_RegressionType = 677,
        portfolioFactorAnalysisPanelHost_AllPortfoliosGrid_RegressionType = 678,
        assetFactorAnalysisPanelHost_AssetPanelGrid_RegressionType = 679,
        factorAnalysisAnalysisTypes_ListBox = 680,
        portfolioFactorAnalysisPanelHost_PortfolioPanelGrid_AnalysisType = 681,
        portfolioFactorAnalysisPanelHost_AllPortfoliosGrid_AnalysisType = 682,
        assetFactorAnalysisPanelHost_AssetPanelGrid_AnalysisType = 683,
        riskFactorsGrid_SelectedFactors = 684,
        portfolioFactorAnalysisSelectedPortfolioPanel = 685,
        portfolioFactorAnalysisPanelHost_AllPortfoliosPanel = 686,
        assetFactorAnalysisPanelHost_AssetPanel = 687,
        /// <summary>
        /// The WF_FullScale_ members take 688 to 707; they are distinct from the implicit
        /// WFFullScale_ members at 251 to 270.
        /// </summary>
        WF_FullScale_UtilityPeriodicity_ComboBoxEdit = 688,
        WF_FullScale_UtilityType_ListBox = 689,
        WF_FullScale_UtilityType_TabControl = 690,
        WF_FullScale_UtilityType_TabPage = 691,
        WF_FullScale_UtilityPeriodicity_ComboBoxEdit2 = 692,
        WF_FullScale_HorizonTotalReturn = 693,
        WF_FullScale_HorizonYield = 694,
        WF_FullScale_HorizonYieldChange = 695,
        WF_FullScale_TransactionCostBidAsk = 696,
        WF_FullScale_TransactionCostCommPerBond = 697,
        WF_FullScale_TransactionCostMinComm = 698,
        WF_FullScale_TrackingErrorTargetSpreadChange = 699,
        WF_FullScale_TrackingErrorMonthsToAverage = 700,
        WF_FullScale_TrackingErrorHorizon = 701,
        WF_FullScale_PortfoliosContext_ListBox = 702,
        WF_FullScale_PortfoliosContext_GridControl = 703,
        PortfolioAttributes_GridControl = 704,
        WF_FullScale_SelectedPortfolioID_ListBox = 705,
        WF_FullScale_SelectedPortfolioID_GridControl = 706,
        WF_FullScale_SelectedPortfolioID_AttributesGridControl = 707,
        /// <summary>
        /// The kHigherMoments and kDistribution members take 708 to 737.
        /// </summary>
        kHigherMomentsPortfoliosList = 708,
        kHigherMomentsPortfoliosSummaryGrid = 709,
        kHigherMomentsPortfoliosSummaryGridDisplayPortfolioAttributes = 710,
        kHigherMomentsAssetAttributesPortfoliosWeightsGrid = 711,
        kHigherMomentsPortfolioAttributesGrid = 712,
        kHigherMomentsPortfolioAttributesGridDisplayPortfolioAttributes = 713,
        kHigherMomentsPortfolioSummaryAssetsGrid = 714,
        kHigherMomentsAssetAttributesGrid = 715,
        kDistribution_Chart_Histogram_Empirical_SeriesPoint = 716,
        kDistribution_Chart_Histogram_Analytical_SeriesPoint = 717,
        kHigherMomentsPortfolioDistributionMetricsValues = 718,
        kHigherMomentsAssetAttributesComboboxEstimationFrequencies = 719,
        kHigherMomentsAssetAttributesEstimationFrequency = 720,
        kHigherMomentsPortfoliosListbox = 721,
        kHigherMomentsPortfoliosSummaryGridSelectedPortfolio = 722,
        kDistribution_PortfolioSummaryPanel = 723,
        kHigherMomentsAssetAttributesPortfoliosWeightsGridSelectedPortfolio = 724,
        kHigherMomentsPortfolioAttributesGridSelectedPortfolio = 725,
        kDistribution_DistributionMetricsGrid = 726,
        kHigherMomentsUtilityChoicesListbox = 727,
        kHigherMomentsUtilityType = 728,
        kHigherMomentsAssetAttributesSpinEditLiabilityRiskSigmaTarget = 729,
        kHigherMomentsAssetAttributesListboxLiabilityType = 730,
        kHigherMomentsAssetAttributesComboboxHighestUtilityFrequency = 731,
        kHigherMomentsLibrarySpinEditMinimumUtility = 732,
        kHigherMomentsAssetAttributesComboboxHighestUtilityPeriodicities = 733,
        kHigherMomentsAssetAttributesSpinEditInputPeriodicCashflowPerFrequency = 734,
        kDistribution_Chart = 735,
        kDistribution_BinInputPanel_SpinEdit = 736,
        kDistribution_BinInputPanel_CashFlowFrequencyLabel = 737,
        /// <summary>
        /// Menu is 738.
        /// </summary>
        Menu = 738,
        /// <summary>
        /// MainStartDate is 739 and MainEndDate 740; WFMain_StartDate (2), StartDateHome (1231),
        /// eDPStart (1577) and GUICALENDAR_STARTDATE (1596) are all different values.
        /// </summary>
        MainStartDate = 739,
        MainEndDate = 740,
        ConfigurationDialogStartDate = 741,
        ConfigurationDialogEndDate = 742,
        MainBaseCurrency = 743,
        MainUseExchangeRates = 744,
        MainExpectedReturnRiskFreeRate = 745,
        MainSimulationRiskFreeRate = 746,
        MainZenrifenMarketExpectedReturn = 747,
        MainZenrifenMarketRisk = 748,
        MainCustomMarketRisk = 749,
        MainCustomMarketPortfolioValue = 750,
        MainSimulationUseLiabilities = 751,
        MainUseZenrifenMarketPortfolio = 752,
        MainUseCustomMarketPortfolio = 753,
        /// <summary>
        /// The simulation members take 754 to 758, then CalculationType is 759.
        /// </summary>
        SimulationRunSimulation = 754,
        SimulationScenarioTypeDropdown = 755,
        SimulationNumberOfPaths = 756,
        SimulationZenrifenPenalty = 757,
        SimulationLockSimulation = 758,
        /// <summary>
        /// CalculationType is 759, while WFMain_CalculationType is 17 and ComboBox_CalculationType
        /// 1199, so these three never compare equal.
        /// </summary>
        CalculationType = 759,
        OutputAnalyticsAssetAllocationAndExpenseRatio = 760,
        OutputAnalyticsPortfolioReturns = 761,
        OutputAnalyticsAllocationByAsset = 762,
        /// <summary>
        /// The block-size members take 763 to 769.
        /// </summary>
        SimulationBlockSize = 763,
        SimulationBlockSizeGroup = 764,
        SimulationBlockSizeLabel = 765,
        SimulationBlockSizeFrequencyLabel = 766,
        SimulationBlockSizeSpinEdit = 767,
        SimulationBlockSizeSpinEditLabel = 768,
        SimulationBlockSizeDescription = 769,
        ScenarioMarketDescriptionVision = 770,
        /// <summary>
        /// The five quick-summary members take 771 to 775, in the same order as WFMain_QS_ at 35 to
        /// 39.
        /// </summary>
        OutputAnalyticsQuickSummaryStartDate = 771,
        OutputAnalyticsQuickSummaryEndDate = 772,
        OutputAnalyticsQuickSummaryRiskEstimatesMetric = 773,
        OutputAnalyticsQuickSummaryReturnEstimatesMetric = 774,
        OutputAnalyticsQuickSummaryOptimizationType = 775,
        /// <summary>
        /// FormTitle is 776 and FormTitleDirty 777.
        /// </summary>
        FormTitle = 776,
        FormTitleDirty = 777,
        BarStatus = 778,
        /// <summary>
        /// The gee and ge members take 779 to 832.
        /// </summary>
        geePortfolioOptimization = 779,
        geeOptimizationPortfolioAttributes = 780,
        geeOptimizationConstraints = 781,
        geeOptimizationWeights = 782,
        geeOptimalPortfolioCalculate = 783,
        geOptimalPortfolioChart = 784,
        geOptimalPortfolioAttributes = 785,
        geePortfolioOptimizationSave = 786,
        geePortfolioOptimizationClear = 787,
        geePortfolioOptimizationSelectedPortfolio = 788,
        geeOptimizationConstraintsSelectedPortfolio = 789,
        geeOptimizationPortfolioAttributesSelectedPortfolio = 790,
        geOptimalPortfolioChartOptimizationType = 791,
        geOptimalPortfolioChartSelectedPortfolio = 792,
        geeOptimizationReturnFilterPanel = 793,
        geeOptimizationRiskFilterLayout = 794,
        geeOptimizationTEFilterLayout = 795,
        geeOptimizationTE2FilterLayout = 796,
        /// <summary>
        /// The filter spins list Maximum before Minimum in each pair (797 and 798 for return); the
        /// labels at 805 to 812 and charts at 813 to 820 do the same.
        /// </summary>
        geeOptimizationReturnFilterMaxReturn = 797,
        geeOptimizationReturnFilterMinReturn = 798,
        geeOptimizationRiskFilterMaxRisk = 799,
        geeOptimizationRiskFilterMinRisk = 800,
        geeOptimizationTEFilterMaxTE = 801,
        geeOptimizationTEFilterMinTE = 802,
        geeOptimizationTE2FilterMaxTE = 803,
        geeOptimizationTE2FilterMinTE = 804,
        geeOptimizationReturnFilterMaxReturnLabel = 805,
        geeOptimizationReturnFilterMinReturnLabel = 806,
        geeOptimizationRiskFilterMaxRiskLabel = 807,
        geeOptimizationRiskFilterMinRiskLabel = 808,
        geeOptimizationTEFilterMaxTELabel = 809,
        geeOptimizationTEFilterMinTELabel = 810,
        geeOptimizationTE2FilterMaxTELabel = 811,
        geeOptimizationTE2FilterMinTELabel = 812,
        geeOptimalPortfolioChartMaxReturn = 813,
        geeOptimalPortfolioChartMinReturn = 814,
        geeOptimalPortfolioChartMaxRisk = 815,
        geeOptimalPortfolioChartMinRisk = 816,
        geeOptimalPortfolioChartMaxTE = 817,
        geeOptimalPortfolioChartMinTE = 818,
        geeOptimalPortfolioChartMaxTE2 = 819,
        geeOptimalPortfolioChartMinTE2 = 820,
        /// <summary>
        /// Track bars list Minimum before Maximum for return, risk and TE (821 to 826), but the TE2
        /// pair reverses it: geeOptimizationTE2FilterMaxTrackbar is 827 and the Min one 828.
        /// </summary>
        geeOptimizationReturnFilterMinTrackbar = 821,
        geeOptimizationReturnFilterMaxTrackbar = 822,
        geeOptimizationRiskFilterMinTrackbar = 823,
        geeOptimizationRiskFilterMaxTrackbar = 824,
        geeOptimizationTEFilterMinTrackbar = 825,
        geeOptimizationTEFilterMaxTrackbar = 826,
        geeOptimizationTE2FilterMaxTrackbar = 827,
        geeOptimizationTE2FilterMinTrackbar = 828,
        /// <summary>
        /// The four optimization-state members take 829 to 832.
        /// </summary>
        geeOptimizationStateCalculate = 829,
        geeOptimizationStateCount = 830,
        geeOptimizationStateTETrackbar = 831,
        geeOptimizationStateTE2Trackbar = 832,
        /// <summary>
        /// The kPortfoliosConfiguration members take 833 to 851.
        /// </summary>
        kPortfoliosConfigurationPortfolioListBox = 833,
        kPortfoliosConfigurationPortfolioWeightsGrid = 834,
        kPortfoliosConfigurationPortfolioAttributesGridPortfolios = 835,
        kPortfoliosConfigurationAbsoluteWeightsGrid = 836,
        kPortfoliosConfigurationAbsoluteAttributesGridPortfolios = 837,
        kPortfoliosConfigurationPortfolioListBoxSelection = 838,
        kPortfoliosConfigurationPortfolioPanel = 839,
        kPortfoliosConfigurationPortfolioWeightsGridSelection = 840,
        kPortfoliosConfigurationPortfolioAttributesGridSelection = 841,
        kPortfoliosConfigurationChart = 842,
        kPortfoliosConfigurationPortfolioDataGrid = 843,
        kPortfoliosConfigurationAbsoluteDataGrid = 844,
        kPortfoliosConfigurationPortfolioAttributesGrid = 845,
        kPortfoliosConfigurationPortfolioAttributesGridWithLegend = 846,
        kPortfoliosConfigurationAbsoluteAttributesGrid = 847,
        kPortfoliosConfigurationAbsoluteAttributesGridWithLegend = 848,
        kPortfoliosConfigurationAbsoluteLossThresholdTextBox = 849,
        kPortfoliosConfigurationRelativeLossThresholdTextBox = 850,
        kPortfoliosConfigurationConfidenceTextBox = 851,
        /// <summary>
        /// The report-config form members take 852 to 859.
        /// </summary>
        VC_USER_REPORT_CONFIG_FORM_ELEMENT_ID = 852,
        USER_REPORT_CONFIG_RV_AVAILABLE_REPORT_PAGES = 853,
        USER_REPORT_CONFIG_RV_SELECTED_REPORT_PAGES = 854,
        USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_SYNC_BUTTON = 855,
        USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_GRID = 856,
        USER_REPORT_CONFIG_RV_IPS_PORTFOLIO_GRID = 857,
        USER_REPORT_CONFIG_RV_CLIENT_INFORMATION_GRID = 858,
        USER_REPORT_CONFIG_RV_FACTOR_ANALYSIS_OPTIONS_CHECK_LISTS = 859,
        /// <summary>
        /// The return-view members take 860 to 887.
        /// </summary>
        AssetReturnGridView = 860,
        AssetReturnsListControl = 861,
        ReturnEstimateGridView = 862,
        AssetBetaGridView = 863,
        ActiveReturnTypeGridView = 864,
        ReturnTypeListBox = 865,
        ActiveReturnTypeTabControl = 866,
        UseHistoricalMLERadioGroup = 867,
        UseHistoricalMLEComboBox = 868,
        RollingFrequencyComboBox = 869,
        BlendReturnTypeOneCombo = 870,
        BlendReturnTypeTwoCombo = 871,
        BlendWeightConfidenceGridControl = 872,
        BlendReturnTypeOneCheckBox = 873,
        BlendReturnTypeTwoCheckBox = 874,
        ImpliedAnchorInstrumentCombo = 875,
        PooledRegressionMaximumGridSpin = 876,
        PooledRegressionMinimumGridSpin = 877,
        PooledRegressionInertiaGridSpin = 878,
        PooledRegressionInertiaListSpin = 879,
        UseAfterTaxReturnTypesCheckBoxGridView = 880,
        UseAfterTaxReturnTypesCheckBoxListControl = 881,
        ReturnViewsCustomLabelsListBox = 882,
        ReturnViewsCustomLabelsGrid = 883,
        ReturnViewsVisibilityListBox = 884,
        ReturnViewsVisibilityGrid = 885,
        ReturnViewsCommonMinDateRadioGroup = 886,
        ReturnViewsCommonMaxDateRadioGroup = 887,
        /// <summary>
        /// The eWPARB and eWPA members take 888 to 904.
        /// </summary>
        eWPARBPortfolioList = 888,
        eWPARBReportTypeList = 889,
        eWPARBReportTypeGroup = 890,
        eWPARBRiskGrid = 891,
        eWPARBSummaryGrid = 892,
        eWPARBSelectedPortfolioList = 893,
        eWPARBSelectedPortfolioSummaryGrid = 894,
        eWPARBSelectedPortfolioRiskGrid = 895,
        eWPARBThresholdTimeHorizon = 896,
        eWPARBThresholdProbability = 897,
        eWPARBPortfolioValue = 898,
        eWPARBIncrement = 899,
        eWPAAttribGrid = 900,
        eWPARiskBudgetGrid = 901,
        eWPARBSelectedPortfolioChart = 902,
        eWPARBChart = 903,
        eWPAChart = 904,
        /// <summary>
        /// The GUIElementIdRisk members take 905 to 943.
        /// </summary>
        GUIElementIdRiskViewAssetsGrid = 905,
        GUIElementIdRiskViewCorrelationsAssetsGrid = 906,
        GUIElementIdRiskViewOBAssetCombo = 907,
        GUIElementIdRiskAssetRiskEstimateGrid = 908,
        GUIElementIdRiskShowAfterTaxGrid = 909,
        GUIElementIdRiskShowAfterTaxList = 910,
        GUIElementIdRiskIBCorrelationsGrid = 911,
        GUIElementIdRiskAssetCorrelationsGrid = 912,
        GUIElementIdRiskViewRiskType = 913,
        GUIElementIdRiskViewRiskTypeList = 914,
        GUIElementIdRiskViewRiskTypeTab = 915,
        GUIElementIdRiskViewCorrelationsGrid = 916,
        GUIElementIdRiskViewCorrelationsPSDLabel = 917,
        GUIElementIdRiskDecayFactorSpinEditor = 918,
        GUIElementIdRiskHalfLifeFrequencyCombo = 919,
        GUIElementIdRiskDecayFactorHalflifeLabel = 920,
        GUIElementIdRiskVolHistMLERadioGroup = 921,
        GUIElementIdRiskVolHistMLERollingFrequencyCombo = 922,
        GUIElementIdRiskVolRollingFrequencyCombo = 923,
        GUIElementIdRiskVolHistTimeSpinEditor = 924,
        GUIElementIdRiskVolRollingTimeSpinEditor = 925,
        GUIElementIdRiskHalfLifeTimeSpinEditor = 926,
        GUIElementIdRiskVolHistPreEWMATimeSpinEditor = 927,
        GUIElementIdRiskOBAssetCombo = 928,
        GUIElementIdRiskOBOperatorCombo = 929,
        GUIElementIdRiskOBThresholdSpinEditor = 930,
        GUIElementIdRiskOBCombo = 931,
        GUIElementIdRiskOBRecessionsCombo = 932,
        GUIElementIdRiskTurbulenceChart = 933,
        GUIElementIdRiskTurbulencePercentileSpinEditor = 934,
        GUIElementIdRiskTurbulenceConsecutiveSpinEditor = 935,
        GUIElementIdRiskTurbulenceMinPerSpinEditor = 936,
        GUIElementIdRiskTurbulenceFrequencyCombo = 937,
        GUIElementIdRiskViewsCustomLabelsListBox = 938,
        GUIElementIdRiskViewsCustomLabelsGrid = 939,
        GUIElementIdRiskViewsVisibilityListBox = 940,
        GUIElementIdRiskViewsVisibilityGrid = 941,
        GUIElementIdRiskStatTestDateRadioButtonGroup = 942,
        GUIElementIdRiskStatTestDateMaxDateEditor = 943,
        /// <summary>
        /// The select-assets and get-data members take 944 to 950.
        /// </summary>
        SelectAssetsAvailableTimeSeries = 944,
        SelectAssetsSelectAssetsGrid = 945,
        GetDataActiveFrequencyListBox = 946,
        GetDataActiveFrequencyAvailableTimeSeriesGrid = 947,
        GetDataActiveFrequencySelectedAssetsGrid = 948,
        SelectDataSelectedAssetsPanel = 949,
        GetDataAvailableFrequencyListBox = 950,
        /// <summary>
        /// The GID_TAXES_ members take 951 to 956.
        /// </summary>
        GID_TAXES_GRID_SELECTED_ASSETS = 951,
        GID_TAXES_TAXWORKSHEET_ASSET_GRID = 952,
        GID_TAXES_TAX_RATE_TYPE_SELECTOR = 953,
        GID_TAXES_TAXWORKSHEET_GRID = 954,
        GID_TAXES_CUSTOM_QUALIFIED_DIVIDENDS_TAX_RATE_SPINEDIT = 955,
        GID_TAXES_CUSTOM_LONG_TERM_CAPITAL_GAINS_TAX_RATE_SPINEDIT = 956,
        /// <summary>
        /// The parameter and rule members take 957 to 965.
        /// </summary>
        eComboBoxSelectParametersList = 957,
        eSpinEditParametersTimeHorizon = 958,
        eSpinEditParametersFrequency = 959,
        eDateTimePickerDateSelector = 960,
        eListBoxRuleTypes = 961,
        ePropertyGridRuleTypes = 962,
        eGridControlRuleParameters = 963,
        eLabelRuleDescription = 964,
        eGridControlDefinedRules = 965,
        /// <summary>
        /// The ksXMLViewer members take 966 to 971.
        /// </summary>
        ksXMLViewerPortfoliosComponent = 966,
        ksXMLViewerAssetsComponent = 967,
        ksXMLViewerPortfolioAttributesComponent = 968,
        ksXMLViewerAssetAttributesComponent = 969,
        ksXMLViewerResumeRedraw = 970,
        ksXMLViewerScenarioPropertiesComponent = 971,
        /// <summary>
        /// The report-page members take 972 to 1020. Their names parallel the implicit Reports_
        /// members at 417 to 476, but the numbers are unrelated, so a switch on one set does not
        /// match the other.
        /// </summary>
        TGUIElementID_ReportPage = 972,
        TGUIElementID_ReportPage_PortfolioAttribute = 973,
        TGUIElementID_ReportPage_ClientInformation = 974,
        TGUIElementID_ReportPage_ReportParameter = 975,
        TGUIElementID_ReportPage_PortfolioLossValue = 976,
        TGUIElementID_ReportPage_PortfoliosPieChart = 977,
        TGUIElementID_ReportPage_IPSPortfolioPieChart = 978,
        TGUIElementID_ReportPage_PortfoliosChart = 979,
        TGUIElementID_ReportPage_TurbulenceChart = 980,
        TGUIElementID_ReportPage_PortfolioCumulativeReturnsChart = 981,
        TGUIElementID_ReportPage_PortfolioExpectedReturnAndRiskChart = 982,
        TGUIElementID_ReportPage_PortfolioStatisticsChart = 983,
        TGUIElementID_ReportPage_PortfolioAttributionsChart = 984,
        TGUIElementID_ReportPage_PercentileContributionsChart = 985,
        TGUIElementID_ReportPage_MonthlyAnnualizedReturnsChart = 986,
        TGUIElementID_ReportPage_WealthDistributionChart = 987,
        TGUIElementID_ReportPage_WealthChart = 988,
        TGUIElementID_ReportPage_WealthDistributionTulipChart = 989,
        TGUIElementID_ReportPage_WealthPotentialChart = 990,
        TGUIElementID_ReportPage_PortfolioTrackRecordChart = 991,
        TGUIElementID_ReportPage_EfficientFrontierChart = 992,
        TGUIElementID_ReportPage_Portfolios_PortfolioColumnsTable = 993,
        TGUIElementID_ReportPage_Portfolios_PortfolioRowsTable = 994,
        TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsTable = 995,
        TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsValueTable = 996,
        TGUIElementID_ReportPage_IPSPortfolios_PortfolioAllocationsTable = 997,
        TGUIElementID_ReportPage_Assets_AssetsTable = 998,
        TGUIElementID_ReportPage_Assets_EffectiveTaxRatesTable = 999,
        TGUIElementID_ReportPage_Assets_AssetKeyTable = 1000,
        TGUIElementID_ReportPage_Assets_CorrelationsMatrixTable = 1001,
        TGUIElementID_ReportPage_PortfolioStatisticsTable = 1002,
        TGUIElementID_ReportPage_PortfolioAttributionsTable = 1003,
        TGUIElementID_ReportPage_PercentileContributionsTable = 1004,
        TGUIElementID_ReportPage_MonthlyAnnualizedReturnsTable = 1005,
        TGUIElementID_ReportPage_WealthDistributionTable = 1006,
        TGUIElementID_ReportPage_CashInflowsTable = 1007,
        TGUIElementID_ReportPage_CashOutflowsTable = 1008,
        TGUIElementID_ReportPage_CashFlowsTable = 1009,
        TGUIElementID_ReportPage_PortfolioFactorAnalysisTable = 1010,
        /// <summary>
        /// The ten insert members repeat the implicit Reports_ layout: portfolio column inserts are
        /// 2 above their row inserts (1011 and 1013) and asset column inserts 3 above (1015 and
        /// 1018).
        /// </summary>
        TGUIElementID_ReportPage_PortfolioAttribute_Row_Insert = 1011,
        TGUIElementID_ReportPage_ReturnRiskRatio_Row_Insert = 1012,
        TGUIElementID_ReportPage_PortfolioAttribute_Column_Insert = 1013,
        TGUIElementID_ReportPage_ReturnRiskRatio_Column_Insert = 1014,
        TGUIElementID_ReportPage_AssetReturnEstimate_Row_Insert = 1015,
        TGUIElementID_ReportPage_AssetRiskEstimate_Row_Insert = 1016,
        TGUIElementID_ReportPage_AssetAttribute_Row_Insert = 1017,
        TGUIElementID_ReportPage_AssetReturnEstimate_Column_Insert = 1018,
        TGUIElementID_ReportPage_AssetRiskEstimate_Column_Insert = 1019,
        /// <summary>
        /// 1020 is the last value of the run that began at 596.
        /// </summary>
        TGUIElementID_ReportPage_AssetAttribute_Column_Insert = 1020,
        /// <summary>
        /// No member uses 1021 to 1068; the ec_ members resume at 1069 and end at 1080.
        /// </summary>
        ec_EF = 1069,
        ec_AO = 1070,
        /// <summary>
        /// ec_StartDate is 1071; the BusinessRule_ member in the same position is
        /// BusinessRule_StartAndEndDate at 564.
        /// </summary>
        ec_StartDate = 1071,
        ec_TimeHorizon = 1072,
        ec_TargetHorizon = 1073,
        ec_OptimalSolutionsMin = 1074,
        ec_OptimalSolutionsMax = 1075,
        ec_OptimizationState = 1076,
        ec_ActiveFrequency = 1077,
        ec_UseAfterTax = 1078,
        ec_InflationAdjustmentType = 1079,
        /// <summary>
        /// ec_SlopeA is 1080, the last ec_ value.
        /// </summary>
        ec_SlopeA = 1080,
        /// <summary>
        /// SelectedAssetAttributes is 1081, PortfolioType 1082, SelectedAssetCollection 1083 and
        /// PortfolioCollection 1084; PortfolioCollection and Portfolios (78) are different IDs.
        /// </summary>
        SelectedAssetAttributes = 1081,
        PortfolioType = 1082,
        SelectedAssetCollection = 1083,
        PortfolioCollection = 1084,
        /// <summary>
        /// The two Black-Litterman grid members are 1085 and 1086, separate from the implicit
        /// WFBlackLitterman_ members at 577 and 578.
        /// </summary>
        WFBlackLittermanViewsGridControl = 1085,
        WFBlackLittermanViewsGridControlScenario = 1086,
        /// <summary>
        /// The GUI_ELEMENT_FORM_CONSTRAINTS_ members take 1087 to 1104.
        /// </summary>
        GUI_ELEMENT_FORM_CONSTRAINTS_LISTBOX_ACTIONS = 1087,
        GUI_ELEMENT_FORM_CONSTRAINTS_GRID_MIN_MAX = 1088,
        GUI_ELEMENT_FORM_CONSTRAINTS_TEXTBOX_MIN = 1089,
        GUI_ELEMENT_FORM_CONSTRAINTS_TEXTBOX_MAX = 1090,
        GUI_ELEMENT_FORM_CONSTRAINTS_GRID_CONSTRAINTS = 1091,
        GUI_ELEMENT_FORM_CONSTRAINTS_TABCONTROL_SELECT_PARAMETERS = 1092,
        GUI_ELEMENT_FORM_CONSTRAINTS_GRID_PARAMETERS = 1093,
        GUI_ELEMENT_FORM_CONSTRAINTS_BUTTON_ADD_CONSTRAINT = 1094,
        GUI_ELEMENT_FORM_CONSTRAINTS_LABEL_CONSTRAINT_DESCRIPTION = 1095,
        GUI_ELEMENT_FORM_CONSTRAINTS_REPOSITORYCOMBOBOX_SELECTED_ASSETS = 1096,
        GUI_ELEMENT_FORM_CONSTRAINTS_REPOSITORYCOMBOBOX_GROUPS = 1097,
        GUI_ELEMENT_FORM_CONSTRAINTS_REPOSITORYCOMBOBOX_RELATIVE_GROUPS = 1098,
        GUI_ELEMENT_FORM_CONSTRAINTS_GRID_GROUPS = 1099,
        GUI_ELEMENT_FORM_CONSTRAINTS_GRID_ASSETS_FOR_GROUPS = 1100,
        GUI_ELEMENT_FORM_CONSTRAINTS_GRID_ASSETS_FOR_GROUPS_ADVANCED = 1101,
        GUI_ELEMENT_FORM_CONSTRAINTS_LABEL_CONSTRAINT_WORK_AREA_LEFT_TOP = 1102,
        GUI_ELEMENT_FORM_CONSTRAINTS_COMBOBOX_CONSTRAINT_TYPE = 1103,
        GUI_ELEMENT_FORM_CONSTRAINTS_COMBOBOX_CONSTRAINT_VALUE_TYPE = 1104,
        /// <summary>
        /// The TGUI_ETLPORTFOLIO_ members take 1105 to 1126.
        /// </summary>
        TGUI_ETLPORTFOLIO_NAVIGATION_LIST = 1105,
        TGUI_ETLPORTFOLIO_WEIGHTS = 1106,
        TGUI_ETLPORTFOLIO_SELECTEDETL = 1107,
        TGUI_ETLPORTFOLIO_ALLETL = 1108,
        TGUI_ETLPORTFOLIO_RISKMEASUREMENTMETHODS = 1109,
        TGUI_ETLPORTFOLIO_STATICUPDATE = 1110,
        TGUI_ETLPORTFOLIO_UPDATE = 1111,
        TGUI_ETLPORTFOLIO_SUBUPDATE = 1112,
        TGUI_ETLPORTFOLIO_METHODS = 1113,
        TGUI_ETLPORTFOLIO_METHODPARAMETERS = 1114,
        TGUI_ETLPORTFOLIO_SELECTEDDISPLAY = 1115,
        TGUI_ETLPORTFOLIO_PORTFOLIOVALUE = 1116,
        TGUI_ETLPORTFOLIO_VHORIZON = 1117,
        TGUI_ETLPORTFOLIO_PHORIZON = 1118,
        TGUI_ETLPORTFOLIO_VTHRESHOLD = 1119,
        TGUI_ETLPORTFOLIO_ATHRESHOLD = 1120,
        TGUI_ETLPORTFOLIO_RTHRESHOLD = 1121,
        TGUI_ETLPORTFOLIO_PORTFOLIOS = 1122,
        TGUI_ETLPORTFOLIO_STATICETL = 1123,
        TGUI_ETLPORTFOLIO_STATICWEIGHTS = 1124,
        TGUI_ETLPORTFOLIO_STATICOTHERETLS = 1125,
        TGUI_ETLPORTFOLIO_SELECTEDPORTFOLIO = 1126,
        /// <summary>
        /// The gE factor-analysis members take 1127 to 1148.
        /// </summary>
        gEPortfoliosListBox = 1127,
        gEFactorAnalysisPortfolioPanel = 1128,
        gESelectFactorAnalysisPanel = 1129,
        gERegressionAndFactorAnalysisType = 1130,
        gEFactorAnalysisType = 1131,
        gEFactorAnalysisAvailableRiskFactorsGrid = 1132,
        gESelectedFactors = 1133,
        gEFactorAnalysisAllPortfoliosGridMaster = 1134,
        gEFactorAnalysisAllPortfoliosGridDetail = 1135,
        gESelectAllPortfoliosForFactorAnalysisGridMaster = 1136,
        gESelectAllPortfoliosForFactorAnalysisGridDetail = 1137,
        gEPortfoliosPanel = 1138,
        gEFactorAnalysisAllAssetsGridMaster = 1139,
        gEFactorAnalysisAllAssetsGridDetail = 1140,
        gESelectAllAssetsForFactorAnalysisGridMaster = 1141,
        gESelectAllAssetsForFactorAnalysisGridDetail = 1142,
        gEFactorAnalysisSelectedPortfolioGrid = 1143,
        gESelectFactorAnalysisSelectedPortfolioGridMaster = 1144,
        gESelectFactorAnalysisSelectedPortfolioGridDetail = 1145,
        gEFactorAnalysisSelectedPortfolioPanel = 1146,
        gEFactorAnalysisAllPortfoliosPanel = 1147,
        gEFactorAnalysisAllAssetsPanel = 1148,
        /// <summary>
        /// The full-scale utility members take 1149 to 1168.
        /// </summary>
        comboBox_FullScaleOptimization_UtilityHorizon = 1149,
        listBox_FullScaleOptimization_UtilityTypes = 1150,
        tabControl_FullScaleOptimization_UtilityParameters = 1151,
        tabControl_FullScaleOptimization_UtilityDescriptions = 1152,
        edit_FullScaleOptimization_UtilityHorizon = 1153,
        edit_FullScaleOptimization_PowerCurvature = 1154,
        edit_FullScaleOptimization_KinkThreshold = 1155,
        edit_FullScaleOptimization_KinkRightCurvature = 1156,
        edit_FullScaleOptimization_KinkLeftSlope = 1157,
        edit_FullScaleOptimization_SThreshold = 1158,
        edit_FullScaleOptimization_SRightCurvature = 1159,
        edit_FullScaleOptimization_SLeftCurvature = 1160,
        edit_FullScaleOptimization_SShiftParameter = 1161,
        chart_FullScaleOptimizationUtilityCalc = 1162,
        listBox_FullScaleOptimization_PortfolioNames = 1163,
        grid_FullScaleOptimization_PortfolioWeights = 1164,
        listBox_FullScaleOptimization_Portfolios = 1165,
        grid_FullScaleOptimization_PortfolioWeightings = 1166,
        grid_FullScaleOptimization_PortfolioStatistics = 1167,
        grid_FullScaleOptimization_PortfolioAttributes = 1168,
        /// <summary>
        /// The summary, chart and parameter members take 1169 to 1198.
        /// </summary>
        PortfolioListbox = 1169,
        SummarySelectedPortfolioGrid = 1170,
        SummarySelectedPortfolioGridColumns = 1171,
        SummaryAllPortfolioGridColumns = 1172,
        SummaryAllPortfolioAttributeColumns = 1173,
        SummaryAllPortfolioAttributeEditColumns = 1174,
        HigherMomentsGridColumns = 1175,
        HigherMomentsGridEditColumns = 1176,
        ChartGridColumns = 1177,
        ChartGridSeries = 1178,
        ChartVarBinCount = 1179,
        ChartVarHorizonFrequency = 1180,
        ChartGridSeriesSettings = 1181,
        PanelVarUtilPeriodicityProb = 1182,
        PanelVarUtilPeriodicityVaR = 1183,
        PortfolioListboxSelected = 1184,
        SummarySelectedPortfolioGridScenario = 1185,
        SummarySelectedPortfolio = 1186,
        SummaryAllPortfolio = 1187,
        SummaryAllPortfolioAttributes = 1188,
        ChartAttributes = 1189,
        ChartAttributesPanel = 1190,
        PanelVarAnalysisType = 1191,
        PanelVarParameters = 1192,
        ParameterVarSamplePoLThresh = 1193,
        ParameterVarUtilPeriodicityProb = 1194,
        ParameterVarUtilityFunctionType = 1195,
        ParameterVarSampleVaRThresh = 1196,
        ParameterVarUtilPeriodicityVaR = 1197,
        ParameterVarPortfolioValue = 1198,
        /// <summary>
        /// The calculation and simulation controls take 1199 to 1215.
        /// </summary>
        ComboBox_CalculationType = 1199,
        Button_SimuateOptimize = 1200,
        ComboBox_SimulationMethod = 1201,
        CheckEdit_LockSimulationSeed = 1202,
        SpinEdit_NumberOfPaths = 1203,
        SpinEdit_TimeHorizon = 1204,
        Button_RunSimulationAndOptimization = 1205,
        ComboBox_MultiPeriodSimulationMethod = 1206,
        CheckEdit_LockSimulationSeedMultiPeriod = 1207,
        ContainerControl_NumberOfPaths = 1208,
        SpinEdit_NumberOfMultiPeriodPaths = 1209,
        ContainerControl_PathLength = 1210,
        SpinEdit_PathLength = 1211,
        SpinEdit_BlockSize = 1212,
        ContainerControl_BlockSizeMultiPeriod = 1213,
        ContainerControl_BlockSize = 1214,
        /// <summary>
        /// CheckEdit_PrintPageNumbers is 1215.
        /// </summary>
        CheckEdit_PrintPageNumbers = 1215,
        Text_TimeSeriesStatus = 1216,
        Grid_QuickSummaryMain = 1217,
        /// <summary>
        /// Grid_QuickSummaryMain is 1217, so each Grid_QuickSummaryPortfolioNN is 1217 plus NN,
        /// from 1218 for 01 to 1221 for 04.
        /// </summary>
        Grid_QuickSummaryPortfolio01 = 1218,
        Grid_QuickSummaryPortfolio02 = 1219,
        Grid_QuickSummaryPortfolio03 = 1220,
        Grid_QuickSummaryPortfolio04 = 1221,
        Text_CaseFileLocation = 1222,
        Form_MainForm = 1223,
        CheckEdit_ShowPortfolio1 = 1224,
        Grid_SelectAssets_AssetsSelected = 1225,
        Menu_Analysis = 1226,
        GUIMAIN_FILE_LOCKSIMULATION = 1227,
        GUIMAIN_VIEWPREFS_CALCULATIONTYPE = 1228,
        /// <summary>
        /// None is 1229, not 0: a default or zero-filled TGUIElementID reads as WFMain_ResetModel,
        /// so a test for no element has to compare with None by name.
        /// </summary>
        None = 1229,
        /// <summary>
        /// The home and history members take 1230 to 1245.
        /// </summary>
        NewTabDropdown = 1230,
        StartDateHome = 1231,
        Start_Date_Win_History = 1232,
        EndDateHome = 1233,
        End_Date_Win_History = 1234,
        BaseCurrencyHome = 1235,
        AdjustInflation = 1236,
        TimeHorizonInvestment = 1237,
        TimeHorizonAnnuity = 1238,
        TimeSeriesAfterTaxChecked = 1239,
        MarketPortfolioDropdown = 1240,
        CustomMarketPortfolio = 1241,
        /// <summary>
        /// The eid members take 1242 to 1245.
        /// </summary>
        eidMarketPortfolioName = 1242,
        eidPortfoliosTableMktWeights = 1243,
        eidButtonMarketPortfolioOK = 1244,
        eidButtonMarketPortfolioCancel = 1245,
        /// <summary>
        /// No member uses 1246; gePortfoliosList is 1247.
        /// </summary>
        gePortfoliosList = 1247,
        gePortfoliosListSelectedPortfolio = 1248,
        /// <summary>
        /// The four gePLMin members take 1249 to 1252.
        /// </summary>
        gePLMinReturn = 1249,
        gePLMinRisk = 1250,
        gePLMinTrackingError = 1251,
        gePLMinTrackingError2 = 1252,
        geAssetList = 1253,
        geAssetListCaption = 1254,
        geWeightsList = 1255,
        geAssetWeightsConstraints = 1256,
        geAssetCurrentWeight = 1257,
        geOptimizationsButton = 1258,
        geEfficientFrontierGraphPanel = 1259,
        geEfficientFrontierGraphResultIndex = 1260,
        geEfficientFrontierGraph = 1261,
        geEfficientFrontierGraphCurrentCaption = 1262,
        geSavedOptimalPortfolioCount = 1263,
        geOptimalPortfolioTempID = 1264,
        geEfficientFrontierSeriesSelected = 1265,
        /// <summary>
        /// The eight Range members take 1266 to 1273, Maximum before Minimum. The Value members at
        /// 1274 to 1281 keep that order, each 8 above its Range member, and the RangeValue members
        /// at 1290 to 1297 each sit 24 above.
        /// </summary>
        gePLMaxReturnRange = 1266,
        gePLMinReturnRange = 1267,
        gePLMaxRiskRange = 1268,
        gePLMinRiskRange = 1269,
        gePLMaxTrackingErrorRange = 1270,
        gePLMinTrackingErrorRange = 1271,
        gePLMaxTrackingErrorTwoRange = 1272,
        gePLMinTrackingErrorTwoRange = 1273,
        gePLMaxReturnValue = 1274,
        gePLMinReturnValue = 1275,
        gePLMaxRiskValue = 1276,
        gePLMinRiskValue = 1277,
        gePLMaxTrackingValue = 1278,
        gePLMinTrackingValue = 1279,
        gePLMaxTrackingTwoValue = 1280,
        gePLMinTrackingTwoValue = 1281,
        gePLChart = 1282,
        geMVPointChart = 1283,
        gePLTEPointChart = 1284,
        gePLTEChart = 1285,
        gePLTE2PointChart = 1286,
        gePLTE2Chart = 1287,
        gePLIterativeMVPointChart = 1288,
        gePLIterativeMVChart = 1289,
        /// <summary>
        /// gePLMaxReturnRangeValue is 1290, which is 24 above gePLMaxReturnRange (1266).
        /// </summary>
        gePLMaxReturnRangeValue = 1290,
        gePLMinReturnRangeValue = 1291,
        gePLMaxRiskRangeValue = 1292,
        gePLMinRiskRangeValue = 1293,
        gePLMaxTrackingErrorRangeValue = 1294,
        gePLMinTrackingErrorRangeValue = 1295,
        gePLMaxTrackingError2RangeValue = 1296,
        gePLMinTrackingError2RangeValue = 1297,
        /// <summary>
        /// geOptimizeGraphOptimize is 1298; the three RangeGraphValue members take 1299 to 1301.
        /// </summary>
        geOptimizeGraphOptimize = 1298,
        gePLMinReturnRangeGraphValue = 1299,
        gePLMinRiskRangeGraphValue = 1300,
        gePLMinTrackingErrorRangeGraphValue = 1301,
        /// <summary>
        /// The kguie members take 1302 to 1320.
        /// </summary>
        kguiePortfolioAttributesPortfolioList = 1302,
        kguiePortfolioAttributesWeightsGrid = 1303,
        kguiePortfolioAttributesGrid = 1304,
        kguiePortfolioAttributesSummaryWeightsGrid = 1305,
        kguiePortfolioAttributesSummaryGrid = 1306,
        kguiePortfolioAttributesAvailablePortfolioList = 1307,
        kguiePortfolioAttributesSelectedPortfolioPanel = 1308,
        kguiePortfolioAttributesAssetWeightsGrid = 1309,
        kguiePortfolioAttributesPortfolioAttributesGrid = 1310,
        kguiePortfolioAttributesWeightsChart = 1311,
        kguiePortfolioAttributesAbsoluteAssetWeightsGrid = 1312,
        kguiePortfolioAttributesAbsoluteAttributesGrid = 1313,
        kguiePortfolioAttributesPortfolioAttributesDisplayedAttributesGrid = 1314,
        kguiePortfolioAttributesPortfolioAttributesAvailableAttributesGrid = 1315,
        kguiePortfolioAttributesAbsoluteDisplayedAttributesGrid = 1316,
        kguiePortfolioAttributesAbsoluteAvailableAttributesGrid = 1317,
        kguiePortfolioAttributesCustomizeAttributesPanel = 1318,
        kguiePortfolioAttributesAvailableAttributesGrid = 1319,
        kguiePortfolioAttributesShowAttributeCheckbox = 1320,
        /// <summary>
        /// The featured-portfolio and report-page members take 1321 to 1329.
        /// </summary>
        eFeaturedPortfolioListControl = 1321,
        eAvailableReportPagesControl = 1322,
        eSelectedReportPagesControl = 1323,
        eAddFeaturedPortfoliosBarItem = 1324,
        eFeaturedPortfolioGridControl = 1325,
        eSetIPSPortfolioBarItem = 1326,
        eClientInformationGridControl = 1327,
        eReportPageOptionsControl = 1328,
        eFeaturedPortfolioRemoveBarItem = 1329,
        /// <summary>
        /// The ID_ members take 1330 to 1357.
        /// </summary>
        ID_OptimizationAssetsHeader = 1330,
        ID_OptimizationAssetsList = 1331,
        ID_OptimizationBetaHeader = 1332,
        ID_BLViewReturns = 1333,
        ID_OptimizationExpectedReturnsHeader = 1334,
        ID_OptimizationExpectedReturnsTypesHeader = 1335,
        ID_OptimizationExpectedReturnsParametersHeader = 1336,
        ID_HistoricalReturnType = 1337,
        ID_BlendedReturnFrequency = 1338,
        ID_ReturnSeriesFrequency = 1339,
        ID_BlendedReturnTypeOne = 1340,
        ID_BlendedReturnTypeTwo = 1341,
        ID_BLViewConfidence = 1342,
        /// <summary>
        /// ID_BlendedReturnTypeOneOLD (1343) and ID_BlendedReturnTypeTwoOLD (1344) are each 3 above
        /// ID_BlendedReturnTypeOne (1340) and ID_BlendedReturnTypeTwo (1341).
        /// </summary>
        ID_BlendedReturnTypeOneOLD = 1343,
        ID_BlendedReturnTypeTwoOLD = 1344,
        ID_EquilibriumAnchorInstrument = 1345,
        ID_RiskAversionAversion = 1346,
        ID_RiskAversionExpectedReturn = 1347,
        ID_EquilibriumRiskFreeRate = 1348,
        ID_EquilibriumMarketReturn = 1349,
        ID_ReturnsViewsConfidence = 1350,
        ID_OptimizationExpectedReturnsShortLabel = 1351,
        ID_OptimizationExpectedReturnsRowColor = 1352,
        ID_ReturnsViews = 1353,
        ID_OptimizationExpectedReturnsDeleteAssetsFlag = 1354,
        ID_ReturnsPriors = 1355,
        ID_HistoricalReturnFrequency = 1356,
        ID_HistoricalLowFrequency = 1357,
        /// <summary>
        /// The kUIElementRisk members take 1358 to 1396.
        /// </summary>
        kUIElementRiskDataGrid = 1358,
        kUIElementRiskCorrelationDataGrid = 1359,
        kUIElementRiskSeriesThresholdAssetList = 1360,
        kUIElementRiskDataNotFound = 1361,
        kUIElementRiskCorrelationDataNotFound = 1362,
        kUIElementRiskScenarioDataGrid = 1363,
        kUIElementRiskDataType = 1364,
        kUIElementRiskMethodology = 1365,
        kUIElementRiskScenarioCorrelationDataGrid = 1366,
        kUIElementRiskPSD = 1367,
        kUIElementRiskExponentialDecayRate = 1368,
        kUIElementRiskExponentialRegime = 1369,
        kUIElementRiskExponentialHalfLife = 1370,
        kUIElementRiskUseHistoricalMLE = 1371,
        kUIElementRiskHistoricalDurable = 1372,
        kUIElementRiskHistoricalNondurable = 1373,
        kUIElementRiskQuietThreshold = 1374,
        kUIElementRiskBlendRegimeThreshold = 1375,
        kUIElementRiskBlendRegimeProbability = 1376,
        kUIElementRiskTurbulentThreshold = 1377,
        kUIElementRiskSeriesThresholdSecurityName = 1378,
        kUIElementRiskSeriesThresholdOperator = 1379,
        kUIElementRiskSeriesThresholdValue = 1380,
        kUIElementRiskSeriesThresholdValueType = 1381,
        kUIElementRiskSeriesThresholdValueLimit = 1382,
        kUIElementRiskDataTypeSelector = 1383,
        kUIElementRiskMethodologyType = 1384,
        kUIElementRiskTurbulence = 1385,
        kUIElementRiskNoData = 1386,
        kUIElementRiskQuietRegimeSelector = 1387,
        kUIElementRiskBlendRegimeSelector = 1388,
        kUIElementRiskTurbulentRegimeSelector = 1389,
        kUIElementRiskOverrideCorrelationPanel = 1390,
        kUIElementRiskOverrideMethodologyType = 1391,
        kUIElementRiskPasteRiskDataToViews = 1392,
        kUIElementRiskPasteCorrelationDataToViews = 1393,
        kUIElementRiskPasteRiskAndCorrelationDataToViews = 1394,
        kUIElementRiskEMWAAverageOption = 1395,
        kUIElementRiskLowFreqDecayOption = 1396,
        /// <summary>
        /// The eGUIObject members take 1397 to 1413.
        /// </summary>
        eGUIObject_Portfolio_ListBox = 1397,
        eGUIObject_RiskBudgetsMethod = 1398,
        eGUIObject_RiskBudgets_IncrementGroup = 1399,
        eGUIObject_RiskBudgetGrid_FactorLevelResults = 1400,
        eGUIObject_RiskBudgetChart_FactorLevelResults = 1401,
        eGUIObject_AttributeSummaryGrid_FactorLevelResults = 1402,
        eGUIObject_RiskBudgets_PortfolioListBox = 1403,
        eGUIObject_RiskBudgets_AttributeSummaryGrid = 1404,
        eGUIObject_RiskBudgets_FactorLevelGrid = 1405,
        eGUIObject_RiskBudgets_FactorLevelChart = 1406,
        eGUIObject_AttributeSummary_SummaryGrid = 1407,
        eGUIObject_RiskBudgetsResults_FactorLevelGrid = 1408,
        eGUIObject_RiskBudgetResults_FactorLevelChart = 1409,
        eGUIObject_Parameters_TimeHorizon = 1410,
        eGUIObject_Parameters_ProbabilityThreshold = 1411,
        eGUIObject_Parameters_PortfolioValue = 1412,
        eGUIObject_Parameters_Increment = 1413,
        /// <summary>
        /// The gui_ tax members take 1414 to 1419.
        /// </summary>
        gui_colUnrealizedGains = 1414,
        gui_colEffectiveTaxRates = 1415,
        gui_SpnQualifiedDividendsTaxRate = 1416,
        gui_SpnLongTermGainsTaxRate = 1417,
        gui_listBox_TaxTypes = 1418,
        gui_gridView_Taxes = 1419,
        /// <summary>
        /// The kguiWealthAnalysis members take 1420 to 1475.
        /// </summary>
        kguiWealthAnalysisPortfolios = 1420,
        kguiInflationAdjustmentInstrument = 1421,
        kguiWealthAnalysisParameters = 1422,
        kguiWealthAnalysisTargetHorizon = 1423,
        kguiWealthAnalysisPotentialTargetHorizon = 1424,
        kguiWealthAnalysisTargetWealthProbabilityHorizon = 1425,
        kguiWealthAnalysisTargetWealth = 1426,
        kguiWealthAnalysisWealthConfidence = 1427,
        kguiWealthAnalysisShowReaResults = 1428,
        kguiWealthAnalysisInflationAdjustmentType = 1429,
        kguiWealthAnalysisInflationAdjustmentInstrument = 1430,
        kguiWealthAnalysisInflationAdjustmentRate = 1431,
        kguiWealthAnalysisInflationAdjustmentRateLabel = 1432,
        kguiWealthAnalysisInflationAdjustmentInstrumentLabel = 1433,
        kguiWealthAnalysisInflationInstrument = 1434,
        kguiWealthAnalysisInflationRate = 1435,
        kguiWealthAnalysisSelectedPortfolios = 1436,
        kguiWealthAnalysisType = 1437,
        kguiWealthAnalysisDefinedWealthRules = 1438,
        kguiWealthAnalysisDefinedWealthRuleHeader = 1439,
        kguiWealthAnalysisDefinedWealthRuleDeleteButton = 1440,
        kguiWealthAnalysisDefinedWealthRulePanel = 1441,
        kguiWealthAnalysisPanel = 1442,
        kguiWealthAnalysisDefinedWealthHideRulesButton = 1443,
        kguiWealthAnalysisDistributionChartControl = 1444,
        kguiWealthAnalysisLowerBounds = 1445,
        kguiWealthAnalysisUpperBounds = 1446,
        kguiWealthAnalysisDistributionChartPanel = 1447,
        kguiWealthAnalysisProbabilityChartPanel = 1448,
        kguiWealthAnalysisWealthPotentialChartPanel = 1449,
        kguiWealthAnalysisTulipChartPanel = 1450,
        kguiWealthAnalysisProbabilityChartControl = 1451,
        kguiWealthAnalysisPotentialChartControl = 1452,
        kguiWealthAnalysisTulipChartControl = 1453,
        kguiWealthAnalysisDistributionChart = 1454,
        kguiWealthAnalysisProbabilityChart = 1455,
        kguiWealthAnalysisWealthPotentialChart = 1456,
        kguiWealthAnalysisTulipChart = 1457,
        kguiWealthAnalysisDistributionDataGrid = 1458,
        kguiWealthAnalysisProbabilityDataGrid = 1459,
        kguiWealthAnalysisPotentialDataGrid = 1460,
        kguiWealthAnalysisTulipDataGrid = 1461,
        kguiWealthAnalysisDistributionDataTable = 1462,
        kguiWealthAnalysisProbabilityDataTable = 1463,
        kguiWealthAnalysisPotentialDataTable = 1464,
        kguiWealthAnalysisTulipDataTable = 1465,
        kguiWealthAnalysisDataTablePanel = 1466,
        kguiWealthAnalysisProbabilityData = 1467,
        kguiWealthAnalysisPotentialData = 1468,
        kguiWealthAnalysisTulipData = 1469,
        kguiWealthAnalysisCashFlowSchedulePanel = 1470,
        kguiWealthAnalysisGainDisplay = 1471,
        kguiWealthAnalysisValues = 1472,
        kguiWealthAnalysisCummulativeImpactPanel = 1473,
        kguiWealthAnalysisDetailValues = 1474,
        kguiWealthAnalysisPortfolioSelector = 1475,
        /// <summary>
        /// The guiWPAMgr members take 1476 to 1488.
        /// </summary>
        guiWPAMgrWealthConfigurationFormParameterGridView = 1476,
        guiWPAMgrWealthConfigurationDefinedWealthRulesDataGridView = 1477,
        guiWPAMgrWealthConfigurationFormInvestmentHorizon = 1478,
        guiWPAMgrWealthConfigurationFormEffectiveStartDate = 1479,
        guiWPAMgrWealthConfigurationFormCashFlowRuleTypesListBox = 1480,
        guiWPAMgrWealthConfigurationFormCashFlowRuleParametersGridView = 1481,
        guiWPAMgrWealthConfigurationFormAddRule = 1482,
        guiWPAMgrWealthConfigurationFormDefinedWealthRulesLabel = 1483,
        guiWPAMgrWealthConfigurationFormDefinedWealthRulesGridView = 1484,
        guiWPAMgrWealthConfigurationFormXMLLoadOpenFileDialog = 1485,
        guiWPAMgrWealthConfigurationFormXMLSaveFileDialog = 1486,
        guiWPAMgrWealthConfigurationFormAddRuleButton = 1487,
        guiWPAMgrWealthConfigurationFormUpdateRuleButton = 1488,
        /// <summary>
        /// The constraint-form members take 1489 to 1506.
        /// </summary>
        eListBox_ConstraintsActions = 1489,
        eGrid_MinMaxDiversifier = 1490,
        eGrid_MinMaxTacicalAssetAllocator = 1491,
        eGrid_MinMaxMarketNeutralAssetAllocator = 1492,
        eGrid_Constraints = 1493,
        eTabControl_ConstraintsParameters = 1494,
        eGrid_ConstraintsParameters = 1495,
        eButton_ConstraintAddConstraint = 1496,
        eLabel_ConstraintDescription = 1497,
        eComboBox_ConstraintAssetIDParameters = 1498,
        eComboBox_ConstraintGroupIDParameters = 1499,
        eComboBox_ConstraintRelativeGroupIDParameters = 1500,
        eGrid_Groups = 1501,
        eGrid_AssetCategoryGroupAssetSelection = 1502,
        eGrid_AssetCategoryGroupDefinition = 1503,
        eSelect_ConstraintsBusinessUnit = 1504,
        eSelect_ConstraintsInvestmentPolicy = 1505,
        eListBox_HowConstraintsShouldBehaveActivePolicyBU = 1506,
        /// <summary>
        /// The guiExposureToLoss members take 1507 to 1531.
        /// </summary>
        guiExposureToLossPortfolioListbox = 1507,
        guiExposureToLossPortfolioWeightsGridView = 1508,
        guiExposureToLossPortfolioETLGridView = 1509,
        guiExposureToLossPortfoliosETLGridView = 1510,
        guiExposureToLossPortfoliosETLGridChart = 1511,
        guiExposureToLossSelectedPortfolioETLGridChart = 1512,
        guiExposureToLossPortfolioETLChart = 1513,
        guiExposureToLossSelectedPortfolioETLChart = 1514,
        guiExposureToLossMethodListbox = 1515,
        guiExposureToLossParameterFrame = 1516,
        guiExposureToLossSelectedPortfolioETLGridView = 1517,
        guiExposureToLossPortfolioValue = 1518,
        guiExposureToLossVaRInvestmentHorizon = 1519,
        guiExposureToLossPoLInvestmentHorizon = 1520,
        guiExposureToLossPoGInvestmentHorizon = 1521,
        guiExposureToLossVaRThreshold = 1522,
        guiExposureToLossPoLAbsoluteThreshold = 1523,
        guiExposureToLossPoLRelativeThreshold = 1524,
        guiExposureToLossPoGAbsoluteThreshold = 1525,
        guiExposureToLossPoGRelativeThreshold = 1526,
        guiExposureToLossPortfolioSelectListbox = 1527,
        guiExposureToLossPortfolioETLGridViewRow = 1528,
        guiExposureToLossPortfolioWeightsGridViewRow = 1529,
        guiExposureToLossPortfoliosETLGridColumn = 1530,
        guiExposureToLossPortfolioSelectPanel = 1531,
        /// <summary>
        /// The factor-analysis scenario members take 1532 to 1552.
        /// </summary>
        eSelectedFactorAnalysisScenarioPortfolioID = 1532,
        eSelectedFactorAnalysisScenarioPortfolioDetails = 1533,
        ePortfolioDetailsScenario = 1534,
        eSelectedFactorAnalysisScenarioRegressionType = 1535,
        eSelectedFactorAnalysisScenarioFactorAnalysisType = 1536,
        eRiskFactors = 1537,
        eUseAsRiskFactorScenario = 1538,
        eFactorAnalysisPortfoliosList = 1539,
        eFactorAnalysisIntColumnScenario = 1540,
        eFactorAnalysisStringColumnScenario = 1541,
        eFactorAnalysisAddPortfolioScenario = 1542,
        eAssetsList = 1543,
        eFactorAnalysisAssetsList = 1544,
        ePortfolioExtraColumnScenario = 1545,
        ePortfolioStringColumnScenario = 1546,
        eFactorAnalysisScenario = 1547,
        eFactorAnalysisSelectedPortfolioStringColumnScenario = 1548,
        eFactorAnalysisSelectedPortfolioIntColumnScenario = 1549,
        eSelectedPortfolioDetailsPanel = 1550,
        eAllPortfoliosPanel = 1551,
        eAssetListPanel = 1552,
        /// <summary>
        /// SimulationButton is 1553; no member uses 1554, and SimulationLockFactors is 1555.
        /// </summary>
        SimulationButton = 1553,
        SimulationLockFactors = 1555,
        /// <summary>
        /// TimeHorizon is 1556; WFMain_SimulationTimeHorizon (21), SpinEdit_TimeHorizon (1204) and
        /// ec_TimeHorizon (1072) are different IDs.
        /// </summary>
        TimeHorizon = 1556,
        /// <summary>
        /// The Bayesian members take 1557 to 1566.
        /// </summary>
        BayesianSimulationButton = 1557,
        BayesianSimulationType = 1558,
        BayessianSimulationLockFactors = 1559,
        BayesianNumberOfPathsContainer = 1560,
        BayesianNumberOfPaths = 1561,
        BayesianTimeHorizonContainer = 1562,
        BayesianTimeHorizon = 1563,
        BayesianBlockSizeTraining = 1564,
        BayesianBlockSizeContainer = 1565,
        BayesianBlockSizeTestingContainer = 1566,
        /// <summary>
        /// PrintPageNumbers is 1567; WFMain_PrintPageNumbers (33), CheckEdit_PrintPageNumbers
        /// (1215) and Button_PrintPageNumbers (1592) are separate values.
        /// </summary>
        PrintPageNumbers = 1567,
        /// <summary>
        /// StatusMessage is 1568, and the single-word members after it run to
        /// FactorAnalyticsComboBox at 1576. Status is -1 and is a different member.
        /// </summary>
        StatusMessage = 1568,
        Covariance = 1569,
        Assets = 1570,
        Constraints = 1571,
        Taxes = 1572,
        CaseFile = 1573,
        ModelIsNew = 1574,
        HoldingsReportSubForm = 1575,
        FactorAnalyticsComboBox = 1576,
        /// <summary>
        /// The eDP and eCP members take 1577 to 1588, with the eCP order following the WFMain_
        /// parameters from BaseCurrency to the market portfolio.
        /// </summary>
        eDPStart = 1577,
        eDPEnd = 1578,
        eCPBaseCurrency = 1579,
        eCPAdjustForInflation = 1580,
        eCPRiskFreeRate = 1581,
        eCPMarketReturn = 1582,
        eCPInflationRate = 1583,
        eCPInvestmentHorizon = 1584,
        eCPAnnuityHorizon = 1585,
        eCPPortfolioValue = 1586,
        eCPUseAfterTax = 1587,
        eCPUseZenrifenMarketPortfolio = 1588,
        /// <summary>
        /// The simulation controls here take 1589 to 1593.
        /// </summary>
        SpinEdit_SimulationPathsRun = 1589,
        SpinEdit_SimulationTimeHorizon = 1590,
        ComboBox_SimulationType = 1591,
        Button_PrintPageNumbers = 1592,
        Button_LockSimulationSeed = 1593,
        /// <summary>
        /// The GUI-prefixed upper-case members take 1594 to 1610.
        /// </summary>
        GUICOMBOBOX_BOXWHISKER_TIMESTEP = 1594,
        GUICRIBBON_NEW = 1595,
        GUICALENDAR_STARTDATE = 1596,
        GUIMARKETDIALOG_STARTDATE = 1597,
        GUICALENDAR_ENDDATE = 1598,
        GUIMARKETDIALOG_ENDDATE = 1599,
        GUICOMBOBOX_BASE_CURRENCY = 1600,
        GUICHECKBOX_ADJUST_FOR_INFLATION = 1601,
        GUISPINEDIT_RISK_FREE_RATE = 1602,
        GUISPINEDIT_MARKET_RETURN = 1603,
        GUISPINEDIT_INFLATION_RATE = 1604,
        GUISPINEDIT_INVESTMENT_HORIZON = 1605,
        GUISPINEDIT_ANNUITY_HORIZON = 1606,
        GUISPINEDIT_PORTFOLIO_VALUE = 1607,
        GUICHECKBOX_USE_AFTER_TAX = 1608,
        GUICOMMAND_ZENRIFEN_MARKET_PORTFOLIO = 1609,
        GUICOMMAND_CUSTOM_MARKET_PORTFOLIO = 1610,
        /// <summary>
        /// The kForm members take 1611 to 1615.
        /// </summary>
        kFormMarketPortfolioOptionCheckEdit = 1611,
        kFormMarketPortfolioGrid = 1612,
        kFormMarketPortfolioOkButton = 1613,
        kFormMarketPortfolioCancelButton = 1614,
        kFormMainEstimationThirdPartyOption = 1615,
        /// <summary>
        /// The MPortfolioOptimization range members take 1616 to 1623 in the order Risk, TE,
        /// Return, TE2, Minimum before Maximum. This differs from the Return, Risk, TE, TE2 order
        /// used by the WFOptimization_ members.
        /// </summary>
        MPortfolioOptimization_MinimumRiskRange = 1616,
        MPortfolioOptimization_MaximumRiskRange = 1617,
        MPortfolioOptimization_MinimumTrackingErrorRange = 1618,
        MPortfolioOptimization_MaximumTrackingErrorRange = 1619,
        MPortfolioOptimization_MinimumReturnRange = 1620,
        MPortfolioOptimization_MaximumReturnRange = 1621,
        MPortfolioOptimization_MinimumTrackingError2Range = 1622,
        MPortfolioOptimization_MaximumTrackingError2Range = 1623,
        /// <summary>
        /// MPortfolioOptimization_Portfolios is 1624, and the two members after it are 1625 and
        /// 1626.
        /// </summary>
        MPortfolioOptimization_Portfolios = 1624,
        MPortfolioOptimization_EfficientFrontier = 1625,
        MPortfolioOptimization_SaveOptimalPortfolioAs = 1626,
        /// <summary>
        /// The gi members take 1627 to 1682.
        /// </summary>
        giPortfolioList = 1627,
        giAvailablePortfolios = 1628,
        giPoptimizationType = 1629,
        giPOptimizationFilterBothMVPortfolios = 1630,
        giPOptimizationFilterMVRiskPortfolio = 1631,
        giPOptimizationFilterMVTrackingErrorPortfolio = 1632,
        giPOptimizationFilterMTVariancePortfolio = 1633,
        giPortfolioOptimizationAssetAttributes = 1634,
        giPortfolioOptimizationAttributes = 1635,
        giSecondaryExposureGridSet = 1636,
        giAssetWeightsConstraints = 1637,
        giPrimaryExposureGridSet = 1638,
        giAssetWeightsCalculators = 1639,
        giEfficientFrontier = 1640,
        giPortfolioOptimization = 1641,
        giOptimalPortfolio = 1642,
        giOptimalPortfolioWeights = 1643,
        giOptimalPortfolioCount = 1644,
        giSearchPortfolio = 1645,
        giEfficientFrontierPortfolio = 1646,
        giMVMinimumReturn = 1647,
        giMVMinimumReturnFilter = 1648,
        giMVMinimumRisk = 1649,
        giMVMinimumRiskFilter = 1650,
        giMVTrackingError = 1651,
        giMVTrackingErrorFilter = 1652,
        giMTVariance = 1653,
        giMTVarianceFilter = 1654,
        /// <summary>
        /// The gi limit members take 1655 to 1662 in the order Return, Risk, TE, TE two, Minimum
        /// before Maximum.
        /// </summary>
        giMinimumReturnLimit = 1655,
        giMaximumReturnLimit = 1656,
        giMinimumRiskLimit = 1657,
        giMaximumRiskLimit = 1658,
        giMinimumTrackingErrorLimit = 1659,
        giMaximumTrackingErrorLimit = 1660,
        giMinimumTrackingErrorLimit_Two = 1661,
        giMaximumTrackingErrorLimit_Two = 1662,
        giAssetProxies = 1663,
        giAssetPricingModels = 1664,
        giPortfolioRequiredReturns = 1665,
        giPortfolioRequiredRisks = 1666,
        /// <summary>
        /// The four series members take 1667 to 1670, and the filter and portfolio pairs after them
        /// run 1671 to 1678.
        /// </summary>
        giMVPortfolioSeries = 1667,
        giMVRiskPortfolioSeries = 1668,
        giMVTrackingErrorPortfolioSeries = 1669,
        giMTVariancePortfolioSeries = 1670,
        giMVPortfolioFilter = 1671,
        giMVPortfolio = 1672,
        giMVRiskPortfolioFilter = 1673,
        giMVRiskPortfolio = 1674,
        giMVTrackingErrorPortfolioFilter = 1675,
        giMVTrackingErrorPortfolio = 1676,
        giMTVariancePortfolioFilter = 1677,
        giMTVariancePortfolio = 1678,
        giPortfolioOptimizationCalculators = 1679,
        giMVPortfolioFilterCalculator = 1680,
        giMVRiskPortfolioFilterCalculator = 1681,
        giMVTrackingErrorPortfolioFilterCalculator = 1682,
        /// <summary>
        /// The FormPortfolioAttributes members take 1683 to 1701.
        /// </summary>
        FormPortfolioAttributesListBoxObserver = 1683,
        FormPortfolioAttributesPortfolioWeightsGridObserver = 1684,
        FormPortfolioAttributesPortfolioAttributesGridObserver = 1685,
        FormPortfolioAttributesAbsoluteAllocationsGridObserver = 1686,
        FormPortfolioAttributesAbsoluteAttributesGridObserver = 1687,
        FormPortfolioAttributesListBox = 1688,
        FormPortfolioAttributesSelectedPortfolioPanel = 1689,
        FormPortfolioAttributesPortfolioWeightsGrid = 1690,
        FormPortfolioAttributesPortfolioAttributesGrid = 1691,
        FormPortfolioAttributesAllocationsChart = 1692,
        FormPortfolioAttributesAbsoluteAllocationsGrid = 1693,
        FormPortfolioAttributesAbsoluteAttributesGrid = 1694,
        FormPortfolioAttributeRetrieveSortingForPortfolioAttributes = 1695,
        RetrieveSortingFormPortfolioAttributeNonComparisonPortfolioAttributes = 1696,
        FormPortfolioAttributeRetrieveSortingForComparisonAbsoluteAttributes = 1697,
        FormPortfolioAttributeRetrieveSortingForNonComparisonAbsoluteAttributes = 1698,
        FormPortfolioAttributesRelativeAttributesGrid = 1699,
        FormPortfolioAttributesRelativeAllocationsGrid = 1700,
        FormPortfolioAttributesRelativeAttributesGrid_2 = 1701,
        /// <summary>
        /// The report list, grid and button members take 1702 to 1710.
        /// </summary>
        ListFeaturedPortfolios = 1702,
        ListAvailableReportPages = 1703,
        ListSelectedReportPages = 1704,
        ButtonAddPortfolios = 1705,
        GridAvailablePortfolios = 1706,
        GridAvailableIPSPortfolios = 1707,
        GridClientInformation = 1708,
        FactorAnalysisOptions = 1709,
        ButtonRemovePortfolios = 1710,
        /// <summary>
        /// The gui_ return members take 1711 to 1738.
        /// </summary>
        gui_GRID_ExpectedReturnAnnualized = 1711,
        gui_COMBO_ImpliedAnchorInstrument_Items = 1712,
        gui_GRID_ExpectedReturnAnnualized_IsActive = 1713,
        gui_GRID_ExpectedReturn_Restart = 1714,
        gui_GRID_ExpectedReturn = 1715,
        gui_LIST_ReturnTypes = 1716,
        gui_TAB_Return = 1717,
        gui_RADIO_UseHistoricalMLE = 1718,
        gui_COMBO_LowFrequency = 1719,
        gui_COMBO_RollingInterval = 1720,
        gui_COMBO_BlendTypeOne = 1721,
        gui_COMBO_BlendTypeTwo = 1722,
        gui_GRID_ExpectedReturn_Confidence = 1723,
        gui_COMBO_BlendTypeOne_Items = 1724,
        gui_COMBO_BlendTypeTwo_Items = 1725,
        gui_COMBO_ImpliedAnchorInstrument = 1726,
        gui_ValueEdit_RiskAversion = 1727,
        gui_ValueEdit_ExpectedReturn = 1728,
        gui_ValueEdit_RiskFreeRate = 1729,
        gui_ValueEdit_MarketReturn = 1730,
        gui_GRID_ExpectedReturnAnnualized_HasReturnViews = 1731,
        gui_GRID_ExpectedReturnAnnualized_ReturnViewsName = 1732,
        gui_GRID_ExpectedReturnAnnualized_ReturnTypes = 1733,
        gui_GRID_ExpectedReturn_Visible = 1734,
        gui_LIST_ReturnTypes_Visible = 1735,
        gui_GRID_ExpectedReturn_Status = 1736,
        gui_RADIO_UseHistoricalMLE_Visible = 1737,
        gui_RADIO_UseHistoricalMLE_Status = 1738,
        /// <summary>
        /// The upper-case risk members take 1739 to 1777.
        /// </summary>
        GRID_ASSETRISK = 1739,
        GRID_CORRELATIONS = 1740,
        DDL_SAMPLESERIES_ASSET_LIST = 1741,
        CHART_RISK_INDEX = 1742,
        CHART_CORR_INDEX = 1743,
        GRID_RISK_VIEWS = 1744,
        RLW_RISK_TYPE = 1745,
        TAB_RISK_PARAMETERS = 1746,
        GRID_CORRELATION_VIEWS = 1747,
        LBL_CORR_FEEDBACK = 1748,
        NUM_EXPONENTIAL_DECAY = 1749,
        NUM_EXPONENTIAL_DECAY_HL = 1750,
        LBL_EXPONENTIAL_DECAY_HL = 1751,
        RADIO_HISTORICAL = 1752,
        RADIO_LOW_FREQUENCY = 1753,
        COMBO_LOW_FREQUENCY = 1754,
        NUM_TURBULENCE_THRESHOLD_FOR_QUIET = 1755,
        NUM_TURBULENCE_THRESHOLD_FOR_BLEND = 1756,
        NUM_BLEND_PROBABILITY_THRESHOLD = 1757,
        NUM_TURBULENCE_THRESHOLD_FOR_TURBULENT = 1758,
        DDL_SAMPLESERIES_ASSET = 1759,
        DDL_SAMPLESERIES_THRESHOLD_OPERATOR = 1760,
        NUM_SAMPLESERIES_THRESHOLD_VALUE = 1761,
        DDL_SAMPLESERIES_THRESHOLD_VALUE_UNIT = 1762,
        NUM_SAMPLESERIES_THRESHOLD_STDDEV = 1763,
        RISK_VIEWS_CUSTOM_LABELS = 1764,
        RISK_VIEWS_VISIBILITY = 1765,
        CHART_TURBULENCE_INDEX = 1766,
        CHART_QUIET_REGIME = 1767,
        CHART_BLEND_REGIME = 1768,
        CHART_TURBULENT_REGIME = 1769,
        CHART_SERIES_FILTER = 1770,
        BTN_CORRECT_CORRELATION = 1771,
        BTN_CORRECT_CORRELATION_RISKTYPES = 1772,
        BTN_RESET_CORRELATION = 1773,
        BTN_RESET_CORRELATION_RISKTYPES = 1774,
        BTN_COPY_RISK_TO_VIEWS = 1775,
        BTN_COPY_CORRELATIONS_TO_VIEWS = 1776,
        BTN_SHOW_RISK_VIEWS = 1777,
        /// <summary>
        /// The risk-budget members take 1778 to 1794.
        /// </summary>
        eListBox_FormRiskBudgets_Portfolios = 1778,
        eListBox_RiskBudgets_RiskBudgetMethod = 1779,
        eGroup_RiskBudgets_Increment = 1780,
        eGridViewRun_RiskBudgets_RiskBudget = 1781,
        eChartRun_RiskBudgets_RiskBudget = 1782,
        eGridViewRun_RiskBudgets_AttributeSummary = 1783,
        eListBox_RiskBudgets_Portfolios = 1784,
        eGridViewScenario_RiskBudgets_AttributeSummary = 1785,
        eGridViewScenario_RiskBudgets_RiskBudget = 1786,
        eChartScenario_RiskBudgets_RiskBudget = 1787,
        eGridViewPortfolio_RiskBudgets_AttributeSummary = 1788,
        eGridViewPortfolio_RiskBudgets_RiskBudget = 1789,
        eChartPortfolio_RiskBudgets_RiskBudget = 1790,
        eSpinEdit_RiskBudgets_TimeHorizon = 1791,
        eSpinEdit_RiskBudgets_ProbabilityThreshold = 1792,
        eSpinEdit_RiskBudgets_PortfolioValue = 1793,
        eSpinEdit_RiskBudgets_Increment = 1794,
        /// <summary>
        /// The EID_TAXES_ members take 1795 to 1800.
        /// </summary>
        EID_TAXES_TAXES_EFFECTIVEGAINS_GRID = 1795,
        EID_TAXES_TAXES_GRID = 1796,
        EID_TAXES_PARAMETERS_QUALIFIEDDIVIDEND = 1797,
        EID_TAXES_PARAMETERS_LONGTERMGAINS = 1798,
        EID_TAXES_EFFECTIVETAXRATES_LIST = 1799,
        EID_TAXES_EFFECTIVETAXRATES_GRID = 1800,
        /// <summary>
        /// The GuiElementID_ members take 1801 to 1854.
        /// </summary>
        GuiElementID_SelectedPortfoliosListbox = 1801,
        GuiElementID_InflationAdjustmentInstrument = 1802,
        GuiElementID_ParametersSection = 1803,
        GuiElementID_WealthContributionTargetHorizon = 1804,
        GuiElementID_WealthPotentialTargetHorizon = 1805,
        GuiElementID_TargetWealthProbabilityTargetHorizon = 1806,
        GuiElementID_WealthDistributionTargetWealth = 1807,
        GuiElementID_TargetWealthProbabilityConfidence = 1808,
        GuiElementID_WealthPotentialShowRealResults = 1809,
        GuiElementID_WealthPotentialInflationRateInstrument = 1810,
        GuiElementID_InflationAdjustmentType = 1811,
        GuiElementID_InflationAdjustmentRate = 1812,
        GuiElementID_InflationAdjustmentRateLabel = 1813,
        GuiElementID_InflationAdjustmentInstrumentLabel = 1814,
        GuiElementID_WealthPotentialInflationInstrument = 1815,
        GuiElementID_WealthPotentialInflationRate = 1816,
        GuiElementID_WealthContributionSelectedPortfoliosListBox = 1817,
        GuiElementID_WealthAnalysisTypeListBox = 1818,
        GuiElementID_DefinedWealthRules = 1819,
        GuiElementID_DefinedWealthRuleDescheduledCashFlows = 1820,
        GuiElementID_DefinedWealthRuleScheduledCashFlows = 1821,
        GuiElementID_WealthAnalysisDateRange = 1822,
        GuiElementID_StochasticStartDateRange = 1823,
        GuiElementID_SpecialOperationErrorState = 1824,
        GuiElementID_PortfolioWealthDistributionResults = 1825,
        GuiElementID_DistributionChartSampleDate = 1826,
        GuiElementID_PortfolioTargetWealthProbabilityResults = 1827,
        GuiElementID_ProbabilityChartSampleDate = 1828,
        GuiElementID_TimeHorizonDateRange = 1829,
        GuiElementID_PortfolioWealthPotentialResults = 1830,
        GuiElementID_PotentialChartSampleDate = 1831,
        GuiElementID_PotentialChartHistoricalWealth = 1832,
        GuiElementID_PortfolioWealthDistributionTulipResults = 1833,
        GuiElementID_DistributionTulipChartSampleDate = 1834,
        GuiElementID_ProbabilityChart = 1835,
        GuiElementID_PotentialChart = 1836,
        GuiElementID_DistributionTulipChart = 1837,
        GuiElementID_DistributionChart_DataGrid = 1838,
        GuiElementID_ProbabilityChart_DataGrid = 1839,
        GuiElementID_PotentialChart_DataGrid = 1840,
        GuiElementID_DistributionTulipChart_DataGrid = 1841,
        GuiElementID_DistributionChart_DataGridFormatting = 1842,
        GuiElementID_ProbabilityChart_DataGridFormatting = 1843,
        GuiElementID_PotentialChart_DataGridFormatting = 1844,
        GuiElementID_DistributionTulipChart_DataGridFormatting = 1845,
        GuiElementID_Chart_All_DataGrid = 1846,
        GuiElementID_PotentialChart_XAxis_Data = 1847,
        GuiElementID_PotentialChart_YAxis_Data = 1848,
        GuiElementID_PotentialChart_ZAxis_Data = 1849,
        GuiElementID_CashflowScheduleGrid = 1850,
        GuiElementID_DefinedWealthRuleCashFlowSchedule = 1851,
        GuiElementID_DefinedWealthRuleType = 1852,
        GuiElementID_CashFlowScheduleResults = 1853,
        GuiElementID_CashflowScheduleGridFormatting = 1854,
        /// <summary>
        /// The id members take 1855 to 1867.
        /// </summary>
        idWealthConfigCashFlowRuleParameterGrid = 1855,
        idInvestableWealthRuleGlobalParameter = 1856,
        idInvestmentHorizonInMonths = 1857,
        idEffectiveStartDate = 1858,
        idSelectedWealthRuleType = 1859,
        idCurrentWealthRuleParameterSelection = 1860,
        idButtonCashFlowAddRule = 1861,
        idLabelCashFlowRuleDescription = 1862,
        idDefinedInvestableWealthRules = 1863,
        idLoadFromXMLFile = 1864,
        idSaveToXMLFile = 1865,
        idCashFlowAddRule = 1866,
        /// <summary>
        /// idButtonCashFlowUpdateRule is 1867, the highest value in the enum, far inside int range.
        /// In the Enum.GetValues order it comes just before Status, whose -1 sorts last as an
        /// unsigned number.
        /// </summary>
        idButtonCashFlowUpdateRule = 1867
    }
}
