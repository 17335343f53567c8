/*
 * Declares performance metrics computed from returns and weights: cumulative and rebalanced
 * portfolio returns, maximum drawdown, trailing returns, and best and worst periods. All results
 * come back through out parameters, and the legend outputs are object[,] rather than double[,].
 */
using BelteTroTypes;

namespace WPA30MatlabCalculator
{
    public interface IInvestmentPerformanceMetricsCalculator
    {
        void CalculateCumulativePortfolioReturns(double[,] returns, int frequency, int rebalanceFrequency, double[] weights, int isAssetOnly, double dollarValue, out double[,] cumulativeReturns, out double[,] portfolioReturns);

        /// <summary>
        /// Overload for simulated data: the input and both outputs are TMatrixBinaryFile handles
        /// instead of in-memory matrices.
        /// </summary>
        void CalculateCumulativePortfolioReturns(TMatrixBinaryFile simulatedReturnsPath, int frequency, int rebalanceFrequency, double[] weights, int isAssetOnly, double dollarValue, out TMatrixBinaryFile cumulativeReturnsPath, out TMatrixBinaryFile rebalancedPortfolioReturnsPath);

        void CalculatePortfolioMaximumDrawdown(double[,] returns, double[] weights, int frequency, int rebalanceFrequency, int isAssetOnly, int isAll, out double[,] maxDrawdown, out object[,] maxDrawdownLegend);

        void CalculateTrailingReturns(double[,] returns, double[] weights, int frequency, out double[,] trailReturns, out object[,] periodLegend);

        void CalculateBestAndWorstPeriods(double[,] returns, double[] weights, int frequency, int rebalanceFrequency, int isAssetOnly, out double[,] bestPeriods, out double[,] bestIndex, out double[,] worstPeriods, out double[,] worstIndex, out object[,] periodLegend);
    }
}
