using WPA30MatlabCalculator.ExtensionMethods;
using MathWorks.MATLAB.NET.Arrays;
using MatlabCalculator;

using BelteTroTypes;

namespace WPA30MatlabCalculator
{
    public class MatlabAssetLevelRiskCalculator : IAssetLevelRiskCalculator
    {
        /// <summary>
        /// Set once in the constructor from MatlabUtilityCalculator.CalculatorInstance and only
        /// read afterwards.
        /// </summary>
        Calculator m_Calculator = null;

        public MatlabAssetLevelRiskCalculator()
        {
            m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        #region IAssetLevelRiskCalculator Members

        /// <summary>
        /// Vectors are sent as 1xN rows and scalars as 1x1 arrays; the result is null if MATLAB
        /// returns anything other than a 2-D array.
        /// </summary>
        public double[,] CalculateRiskBudget(double dollarValue, double[] weights, 
            double[] periodicReturn, double[] periodicRisk, double horizon, double varLevel)
        {
            MWNumericArray mwDollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mwWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray mwPeriodicReturn = new MWNumericArray(1, periodicReturn.Length, periodicReturn);
            MWNumericArray mwPeriodicRisk = new MWNumericArray(1, periodicRisk.Length, periodicRisk);
            MWNumericArray mwHorizon = new MWNumericArray(horizon);
            MWNumericArray mwVarLevel = new MWNumericArray(varLevel);

            // Arguments are matched by position, so their order must stay in step with the
            // ml_riskbudget parameter list.
            return m_Calculator.ml_riskbudget(mwDollarValue, mwWeights, mwPeriodicReturn,
                mwPeriodicRisk, mwHorizon, mwVarLevel).ToDoubleArray();
        }

        /// <summary>
        /// The simulation file travels as a struct built by ToMWStructArray, which needs its
        /// FileName and Dimensions to be set.
        /// </summary>
        public double[,] CalculateSimulatedRiskBudget(TMatrixBinaryFile simulationFile, double dollarValue,
            double[] weights, double varLevel, int frequency, int rebalanceFrequency)
        {
            // Only scalars and the weights vector are wrapped here; the asset data itself comes
            // from the simulation file.
            MWNumericArray mwDollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mwWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray mwFrequency = new MWNumericArray(frequency);
            MWNumericArray mwRebalanceFrequency = new MWNumericArray(rebalanceFrequency);
            MWNumericArray mwVarLevel = new MWNumericArray(varLevel);

            // Unlike the analytic version, no returns, risks or horizon are passed; frequency and
            // rebalanceFrequency follow the struct as scalars.
            return m_Calculator.ml_mcriskbudget(mwDollarValue, mwWeights, ConvertTMatrixBinaryFile.ToMWStructArray(simulationFile),
                mwFrequency, mwRebalanceFrequency, mwVarLevel).ToDoubleArray();
        }

        /// <summary>
        /// Takes the same inputs in the same order as CalculateRiskBudget but calls
        /// ml_continuousriskbudget.
        /// </summary>
        public double[,] CalculateContinuousRiskBudget(double dollarValue, double[] weights,
            double[] periodicReturn, double[] periodicRisk, double horizon, double varLevel)
        {
            MWNumericArray mwDollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mwWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray mwPeriodicReturn = new MWNumericArray(1, periodicReturn.Length, periodicReturn);
            MWNumericArray mwPeriodicRisk = new MWNumericArray(1, periodicRisk.Length, periodicRisk);
            MWNumericArray mwHorizon = new MWNumericArray(horizon);
            MWNumericArray mwVarLevel = new MWNumericArray(varLevel);

            return m_Calculator.ml_continuousriskbudget(mwDollarValue, mwWeights, mwPeriodicReturn,
                mwPeriodicRisk, mwHorizon, mwVarLevel).ToDoubleArray();
        }

        public double[,] CalculateSimulatedContinuousRiskBudget(TMatrixBinaryFile simulationFile, double dollarValue,
            double[] weights, double varLevel, int frequency, int rebalanceFrequency)
        {
            MWNumericArray mwDollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mwWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray mwFrequency = new MWNumericArray(frequency);
            MWNumericArray mwRebalanceFrequency = new MWNumericArray(rebalanceFrequency);
            MWNumericArray mwVarLevel = new MWNumericArray(varLevel);

            // Argument order mirrors CalculateSimulatedRiskBudget: dollar value, weights, struct,
            // frequency, rebalance frequency, VaR level.
            return m_Calculator.ml_mccontinuousriskbudget(mwDollarValue, mwWeights, ConvertTMatrixBinaryFile.ToMWStructArray(simulationFile),
                mwFrequency, mwRebalanceFrequency, mwVarLevel).ToDoubleArray();
        }

        /// <summary>
        /// Returns true whenever ml_componentvalueatrisk returns; there is no path that yields
        /// false.
        /// </summary>
        public bool CalculateComponentVaR(ref double[,] ComponentVaR, ref double[,] Attribution,  double dollarValue, 
            double[] periodicReturn, double[] periodicRisk, double[,] correlationMatrix,
            double[] weights, double horizon, double varLevel, bool isNormal = false)
        {
            bool result = false;

            // The leading 2 asks the compiled function for two outputs, read back as results[0]
            // and results[1]; isNormal goes as a MATLAB logical, not a number.
            MWArray[] results = m_Calculator.ml_componentvalueatrisk(2, new MWNumericArray(dollarValue), new MWNumericArray(periodicReturn), new MWNumericArray(periodicRisk), 
                new MWNumericArray(correlationMatrix), new MWNumericArray(weights), new MWNumericArray(horizon), new MWNumericArray(varLevel),
                new MWLogicalArray(isNormal));

            // Either output becomes null if it is not 2-D, even though the method still reports
            // true.
            ComponentVaR = results[0].ToDoubleArray();
            Attribution = results[1].ToDoubleArray();

            result = true;

            return result;
        }

        /// <summary>
        /// Mirrors CalculateComponentVaR with the same argument order and two-output request,
        /// calling ml_componentcontinuousvalueatrisk instead.
        /// </summary>
        public bool CalculateContinuousComponentVaR(ref double[,] ComponentVaR, ref double[,] Attribution, double dollarValue,
            double[] periodicReturn, double[] periodicRisk, double[,] correlationMatrix,
            double[] weights, double horizon, double varLevel, bool isNormal = false)
        {
            bool result = false;

            MWArray[] results = m_Calculator.ml_componentcontinuousvalueatrisk(2, new MWNumericArray(dollarValue), 
                new MWNumericArray(periodicReturn), new MWNumericArray(periodicRisk), 
                new MWNumericArray(correlationMatrix), new MWNumericArray(weights), new MWNumericArray(horizon), 
                new MWNumericArray(varLevel), new MWLogicalArray(isNormal));

            ComponentVaR = results[0].ToDoubleArray();
            Attribution = results[1].ToDoubleArray();

            result = true;

            return result;
        }

        /// <summary>
        /// correlation is wrapped through the 2-D constructor and assetTypeIndicators as a 1xN row
        /// like the other vectors; delta is the scalar passed just before the indicators.
        /// </summary>
        public double[,] CalculateValueAtRiskSensitivity(double dollarValue, double[] periodicReturns, double[] periodicRisks, double[] weights,
            double[,] correlation, int numAssets, double horizon, double varLevel, double delta, int[] assetTypeIndicators)
        {
            MWNumericArray mwDollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mwPeriodicReturns = new MWNumericArray(1, periodicReturns.Length, periodicReturns);
            MWNumericArray mwPeriodicRisks = new MWNumericArray(1, periodicRisks.Length, periodicRisks);
            MWNumericArray mwWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray mwCorrelation = new MWNumericArray(correlation);
            MWNumericArray mwHorizon = new MWNumericArray(horizon);
            MWNumericArray mwVarLevel = new MWNumericArray(varLevel);
            MWNumericArray mwDelta = new MWNumericArray(delta);
            MWNumericArray mwAssetTypeIndicators = new MWNumericArray(1, assetTypeIndicators.Length, assetTypeIndicators);

            // The nine arguments run dollar value, returns, risks, weights, correlation, horizon,
            // VaR level, delta, indicators, and must match ml_incrementalvalueatrisk's parameters
            // in that order.
            return m_Calculator.ml_incrementalvalueatrisk(mwDollarValue, mwPeriodicReturns, mwPeriodicRisks, mwWeights, mwCorrelation,
                mwHorizon, mwVarLevel, mwDelta, mwAssetTypeIndicators).ToDoubleArray();
        }

        /// <summary>
        /// The parameter order here differs from the order of the MATLAB call below, so a change to
        /// either list needs the mapping rechecked.
        /// </summary>
        public double[,] CalculateSimulatedValueAtRiskSensitivity(TMatrixBinaryFile simulationFile, double dollarValue, double[] weights,
            double varLevel, double delta, int[] assetTypeIndicators, int frequency, int rebalanceFrequency)
        {
            MWNumericArray mwDollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mwFrequency = new MWNumericArray(frequency);
            MWNumericArray mwRebalanceFrequency = new MWNumericArray(rebalanceFrequency);
            MWNumericArray mwVarLevel = new MWNumericArray(varLevel);
            MWNumericArray mwWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray mwAssetTypeIndicators = new MWNumericArray(1, assetTypeIndicators.Length, assetTypeIndicators);
            MWNumericArray mwDelta = new MWNumericArray(delta);

            // The struct comes second and weights follow the VaR level, unlike the analytic
            // sensitivity call, where weights come before correlation.
            return m_Calculator.ml_mcincrementalvalueatrisk(mwDollarValue, ConvertTMatrixBinaryFile.ToMWStructArray(simulationFile),
                mwFrequency, mwRebalanceFrequency, mwVarLevel, mwWeights, mwAssetTypeIndicators, mwDelta).ToDoubleArray();
        }

        /// <summary>
        /// Same inputs and wrapping as CalculateValueAtRiskSensitivity, routed to
        /// ml_incrementalcontinuousvalueatrisk.
        /// </summary>
        public double[,] CalculateContinuousValueAtRiskSensitivity(double dollarValue, double[] periodicReturns, double[] periodicRisks, double[] weights,
            double[,] correlation, int numAssets, double horizon, double varLevel, double delta, int[] assetTypeIndicators)
        {
            MWNumericArray mwDollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mwPeriodicReturns = new MWNumericArray(1, periodicReturns.Length, periodicReturns);
            MWNumericArray mwPeriodicRisks = new MWNumericArray(1, periodicRisks.Length, periodicRisks);
            MWNumericArray mwWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray mwCorrelation = new MWNumericArray(correlation);
            MWNumericArray mwHorizon = new MWNumericArray(horizon);
            MWNumericArray mwVarLevel = new MWNumericArray(varLevel);
            MWNumericArray mwDelta = new MWNumericArray(delta);
            // assetTypeIndicators keeps its own length; nothing here ties it to weights.Length.
            MWNumericArray mwAssetTypeIndicators = new MWNumericArray(1, assetTypeIndicators.Length, assetTypeIndicators);

            return m_Calculator.ml_incrementalcontinuousvalueatrisk(mwDollarValue, mwPeriodicReturns, mwPeriodicRisks, mwWeights, mwCorrelation,
                mwHorizon, mwVarLevel, mwDelta, mwAssetTypeIndicators).ToDoubleArray();
        }

        /// <summary>
        /// Same inputs and argument order as CalculateSimulatedValueAtRiskSensitivity, routed to
        /// ml_mcincrementalcontinuousvalueatrisk.
        /// </summary>
        public double[,] CalculateSimulatedContinuousValueAtRiskSensitivity(TMatrixBinaryFile simulationFile, double dollarValue, double[] weights,
            double varLevel, double delta, int[] assetTypeIndicators, int frequency, int rebalanceFrequency)
        {
            MWNumericArray mwDollarValue = new MWNumericArray(dollarValue);
            MWNumericArray mwFrequency = new MWNumericArray(frequency);
            MWNumericArray mwRebalanceFrequency = new MWNumericArray(rebalanceFrequency);
            MWNumericArray mwVarLevel = new MWNumericArray(varLevel);
            MWNumericArray mwWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray mwAssetTypeIndicators = new MWNumericArray(1, assetTypeIndicators.Length, assetTypeIndicators);
            MWNumericArray mwDelta = new MWNumericArray(delta);

            return m_Calculator.ml_mcincrementalcontinuousvalueatrisk(mwDollarValue, ConvertTMatrixBinaryFile.ToMWStructArray(simulationFile),
                mwFrequency, mwRebalanceFrequency, mwVarLevel, mwWeights, mwAssetTypeIndicators, mwDelta).ToDoubleArray();
        }
        #endregion
    }
}
