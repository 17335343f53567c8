namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible types of Asset return estimates in the model. To keep consistency with input spreadsheet values, lies between 100-250.
    /// </summary>
    public enum TAssetReturnEstimates
    {
        /// <summary>
        /// Each estimate has an even value, and its after-tax form is one above it. For example,
        /// Views3 is 114 and Views3AfterTax is 115.
        /// </summary>
        Historical = 100,
        HistoricalAfterTax = 101,
        Equilibrium = 102,
        EquilibriumAfterTax = 103,
        Implied = 104,
        ImpliedAfterTax = 105,
        Views = 106,	// REMOVED (using Views2-5)
        ViewsAfterTax = 107,
		Blend = 108,
		BlendAfterTax = 109,
        BlackLitterman = 110,
		BlackLittermanAfterTax = 111,
		Views2 = 112,
		Views2AfterTax = 113,
		Views3 = 114,
		Views3AfterTax = 115,
		Views4 = 116,
		Views4AfterTax = 117,
		Views5 = 118,
		Views5AfterTax = 119
    }
}
