/*
 * Declares calculations on a returns matrix that go beyond mean and variance: skewness, kurtosis
 * and a jbtest flag matrix, sample VaR, probability of loss, histograms, portfolio utility and
 * success rate. Each method takes a frequency together with a utilityPeriodicity, and each returns
 * a bool with its figures in out parameters.
 */
namespace WPA30MatlabCalculator
{
    public interface IHigherMomentsCalculator
    {
        bool HigherMoments(double[,] returns_matrix, int numAssets, int frequency, int utilityPeriodicity, double[] exp_mean, double[] weights, double alpha, bool is_asset_level, out double[,] skewness, out double[,] kurtosis, out bool[,] jbtest);

        /// <summary>
        /// Gives two figures as separate out values, a sample estimate and an analytical one; the
        /// probability-of-loss and histogram methods follow the same sample-versus-analytical
        /// pairing.
        /// </summary>
        bool SampleValueAtRisk(double[,] ReturnsMatrix, double[] ExpectedReturns, double[] Weights, double threshold, double portfolioValue, int frequency, int utilityPeriodicity, out double sampleValueAtRisk, out double analyticalSampleValueAtRisk);

        bool SampleProbabilityOfLoss(double[,] ReturnsMatrix, double[] ExpectedReturns, double[] Weights, double threshold, int frequency, int utilityPeriodicity, out double sampleProbabilityOfLoss, out double analyticalSampleProbabilityOfLoss);

        bool Histogram(double[,] returnsMatrix, double[] expectedReturns, double[] weights, int frequency, int utilityPeriodicity, int histogramBinCount, out double[,] empiricalY, out double[,] empiricalX, out double[,] analyticalY, out double[,] analyticalX);

        bool PortfolioUtility(double[,] returnsMatrix, double[] expectedReturns, double[] weights, double[,] linearConstraints, double[] lb, double[] ub, int frequency, int utilityType, int utilityPeriodicity, double gamma1, double gamma2, double theta, double slopeA, double slopeB, double lambda1, double lambda2, bool withPenalty, out double utility);

        bool SuccessRate(double[,] returnsMatrix, double[] expectedReturns, double[] weights, int frequency, int utilityPeriodicity, double theta, out double successRate);
    }
}
