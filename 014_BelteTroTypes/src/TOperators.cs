namespace BelteTroTypes
{
    /// <summary>
    /// Operator codes sit in 1450..1454, apart from the other code ranges, so a stored number maps
    /// to one enum only.
    /// </summary>
    public enum TOperators
    {
        GreaterThan = 1450,
        GreaterThanOrEqual = 1451,
        LessThan = 1452,
        LessThanOrEqual = 1453,
        Equal = 1454
    }
}
