namespace WPA30MatlabCalculator
{
using WPA30MatlabCalculator.ExtensionMethods;
using MathWorks.MATLAB.NET.Arrays;
using MatlabCalculator;
using BelteTroTypes;

    /// <summary>
    /// This class contains references to all MATLAB Calculator methods
    /// pertaining to portfolio level risk
    /// </summary>
    public class MatlabPortfolioLevelRiskCalculator : IPortfolioLevelRiskCalculator
    {
        #region Private Data Members

        /// <summary>
        /// This is the primary hook to all MATLAB calculation functions
        /// </summary>
        private Calculator m_Calculator;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Parameterless default constructor
        /// </summary>
        public MatlabPortfolioLevelRiskCalculator()
        {
            // Every instance shares the single Calculator held by MatlabUtilityCalculator.
            // Building a new one here would start another compiled component for each calculator
            // object.
            m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        #endregion

        #region Public Methods
        
        #region PortfolioValueAtRisk

        /// <summary>
        /// Calculates value at risk for the portfolio given the portfolio
        /// dollars and return statistics and the horizon of interest
        /// </summary>
        /// <param name="portfolioValue">the portfolio value in dollars</param>
        /// <param name="portfolioReturn">the expected portfolio return</param>
        /// <param name="portfolioRisk">the expected portfolio risk</param>
        /// <param name="horizon">the horizon of interest</param>
        /// <param name="valueAtRiskLevel">user specified level used to calculate the value at risk value</param>
        /// <param name="portfolioWeight">portfolio weight</param>
        /// <returns> The portfolio ValueAtRisk</returns>
        public double CalculatePortfolioValueAtRisk(double portfolioValue, double portfolioReturn,
                                    double portfolioRisk, double horizon, 
                                    double valueAtRiskLevel, double portfolioWeight)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioVal = portfolioValue;
            // Assigning a double to MWNumericArray relies on the implicit conversion, which gives
            // a 1x1 array.
            MWNumericArray iPortfolioReturn = portfolioReturn;
            MWNumericArray iPortRisk = portfolioRisk;
            MWNumericArray iHorizon = horizon;
            MWNumericArray iVarLevel = valueAtRiskLevel;
            MWNumericArray iPortWeight = portfolioWeight;

            // Only the return value is used, so the compiled routine is asked for one output via
            // the trailing 1. The raw portfolioValue double is passed here, so iPortfolioVal is
            // never used. ToScalarDouble expects a single element back and does not read a matrix.
            return ((MWNumericArray)m_Calculator.ml_valueatrisk(portfolioValue, iPortfolioReturn, iPortRisk,
                                iHorizon, iVarLevel, iPortWeight, 1)).ToScalarDouble();
        }

        /// <summary>
        /// Calculates value at risk for the portfolio given a cumulative portfolio return path
        /// </summary>
        /// <param name="cumulativePortfolioReturns">cumulative portfolio returns</param>
        /// <param name="portfolioValue">the portfolio value in dollars</param>
        /// <param name="valueAtRiskLevel">user specified level used to calculate the value at risk value</param>
        /// <returns>The Portfolio Value At Risk</returns>
        public double CalculateSimulatedPortfolioValueAtRisk(TMatrixBinaryFile cumulativePortfolioReturns, double portfolioValue, double valueAtRiskLevel)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioVal = portfolioValue;
            MWNumericArray iVarLevel = valueAtRiskLevel;

            return ((MWNumericArray)m_Calculator.ml_mcvalueatrisk(portfolioValue, ConvertTMatrixBinaryFile.ToMWStructArray(cumulativePortfolioReturns), iVarLevel)).ToDouble();
        }

        #endregion

        #region PortfolioContinuousValueAtRisk

