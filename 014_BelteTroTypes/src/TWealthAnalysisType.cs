namespace BelteTroTypes
{
    public enum TWealthAnalysisType
    {
        /// <summary>
        /// None is last, value 3, not 0; a default value reads as WealthDistribution.
        /// </summary>
        WealthDistribution,
        TargetWealthProbability,
        WealthPotential,
        None,
        // Names the parts use beside the ones above.
        ContributionsWealthTarget = 4,
        ProbabilityWealthTarget = 5,
        ManageSelectedPortfolios = 6,
        DeterministicCashFlow = 7,
        kwatWealthDistribution = 8,
        kwatTargetWealthProbabilityOfSuccess = 9,
        kwatWealthPotential = 10
    }
}
