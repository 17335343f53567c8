/*
 * Bridges wealth and income projections to a compiled MATLAB Calculator component. Every method
 * follows one pattern: wrap the .NET inputs as MWArray values, call one ml_* function on
 * m_Calculator with the number of wanted outputs as the first argument, then unwrap the returned
 * elements by position. Binary-file handles become MWStructArray, most scalars become
 * MWNumericArray, and the cash-flow rules become a temporary XML file path. No method catches
 * exceptions, so MATLAB or conversion failures reach the caller. The bool-returning methods return
 * true on every call that completes.
 */
using System;
using BelteTroTypes;
using MathWorks.MATLAB.NET.Arrays;
using MatlabCalculator;
using System.Linq;
using WPA30MatlabCalculator.ExtensionMethods;

namespace WPA30MatlabCalculator
{
	public class MatlabWealthCalculator : IWealthCalculator
	{
		/// <summary>
		/// Set once in the constructor from MatlabUtilityCalculator.CalculatorInstance; every
		/// method in this class calls into MATLAB through this one object.
		/// </summary>
		private Calculator m_Calculator;
        public MatlabWealthCalculator()
		{
            m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
		}

        /// <summary>
        /// Turns simulated portfolio and asset returns, plus XML cash-flow rules, into wealth
        /// paths. The MATLAB function receives the rebalanced returns, the asset returns, the
        /// frequency, the starting value, the start date as text and the rules file path, and
        /// yields four file handles.
        /// </summary>
        public bool CashFlowRulesToWealth(TMatrixBinaryFile rebalancedPortfolioReturnsPath, TMatrixBinaryFile simulatedAssetReturnsPath, int frequency, double portfolioValue, DateTime startDate, string cashFlowRules, out TMatrixBinaryFile wealthMatrix, out TMatrixBinaryFile contributions, out TMatrixBinaryFile disbursements, out TMatrixBinaryFile netCashFlows)
		{
			bool isSuccessful = false;	

			MWStructArray rebalancedReturnPath = rebalancedPortfolioReturnsPath.ToMWStructArray();
			MWStructArray simulatedAssetReturnPath = simulatedAssetReturnsPath.ToMWStructArray();
			// The starting portfolio value, passed in the slot after frequency.
			MWNumericArray mPortfolioValue = new MWNumericArray(portfolioValue);
			MWNumericArray paramterFrequency = new MWNumericArray(frequency);
			// ToShortDateString formats with the current thread culture, so the text MATLAB
			// receives depends on the machine's regional settings.
			MWCharArray dateString = new MWCharArray(startDate.ToShortDateString());

			int reconstruction = 1;
			// Only the path of the serialized rules is passed, not the XML text itself.
			var cashFlowFile = new TemporaryFile(cashFlowRules.SerializeXMLToTempFile());
            MWCharArray xmlPath = new MWCharArray(cashFlowFile.Path);

            // The leading 4 is the output count. Result indices 0 to 3 below depend on it and on
            // the order of the MATLAB outputs, so adding or reordering outputs means changing
            // both.
            MWArray[] result = m_Calculator.ml_cashflowrules2wealth(4,
                rebalancedReturnPath,
                simulatedAssetReturnPath,
                frequency,
                mPortfolioValue, 
                dateString,
                xmlPath, 
                reconstruction);

            // Return Paths 
            wealthMatrix = ((MWStructArray)result[0]).FromMWStructArray();
            contributions = ((MWStructArray)result[1]).FromMWStructArray();
            disbursements = ((MWStructArray)result[2]).FromMWStructArray();
            netCashFlows = ((MWStructArray)result[3]).FromMWStructArray();

			// Reached only when the call and all four conversions succeed; any failure throws
			// instead of returning false.
			isSuccessful = true;
			return isSuccessful;
		}

