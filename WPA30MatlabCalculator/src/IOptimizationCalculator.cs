/*
 * Declares portfolio optimization entry points. They cover a single parametric optimization with
 * two benchmark tracking-error aversions, an efficient frontier of numPortfolios solutions, a
 * full-scale optimization over a returns matrix, and a utility curve for plotting. The optimizers
 * take constraints as matrices plus lower and upper bound vectors. Every method returns a bool
 * with its results in out parameters.
 */
using BelteTroTypes;

namespace WPA30MatlabCalculator
{
    public interface IOptimizationCalculator
    {
        bool ParametricOptimization(double[] returns, double[] risks, double[,] correlation, int numAssets, double[] currentWeights, double[] benchmarkOneWeights, double[] benchmarkTwoWeights, double[] transactionCosts, double riskAversion, double trackingErrorAversionOne, double trackingErrorAversionTwo, double[,] linearConstraints, double[,] nonlinearConstraints, double[] lowerBounds, double[] upperBounds, out double[,] optimalPortfolioWeights, out double utility, out TExitFlag flag);

        /// <summary>
        /// Returns an array of TExitFlag and a utility matrix, against the single flag and scalar
        /// utility of ParametricOptimization.
        /// </summary>
        bool EfficientFrontier(int numPortfolios, double[] returns, double[] risks, double[,] correlation, int numAssets, double[] currentWeights, double[] benchmarkOneWeights, double[] benchmarkTwoWeights, double[] transactionCosts, double optimizationType, double[,] linearConstraints, double[,] nonlinearConstraints, double[] lowerBounds, double[] upperBounds, out double[,] optimalPortfolioWeights, out double[,] utility, out TExitFlag[] flag);

        bool FullScaleOptimization(double[,] returns_matrix, int numAssets, double[] returns, int frequency, double aversion1, double aversion2, double threshold, double A, double B, double lambda1, double lambda2, int utilityType, int utilityPeriodicity, double[,] linConstraints, double[] lowerBounds, double[] upperBounds, double[] startingPopulation, int runCount, out double[,] optimalWeights, out double optimalUtility, out double[,] mvWeights, out double mvUtility, out double riskAversion);

        bool UtilityPlot(double x_lb, double steps, double x_ub, double gamma1, double gamma2, double theta, double A, double B, double lambda1, double lambda2, int utilityType, out double[,] utilityPlot);
    }
}
