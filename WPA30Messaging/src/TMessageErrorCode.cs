/*
 * Numbers message error codes from 200 upward, giving each name its own value in the range 200 to
 * 235.
 */
namespace WPA30Messaging
{
    public enum TMessageErrorCode
    {
        /// <summary>
        /// The names after None take implicit values, each one higher than the last: MissingData is
        /// 201, CalculatorError 202, and so on up to MessageError at 205. The explicit 206 below
        /// therefore continues the run without a gap or a clash.
        /// </summary>
        None = 200,
        MissingData,
        CalculatorError,
        ValidationError,
        CreationError,
        MessageError,
        // Names the parts use beside the ones above.
        DataRetrievalFailure = 206,
        AssetNotFound = 207,
        IDNotFound = 208,
        ArrayLengthMismatch = 209,
        PreConditionFailed = 210,
        UnknownScenarioVariable = 211,
        InvalidAssetIdentifier = 212,
        MathError = 213,
        ErrorActionNotSupported = 214,
        GENERIC = 215,
        eProcessingError = 216,
        PORTFOLIO_ID_INVALID = 217,
        InvalidPortfolioID = 218,
        SuccessfulFinish = 219,
        InvalidDataError = 220,
        InternalDataError = 221,
        VersionValueComputationError = 222,
        OptimalPortfolioCreationError = 223,
        MatlabFunctionError = 224,
        MessageNotSent = 225,
        NoObject = 226,
        IncompleteCalculation = 227,
        UnSupportedOperation = 228,
        InternalCalculationError = 229,
        BadArgument = 230,
        MatlabCalculationFailed = 231,
        InvalidDataReceived = 232,
        SimulationProcedureFailed = 233,
        MatrizDataUnavailable = 234,
        NotFound = 235
    }
}
