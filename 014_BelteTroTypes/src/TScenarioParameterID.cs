namespace BelteTroTypes
{
    public enum TScenarioParameterID
    {
        //general parameters
        StartDate = 600,
        EndDate = 601,
        UseAfterTax = 602,
        AdjustReturnsForInflation = 603,
        BaseCurrency = 604,
        ActiveFrequency = 605,
        PortfolioValue = 606, //This is NOT the wealth in the BC

        ///<remark>
        /// DB Storage Decision this is actually the Time Horizon Application Setting (this bit of data is in WPA.exe.config)
        /// which is defaulted to 5, and is displayed on the case parameters view.  In order to match the architectural pattern of this application, 
        /// the scenario parameters need to come from one source, this case, the db.  there will have to be a bridge between what the user changes
        /// in the visual interface and what the overall program will refer to.  therefore the decision was reached to create an overlaying valve, which will be 
        /// built under the first iteration of case parameter view.
        /// </remark>
        TimeHorizon = 607,
        // this was created for the window parameters view (the combo boxes need min/max date set based on currently selected instruments.)
        CommonMinDate = 721,
        /// <summary>
        /// CommonMinDate 721 and CommonMaxDate 722 sit in the general group though numbered among
        /// later additions.
        /// </summary>
        CommonMaxDate = 722,
        ActivityLog = 772,

       
        //Time Series Parameters
        TimeSeriesLocations = 608,
        /// <summary>
        /// Codes from 720 upward were added across groups, so the next free number is not where a
        /// group ends.
        /// </summary>
        CheckSum = 730,
        HistoricalDateVector =737,
        CommonDateVector = 763,

        AssetAvailableFrequencies = 761,
        //tax rate parameters
        TaxFederalDefault = 610,
        TaxStateDefault = 611,
        TaxIncomeWeightDefault = 612,
        TaxQualifiedDividendWeightDefault = 613,
        TaxLongTermWeightDefault = 614,
        TaxDividendRate = 615,
        TaxLongTermRate = 616,
        ActiveEffectiveTaxRateType = 617,

        // utility parameters
        KinkThreshold = 618,
        KinkGamma1 = 619,
        KinkGamma2 = 620,
        PowerRiskAversion = 622,
        //SShape utility parameters
        SThreshold = 624,
        SGamma1 = 625,
        SSlopeA = 626,
        SSlopeB = 627,
        SGamma2 = 628,
        UtilityPlot = 773,
        UtilityPeriodicity = 731,
        //empirical histograms and higher moment analysis currently shares all these parameters
        SampleProbabilityOfLossThreshold = 732, //percentage loss ...-.5, -.1, 
        SampleValueAtRiskThreshold = 733, //percentage loss ...-.5, -.1, -.05
        /// <summary>
        /// A bin count such as 50, 100 or 500 divides the full range into that many bins.
        /// </summary>
        HistogramBinCount  = 734, // number of bins dividing the total range. 50, 100, 500
        HigherMomentsAnalysisType = 735, //PDF, VaR
        UtilityType = 736,//currently symbolic


        //estimation parameters
        ActiveRiskEstimationType = 630,
        DecayFactor = 631,
        TurbulenceThreshold = 632,
        TurbulenceBlendProbability = 633,
        SeriesThresholdAssetID = 634,
        SeriesThresholdOperator = 635,
        SeriesThresholdValueType = 636,
        SeriesThresholdValue = 637,
        RiskViewsCustomLabels = 745,
        RiskViewsVisibility = 746,
        LowFrequency = 774,
        MultivariableDistance = 719,
        TurbulenceIdentifierScore =720,
        ActiveReturnEstimationType = 638,
        RiskFreeRate = 639,
        MarketReturnRate = 640,
        MarketPortfolioID = 641,
        UseZenrifenMarketPortfolio = 642,
        BlackLittermanCovarianceWeight = 643,
        BlackLittermanViews = 644,
        UseHistoricalMLEEstimates = 645,
        BlendReturnTypeOne = 646,
        BlendReturnTypeTwo = 647,
        MarketPortfolioAsset = 648,
        ImpliedReturnAnchorInstrument = 649,
        ImpliedReturnRiskAversion = 650,
        ImpliedReturnMinimumExpectedReturn = 651,
        ReturnViewsCustomLabels = 747,
        ReturnViewsVisibility = 748,
        //optimizer assets and constraints parameters
        ConstraintsActionType = 652,
        GroupsGridSelectedGroupID = 653,
        AssetsGridAdvancedMode = 654,

        //optimizer general parameters
        RiskAversion = 655,
        TrackingErrorAversionOne = 656,
        TrackingErrorAversionTwo = 657,
        OptimizationType = 658,
        OptimalPortfolioCount = 659,
        OptimalPortfolios = 660, // holds the optimal portfolios
        MinReturn = 661,
        MaxReturn = 662,
        OptimalMinimumReturn = 663,
        OptimalMaximumReturn = 664,
        MinRisk = 665,
        MaxRisk = 666,
        OptimalMinimumRisk = 667,
        OptimalMaximumRisk = 668,
        MinTrackingError  = 669,
        MaxTrackingError = 670,
        OptimalMinimumTrackingError = 671,
        OptimalMaximumTrackingError = 672,
        /// <summary>
        /// The second tracking error bounds use 756..757 while their optimal bounds use 673..674.
        /// </summary>
        MinTrackingError2 = 756,
        MaxTrackingError2 = 757,
        OptimalMinimumTrackingError2 = 673,
        OptimalMaximumTrackingError2 = 674,
        //support for GUI
        OptimizationTrackBarMinReturn = 738,
        OptimizationTrackBarMaxReturn = 739,
        OptimizationTrackBarMinRisk = 740,
        OptimizationTrackBarMaxRisk = 741,
        OptimizationTrackBarMinTrackingError = 742,
        OptimizationTrackBarMaxTrackingError = 743,
        OptimizationTrackBarMinTrackingError2 = 758,
        OptimizationTrackBarMaxTrackingError2 = 759,
        OptimizationState = 744,
        //IDs of special purpose portfolios (mean variance)
        OptimalPortfolioID = 675,
        CurrentPortfolioID = 676,
        BenchmarkOnePortfolioID = 677,
        BenchmarkTwoPortfolioID = 678,
        SelectedPortfolioID = 679,


        CumulativeReturnsHistoricalDateVector = 726,

        ExposureToLossAnalysisType = 680,
        ValueAtRiskThreshold = 681,
        AbsoluteLossLevel = 682,
        RelativeLossLevel = 683,

        ActiveRiskBudgetsEstimationType = 725,

        Increment =684,
        ProbabilityThreshold = 685,

        SimulationType = 686,
        SimulationStartDate = 687,
        MonteCarloIsLogNormal = 688,
        MonteCarloCorrIsExact = 689,
        NumberOfPaths = 690,
        BootstrapBlockSize = 691,
        BootstrapWithReplacement = 692,
        SimulationDateVector = 693,
        SimulationSeed = 727,
        LockSimulationSeed =728,
        CalculationType = 729,
        IsCurrentSimulationMatrixValidAndClean = 760,
        
        ShowRealWealthAndIncome = 694,
        InflationAdjustmentType = 771,
        SelectedWealthAnalysisType = 695,
        SelectedWealthPortfolios = 696,// dictionary
        TargetHorizon = 697,
        RebalanceFrequency = 698,
        InflationRate = 699,
        InflationInstrument = 770,
        /// <summary>
        /// Stored as the inverse of confidence, so 95% confidence is held as 0.05.
        /// </summary>
        CashflowConfidence = 700, // inverse of confidence
        BudgetPeriod = 701,
        TargetWealth = 702,
        TargetIncome = 703,
        WealthConfidence = 704,
        AnnuityHorizon = 705,
        TransitionTaxRate = 706,
        AnnuityTaxRate = 707,
        Remainder = 708,
        IncomeDueAtBeginingOfMonth = 709,
        InterestRate = 710,
        SelectedCashFlowRuleType = 711,
        CashFlowRules = 712,

        //report parameters
        PrintPageNumbers = 713,
        FeaturedPortfolios = 714,
        IPSPortfolio = 715,
        ClientInformation = 716,
        AvailableReportPages = 723,
        SelectedReportPages = 724,
        PortfolfioFactorAnalysisReportOptions  = 762,
        WealthTulipReportOptions = 769,

        //non scenario settings
        CaseFileName = 717,
        CaseFileDirty = 718,


        // Return Model parameters
        SelectedRiskFactors = 749,
        RegressionType = 750,
        FactorAnalysisType = 751,
        AdjustedReturns = 752,
        AdjustedDates = 753,
        FactorAdjustedReturns = 754,
        FactorAdjustedDates = 755,

        //Historical MLE Estimates
        AdjustedReturnsMLE = 764,
        AdjustedDatesMLE = 765,

        ReturnsChecksum = 766,
        ReturnsChecksumMLE = 767,
        FactorsChecksum = 768,
    
    }
}
