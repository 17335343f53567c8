namespace BelteTroTypes
{
    public enum TRollingFrequency
    {
        /// <summary>
        /// Starts at 1, so Biennial is 2 and Triennial 3, matching the number of years.
        /// </summary>
        Annual = 1,
        Biennial,
        Triennial,
        // Names the parts use beside the ones above.
        Monthly = 4
    }
}
