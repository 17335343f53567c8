/*
 * Wraps the compiled MATLAB calculator's routines for a returns matrix and a portfolio weight
 * vector: higher moments with a test matrix, sample value at risk, probability of falling below a
 * threshold, histograms, portfolio utility and success rate. Each method converts its .NET
 * arguments to MATLAB arrays, calls one ml_ function asking for a fixed number of outputs, and
 * casts those outputs back, taking element [0, 0] where a scalar is wanted. Arguments are
 * positional, so the order in each call follows the MATLAB function, not the C# parameter list.
 * Only Histogram can return false; the others return true whenever they return.
 */
using System;
using System.Linq;
using BelteTroTypes;
using MathWorks.MATLAB.NET.Arrays;

namespace WPA30MatlabCalculator
{
    public class MatlabHigherMomentsCalculator : IHigherMomentsCalculator
    {
        /// <summary>
        /// Taken once from MatlabUtilityCalculator.CalculatorInstance in the constructor, like the
        /// factor-analysis class.
        /// </summary>
        private MatlabCalculator.Calculator m_Calculator;

        public MatlabHigherMomentsCalculator()
        {
            this.m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        /// <summary>
        /// Requests three outputs, read in order as skewness, kurtosis and jbtest. The third is
        /// cast to bool[,], so MATLAB must return a logical array for it.
        /// </summary>
        public bool HigherMoments(double[,] returns_matrix, int numAssets, int frequency, int utilityPeriodicity,
                                  double[] exp_mean, double[] weights, double alpha, bool is_asset_level,
                                  out double[,] skewness, out double[,] kurtosis, out bool[,] jbtest)
        {
            MWArray ml_returns = new MWNumericArray(returns_matrix);
            MWArray ml_frequency = new MWNumericArray(frequency);
            MWArray ml_utilityperiod = new MWNumericArray(utilityPeriodicity);
            // Expected means and weights are shaped as 1-by-numAssets row vectors, so numAssets
            // stands for their length; with 4 assets each becomes a 1x4 array.
            MWArray ml_expmean = new MWNumericArray(1, numAssets, exp_mean);
            MWArray ml_weights = new MWNumericArray(1, numAssets, weights);
            MWArray ml_alpha = new MWNumericArray(alpha);
            // The flag travels as the number 1 or 0, not as a MATLAB logical.
            MWArray ml_isassetlevel = new MWNumericArray(is_asset_level ? 1 : 0);

            MWArray[] result = m_Calculator.ml_highermoments(3, ml_returns, ml_frequency, ml_utilityperiod, ml_expmean, ml_weights, ml_alpha, ml_isassetlevel);

            skewness = (double[,])result[0].ToArray();
            kurtosis = (double[,])result[1].ToArray();
            jbtest = (bool[,])result[2].ToArray();

            return true;
        }

        /// <summary>
        /// The call sends portfolioValue first, then expected returns, returns matrix, threshold,
        /// weights, frequency and periodicity; reordering would feed MATLAB the wrong values. Of
        /// each of the two outputs, only element [0, 0] is kept.
        /// </summary>
        public bool SampleValueAtRisk(double[,] ReturnsMatrix, double[] ExpectedReturns, double[] Weights,
                                      double threshold, double portfolioValue, int frequency, int utilityPeriodicity,
                                      out double sampleValueAtRisk, out double analyticalSampleValueAtRisk)
        {
            bool bRetVal = false;
            MWNumericArray ml_portfolioValue = new MWNumericArray(portfolioValue);
            // Row-vector lengths come from the arrays themselves through Count(), unlike
            // HigherMoments, which uses numAssets.
            MWNumericArray ml_expectedReturns = new MWNumericArray(1, ExpectedReturns.Count(), ExpectedReturns);
            MWNumericArray ml_returnMatrix = new MWNumericArray(ReturnsMatrix);
            MWNumericArray ml_threshold = new MWNumericArray(threshold);
            MWNumericArray ml_weights = new MWNumericArray(1, Weights.Count(), Weights);
            MWNumericArray ml_frequency = new MWNumericArray(frequency);
            MWNumericArray ml_utilityPeriodicity = new MWNumericArray(utilityPeriodicity);

            MWArray[] results = m_Calculator.ml_empiricalvalueatrisk(2, ml_portfolioValue, ml_expectedReturns, ml_returnMatrix, ml_threshold, ml_weights, ml_frequency, ml_utilityPeriodicity);

            sampleValueAtRisk = ((double[,])results[0].ToArray())[0, 0];
            analyticalSampleValueAtRisk = ((double[,])results[1].ToArray())[0, 0];

            bRetVal = true;
            return bRetVal;
        }

        public bool SampleProbabilityOfLoss(double[,] ReturnsMatrix, double[] ExpectedReturns, double[] Weights,
                                            double threshold, int frequency, int utilityPeriodicity, 
                                            out double sampleProbabilityOfLoss, out double analyticalSampleProbabilityOfLoss)
        {
            bool bRetVal = false;
     
            MWNumericArray ml_expectedReturns = new MWNumericArray(1, ExpectedReturns.Count(), ExpectedReturns);
            MWNumericArray ml_returnMatrix = new MWNumericArray(ReturnsMatrix);
            MWNumericArray ml_threshold = new MWNumericArray(threshold);
            MWNumericArray ml_weights = new MWNumericArray(1, Weights.Count(), Weights);
            MWNumericArray ml_frequency = new MWNumericArray(frequency);
            MWNumericArray ml_utilityPeriodicity = new MWNumericArray(utilityPeriodicity);

            // Same inputs as SampleValueAtRisk minus the portfolio value, but in a different
            // order: returns matrix, frequency and periodicity come first, and threshold comes
            // last.
            MWArray[] results = m_Calculator.ml_probability_less_than(2, ml_returnMatrix, ml_frequency, ml_utilityPeriodicity, ml_expectedReturns, ml_weights, ml_threshold);

            sampleProbabilityOfLoss = ((double[,])results[0].ToArray())[0, 0];
            analyticalSampleProbabilityOfLoss = ((double[,])results[1].ToArray())[0, 0];

            bRetVal = true;
            return bRetVal;
        }

        public bool Histogram(double[,] returnsMatrix, double[] expectedReturns, double[] weights,
                             int frequency, int utilityPeriodicity, int histogramBinCount, 
                             out double[,] empiricalY, out double[,] empiricalX, out double[,] analyticalY, out double[,] analyticalX)
        {
            // The vectors here are passed without explicit 1-by-N dimensions, unlike the other
            // methods in this class.
            MWArray[] results = m_Calculator.ml_histogram(4, new MWNumericArray(returnsMatrix), new MWNumericArray(frequency), new MWNumericArray(utilityPeriodicity), new MWNumericArray(expectedReturns), new MWNumericArray(weights), new MWNumericArray(histogramBinCount));

            empiricalY = (double[,]) results[0].ToArray();
            empiricalX = (double[,])results[1].ToArray();
            analyticalY = (double[,])results[2].ToArray();
            analyticalX = (double[,])results[3].ToArray();

            // All four outputs are assigned before this check. False is returned when IsAllNaN
            // holds for either x-axis array, so callers should test the flag before using the
            // arrays.
            if (!ExtensionMethods.MatlabCalculatorExtensions.IsAllNaN(empiricalX) && !ExtensionMethods.MatlabCalculatorExtensions.IsAllNaN(analyticalX))
                return true;
            else
                return false;
        }

        public bool PortfolioUtility(double[,] returnsMatrix, double[] expectedReturns, double[] weights, 
                                     double[,] linearConstraints, double[] lb, double[] ub, int frequency, int utilityType, 
                                     int utilityPeriodicity, double gamma1, double gamma2, double theta, double slopeA, double slopeB, 
                                     double lambda1, double lambda2, bool withPenalty, out double utility)
        {
            bool bRetVal = false;
            // MATLAB receives the penalty switch as 1 or 0.
            int withPenaltyValue = (withPenalty)?1:0;

            // There are seventeen positional inputs and one requested output. utilityType,
            // utilityPeriodicity and the constraint arrays come after the lambdas, not where they
            // sit in the C# signature.
            MWArray[] results = m_Calculator.ml_utility(1, 
                                                        new MWNumericArray(returnsMatrix),
                                                        new MWNumericArray(frequency),
                                                        new MWNumericArray(expectedReturns),
                                                        new MWNumericArray(weights),
                                                        new MWNumericArray(gamma1),
                                                        new MWNumericArray(gamma2),
                                                        new MWNumericArray(theta),
                                                        new MWNumericArray(slopeA),
                                                        new MWNumericArray(slopeB),
                                                        new MWNumericArray(lambda1),
                                                        new MWNumericArray(lambda2),
                                                        new MWNumericArray(utilityType),
                                                        new MWNumericArray(utilityPeriodicity),
                                                        new MWNumericArray(linearConstraints),
                                                        new MWNumericArray(lb),
                                                        new MWNumericArray(ub), 
                                                        new MWNumericArray(withPenaltyValue)
                                                        );

            utility = ((double[,])results[0].ToArray())[0, 0];

            bRetVal = true;
            return bRetVal;
        }

        public bool SuccessRate(double[,] returnsMatrix, double[] expectedReturns, double[] weights, int frequency, int utilityPeriodicity, double theta, out double successRate)
        {
            bool bRetVal = false;

            // One output is requested; the success rate is its element [0, 0].
            MWArray[] results = m_Calculator.ml_successrate(1, new MWNumericArray(returnsMatrix), new MWNumericArray(frequency), new MWNumericArray(utilityPeriodicity), new MWNumericArray(expectedReturns), new MWNumericArray(weights), new MWNumericArray(theta));

            successRate = ((double[,])results[0].ToArray())[0, 0];

            bRetVal = true;
            return bRetVal;
        }
    }
}
