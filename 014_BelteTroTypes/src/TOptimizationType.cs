namespace BelteTroTypes
{
    /// <summary>
    /// Values are explicit 0..5 so a stored or passed integer keeps its meaning if members move.
    /// </summary>
    public enum TOptimizationType
    {
        MeanVariance =0,
        MeanTrackingError =1,
        MeanVarianceTrackingError =2,
        MeanTrackingErrorVariance =3,
        MeanTrackingErrorTwoBenchmarks =4,
        FullScale =5,
    }
}
