// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): factor analysis, the
// regression of manager returns on factor returns by least squares.
//
// Inputs: WhichStats ("All": one multiple regression on all factors; "AllStepwise": factors entered
// while the best one's p-value is below 0.05 and removed when above 0.10), the manager struct (Dates,
// Data periods x managers, Frequency), the factor struct (Dates, Data periods x factors) and, when
// given, weights that combine the managers into one series. Periods are those whose date both structs
// hold, with no missing value. The result struct holds per factor and manager (K x M):
// Beta, tStat; per manager (1 x M): Intercept, tIntercept, RSquared; and (K+1 x M)
// RiskDecomposition, each factor's share beta_k cov(F_k, y) / var(y) of the variance and last the
// residual's share, and ReturnAttribution, each factor's annualised part beta_k mean(F_k) f of the
// mean return and last the intercept's, f Intercept. Factors left out by the stepwise regression have
// beta, t statistic and shares 0. The single regression ("ml_factorAnalysisSingleRegression")
// regresses the managers on each factor alone, so Intercept, tIntercept and RSquared are K x M too.
using System;
using System.Collections.Generic;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        private static readonly string[] FactorAnalysisFields = { "Beta", "tStat", "Intercept", "tIntercept", "RSquared", "RiskDecomposition", "ReturnAttribution" };

        static partial void RegisterFactorAnalysis()
        {
            Register("ml_factorAnalysis", (n, a) =>
            {
                const string f = "ml_factorAnalysis";
                string which = Argument(a, 0, f).ToString();
                if (which != "All" && which != "AllStepwise")
                    throw new MWException(f + ": unknown statistics selection '" + which + "'");
                double[,] y, x;
                double frequency;
                FactorData(a, f, out y, out x, out frequency);
                int factors = x.GetLength(1), managers = y.GetLength(1);
                var results = new double[7][,];
                results[0] = new double[factors, managers]; results[1] = new double[factors, managers];
                results[2] = new double[1, managers]; results[3] = new double[1, managers]; results[4] = new double[1, managers];
                results[5] = new double[factors + 1, managers]; results[6] = new double[factors + 1, managers];
                for (int m = 0; m < managers; m++)
                {
                    double[] dependent = Numerics.Column(y, m);
                    int[] chosen = which == "All" ? Enumerable.Range(0, factors).ToArray() : Stepwise(dependent, x);
                    Regression fit = new Regression(dependent, x, chosen);
                    for (int c = 0; c < chosen.Length; c++)
                    {
                        int k = chosen[c];
                        results[0][k, m] = fit.Beta[c + 1];
                        results[1][k, m] = fit.T[c + 1];
                        results[5][k, m] = fit.Beta[c + 1] * Covariance(Numerics.Column(x, k), dependent) / Covariance(dependent, dependent);
                        results[6][k, m] = fit.Beta[c + 1] * Numerics.Column(x, k).Average() * frequency;
                    }
                    results[2][0, m] = fit.Beta[0];
                    results[3][0, m] = fit.T[0];
                    results[4][0, m] = fit.RSquared;
                    results[5][factors, m] = 1 - fit.RSquared;
                    results[6][factors, m] = fit.Beta[0] * frequency;
                }
                return new[] { FactorResult(results) };
            });
            Register("ml_factorAnalysisSingleRegression", (n, a) =>
            {
                const string f = "ml_factorAnalysisSingleRegression";
                double[,] y, x;
                double frequency;
                FactorData(a, f, out y, out x, out frequency);
                int factors = x.GetLength(1), managers = y.GetLength(1);
                var results = new double[7][,];
                for (int r = 0; r < 5; r++)
                    results[r] = new double[factors, managers];
                results[5] = new double[factors + 1, managers];
                results[6] = new double[factors + 1, managers];
                for (int m = 0; m < managers; m++)
                {
                    double[] dependent = Numerics.Column(y, m);
                    for (int k = 0; k < factors; k++)
                    {
                        Regression fit = new Regression(dependent, x, new[] { k });
                        results[0][k, m] = fit.Beta[1];
                        results[1][k, m] = fit.T[1];
                        results[2][k, m] = fit.Beta[0];
                        results[3][k, m] = fit.T[0];
                        results[4][k, m] = fit.RSquared;
                        results[5][k, m] = fit.RSquared;
                        results[6][k, m] = fit.Beta[1] * Numerics.Column(x, k).Average() * frequency;
                    }
                    results[5][factors, m] = double.NaN;
                    results[6][factors, m] = double.NaN;
                }
                return new[] { FactorResult(results) };
            });
        }

        private static MWStructArray FactorResult(double[][,] results)
        {
            var result = new MWStructArray(1, 1, FactorAnalysisFields);
            for (int r = 0; r < FactorAnalysisFields.Length; r++)
                result[FactorAnalysisFields[r]] = new MWNumericArray(results[r]);
            return result;
        }

        /// <summary>The manager series (combined by the weights when given) and the factors on common dates.</summary>
        private static void FactorData(MWArray[] a, string f, out double[,] y, out double[,] x, out double frequency)
        {
            var manager = Argument(a, 1, f) as MWStructArray;
            var factor = Argument(a, 2, f) as MWStructArray;
            if (manager == null || factor == null)
                throw new MWException(f + ": the manager and factor data must be structs");
            double[] managerDates = Values(manager["Dates"], f), factorDates = Values(factor["Dates"], f);
            double[,] managerData = Matrix(new[] { manager["Data"] }, 0, f), factorData = Matrix(new[] { factor["Data"] }, 0, f);
            frequency = manager.IsField("Frequency") ? Values(manager["Frequency"], f)[0] : 1;
            if (IsGiven(a, 3))
            {
                double[] w = Vector(a, 3, f);
                CheckLength(w, managerData.GetLength(1), "Weights", f);
                var combined = new double[managerData.GetLength(0), 1];
                for (int i = 0; i < managerData.GetLength(0); i++)
                    combined[i, 0] = Numerics.Dot(Numerics.Row(managerData, i), w);
                managerData = combined;
            }
            var factorRow = new Dictionary<double, int>();
            for (int i = 0; i < factorDates.Length; i++)
                factorRow[factorDates[i]] = i;
            var rows = new List<int[]>();
            for (int i = 0; i < managerDates.Length; i++)
            {
                int j;
                if (factorRow.TryGetValue(managerDates[i], out j)
                    && Numerics.Row(managerData, i).All(v => !double.IsNaN(v)) && Numerics.Row(factorData, j).All(v => !double.IsNaN(v)))
                    rows.Add(new[] { i, j });
            }
            if (rows.Count <= factorData.GetLength(1) + 1)
                throw new MWException(f + ": too few common periods (" + rows.Count + ") for " + factorData.GetLength(1) + " factors");
            y = Numerics.Sub(managerData, rows.Select(r => r[0]).ToArray(), Enumerable.Range(0, managerData.GetLength(1)).ToArray());
            x = Numerics.Sub(factorData, rows.Select(r => r[1]).ToArray(), Enumerable.Range(0, factorData.GetLength(1)).ToArray());
        }

        private static double Covariance(double[] u, double[] v)
        {
            double mu = u.Average(), mv = v.Average();
            return u.Select((ui, i) => (ui - mu) * (v[i] - mv)).Sum() / (u.Length - 1);
        }

        /// <summary>Forward and backward stepwise selection of factors by the p-values of their t statistics.</summary>
        private static int[] Stepwise(double[] y, double[,] x)
        {
            var chosen = new List<int>();
            for (int step = 0; step < 100; step++)
            {
                int best = -1;
                double bestP = 0.05;
                foreach (int k in Enumerable.Range(0, x.GetLength(1)).Except(chosen))
                {
                    var trial = chosen.Concat(new[] { k }).ToArray();
                    var fit = new Regression(y, x, trial);
                    double p = fit.PValue(trial.Length);
                    if (p < bestP) { bestP = p; best = k; }
                }
                if (best >= 0)
                {
                    chosen.Add(best);
                    continue;
                }
                if (chosen.Count == 0)
                    break;
                var current = new Regression(y, x, chosen.ToArray());
                int worst = -1;
                double worstP = 0.10;
                for (int c = 0; c < chosen.Count; c++)
                {
                    double p = current.PValue(c + 1);
                    if (p > worstP) { worstP = p; worst = c; }
                }
                if (worst < 0)
                    break;
                chosen.RemoveAt(worst);
            }
            return chosen.OrderBy(k => k).ToArray();
        }

        /// <summary>Least squares fit of y on an intercept and the chosen columns of x.</summary>
        private class Regression
        {
            internal readonly double[] Beta, T;
            internal readonly double RSquared;
            private readonly int m_Freedom;

            internal Regression(double[] y, double[,] x, int[] columns)
            {
                int t = y.Length, p = columns.Length + 1;
                var design = new double[t, p];
                for (int i = 0; i < t; i++)
                {
                    design[i, 0] = 1;
                    for (int c = 0; c < columns.Length; c++)
                        design[i, c + 1] = x[i, columns[c]];
                }
                double[,] designT = Numerics.Transpose(design);
                double[,] inverse = Numerics.Inverse(Numerics.Multiply(designT, design));
                Beta = Numerics.Multiply(inverse, Numerics.Multiply(designT, y));
                double[] fitted = Numerics.Multiply(design, Beta);
                double mean = y.Average();
                double residual = y.Select((v, i) => (v - fitted[i]) * (v - fitted[i])).Sum();
                double total = y.Sum(v => (v - mean) * (v - mean));
                RSquared = total > 0 ? 1 - residual / total : 0;
                m_Freedom = t - p;
                double variance = residual / m_Freedom;
                T = Enumerable.Range(0, p).Select(k => Beta[k] / Math.Sqrt(variance * inverse[k, k])).ToArray();
            }

            /// <summary>Two-sided p-value of the t statistic of coefficient k.</summary>
            internal double PValue(int k)
            {
                double t = T[k];
                if (double.IsNaN(t)) return 1;
                if (double.IsInfinity(t)) return 0;
                return IncompleteBeta(m_Freedom / 2.0, 0.5, m_Freedom / (m_Freedom + t * t));
            }
        }

        /// <summary>The regularised incomplete beta function I_x(a, b) by its continued fraction.</summary>
        private static double IncompleteBeta(double a, double b, double x)
        {
            if (x <= 0) return 0;
            if (x >= 1) return 1;
            double front = Math.Exp(LogGamma(a + b) - LogGamma(a) - LogGamma(b) + a * Math.Log(x) + b * Math.Log(1 - x));
            if (x > (a + 1) / (a + b + 2))
                return 1 - IncompleteBeta(b, a, 1 - x);
            double c = 1, d = 1 - (a + b) * x / (a + 1);
            d = 1 / (Math.Abs(d) < 1e-300 ? 1e-300 : d);
            double h = d;
            for (int m = 1; m <= 300; m++)
            {
                for (int even = 0; even < 2; even++)
                {
                    double numerator = even == 0
                        ? m * (b - m) * x / ((a + 2 * m - 1) * (a + 2 * m))
                        : -(a + m) * (a + b + m) * x / ((a + 2 * m) * (a + 2 * m + 1));
                    d = 1 + numerator * d;
                    d = 1 / (Math.Abs(d) < 1e-300 ? 1e-300 : d);
                    c = 1 + numerator / c;
                    if (Math.Abs(c) < 1e-300) c = 1e-300;
                    h *= d * c;
                }
                if (Math.Abs(d * c - 1) < 1e-15)
                    break;
            }
            return front * h / a;
        }

        /// <summary>ln Gamma(x) by the Lanczos approximation.</summary>
        private static double LogGamma(double x)
        {
            double[] g = { 76.18009172947146, -86.50532032941677, 24.01409824083091, -1.231739572450155, 0.1208650973866179e-2, -0.5395239384953e-5 };
            double y = x, tmp = x + 5.5;
            tmp -= (x + 0.5) * Math.Log(tmp);
            double series = 1.000000000190015;
            foreach (double coefficient in g)
                series += coefficient / ++y;
            return -tmp + Math.Log(2.5066282746310005 * series / x);
        }
    }
}
