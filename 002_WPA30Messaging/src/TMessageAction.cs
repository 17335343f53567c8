namespace WPA30Messaging
{
    public enum TMessageAction
    {
        /// <summary>
        /// Starts at 100 so action values do not overlap subject, data or code values.
        /// </summary>
        None = 100,
        Get,
        Set,
        SetMultiple,
        Calculate,
        Create,
        Clear,
        Load,
        Copy,
        CheckIfExists,
        Exit,
        ExternalObjectChange,
        Any
    }
}
