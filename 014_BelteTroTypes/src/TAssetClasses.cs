namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible types of Asset Class in the model.
    /// </summary>
    public enum TAssetClasses
    {
        /// <summary>
        /// Explicit values run from 850 to 860 in steps of one, with Factor at 860.
        /// </summary>
        Stock = 850,
        Bond = 851,
        FX = 852,
        Cash = 853,		
        Commodity = 854,
        Fund = 855,
		HedgeFund = 856,
		PrivateEquity = 857,
		RealEstate = 858,
		Other = 859,
        Factor = 860,
    }
}
