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
        Destroyed = 7
    }
}
