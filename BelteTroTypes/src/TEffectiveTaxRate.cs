namespace BelteTroTypes
{
    public enum TEffectiveTaxRate
    {
        /// <summary>
        /// Only two choices; Custom is the next value after Default.
        /// </summary>
        DefaultEffectiveTaxRate = 1850,
        CustomEffectiveTaxRate = 1851,
        // Names the parts use beside the ones above.
        CALCULATED = 1852,
        USER_DEFINED = 1853,
        GETR_GRID = 1854,
        GETR_CUSTOM = 1855,
        Avg = 1856,
        LongTerm = 1857,
        GrossPeriodTaxAdjustment = 1858
    }
}
