namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible browserable series attributes - e.g. to filter by country, currency, source, etc.
    /// </summary>
    public enum TBrowserAttribute
    {
        SeriesName = 1700,
        /// <summary>
        /// Numbering continues implicitly from 1700, so Source is 1714. Inserting a member shifts
        /// every value after it.
        /// </summary>
        SeriesShortName,
        AssetClass,
        Country,
        Currency,
        DenominatedCurrency,
        CountryBlock,
        CurrencyBlock,
        Frequency,
        NumObservations,
        FirstTime,
        LastTime,
        SQLiteBlobID,
        SQLiteDateID,         
        Source,
    }
}
