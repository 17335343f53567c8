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
        // Names the parts use beside the ones above; one that is another spelling of a member is set to it.
        BOOTSTRAPPING = 1404,
        _default = 1405,
        ArithmeticAnnualized = 1406,
        Historical = 1407,
        SimulationTypeMC = 1408,
        BootstrapParametric = 1409,
        Random = 1410,
        Unnormalized = 1411,
        MONTE_CARLO = MonteCarlo,
        SimulationTypeBootstrap = Bootstrap,
        SimulationTypeEOHBootstrap = EOHBootstrap,
        SimulationTypeBlockBootstrap = BlockBootstrap,
        Bootstrapping = BOOTSTRAPPING
    }
}
