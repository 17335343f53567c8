namespace BelteTroTypes
{
    /// <summary>
    /// Scenarios that the program keeps for itself, not offered to the user.
    /// </summary>
    public static class SystemDefinedScenarios
    {
        public const TScenarioID CasefileSystemInformation = TScenarioID.CasefileSystemInformation;
    }
}
