/*
 * Declares factories that each produce a TMatrixBinaryFile, the type the wealth and portfolio risk
 * contracts consume. Three of the four create methods take a lockSeed flag and a ref double
 * simSeed, so the seed value can travel in both directions between caller and implementation.
 * LoadSimulationMatrixFromFile yields the same type from a path instead of generating one.
 */
using System;
using BelteTroTypes;

namespace WPA30MatlabCalculator
{
    public interface ISimulationCalculator
    {
        /// <summary>
        /// Takes per-asset annualized return and risk arrays with a correlation matrix. The bools
        /// corrIsExact and isLogNormal sit among the other arguments in this order.
        /// </summary>
        TMatrixBinaryFile CreateMCSimulationMatrix(double[] annualizedReturn,
                                                   double[] annualizedRisk,
                                                   double[,] correlation,
                                                   bool corrIsExact,
                                                   int nPaths,
                                                   int frequency,
                                                   double horizon,
                                                   bool isLogNormal,
                                                   bool lockSeed,
                                                   ref double simSeed);

        /// <summary>
        /// simSeed is passed by ref, so the caller's variable can be changed by the call, whatever
        /// lockSeed holds.
        /// </summary>
        TMatrixBinaryFile CreateBootstrapSimulationMatrix(int nPaths,
                                                          double[,] sampleReturns,
                                                          double[] expectedReturns,
                                                          int frequency,
                                                          double horizon,
                                                          bool lockSeed,
                                                          ref double simSeed);

        /// <summary>
        /// Has no lockSeed or simSeed, so callers cannot pass or receive a seed through this
        /// method.
        /// </summary>
        TMatrixBinaryFile CreateEOHBootstrapSimulationMatrix(int nPaths,
                                                             double[,] sampleReturns,
                                                             double[] expectedReturns,
                                                             int frequency,
                                                             double horizon);

        /// <summary>
        /// The argument order differs from the other bootstrap methods: sampleSeries and
        /// expectedReturns come before nPaths, and blockSize follows nPaths.
        /// </summary>
        TMatrixBinaryFile CreateBlockBootstrapSimulationMatrix(double[,] sampleSeries,
                                                               double[] expectedReturns,
                                                               int nPaths,
                                                               int blockSize,
                                                               int frequency,
                                                               double horizon,
                                                               bool lockSeed,
                                                               ref double simSeed);

        /// <summary>
        /// Takes only a path, so a stored matrix can be reused without re-running a simulation.
        /// </summary>
        TMatrixBinaryFile LoadSimulationMatrixFromFile(String path);
    }
}
