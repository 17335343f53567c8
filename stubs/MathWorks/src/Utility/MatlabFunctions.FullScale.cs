// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): full-scale optimisation, the
// weights that maximise the average utility of the portfolio's return over the return observations,
// and the average utility of given weights.
//
// The observations are the historical returns shifted to the expected returns and compounded over the
// utility's periods, as for the higher moments (UtilityPeriodReturns); the portfolio return of a period
// is R = w' r. The utility families, by type code (TUtilityType):
//   1 Power (constant relative risk aversion gamma1): U = ((1 + R)^(1 - gamma1) - 1) / (1 - gamma1),
//     ln(1 + R) for gamma1 = 1, minus infinity where 1 + R <= 0;
//   2 Kink (the power utility of curvature gamma1 right of the kink theta, a line of slope A left of
//     it): U = Power(R) for R >= theta, Power(theta) + A (R - theta) otherwise;
//   3 S-shape (a value function about the reference return theta, left of it A and gamma1, right of it
//     B and gamma2): U = -A (theta - R)^gamma1 for R < theta, B (R - theta)^gamma2 otherwise;
//   8 Prospect CRRA (the power utility of the return over the reference return R0, handed as theta):
//     U = Power(R - theta);
//   9 Kim-Sharpe (the return less gamma1 times its shortfall below the minimum return R0, handed as
//     theta): U = R - gamma1 max(theta - R, 0);
//   10 semi-sigmoidal (exponential gains and losses about the transition point theta, at rates
//     gamma1, the weight on return, and gamma2, the weight on risk): U = 1 - exp(-gamma1 (R - theta))
//     for R >= theta, -(1 - exp(-gamma2 (theta - R))) otherwise;
//   11 exponential sigmoidal (the same scaled: losses at rate gamma1, the weight on risk, times A, gains
//     at rate gamma2, the weight on return, times B): U = B (1 - exp(-gamma2 (R - theta))) for
//     R >= theta, -A (1 - exp(-gamma1 (theta - R))) otherwise.
// Other codes throw MWException. The weights are fully invested within lb <= w <= ub and the linear
// constraint rows [a_1 .. a_N, operator, bound] (operator 0: a w <= bound, 1: =, 2: >=).
using System;
using System.Collections.Generic;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        static partial void RegisterFullScale()
        {
            // returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type,
            // util_periodicity, constraints, lb, ub, sp, run_count, using_matlab (whether the
            // mean-variance portfolio is wanted). Outputs: the weights of greatest average utility
            // (1 x N) and that utility; the mean-variance portfolio of the same expected return
            // exp_mean' w (the least variance of the periods' returns, 1 x N), its average utility and
            // the risk aversion at which it maximises m' w - 1/2 aversion w' S w (m, S the periods'
            // mean and covariance); and 1 where the mean-variance portfolio was found (else 0, its
            // outputs NaN). The search starts from sp, from equal weights and from each asset alone
            // (each brought within the constraints), keeps the best and refines it. Its phases and
            // interim results go to the full-scale feedback server (see FullScaleFeedback); a cancel
            // it answers ends the search at the best found so far.
            Register("ml_fso_optimize", (n, a) =>
            {
                const string f = "ml_fso_optimize";
                var feedback = new FullScaleFeedback();
                feedback.Call("StatusUpdate", -1);
                double[,] periods = UtilityPeriodReturns(a, 0, 2, 11, 1, f);
                double[] expected = Vector(a, 1, f);
                var utility = new UtilityFunction(a, 3, 10, f);
                var problem = new FullScaleProblem(periods, utility, a, 12, f);
                List<double[]> starts = problem.FeasibleStarts(IsGiven(a, 15) ? Vector(a, 15, f) : null);
                if (starts.Count == 0)
                {
                    // No weights meet the constraints: the infeasible phase is reported, and every
                    // output is NaN with the mean-variance flag 0.
                    feedback.Call("StatusUpdate", -2);
                    MWArray none = OutRow(Enumerable.Repeat(double.NaN, problem.Assets).ToArray());
                    return new[] { none, Out(double.NaN), none, Out(double.NaN), Out(double.NaN), Out(0.0) };
                }
                feedback.Call("StatusUpdate", 0);
                double[] best = null;
                for (int k = 0; k < starts.Count; k++)
                {
                    best = problem.Best(best == null ? new[] { starts[k] } : new[] { best, starts[k] });
                    if (feedback.Call("InterimUpdate", Numerics.RowMatrix(best), problem.AverageUtility(best), 100.0 * (k + 1) / starts.Count) == 0)
                        break;
                }
                feedback.Call("StatusUpdate", 1);
                best = problem.Best(new[] { best });
                double bestUtility = problem.AverageUtility(best);
                feedback.Call("FinalUpdate", Numerics.RowMatrix(best), bestUtility, 100.0);
                double[] same = null;
                double aversion = double.NaN, sameUtility = double.NaN;
                if (!IsGiven(a, 17) || Flag(a, 17, f))
                {
                    feedback.Call("StatusUpdate", 2);
                    same = problem.LeastVariance(expected, Numerics.Dot(expected, best));
                    feedback.Call("InterimMVUpdate", 50.0);
                    if (same != null)
                    {
                        aversion = problem.ImpliedAversion(same);
                        sameUtility = problem.AverageUtility(same);
                        feedback.Call("FinalMVUpdate", Numerics.RowMatrix(same), sameUtility, aversion);
                    }
                }
                return new[]
                {
                    OutRow(best), Out(bestUtility),
                    OutRow(same ?? Enumerable.Repeat(double.NaN, problem.Assets).ToArray()), Out(sameUtility),
                    Out(aversion), Out(same == null ? 0.0 : 1.0)
                };
            });
            // returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2,
            // util_type, util_periodicity, constraints, lb, ub, with_penalty: the average utility of the
            // weights' portfolio returns. A penalty for weights outside the constraints is not computed
            // (its size is not told by the callers), so with_penalty = 1 throws.
            Register("ml_utility", (n, a) =>
            {
                const string f = "ml_utility";
                if (IsGiven(a, 16) && Flag(a, 16, f))
                    throw new MWException(f + ": the constraint penalty is not available in this runtime");
                double[,] periods = UtilityPeriodReturns(a, 0, 1, 12, 2, f);
                var utility = new UtilityFunction(a, 4, 11, f);
                double[] portfolio = PortfolioReturns(periods, Vector(a, 3, f), f);
                return new[] { Out(portfolio.Average(r => utility.Value(r))) };
            });
            // x_lb, steps, x_ub, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type: the utility
            // of the returns from x_lb to x_ub in increments of steps. Outputs: the returns (1 x M),
            // their utilities (1 x M) and both as the rows of one matrix (2 x M).
            Register("ml_utilityplot", (n, a) =>
            {
                const string f = "ml_utilityplot";
                double low = Scalar(a, 0, f), step = Scalar(a, 1, f), high = Scalar(a, 2, f);
                if (!(step > 0) || !(high >= low))
                    throw new MWException(f + ": the returns must run upwards from x_lb to x_ub in positive steps");
                var utility = new UtilityFunction(a, 3, 10, f);
                int count = (int)Math.Floor((high - low) / step + 1e-9) + 1;
                double[] x = Enumerable.Range(0, count).Select(k => low + k * step).ToArray();
                double[] u = x.Select(utility.Value).ToArray();
                var plot = new double[2, count];
                for (int k = 0; k < count; k++)
                {
                    plot[0, k] = x[k];
                    plot[1, k] = u[k];
                }
                return new[] { OutRow(x), OutRow(u), Out(plot) };
            });
        }

        /// <summary>The full-scale feedback server the compiled function reports to: the COM class
        /// WPA30ComLibrary.ComLibrary (in WPA30FormStatus, where the program has it), reached by name as
        /// the runtime reaches a COM server by its ProgId. Without it nothing is reported, and every
        /// call answers 1 (continue).</summary>
        private class FullScaleFeedback
        {
            private readonly object m_Server;

            internal FullScaleFeedback()
            {
                Type server = Type.GetType("WPA30ComLibrary.ComLibrary, WPA30FormStatus", false);
                m_Server = server == null ? null : Activator.CreateInstance(server);
            }

            /// <summary>Calls a method of the server; its answer (1 continue, 0 cancel).</summary>
            internal int Call(string method, params object[] arguments)
            {
                if (m_Server == null)
                    return 1;
                return (int)m_Server.GetType().GetMethod(method).Invoke(m_Server, arguments);
            }
        }

        /// <summary>A utility of a period's return, with its first and second derivative.</summary>
        private class UtilityFunction
        {
            private readonly int m_Type;
            private readonly double m_Gamma1, m_Gamma2, m_Theta, m_A, m_B;

            /// <summary>Reads gamma1, gamma2, theta, A, B from position first on and the type code at typeAt.</summary>
            internal UtilityFunction(MWArray[] a, int first, int typeAt, string function)
            {
                m_Type = (int)Scalar(a, typeAt, function);
                switch (m_Type)
                {
                    case 1:
                        m_Gamma1 = Parameter(a, first, "gamma1", function);
                        break;
                    case 2:
                        m_Gamma1 = Parameter(a, first, "gamma1", function);
                        m_Theta = Parameter(a, first + 2, "theta", function);
                        m_A = Parameter(a, first + 3, "A", function);
                        break;
                    case 3:
                    case 11:
                        m_Gamma1 = Parameter(a, first, "gamma1", function);
                        m_Gamma2 = Parameter(a, first + 1, "gamma2", function);
                        m_Theta = Parameter(a, first + 2, "theta", function);
                        m_A = Parameter(a, first + 3, "A", function);
                        m_B = Parameter(a, first + 4, "B", function);
                        break;
                    case 8:
                    case 9:
                        m_Gamma1 = Parameter(a, first, "gamma1", function);
                        m_Theta = Parameter(a, first + 2, "theta", function);
                        break;
                    case 10:
                        // The semi-sigmoidal utility's gains are at rate gamma1, its losses at rate gamma2, both unscaled.
                        m_Gamma2 = Parameter(a, first, "gamma1", function);
                        m_Gamma1 = Parameter(a, first + 1, "gamma2", function);
                        m_Theta = Parameter(a, first + 2, "theta", function);
                        m_A = m_B = 1;
                        break;
                    default:
                        throw new MWException(function + ": utility type " + m_Type + " is not available in this runtime");
                }
            }

            private static double Parameter(MWArray[] a, int index, string name, string function)
            {
                double value = Scalar(a, index, function);
                if (double.IsNaN(value) || double.IsInfinity(value))
                    throw new MWException(function + ": the utility parameter " + name + " is not a number");
                return value;
            }

            internal double Value(double r)
            {
                double d1, d2;
                return Evaluate(r, out d1, out d2);
            }

            internal double Evaluate(double r, out double d1, out double d2)
            {
                if (m_Type == 1 || (m_Type == 2 && r >= m_Theta))
                    return Power(r, out d1, out d2);
                if (m_Type == 2)
                {
                    double atKink = Power(m_Theta, out d1, out d2);
                    d1 = m_A;
                    d2 = 0;
                    return atKink + m_A * (r - m_Theta);
                }
                if (m_Type == 8)
                    return Power(r - m_Theta, out d1, out d2);
                double x = r - m_Theta;
                if (m_Type == 9)
                {
                    d1 = x < 0 ? 1 + m_Gamma1 : 1;
                    d2 = 0;
                    return x < 0 ? r + m_Gamma1 * x : r;
                }
                if (m_Type >= 10)
                {
                    // Losses at rate gamma1 scaled by A, gains at rate gamma2 scaled by B.
                    double rate = x < 0 ? m_Gamma1 : m_Gamma2, scale = x < 0 ? m_A : m_B, e = Math.Exp(-rate * Math.Abs(x));
                    d1 = scale * rate * e;
                    d2 = (x < 0 ? 1 : -1) * scale * rate * rate * e;
                    return (x < 0 ? -1 : 1) * scale * (1 - e);
                }
                // The derivatives at the reference return itself are taken a little off it.
                double distance = Math.Max(Math.Abs(x), 1e-9);
                if (x < 0)
                {
                    d1 = m_A * m_Gamma1 * Math.Pow(distance, m_Gamma1 - 1);
                    d2 = -m_A * m_Gamma1 * (m_Gamma1 - 1) * Math.Pow(distance, m_Gamma1 - 2);
                    return -m_A * Math.Pow(-x, m_Gamma1);
                }
                d1 = m_B * m_Gamma2 * Math.Pow(distance, m_Gamma2 - 1);
                d2 = m_B * m_Gamma2 * (m_Gamma2 - 1) * Math.Pow(distance, m_Gamma2 - 2);
                return m_B * Math.Pow(x, m_Gamma2);
            }

            /// <summary>The power utility of curvature gamma1.</summary>
            private double Power(double r, out double d1, out double d2)
            {
                double wealth = 1 + r;
                if (wealth <= 0)
                {
                    d1 = d2 = 0;
                    return double.NegativeInfinity;
                }
                d1 = Math.Pow(wealth, -m_Gamma1);
                d2 = -m_Gamma1 * d1 / wealth;
                return m_Gamma1 == 1 ? Math.Log(wealth) : (Math.Pow(wealth, 1 - m_Gamma1) - 1) / (1 - m_Gamma1);
            }
        }

        /// <summary>The average utility over the periods' returns, maximised within the constraints by
        /// sequential quadratic programs: each step maximises the utility's second-order model (its
        /// curvature taken as concave) within the constraints, followed by a backtracking line search
        /// along the step, so every point stays within the constraints.</summary>
        private class FullScaleProblem
        {
            internal readonly int Assets;
            private readonly double[,] m_Periods;
            private readonly UtilityFunction m_Utility;
            private readonly string m_Function;
            private readonly List<double[]> m_Rows = new List<double[]>();
            private readonly List<double> m_Lower = new List<double>(), m_Upper = new List<double>();
            private readonly double[] m_Mean;
            private readonly double[,] m_Covariance;

            /// <summary>Reads constraints, lb and ub from position first on.</summary>
            internal FullScaleProblem(double[,] periods, UtilityFunction utility, MWArray[] a, int first, string function)
            {
                m_Periods = periods;
                m_Utility = utility;
                m_Function = function;
                Assets = periods.GetLength(1);
                AddRow(Enumerable.Repeat(1.0, Assets).ToArray(), 1, 1);
                PortfolioProblem.ReadLinearConstraints(a, first, Assets, function, AddRow);
                double[] lower = IsGiven(a, first + 1) ? Vector(a, first + 1, function) : Enumerable.Repeat(double.NegativeInfinity, Assets).ToArray();
                double[] upper = IsGiven(a, first + 2) ? Vector(a, first + 2, function) : Enumerable.Repeat(double.PositiveInfinity, Assets).ToArray();
                CheckLength(lower, Assets, "lb", function);
                CheckLength(upper, Assets, "ub", function);
                for (int i = 0; i < Assets; i++)
                {
                    var unit = new double[Assets];
                    unit[i] = 1;
                    AddRow(unit, lower[i], upper[i]);
                }
                Numerics.MeanAndCovariance(periods, null, true, out m_Mean, out m_Covariance);
            }

            private void AddRow(double[] row, double lower, double upper)
            {
                m_Rows.Add(row);
                m_Lower.Add(lower);
                m_Upper.Add(upper);
            }

            /// <summary>Minimises 1/2 w' P w + q' w within the constraints; null where no weights meet them.</summary>
            private double[] Solve(double[,] p, double[] q)
            {
                var qp = new QuadraticProgram(Assets);
                qp.P = p;
                Array.Copy(q, qp.Q, Assets);
                for (int r = 0; r < m_Rows.Count; r++)
                    qp.AddConstraint(m_Rows[r], m_Lower[r], m_Upper[r]);
                int flag;
                double[] w = qp.Solve(out flag);
                return flag == 1 ? w : null;
            }

            /// <summary>The weights within the constraints nearest to x.</summary>
            private double[] Nearest(double[] x)
            {
                return Solve(Numerics.Identity(Assets), x.Select(v => -v).ToArray());
            }

            /// <summary>Equal weights, each asset alone and x (if given and not all zero), each brought
            /// within the constraints.</summary>
            internal List<double[]> FeasibleStarts(double[] x)
            {
                var targets = new List<double[]> { Enumerable.Repeat(1.0 / Assets, Assets).ToArray() };
                for (int i = 0; i < Assets; i++)
                {
                    var unit = new double[Assets];
                    unit[i] = 1;
                    targets.Add(unit);
                }
                if (x != null && x.Any(v => v != 0))
                {
                    CheckLength(x, Assets, "sp", m_Function);
                    targets.Insert(0, x);
                }
                return targets.Select(Nearest).Where(w => w != null).ToList();
            }

            internal double AverageUtility(double[] w)
            {
                int t = m_Periods.GetLength(0);
                double sum = 0;
                for (int k = 0; k < t; k++)
                    sum += m_Utility.Value(Numerics.Dot(Numerics.Row(m_Periods, k), w));
                return sum / t;
            }

            /// <summary>The best of the local maxima reached from the starts.</summary>
            internal double[] Best(IEnumerable<double[]> starts)
            {
                double[] best = null;
                double bestUtility = double.NegativeInfinity;
                foreach (double[] start in starts)
                {
                    double[] w = Maximise(start);
                    double u = AverageUtility(w);
                    if (best == null || u > bestUtility)
                    {
                        best = w;
                        bestUtility = u;
                    }
                }
                return best;
            }

            private double[] Maximise(double[] start)
            {
                double[] w = (double[])start.Clone();
                double current = AverageUtility(w);
                int t = m_Periods.GetLength(0);
                for (int iteration = 0; iteration < 200 && !double.IsNegativeInfinity(current); iteration++)
                {
                    // Gradient g and curvature B = mean |U''| r r' + delta I of the average utility at w.
                    var g = new double[Assets];
                    var b = new double[Assets, Assets];
                    for (int k = 0; k < t; k++)
                    {
                        double[] r = Numerics.Row(m_Periods, k);
                        double d1, d2;
                        m_Utility.Evaluate(Numerics.Dot(r, w), out d1, out d2);
                        for (int i = 0; i < Assets; i++)
                        {
                            g[i] += d1 * r[i] / t;
                            for (int j = 0; j < Assets; j++)
                                b[i, j] += Math.Abs(d2) * r[i] * r[j] / t;
                        }
                    }
                    double delta = 1e-8 + 1e-6 * Enumerable.Range(0, Assets).Sum(i => b[i, i] + m_Covariance[i, i]) / Assets;
                    for (int i = 0; i < Assets; i++)
                        b[i, i] += delta;
                    // Maximise g'(x - w) - 1/2 (x - w)' B (x - w): minimise 1/2 x' B x - (g + B w)' x.
                    double[] bw = Numerics.Multiply(b, w);
                    double[] x = Solve(b, g.Select((v, i) => -(v + bw[i])).ToArray());
                    if (x == null)
                        break;
                    double[] step = Numerics.Subtract(x, w);
                    double slope = Numerics.Dot(g, step);
                    if (step.Max(v => Math.Abs(v)) < 1e-10 || slope <= 0)
                        break;
                    double length = 1, next = double.NegativeInfinity;
                    double[] candidate = null;
                    for (; length > 1e-8; length /= 2)
                    {
                        candidate = w.Select((v, i) => v + length * step[i]).ToArray();
                        next = AverageUtility(candidate);
                        if (next >= current + 1e-4 * length * slope)
                            break;
                    }
                    if (length <= 1e-8)
                        break;
                    bool settled = next - current < 1e-15 * Math.Max(1, Math.Abs(current));
                    w = candidate;
                    current = next;
                    if (settled)
                        break;
                }
                return Polish(w, current);
            }

            /// <summary>Where the utility has a kink the steps above can stop short of the maximum:
            /// moves of weight from one asset to another that stay within the constraints and raise
            /// the average utility are taken, from 5% down to 1e-7 in halving sizes.</summary>
            private double[] Polish(double[] w, double current)
            {
                if (double.IsNegativeInfinity(current))
                    return w;
                for (double size = 0.05; size >= 1e-7; size /= 2)
                {
                    bool moved = true;
                    for (int round = 0; moved && round < 1000; round++)
                    {
                        moved = false;
                        for (int i = 0; i < Assets; i++)
                            for (int j = 0; j < Assets; j++)
                            {
                                if (i == j)
                                    continue;
                                double[] candidate = (double[])w.Clone();
                                candidate[i] -= size;
                                candidate[j] += size;
                                if (!Feasible(candidate))
                                    continue;
                                double next = AverageUtility(candidate);
                                if (next > current + 1e-15 * Math.Max(1, Math.Abs(current)))
                                {
                                    w = candidate;
                                    current = next;
                                    moved = true;
                                }
                            }
                    }
                }
                return w;
            }

            private bool Feasible(double[] w)
            {
                for (int r = 0; r < m_Rows.Count; r++)
                {
                    double v = Numerics.Dot(m_Rows[r], w);
                    if (v < m_Lower[r] - 1e-9 || v > m_Upper[r] + 1e-9)
                        return false;
                }
                return true;
            }

            /// <summary>The least variance of the periods' returns among the weights whose expected
            /// return expected' w is target; null where none meet the constraints.</summary>
            internal double[] LeastVariance(double[] expected, double target)
            {
                CheckLength(expected, Assets, "exp_mean", m_Function);
                AddRow(expected, target, target);
                try
                {
                    return Solve(m_Covariance, new double[Assets]);
                }
                finally
                {
                    m_Rows.RemoveAt(m_Rows.Count - 1);
                    m_Lower.RemoveAt(m_Lower.Count - 1);
                    m_Upper.RemoveAt(m_Upper.Count - 1);
                }
            }

            /// <summary>The aversion whose mean-variance optimal weights (maximising m' w - 1/2 aversion
            /// w' S w within the constraints) lie nearest to target, searched over ln(aversion).</summary>
            internal double ImpliedAversion(double[] target)
            {
                Func<double, double> distance = logAversion =>
                {
                    double lambda = Math.Exp(logAversion);
                    var p = new double[Assets, Assets];
                    for (int i = 0; i < Assets; i++)
                        for (int j = 0; j < Assets; j++)
                            p[i, j] = lambda * m_Covariance[i, j];
                    double[] w = Solve(p, m_Mean.Select(v => -v).ToArray());
                    return w == null ? double.PositiveInfinity : Numerics.Subtract(w, target).Sum(v => v * v);
                };
                // A coarse scan, then a golden-section search around its best point.
                double bestLog = double.NaN, bestDistance = double.PositiveInfinity;
                for (double l = -4; l <= 12.0001; l += 0.5)
                {
                    double d = distance(l);
                    if (d < bestDistance)
                    {
                        bestDistance = d;
                        bestLog = l;
                    }
                }
                if (double.IsNaN(bestLog))
                    return double.NaN;
                double low = bestLog - 0.5, high = bestLog + 0.5, ratio = (Math.Sqrt(5) - 1) / 2;
                for (int k = 0; k < 30; k++)
                {
                    double m1 = high - ratio * (high - low), m2 = low + ratio * (high - low);
                    if (distance(m1) <= distance(m2))
                        high = m2;
                    else
                        low = m1;
                }
                double found = (low + high) / 2;
                return Math.Exp(distance(found) <= bestDistance ? found : bestLog);
            }
        }
    }
}
