/*
 * Five quantile positions, ordered from Max at 0 down to Min at 4.
 */
namespace BelteTroTypes
{
    public enum WealthDistributionQuantiles
    {
        Max,
        UpperQuantile,
        Median,
        LowerQuantile,
        Min,
    }
}
