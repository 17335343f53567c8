namespace BelteTroTypes
{
    public enum TSimulationType
    {
        /// <summary>
        /// Simulation codes are explicit 1400..1403.
        /// </summary>
        Bootstrap=1400,
        MonteCarlo=1401,
        EOHBootstrap=1402,
        BlockBootstrap=1403,
        // Names the parts use beside the ones above.
        _default = 1405,
        ArithmeticAnnualized = 1406,
        Historical = 1407,
        BootstrapParametric = 1409,
        Random = 1410,
        Unnormalized = 1411
    }
}
