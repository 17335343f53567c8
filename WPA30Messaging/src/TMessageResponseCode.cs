/*
 * Numbers message response outcomes with explicit values. The parameterless message constructors
 * in this document start a message at NotHandled.
 */
namespace WPA30Messaging
{
    public enum TMessageResponseCode
    {
        None = 0,
        NotHandled = 1,
        Success = 2,
        Dirty = 3,
        NotAvailable = 4,
        NotAvailableNeedsCalculation = 5,
        Error = 6,
        Destroyed = 7,
        // Names the parts use beside the ones above.
        RejectedFailure = 9,
        /// <summary>
        /// The values leave gaps, such as 8, 10, 13 and 14. An int cast from a gap is still
        /// accepted by the enum type, but it has no name.
        /// </summary>
        eNoResponseData = 11,
        AnalysisError = 12,
        mrcPortfolioOptimizationInvalidPortfoliosAboveMaxActiveReturn = 15,
        ResponseGet = 16,
        DataDoesNotFit = 19,
        DataDoesNotExist = 20,
        kSuccessWithResults = 22,
        kFailureSeeData = 23,
        SuccessButStale = 24,
        MissingData = 25,
        NotHandledMessage = 27,
        WARNING = 28,
        Success_NoOutputs = 29,
        Success_Outputs = 30,
        Changed = 31,
        Created = 32
    }
}
