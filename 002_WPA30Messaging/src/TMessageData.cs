using System;

namespace WPA30Messaging
{
    public enum TMessageData
    {
        /// <summary>
        /// Starts at 400; Data through Data6 are generic slots whose meaning depends on the message
        /// type.
        /// </summary>
        Data = 400,
        Data2,
        Data3,
        Data4,
        Data5,
        Data6,
        IsPassiveRequest,
        ScenarioID,
        AssetID,
        ParameterID,
        PortfolioID,
        TimeSeriesID,
        Frequency,
        GroupID,
        Type,
        SimulationType,
        ConstraintID,
        Source,
        Message,
        CallbackID,
        StreamID,
        CallStack,
        RequiredCalculation,
        ErrorMessage,
        ExportedTimeSeries,
        Priority,
        IsLoading,
        RegressionType,
        /// <summary>
        /// Append new keys at the end; inserting one shifts every later value and breaks serialized
        /// messages.
        /// </summary>
        FixCorrelationViews
    }
}
