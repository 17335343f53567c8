/*
 * Names the optimization setups, each with an explicit integer so its number stays fixed.
 * MeanVariance is 0, so a default value reads as mean-variance.
 */
namespace BelteTroTypes
{
    public enum TOptimizationType
    {
        MeanVariance =0,
        MeanTrackingError =1,
        MeanVarianceTrackingError =2,
        MeanTrackingErrorVariance =3,
        MeanTrackingErrorTwoBenchmarks =4,
        FullScale =5,
        // Names the parts use beside the ones above.
        MINIMUM_VARIANCE = 6,
        FSO = 7,
        MINIMUM_TRACKING_ERROR = 8,
        ACTIVE_RISK_RETURN = 9,
        MINIMUM_TOTAL_RISK = 10,
        MeanTrackingErrorThetaCombined = 11,
        MeanVarianceThetaCombined = 12,
        MeanTrackingErrorDecomposition = 13,
        otcMinRiskGivenReturn = 14,
        otcMinTEGivenReturn = 15,
        otcMinRiskGivenTarget = 16,
        otcMinTEGivenTarget = 17,
        otcMaxActiveReturnGivenRisk = 18,
        BlackLitterman = 19,
        /// <summary>
        /// Values 20 through 26 have no member, and geIterativeMeanVariance resumes at 27. A cast
        /// from a skipped integer gives an unnamed value.
        /// </summary>
        geIterativeMeanVariance = 27,
        MV = 28,
        MVTrackingError = 29,
        MT = 30,
        MTVariance = 31,
        SR = 32
    }
}
