namespace BelteTroTypes
{
    public enum TUtilityType
    {
        /// <summary>
        /// Starts at 1, so Kink is 2 and SShape 3; no member is 0.
        /// </summary>
        Power = 1,
        Kink,
        SShape
    }
}
