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
        // Names the parts use beside the ones above.
        Investment = 861,
        Loads = 862,
        Inflation = 863,
        Tax = 864,
        High_Yield__Junk_Bonds = 865,
        Interest_Rates__Foreign_ = 866,
        Tips_Index = 867,
        Cash__Foreign_ = 868,
        Stocks__Foreign_Large_Value_ = 869,
        Global_Bonds__US_Hedged = 870,
        GNMA_Bonds = 871,
        US_Bonds__Barclays_Capital_Aggregate_Bond__ = 872
    }
}
