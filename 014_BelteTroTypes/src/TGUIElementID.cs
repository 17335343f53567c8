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
        /// This is the only negative value. It is set explicitly so that it stays outside the range
        /// of every other member, and no other member may reuse -1.
        /// </summary>
        Status = -1,   // Returns the model's Status

         #endregion

        #region Workflow Main GUI Element IDs

        /// <summary>
        /// Numbering restarts here at an explicit 0. Without this initializer the member would
        /// follow Status and still get 0, but the explicit value pins the base that every later
        /// implicit value counts from.
        /// </summary>
        WFMain_ResetModel = 0,
        /// <summary>
        /// Every member from here on has no initializer, so each one is the previous value plus
        /// one. For example, WFMain_LoadCaseFile is 1, WFMain_RunSimulation is 24 and
        /// WFMain_Form_CaseFileName is 41. Inserting, removing or reordering any member shifts the
        /// number of every member after it.
        /// </summary>
        WFMain_LoadCaseFile,
        WFMain_StartDate,
        WFMain_EndDate,
        WFMain_CommonMinDate,
        WFMain_CommonMaxDate,
        WFMain_BaseCurrency,
        WFMain_AdjustForInflation,
        WFMain_RiskFreeRate,
        WFMain_MarketReturn,
        WFMain_InflationRate,
        WFMain_InvestmentHorizon,
        WFMain_AnnuityHorizon,
        WFMain_PortfolioValue,
        WFMain_UseAfterTax,
        WFMain_ZenrifenMarketPortfolio,
        WFMain_CustomMarketPortfolio,

        /// <summary>
        /// Blank lines and comments between members do not leave gaps in the numbering.
        /// WFMain_CalculationType is 17, directly after WFMain_CustomMarketPortfolio at 16.
        /// </summary>
        WFMain_CalculationType,
        WFMain_NumberOfPaths,
        WFMain_SimulationType,
        WFMain_LockSimulationSeed,
        WFMain_SimulationTimeHorizon,
        WFMain_BlockSize,
        WFMain_FrequencyBlockSizeLabel,
        WFMain_RunSimulation,

        /// <summary>
        /// These members continue the same sequence, so WFMain_CalculationTypeNumberOfPaths is 25.
        /// They are separate values from the plain WFMain_ simulation members above, even where the
        /// names overlap.
        /// </summary>
        WFMain_CalculationTypeNumberOfPaths,
        WFMain_CalculationTypeNumberOfPathsSpinEdit,
        WFMain_CalculationTypeSimulationType,
        WFMain_CalculationTypeLockSimulationSeed,
        WFMain_CalculationTypeSimulationTimeHorizon,
        WFMain_CalculationTypeSimulationTimeHorizonSpinEdit,
        WFMain_SimulationTypeBlockSize,
        WFMain_CalculationTypeRunSimulation,

        WFMain_PrintPageNumbers,
        WFMain_ErrorStatusLabel,

        WFMain_QS_StartDate,
        WFMain_QS_EndDate,
        WFMain_QS_ActiveRiskType,
        WFMain_QS_ActiveReturnType,
        WFMain_QS_OptimizationType,

        /// <summary>
        /// WFMain_Form_CaseFileName is 41 and WFMain_Form_CaseFileDirty is 42. The next section
        /// starts from these values.
        /// </summary>
        WFMain_Form_CaseFileName,
        WFMain_Form_CaseFileDirty,

        #endregion

        #region Computation Section GUI Element IDs

        /// <summary>
        /// Region markers do not reset the count. AssetAttributes follows WFMain_Form_CaseFileDirty
        /// and is 42, so sections stay numbered in one unbroken sequence.
        /// </summary>
        AssetAttributes,        // Returns the AssetAttributeCollection
		PortfolioAttributes,    // Returns the AssetAttributeCollection

        /// <summary>
        /// UseAfterTax here is a different value from WFMain_UseAfterTax and from the tab-specific
        /// UseAfterTax members. Each name is its own identifier even when the setting it refers to
        /// is the same.
        /// </summary>
        UseAfterTax,
        AllowDuplicateAssets,   // Returns a bool
        DataStorage,	// Returns the DataStorage object

        /// <summary>
        /// RiskFreeRate, InflationRate and the other bare names in this section are distinct from
        /// their WFMain_ counterparts. Swapping one for the other selects a different element.
        /// </summary>
        RiskFreeRate,
        InflationRate,
        MarketReturnRate,
        RiskEstimate,
        ReturnEstimate,
        OptimizationType,
        PortfolioValue,
        InvestmentHorizon,
        AnnuityHorizon,

        ProgressMarquee,

        EndDate,
        StartDate,
        
        #endregion

        #region Select Assets GUI Element IDs

        /// <summary>
        /// Select Assets identifiers begin where the computation section ends. Adding a member
        /// above this point renumbers every screen below it.
        /// </summary>
        WFSelectAssets_DXList_ActiveFrequency,
        WFSelectAssets_DXList_AvailableFrequencies,
        WFSelectAssets_DXGrid_AvailableTimeSeries,
        WFSelectAssets_DXGrid_SelectedAssets,
        WFSelectAssets_JNPanel_SelectedAssets,
        WFSelectAssets_DXGrid_ActiveFrequency_TimeSeries,
        WFSelectAssets_DXGrid_ActiveFrequency_SelectedAssets,

        #endregion

        #region Define Portfolios GUI Element IDs

        /// <summary>
        /// The Define Portfolios identifiers follow straight on from the Select Assets block. Their
        /// values depend on how many members precede them.
        /// </summary>
        WFDefinePortfolios_DXList_Portfolios,
        WFDefinePortfolios_DXGrid_Portfolios, // Returns the TDataGridCollection for the DX Grid View
        WFDefinePortfolios_CurrentPortfolioID, // returns the selected current portfolio's id
        WFDefinePortfolios_BenchmarkOnePortfolioID, // returns the selected benchmark one portfolio's id
        WFDefinePortfolios_BenchmarkTwoPortfolioID, // returns the selected benchmark two portfolio's id
        WFDefinePortfolios_MarketPortfolioID, // returns the selected market portfolio's id
        WFDefinePortfolios_DXGrid_SelectedPortfolioID,
        WFDefinePortfolios_DXGrid_PortfolioCleared,
        WFDefinePortfolios_DXGrid_TimeSeries, // Returns the asset TimeSeriesCollection for the DX Grid View
        WFDefinePortfolios_SetPortfolioTrackRecord,
        WFDefinePortfolios_DXGrid_GetPortfolioTrackRecord,
        WFDefinePortfolios_DXGrid_ActiveFrequency,
        /// <summary>
        /// Portfolios, CurrentPortfolio, BenchmarkOne and BenchmarkTwo sit inside the Define
        /// Portfolios block. They take their values from that position, not from any grouping by
        /// data type.
        /// </summary>
        Portfolios,             // Returns the PortfolioCollection
        CurrentPortfolio,     // Returns the Current Portfolio
        BenchmarkOne,     // Returns the Benchmark One Portfolio
        BenchmarkTwo,     // Returns the Benchmark Two Portfolio

        #endregion

        #region Taxes GUI Element IDs
        /// <summary>
        /// The Taxes section has no blank line after its region marker. Layout never affects the
        /// assigned values.
        /// </summary>
        WFTaxes_DXList_ActiveEffectiveTaxRateType,  // Returns the TDataListCollection for the DataList
        WFTaxes_DXGrid_ActiveEffectiveTaxRateType,  // Returns the TDataGridCollection for the DX Grid View
        WFTaxes_DXGrid_TaxWorksheetAssetAttribute,  // Returns the TDataGridCollection for AssetAttributes
        WFTaxes_DXGrid_TaxWorksheetSelectedAssets,  // Returns the TDataGridCollection for SelectedAssets
        WFTaxes_DXSpin_QualifiedDividendsTaxRate,   // returns the TDataSpinnerCollection for QualifiedDividendsTaxRate
        WFTaxes_DXSpin_LongTermCapitalGainsTaxRate, // returns the TDataSpinnerCollection for LongTermCapitalGainsTaxRate
        #endregion

        #region Risk GUI Element IDs

        /// <summary>
        /// The risk parameters come before their matching WFRisk_ controls. Each parameter and its
        /// control are separate numbers, for example ExponentialDecayFactor and
        /// WFRisk_DXSpin_ExponentialDecayFactor.
        /// </summary>
        ExponentialDecayFactor, // Returns the exponential decay factor
        UseHistoricalMLE, // Returns whether to use historical MLE or not
        TurbulentThreshold, // Returns the turbulent threshold
        TurbulentBlendProbability, //Returns the turbulent blend probability
        SeriesThresholdAsset, //Returns the asset in which to use in series threshold turbulence
        SeriesThresholdOperator, //Returns the relational operator to use in series threshold turbulence
        SeriesThresholdValue, // Returns the value return the turbulence for a date to be true
        SeriesThresholdValueType, //Return it is an absolute value or based on the standard deviation.
        AssetCorrelations,  // Returns the Asset Correlations for the GUI correlation grid
        ActiveRiskType,     // Returns the selected TPortfolioDataType for the Risk Summary

        WFRisk_DXGrid_SelectedAssets,           // Returns the TDataGridCollection for SelectedAssets,
        WFRisk_DXGridCorr_SelectedAssets,       // Returns the TDataGridCollection for SelectedAssets
        WFRisk_DXCombo_SelectedAssets,          // Returns the TDataComboCollection for SelectedAssets
        WFRisk_DXGrid_ActiveRiskType,           // Returns the TDataGridCollection for ActiveRiskType
        WFRisk_DXList_ActiveRiskType,           // Returns the TDataListCollection for ActiveRiskType
        WFRisk_DXTab_ActiveRiskType,            // Retruns the TDataTabCollection for ActiveRiskType
        WFRisk_DXGridCorr_ActiveRiskType,       // Returns the TDataGridCollection for ActiveRiskType
        WFRisk_DXGrid_RiskEstimate,             // Returns the TDataGridCollection for MarketEstimates results grid
        WFRisk_DXGridCorr_RiskEstimate,         // Returns the TDataGridCollection for MarketEstimates results grid
        WFRisk_DXGridCorr_AssetCorrelations,    // Returns the TDataGridCollection for AssetCorrelations grid
        WFRisk_DXSpin_ExponentialDecayFactor,   // Returns the TDataSpinner
        WFRisk_DXLabel_DecayHalfLifeBundle, // returns the control bundle

        /// <summary>
        /// WFRisk_ActiveFrequency has no DX control prefix, but it is numbered in sequence with the
        /// controls around it.
        /// </summary>
        WFRisk_ActiveFrequency, // Returns the TReturnIntervalType
        WFRisk_DXRadio_UseHistoricalMLE,  // Returns the TDataRadioCollection
        WFRisk_DXCombo_RollingFrequency, // Returns the TDataComboCollection
        WFRisk_DXCombo_UseHistoricalMLE,  // Returns the TDataComboCollection
        WFRisk_DXSpin_TurbulenceThreshold, // Returns TDataSpinnerCollection
        WFRisk_DXSpin_TurbulenceThresholdForQuiet, // Returns TDataSpinnerCollection
        WFRisk_DXSpin_TurbulenceThresholdForQuietTurbulentBlend, // Returns TDataSpinnerCollection
        WFRisk_DXSpin_TurbulentBlendProbability, // Returns TDataSpinnerCollcetion
        WFRisk_DXCombo_SeriesThresholdAsset,//Returns TDataComboCollection
        WFRisk_DXCombo_SeriesThresholdOperator,//Returns TDataComboCollection
        WFRisk_DXSpin_SeriesThresholdValue, //Return TDataSpinnerCollection
        WFRisk_DXCombo_SeriesThresholdValueType, //Returns TDataComboCollection
        WFRisk_DXSpin_SeriesThresholdValueType, //Returns TDataSpinnerCollection

        WFRisk_DXGrid_UseAfterTax,    // Returns UseAfterTax TDataGridCollection
        WFRisk_DXList_UseAfterTax,    // Returns UseAfterTax TDataListCollection
        
        WFRisk_DXChart_ManhattanTurbulence, //Returns graph for manhattan
        WFRisk_DXChart_HistoricalDateVector, //Returns graph for dates where turbulence is true
        WFRisk_DXChart_MultivariableDistance, // Returns the graph multivariable distance
        WFRisk_DXChart_TurbulenceIdentifierScore, // Returns the graph for turbulence identification scores
        WFRisk_DXChart_ActiveFrequency, // Returns the risk chart frequency

        WFRisk_DXButton_CalculateCorrelationViews,  // Returns the calculate correlation views button 

        WFRisk_DXLabel_ActiveRiskType, // Returns wheter or not the user has selected to use the label or not
        WFRisk_DXList_RiskViewsCustomLabels,    // Returns the Labels for the Risk Views custom grid
        WFRisk_DXGrid_RiskViewsCustomLabels,    // Return the Labels for the Risk Views custom data
        WFRisk_DXList_RiskViewsVisibility,      // Returns the Visibility for the Risk Views custom grid
        WFRisk_DXGrid_RiskViewsVisibility,      // Return the Visibility for the Risk Views custom data

        // common min-max date radio buttons
        WFRisk_DXRadio_CommonMinDate,
        /// <summary>
        /// The Risk and Return sections each have their own CommonMinDate and CommonMaxDate radio
        /// members. These are distinct from WFMain_CommonMinDate and WFMain_CommonMaxDate.
        /// </summary>
        WFRisk_DXRadio_CommonMaxDate,

        #endregion

        #region Return GUI Element IDs

        /// <summary>
        /// The Return section follows the Risk section's last radio member. The same
        /// implicit-increment rule applies.
        /// </summary>
        ActiveReturnType,           // Returns the selected TPortfolioDataType for the Return Summary
        BlendReturnTypeOne,         // Returns the selected TAssetReturnEstimateType blend type for return one
        BlendReturnTypeTwo,         // Returns the selected TAssetReturnEstimateType blend type for return two
        BlendConfidence,             // Returns the confidence percent of one return estimation in relation to the other

        AssetBeta,                  // Returns the Asset Beta GridData for the GUI grid
        ImpliedReturnAssetList,  // Returns the selected Asset for the Implied Return grids
		ImpliedReturnAnchorInstrument, // Returns the selected Anchor Instrument
		ImpliedReturnRiskAversion, // Returns the ImpliedReturn Risk Aversion value
        TestRiskAversion, // Returns the Test Risk Aversion Struct
		ImpliedReturnMinimumExpectedReturn, // Returns the riskfree rate for the implied return minimum expected return calc

        WFReturn_DXGrid_SelectedAssets,         // Returns the TDataGridCollection for SelectedAssets
        WFReturn_DXCombo_SelectedAssets,        // Returns the TDataComboCollection for SelectedAssets
        WFReturn_DXGrid_ReturnEstimate,         // Returns the TDataGridCollection for Return Estimates Results Grid
        WFReturn_DXGrid_AssetBeta,              // Returns the TDataGridCollection for the Asset Beta Grid
        WFReturn_DXList_ActiveReturnType,       // Returns the TDataListCollection for ActiveReturnType
        WFReturn_DXGrid_ActiveReturnType,       // Returns the TDataGridCollection for ActiveReturnType
        WFReturn_DXTab_ActiveReturnType,        // Returns the TDataTabCollection for ActiveReturnType

        WFReturn_DXRadio_UseHistoricalMLE,  // Returns the TDataRadioCollection
        WFReturn_DXCombo_RollingFrequency, // Returns the TDataComboCollection
        WFReturn_DXCombo_UseHistoricalMLE,  // Returns the TDataComboCollection
        WFReturn_DXCombo_AnchorInstrument, // Returns teh TDataComboCollection 
		WFReturn_DXSpin_RiskAversion, // Returns the Risk Aversion value
		WFReturn_DXSpin_MinimumExpectedReturn, // Returns the riskfree rate for the minimum expected return calc
        WFReturn_DXCombo_BlendReturnTypeOne,    // Returns the TDataComboCollection
        WFReturn_DXCombo_BlendReturnTypeTwo,    // Returns the TDataComboCollection
        WFReturn_DXGrid_BlendConfidence,        // Returns the TDataGridCollection
        WFReturn_DXLookup_UseAfterTax_1,    // Returns TDataComboCollection for 1st CBI Log.
        WFReturn_DXLookup_UseAfterTax_2,    // Returns TDataComboCollection for 2nd CBI Log.
        WFReturn_DXSpin_RiskFreeRate,    // Returns TDataSpinnerCollection
        WFReturn_DXSpin_MarketReturn,    // Returns TDataSpinnerCollection
        WFReturn_DXGrid_UseAfterTax,    // Returns UseAfterTax TDataGridCollection
        WFReturn_DXList_UseAfterTax,    // Returns UseAfterTax TDataListCollection

        WFReturn_DXList_ReturnViewsCustomLabels,    // Returns the Labels for the Return Views custom grid
        WFReturn_DXGrid_ReturnViewsCustomLabels,    // Returns the Labels for the Return Views custom data
        WFReturn_DXList_ReturnViewsVisibility,      // Returns the Visibility for the Return Views custom grid
        WFReturn_DXGrid_ReturnViewsVisibility,      // Returns the Visibility for the Return Views cusotm data

        // common min-max date radio buttons
        WFReturn_DXRadio_CommonMinDate,
        /// <summary>
        /// This is the last member of the Return section. The Optimization identifiers continue
        /// from here.
        /// </summary>
        WFReturn_DXRadio_CommonMaxDate,
        #endregion

        #region Optimization  GUI Element IDs

        /// <summary>
        /// Optimization identifiers continue the single sequence. The grouping comments below only
        /// organize the source and do not create separate ranges.
        /// </summary>
        WFOptimization_DXList_Portfolios, // the list of all portfolios to pull from to then populate into the others
        WFOptimization_DXList_SelectedPortfolio, // the list of all portfolios returned by the calc
        WFOptimization_DXList_OptimizationType, // the available optimization types 
        
        // the "panels" around the specified little grids
        WFOptimization_DXPanel_ReturnFilter,
        WFOptimization_DXPanel_RiskFilter,
        WFOptimization_DXPanel_TEFilter,
        WFOptimization_DXPanel_TE2Filter,
        
        //the little grids themselves
        WFOptimization_DXGrid_PortfolioAttributes, // attributes of the selected portfolio
        WFOptimization_DXGrid_AttributesSelectedPortfolio,
        WFOptimization_DXGrid_MinMaxConstraints, // for certain optimization types this will come up and the parameters will be sent to the optimizer
        WFOptimization_DXGrid_Weights, // for the output of optmization and the populated efficient frontier
        WFOptimization_DXGrid_MinMaxSelectedPortfolio,
        
        // the untility buttons
        WFOptimization_DXSpin_NumOptimalPortfolios,
        WFOptimization_DXButton_Optimize,

        // the chart
        WFOptimization_DXChart_OptimizationType, // the chart of parameters for the selected optimization type after a run
        WFOptimization_DXChart_SelectedPortfolio, // the bar chart for a specific output sharpe ration, optimal portfolio, i.e. whatever is the last part of the selected combobox
        WFOptimization_DXChart_OptimizeClick, // the event of launching the optimzer
        WFOptimization_DXChart_EFPortfolioAttributes, // attributes for the efficient frontier, i.e. the multiple points
        WFOptimization_DXChart_EFPortfolios,
        WFOptimization_DXChart_EFPopulatePortfolios, 
        
        // the track bars/numeric updown boxes
        WFOptimization_DXTrack_MinimumReturn,
        WFOptimization_DXTrack_MaximumReturn,
        WFOptimization_DXTrack_MinimumRisk,
        WFOptimization_DXTrack_MaximumRisk,
        WFOptimization_DXTrack_MinimumTE,
        WFOptimization_DXTrack_MaximumTE,
        WFOptimization_DXTrack_MinimumTE2,
        WFOptimization_DXTrack_MaximumTE2,
        /// <summary>
        /// The _SetValue members are distinct values from the track bar members of the same name
        /// without the suffix. Each track bar therefore has two identifiers.
        /// </summary>
        WFOptimization_DXTrack_MinimumReturn_SetValue,
        WFOptimization_DXTrack_MaximumReturn_SetValue,
        WFOptimization_DXTrack_MinimumRisk_SetValue,
        WFOptimization_DXTrack_MaximumRisk_SetValue,
        WFOptimization_DXTrack_MinimumTE_SetValue,
        WFOptimization_DXTrack_MaximumTE_SetValue,
        WFOptimization_DXTrack_MinimumTE2_SetValue,
        WFOptimization_DXTrack_MaximumTE2_SetValue,
        
        // the labels
        WFOptimization_Label_MinimumReturn,
        WFOptimization_Label_MaximumReturn,
        WFOptimization_Label_MinimumRisk,
        WFOptimization_Label_MaximumRisk,
        WFOptimization_Label_MinimumTE,
        WFOptimization_Label_MaximumTE,
        WFOptimization_Label_MinimumTE2,
        WFOptimization_Label_MaximumTE2,

        // the constraint charts
        WFOptimization_DXChart_MaximumReturn,
        WFOptimization_DXChart_MinimumReturn,
        WFOptimization_DXChart_MaximumRisk,
        WFOptimization_DXChart_MinimumRisk,
        WFOptimization_DXChart_MaximumTE,
        WFOptimization_DXChart_MinimumTE,
        WFOptimization_DXChart_MaximumTE2,
        WFOptimization_DXChart_MinimumTE2,
        
        //data get and sets
        WFOptimization_VerifySelectedPortfolioID,
        /// <summary>
        /// These members are spelled with a capital P in OPtimization. Any code that refers to them
        /// must use that exact spelling.
        /// </summary>
        WFOPtimization_SaveOptimalPortfolio,
        WFOPtimization_DXChart_ClearPortfolio,

        // the radio buttons and progress bars
        WFOptimization_DXButton_OptimizationState,
        WFOptimization_DXTrack_OptimizationStateReturn,
        WFOptimization_DXTrack_OptimizationStateRisk,
        WFOptimization_DXTrack_OptimizationStateTE,
        /// <summary>
        /// PortfolioRisk through PortfolioAttributeChart follow the state track bars within the
        /// optimization block.
        /// </summary>
        PortfolioRisk, // returns the portfolio risk for the current selected portfolio
        PortfolioReturn, // returns the portfolio return for the current selected portfolio
        PortfolioTE, // returns portfolio TE for the current selected portfolio
        PortfolioTE2, // returns the portfolio TE2
        OptimalPortfolioCount,
        EfficientFrontier, // returns the TDataGridCollection for the efficient frontier chart's points
        PortfolioAttributeChart, // returns the TDataChartCollection for the efficient frontier chart
        
        // GUI Element IDs for the ranges of returns, risk, TE and TE2
        MinimumReturn,
        MaximumReturn,
        MinimumRisk,
        MaximumRisk,
        MinimumTrackingError,
        MaximumTrackingError,

        OptimizationReturnEndpoints,   // returns the return endpoint
        OptimizationRiskEndpoints,     // returns the risk endpoints
        OptimizationTrackingErrorEndpoints, // returns the tracking error endpoints

        #endregion

        #region Full Scale ALM Optimization GUI Element IDs

        /// <summary>
        /// The Full Scale ALM section continues numbering from OptimizationTrackingErrorEndpoints.
        /// </summary>
        WFFullScale_DXCombo_ActiveFrequency,    // Returns the active frequency TDataCombo        
        
        WFFullScale_DXList_UtilityType,         // Returns the Utility Type TDataList
        WFFullScale_DXTab_UtilityType_Parameters, // Returns parameter display TDataTabCollection  
        WFFullScale_DXTab_UtilityType_Descriptions, // Returns description display TDataTabCollection  

        WFFullScale_DXCombo_UtilityPeriodicity, // Returns the Utility Periodicity TDataCombo
        WFFullScale_DXSpin_PowerRiskAversion, // Returns the Spin for the Power's kRiskAversion
        WFFullScale_DXSpin_KinkThreshold,   // Spin for the Kink's kThreshold
        WFFullScale_DXSpin_KinkGamma1,      // Spin for the Kink's kGamma1
        WFFullScale_DXSpin_KinkGamma2,      // Spin for the Kink's kGamma2
        WFFullScale_DXSpin_SThreshold,   // Spin for the S's kThreshold
        WFFullScale_DXSpin_SGamma1,      // Spin for the S's kGamma1
        WFFullScale_DXSpin_SGamma2,      // Spin for the S's kGamma2
        WFFullScale_DXSpin_Slopes,      // Spin for the S's kGamma2 or a kGamma3
        WFFullScale_NChart_UtilityPlot,        // Chart for Utility Function
        
        WFFullScale_DXList_Portfolios,
        WFFullScale_DXGrid_Portfolios_Weights,
        WFFullScale_DXList_SelectedPortfolio,
        WFFullScale_DXGrid_SelectedPortfolio_Weights,
        WFFullScale_DXGrid_SelectedPortfolio_Attributes,
        WFFullScale_DXGrid_PortfolioAttributes,
        

        #endregion

        #region Constraints GUI Element IDs

        /// <summary>
        /// The Constraints section continues from the last Full Scale member.
        /// </summary>
        WFConstraints_DXList_ConstraintsActionType,
        WFConstraints_DXTab_ConstraintsActionType,
        WFConstraints_DXGrid_ConstraintsActionType,
        WFConstraints_DXButton_ConstraintsActionType,
        WFConstraints_DXLabel_ConstraintsActionType,
        WFConstraints_SV_CurrentPortfolioID,
        WFConstraints_SV_BenchmarkOnePortfolioID,
        WFConstraints_SV_BenchmarkTwoPortfolioID,
        WFConstraints_DXComboRepo_SelectedAssetsRepositoryItem,
        WFConstraints_DXComboRepo_GroupsRepositoryItem,
        WFConstraints_DXComboRepo_RelativeGroupsRepositoryItem,
        WFConstraints_DXGrid_Groups,
        WFConstraints_DXGrid_GroupsGridSelectedGroupID,
        WFConstraints_DXGrid_AssetsGridAdvancedMode,
        WFConstraints_DXGrid_MinMax,
        WFConstraints_DXGrid_Assets,
        WFConstraints_DXGrid_Constraints,
        WFConstraints_DXGrid_TransactionCost,
        /// <summary>
        /// MinMaxConstraint, GroupDefinition and Constraint carry no section prefix but are
        /// numbered inside the Constraints block.
        /// </summary>
        MinMaxConstraint,
        GroupDefinition,
        Constraint,

        PortfolioAttributesForDisplay,// Returns the AssetAttributeCollection for use with the UpdateConstraintsActionTypePortfolioAttributesLookup 
        SinglePortfolioAttributesDisplay,// Returns the AssetAttributeCollection for use with the UpdateConstraintsActionTypePortfolioAttributesLookup 
        RelativePortfolios, // Returns ModelUtilities.BuildRelativePortfoliosFromPortfolioCollection(this.Portfolios);
        #endregion

        #region Portfolio Attributes GUI Element IDs

        /// <summary>
        /// The empty "Portfolio Attribute" region further down contributes no values. Only members
        /// declared here advance the count.
        /// </summary>
        WFPortfolioAttributes_DXList_Portfolios,
        WFPortfolioAttributes_DXGrid_PortfolioWeights_Portfolios,
        WFPortfolioAttributes_DXGrid_PortfolioAttributes_Portfolios,
        WFPortfolioAttributes_DXGrid_AbsoluteWeights_Portfolios,
        WFPortfolioAttributes_DXGrid_AbsoluteAttributes_Portfolios,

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
        WFPortfolioAttributes_AbsoluteLossLevel,
        WFPortfolioAttributes_RelativeLossLevel,
        WFPortfolioAttributes_ValueAtRiskThreshold,

        #endregion

        #region Simulation GUI Element IDs

        /// <summary>
        /// The Simulation section contains only three members. SimulationType and NumberOfPaths
        /// here are distinct from WFMain_SimulationType and WFMain_NumberOfPaths.
        /// </summary>
        SimulationType,
        NumberOfPaths,
        RebalanceFrequency,

        #endregion

        #region Higher Moments Element IDs

        /// <summary>
        /// The Higher Moments identifiers follow RebalanceFrequency directly.
        /// </summary>
        WFHigherMoments_DXCombo_ActiveFrequencyProb,
        WFHigherMoments_DXCombo_ActiveFrequencyVaR,
        WFHigherMoments_DXList_Portfolios,
        WFHigherMoments_DXList_SelectedPortfolioID,
        WFHigherMoments_DXList_AnalysisType,
        WFHigherMoments_DXTab_AnalysisType,
        WFHigherMoments_DXSpin_SamplePoLThreshold,
        WFHigherMoments_DXCombo_UtilPeriodicityProb,
        WFHigherMoments_DXList_SamplePoLThreshold, //combo
        WFHigherMoments_DXSpin_SampleVaRThreshold,
        WFHigherMoments_DXCombo_UtilPeriodicityVaR,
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
        WFHigherMoments_DXChart_SelectedPortfolioID,
        WFHigherMoments_DXChart_EmpiricalHistogram,
        WFHigherMoments_DXChart_AnalyticalHistogram,
        WFHigherMoments_DXSpin_HistogramBinCount,
        WFHigherMoments_DXLabel_HorizonFrequency,
        WFHigherMoments_DXGrid_PortfolioAttributes_DistributionGrid,
        WFHigherMoments_JNPanel_SelectedPortfolioID_DistributionPanel,
        #endregion

        #region Exposure To Loss Element IDs

        WFExposureToLoss_DXList_Portfolios,
        WFExposureToLoss_DXList_ETLAnalysisType,
        /// <summary>
        /// These members use a capital X in EXposure. References must match that spelling, because
        /// enum names are case-sensitive.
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
        WFExposureToLoss_DXSpin_PortfolioValue,
        WFExposureToLoss_DXSpin_InvestmentHorizonVaR,
        WFExposureToLoss_DXSpin_InvestmentHorizonPoL,
        WFExposureToLoss_DXSpin_VaRThreshold,
        WFExposureToLoss_DXSpin_AbsoluteLossThreshold,
        WFExposureToLoss_DXSpin_RelativeLossThreshold,
        WFExposureToLoss_DXList_SelectedPortfolioID,
        WFExposureToLoss_JNPanel_SelectedPortfolioID,
        WFExposureToLoss_DXGrid_SelectedPortfolioID,
        WFExposureToLoss_DXGrid_Weights_SelectedPortfolioID,
        WFExposureToLoss_DXGrid_AllETL_SelectedPortfolioID,

        #endregion

        #region Risk Budget Element IDS
        
        /// <summary>
        /// The Risk Budget identifiers continue from
        /// WFExposureToLoss_DXGrid_AllETL_SelectedPortfolioID.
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
        WFRiskBudgets_DXSpin_TimeHorizon,
        WFRiskBudgets_DXSpin_ProbabilityThreshold,
        WFRiskBudgets_DXSpin_PortfolioValue,
        WFRiskBudgets_DXSpin_Increment,
        #endregion

        #region Factor Analysis Element IDS

        /// <summary>
        /// The Factor Analysis identifiers continue from WFRiskBudgets_DXSpin_Increment.
        /// </summary>
        WFFactorAnalysis_DXList_Portfolios,
        WFFactorAnalysis_DXGrid_Portfolios_PortfoliosGrid,
        WFFactorAnalysis_DXGrid_PortfolioAttributes_PortfoliosGrid,
        WFFactorAnalysis_DXList_SelectedPortfolioID,
        WFFactorAnalysis_DXGrid_SelectedPortfolioID_SelectedPortfolioGrid,
        WFFactorAnalysis_JNPanel_SelectedPortfolioID,
        WFFactorAnalysis_DXGrid_SelectedPortfolioID_AllPortfoliosGrid,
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
        WFFactorAnalysis_JNPanel_FactorAnalysisType_AllPortfoliosPanel,
        WFFactorAnalysis_JNPanel_FactorAnalysisType_AllAssetsPanel,
        
        //the asset risk factors grid
        WFFactorAnalysis_DXGrid_RiskFactors_RiskFactorsGrid,
        WFFactorAnalysis_DXGrid_SelectedRiskFactors_RiskFactorsGrid,

        // the stuff on the asset panel
        WFFactorAnalysis_DXGrid_SelectedAssets_AllAssetsGrid,
        WFFactorAnalysis_DXGrid_AssetAttributes_AllAssetsGrid,

        #endregion

        #region Portfolio Attribute

        #endregion

        #region Reports Element IDs

        #region Report Config
            /// <summary>
            /// The nested Reports regions are only editor folding. The extra indentation of these
            /// members does not change their values.
            /// </summary>
            WFReportConfig_DXList_Portfolios,
            WFReportConfig_DXGrid_AddFeaturedPortfolio,
            WFReportConfig_DXGrid_RemoveFeaturedPortfolio,
            WFReportConfig_DXButton_FeaturedPortfolios,
            WFReportConfig_DXGrid_IPSPortfolio,
            WFReportConfig_DXGrid_ClientInformation,
            WFReportConfig_DXList_AvailableReportPages,
            WFReportConfig_DXList_SelectedReportPages,
            WFReportConfig_DXCheckList_PortfolfioFactorAnalysisReportOptions,
        #endregion

        #region Reports
        //tables
        Reports_PortfolioColumnsTable, // the header of the selected portfolio and the benchmark results table
        Reports_PortfolioRowsTable, // the rows of the selected portfolio and the benchmark results table (uses the same header though)
        Reports_PortfolioAllocationsTable, // the selected portfolio's allocations table
        Reports_PortfolioAllocationsValueTable, // the selected portfolio's allocations table with value figures
        Reports_PortfolioAttributesTable, // the selected portfolio's attributes table
        Reports_IPSPortfolioAttribute, // IPS portfolio attributes

        Reports_PortfolioAttributeTableRowInsert, // inserting rows when creating tables of parallel data by portfolio
        Reports_ReturnRiskRatioTableRowInsert, // "" used for this
        Reports_PortfolioAttributeTableColumnInsert,    // inserting column data into a table to identify what a column is related to
        Reports_ReturnRiskRatioTableColumnInsert,
        
        Reports_AssetReturnEstimateTableRowInsert, // similar insert with the Return and Risk Estimate asset tables (parallel data)
        Reports_AssetRiskEstimateTableRowInsert,
        Reports_AssetAttributeTableRowInsert,

        // column versions of the portfolio attribute inserts above. When inserting parallel data along the columns of a table
        Reports_AssetReturnEstimateTableColumnInsert, 
        Reports_AssetRiskEstimateTableColumnInsert,
        Reports_AssetAttributeTableColumnInsert,

        // charts
        Reports_PortfolioAllocationPieChart,    // the selected portfolio's asset allocations pie chart
        Reports_SubreportComplete, // subreport generated
        
        Reports_PortfoliosChart,    // the selected portfolio, benchmark one and two parallel pie chart
        Reports_IPSPortfolioAllocationsChart,//IPS portfolio allocation - bar chart
        Reports_IPSPortfolioAllocationsTable,//IPS portfolio allocation - table

        Reports_ClientInformation, // subreport string of client information (parameters actually)

        // parameters
        Reports_ValueAtRiskBarChart,     // Value at risk bar chart

        /// <summary>
        /// Reports_ScenarioVariable, Reports_TimeHorizonSingleValue and
        /// Reports_PortfolioValueSingleValue are grouped by the shared comment. Each one is still
        /// its own value.
        /// </summary>
        Reports_ScenarioVariable,   // this variables use the Key/Value dictionary <<string,string>> to
        Reports_TimeHorizonSingleValue, // store simple parameter trings
        Reports_PortfolioValueSingleValue,

        Reports_AbsolutePortfolioValueAtRiskTableInsert,//absolute portfolio value at risk insert for changing the length of the units column and inserting the breakdown of portfolio value by horizon
        Reports_AbsoluteContinuousPortfolioValueAtRiskTableInsert, //abosolute continuous distribution value at risk

        Reports_TurbulenceChart, // Turbulence chart
        Reports_StartDateSingleValue,
        Reports_EndDateSingleValue,
        Reports_ProbabilityThresholdSingleValue,
        Reports_TaxDividendRateSingleValue,
        Reports_TaxLongTermRateSingleValue,
        Reports_PortfolioLossValueSingleValue,
        Reports_CumulativeReturnChart,
        Reports_ExpectedReturnAndRiskChart,
        Reports_AssetRowsTable,
        Reports_EffectiveTaxRatesTable,
        Reports_CorrelationMatrixTable,
        Reports_AssetKeyTable,

        //Performance Chart/Table Parameters
        Reports_MaximumDrawdownChart,
        Reports_MaximumDrawdownTable,
        Reports_TrailingReturnsChart,
        Reports_TrailingReturnsTable,
        Reports_BestPeriodsChart,
        Reports_BestPeriodsTable,
        Reports_WorstPeriodsChart,
        Reports_WorstPeriodsTable,

        //Wealth Distribution Charts
        Reports_WealthDistributionChart,
        Reports_WealthDistributionTable,

        Reports_WealthPotentialChart,

        Reports_WealthDistributionTulipChart,

        Reports_TargetWealthProbabilityChart,

        //Cash Flow Schedules
        Reports_CashFlowContributionsTable,
        Reports_CashFlowDisbursementsTable,
        Reports_NetCashFlowsTable,

        //Efficient Frontier
        Reports_PortfolioTrackRecordChart,
        Reports_EfficientFrontierChart,

        //Factor Analysis
        Reports_PortfolioFactorAnalysisTable,
        #endregion

