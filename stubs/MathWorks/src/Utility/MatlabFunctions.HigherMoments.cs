// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): statistics of the historical
// return distribution beyond mean and variance.
//
// The historical returns (T x N, f periods a year) are first shifted so that each series' mean is the
// periodic equivalent (1 + exp_mean)^(1/f) - 1 of its expected annual return, then compounded over
// blocks of f / util_periodicity periods (the periods of the utility); the portfolio return of a block
// is w' r of the compounded asset returns.
using System;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        static partial void RegisterHigherMoments()
        {
            // returns, frequency, util_periodicity, exp_mean, weights, alpha, is_asset_level: skewness and
            // excess kurtosis (the kurtosis less 3, that of a normal distribution) of each asset (1 x N) or
            // of the portfolio (1 x 1), and the Jarque-Bera test, true where normality is rejected at level
            // alpha: n/6 (S^2 + K^2 / 4) above the chi-square(2) quantile -2 ln(alpha).
            Register("ml_highermoments", (n, a) =>
            {
                const string f = "ml_highermoments";
                double[,] returns = UtilityPeriodReturns(a, 0, 1, 2, 3, f);
                double[] w = Vector(a, 4, f);
                double alpha = Scalar(a, 5, f);
                double[][] series = Flag(a, 6, f)
                    ? Enumerable.Range(0, returns.GetLength(1)).Select(j => Numerics.Column(returns, j)).ToArray()
                    : new[] { PortfolioReturns(returns, w, f) };
                double[] skewness = series.Select(s => Moment(s, 3) / Math.Pow(Moment(s, 2), 1.5)).ToArray();
                double[] kurtosis = series.Select(s => Moment(s, 4) / Math.Pow(Moment(s, 2), 2) - 3).ToArray();
                bool[] reject = series.Select((s, i) =>
                    s.Length / 6.0 * (skewness[i] * skewness[i] + kurtosis[i] * kurtosis[i] / 4) > -2 * Math.Log(alpha)).ToArray();
                return new MWArray[] { OutRow(skewness), OutRow(kurtosis), new MWLogicalArray(new[] { 1, reject.Length }, reject) };
            });
            // DollarValue, ExpRet, Returns, VaRLevel, Weights, Frequency, util_periodicity: the loss not
            // exceeded with the confidence VaRLevel, from the sample of portfolio returns (its quantile)
            // and from a normal distribution of the same mean and deviation.
            Register("ml_empiricalvalueatrisk", (n, a) =>
            {
                const string f = "ml_empiricalvalueatrisk";
                double value = Scalar(a, 0, f);
                double confidence = ConfidenceLevel(Scalar(a, 3, f));
                double[] portfolio = PortfolioReturns(UtilityPeriodReturns(a, 2, 5, 6, 1, f), Vector(a, 4, f), f);
                double mean = portfolio.Average(), deviation = Math.Sqrt(Moment(portfolio, 2) * portfolio.Length / (portfolio.Length - 1));
                return new[]
                {
                    Out(-value * Numerics.Quantile(portfolio, 1 - confidence)),
                    Out(value * (Numerics.NormalInverse(confidence) * deviation - mean))
                };
            });
            // Returns, Frequency, util_periodicity, ExpRet, Weights, Threshold: the share of portfolio
            // returns below the threshold, and the normal probability of it.
            Register("ml_probability_less_than", (n, a) =>
            {
                const string f = "ml_probability_less_than";
                double[] portfolio = PortfolioReturns(UtilityPeriodReturns(a, 0, 1, 2, 3, f), Vector(a, 4, f), f);
                double threshold = Scalar(a, 5, f);
                double mean = portfolio.Average(), deviation = Math.Sqrt(Moment(portfolio, 2) * portfolio.Length / (portfolio.Length - 1));
                return new[]
                {
                    Out(portfolio.Count(r => r < threshold) / (double)portfolio.Length),
                    Out(Numerics.NormalCdf((threshold - mean) / deviation))
                };
            });
            // returns, frequency, util_periodicity, exp_mean, weights, theta: the share of portfolio
            // returns above theta.
            Register("ml_successrate", (n, a) =>
            {
                const string f = "ml_successrate";
                double[] portfolio = PortfolioReturns(UtilityPeriodReturns(a, 0, 1, 2, 3, f), Vector(a, 4, f), f);
                double theta = Scalar(a, 5, f);
                return new[] { Out(portfolio.Count(r => r > theta) / (double)portfolio.Length) };
            });
            // returns, frequency, util_periodicity, exp_mean, weights, m: the density of the portfolio
            // returns over m equal bins between their least and greatest value (bins of width 1 from
            // the value where all are equal) (1 x m, bin centres 1 x m), and the normal density of the
            // same mean and deviation at m points over the range of the bins.
            Register("ml_histogram", (n, a) =>
            {
                const string f = "ml_histogram";
                double[] portfolio = PortfolioReturns(UtilityPeriodReturns(a, 0, 1, 2, 3, f), Vector(a, 4, f), f);
                int bins = (int)Scalar(a, 5, f);
                if (bins < 1)
                    throw new MWException(f + ": at least one bin is needed");
                double low = portfolio.Min(), high = portfolio.Max();
                double width = high > low ? (high - low) / bins : 1;
                double[] centres = Enumerable.Range(0, bins).Select(k => low + (k + 0.5) * width).ToArray();
                var density = new double[bins];
                foreach (double r in portfolio)
                    density[Math.Min(bins - 1, (int)((r - low) / width))] += 1.0 / (portfolio.Length * width);
                double mean = portfolio.Average(), deviation = Math.Sqrt(Moment(portfolio, 2) * portfolio.Length / (portfolio.Length - 1));
                double[] points = Enumerable.Range(0, bins).Select(k => bins == 1 ? mean : low + width * bins * k / (bins - 1)).ToArray();
                double[] normal = points.Select(x => Math.Exp(-Math.Pow((x - mean) / deviation, 2) / 2) / (deviation * Math.Sqrt(2 * Math.PI))).ToArray();
                return new[] { OutRow(density), OutRow(centres), OutRow(normal), OutRow(points) };
            });
        }

        /// <summary>The mean-corrected returns compounded over the utility's periods.</summary>
        private static double[,] UtilityPeriodReturns(MWArray[] a, int returnsAt, int frequencyAt, int periodicityAt, int meanAt, string f)
        {
            double[,] returns = Numerics.CompleteRows(Matrix(a, returnsAt, f));
            double frequency = Scalar(a, frequencyAt, f), periodicity = Scalar(a, periodicityAt, f);
            double[] expected = Vector(a, meanAt, f);
            int t = returns.GetLength(0), assets = returns.GetLength(1);
            CheckLength(expected, assets, "exp_mean", f);
            if (t == 0)
                throw new MWException(f + ": no complete periods in the returns");
            var corrected = new double[t, assets];
            for (int j = 0; j < assets; j++)
            {
                double shift = Math.Pow(1 + expected[j], 1 / frequency) - 1 - Numerics.Column(returns, j).Average();
                for (int i = 0; i < t; i++)
                    corrected[i, j] = returns[i, j] + shift;
            }
            int block = periodicity > 0 ? Math.Max(1, (int)Math.Round(frequency / periodicity)) : 1;
            double[,] compounded = Numerics.Compound(corrected, block);
            if (compounded.GetLength(0) < 2)
                throw new MWException(f + ": fewer than two utility periods in the returns");
            return compounded;
        }

        private static double[] PortfolioReturns(double[,] returns, double[] w, string f)
        {
            CheckLength(w, returns.GetLength(1), "weights", f);
            return Enumerable.Range(0, returns.GetLength(0)).Select(i => Numerics.Dot(Numerics.Row(returns, i), w)).ToArray();
        }

        /// <summary>The k-th central moment (divided by n).</summary>
        private static double Moment(double[] s, int k)
        {
            double mean = s.Average();
            return s.Sum(v => Math.Pow(v - mean, k)) / s.Length;
        }
    }
}
