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
        // Names the parts use beside the ones above; one that is another spelling of a member is set to it.
        REAL_TS_NAME = 1715,
        TIME_SERIES_SHORT_NAME = 1716,
        TOTAL_NUM_OBSERVATIONS = 1717,
        BLOB_ID = 1718,
        DATE_ID = 1719,
        TimeSeriesModelID = 1720,
        LongName = 1721,
        DescriptiveName = 1722,
        StartDate = 1723,
        EndDate = 1724,
        CategoryFormula = 1725
    }
}
