namespace WPA30Messaging
{
    public enum TMessageResponseCode
    {
        /// <summary>
        /// Explicit values, so reordering keeps the codes stable.
        /// </summary>
        None = 0,
        NotHandled = 1,
        Success = 2,
        Dirty = 3,
        NotAvailable = 4,
        NotAvailableNeedsCalculation = 5,
        Error = 6,
        Destroyed = 7,
        // Names the parts use beside the ones above; one that is another spelling of a member is set to it.
        TException = 8,
        RejectedFailure = 9,
        Successful = 10,
        eNoResponseData = 11,
        AnalysisError = 12,
        Success_OK = 13,
        mrcSet = 14,
        mrcPortfolioOptimizationInvalidPortfoliosAboveMaxActiveReturn = 15,
        ResponseGet = 16,
        OperationSuccessful = 17,
        eOkCompleted = 18,
        DataDoesNotFit = 19,
        DataDoesNotExist = 20,
        DirtyData = 21,
        kSuccessWithResults = 22,
        kFailureSeeData = 23,
        SuccessButStale = 24,
        MissingData = 25,
        Failed = 26,
        NotHandledMessage = 27,
        WARNING = 28,
        Success_NoOutputs = 29,
        Success_Outputs = 30,
        Changed = 31,
        Created = 32,
        TError = Error,
        SUCCESS = Success,
        MESSAGE_RESPONSE_CODE_SUCCESSFUL = Successful,
        kSuccess = Success,
        eSuccess = Success,
        MRC_SUCCESS = Success,
        TMessageResponseCode_Success = Success,
        kNotHandled = NotHandled
    }
}
