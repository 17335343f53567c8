/*
 * Metadata keys numbered 1000 to 1004. The members after DatabaseID follow it implicitly.
 */
namespace BelteTroTypes
{
    public enum TTimeSeriesMetadata
    {
        DatabaseID = 1000,
        Frequency,
        StartDate,
        EndDate,
        DenominatedCurrency,
    }
}
