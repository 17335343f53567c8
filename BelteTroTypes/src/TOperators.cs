/*
 * Lists comparison operators and three arithmetic ones, each with an explicit value from 1450 to
 * 1463, so none equals 0, the default value.
 */
namespace BelteTroTypes
{
    public enum TOperators
    {
        GreaterThan = 1450,
        GreaterThanOrEqual = 1451,
        LessThan = 1452,
        LessThanOrEqual = 1453,
        Equal = 1454,
        // Names the parts use beside the ones above.
        EQUAL_TO = 1455,
        NOT_GREATER_THAN_OR_EQUAL_TO = 1456,
        GREATER_THAN_OR_EQUAL_TO = 1457,
        Less = 1458,
        GreaterEqual = 1459,
        LessThanOrEqualTo = 1460,
        /// <summary>
        /// Add, Subtract and Multiply continue the same numbering after the comparison members.
        /// </summary>
        Add = 1461,
        Subtract = 1462,
        Multiply = 1463
    }
}
