namespace BelteTroTypes
{
    /// <summary>
    /// Implicit values Multiple 0, Stepwise 1, Single 2.
    /// </summary>
    public enum TRegressionType
    {
        Multiple,
        Stepwise,
        //Implies that common factors are selected.
        Single,
        // Names the parts use beside the ones above.
        ExOlsMarket = 8,
        FactorBased = 9,
        Histor = 10,
        None = 11
    }
}
