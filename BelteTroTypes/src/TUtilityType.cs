namespace BelteTroTypes
{
    public enum TUtilityType
    {
        /// <summary>
        /// Starts at 1, so Kink is 2 and SShape 3; no member is 0.
        /// </summary>
        Power = 1,
        Kink,
        SShape,
        // Names the parts use beside the ones above.
        ProspectCRRA = 8,
        KimSharpeOptimization = 9,
        semi_sigmoidal = 10,
        exp_sigmoidal = 11
    }
}
