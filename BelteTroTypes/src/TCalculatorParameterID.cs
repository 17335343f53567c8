namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible parameters to be evaluated in the Metric Calculator. To keep consistency with input spreadsheet values, lies between 550-600.
    /// </summary>
    public enum TCalculatorParameterID
    {
        Function = 550,
		/// <summary>
		/// Implicit after 550, so ScenarioID is 551 and AssetIDs is 552.
		/// </summary>
		ScenarioID,
		AssetIDs,
        // Names the parts use beside the ones above.
        FunctionCall = 553
    }
}
