/*
 * Declares the contract for risk and correlation estimators. Each member returns a bool and writes
 * its results to out double[,] parameters, typically a risk matrix and a correlation matrix. The
 * historical variants need only returns and frequency. The exponential, quiet/turbulent and
 * series-threshold variants also take numAssets and their own tuning inputs.
 */
namespace WPA30MatlabCalculator
{
    public interface IRiskCalculator
    {
        /// <summary>
        /// The historical, MLE and low-frequency variants mirror the three historical estimators in
        /// IReturnCalculator, parameter for parameter, apart from the pair of outputs.
        /// </summary>
        bool CalculateHistoricalRiskAndCorrelation(double[,] returns,
                                                   int frequency,
                                                   out double[,] risks,
                                                   out double[,] corr);

        bool CalculateMLEHistoricalRiskAndCorrelation(double[,] returns,
                                                      int frequency,
                                                      out double[,] risks,
                                                      out double[,] corr);

        bool CalculateLowFrequencyHistoricalRiskAndCorrelation(double[,] returns,
                                                               int frequency,
                                                               int lowFrequency,
                                                               out double[,] risks,
                                                               out double[,] corr);

        /// <summary>
        /// Adds a single decayFactor to the shared returns, numAssets and frequency inputs.
        /// </summary>
        bool CalculateExponentialRiskAndCorrelation(double[,] returns,
                                                    int numAssets,
                                                    int frequency,
                                                    double decayFactor,
                                                    out double[,] risks,
                                                    out double[,] corr);

        /// <summary>
        /// Takes six inputs and produces nine outputs: quiet, turbulent and blended risk and
        /// correlation pairs, a distance matrix, an outlier identifier, and outlierTest, which
        /// alone is typed bool[,].
        /// </summary>
        bool CalculateQuietTurbulentBlendRiskAndCorrelation(double[,] returns,
                                                            int numAssets,
                                                            int frequency,
                                                            double threshold,
                                                            double turbulentBlend,
                                                            int[] assetTypes,
                                                            out double[,] quietRisks,
                                                            out double[,] quietCorr,
                                                            out double[,] turbulentRisks,
                                                            out double[,] turbulentCorr,
                                                            out double[,] blendRisks,
                                                            out double[,] blendCorr,
                                                            out double[,] multiVariableDistance,
                                                            out bool[,] outlierTest,
                                                            out double[,] outlierIdentifier);

        /// <summary>
        /// Selects data with three ints (seriesIndex, op and type) and a double value. Its outputs
        /// are named risk and corr.
        /// </summary>
        bool CalculateSeriesThresholdRiskAndCorrelation(double[,] returns,
                                                        int numAssets,
                                                        int frequency,
                                                        int seriesIndex,
                                                        int op,
                                                        int type,
                                                        double value,
                                                        out double[,] risk,
                                                        out double[,] corr);
    }
}
