/*
 * Implements the optimization interface as thin wrappers over a compiled MATLAB Calculator
 * obtained in the constructor. Each method packs per-asset vectors into 1-by-numAssets row arrays
 * and passes matrices in their own shape. It then calls one ml_ function with a fixed output count
 * and unpacks the outputs by position. Optional inputs are sent as empty MATLAB arrays: null
 * benchmark or nonlinear-constraint arrays, and, in ParametricOptimization, aversion values equal
 * to -1. The boolean results mean different things: ParametricOptimization reports whether
 * numAssets was positive, FullScaleOptimization relays a flag from MATLAB, and EfficientFrontier
 * and UtilityPlot return true whenever nothing throws.
 */
using System.Linq;

using BelteTroTypes;

using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
using MatlabCalculator;

namespace WPA30MatlabCalculator
{
    public class MatlabOptimizationCalculator : IOptimizationCalculator
    {
        /// <summary>
        /// Shared by all four methods and filled once in the constructor; the methods assume it is
        /// not null.
        /// </summary>
        Calculator m_Calculator = null;

        public MatlabOptimizationCalculator()
        {
            m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        #region IOptimizationCalculator Members

        public bool ParametricOptimization(double[] returns, double[] risks, double[,] correlation, int numAssets, double[] currentWeights, 
            double[] benchmarkOneWeights, double[] benchmarkTwoWeights, double[] transactionCosts, double riskAversion, double trackingErrorAversionOne,
            double trackingErrorAversionTwo, double[,] linearConstraints, double[,] nonlinearConstraints,
            double[] lowerBounds, double[] upperBounds, out double[,] optimalPortfolioWeights, out double utility, out TExitFlag flag)
        {
            // The (rows, columns, data) constructor shapes each per-asset array as a
            // 1-by-numAssets row, so numAssets has to agree with the array lengths; correlation
            // keeps its own two-dimensional shape.
            MWNumericArray mw_returns = new MWNumericArray(1, numAssets, returns);
            MWNumericArray mw_risks = new MWNumericArray(1, numAssets, risks);
            MWNumericArray mw_correlation = new MWNumericArray(correlation);
            MWNumericArray mw_currentWeights = new MWNumericArray(1, numAssets, currentWeights);                                     
            MWNumericArray mw_benchOne, mw_benchTwo;

            // A null benchmark becomes an empty array, so the MATLAB function still receives every
            // positional argument in its place.
            if (benchmarkOneWeights != null)
                mw_benchOne = new MWNumericArray(1, numAssets, benchmarkOneWeights);
            else
                mw_benchOne = new MWNumericArray();
            if (benchmarkTwoWeights != null)
                mw_benchTwo = new MWNumericArray(1, numAssets, benchmarkTwoWeights);
            else
                mw_benchTwo = new MWNumericArray();
                        
            MWNumericArray mw_transCosts = new MWNumericArray(1, numAssets, transactionCosts);
            MWNumericArray mw_riskAv;
            // -1 marks an aversion as not supplied and is sent as an empty array; any other value,
            // including 0, is passed through, so 2.5 becomes a 1-by-1 array holding 2.5.
            if(riskAversion != -1)
                mw_riskAv = new MWNumericArray(riskAversion);
            else
                mw_riskAv = new MWNumericArray();
                        
            MWNumericArray mw_trackingErrorAv;
            if (trackingErrorAversionOne != -1)
                mw_trackingErrorAv = new MWNumericArray(trackingErrorAversionOne);
            else
                mw_trackingErrorAv = new MWNumericArray();
            MWNumericArray mw_trackingErrorAv2;
            if (trackingErrorAversionTwo != -1)
                mw_trackingErrorAv2 = new MWNumericArray(trackingErrorAversionTwo);
            else
                mw_trackingErrorAv2 = new MWNumericArray();
            MWNumericArray mw_linConstraints = new MWNumericArray(linearConstraints);

            MWNumericArray mw_nonLinearConstraints;
            // A null nonlinear-constraint matrix is sent as an empty array, while
            // linearConstraints above is always wrapped as given.
            if(nonlinearConstraints != null)
                mw_nonLinearConstraints = new MWNumericArray(nonlinearConstraints);
            else
                mw_nonLinearConstraints = new MWNumericArray();

            MWNumericArray mw_lowerBounds = new MWNumericArray(1, numAssets, lowerBounds);
            MWNumericArray mw_upperBounds = new MWNumericArray(1, numAssets, upperBounds);

            bool result;
            // All conversions above run before this check. With numAssets at 0 or below no MATLAB
            // call is made: the weights are null, utility is NaN, the flag is NoFeasiblePointFound
            // and the method returns false.
            if (numAssets > 0)
            {
                MWArray[] output = m_Calculator.ml_optimize(3, mw_returns, mw_risks, mw_correlation, mw_currentWeights, mw_benchOne, mw_benchTwo,
                    mw_transCosts, mw_riskAv, mw_trackingErrorAv, mw_trackingErrorAv2,
                    mw_linConstraints, mw_nonLinearConstraints, mw_lowerBounds, mw_upperBounds);

                optimalPortfolioWeights = (double[,])output[0].ToArray();
                utility = ((MWNumericArray)output[1]).ToScalarDouble();
                // The integer flag is cast straight to TExitFlag; a code with no matching member
                // still casts and yields an unnamed enum value.
                flag = (TExitFlag)((MWNumericArray)output[2]).ToScalarInteger();
                result = true;
            }
            else
            {
                optimalPortfolioWeights = null;
                utility = double.NaN;
                flag = TExitFlag.NoFeasiblePointFound;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Takes the same asset inputs as ParametricOptimization plus numPortfolios and
        /// optimizationType, but has no aversion arguments and no guard on numAssets, so the MATLAB
        /// call is always made.
        /// </summary>
        public bool EfficientFrontier(int numPortfolios, double[] returns, double[] risks, double[,] correlation, int numAssets, double[] currentWeights, 
            double[] benchmarkOneWeights, double[] benchmarkTwoWeights, double[] transactionCosts, double optimizationType, 
            double[,] linearConstraints, double[,] nonlinearConstraints,
            double[] lowerBounds, double[] upperBounds, out double[,] optimalPortfolioWeights, out double[,] utility, out TExitFlag[] flag)
        {
            MWNumericArray mw_numPortfolios = new MWNumericArray(numPortfolios);
            MWNumericArray mw_returns = new MWNumericArray(1, numAssets, returns);
            MWNumericArray mw_risks = new MWNumericArray(1, numAssets, risks);
            MWNumericArray mw_correlation = new MWNumericArray(correlation);
            MWNumericArray mw_currentWeights = new MWNumericArray(1, numAssets, currentWeights);
            MWNumericArray mw_benchOne;
            if (benchmarkOneWeights != null)
                mw_benchOne = new MWNumericArray(1, numAssets, benchmarkOneWeights);
            else
                mw_benchOne = new MWNumericArray();

            MWNumericArray mw_benchTwo;
            if (benchmarkTwoWeights != null)
                mw_benchTwo = new MWNumericArray(1, numAssets, benchmarkTwoWeights);
            else
                mw_benchTwo = new MWNumericArray();

            MWNumericArray mw_transCosts = new MWNumericArray(1, numAssets, transactionCosts);
            MWNumericArray mw_optimizationType = new MWNumericArray(optimizationType);
            MWNumericArray mw_linConstraints = new MWNumericArray(linearConstraints);
            MWNumericArray mw_nonLinearConstraints;
            if(nonlinearConstraints != null)
                mw_nonLinearConstraints = new MWNumericArray(nonlinearConstraints);
            else
                mw_nonLinearConstraints = new MWNumericArray();

            MWNumericArray mw_lowerBounds = new MWNumericArray(1, numAssets, lowerBounds);
            MWNumericArray mw_upperBounds = new MWNumericArray(1, numAssets, upperBounds);

            MWArray[] result = m_Calculator.ml_efficientfrontierwpa(3, mw_numPortfolios, mw_returns, mw_risks, mw_correlation, mw_currentWeights,
                mw_benchOne, mw_benchTwo, mw_transCosts, mw_optimizationType, mw_linConstraints, mw_nonLinearConstraints, mw_lowerBounds, mw_upperBounds);

            optimalPortfolioWeights = (double[,])result[0].ToArray();
            utility = (double[,])result[1].ToArray();

            // Exit flags arrive as a double matrix; only column 0 of each row is read, truncated
            // to int and cast to TExitFlag. For example, a 3-by-1 result yields a three-element
            // flag array.
            double[,] tempFlag = (double[,])result[2].ToArray();
            flag = new TExitFlag[tempFlag.GetLength(0)];
            for (int i = 0; i < tempFlag.GetLength(0); i++)
            {
                flag[i] = (TExitFlag)(int)tempFlag[i, 0];
            }

            // Always true; failures show up only as exceptions from the MATLAB call or from the
            // casts.
            return true;
        }

        /// <summary>
        /// Reads five values by position from ml_fso_optimize: optimalWeights, optimalUtility,
        /// mvWeights, mvUtility and riskAversion. A sixth output decides the return value.
        /// </summary>
        public bool FullScaleOptimization(double[,] returns_matrix, int numAssets, double[] returns, int frequency, double aversion1, double aversion2, double threshold, double A, double B, double lambda1, double lambda2,
            int utilityType, int utilityPeriodicity, double[,] linConstraints, double[] lowerBounds, double[] upperBounds, double[] startingPopulation, int runCount, out double[,] optimalWeights, out double optimalUtility,
            out double[,] mvWeights, out double mvUtility, out double riskAversion)
        {
            MWNumericArray mw_returnsMatrix = new MWNumericArray(returns_matrix);
            MWNumericArray mw_returns = new MWNumericArray(1, numAssets, returns);
            MWNumericArray mw_frequency = new MWNumericArray(frequency);
            MWNumericArray mw_aversion1 = new MWNumericArray(aversion1);
            MWNumericArray mw_aversion2 = new MWNumericArray(aversion2);
            MWNumericArray mw_threshold = new MWNumericArray(threshold);
            MWNumericArray mw_A = new MWNumericArray(A);
            MWNumericArray mw_B = new MWNumericArray(B);
            MWNumericArray mw_lambda1 = new MWNumericArray(lambda1);
            MWNumericArray mw_lambda2 = new MWNumericArray(lambda2);
            MWNumericArray mw_utilityType = new MWNumericArray(utilityType);
            MWNumericArray mw_utilityPeriodicity = new MWNumericArray(utilityPeriodicity);
            MWNumericArray mw_linConstraints = new MWNumericArray(linConstraints);
            MWNumericArray mw_lowerBounds = new MWNumericArray(1, numAssets, lowerBounds);
            MWNumericArray mw_upperBounds = new MWNumericArray(1, numAssets, upperBounds);
            // startingPopulation is shaped as a single 1-by-numAssets row, like the bounds, so it
            // carries exactly one set of weights.
            MWNumericArray mw_startingPopulation = new MWNumericArray(1, numAssets, startingPopulation);
            MWNumericArray mw_runCount = new MWNumericArray(runCount);
            // A constant 1 is always sent as the final argument; callers cannot change it through
            // this method.
            MWNumericArray mw_useMVPlus = new MWNumericArray(1);

            MWArray[] result = m_Calculator.ml_fso_optimize(6, mw_returnsMatrix, mw_returns, mw_frequency, mw_aversion1, mw_aversion2, mw_threshold,
                mw_A, mw_B, mw_lambda1, mw_lambda2, mw_utilityType, mw_utilityPeriodicity, mw_linConstraints, mw_lowerBounds, mw_upperBounds, mw_startingPopulation,
                mw_runCount, mw_useMVPlus);

            optimalWeights = (double[,])result[0].ToArray();
            optimalUtility = ((MWNumericArray)result[1]).ToScalarDouble();
            mvWeights = (double[,])result[2].ToArray();
            mvUtility = ((MWNumericArray)result[3]).ToScalarDouble();
            riskAversion = ((MWNumericArray)result[4]).ToScalarDouble();
            // Reads the sixth output as an integer; the cast to MWNumericArray throws if MATLAB
            // returns a non-numeric value.
            int calc_mvplus_result = ((MWNumericArray)result[5]).ToScalarInteger();

            // True only when that sixth output equals exactly 1. Any other value, such as 0,
            // returns false while the out parameters above are still filled.
            return (calc_mvplus_result == 1);
        }

        public bool UtilityPlot(double x_lb, double steps, double x_ub, double gamma1, double gamma2, double theta, double A, double B, double lambda1, double lambda2,
            int utilityType, out double[,] utilityPlot)
        {
            
            // Every argument here is a scalar wrapped as a 1-by-1 array; x_lb, steps and x_ub are
            // sent in that order ahead of the utility parameters.
            MWNumericArray mw_x_lb = new MWNumericArray(x_lb);
            MWNumericArray mw_steps = new MWNumericArray(steps);
            MWNumericArray mw_x_ub = new MWNumericArray(x_ub);
            MWNumericArray mw_gamma1 = new MWNumericArray(gamma1);
            MWNumericArray mw_gamma2 = new MWNumericArray(gamma2);
            MWNumericArray mw_theta = new MWNumericArray(theta);
            MWNumericArray mw_A = new MWNumericArray(A);
            MWNumericArray mw_B = new MWNumericArray(B);
            MWNumericArray mw_lambda1 = new MWNumericArray(lambda1);
            MWNumericArray mw_lambda2 = new MWNumericArray(lambda2);
            MWNumericArray mw_utiltyType = new MWNumericArray(utilityType);

            // Three outputs are requested, but only result[2] is kept; the first two are
            // discarded.
            MWArray[] result = m_Calculator.ml_utilityplot(3, mw_x_lb, mw_steps, mw_x_ub, mw_gamma1, mw_gamma2, mw_theta, mw_A, mw_B, mw_lambda1, mw_lambda2,
                mw_utiltyType);

            utilityPlot = (double[,])result[2].ToArray();
            // Always true; errors appear only as exceptions from the call or the cast.
            return true;
        }

        #endregion
    }
}