        /// <summary>
        /// Calculates continuous value at risk for the portfolio given the portfolio
        /// dollars and return statistics and the horizon of interest
        /// </summary>
        /// <param name="portfolioValue">the portfolio value in dollars</param>
        /// <param name="portfolioReturn">the expected portfolio return</param>
        /// <param name="portfolioRisk">the expected portfolio risk</param>
        /// <param name="horizon">the horizon of interest</param>
        /// <param name="valueAtRiskLevel">user specified level used to calculate the value at risk value</param>
        /// <param name="portfolioWeight">portfolio weight</param>
        /// <returns>The continuous PortfolioValueAtRisk</returns>
        public double CalculateContinuousPortfolioValueAtRisk(double portfolioValue, double portfolioReturn,
                                    double portfolioRisk, double horizon,
                                    double valueAtRiskLevel, double portfolioWeight)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioVal = portfolioValue;
            MWNumericArray iPortfolioReturn = portfolioReturn;
            MWNumericArray iPortRisk = portfolioRisk;
            MWNumericArray iHorizon = horizon;
            MWNumericArray iVarLevel = valueAtRiskLevel;
            MWNumericArray iPortWeight = portfolioWeight;

            return ((MWNumericArray)m_Calculator.ml_continuousvalueatrisk(portfolioValue, iPortfolioReturn, iPortRisk,
                                iHorizon, iVarLevel, iPortWeight, 1)).ToDouble();
        }

        /// <summary>
        /// Calculates continuous value at risk for the portfolio given a cumulative portfolio return path
        /// </summary>
        /// <param name="cumulativePortfolioReturns">cumulative portfolio returns</param>
        /// <param name="portfolioValue">the portfolio value in dollars</param>
        /// <param name="valueAtRiskLevel">user specified level used to calculate the value at risk value</param>
        /// <returns>The Portfolio Value At Risk, using continuous distributions</returns>
        public double CalculateSimulatedContinuousPortfolioValueAtRisk(TMatrixBinaryFile cumulativePortfolioReturns, double portfolioValue, double valueAtRiskLevel)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioVal = portfolioValue;
            MWNumericArray iVarLevel = valueAtRiskLevel;

            // The paths are converted each call, and the raw portfolioValue double is passed, so
            // iPortfolioVal is never used.
            return ((MWNumericArray)m_Calculator.ml_mccontinuousvalueatrisk(portfolioValue, ConvertTMatrixBinaryFile.ToMWStructArray(cumulativePortfolioReturns), iVarLevel)).ToDouble();
        }

        #endregion

        #region ConditionalPortfolioValueAtRisk

        /// <summary>
        /// Calculates value at risk for the portfolio given the portfolio
        /// dollars and return statistics and the horizon of interest
        /// </summary>
        /// <param name="portfolioValue">the portfolio value in dollars</param>
        /// <param name="portfolioReturn">the expected portfolio return</param>
        /// <param name="portfolioRisk">the expected portfolio risk</param>
        /// <param name="horizon">the horizon of interest</param>
        /// <param name="valueAtRiskLevel">user specified level used to calculate the value at risk value</param>
        /// <param name="portfolioWeight">portfolio weight</param>
        /// <returns> The conditional PortfolioValueAtRisk</returns>
        public double CalculateConditionalPortfolioValueAtRisk(double portfolioValue, double portfolioReturn,
                                    double portfolioRisk, double horizon,
                                    double valueAtRiskLevel, double portfolioWeight)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioVal = portfolioValue;
            MWNumericArray iPortfolioReturn = portfolioReturn;
            MWNumericArray iPortRisk = portfolioRisk;
            MWNumericArray iHorizon = horizon;
            MWNumericArray iVarLevel = valueAtRiskLevel;
            MWNumericArray iPortWeight = portfolioWeight;

            // The argument order matches the plain value at risk call: value, return, risk,
            // horizon, level, weight. The trailing 1 requests a single output.
            return ((MWNumericArray)m_Calculator.ml_conditionalvalueatrisk(portfolioValue, iPortfolioReturn, iPortRisk,
                                iHorizon, iVarLevel, iPortWeight, 1)).ToScalarDouble();
        }

        /// <summary>
        /// Calculates conditional value at risk for the portfolio given a cumulative portfolio return path
        /// </summary>
        /// <param name="cumulativePortfolioReturnsPath">cumulative portfolio returns</param>
        /// <param name="portfolioValue">the portfolio value in dollars</param>
        /// <param name="valueAtRiskLevel">user specified level used to calculate the value at risk value</param>
        /// <returns> The conditional Portfolio Value At Risk</returns>
        public double CalculateSimulatedConditionalPortfolioValueAtRisk(TMatrixBinaryFile cumulativePortfolioReturnsPath, double portfolioValue, double valueAtRiskLevel)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioVal = portfolioValue;
            MWNumericArray iVarLevel = valueAtRiskLevel;

            return (((MWNumericArray)m_Calculator.ml_mcconditionalvalueatrisk(portfolioValue, ConvertTMatrixBinaryFile.ToMWStructArray(cumulativePortfolioReturnsPath), iVarLevel)).ToDouble());
        }

        #endregion

        #region ConditionalPortfolioContinuousValueAtRisk

        /// <summary>
        /// Calculates continuous conditional value at risk for the portfolio given the portfolio
        /// dollars and return statistics and the horizon of interest
        /// </summary>
        /// <param name="portfolioValue">the portfolio value in dollars</param>
        /// <param name="portfolioReturn">the expected portfolio return</param>
        /// <param name="portfolioRisk">the expected portfolio risk</param>
        /// <param name="horizon">the horizon of interest</param>
        /// <param name="valueAtRiskLevel">user specified level used to calculate the value at risk value</param>
        /// <param name="portfolioWeight">portfolio weight</param>
        /// <returns> The continuous conditional PortfolioValueAtRisk</returns>
        public double CalculateContinuousConditionalPortfolioValueAtRisk(double portfolioValue, double portfolioReturn,
                                    double portfolioRisk, double horizon,
                                    double valueAtRiskLevel, double portfolioWeight)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioVal = portfolioValue;
            MWNumericArray iPortfolioReturn = portfolioReturn;
            MWNumericArray iPortRisk = portfolioRisk;
            MWNumericArray iHorizon = horizon;
            MWNumericArray iVarLevel = valueAtRiskLevel;
            MWNumericArray iPortWeight = portfolioWeight;

            // The argument order is the same as for the other parametric value at risk routines,
            // with the trailing 1 requesting one output. The raw portfolioValue double is passed.
            return ((MWNumericArray)m_Calculator.ml_conditionalcontinuousvalueatrisk(portfolioValue, iPortfolioReturn, iPortRisk,
                                iHorizon, iVarLevel, iPortWeight, 1)).ToScalarDouble();
        }

        /// <summary>
        /// Calculates continuous value at risk for the portfolio given a cumulative portfolio return path
        /// </summary>
        /// <param name="cumulativePortfolioReturnsPath">cumulative portfolio returns</param>
        /// <param name="portfolioValue">the portfolio value in dollars</param>
        /// <param name="valueAtRiskLevel">user specified level used to calculate the value at risk value</param>
        /// <returns>The Portfolio Value At Risk using continuous distributions</returns>
        public double CalculateSimulatedContinuousConditionalPortfolioValueAtRisk(TMatrixBinaryFile cumulativePortfolioReturnsPath,
                                        double portfolioValue, double valueAtRiskLevel)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioVal = portfolioValue;
            MWNumericArray iVarLevel = valueAtRiskLevel;

            // The paths are converted each call, and the raw portfolioValue double is passed.
            return ((MWNumericArray)m_Calculator.ml_mcconditionalcontinuousvalueatrisk(portfolioValue, ConvertTMatrixBinaryFile.ToMWStructArray(cumulativePortfolioReturnsPath), iVarLevel)).ToDouble();
        }

        #endregion

        #region PortfolioProbabilityOfLoss

        /// <summary>
        /// Calculates probability of loss for the portfolio given the portfolio
        /// return statistics and the horizon of interest
        /// </summary>
        /// <param name="portfolioReturn">the expected portfolio return</param>
        /// <param name="portfolioRisk">the expected portfolio risk</param>
        /// <param name="horizon">the horizon of interest</param>
        /// <param name="polLevel">the monetary value threshold indicating a gain or loss</param>
        /// <param name="portfolioWeight">portfolio weight</param>
        /// <returns>The PortfolioProbabilityOfLoss</returns>
        public double CalculatePortfolioProbabilityOfLoss(double portfolioReturn,
                                    double portfolioRisk, double horizon,
                                    double polLevel, double portfolioWeight)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioReturn = portfolioReturn;
            MWNumericArray iPortRisk = portfolioRisk;
            MWNumericArray iHorizon = horizon;
            MWNumericArray iPolLevel = polLevel;
            MWNumericArray iPortWeight = portfolioWeight;

            // There is no portfolio value argument here, so this routine works on returns alone.
            // polLevel goes in fourth, ahead of the weight, and the trailing 1 requests one
            // output.
            return ((MWNumericArray)m_Calculator.ml_probabilityofloss(iPortfolioReturn, iPortRisk,
                                iHorizon, iPolLevel, iPortWeight, 1)).ToScalarDouble();
        }

        /// <summary>
        /// Calculates probability of loss for the portfolio given a cumulative portfolio return path
        /// </summary>
        /// <param name="cumulativePortfolioReturnsPath">cumulative portfolio returns</param>
        /// <param name="threshold">threshold for assessing whether a return value is a loss</param>
        /// <returns>The Portfolio Probability of Loss</returns>
        public double CalculateSimulatedPortfolioProbabilityOfLoss(TMatrixBinaryFile cumulativePortfolioReturnsPath, double threshold)
        {
            // convert input types to MWArrays
            MWNumericArray iPolThreshold = threshold;

            // The threshold goes after the paths. The paths are converted into an MWStructArray on
            // each call.
            return ((MWNumericArray)m_Calculator.ml_mcprobabilityofloss(ConvertTMatrixBinaryFile.ToMWStructArray(cumulativePortfolioReturnsPath), iPolThreshold)).ToDouble();
        }

        #endregion

        #region PortfolioContinuousProbabilityOfLoss

        /// <summary>
        /// Calculates continuous probability of loss for the portfolio given the portfolio
        /// return statistics and the horizon of interest
        /// </summary>
        /// <param name="portfolioReturn">the expected portfolio return</param>
        /// <param name="portfolioRisk">the expected portfolio risk</param>
        /// <param name="horizon">the horizon of interest</param>
        /// <param name="polLevel">the monetary value threshold indicating a gain or loss</param>
        /// <param name="portfolioWeight">portfolio weight</param>
        /// <returns>The Continuous PortfolioProbabilityOfLoss</returns>
        public double CalculateContinuousPortfolioProbabilityOfLoss(double portfolioReturn,
                                    double portfolioRisk, double horizon,
                                    double polLevel, double portfolioWeight)
        {
            // convert input types to MWArrays
            MWNumericArray iPortfolioReturn = portfolioReturn;
            MWNumericArray iPortRisk = portfolioRisk;
            MWNumericArray iHorizon = horizon;
            MWNumericArray iPolLevel = polLevel;
            MWNumericArray iPortWeight = portfolioWeight;

            // The arguments are the same as for the plain probability of loss, so the two routines
            // can be swapped without reordering anything.
            return ((MWNumericArray)m_Calculator.ml_continuousprobabilityofloss(iPortfolioReturn, iPortRisk,
                                iHorizon, iPolLevel, iPortWeight, 1)).ToScalarDouble();
        }

        /// <summary>
        /// Calculates continuous probability of loss for the portfolio given a cumulative portfolio return path
        /// </summary>
        /// <param name="cumulativePortfolioReturnsPath">cumulative portfolio returns</param>
        /// <param name="threshold">threshold for assessing whether a return value is a loss</param>
        /// <returns>The Simulated Portfolio Probability of Loss using a continuous normal assumption</returns>
        public double CalculateSimulatedContinuousPortfolioProbabilityOfLoss(TMatrixBinaryFile cumulativePortfolioReturnsPath, double threshold)
        {
            // convert input types to MWArrays
            MWNumericArray iPolThreshold = threshold;

            // This takes the same inputs as the simulated plain probability of loss and differs
            // only in the compiled routine it calls.
            return ((MWNumericArray)m_Calculator.ml_mccontinuousprobabilityofloss(ConvertTMatrixBinaryFile.ToMWStructArray(cumulativePortfolioReturnsPath), iPolThreshold)).ToDouble();
        }

        #endregion

        #region PortfolioJointProbabilityOfLoss

        /// <summary>
        /// Calculates joint probability of loss for the portfolio given the portfolio and benchmark
        /// return statistics and the horizon of interest
        /// </summary>
        /// <param name="frequency">the periods in a year to count for loss</param>
        /// <param name="absReturn">absolute portfolio return for the period</param>
        /// <param name="relReturn">relative portfolio return for the period</param>
        /// <param name="absRisk">absolute portfolio risk for the period</param>
        /// <param name="trackingError">tracking error of the portfolio for the period</param>
        /// <param name="benchRisk">benchmark risk for the period</param>
        /// <param name="horizon">the horizon of interest</param>
        /// <param name="absLossLevel">the monetary value threshold indicating an absolute gain or loss</param>
        /// <param name="relLossLevel">the monetary value threshold indicating a relative gain or loss</param>
        /// <param name="portWeightSum">portfolio weight</param>
        /// <param name="benchWeightSum">benchmark weight</param>
        /// <returns>The joint PortfolioProbabilityOfLoss</returns>
        public double CalculateJointProbabilityOfLoss(int frequency, double absReturn, double relReturn, double absRisk, double trackingError,
                                        double benchRisk, double horizon, double absLossLevel, double relLossLevel, double portWeightSum, double benchWeightSum)
        {
            // convert input types to MWArrays
            MWNumericArray inputDataEmpty = new MWNumericArray();
            // The int frequency converts implicitly to a 1x1 numeric array, just as the double
            // inputs do.
            MWNumericArray iFrequency = frequency;
            MWNumericArray iAbsReturn = absReturn;
            MWNumericArray iRelReturn = relReturn;
            MWNumericArray iAbsRisk = absRisk;
            MWNumericArray iTrackingError = trackingError;
            MWNumericArray iBenchRisk = benchRisk;
            MWNumericArray iHorizon = horizon;
            MWNumericArray iAbsLossLevel = absLossLevel;
            MWNumericArray iRelLossLevel = relLossLevel;
            MWNumericArray iPortWeight = portWeightSum;
            MWNumericArray iBenchWeight = benchWeightSum;

            // The routine's first argument is an empty MWNumericArray, and the routine takes
            // everything else from the scalar arguments that follow. Argument order has to match
            // the compiled signature exactly: frequency, absolute and relative return, absolute
            // risk, tracking error, benchmark risk, horizon, the two loss levels, then the two
            // weights. Swapping two doubles would still compile and would quietly give a wrong
            // probability.
            return ((MWNumericArray)m_Calculator.ml_jointprobabilityofloss(inputDataEmpty, iFrequency, iAbsReturn, iRelReturn, iAbsRisk, iTrackingError,
                                iBenchRisk, iHorizon, iAbsLossLevel, iRelLossLevel, iPortWeight, iBenchWeight)).ToScalarDouble();
        }

        /// <summary>
        /// Calculates joint probability of loss for the portfolio given a cumulative portfolio return path
        /// </summary>
        /// <param name="cumulativePortfolioReturnsPath">cumulative portfolio returns</param>
        /// <param name="cumulativeBenchmarkReturnsPath">cumulative benchmark returns</param>
        /// <param name="L1">Absolute threshold defining the loss event</param>
        /// <param name="L2">Relative threshold defining the loss event</param>
        /// <returns>The simulated joint probability of loss</returns>
        public double CalculateSimulatedJointProbabilityOfLoss(TMatrixBinaryFile cumulativePortfolioReturnsPath,
                                        TMatrixBinaryFile cumulativeBenchmarkReturnsPath, double L1, double L2)
        {
            // convert input types to MWArrays

            MWNumericArray iLossLevel1 = L1;
            MWNumericArray iLossLevel2 = L2;

            // Portfolio paths go first and benchmark paths second. L1 is the absolute threshold
            // and L2 the relative one, and both orders must match the routine. Each path set is
            // converted separately, so two large files cost two conversions.
            return ((MWNumericArray)m_Calculator.ml_mcjointprobabilityofloss(ConvertTMatrixBinaryFile.ToMWStructArray(cumulativePortfolioReturnsPath),
                                    ConvertTMatrixBinaryFile.ToMWStructArray(cumulativeBenchmarkReturnsPath), iLossLevel1, iLossLevel2)).ToDouble();
        }

        #endregion

        #endregion
    }
} // namespace WPA30MatlabCalculator
