// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): the plain matrix arithmetic and
// statistics that the stand-in's functions are computed with. Matrices are double[rows, columns].
using System;
using System.Collections.Generic;
using System.Linq;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static class Numerics
    {
        internal static int Rows(double[,] a) { return a.GetLength(0); }
        internal static int Columns(double[,] a) { return a.GetLength(1); }

        internal static double[,] Multiply(double[,] a, double[,] b)
        {
            if (Columns(a) != Rows(b))
                throw new MWException("Inner matrix dimensions must agree");
            var c = new double[Rows(a), Columns(b)];
            for (int i = 0; i < Rows(a); i++)
                for (int k = 0; k < Columns(a); k++)
                {
                    double v = a[i, k];
                    if (v == 0) continue;
                    for (int j = 0; j < Columns(b); j++)
                        c[i, j] += v * b[k, j];
                }
            return c;
        }

        internal static double[] Multiply(double[,] a, double[] x)
        {
            if (Columns(a) != x.Length)
                throw new MWException("Inner matrix dimensions must agree");
            var y = new double[Rows(a)];
            for (int i = 0; i < Rows(a); i++)
                for (int j = 0; j < x.Length; j++)
                    y[i] += a[i, j] * x[j];
            return y;
        }

        internal static double Dot(double[] x, double[] y)
        {
            if (x.Length != y.Length)
                throw new MWException("Vectors must be the same length");
            double s = 0;
            for (int i = 0; i < x.Length; i++)
                s += x[i] * y[i];
            return s;
        }

        /// <summary>x' A y</summary>
        internal static double Quadratic(double[,] a, double[] x, double[] y)
        {
            return Dot(x, Multiply(a, y));
        }

        internal static double[] Subtract(double[] x, double[] y)
        {
            return x.Select((v, i) => v - y[i]).ToArray();
        }

        internal static double[,] Transpose(double[,] a)
        {
            var t = new double[Columns(a), Rows(a)];
            for (int i = 0; i < Rows(a); i++)
                for (int j = 0; j < Columns(a); j++)
                    t[j, i] = a[i, j];
            return t;
        }

        internal static double[,] Identity(int n)
        {
            var a = new double[n, n];
            for (int i = 0; i < n; i++)
                a[i, i] = 1;
            return a;
        }

        internal static double[] Column(double[,] a, int j)
        {
            return Enumerable.Range(0, Rows(a)).Select(i => a[i, j]).ToArray();
        }

        internal static double[] Row(double[,] a, int i)
        {
            return Enumerable.Range(0, Columns(a)).Select(j => a[i, j]).ToArray();
        }

        internal static double[,] RowMatrix(double[] v)
        {
            var a = new double[1, v.Length];
            for (int j = 0; j < v.Length; j++)
                a[0, j] = v[j];
            return a;
        }

        internal static double[,] ColumnMatrix(double[] v)
        {
            var a = new double[v.Length, 1];
            for (int i = 0; i < v.Length; i++)
                a[i, 0] = v[i];
            return a;
        }

        /// <summary>Solves A X = B by Gaussian elimination with partial pivoting.</summary>
        internal static double[,] Solve(double[,] a, double[,] b)
        {
            int n = Rows(a);
            if (Columns(a) != n || Rows(b) != n)
                throw new MWException("Matrix dimensions must agree");
            int m = Columns(b);
            var lu = (double[,])a.Clone();
            var x = (double[,])b.Clone();
            for (int k = 0; k < n; k++)
            {
                int pivot = k;
                for (int i = k + 1; i < n; i++)
                    if (Math.Abs(lu[i, k]) > Math.Abs(lu[pivot, k]))
                        pivot = i;
                // A pivot below 1e-300 throws here, while MATLAB's backslash only warns with this
                // message and still returns a result.
                if (Math.Abs(lu[pivot, k]) < 1e-300)
                    throw new MWException("Matrix is singular to working precision");
                if (pivot != k)
                {
                    for (int j = 0; j < n; j++) { double t = lu[k, j]; lu[k, j] = lu[pivot, j]; lu[pivot, j] = t; }
                    for (int j = 0; j < m; j++) { double t = x[k, j]; x[k, j] = x[pivot, j]; x[pivot, j] = t; }
                }
                for (int i = k + 1; i < n; i++)
                {
                    double f = lu[i, k] / lu[k, k];
                    if (f == 0) continue;
                    for (int j = k; j < n; j++) lu[i, j] -= f * lu[k, j];
                    for (int j = 0; j < m; j++) x[i, j] -= f * x[k, j];
                }
            }
            for (int k = n - 1; k >= 0; k--)
                for (int j = 0; j < m; j++)
                {
                    double s = x[k, j];
                    for (int i = k + 1; i < n; i++) s -= lu[k, i] * x[i, j];
                    x[k, j] = s / lu[k, k];
                }
            return x;
        }

        internal static double[] Solve(double[,] a, double[] b)
        {
            return Column(Solve(a, ColumnMatrix(b)), 0);
        }

        internal static double[,] Inverse(double[,] a)
        {
            return Solve(a, Identity(Rows(a)));
        }

        /// <summary>Eigenvalues and eigenvectors (columns) of a symmetric matrix by cyclic Jacobi rotations.</summary>
        internal static void SymmetricEigen(double[,] matrix, out double[] values, out double[,] vectors)
        {
            int n = Rows(matrix);
            var a = (double[,])matrix.Clone();
            vectors = Identity(n);
            for (int sweep = 0; sweep < 100; sweep++)
            {
                double off = 0;
                for (int p = 0; p < n; p++)
                    for (int q = p + 1; q < n; q++)
                        off += a[p, q] * a[p, q];
                if (off < 1e-30)
                    break;
                for (int p = 0; p < n; p++)
                    for (int q = p + 1; q < n; q++)
                    {
                        if (Math.Abs(a[p, q]) < 1e-300) continue;
                        double theta = (a[q, q] - a[p, p]) / (2 * a[p, q]);
                        double t = Math.Sign(theta == 0 ? 1 : theta) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1));
                        double c = 1 / Math.Sqrt(t * t + 1), s = t * c;
                        for (int k = 0; k < n; k++)
                        {
                            double akp = a[k, p], akq = a[k, q];
                            a[k, p] = c * akp - s * akq;
                            a[k, q] = s * akp + c * akq;
                        }
                        for (int k = 0; k < n; k++)
                        {
                            double apk = a[p, k], aqk = a[q, k];
                            a[p, k] = c * apk - s * aqk;
                            a[q, k] = s * apk + c * aqk;
                        }
                        for (int k = 0; k < n; k++)
                        {
                            double vkp = vectors[k, p], vkq = vectors[k, q];
                            vectors[k, p] = c * vkp - s * vkq;
                            vectors[k, q] = s * vkp + c * vkq;
                        }
                    }
            }
            values = Enumerable.Range(0, n).Select(i => a[i, i]).ToArray();
        }

        /// <summary>The rows with no NaN in any column (listwise deletion of missing periods).</summary>
        internal static double[,] CompleteRows(double[,] data)
        {
            var rows = Enumerable.Range(0, Rows(data)).Where(i => Row(data, i).All(v => !double.IsNaN(v))).ToList();
            var result = new double[rows.Count, Columns(data)];
            for (int r = 0; r < rows.Count; r++)
                for (int j = 0; j < Columns(data); j++)
                    result[r, j] = data[rows[r], j];
            return result;
        }

        /// <summary>Column means and covariance of the rows given their weights (weights summing to 1);
        /// with unbiased, the sample covariance divided by n - 1.</summary>
        internal static void MeanAndCovariance(double[,] data, double[] weights, bool unbiased, out double[] mean, out double[,] covariance)
        {
            int t = Rows(data), n = Columns(data);
            if (t == 0)
                throw new MWException("No complete periods in the returns");
            if (weights == null)
                weights = Enumerable.Repeat(1.0 / t, t).ToArray();
            mean = new double[n];
            for (int i = 0; i < t; i++)
                for (int j = 0; j < n; j++)
                    mean[j] += weights[i] * data[i, j];
            covariance = new double[n, n];
            for (int i = 0; i < t; i++)
                for (int j = 0; j < n; j++)
                    for (int k = 0; k < n; k++)
                        covariance[j, k] += weights[i] * (data[i, j] - mean[j]) * (data[i, k] - mean[k]);
            if (unbiased && t > 1)
            {
                double scale = (double)t / (t - 1);
                for (int j = 0; j < n; j++)
                    for (int k = 0; k < n; k++)
                        covariance[j, k] *= scale;
            }
        }

        /// <summary>Maximum-likelihood mean and covariance of multivariate normal rows with missing values
        /// (NaN), by the expectation-maximisation algorithm.</summary>
        internal static void MaximumLikelihoodMeanAndCovariance(double[,] data, out double[] mean, out double[,] covariance)
        {
            int t = Rows(data), n = Columns(data);
            var rows = Enumerable.Range(0, t).Where(i => Row(data, i).Any(v => !double.IsNaN(v))).ToList();
            if (rows.Count == 0)
                throw new MWException("No observations in the returns");
            // Start from the column means and variances of the observed values.
            mean = new double[n];
            covariance = new double[n, n];
            for (int j = 0; j < n; j++)
            {
                var observed = rows.Select(i => data[i, j]).Where(v => !double.IsNaN(v)).ToArray();
                if (observed.Length == 0)
                    throw new MWException("Series " + (j + 1) + " has no observations");
                mean[j] = observed.Average();
                double m = mean[j];
                covariance[j, j] = observed.Select(v => (v - m) * (v - m)).Average();
            }
            for (int iteration = 0; iteration < 1000; iteration++)
            {
                var sum = new double[n];
                var sumSquares = new double[n, n];
                double[] currentMean = mean;
                foreach (int i in rows)
                {
                    double[] x = Row(data, i);
                    int[] missing = Enumerable.Range(0, n).Where(j => double.IsNaN(x[j])).ToArray();
                    int[] present = Enumerable.Range(0, n).Where(j => !double.IsNaN(x[j])).ToArray();
                    var conditional = new double[n, n];
                    if (missing.Length > 0)
                    {
                        var soo = Sub(covariance, present, present);
                        var smo = Sub(covariance, missing, present);
                        var deviation = present.Select(j => x[j] - currentMean[j]).ToArray();
                        var gain = Transpose(Solve(soo, Transpose(smo)));
                        var expected = Multiply(gain, deviation);
                        for (int a = 0; a < missing.Length; a++)
                            x[missing[a]] = mean[missing[a]] + expected[a];
                        var reduction = Multiply(gain, Transpose(smo));
                        for (int a = 0; a < missing.Length; a++)
                            for (int b = 0; b < missing.Length; b++)
                                conditional[missing[a], missing[b]] = covariance[missing[a], missing[b]] - reduction[a, b];
                    }
                    for (int j = 0; j < n; j++)
                    {
                        sum[j] += x[j];
                        for (int k = 0; k < n; k++)
                            sumSquares[j, k] += x[j] * x[k] + conditional[j, k];
                    }
                }
                int count = rows.Count;
                var newMean = sum.Select(s => s / count).ToArray();
                var newCovariance = new double[n, n];
                double change = 0;
                for (int j = 0; j < n; j++)
                {
                    change = Math.Max(change, Math.Abs(newMean[j] - mean[j]));
                    for (int k = 0; k < n; k++)
                    {
                        newCovariance[j, k] = sumSquares[j, k] / count - newMean[j] * newMean[k];
                        change = Math.Max(change, Math.Abs(newCovariance[j, k] - covariance[j, k]));
                    }
                }
                mean = newMean;
                covariance = newCovariance;
                if (change < 1e-12)
                    break;
            }
        }

        internal static double[,] Sub(double[,] a, int[] rows, int[] columns)
        {
            var s = new double[rows.Length, columns.Length];
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < columns.Length; j++)
                    s[i, j] = a[rows[i], columns[j]];
            return s;
        }

        /// <summary>Annual expected returns and covariance of compounded periodic returns, the periods
        /// independent: 1 + mu_a = (1 + mu)^f and cov_a(i,j) = (cov(i,j) + (1+mu_i)(1+mu_j))^f - ((1+mu_i)(1+mu_j))^f.</summary>
        internal static void Annualize(double[] mean, double[,] covariance, double frequency, out double[] annualMean, out double[,] annualCovariance)
        {
            int n = mean.Length;
            annualMean = mean.Select(m => Math.Pow(1 + m, frequency) - 1).ToArray();
            annualCovariance = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    double growth = (1 + mean[i]) * (1 + mean[j]);
                    annualCovariance[i, j] = Math.Pow(covariance[i, j] + growth, frequency) - Math.Pow(growth, frequency);
                }
        }

        internal static double[] Risks(double[,] covariance)
        {
            return Enumerable.Range(0, Rows(covariance)).Select(i => Math.Sqrt(Math.Max(covariance[i, i], 0))).ToArray();
        }

        internal static double[,] Correlation(double[,] covariance)
        {
            int n = Rows(covariance);
            var risks = Risks(covariance);
            var c = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    c[i, j] = i == j ? 1 : covariance[i, j] / (risks[i] * risks[j]);
            return c;
        }

        internal static double[,] CorrelationToCovariance(double[] risks, double[,] correlation)
        {
            int n = risks.Length;
            if (Rows(correlation) != n || Columns(correlation) != n)
                throw new MWException("The correlation matrix must be " + n + " by " + n);
            var c = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    c[i, j] = risks[i] * correlation[i, j] * risks[j];
            return c;
        }

        /// <summary>Returns compounded over consecutive blocks of periods (the last, partial block dropped).</summary>
        internal static double[,] Compound(double[,] returns, int blockSize)
        {
            int blocks = Rows(returns) / blockSize, n = Columns(returns);
            var result = new double[blocks, n];
            for (int b = 0; b < blocks; b++)
                for (int j = 0; j < n; j++)
                {
                    double growth = 1;
                    for (int i = b * blockSize; i < (b + 1) * blockSize; i++)
                        growth *= 1 + returns[i, j];
                    result[b, j] = growth - 1;
                }
            return result;
        }

        /// <summary>The p-quantile of the values, linear between order statistics at (k - 0.5)/n as MATLAB's quantile.</summary>
        internal static double Quantile(IEnumerable<double> values, double p)
        {
            // NaN values are kept and, by the .NET double ordering, sort first, while MATLAB's
            // quantile drops NaN as missing.
            var sorted = values.OrderBy(v => v).ToArray();
            int n = sorted.Length;
            if (n == 0)
                return double.NaN;
            double position = p * n - 0.5;
            if (position <= 0) return sorted[0];
            if (position >= n - 1) return sorted[n - 1];
            int lower = (int)Math.Floor(position);
            return sorted[lower] + (position - lower) * (sorted[lower + 1] - sorted[lower]);
        }

        /// <summary>Standard normal inverse cumulative distribution (Acklam's rational approximation refined by one Newton step).</summary>
        internal static double NormalInverse(double p)
        {
            if (p <= 0) return double.NegativeInfinity;
            if (p >= 1) return double.PositiveInfinity;
            double[] a = { -3.969683028665376e+01, 2.209460984245205e+02, -2.759285104469687e+02, 1.383577518672690e+02, -3.066479806614716e+01, 2.506628277459239e+00 };
            double[] b = { -5.447609879822406e+01, 1.615858368580409e+02, -1.556989798598866e+02, 6.680131188771972e+01, -1.328068155288572e+01 };
            double[] c = { -7.784894002430293e-03, -3.223964580411365e-01, -2.400758277161838e+00, -2.549732539343734e+00, 4.374664141464968e+00, 2.938163982698783e+00 };
            double[] d = { 7.784695709041462e-03, 3.224671290700398e-01, 2.445134137142996e+00, 3.754408661907416e+00 };
            double q, x;
            if (p < 0.02425)
            {
                q = Math.Sqrt(-2 * Math.Log(p));
                x = (((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
            }
            else if (p <= 1 - 0.02425)
            {
                q = p - 0.5;
                double r = q * q;
                x = (((((a[0] * r + a[1]) * r + a[2]) * r + a[3]) * r + a[4]) * r + a[5]) * q / (((((b[0] * r + b[1]) * r + b[2]) * r + b[3]) * r + b[4]) * r + 1);
            }
            else
            {
                q = Math.Sqrt(-2 * Math.Log(1 - p));
                x = -(((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
            }
            // The Newton step is only as good as NormalCdf, whose erfc has a relative error of up
            // to 1.2e-7, so results fall short of the full double precision of MATLAB's norminv.
            double e = NormalCdf(x) - p;
            double u = e * Math.Sqrt(2 * Math.PI) * Math.Exp(x * x / 2);
            return x - u / (1 + x * u / 2);
        }

        /// <summary>Standard normal cumulative distribution, through the complementary error function.</summary>
        internal static double NormalCdf(double x)
        {
            return 0.5 * Erfc(-x / Math.Sqrt(2));
        }

        private static double Erfc(double x)
        {
            // Numerical Recipes' erfc with Chebyshev fit, relative error below 1.2e-7, refined is not needed here.
            double z = Math.Abs(x);
            double t = 1 / (1 + 0.5 * z);
            double r = t * Math.Exp(-z * z - 1.26551223 + t * (1.00002368 + t * (0.37409196 + t * (0.09678418 + t * (-0.18628806
                + t * (0.27886807 + t * (-1.13520398 + t * (1.48851587 + t * (-0.82215223 + t * 0.17087277)))))))));
            return x >= 0 ? r : 2 - r;
        }
    }
}