#endregion

        #region XML GUI Element IDs

        /// <summary>
        /// The XML identifiers follow Reports_PortfolioFactorAnalysisTable. They sit outside the
        /// Reports region but in the same sequence.
        /// </summary>
        WFXMLPortfolioList,
        WFXMLAssetList,
        WFXMLScenarioVariables,
        WFXMLPortfolioAttributes,
        WFXMLAssetAttributes,
        WFXMLResumeRedraw,

        IXDEVIOWebservice,

        #endregion

        #region Market GUI Element IDs

        /// <summary>
        /// The Market section continues from IXDEVIOWebservice.
        /// </summary>
        WFMarket_MarketPortfolioID,
        WFMarket_SelectedAssets,
        WFMarket_MarketPortfolioAssetWeight,
        WFMarket_MarketPortfolioCreated,

        #endregion

        #region Wealth Allocation Config GUI Element Id

        /// <summary>
        /// The Wealth Allocation Config section continues from WFMarket_MarketPortfolioCreated.
        /// </summary>
        WFWealthConfig_ArrayList_AssetNames,
        WFWealthConfig_DXList_SelectedRule,
        WFWealthConfig_DXGrid_SelectedRule,
        WFWealthConfig_DXGrid_DefinedRules,
        WFWealthConfig_DXButton_SelectedRule,
        WFWealthConfig_DXButton_AddRule,
        WFWealthConfig_DXButton_UpdateRule,
        WFWealthConfig_DXLabel_RuleDescription,
        WFWealthConfig_DXSpin_InvestmentHorizon,
        WFWealthConfig_ActiveFrequency,
        WFWealthConfig_JNCalendar_EffectiveStartDate,
        WFWealthConfig_Dialog_OpenXML,
        WFWealthConfig_Dialog_SaveXML,

        #endregion

        #region Wealth Allocation Analysis GUI Element Id

        // Primary
        WFWealthAnalysis_DXList_Portfolios,
        WFWealthAnalysis_DXCombo_Assets,
        WFWealthAnalysis_DXList_SelectedPortfolio,
        WFWealthAnalysis_DXList_SelectedPortfolios,

        WFWealthAnalysis_DXList_SelectedAnalysisType,
        WFWealthAnalysis_JNPanel_ParametersAnalysisType,

        WFWealthAnalysis_DXSpin_TargetHorizon,
        WFWealthAnalysis_DXSpin_ProbabilityTargetHorizon,
        WFWealthAnalysis_DXSpin_PotentialTargetHorizon,
        WFWealthAnalysis_DXSpin_TargetWealth,
        WFWealthAnalysis_DXSpin_WealthConfidence,

        WFWealthAnalysis_DXCheck_ShowRealResults,

        WFWealthAnalysis_DXCombo_InflationAdjustmentType,
        WFWealthAnalysis_DXCombo_InflationInstrument,
        WFWealthAnalysis_DXSpin_InflationRate,
        WFWealthAnalysis_Label_StochasticInflationAdjustmentType,
        WFWealthAnalysis_Label_ConstantInflationAdjustmentType,

        //Results Charts
        WFWealthAnalysis_DXCombo_InflationInstrumentAdjustmentType,
        WFWealthAnalysis_DXSpin_InflationRateAdjustmentType,
        // Distribution
        WFWealthAnalysis_DXChart_DistributionSelectedPortfolios,
        WFWealthAnalysis_DXChart_DistributionSelectedAnalysisType,

        // Distribution Tulip
        WFWealthAnalysis_DXChart_DistributionTulipSelectedAnalysisType,

        // Probability
        WFWealthAnalysis_DXChart_ProbabilitySelectedPortfolios,
        WFWealthAnalysis_DXChart_ProbabilitySelectedAnalysisType,

        // Potential
        WFWealthAnalysis_DXChart_PotentialSelectedPortfolios,
        WFWealthAnalysis_DXChart_PotentialSelectedAnalysisType,

        WFWealthAnalysis_GetWealthMatrix,

        // Analysis SubPanels
        WFWealthAnalysis_JNPanel_ChartDataAnalysisType,

        // Data Grids
        WFWealthAnalysis_DXGrid_DistributionChartDataAnalysisType,
        WFWealthAnalysis_DXGrid_ProbabilityChartDataAnalysisType,
        WFWealthAnalysis_DXGrid_PotentialChartDataAnalysisType,
        WFWealthAnalysis_DXGrid_DistributionTulipChartDataAnalysisType,

        WFWealthAnalysis_DXGrid_DistributionChartDataSelectedPortfolios,
        WFWealthAnalysis_DXGrid_ProbabilityChartDataSelectedPortfolios,
        WFWealthAnalysis_DXGrid_PotentialChartDataSelectedPortfolios,
        WFWealthAnalysis_DXGrid_DistributionTulipChartDataSelectedPortfolios,

        // Portfolio Attribute Charts
        WFWealthAnalysis_DXChart_DistributionPortfolioAttribute,
        WFWealthAnalysis_DXChart_ProbabilityPortfolioAttribute,
        WFWealthAnalysis_DXChart_PotentialPortfolioAttribute,
        WFWealthAnalysis_DXChart_DistributionTulipPortfolioAttribute,

        //Cash Flows
        WFWealthAnalysis_DXGrid_ScheduleSelectedPortfolios,
        WFWealthAnalysis_DXGrid_ScheduleConfidence,

        // Schedule SubPanels
        WFWealthAnalysis_JNPanel_ScheduleConfidence,

        // Schedule Grids
        WFWealthAnalysis_DXGrid_SchedulePortfolioAttribute,

        // Datasets
        WFWealthAnalysis_Dataset_WealthAnalysisTargetHorizon,
        WFWealthAnalysis_Dataset_WealthAnalysisSimulationStartDate,
        WFWealthAnalysis_Dataset_WealthAnalysisDataFrequency,


        //Wealth Allocation Analysis
        WFWealthAnalysis_DXGrid_DefinedRules,

        WFWealthAnalysis_DateVector,
        WFWealthAnalysis_SimulationTypeChanged,

        WFWealthAnalysis_ActiveFrequency,

        //Grids with common visibility
        WFWealthAnalysis_DXGrid_TargetHorizonPotential,
        WFWealthAnalysis_DXGrid_TargetHorizonProbability,
        WFWealthAnalysis_DXGrid_TargetHorizonDistributionTulip,
        WFWealthAnalysis_DXGrid_TargetHorizonCashFlowSchedule,
        WFWealthAnalysis_DXChart_TargetHorizonPotential,
        WFWealthAnalysis_DXChart_TargetHorizonProbability,
        WFWealthAnalysis_DXChart_TargetHorizonDistributionTulip,

        /// <summary>
        /// Going by its name, this member likely reports a state rather than a control. It is still
        /// numbered like the controls around it.
        /// </summary>
        WFWealthAnalysis_IsCurrentSimulationMatrixValidAndClean,

        WFWealthAnalysis_JNGroupPanel_AnalysisType,

        #endregion
        
        /// <summary>
        /// WFWCAPackage_Generation and the business rules sit outside any region. They continue the
        /// same count.
        /// </summary>
        WFWCAPackage_Generation,
        
        /// <summary>
        /// Business rule identifiers share the numeric space with GUI elements. A rule and a
        /// control can never have the same value, as long as no explicit initializer is added.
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
        BusinessRule_SlopeA,

        #region Model Observer GUIElements
        
        /// <summary>
        /// The model observer identifiers follow BusinessRule_SlopeA.
        /// </summary>
        ModelObserver_General,
        ModelObserver_AssetCollection,
        ModelObserver_PortfolioCollection,

        #endregion

        #region Black Litterman

        /// <summary>
        /// The Black Litterman identifiers come last, so new members can be appended here without
        /// shifting any existing value.
        /// </summary>
        WFBlackLitterman_DXGrid_SelectedAssets, // Returns TDataGridCollection for SelectedAssets
        /// <summary>
        /// This is the final member and has no trailing comma. Appending a new member requires
        /// adding a comma here first. Appending below this line is the only way to add a value that
        /// leaves all existing numbers unchanged.
        /// </summary>
        WFBlackLitterman_DXGrid_BlackLittermanViews
        #endregion
    }
}
