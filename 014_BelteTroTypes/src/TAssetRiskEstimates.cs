namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible types of Asset Risk estimates in the model. To keep consistency with input spreadsheet values, lies between 150-250.
    /// </summary>
    public enum TAssetRiskEstimates
    {
        /// <summary>
        /// Same pairing from 150 to 171. For example, Turbulent is 156 and TurbulentAfterTax is
        /// 157.
        /// </summary>
        Historical = 150,
        HistoricalAfterTax = 151,
        Exponential = 152,
        ExponentialAfterTax = 153,
        Quiet = 154,
        QuietAfterTax = 155,
        Turbulent = 156,
        TurbulentAfterTax = 157,
        QuietTurbulentBlend = 158,
        QuietTurbulentBlendAfterTax = 159,
        SeriesThreshold = 160,
        SeriesThresholdAfterTax = 161,
        Views = 162,		// REMOVED (using Views2-5)
        ViewsAfterTax = 163,
		Views2 = 164,
		Views2AfterTax = 165,
		Views3 = 166,
		Views3AfterTax = 167,
		Views4 = 168,
		Views4AfterTax = 169,
		Views5 = 170,
		Views5AfterTax = 171
    }
}
