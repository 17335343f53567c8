namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible types of Assets in the model. To keep consistency with input spreadsheet values, lies between 800-850.
    /// </summary>
    public enum TAssetType
    {
        /// <summary>
        /// Explicit values run from 800 to 802.
        /// </summary>
        Asset = 800,
        Overlay = 801,
		Reference = 802,
        // Names the parts use beside the ones above.
        Strategic = 803,
        Index = 804,
        ModelPortfolio = 805,
        MutualFund = 806,
        cash_shell = 807
    }
}
