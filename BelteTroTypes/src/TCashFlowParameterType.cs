/*
 * Names the cash-flow parameters as an int-backed enum. The first block is numbered implicitly
 * from 0 to 20. The added names carry on explicitly from 21 to 59, so no two members share a
 * value. Several ideas appear twice under different names, such as CashFlowDirection at 6 and
 * cfptCashFlowDirection at 23. Parsing or casting picks exactly one of them.
 */
using System;

namespace BelteTroTypes
{
    /// <summary>
    /// This enum type defines the possible types of cash flow parameter types
    /// </summary>
    public enum TCashFlowParameterType
    {
        /// <summary>
        /// Value 0, so default(TCashFlowParameterType) and any unset field read as ID.
        /// </summary>
        ID,
        Description, 
        Note, 
        StartDate, 
        EndDate, 
        CashFlowDirection, 
        CashFlowPeriodicity,
        Amount, 
        InflationRate, 
        InitialAmount, 
        GrowthRate, 
        Index, 
        IndexName, 
        Surplus, 
        Rate, 
        SmoothedWindow, 
        SmoothedPeriodicity, 
        Weight, 
        LimitType, 
        PreviousPeriodMinLimit, 
        /// <summary>
        /// Implicitly 20, which leaves 21 free for the first explicit member below.
        /// </summary>
        PreviousPeriodMaxLimit,
        // Names the parts use beside the ones above.
        cfptCashFlowSourceStrategyDateOrDate = 21,
        cfptCPIIndexEnabled = 22,
        cfptCashFlowDirection = 23,
        cfptCashFlowSourceStrategyFrequency = 24,
        cfptCashFlowStopStrategyFrequency = 25,
        cfptCashFlowLimitType = 26,
        cfptCPIIndexName = 27,
        Unknown = 28,
        AssetClassTotalFundsLimitType = 29,
        AssetClassTotalFunds = 30,
        AssetClassTotalFundsAssetClass = 31,
        ExpenseLowerLimitInflationAdjustedFunds = 32,
        ExpenseLowerLimitPercentageOfAssets = 33,
        ExpenseUpperLimitInflationAdjustedFunds = 34,
        ExpenseUpperLimitPercentageOfAssets = 35,
        IncomeGrowthRate = 36,
        IncomeInitialValueFunds = 37,
        IncomeInitialValuePercentage = 38,
        LumpSumPercentageOfAssets = 39,
        TaxRate = 40,
        RuleID = 41,
        Direction = 42,
        Periodicity = 43,
        Growth = 44,
        Asset = 45,
        AssetName = 46,
        Limit = 47,
        UpsideLimit = 48,
        DownsideLimit = 49,
        SmoothingWindow = 50,
        SmoothingWindowPeriodicity = 51,
        HasLimits = 52,
        MinAnnualSpend = 53,
        MaxAnnualSpend = 54,
        MultiYearFrequency = 55,
        MultiYearLength = 56,
        cfptUndefined = 57,
        cfptPeriodicity = 58,
        /// <summary>
        /// Highest value. Casting a larger int gives an unnamed value whose ToString is the number.
        /// </summary>
        cfptValue = 59
    }
}
