/*
 * Declares the contract for expected-return estimators. Every estimator except the last returns a
 * bool and delivers its matrix through an out double[,] parameter. Because C# requires out
 * parameters to be assigned on every return path, the bool is the only signal of whether the
 * output holds usable data. The two equilibrium methods also return a beta matrix. Inputs are
 * either a two-dimensional return history or flat arrays paired with an explicit numAssets count.
 */
namespace WPA30MatlabCalculator
{
    public interface IReturnCalculator
    {
        /// <summary>
        /// The historical, MLE and low-frequency variants share the returns and frequency inputs.
        /// The low-frequency variant adds a second int, lowFrequency, after frequency.
        /// </summary>
        bool CalculateHistoricalReturns(double[,] returns,
                                        int frequency,
                                        out double[,] histReturns);

        bool CalculateMLEHistoricalReturns(double[,] returns,
                                           int frequency,
                                           out double[,] histReturns);

        bool CalculateLowFrequencyHistoricalReturns(double[,] returns,
                                                    int frequency,
                                                    int lowFrequency,
                                                    out double[,] histReturns);

        /// <summary>
        /// Returns arrive as a flat double[] with numAssets passed separately, so the array length
        /// and the count must agree. Views and confidences travel as parallel arrays.
        /// </summary>
        bool CalculateHistoricalBlendReturns(double[] returns,
                                             double[] views,
                                             double[] confidences,
                                             int numAssets,
                                             int frequency,
                                             out double[,] histBlendReturns);

        /// <summary>
        /// Takes a covariance matrix and benchmark weights together with two scalar rates, and
        /// yields both equilibrium returns and beta.
        /// </summary>
        bool CalculateEquilibriumReturns(double[] returns,
                                         double[,] covariance,
                                         int numAssets,
                                         int frequency,
                                         double[] benchWeights,
                                         double riskFreeRate,
                                         double marketReturnRate,
                                         out double[,] equilibriumReturns,
                                         out double[,] beta);

        /// <summary>
        /// Differs from CalculateEquilibriumReturns by taking a two-dimensional return history and
        /// marketReturns in place of covariance and benchWeights.
        /// </summary>
        bool CalculateEquilibriumReturnsWCM(double[,] returns,
                                            int numAssets,
                                            double[] marketReturns,
                                            int frequency,
                                            double riskFreeRate,
                                            double marketReturnRate,
                                            out double[,] equilibriumReturns,
                                            out double[,] beta);

        bool CalculateEquilibriumBlendReturns(double[] returns,
                                              double[] views,
                                              double[] confidences,
                                              int numAssets,
                                              int frequency,
                                              out double[,] equiBlendReturns);

        /// <summary>
        /// equiReturns is a flat double[], while the equilibrium methods above produce double[,]. A
        /// caller chaining the two has to flatten that output first.
        /// </summary>
        bool CalculateBlackLittermanReturns(double[,] covariance,
                                            int numAssets,
                                            double[] viewsIndicator,
                                            double[] views,
                                            double[] viewsConfidence,
                                            double tau,
                                            double[] equiReturns,
                                            double[] benchWeights,
                                            out double[,] blackLittermanReturns);

        /// <summary>
        /// Alongside weights and covariance, it takes an int[] indicator plus an anchorIndex and
        /// anchorValue pair, and returns its result through an out matrix.
        /// </summary>
        bool CalculateImpliedReturns(double[,] returns,
                                     int frequency,
                                     double[,] covariance,
                                     double[] weights,
                                     int[] indicator,
                                     double aversion,
                                     int anchorIndex,
                                     double anchorValue,
                                     out double[,] impliedReturns);

        /// <summary>
        /// Returns a plain double, so unlike the other members it gives no success flag.
        /// </summary>
        double CalculatePortfolioHistoricalGeometricReturn(double[,] returns, int frequency);
    }
}
