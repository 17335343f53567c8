namespace BelteTroTypes
{
    public enum TCalculationType
    {
        /// <summary>
        /// Implicit values 0 and 1, so Analytic is the default value.
        /// </summary>
        Analytic,
        Simulated
    }
}
