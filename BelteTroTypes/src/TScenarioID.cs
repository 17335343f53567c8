namespace BelteTroTypes
{
    public enum TScenarioID
    {
        //Scenarios available to the user must preserve these enum member values! user defined cases are serialized with integer values that corresponds to these, adding or changing the enum member order will cause a case file to load incorrectly.
        Default = 300,
        /// <summary>
        /// Implicit values count from Default 300: ID1 301 through RiskReturnViews5 312. New
        /// members go at the end only.
        /// </summary>
        ID1,
        TurbulentTimes,
        NormalTimes,
        IPSCustomLoss,
        IPSDepreciation,
        IPSFiftyPercentConfidence,
        IPSCustomConfidence,
        RiskReturnViews,
        RiskReturnViews2,
        RiskReturnViews3,
        RiskReturnViews4,
        RiskReturnViews5,
        // Names the parts use beside the ones above.
        eConstraintsWorkplace = 313,
        MODEL_SCENARIO = 316,
        RiskViewRetrospective = 321,
        e_MinimumReturnScenario = 330,
        e_ClientDefinedReturnScenario = 331,
        kAssetAllocation = 333,
        TurbulentTimesTable = 339,
        NormalTimeTable = 340,
        TSID_BaseScenario = 345,
        ALL = 347,
        kScenarioEstimation = 348,
        CasefileSystemInformation = 349
    }
}