        #region Real Wealth
        /// <summary>
        /// Converts nominal wealth in a binary file to real terms with a fixed inflation rate. One
        /// output is requested and cast to MWStructArray, so the cast throws if MATLAB returns
        /// anything other than a struct.
        /// </summary>
        public bool NominalWealthToRealWealth(TMatrixBinaryFile nominalMatrix, double inflationRate, int frequency, out TMatrixBinaryFile realMatrix)
        {
            bool isSuccessful = false;
            MWStructArray mMatrix = nominalMatrix.ToMWStructArray();
            MWNumericArray mInflation = new MWNumericArray(inflationRate);
            MWNumericArray mFrequency = new MWNumericArray(frequency);
            int outputMatrixSize = 1;

            MWArray[] result = m_Calculator.ml_nominalwealthtorealwealth(1, mMatrix, mInflation, frequency, outputMatrixSize);

            realMatrix = ((MWStructArray)result[0]).FromMWStructArray();
            isSuccessful = true;
            return isSuccessful;
        }
        /// <summary>
        /// Calls the same MATLAB function as the file overload, but with a plain numeric matrix and
        /// the same inflation rate, frequency and output-size arguments.
        /// </summary>
        public bool NominalWealthToRealWealth(double[,] nominalMatrix, double inflationRate, int frequency, out double[,] realMatrix)
        {
            bool isSuccessful = false;
            MWNumericArray mMatrix = new MWNumericArray(nominalMatrix);
            MWNumericArray mInflation = new MWNumericArray(inflationRate);
            MWNumericArray mFrequency = new MWNumericArray(frequency);
            int outputMatrixSize = 1;

            MWArray[] result = m_Calculator.ml_nominalwealthtorealwealth(1, mMatrix, mInflation, frequency, outputMatrixSize);
            // The as cast yields null instead of throwing when the output is not a two-dimensional
            // double array, so callers can get a null realMatrix together with true.
            realMatrix = result[0].ToArray() as double[,];
            isSuccessful = true;
            return isSuccessful;
        }

        /// <summary>
        /// Passes the simulated asset returns file and an instrument index in place of a scalar
        /// inflation rate, and returns the real wealth as a new file handle.
        /// </summary>
        public bool NominalWealthToStochasticRealWealth(TMatrixBinaryFile nominalMatrix, TMatrixBinaryFile simulatedAssetReturns, int inflationInstrumentIndex, int frequency, out TMatrixBinaryFile realMatrixFile)
        {
            bool isSuccessful = false;
            MWStructArray nominalMatrixFile = nominalMatrix.ToMWStructArray();
            MWStructArray simulatedAssetReturnsFile = simulatedAssetReturns.ToMWStructArray();
            MWNumericArray mInflationInstrumentIndex = new MWNumericArray(inflationInstrumentIndex);
            MWNumericArray mFrequency = new MWNumericArray(frequency);
            int outputMatrixSize = 1;

            MWArray[] result = m_Calculator.ml_nominalWealth2StochasticRealWealth(1, nominalMatrixFile, simulatedAssetReturnsFile,
                mInflationInstrumentIndex, frequency, outputMatrixSize);

            realMatrixFile = ((MWStructArray)result[0]).FromMWStructArray();
            isSuccessful = true;
            return isSuccessful;
        }
        #endregion
        #region Wealth Distribution

        /// <summary>
        /// Requests two outputs: element 0 is returned and element 1 becomes confidence. The direct
        /// (double[,]) cast on confidence throws InvalidCastException if MATLAB returns any other
        /// shape or type.
        /// </summary>
        public double[,] WealthDistribution(TMatrixBinaryFile wealthMatrix, double horizon, int frequency, out double[,] confidence)
        {
            MWStructArray mWealthMatrix = wealthMatrix.ToMWStructArray();
            MWNumericArray mHorizon = new MWNumericArray(horizon);
            MWNumericArray mFrequency = new MWNumericArray(frequency);
            MWArray[] result = m_Calculator.ml_wealthdistribution(2, mWealthMatrix, mHorizon, mFrequency);

            confidence = (double[,])result[1].ToArray();
            return result[0].ToDoubleArray();
        }

