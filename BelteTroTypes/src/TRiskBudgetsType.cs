namespace BelteTroTypes
{
    /// <summary>
    /// This is not what is stored in the database, but is what is displayed in the
    /// graph pane alongside the choice to display Risk Budgets or VaR Sensitivities
    /// </summary>
    public enum TRiskBudgetsType
    {
        /// <summary>
        /// Values 0..3 are for display only; the summary above says they are not what is stored.
        /// </summary>
        RiskBudget,
        RiskBudgetWithinHorizon,
        VaRSensitivity,
        VaRSensitivityWithinHorizon,
        // Names the parts use beside the ones above.
        ByAsset = 8
    }
}
