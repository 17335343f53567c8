/*
 * Adapts the risk and correlation calculations of IRiskCalculator to the compiled MATLAB
 * Calculator taken from MatlabUtilityCalculator.CalculatorInstance at construction. Each method
 * wraps its inputs in MWNumericArray values, calls one ml_ function with the number of outputs it
 * wants, and maps the returned MWArray results by position onto out parameters, most often a risk
 * matrix at index 0 and a correlation matrix at index 1. No method returns false; exceptions from
 * the call or the casts reach the caller.
 */
namespace WPA30MatlabCalculator
{
    public class MatlabRiskCalculator : IRiskCalculator
    {
        /// <summary>
        /// The constructor sets this once and every method shares it; no per-call data is kept on
        /// the object.
        /// </summary>
        MatlabCalculator.Calculator m_Calculator;

        public MatlabRiskCalculator()
        {
            m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        #region IRiskCalculator Members

        /// <summary>
        /// Requests two outputs from ml_equilibriumrisk: index 0 becomes risks and index 1 becomes
        /// corr.
        /// </summary>
        public bool CalculateHistoricalRiskAndCorrelation(double[,] returns, int frequency, out double[,] risks, out double[,] corr)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturn = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwRisks = m_Calculator.ml_equilibriumrisk(2, mwReturn, mwFrequency);
            risks = (double[,])(mwRisks[0].ToArray());
            corr = (double[,])(mwRisks[1].ToArray());
            return true;
        }

        /// <summary>
        /// Does the same as CalculateHistoricalRiskAndCorrelation, but calls ml_mlehistoricalrisk.
        /// </summary>
        public bool CalculateMLEHistoricalRiskAndCorrelation(double[,] returns, int frequency, out double[,] risks, out double[,] corr)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturn = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwRisks = m_Calculator.ml_mlehistoricalrisk(2, mwReturn, mwFrequency);
            risks = (double[,])(mwRisks[0].ToArray());
            corr = (double[,])(mwRisks[1].ToArray());
            return true;
        }

        /// <summary>
        /// Adds lowFrequency as a scalar after frequency and reads risks and corr from
        /// ml_lowFrequencyRisk in the same two positions.
        /// </summary>
        public bool CalculateLowFrequencyHistoricalRiskAndCorrelation(double[,] returns, int frequency, int lowFrequency, out double[,] risks, out double[,] corr)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturn = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray mwLowFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(lowFrequency);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwRisks = m_Calculator.ml_lowFrequencyRisk(2, mwReturn, mwFrequency, mwLowFrequency);
            risks = (double[,])(mwRisks[0].ToArray());
            corr = (double[,])(mwRisks[1].ToArray());
            return true;
        }

        /// <summary>
        /// Calls the single-output overload of ml_exponentialrisk, whose result is one MWArray, and
        /// reduces it to a double with ToScalarDouble. CalculateExponentialRiskAndCorrelation calls
        /// the same function with an output count of 2 instead.
        /// </summary>
        public double CalculateExponentialRisk(double[,] returns, int frequency, double decayFactor)
        {
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray mwDecayFactor = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(decayFactor);
            MathWorks.MATLAB.NET.Arrays.MWArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwRisks = (MathWorks.MATLAB.NET.Arrays.MWNumericArray)m_Calculator.ml_exponentialrisk(mwReturns, mwFrequency, mwDecayFactor);
            return mwRisks.ToScalarDouble();
        }

        /// <summary>
        /// Takes the same inputs as CalculateExponentialRisk, but asks ml_exponentialrisk for two
        /// outputs and returns them as risks and corr.
        /// </summary>
        public bool CalculateExponentialRiskAndCorrelation(double[,] returns, int numAssets, int frequency, double decayFactor, out double[,] risks, out double[,] corr)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwDecayFactor = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(decayFactor);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwRisks = m_Calculator.ml_exponentialrisk(2, mwReturns, mwFrequency, mwDecayFactor);
            risks = (double[,])(mwRisks[0].ToArray());
            corr = (double[,])(mwRisks[1].ToArray());
            return true;
        }

        /// <summary>
        /// Requests ten outputs from ml_outlierrisk and maps them by index: 1 and 2 are turbulent
        /// risks and correlation, 3 and 4 are quiet, 5 and 6 are blend, 7 is the multivariable
        /// distance, 8 is the outlier test and 9 is the outlier identifier. Output 0 is not mapped
        /// to any parameter.
        /// </summary>
        public bool CalculateQuietTurbulentBlendRiskAndCorrelation(double[,] returns, int numAssets, int frequency, double threshold, double turbulentBlend, int[] assetTypes, out double[,] quietRisks, out double[,] quietCorr, out double[,] turbulentRisks, out double[,] turbulentCorr, out double[,] blendRisks, out double[,] blendCorr, out double[,] multiVariableDistance, out bool[,] outlierTest, out double[,] outlierIdentifier)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwThreshold = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(threshold);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray mwTurbulentBlend = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(turbulentBlend);
            // Asset types are sent as a 1 by numAssets row vector, one type per asset.
            MathWorks.MATLAB.NET.Arrays.MWArray mwAssetTypes = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(1, numAssets, assetTypes);
            // The order sent is returns, threshold, turbulentBlend, frequency, asset types, which
            // differs from this method's parameter order.
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwRisks = m_Calculator.ml_outlierrisk(10, mwReturns, mwThreshold, mwTurbulentBlend, mwFrequency, mwAssetTypes);
            quietRisks = (double[,])mwRisks[3].ToArray();
            quietCorr = (double[,])mwRisks[4].ToArray();
            turbulentRisks = (double[,])mwRisks[1].ToArray();
            turbulentCorr = (double[,])mwRisks[2].ToArray();
            blendRisks = (double[,])mwRisks[5].ToArray();
            blendCorr = (double[,])mwRisks[6].ToArray();
            multiVariableDistance = (double[,])mwRisks[7].ToArray();
            // Output 8 is cast to bool[,], so it has to come back as a MATLAB logical array; a
            // double result would make this cast throw InvalidCastException.
            outlierTest = (bool[,])mwRisks[8].ToArray();
            outlierIdentifier = (double[,])mwRisks[9].ToArray();
            return true;
        }

        /// <summary>
        /// Sends returns and frequency, plus a scalar for each of seriesIndex, op, type and value,
        /// and reads risk and corr from two outputs of ml_thresholdrisk.
        /// </summary>
        public bool CalculateSeriesThresholdRiskAndCorrelation(double[,] returns, int numAssets, int frequency, int seriesIndex, int op, int type, double value, out double[,] risk, out double[,] corr)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray mwSeriesIndex = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(seriesIndex);
            MathWorks.MATLAB.NET.Arrays.MWArray mwOp = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(op);
            MathWorks.MATLAB.NET.Arrays.MWArray mwType = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(type);
            MathWorks.MATLAB.NET.Arrays.MWArray mwValue = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(value);
            // Value is passed ahead of type, the reverse of this method's parameter order;
            // swapping them here would change which number the MATLAB function receives in each
            // position.
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwRisks = m_Calculator.ml_thresholdrisk(2, mwReturns, mwFrequency, mwSeriesIndex, mwOp, mwValue, mwType);
            risk = (double[,])(mwRisks[0].ToArray());
            corr = (double[,])(mwRisks[1].ToArray());
            return true;
        }

        #endregion
    }
}
