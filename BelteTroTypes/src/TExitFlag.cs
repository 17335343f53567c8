/*
 * Codes how an optimizer run ended. Negative values report failures, zero means an iteration or
 * evaluation limit was reached, and 1 through 5 name the optimality or tolerance test that stopped
 * the run.
 */
namespace BelteTroTypes
{
    public enum TExitFlag
    {
        FunctionBelowObjectiveLimit = -3,
        NoFeasiblePointFound = -2,
        AlgorithTerminatedByOutputFunction = -1,
        MaxIterOrMaxEvalExceeded = 0,
        FirstOrderOptimalitySatisfied = 1,
        DeltaXLessThanTol = 2,
        DeltaObjectiveLessThanTol = 3,
        SearchDirectionLessThanTol = 4,
        DirectionalDerivativeLessThanTol = 5,
        // Names the parts use beside the ones above.
        OBJECTIVE_MINIMUM_NOT_MET = 6,
        ALGORITHM_TERMINATED_PROGRESS = 7,
        ALGORITHM_TERMINATED_FUNCTION = 8,
        ALGORITHM_TERMINATED_CONSTRAINT = 9,
        ALGORITHM_TERMINATED_INFINITE = 10,
        /// <summary>
        /// No member takes the value 11, so casting 11 yields an unnamed value.
        /// </summary>
        ALGORITHM_TERMINATED_INFEASIBLE = 12
    }
}