        public double[,] WealthDistribution(TMatrixBinaryFile wealthMatrix, out double[,] confidence)
        {
            MWStructArray mWealthMatrix = wealthMatrix.ToMWStructArray();
            MWStructArray[] mWealthMatrixInArray = new MWStructArray[2];
            mWealthMatrixInArray[0] = wealthMatrix.ToMWStructArray();

            MWArray[] result = m_Calculator.ml_wealthdistribution(2, mWealthMatrix);
            confidence = result[1].ToDoubleArray();
            return result[0].ToDoubleArray();
        }

        /// <summary>
        /// Sends the wealth file, target wealth, horizon and frequency in that order, and returns
        /// the single requested output as a matrix.
        /// </summary>
        public double[,] TargetWealthProbability(TMatrixBinaryFile wealthMatrix, double targetWealth, double targetHorizon, int frequency)
        {
            MWStructArray mWealthMatrix = wealthMatrix.ToMWStructArray();
            MWNumericArray mTargetWealth = new MWNumericArray(targetWealth);
            MWNumericArray mHorizon = new MWNumericArray(targetHorizon);
            MWNumericArray mFrequency = new MWNumericArray(frequency);

            MWArray[] result = m_Calculator.ml_targetwealthprobability(1, mWealthMatrix,
                mTargetWealth, mHorizon,
                mFrequency);

            return result[0].ToDoubleArray();
        }

        /// <summary>
        /// Mirrors TargetWealthProbability with a confidence level in place of the target amount;
        /// the arguments are positional, so their order must match the MATLAB signature.
        /// </summary>
        public double[,] WealthPotential(TMatrixBinaryFile wealthMatrixPath, double confidence, double targetHorizon, int frequency)
        {
            MWStructArray mWealthMatrix = wealthMatrixPath.ToMWStructArray();
            MWNumericArray mConfidence = new MWNumericArray(confidence);
            MWNumericArray mHorizon = new MWNumericArray(targetHorizon);
            MWNumericArray mFrequency = new MWNumericArray(frequency);

            MWArray[] result = m_Calculator.ml_wealthpotential(1, mWealthMatrix,
                mConfidence, mHorizon, mFrequency);
            return result[0].ToDoubleArray();
        }
        #endregion
        #region Income Distribution

        /// <summary>
        /// Derives income figures from simulated wealth using an interest rate, an inflation rate,
        /// two tax rates, a remainder and a timing flag.
        /// </summary>
        public double[,] IncomeDistribution(TMatrixBinaryFile wealthMatrix, double interestRate, double inflationRate, double transitionTaxRate, double annuityTaxRate, double remainder, bool isCashFlowBegin, double horizon, double targetHorizon, int frequency)
        {
            MWStructArray mWealthMatrixPath = wealthMatrix.ToMWStructArray();
            MWNumericArray mInterestRate = new MWNumericArray(interestRate);
            MWNumericArray mInflationRate = new MWNumericArray(inflationRate);
            MWNumericArray mTransitionTaxRate = new MWNumericArray(transitionTaxRate);
            MWNumericArray mAnnuityTaxRate = new MWNumericArray(annuityTaxRate);
            MWNumericArray mRemainder = new MWNumericArray(remainder);
            // The bool crosses into MATLAB as 1 or 0 in a numeric array; for example, true becomes
            // 1.
            MWNumericArray mIsCashFlowBegin = new MWNumericArray(isCashFlowBegin ? 1 : 0);
            MWNumericArray mTargetHorizon = new MWNumericArray(targetHorizon);
            MWNumericArray mHorizon = new MWNumericArray(horizon);
            MWNumericArray mFrequency = new MWNumericArray(frequency);

            // Horizon is passed before targetHorizon, and frequency goes last. Swapping the two
            // horizon values would silently change the results, because both are plain doubles and
            // nothing checks which is which.
            MWArray[] result = m_Calculator.ml_incomedistribution(1, mWealthMatrixPath,
                mInterestRate, mInflationRate, mTransitionTaxRate,
                mAnnuityTaxRate, mRemainder, mIsCashFlowBegin, mHorizon,
                mTargetHorizon, mFrequency);
            return result[0].ToDoubleArray();
        }

