/*
 * Declares the asset-level risk operations a calculator must provide: risk budgets, component VaR
 * and VaR sensitivities, each in a plain and a Continuous form. The budget and sensitivity methods
 * come in two input styles. One takes per-asset periodic returns and risks with a horizon. The
 * other reads a TMatrixBinaryFile of simulated data and takes a sampling frequency and a rebalance
 * frequency instead. Results come back as double[,] matrices, except component VaR, which fills
 * arrays the caller supplies.
 */
using BelteTroTypes;

namespace WPA30MatlabCalculator
{
    public interface IAssetLevelRiskCalculator
    {
        double[,] CalculateRiskBudget(double dollarValue, double[] weights, double[] periodicReturn, double[] periodicRisk, double horizon, double varLevel);

        double[,] CalculateSimulatedRiskBudget(TMatrixBinaryFile simulationFile, double dollarValue, double[] weights, double varLevel, int frequency, int rebalanceFrequency);

        double[,] CalculateContinuousRiskBudget(double dollarValue, double[] weights, double[] periodicReturn, double[] periodicRisk, double horizon, double varLevel);

        double[,] CalculateSimulatedContinuousRiskBudget(TMatrixBinaryFile simulationFilePath, double dollarValue, double[] weights, double varLevel, int frequency, int rebalanceFrequency);

        /// <summary>
        /// Writes its outputs through the two ref matrices and reports success as a bool; isNormal
        /// is false when callers omit it.
        /// </summary>
        bool CalculateComponentVaR(ref double[,] ComponentVaR, ref double[,] Attribution, double dollarValue, double[] periodicReturn, double[] periodicRisk, double[,] correlationMatrix, double[] weights, double horizon, double varLevel, bool isNormal = false);

        bool CalculateContinuousComponentVaR(ref double[,] ComponentVaR, ref double[,] Attribution, double dollarValue, double[] periodicReturn, double[] periodicRisk, double[,] correlationMatrix, double[] weights, double horizon, double varLevel, bool isNormal = false);

        /// <summary>
        /// Unlike the risk-budget methods, the sensitivity methods take the correlation matrix, the
        /// asset count, a delta value and per-asset type indicators explicitly.
        /// </summary>
        double[,] CalculateValueAtRiskSensitivity(double dollarValue, double[] periodicReturns, double[] periodicRisks, double[] weights, double[,] correlation, int numAssets, double horizon, double varLevel, double delta, int[] assetTypeIndicators);

        double[,] CalculateSimulatedValueAtRiskSensitivity(TMatrixBinaryFile simulationFilePath, double dollarValue, double[] weights, double varLevel, double delta, int[] assetTypeIndicators, int frequency, int rebalanceFrequency);

        double[,] CalculateContinuousValueAtRiskSensitivity(double dollarValue, double[] periodicReturns, double[] periodicRisks, double[] weights, double[,] correlation, int numAssets, double horizon, double varLevel, double delta, int[] assetTypeIndicators);

        double[,] CalculateSimulatedContinuousValueAtRiskSensitivity(TMatrixBinaryFile simulationFile, double dollarValue, double[] weights, double varLevel, double delta, int[] assetTypeIndicators, int frequency, int rebalanceFrequency);
    }
}
