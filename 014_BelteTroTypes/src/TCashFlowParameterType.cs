using System;

namespace BelteTroTypes
{
    /// <summary>
    /// This enum type defines the possible types of cash flow parameter types
    /// </summary>
    public enum TCashFlowParameterType
    {
        /// <summary>
        /// Implicit values 0 to 20 in declaration order, for example Amount is 7 and
        /// PreviousPeriodMaxLimit is 20. Add new members only at the end to keep these numbers.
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
        PreviousPeriodMaxLimit
    }
}
