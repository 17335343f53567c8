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
        Single
    }
}
