/*
 * Gives the result codes of an optimization. OptimalSolution is 0, so a default value reads as
 * success, and every other member names a failure.
 */
namespace BelteTroTypes
{
    public enum TOptimizationFlag
    {
        OptimalSolution = 0,
        Unbounded = 1,
        Infeasible = 2,
        MaximumIterationsExceeded = 3,
        NumericalProblemsEncountered = 4,
        InsufficientMemory = 5,
        UnidentifiedError = 6,
        CorrelationNotPSD = 7,
        InvalidReturns = 8,
        NoCurrentPortfolio = 9,
        // Names the parts use beside the ones above.
        ValuesAreInvalid = 11,
        /// <summary>
        /// Values 10, 12, 13 and 15 have no member, so casting those integers gives an unnamed
        /// value.
        /// </summary>
        RETURN_MODEL_CALCULATOR_INFEASIBLE_STARTING_POINT = 14,
        RETURN_ERROR = 16,
        LinearConstraintViolated = 17,
        NotSymmetricOrNotPositiveDefinite = 18
    }
}
