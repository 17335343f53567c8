// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): portfolio figures, matrix
// utilities, return conversions and the equilibrium, blended and implied return estimates.
using System;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        static partial void RegisterPortfolio()
        {
            // Covariance from standard deviations and correlations: sigma_i rho_ij sigma_j.
            MatlabFunction corr2cov = (n, a) => new[] { Out(Numerics.CorrelationToCovariance(Vector(a, 0, "corr2cov"), Matrix(a, 1, "corr2cov"))) };
            Register("corr2cov", corr2cov);
            Register("ml_corr2cov", corr2cov);
            Register("ml_transpose", (n, a) => new[] { Out(Numerics.Transpose(Matrix(a, 0, "ml_transpose"))) });

            // Positive semi-definite: symmetric and no eigenvalue below -1e-10 (relative to the largest).
            Register("ml_matrixpsd", (n, a) => new[] { Out(IsPositiveSemiDefinite(Matrix(a, 0, "ml_matrixpsd"))) });
            // The nearest positive semi-definite matrix by clipping negative eigenvalues to zero; with
            // is_scale_diag the result is rescaled to keep the original diagonal (a correlation matrix
            // stays one). The second output tells whether the matrix had to be changed.
            Register("ml_matrixpsdfix", (n, a) =>
            {
                double[,] m = Matrix(a, 0, "ml_matrixpsdfix");
                bool scaleDiagonal = Flag(a, 1, "ml_matrixpsdfix");
                if (IsPositiveSemiDefinite(m))
                    return new[] { Out(m), Out(false) };
                int size = m.GetLength(0);
                var symmetric = new double[size, size];
                for (int i = 0; i < size; i++)
                    for (int j = 0; j < size; j++)
                        symmetric[i, j] = (m[i, j] + m[j, i]) / 2;
                double[] values; double[,] vectors;
                Numerics.SymmetricEigen(symmetric, out values, out vectors);
                var fixedMatrix = new double[size, size];
                for (int k = 0; k < size; k++)
                {
                    double v = Math.Max(values[k], 0);
                    for (int i = 0; i < size; i++)
                        for (int j = 0; j < size; j++)
                            fixedMatrix[i, j] += vectors[i, k] * v * vectors[j, k];
                }
                if (scaleDiagonal)
                {
                    var scale = Enumerable.Range(0, size).Select(i => fixedMatrix[i, i] > 0 ? Math.Sqrt(m[i, i] / fixedMatrix[i, i]) : 0).ToArray();
                    for (int i = 0; i < size; i++)
                        for (int j = 0; j < size; j++)
                            fixedMatrix[i, j] *= scale[i] * scale[j];
                }
                return new[] { Out(fixedMatrix), Out(true) };
            });

            // w' mu, sqrt(w' Sigma w), and both against a benchmark: (w - b)' mu, sqrt((w - b)' Sigma (w - b)).
            Register("ml_portfolioreturn", (n, a) => new[] { Out(Numerics.Dot(Vector(a, 0, "ml_portfolioreturn"), Vector(a, 1, "ml_portfolioreturn"))) });
            Register("ml_portfoliorisk", (n, a) =>
            {
                double[] w = Vector(a, 1, "ml_portfoliorisk");
                return new[] { Out(Math.Sqrt(Math.Max(0, Numerics.Quadratic(Matrix(a, 0, "ml_portfoliorisk"), w, w)))) };
            });
            Register("ml_relativeportfolioreturn", (n, a) =>
                new[] { Out(Numerics.Dot(Vector(a, 0, "ml_relativeportfolioreturn"), Numerics.Subtract(Vector(a, 1, "ml_relativeportfolioreturn"), Vector(a, 2, "ml_relativeportfolioreturn")))) });
            Register("ml_relativeportfoliorisk", (n, a) =>
            {
                double[] active = Numerics.Subtract(Vector(a, 1, "ml_relativeportfoliorisk"), Vector(a, 2, "ml_relativeportfoliorisk"));
                return new[] { Out(Math.Sqrt(Math.Max(0, Numerics.Quadratic(Matrix(a, 0, "ml_relativeportfoliorisk"), active, active)))) };
            });

            // Arithmetic to geometric (compound) return of a lognormal annual return with mean 1 + A and
            // standard deviation sigma: 1 + G = (1 + A) / sqrt(1 + sigma^2 / (1 + A)^2).
            Register("ml_arithmetic2geometricreturns", (n, a) =>
            {
                double[] r = Vector(a, 0, "ml_arithmetic2geometricreturns");
                double[] s = Vector(a, 1, "ml_arithmetic2geometricreturns");
                CheckLength(s, r.Length, "Risk", "ml_arithmetic2geometricreturns");
                var g = r.Select((v, i) => (1 + v) / Math.Sqrt(1 + s[i] * s[i] / ((1 + v) * (1 + v))) - 1).ToArray();
                return new[] { Shaped(a[0], g) };
            });
            // After-tax figures: r (1 - t) and sigma (1 - t).
            Register("ml_aftertaxreturns", (n, a) => new[] { OutRow(AfterTax(a, "ml_aftertaxreturns")) });
            Register("ml_aftertaxrisk", (n, a) => new[] { OutRow(AfterTax(a, "ml_aftertaxrisk")) });
            // OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate, CapitalGains,
            // CGTRate, Weights: the effective tax rate of each asset's return (1 x N), the shares of it
            // taxed as ordinary income, as qualified dividends and as capital gains each at its rate,
            // the state rate on all three: o (f + s) + q (qf + s) + g (cg + s); one row per weight,
            // scaled by it.
            Register("ml_effectivetaxrate", (n, a) =>
            {
                const string f = "ml_effectivetaxrate";
                double[] ordinary = Vector(a, 0, f), federal = Vector(a, 1, f), state = Vector(a, 2, f), dividends = Vector(a, 3, f), gains = Vector(a, 5, f), weights = Vector(a, 7, f);
                double dividendRate = Scalar(a, 4, f), gainsRate = Scalar(a, 6, f);
                CheckLength(federal, ordinary.Length, "FederalRates", f);
                CheckLength(state, ordinary.Length, "StateRates", f);
                CheckLength(dividends, ordinary.Length, "QualifiedDivs", f);
                CheckLength(gains, ordinary.Length, "CapitalGains", f);
                var rates = new double[weights.Length, ordinary.Length];
                for (int k = 0; k < weights.Length; k++)
                    for (int i = 0; i < ordinary.Length; i++)
                        rates[k, i] = weights[k] * (ordinary[i] * (federal[i] + state[i]) + dividends[i] * (dividendRate + state[i]) + gains[i] * (gainsRate + state[i]));
                return new[] { Out(rates) };
            });
            // Real returns: (1 + r) / (1 + inflation of the period) - 1.
            Register("ml_nominaltoreal", (n, a) =>
            {
                double[,] r = Matrix(a, 0, "ml_nominaltoreal");
                double[] inflation = Vector(a, 1, "ml_nominaltoreal");
                CheckLength(inflation, r.GetLength(0), "CPI", "ml_nominaltoreal");
                var real = new double[r.GetLength(0), r.GetLength(1)];
                for (int i = 0; i < r.GetLength(0); i++)
                    for (int j = 0; j < r.GetLength(1); j++)
                        real[i, j] = (1 + r[i, j]) / (1 + inflation[i]) - 1;
                return new[] { Out(real) };
            });
            // Returns of the assets that are not local converted with the currency's return over the
            // period: (1 + r)(1 + fx) - 1 when fx is the currency's return in base terms, otherwise
            // (1 + r) / (1 + fx) - 1. Local assets keep their returns.
            Register("ml_basecurrencyconvert", (n, a) =>
            {
                const string f = "ml_basecurrencyconvert";
                double[,] r = Matrix(a, 0, f);
                double[] fx = Vector(a, 1, f);
                bool inBase = Flag(a, 2, f);
                double[] local = Vector(a, 3, f);
                CheckLength(fx, r.GetLength(0), "FXSeries", f);
                CheckLength(local, r.GetLength(1), "isLocal", f);
                var converted = (double[,])r.Clone();
                for (int i = 0; i < r.GetLength(0); i++)
                    for (int j = 0; j < r.GetLength(1); j++)
                        if (local[j] == 0)
                            converted[i, j] = inBase ? (1 + r[i, j]) * (1 + fx[i]) - 1 : (1 + r[i, j]) / (1 + fx[i]) - 1;
                return new[] { Out(converted) };
            });
            // Periodic returns from cumulative ones (growth of 1): C_t / C_(t-1) - 1, the first C_1 - 1.
            Register("ml_cumulative2returns", (n, a) =>
            {
                double[,] c = Matrix(a, 0, "ml_cumulative2returns");
                var r = new double[c.GetLength(0), c.GetLength(1)];
                for (int i = 0; i < c.GetLength(0); i++)
                    for (int j = 0; j < c.GetLength(1); j++)
                        r[i, j] = (i == 0 ? c[i, j] : c[i, j] / c[i - 1, j]) - 1;
                return new[] { Out(r) };
            });
            // Two linear constraint rows [coefficients, operator (0 is <=), bound] for
            // AtoBmin <= (GroupA w) / (GroupB w) <= AtoBmax, the group B weight positive:
            // (GroupA - AtoBmax GroupB) w <= 0 and (AtoBmin GroupB - GroupA) w <= 0.
            Register("ml_createrelativegroupconstraint", (n, a) =>
            {
                const string f = "ml_createrelativegroupconstraint";
                double[] groupA = Vector(a, 0, f), groupB = Vector(a, 3, f);
                double min = Scalar(a, 1, f), max = Scalar(a, 2, f);
                CheckLength(groupB, groupA.Length, "GroupB", f);
                int size = groupA.Length;
                var rows = new double[2, size + 2];
                for (int i = 0; i < size; i++)
                {
                    rows[0, i] = groupA[i] - max * groupB[i];
                    rows[1, i] = min * groupB[i] - groupA[i];
                }
                return new[] { Out(rows) };
            });
            // NumDataPoints serial dates (N x 1) from StartDate, one period apart: 250 a year are
            // weekdays, 52 weeks, 12 months, 4 quarters, 1 years; a start at a month's end stays at
            // month ends.
            Register("ml_generateDateVector", (n, a) =>
            {
                const string f = "ml_generateDateVector";
                double start = Scalar(a, 0, f);
                int frequency = (int)Scalar(a, 1, f);
                int count = (int)Scalar(a, 2, f);
                DateTime first = DateTime.FromOADate(start - SerialOffset);
                var dates = new double[Math.Max(count, 0)];
                DateTime date = first;
                for (int i = 0; i < dates.Length; i++)
                {
                    dates[i] = date.ToOADate() + SerialOffset;
                    date = NextDate(first, date, i + 1, frequency, f);
                }
                return new[] { OutColumn(dates) };
            });

            // Capital asset pricing: beta_i = (Sigma w)_i / (w' Sigma w) against the market portfolio
            // w (first row of wBench); equilibrium return_i = rf + beta_i (rm - rf).
            Register("ml_betareturns", (n, a) =>
            {
                const string f = "ml_betareturns";
                double[,] covariance = Matrix(a, 1, f);
                double[,] benchmark = Matrix(a, 3, f);
                double rf = Scalar(a, 4, f), rm = Scalar(a, 5, f);
                double[] w = Numerics.Row(benchmark, 0);
                double[] sigmaW = Numerics.Multiply(covariance, w);
                double marketVariance = Numerics.Dot(w, sigmaW);
                if (marketVariance <= 0)
                    throw new MWException(f + ": the market portfolio has no variance");
                double[] beta = sigmaW.Select(v => v / marketVariance).ToArray();
                return new[] { OutRow(beta.Select(b => rf + b * (rm - rf)).ToArray()), OutRow(beta) };
            });
            // The same with betas regressed on a market return series: cov(r_i, m) / var(m).
            Register("ml_betareturnswcm", (n, a) =>
            {
                const string f = "ml_betareturnswcm";
                double[,] returns = Matrix(a, 0, f);
                double[] market = Vector(a, 1, f);
                CheckLength(market, returns.GetLength(0), "MarketReturns", f);
                double rf = Scalar(a, 3, f), rm = Scalar(a, 4, f);
                var combined = new double[returns.GetLength(0), returns.GetLength(1) + 1];
                for (int i = 0; i < returns.GetLength(0); i++)
                {
                    for (int j = 0; j < returns.GetLength(1); j++)
                        combined[i, j] = returns[i, j];
                    combined[i, returns.GetLength(1)] = market[i];
                }
                double[] mean; double[,] cov;
                Numerics.MeanAndCovariance(Numerics.CompleteRows(combined), null, true, out mean, out cov);
                int m = returns.GetLength(1);
                double[] beta = Enumerable.Range(0, m).Select(j => cov[j, m] / cov[m, m]).ToArray();
                return new[] { OutRow(beta.Select(b => rf + b * (rm - rf)).ToArray()), OutRow(beta) };
            });
            // Blend of an estimate with views: c view + (1 - c) estimate, the confidence c a fraction
            // (or a percentage when above 1). N x 1.
            MatlabFunction viewsBlend = (n, a) =>
            {
                const string f = "views returns";
                double[,] estimate = Matrix(a, 0, f);
                double[] views = Vector(a, 2, f), confidence = Vector(a, 3, f);
                int size = estimate.GetLength(0);
                CheckLength(views, size, "views", f);
                CheckLength(confidence, size, "confidence", f);
                return new[] { OutColumn(Enumerable.Range(0, size).Select(i =>
                {
                    double c = confidence[i] > 1 ? confidence[i] / 100 : confidence[i];
                    return c * views[i] + (1 - c) * estimate[i, 0];
                }).ToArray()) };
            };
            Register("ml_historicalviewsreturns", viewsBlend);
            Register("ml_betaviewsreturns", viewsBlend);
            // Black-Litterman: [(tau Sigma)^-1 + P' Omega^-1 P]^-1 [(tau Sigma)^-1 Pi + P' Omega^-1 Q],
            // Omega diagonal with (1 - c)/c (P tau Sigma P')_kk for a view held with confidence c; views
            // with no confidence are left out. 1 x N.
            Register("ml_blacklitterman", (n, a) =>
            {
                const string f = "ml_blacklitterman";
                double[,] sigma = Matrix(a, 0, f);
                double[,] pick = Matrix(a, 1, f);
                double[] views = Vector(a, 2, f), confidence = Vector(a, 3, f);
                double tau = Scalar(a, 4, f);
                double[] pi = Vector(a, 5, f);
                int size = sigma.GetLength(0);
                CheckLength(pi, size, "EquilibriumReturns", f);
                var tauSigma = new double[size, size];
                for (int i = 0; i < size; i++)
                    for (int j = 0; j < size; j++)
                        tauSigma[i, j] = tau * sigma[i, j];
                double[,] precision = Numerics.Inverse(tauSigma);
                double[] right = Numerics.Multiply(precision, pi);
                for (int k = 0; k < views.Length; k++)
                {
                    double c = confidence[k] > 1 ? confidence[k] / 100 : confidence[k];
                    if (c <= 0)
                        continue;
                    double[] p = Numerics.Row(pick, k);
                    double omega = Math.Max((1 - c) / c, 1e-10) * Numerics.Quadratic(tauSigma, p, p);
                    for (int i = 0; i < size; i++)
                    {
                        right[i] += p[i] * views[k] / omega;
                        for (int j = 0; j < size; j++)
                            precision[i, j] += p[i] * p[j] / omega;
                    }
                }
                return new[] { OutRow(Numerics.Solve(precision, right)) };
            });
            // Returns that make the weights optimal for the risk aversion: pi = aversion Sigma w, shifted
            // by a constant so that the anchor asset (0-based, none when outside the assets) returns the
            // anchor value. 1 x N.
            Register("ml_impliedreturns", (n, a) =>
            {
                const string f = "ml_impliedreturns";
                double[,] sigma = Matrix(a, 2, f);
                double[] w = Vector(a, 3, f);
                double aversion = Scalar(a, 5, f);
                int anchor = (int)Scalar(a, 6, f);
                double anchorValue = Scalar(a, 7, f);
                double[] pi = Numerics.Multiply(sigma, w).Select(v => aversion * v).ToArray();
                if (anchor >= 0 && anchor < pi.Length)
                {
                    double shift = anchorValue - pi[anchor];
                    pi = pi.Select(v => v + shift).ToArray();
                }
                return new[] { OutRow(pi) };
            });
        }

        /// <summary>MATLAB serial date of 30 Dec 1899, the OLE automation date zero.</summary>
        private const double SerialOffset = 693960;

        /// <summary>The date step periods after the first (weekdays and weeks from the previous date).</summary>
        private static DateTime NextDate(DateTime first, DateTime previous, int step, int frequency, string function)
        {
            int months;
            switch (frequency)
            {
                case 250:
                    previous = previous.AddDays(1);
                    while (previous.DayOfWeek == DayOfWeek.Saturday || previous.DayOfWeek == DayOfWeek.Sunday)
                        previous = previous.AddDays(1);
                    return previous;
                case 52: return previous.AddDays(7);
                case 12: months = 1; break;
                case 4: months = 3; break;
                case 1: months = 12; break;
                default: throw new MWException(function + ": unknown frequency " + frequency);
            }
            DateTime date = first.AddMonths(step * months);
            if (first.Day == DateTime.DaysInMonth(first.Year, first.Month))
                date = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month)) + first.TimeOfDay;
            return date;
        }

        private static bool IsPositiveSemiDefinite(double[,] m)
        {
            int size = m.GetLength(0);
            if (m.GetLength(1) != size)
                return false;
            for (int i = 0; i < size; i++)
                for (int j = 0; j < size; j++)
                    if (double.IsNaN(m[i, j]) || Math.Abs(m[i, j] - m[j, i]) > 1e-10 * Math.Max(1, Math.Abs(m[i, j])))
                        return false;
            double[] values; double[,] vectors;
            Numerics.SymmetricEigen(m, out values, out vectors);
            double largest = values.Length == 0 ? 0 : values.Max(v => Math.Abs(v));
            return values.All(v => v >= -1e-10 * Math.Max(1, largest));
        }

        private static double[] AfterTax(MWArray[] a, string function)
        {
            double[] values = Vector(a, 0, function), rates = Vector(a, 1, function);
            CheckLength(rates, values.Length, "EffectiveTaxRates", function);
            return values.Select((v, i) => v * (1 - rates[i])).ToArray();
        }

        /// <summary>Values in the shape of an input.</summary>
        private static MWArray Shaped(MWArray like, double[] values)
        {
            return new MWNumericArray(like.Dimensions, values, MWNumericType.Double);
        }
    }
}
