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
    }
}
