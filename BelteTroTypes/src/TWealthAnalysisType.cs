namespace BelteTroTypes
{
    public enum TWealthAnalysisType
    {
        /// <summary>
        /// None is value 3, not 0; a default value reads as WealthDistribution.
        /// </summary>
        WealthDistribution,
        TargetWealthProbability,
        WealthPotential,
        None,
        // Names the parts use beside the ones above.
        ManageSelectedPortfolios = 6,
        DeterministicCashFlow = 7,
    }
}
