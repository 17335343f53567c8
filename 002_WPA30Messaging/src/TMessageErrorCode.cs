namespace WPA30Messaging
{
    public enum TMessageErrorCode
    {
        /// <summary>
        /// Starts at 200, separate from the other enum ranges.
        /// </summary>
        None = 200,
        MissingData,
        CalculatorError,
        ValidationError,
        CreationError,
        MessageError
    }
}
