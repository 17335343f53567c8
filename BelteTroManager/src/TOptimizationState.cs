namespace BelteTroManager
{
    /// <summary>
    /// The state that ScenarioVariableInitializer.OptimizationStateChanged compares the
    /// optimization-state scenario variable against. Start is the state before any optimization
    /// has produced portfolios.
    /// </summary>
    public enum TOptimizationState
    {
        Start
    }
}
