/*
 * Adapts the return calculations of IReturnCalculator to functions of a compiled MATLAB
 * Calculator. Each method wraps its .NET arrays and scalars in MWNumericArray values, calls one
 * ml_ function asking for a fixed number of outputs, and casts the returned MWArray results back
 * to double[,] or double. The only state is the Calculator reference taken from
 * MatlabUtilityCalculator.CalculatorInstance when the object is built, so the methods can be
 * called in any order. Flat double[] inputs are reshaped into matrices here, and the shape passed
 * decides how MATLAB reads them. No method returns false; any exception from an array conversion,
 * the MATLAB call or a cast reaches the caller.
 */
namespace WPA30MatlabCalculator
{
    public class MatlabReturnCalculator : IReturnCalculator
    {
        /// <summary>
        /// The constructor sets this once and every method uses it; nothing here replaces it
        /// afterwards.
        /// </summary>
        MatlabCalculator.Calculator m_Calculator;

        public MatlabReturnCalculator()
        {
            m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        #region IReturnCalculator Members

        /// <summary>
        /// Passes the 2-D returns matrix with its shape kept and frequency as a scalar, asks
        /// ml_historicalreturns for one output and casts it to double[,]; the cast throws
        /// InvalidCastException if the result is not a two-dimensional double array.
        /// </summary>
        public bool CalculateHistoricalReturns(double[,] returns, int frequency, out double[,] histReturns)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            // The leading 1 is the number of outputs requested, and the returned array holds the
            // results in order, so the single result is read from index 0.
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwHistoricalReturns = m_Calculator.ml_historicalreturns(1, mwReturns, mwFrequency);
            histReturns = (double[,])(mwHistoricalReturns[0].ToArray());
            return true;
        }

        /// <summary>
        /// Uses the same marshalling as CalculateHistoricalReturns, but the work goes to
        /// ml_mlehistoricalreturns.
        /// </summary>
        public bool CalculateMLEHistoricalReturns(double[,] returns, int frequency, out double[,] histReturns)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwHistoricalReturns = m_Calculator.ml_mlehistoricalreturns(1, mwReturns, mwFrequency);
            histReturns = (double[,])(mwHistoricalReturns[0].ToArray());
            return true;
        }