        public double[,] TargetIncomeProbability(TMatrixBinaryFile wealthMatrix, double targetIncome, double remainder, double interestRate, double inflationRate, double transitionTaxRate, double annuityTaxRate, double investmentHorizon, double annuityHorizon, int frequency, bool isCashFlowBegin)
        {
            MWStructArray mWealthMatrixPath = wealthMatrix.ToMWStructArray();
            MWNumericArray mTargetIncome = new MWNumericArray(targetIncome);
            MWNumericArray mInterestRate = new MWNumericArray(interestRate);
            MWNumericArray mInflationRate = new MWNumericArray(inflationRate);
            MWNumericArray mTransitionTaxRate = new MWNumericArray(transitionTaxRate);
            MWNumericArray mAnnuityTaxRate = new MWNumericArray(annuityTaxRate);
            MWNumericArray mRemainder = new MWNumericArray(remainder);
            MWNumericArray mIsCashFlowBegin = new MWNumericArray(isCashFlowBegin ? 1 : 0);
            MWNumericArray mAnnuityHorizon = new MWNumericArray(annuityHorizon);
            MWNumericArray mInvestmentHorizon = new MWNumericArray(investmentHorizon);
            MWNumericArray mFrequency = new MWNumericArray(frequency);

            // The argument order differs from the C# parameter list: remainder moves ahead of
            // interestRate, and isCashFlowBegin goes last, after frequency.
            MWArray[] result = m_Calculator.ml_targetincomeprobability(1, mWealthMatrixPath,
                mTargetIncome, mRemainder, mInterestRate,
                mInflationRate, mTransitionTaxRate, mAnnuityTaxRate,
                mInvestmentHorizon, mAnnuityHorizon, mFrequency, mIsCashFlowBegin);
            return result[0].ToDoubleArray();
        }

        /// <summary>
        /// Takes the same inputs as TargetIncomeProbability, with a confidence level instead of a
        /// target income, and returns the single output matrix.
        /// </summary>
        public double[,] IncomePotential(TMatrixBinaryFile wealthMatrix, double remainder, double interestRate, double inflationRate, double transitionTaxRate, double annuityTaxRate, double confidence, double investmentHorizon, double annuityHorizon, int frequency, bool isCashFlowBegin)
        {
            MWStructArray mWealthMatrixPath = wealthMatrix.ToMWStructArray();

            MWNumericArray mConfidence = new MWNumericArray(confidence);
            MWNumericArray mInterestRate = new MWNumericArray(interestRate);
            MWNumericArray mInflationRate = new MWNumericArray(inflationRate);
            MWNumericArray mTransitionTaxRate = new MWNumericArray(transitionTaxRate);
            MWNumericArray mAnnuityTaxRate = new MWNumericArray(annuityTaxRate);
            MWNumericArray mRemainder = new MWNumericArray(remainder);
            MWNumericArray mIsCashFlowBegin = new MWNumericArray(isCashFlowBegin ? 1 : 0);
            MWNumericArray mAnnuityHorizon = new MWNumericArray(annuityHorizon);
            MWNumericArray mInvestmentHorizon = new MWNumericArray(investmentHorizon);
            MWNumericArray mFrequency = new MWNumericArray(frequency);

            // Here confidence sits after annuityTaxRate, not in second place as targetIncome does
            // in TargetIncomeProbability; remainder again comes before interestRate.
            MWArray[] result = m_Calculator.ml_incomepotential(1, mWealthMatrixPath,
                mRemainder, mInterestRate, mInflationRate, mTransitionTaxRate,
                mAnnuityTaxRate, mConfidence, mInvestmentHorizon, mAnnuityHorizon,
                mFrequency, mIsCashFlowBegin);

            return result[0].ToDoubleArray();
        }
        #endregion

    }
}
