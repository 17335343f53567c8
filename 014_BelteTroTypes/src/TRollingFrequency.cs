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
        // Names the parts use beside the ones above; one that is another spelling of a member is set to it.
        Monthly = 4
    }
}
