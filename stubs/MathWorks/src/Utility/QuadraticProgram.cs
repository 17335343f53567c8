// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): a convex quadratic program
//   minimise 1/2 x' P x + q' x  subject to  lower <= A x <= upper
// solved by the alternating direction method of multipliers (the operator-splitting scheme of OSQP:
// Stellato et al. 2020), with step-size adaptation, a primal infeasibility test, and a final solve
// of the optimality conditions on the active constraints. Exit flags follow the optimiser's codes:
// 1 solved, 0 iteration limit reached, -2 no feasible point.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MathWorks.MATLAB.NET.Utility
{
    internal class QuadraticProgram
    {
        internal double[,] P;
        internal double[] Q;
        internal readonly List<double[]> Rows = new List<double[]>();
        internal readonly List<double> Lower = new List<double>();
        internal readonly List<double> Upper = new List<double>();

        internal QuadraticProgram(int variables)
        {
            P = new double[variables, variables];
            Q = new double[variables];
        }

        internal int Variables { get { return Q.Length; } }

        internal void AddConstraint(double[] row, double lower, double upper)
        {
            Rows.Add(row);
            Lower.Add(lower);
            Upper.Add(upper);
        }

        internal double Objective(double[] x)
        {
            return 0.5 * Numerics.Quadratic(P, x, x) + Numerics.Dot(Q, x);
        }

        internal double[] Solve(out int exitFlag)
        {
            int n = Variables, m = Rows.Count;
            // Scaling the objective leaves the solution unchanged and keeps the step size meaningful.
            double scale = 1;
            foreach (double v in P) scale = Math.Max(scale, Math.Abs(v));
            foreach (double v in Q) scale = Math.Max(scale, Math.Abs(v));
            var p = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    p[i, j] = P[i, j] / scale;
            double[] q = Q.Select(v => v / scale).ToArray();
            double[] lower = Lower.ToArray(), upper = Upper.ToArray();
            const double sigma = 1e-6, alpha = 1.6, tolerance = 1e-9;
            double rho = 0.1;
            double[] x = new double[n], z = new double[m], y = new double[m];
            double[,] factor = null;
            double[] rowRho = null;
            exitFlag = 0;
            for (int iteration = 0; iteration < 50000; iteration++)
            {
                if (factor == null)
                {
                    rowRho = Enumerable.Range(0, m).Select(i => lower[i] == upper[i] ? 1e3 * rho : rho).ToArray();
                    var k = (double[,])p.Clone();
                    for (int i = 0; i < n; i++)
                        k[i, i] += sigma;
                    for (int r = 0; r < m; r++)
                    {
                        double[] row = Rows[r];
                        for (int i = 0; i < n; i++)
                        {
                            if (row[i] == 0) continue;
                            for (int j = 0; j < n; j++)
                                k[i, j] += rowRho[r] * row[i] * row[j];
                        }
                    }
                    factor = Cholesky(k);
                }
                var right = new double[n];
                for (int i = 0; i < n; i++)
                    right[i] = sigma * x[i] - q[i];
                for (int r = 0; r < m; r++)
                {
                    double c = rowRho[r] * z[r] - y[r];
                    for (int i = 0; i < n; i++)
                        right[i] += Rows[r][i] * c;
                }
                double[] xTilde = CholeskySolve(factor, right);
                double[] previousY = (double[])y.Clone();
                for (int i = 0; i < n; i++)
                    x[i] = alpha * xTilde[i] + (1 - alpha) * x[i];
                for (int r = 0; r < m; r++)
                {
                    double zTilde = Numerics.Dot(Rows[r], xTilde);
                    double relaxed = alpha * zTilde + (1 - alpha) * z[r];
                    double zNew = Math.Min(Math.Max(relaxed + y[r] / rowRho[r], lower[r]), upper[r]);
                    y[r] += rowRho[r] * (relaxed - zNew);
                    z[r] = zNew;
                }
                if (iteration % 10 != 9)
                    continue;
                // Residuals of feasibility and optimality.
                double[] ax = Rows.Select(row => Numerics.Dot(row, x)).ToArray();
                double[] px = Numerics.Multiply(p, x);
                double[] aty = new double[n];
                for (int r = 0; r < m; r++)
                    for (int i = 0; i < n; i++)
                        aty[i] += Rows[r][i] * y[r];
                double primal = m == 0 ? 0 : Enumerable.Range(0, m).Max(r => Math.Abs(ax[r] - z[r]));
                double dual = Enumerable.Range(0, n).Max(i => Math.Abs(px[i] + q[i] + aty[i]));
                double primalScale = Math.Max(m == 0 ? 0 : ax.Max(v => Math.Abs(v)), m == 0 ? 0 : z.Max(v => Math.Abs(v)));
                double dualScale = Math.Max(Math.Max(px.Max(v => Math.Abs(v)), aty.Max(v => Math.Abs(v))), q.Max(v => Math.Abs(v)));
                if (primal <= tolerance * (1 + primalScale) && dual <= tolerance * (1 + dualScale))
                {
                    exitFlag = 1;
                    break;
                }
                if (IsPrimalInfeasible(Numerics.Subtract(y, previousY), lower, upper, n))
                {
                    exitFlag = -2;
                    return x;
                }
                if (iteration % 50 == 49)
                {
                    double ratio = Math.Sqrt((primal / (primalScale + 1e-30)) / (dual / (dualScale + 1e-30) + 1e-30));
                    double newRho = Math.Min(Math.Max(rho * ratio, 1e-6), 1e6);
                    if (newRho > 5 * rho || newRho < rho / 5)
                    {
                        rho = newRho;
                        factor = null;
                    }
                }
            }
            double[] polished = Polish(x, y, p, q, lower, upper);
            if (polished != null)
            {
                x = polished;
                exitFlag = 1;
            }
            return x;
        }

        private bool IsPrimalInfeasible(double[] dy, double[] lower, double[] upper, int n)
        {
            double norm = dy.Length == 0 ? 0 : dy.Max(v => Math.Abs(v));
            if (norm < 1e-12)
                return false;
            double[] atdy = new double[n];
            for (int r = 0; r < dy.Length; r++)
                for (int i = 0; i < n; i++)
                    atdy[i] += Rows[r][i] * dy[r];
            if (atdy.Max(v => Math.Abs(v)) > 1e-9 * norm)
                return false;
            double support = 0;
            for (int r = 0; r < dy.Length; r++)
            {
                if (dy[r] > 0)
                {
                    if (double.IsPositiveInfinity(upper[r])) return false;
                    support += upper[r] * dy[r];
                }
                else if (dy[r] < 0)
                {
                    if (double.IsNegativeInfinity(lower[r])) return false;
                    support += lower[r] * dy[r];
                }
            }
            return support < -1e-9 * norm;
        }

        /// <summary>Solves the optimality conditions with the constraints that are active at x as
        /// equalities; the result is kept when it is feasible and its multipliers have the right signs.</summary>
        private double[] Polish(double[] x, double[] y, double[,] p, double[] q, double[] lower, double[] upper)
        {
            int n = x.Length;
            var active = new List<int>();
            var bounds = new List<double>();
            for (int r = 0; r < Rows.Count; r++)
            {
                double ax = Numerics.Dot(Rows[r], x);
                if (lower[r] == upper[r] || (y[r] < 0 && ax - lower[r] < 1e-6 * (1 + Math.Abs(lower[r]))))
                { active.Add(r); bounds.Add(lower[r]); }
                else if (y[r] > 0 && upper[r] - ax < 1e-6 * (1 + Math.Abs(upper[r])))
                { active.Add(r); bounds.Add(upper[r]); }
            }
            int size = n + active.Count;
            var kkt = new double[size, size];
            var right = new double[size];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                    kkt[i, j] = p[i, j];
                kkt[i, i] += 1e-12;
                right[i] = -q[i];
            }
            for (int a = 0; a < active.Count; a++)
            {
                for (int i = 0; i < n; i++)
                {
                    kkt[n + a, i] = Rows[active[a]][i];
                    kkt[i, n + a] = Rows[active[a]][i];
                }
                kkt[n + a, n + a] = -1e-12;
                right[n + a] = bounds[a];
            }
            double[] solution;
            try
            {
                solution = Numerics.Solve(kkt, right);
            }
            catch (MWException)
            {
                return null;
            }
            if (solution.Any(v => double.IsNaN(v) || double.IsInfinity(v)))
                return null;
            double[] polished = solution.Take(n).ToArray();
            for (int r = 0; r < Rows.Count; r++)
            {
                double ax = Numerics.Dot(Rows[r], polished);
                if (ax < lower[r] - 1e-9 * (1 + Math.Abs(lower[r])) || ax > upper[r] + 1e-9 * (1 + Math.Abs(upper[r])))
                    return null;
            }
            for (int a = 0; a < active.Count; a++)
            {
                int r = active[a];
                double multiplier = solution[n + a];
                if (lower[r] != upper[r] && (bounds[a] == lower[r] ? multiplier > 1e-9 : multiplier < -1e-9))
                    return null;
            }
            // Keep the polished point only when it is no worse than the iterate.
            double scaledObjective = 0.5 * Numerics.Quadratic(p, polished, polished) + Numerics.Dot(q, polished);
            double iterateObjective = 0.5 * Numerics.Quadratic(p, x, x) + Numerics.Dot(q, x);
            return scaledObjective <= iterateObjective + 1e-6 * (1 + Math.Abs(iterateObjective)) ? polished : null;
        }

        private static double[,] Cholesky(double[,] a)
        {
            int n = a.GetLength(0);
            var l = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j <= i; j++)
                {
                    double s = a[i, j];
                    for (int k = 0; k < j; k++)
                        s -= l[i, k] * l[j, k];
                    if (i == j)
                    {
                        if (s <= 0)
                            throw new MWException("The optimisation matrix is not positive definite");
                        l[i, i] = Math.Sqrt(s);
                    }
                    else
                        l[i, j] = s / l[j, j];
                }
            return l;
        }

        private static double[] CholeskySolve(double[,] l, double[] b)
        {
            int n = b.Length;
            var y = new double[n];
            for (int i = 0; i < n; i++)
            {
                double s = b[i];
                for (int k = 0; k < i; k++)
                    s -= l[i, k] * y[k];
                y[i] = s / l[i, i];
            }
            var x = new double[n];
            for (int i = n - 1; i >= 0; i--)
            {
                double s = y[i];
                for (int k = i + 1; k < n; k++)
                    s -= l[k, i] * x[k];
                x[i] = s / l[i, i];
            }
            return x;
        }
    }
}
