/*
 * Implements the investment performance metrics interface by passing each calculation to a
 * compiled MATLAB Calculator. Each method wraps its .NET arguments in MWNumericArray values and
 * calls one ml_ function, asking for a fixed number of outputs. It then casts each returned
 * MWArray back to a .NET array in output order. The Calculator comes from
 * MatlabUtilityCalculator.CalculatorInstance in the constructor and is kept in a field that every
 * method reads, so the methods can be called in any order. Nothing is checked on the .NET side;
 * shape or type problems surface from MATLAB or from the casts of its outputs.
 */
using System.Linq;

using BelteTroTypes;

using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
using MatlabCalculator;

namespace WPA30MatlabCalculator
{
    public class MatlabInvestmentPerformanceMetricsCalculator : IInvestmentPerformanceMetricsCalculator
    {
        /// <summary>
        /// Set by the constructor and read by every method; each method assumes it is not null.
        /// </summary>
        Calculator m_Calculator = null;

        public MatlabInvestmentPerformanceMetricsCalculator()
        {
            m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        #region IInvestmentPerformanceMetricsCalculator Members

        public void CalculateCumulativePortfolioReturns(double[,] returns, int frequency, int rebalanceFrequency, double[] weights, int isAssetOnly, double dollarValue, out double[,] cumulativeReturns, out double[,] portfolioReturns)
        {
            MWNumericArray mw_returns = new MWNumericArray(returns);
            MWNumericArray mw_Frequency = new MWNumericArray(frequency);
            MWNumericArray mw_rebalanceFrequency = new MWNumericArray(rebalanceFrequency);
            MWNumericArray mw_weights = new MWNumericArray(weights);
            MWNumericArray mw_isAssetOnly = new MWNumericArray(isAssetOnly);
            MWNumericArray mw_dollarValue = new MWNumericArray(dollarValue);

            // The leading 2 is the number of outputs requested from MATLAB; result[0] and
            // result[1] are then read by position, so this count and the reads below must stay in
            // step.
            MWArray[] result = m_Calculator.ml_cumulateportfolioreturns(2, mw_returns, mw_Frequency, mw_rebalanceFrequency, mw_weights, mw_isAssetOnly, mw_dollarValue);

            // The cast throws InvalidCastException if MATLAB returns anything other than a
            // two-dimensional double array.
            cumulativeReturns = (double[,])result[0].ToArray();
            portfolioReturns = (double[,])result[1].ToArray();
        }

        /// <summary>
        /// Calls the same MATLAB function as the array overload, but the returns travel as a struct
        /// built by ConvertTMatrixBinaryFile, and a seventh argument fixed at 1 is appended.
        /// </summary>
        public void CalculateCumulativePortfolioReturns(TMatrixBinaryFile simulatedReturns, int frequency, int rebalanceFrequency, double[] weights, int isAssetOnly, double dollarValue, out TMatrixBinaryFile cumulativeReturns, out TMatrixBinaryFile rebalancedPortfolioReturns)
        {
            MWNumericArray mw_Frequency = new MWNumericArray(frequency);
            MWNumericArray mw_rebalanceFrequency = new MWNumericArray(rebalanceFrequency);
            MWNumericArray mw_weights = new MWNumericArray(weights);
            MWNumericArray mw_isAssetOnly = new MWNumericArray(isAssetOnly);
            MWNumericArray mw_dollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mw_isLarge = new MWNumericArray(1);

            MWArray[] result = m_Calculator.ml_cumulateportfolioreturns(2, 
                ConvertTMatrixBinaryFile.ToMWStructArray(simulatedReturns), mw_Frequency, mw_rebalanceFrequency, mw_weights, mw_isAssetOnly, mw_dollarValue, mw_isLarge);

            // Outputs must come back as struct arrays here; the explicit MWStructArray cast throws
            // InvalidCastException if MATLAB returns a plain numeric matrix instead.
            cumulativeReturns = ConvertTMatrixBinaryFile.FromMWStructArray((MWStructArray)result[0]);
            rebalancedPortfolioReturns = ConvertTMatrixBinaryFile.FromMWStructArray((MWStructArray)result[1]);
        }

        public void CalculatePortfolioMaximumDrawdown(double[,] returns, double[] weights, int frequency, int rebalanceFrequency, int isAssetOnly, int isAll, out double[,] maxDrawdown, out object[,] maxDrawdownLegend)
        {
            MWNumericArray mw_returns = new MWNumericArray(returns);
            MWNumericArray mw_weights = new MWNumericArray(weights);
            MWNumericArray mw_frequency = new MWNumericArray(frequency);
            MWNumericArray mw_rebalanceFrequency = new MWNumericArray(rebalanceFrequency);
            MWNumericArray mw_isAssetOnly = new MWNumericArray(isAssetOnly);
            MWNumericArray mw_isAll = new MWNumericArray(isAll);

            MWArray[] result = m_Calculator.ml_maximumdrawdown(2, mw_returns, mw_weights, mw_frequency, 
                mw_rebalanceFrequency, mw_isAssetOnly, (double)isAll);

            maxDrawdown = (double[,])result[0].ToArray();
            // The legend is read as an object grid, unlike the numeric outputs, so callers must
            // not treat its cells as doubles.
            maxDrawdownLegend = (object[,])result[1].ToArray();
        }

        public void CalculateTrailingReturns(double[,] returns, double[] weights, int frequency, out double[,] trailReturns, out object[,] periodLegend)
        {
            MWNumericArray mw_returns = new MWNumericArray(returns);
            MWNumericArray mw_weights = new MWNumericArray(weights);
            MWNumericArray mw_frequency = new MWNumericArray(frequency);

            MWArray[] result = m_Calculator.ml_trailingreturns(2, mw_returns, mw_weights, mw_frequency);

            trailReturns = (double[,])result[0].ToArray();
            periodLegend = (object[,])result[1].ToArray();
        }

        public void CalculateBestAndWorstPeriods(double[,] returns, double[] weights, int frequency, int rebalanceFrequency, int isAssetOnly, out double[,] bestPeriods, out double[,] bestIndex, out double[,] worstPeriods, out double[,] worstIndex, out object[,] periodLegend)
        {
            MWNumericArray mw_returns = new MWNumericArray(returns);
            MWNumericArray mw_weights = new MWNumericArray(weights);
            MWNumericArray mw_frequency = new MWNumericArray(frequency);
            MWNumericArray mw_rebalanceFrequency = new MWNumericArray(rebalanceFrequency);
            MWNumericArray mw_isAssetOnly = new MWNumericArray(isAssetOnly);

            // Five outputs are requested and read by position: best values, best indexes, worst
            // values, worst indexes, then the legend. The count here and the five reads below must
            // change together.
            MWArray[] result = m_Calculator.ml_bestandworstperiods(5, mw_returns, mw_weights, mw_frequency, mw_rebalanceFrequency, mw_isAssetOnly);

            bestPeriods = (double[,])result[0].ToArray();
            bestIndex = (double[,])result[1].ToArray();
            worstPeriods = (double[,])result[2].ToArray();
            worstIndex = (double[,])result[3].ToArray();
            periodLegend = (object[,])result[4].ToArray();
        }
        #endregion        
    }
}