        /// <summary>
        /// Works like CalculateHistoricalReturns, with lowFrequency passed as a second scalar after
        /// frequency to ml_lowFrequencyReturns.
        /// </summary>
        public bool CalculateLowFrequencyHistoricalReturns(double[,] returns, int frequency, int lowFrequency, out double[,] histReturns)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray mwLowFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(lowFrequency);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwHistoricalReturns = m_Calculator.ml_lowFrequencyReturns(1, mwReturns, mwFrequency, mwLowFrequency);
            histReturns = (double[,])(mwHistoricalReturns[0].ToArray());
            return true;

        }

        /// <summary>
        /// Takes returns flattened into one array and rebuilds a matrix with numAssets rows. The
        /// column count is returns.Length / numAssets by integer division, so 12 values with
        /// numAssets 3 give a 3 by 4 matrix. MATLAB fills a matrix column by column, so each run of
        /// numAssets consecutive values becomes one column.
        /// </summary>
        public bool CalculateHistoricalBlendReturns(double[] returns, double[] views, double[] confidences, int numAssets, int frequency, out double[,] histBlendReturns)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(numAssets, returns.Length / numAssets, returns);
            // Views and confidences become numAssets by 1 column vectors with one entry per asset,
            // so each array should hold numAssets values.
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwViews = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(numAssets, 1, views);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwConfidences = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(numAssets, 1, confidences);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            // The arguments go in as returns, frequency, views, confidences, which differs from
            // this method's parameter order, so keep this order when changing the call.
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwHistBlendReturns = m_Calculator.ml_historicalviewsreturns(1, mwReturns, mwFrequency, mwViews, mwConfidences);
            histBlendReturns = (double[,])(mwHistBlendReturns[0].ToArray());
            return true;
        }

        /// <summary>
        /// Sends returns as a 1 by n row vector and the covariance matrix as given. Benchmark
        /// weights are reshaped to benchWeights.Length / numAssets rows by numAssets columns, so 6
        /// weights with 3 assets give a 2 by 3 matrix. Two outputs are requested: index 0 becomes
        /// equilibriumReturns and index 1 becomes beta.
        /// </summary>
        public bool CalculateEquilibriumReturns(double[] returns, double[,] covariance, int numAssets, int frequency, double[] benchWeights, double riskFreeRate, double marketReturnRate, out double[,] equilibriumReturns, out double[,] beta)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(1, returns.Length, returns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwCovariance = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(covariance);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwWeights = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(benchWeights.Length / numAssets, numAssets, benchWeights);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwRiskFreeRate = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(riskFreeRate);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwMarketOfReturnRate = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(marketReturnRate);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            // Frequency is sent third, between covariance and weights, which is not where it sits
            // among this method's parameters.
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwEquilibriumReturns = m_Calculator.ml_betareturns(2, mwReturns, mwCovariance, mwFrequency, mwWeights, mwRiskFreeRate, mwMarketOfReturnRate);
            equilibriumReturns = (double[,])(mwEquilibriumReturns[0].ToArray());
            beta = (double[,])(mwEquilibriumReturns[1].ToArray());
            return true;
        }

        /// <summary>
        /// Uses the full returns matrix and a market return series sent as an n by 1 column vector.
        /// It then reads two outputs from ml_betareturnswcm in the same order as
        /// CalculateEquilibriumReturns: equilibrium returns first and beta second.
        /// </summary>
        public bool CalculateEquilibriumReturnsWCM(double[,] returns, int numAssets, double[] marketReturns, int frequency, double riskFreeRate, double marketReturnRate, out double[,] equilibriumReturns, out double[,] beta)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwMarketReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(marketReturns.Length, 1, marketReturns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwRiskFreeRate = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(riskFreeRate);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwMarketOfReturnRate = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(marketReturnRate);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwEquilibriumReturns = m_Calculator.ml_betareturnswcm(2, mwReturns, mwMarketReturns, mwFrequency, mwRiskFreeRate, mwMarketOfReturnRate);
            equilibriumReturns = (double[,])(mwEquilibriumReturns[0].ToArray());
            beta = (double[,])(mwEquilibriumReturns[1].ToArray());
            return true;
        }

        /// <summary>
        /// Marshals the inputs exactly as CalculateHistoricalBlendReturns does, with the same
        /// reshaping of returns, views and confidences, but calls ml_betaviewsreturns.
        /// </summary>
        public bool CalculateEquilibriumBlendReturns(double[] returns, double[] views, double[] confidences, int numAssets, int frequency, out double[,] equiBlendReturns)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(numAssets, returns.Length / numAssets, returns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwViews = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(numAssets, 1, views);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwConfidences = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(numAssets, 1, confidences);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwEquiBlendReturns = m_Calculator.ml_betaviewsreturns(1, mwReturns, mwFrequency, mwViews, mwConfidences);
            equiBlendReturns = (double[,])(mwEquiBlendReturns[0].ToArray());
            return true;
        }

        /// <summary>
        /// Shapes each flat input explicitly: equiReturns and benchWeights become row vectors,
        /// views and viewsConfidence become column vectors, and viewsIndicator becomes a
        /// views.Length by numAssets matrix.
        /// </summary>
        public bool CalculateBlackLittermanReturns(double[,] covariance, int numAssets, double[] viewsIndicator, double[] views, double[] viewsConfidence, double tau, double[] equiReturns, double[] benchWeights, out double[,] blackLittermanReturns)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwCovariance = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(covariance);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwEquiReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(1, numAssets, equiReturns);
            // The indicator's row count comes from views.Length, so its length should equal
            // views.Length times numAssets. With 2 views and 3 assets, 6 values fill a 2 by 3
            // matrix column by column, so values 0 and 1 are the first asset's entries for both
            // views.
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwViewsIndicator = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(views.Length, numAssets, viewsIndicator);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwViews = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(views.Length, 1, views);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwViewsConfidence = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(viewsConfidence.Length, 1, viewsConfidence);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwTau = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(tau);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwWeights = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(1, benchWeights.Length, benchWeights);
            // The order sent is covariance, indicator, views, confidences, tau, equilibrium
            // returns, weights, which differs from this method's parameter order.
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwBlackLittermanReturns = m_Calculator.ml_blacklitterman(1, mwCovariance, mwViewsIndicator, mwViews, mwViewsConfidence, mwTau, mwEquiReturns, mwWeights);
            blackLittermanReturns = (double[,])(mwBlackLittermanReturns[0].ToArray());
            return true;
        }

        /// <summary>
        /// Sends returns and covariance with their shapes kept, weights as a row vector and
        /// indicator as a column vector of integers. Aversion and an anchor, given by index and
        /// value, go as scalars, and one output is read from ml_impliedreturns.
        /// </summary>
        public bool CalculateImpliedReturns(double[,] returns, int frequency, double[,] covariance, double[] weights, int[] indicator, double aversion, int anchorIndex, double anchorValue, out double[,] impliedReturns)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwCovariance = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(covariance);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwWeights = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(1, weights.Length, weights);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwIndicator = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(indicator.Length, 1, indicator);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwAversion = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(aversion);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwAnchorIndex = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(anchorIndex);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwAnchorValue = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(anchorValue);
            MathWorks.MATLAB.NET.Arrays.MWArray[] mwImpliedReturns = m_Calculator.ml_impliedreturns(1, mwReturns, mwFrequency, mwCovariance, mwWeights, mwIndicator, mwAversion, mwAnchorIndex, mwAnchorValue);
            impliedReturns = (double[,])(mwImpliedReturns[0].ToArray());
            return true;
        }

        /// <summary>
        /// Uses the single-output overload of ml_geometricreturns, which returns one MWArray rather
        /// than an array of them. The result is cast to MWNumericArray and reduced to one double
        /// with ToScalarDouble.
        /// </summary>
        public double CalculatePortfolioHistoricalGeometricReturn(double[,] returns, int frequency)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwReturns = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(returns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwFrequency = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray mwGeometricReturn = (MathWorks.MATLAB.NET.Arrays.MWNumericArray)m_Calculator.ml_geometricreturns(mwReturns, mwFrequency);
            return mwGeometricReturn.ToScalarDouble();
        }

        #endregion
    }
}
