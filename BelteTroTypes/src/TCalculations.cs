namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible built-in functions the Metric Calculator can evaluate. To keep consistency with input spreadsheet values, lies between 900-950.
    /// </summary>
    public enum TCalculations
    {
        /// <summary>
        /// The only member. default(TCalculations) is 0, which names no member.
        /// </summary>
        HistoricalReturn = 900        
    }
}
