namespace BelteTroTypes
{
    /// <summary>
    /// This enum type defines the forms in which a constraint can take - greater than/equal to, less than/equal to,
    /// or between values.
    /// </summary>
    public enum TConstraintOperator
    {
        /// <summary>
        /// Explicit values run from 1350 to 1352. The default value 0 names no member.
        /// </summary>
        GreaterOrEqual=1350,
        LessOrEqual=1351,
        Equal=1352,
        // Names the parts use beside the ones above.
        CONSTRAINT_OPERATOR_NO_CONSTRAINT = 1356,
        LessThan = 1357
    }
}
