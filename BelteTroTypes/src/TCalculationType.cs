namespace BelteTroTypes
{
    public enum TCalculationType
    {
        /// <summary>
        /// Implicit values 0 and 1, so Analytic is the default value.
        /// </summary>
        Analytic,
        Simulated,
        // Names the parts use beside the ones above.
        _Custom = 2,
        Simulation = 3
    }
}
