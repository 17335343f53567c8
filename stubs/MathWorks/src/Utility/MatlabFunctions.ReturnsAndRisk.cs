// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): estimates of asset returns,
// risks and correlations from a matrix of periodic returns (one row per period, one column per asset,
// NaN where a series has no value) and the number of periods per year.
//
// Annual figures compound the periodic ones, the periods independent:
//   1 + mu_a = (1 + mu)^f,  cov_a(i,j) = (cov(i,j) + (1+mu_i)(1+mu_j))^f - ((1+mu_i)(1+mu_j))^f,
// risk = sqrt(cov_a(i,i)), correlation = cov_a(i,j) / (risk_i risk_j).
using System;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        static partial void RegisterReturnsAndRisk()
        {
            // Annualised mean of the periods that every series has: 1 x N.
            Register("ml_historicalreturns", (n, a) =>
            {
                double[] mean; double[,] cov;
                AnnualEstimates(Numerics.CompleteRows(Matrix(a, 0, "ml_historicalreturns")), Scalar(a, 1, "ml_historicalreturns"), null, false, out mean, out cov);
                return new[] { OutRow(mean) };
            });
            // Annualised risks (1 x N) and correlations (N x N) of the periods that every series has.
            Register("ml_equilibriumrisk", (n, a) =>
            {
                double[] mean; double[,] cov;
                AnnualEstimates(Numerics.CompleteRows(Matrix(a, 0, "ml_equilibriumrisk")), Scalar(a, 1, "ml_equilibriumrisk"), null, false, out mean, out cov);
                return new[] { OutRow(Numerics.Risks(cov)), Out(Numerics.Correlation(cov)) };
            });
            // Maximum-likelihood estimates from series of unequal length (missing values as NaN).
            Register("ml_mlehistoricalreturns", (n, a) =>
            {
                double[] mean; double[,] cov;
                AnnualEstimates(Matrix(a, 0, "ml_mlehistoricalreturns"), Scalar(a, 1, "ml_mlehistoricalreturns"), null, true, out mean, out cov);
                return new[] { OutRow(mean) };
            });
            Register("ml_mlehistoricalrisk", (n, a) =>
            {
                double[] mean; double[,] cov;
                AnnualEstimates(Matrix(a, 0, "ml_mlehistoricalrisk"), Scalar(a, 1, "ml_mlehistoricalrisk"), null, true, out mean, out cov);
                return new[] { OutRow(Numerics.Risks(cov)), Out(Numerics.Correlation(cov)) };
            });
            // The periods compounded into the lower frequency (periods per year) first.
            Register("ml_lowFrequencyReturns", (n, a) =>
            {
                double lowFrequency;
                double[,] returns = LowFrequency(a, "ml_lowFrequencyReturns", out lowFrequency);
                double[] mean; double[,] cov;
                AnnualEstimates(returns, lowFrequency, null, false, out mean, out cov);
                return new[] { OutRow(mean) };
            });
            Register("ml_lowFrequencyRisk", (n, a) =>
            {
                double lowFrequency;
                double[,] returns = LowFrequency(a, "ml_lowFrequencyRisk", out lowFrequency);
                double[] mean; double[,] cov;
                AnnualEstimates(returns, lowFrequency, null, false, out mean, out cov);
                return new[] { OutRow(Numerics.Risks(cov)), Out(Numerics.Correlation(cov)) };
            });
            // Exponentially weighted estimates: the period s back from the last weighs decay^s.
            Register("ml_exponentialrisk", (n, a) =>
            {
                double[,] returns = Numerics.CompleteRows(Matrix(a, 0, "ml_exponentialrisk"));
                double decay = Scalar(a, 2, "ml_exponentialrisk");
                if (decay <= 0 || decay > 1)
                    throw new MWException("ml_exponentialrisk: the decay factor must lie in (0, 1]");
                int t = returns.GetLength(0);
                double[] weights = Enumerable.Range(0, t).Select(i => Math.Pow(decay, t - 1 - i)).ToArray();
                double total = weights.Sum();
                weights = weights.Select(w => w / total).ToArray();
                double[] mean; double[,] cov;
                AnnualEstimates(returns, Scalar(a, 1, "ml_exponentialrisk"), weights, false, out mean, out cov);
                return new[] { OutRow(Numerics.Risks(cov)), Out(Numerics.Correlation(cov)) };
            });
            // Estimates from the periods in which series t_index (1-based) lies above (operator 0) or
            // below (operator 1) the threshold, given as a value (type 0) or a percentile (type 1).
            Register("ml_thresholdrisk", (n, a) =>
            {
                const string f = "ml_thresholdrisk";
                double[,] returns = Numerics.CompleteRows(Matrix(a, 0, f));
                int series = (int)Scalar(a, 2, f);
                int op = (int)Scalar(a, 3, f);
                double threshold = Scalar(a, 4, f);
                int type = (int)Scalar(a, 5, f);
                if (series < 1 || series > returns.GetLength(1))
                    throw new MWException(f + ": the threshold series " + series + " is not among the " + returns.GetLength(1) + " series");
                double[] column = Numerics.Column(returns, series - 1);
                if (type == 1)
                    threshold = Numerics.Quantile(column, threshold > 1 ? threshold / 100 : threshold);
                else if (type != 0)
                    throw new MWException(f + ": unknown threshold type " + type);
                if (op != 0 && op != 1)
                    throw new MWException(f + ": unknown threshold operator " + op);
                int[] rows = Enumerable.Range(0, column.Length).Where(i => op == 0 ? column[i] >= threshold : column[i] <= threshold).ToArray();
                if (rows.Length < 2)
                    throw new MWException(f + ": fewer than two periods meet the threshold");
                double[,] selected = Numerics.Sub(returns, rows, Enumerable.Range(0, returns.GetLength(1)).ToArray());
                double[] mean; double[,] cov;
                AnnualEstimates(selected, Scalar(a, 1, f), null, false, out mean, out cov);
                return new[] { OutRow(Numerics.Risks(cov)), Out(Numerics.Correlation(cov)) };
            });
            // Turbulence (Mahalanobis distance of each period from the mean): the periods whose
            // distance exceeds the threshold quantile of all distances are turbulent, the others quiet;
            // the blend weighs the turbulent covariance by q and the quiet one by 1 - q. Outputs: full
            // sample risks, turbulent risks and correlations, quiet risks and correlations, blend risks
            // and correlations, the distances (T x 1), the outlier flags (T x 1 logical) and the
            // cutoff above which a distance is turbulent (1 x 1; its caller keeps it as the scalar
            // that identifies the turbulent periods).
            Register("ml_outlierrisk", (n, a) =>
            {
                const string f = "ml_outlierrisk";
                double[,] returns = Numerics.CompleteRows(Matrix(a, 0, f));
                double threshold = Scalar(a, 1, f);
                double q = Scalar(a, 2, f);
                double frequency = Scalar(a, 3, f);
                int t = returns.GetLength(0), assets = returns.GetLength(1);
                double[] mean; double[,] cov;
                Numerics.MeanAndCovariance(returns, null, true, out mean, out cov);
                double[,] inverse = Numerics.Inverse(cov);
                double[] distance = Enumerable.Range(0, t).Select(i =>
                {
                    double[] d = Numerics.Subtract(Numerics.Row(returns, i), mean);
                    return Numerics.Quadratic(inverse, d, d);
                }).ToArray();
                double cut = Numerics.Quantile(distance, threshold > 1 ? threshold / 100 : threshold);
                bool[] outlier = distance.Select(d => d > cut).ToArray();
                int[] all = Enumerable.Range(0, assets).ToArray();
                int[] turbulentRows = Enumerable.Range(0, t).Where(i => outlier[i]).ToArray();
                int[] quietRows = Enumerable.Range(0, t).Where(i => !outlier[i]).ToArray();
                if (turbulentRows.Length < 2 || quietRows.Length < 2)
                    throw new MWException(f + ": the threshold leaves fewer than two turbulent or quiet periods");
                double[] m; double[,] full, turbulent, quiet;
                AnnualEstimates(returns, frequency, null, false, out m, out full);
                AnnualEstimates(Numerics.Sub(returns, turbulentRows, all), frequency, null, false, out m, out turbulent);
                AnnualEstimates(Numerics.Sub(returns, quietRows, all), frequency, null, false, out m, out quiet);
                var blend = new double[assets, assets];
                for (int i = 0; i < assets; i++)
                    for (int j = 0; j < assets; j++)
                        blend[i, j] = q * turbulent[i, j] + (1 - q) * quiet[i, j];
                return new MWArray[]
                {
                    OutRow(Numerics.Risks(full)),
                    OutRow(Numerics.Risks(turbulent)), Out(Numerics.Correlation(turbulent)),
                    OutRow(Numerics.Risks(quiet)), Out(Numerics.Correlation(quiet)),
                    OutRow(Numerics.Risks(blend)), Out(Numerics.Correlation(blend)),
                    OutColumn(distance),
                    new MWLogicalArray(new int[] { t, 1 }, outlier),
                    Out(cut)
                };
            });
            // Annualised geometric mean return of a series: (prod(1 + r))^(f / T) - 1.
            Register("ml_geometricreturns", (n, a) =>
            {
                double[,] returns = Numerics.CompleteRows(Matrix(a, 0, "ml_geometricreturns"));
                double frequency = Scalar(a, 1, "ml_geometricreturns");
                int t = returns.GetLength(0);
                double[] result = Enumerable.Range(0, returns.GetLength(1)).Select(j =>
                    Math.Pow(Numerics.Column(returns, j).Aggregate(1.0, (g, r) => g * (1 + r)), frequency / t) - 1).ToArray();
                return new[] { OutRow(result) };
            });
        }

        private static void AnnualEstimates(double[,] returns, double frequency, double[] weights, bool maximumLikelihood, out double[] annualMean, out double[,] annualCovariance)
        {
            double[] mean; double[,] cov;
            if (maximumLikelihood)
                Numerics.MaximumLikelihoodMeanAndCovariance(returns, out mean, out cov);
            else
            {
                if (returns.GetLength(0) < 2)
                    throw new MWException("At least two complete periods of returns are needed");
                Numerics.MeanAndCovariance(returns, weights, weights == null, out mean, out cov);
            }
            Numerics.Annualize(mean, cov, frequency, out annualMean, out annualCovariance);
        }

        private static double[,] LowFrequency(MWArray[] a, string function, out double lowFrequency)
        {
            double[,] returns = Numerics.CompleteRows(Matrix(a, 0, function));
            double frequency = Scalar(a, 1, function);
            lowFrequency = Scalar(a, 2, function);
            if (lowFrequency <= 0)
                throw new MWException(function + ": the low frequency must be positive");
            int block = Math.Max(1, (int)Math.Round(frequency / lowFrequency));
            lowFrequency = frequency / block;
            return Numerics.Compound(returns, block);
        }
    }
}
