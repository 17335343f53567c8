namespace BelteTroTypes
{
    /// <summary>
    /// Attribute codes share the 3000 range but are not in declaration order; several groups
    /// restart numbering, so a new member must take an unused number.
    /// </summary>
    public enum TPortfolioAttributeType
    {
        DisplayName = 3000,
        DisplayOrder,

        /// <summary>
        /// Implicit members count on from the last explicit value: Utility 3002 makes
        /// PortfolioTrackingErrorTwo 3009.
        /// </summary>
        Utility = 3002,
        OptimizationFlag,
        OptimizationFrontierPortfolio,
        PortfolioReturn,
        RelativePortfolioReturnOne,
        RelativePortfolioReturnTwo,
        PortfolioRisk,
        PortfolioTrackingErrorOne,
        PortfolioTrackingErrorTwo,
        /// <summary>
        /// The geometric return codes are placed here but numbered 3089..3091, after the sample VaR
        /// codes.
        /// </summary>
        GeometricReturn = 3089,
        RelativeGeometricReturn = 3090,
        RelativeGeometricReturnTwo = 3091,
        /// <summary>
        /// Skewness restarts at 3011, so Kurtosis is 3012 and JBTest 3013.
        /// </summary>
        Skewness = 3011,
        Kurtosis,
        JBTest ,

        /// <summary>
        /// These codes fill 3085..3088 and 3092..3095; 3089..3091 are taken by the geometric
        /// returns above.
        /// </summary>
        AnalyticalSampleProbabilityOfLoss = 3085,
        SampleProbabilityOfLoss = 3086,
        AnalyticalSampleValueAtRisk = 3087,
        SampleValueAtRisk = 3088,
        RelativeUtility = 3092,
        EmpiricalHistogram = 3093,
        AnalyticalHistogram = 3094,
        SuccessRate = 3095,
        
        // Risk Budgets
        AbsolutePortfolioValueAtRisk = 3014,
        /// <summary>
        /// Counting from 3014, this block runs to PortfolioContinuousComponentVaRAttribution at
        /// 3033, which meets the explicit 3034 below with no gap; inserting a member here would
        /// collide with 3034.
        /// </summary>
        AbsoluteContinuousPortfolioValueAtRisk,
        RelativePortfolioValueAtRisk,
        RelativeContinuousPortfolioValueAtRisk,
        AbsoluteConditionalPortfolioValueAtRisk,
        AbsoluteContinuousConditionalPortfolioValueAtRisk,
        RelativeConditionalPortfolioValueAtRisk,
        RelativeContinuousConditionalPortfolioValueAtRisk,
        AbsolutePortfolioProbabilityOfLoss,
        AbsoluteContinuousPortfolioProbabilityOfLoss,
        RelativePortfolioProbabilityOfLoss,
        RelativeContinuousPortfolioProbabilityOfLoss,
        PortfolioJointProbabilityOfLoss,
        PortfolioSingleProbabilityOfLoss,
        PortfolioRiskBudgets,
        PortfolioContinuousRiskBudgets,
        PortfolioComponentVaR,
        PortfolioContinuousComponentVaR,
        PortfolioComponentVaRAttribution,
        PortfolioContinuousComponentVaRAttribution,
        PortfolioValueAtRiskSensitivities = 3034,
        PortfolioContinuousValueAtRiskSensitivities,
        
        //Wealth Analysis
        NominalWealthMatrix = 3036,  //This is in the post-tax currency. If post tax rate is 0, the wealth matrix is in the pre-currency
        NominalContributions = 3037,
        NominalDisbursements = 3038,
        NominalNetCashFlows = 3039,
        NominalWealthDistribution = 3040,
        NominalWealthDistributionTulip = 3041,
        NominalTargetWealthProbability = 3042,
        NominalWealthPotential = 3043,
        RealWealthMatrix = 3044,
        RealContributions = 3045,
        RealDisbursements = 3046,
        RealNetCashFlows = 3047,
        RealWealthDistribution = 3048,
        RealWealthDistributionTulip = 3049,
        RealTargetWealthProbability = 3050,
        RealWealthPotential = 3051,


        /// <summary>
        /// The confidence-filtered codes 3076..3081 sit between the wealth and income blocks, apart
        /// from their numeric neighbours.
        /// </summary>
        NominalContributionsConfidenceFiltered = 3076, 
        NominalDisbursementsConfidenceFiltered = 3077, 
        NominalNetCashFlowsConfidenceFiltered = 3078,  
        RealContributionsConfidenceFiltered = 3079,
        RealDisbursementsConfidenceFiltered = 3080,
        RealNetCashFlowsConfidenceFiltered = 3081,
        
        
        /// <summary>
        /// Income codes 3052..3057 follow the wealth block at 3051 in number, not in position.
        /// </summary>
        RealIncomeDistribution = 3052, 
        NominalIncomeDistribution = 3053, 
        RealTargetIncomeProbability = 3054, 
        NominalTargetIncomeProbability = 3055, 
        RealIncomePotential = 3056, 
        NominalIncomePotential = 3057,

// Historical ans simulated returns analysis
        PortfolioHistoricalCumulativeReturns = 3058, 
        RelativePortfolioHistoricalCumulativeReturns = 3059,
        PortfolioHistoricalPeriodicReturnsWithRebalancing = 3060, 
        RelativePortfolioHistoricalPeriodicReturnsWithRebalancing = 3061, 
        PortfolioSimulatedCumulativeReturns = 3062,
        RelativePortfolioSimulatedCumulativeReturns = 3063, 
        PortfolioSimulatedPeriodicReturnsWithRebalancing = 3064, 
        RelativePortfolioSimulatedPeriodicReturnsWithRebalancing = 3065, 
        PortfolioHistoricalGeometricReturn = 3066, 
        PortfolioHistoricalRiskWithRebalancing = 3067, 
        MaximumDrawdown = 3068,
        MaximumDrawdownLegend = 3069,
        TrailingReturns = 3070,
        TrailingReturnsLegend = 3071,     
        BestPeriodReturns = 3072,
        WorstPeriodReturns = 3073,
        BestWorstPeriodReturnLegend = 3074,
        /// <summary>
        /// 3111 is placed with the drawdown codes but numbered inside the return model range below.
        /// </summary>
        MaximumDrawdownAllPeriods = 3111,
        
        PortfolioTrackRecord = 3075,
       
//Return Model
        FactorLoadingsSingle = 3096,
        FactorLoadingsMulti = 3097, 
        FactorLoadingsStep = 3098, 
        TStatsSingle = 3099,
        TStatsMulti = 3100, 
        TStatsStep = 3101,
        RSquaredSingle = 3102,
        RSquaredMulti = 3103, 
        RSquaredStep = 3104, 
        InterceptSingle = 3105,
        InterceptMulti = 3106, 
        InterceptStep = 3107, 
        RiskDecompositionSingle = 3108,
        RiskDecompositionMulti = 3109, 
        RiskDecompositionStep = 3110,
        /// <summary>
        /// 3112..3114 follow 3111 above, so the return model codes run 3096..3123 without using
        /// 3111.
        /// </summary>
        TInterceptSingle = 3112,
        TInterceptMulti = 3113, 
        TInterceptStep = 3114, 
        ResidualRiskDecompositionSingle = 3115,
        ResidualRiskDecompositionMulti = 3116, 
        ResidualRiskDecompositionStep = 3117,
        ReturnAttributionSingle = 3118,
        ReturnAttributionMulti = 3119,
        ReturnAttributionStep = 3120,
        InterceptReturnAttributionSingle = 3121,
        InterceptReturnAttributionMulti = 3122,
        InterceptReturnAttributionStep = 3123,
    }
}
