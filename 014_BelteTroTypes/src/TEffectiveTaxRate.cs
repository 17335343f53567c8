namespace BelteTroTypes
{
    public enum TEffectiveTaxRate
    {
        /// <summary>
        /// Only two choices; Custom is the next value after Default.
        /// </summary>
        DefaultEffectiveTaxRate = 1850,
        CustomEffectiveTaxRate = 1851
    }
}
