// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): mean-variance portfolio
// optimisation and the efficient frontier.
//
// The weights w are fully invested (sum w = 1) within lb <= w <= ub and the linear constraint rows
// [a_1 .. a_N, operator, bound] (operator 0: a w <= bound, 1: =, 2: >=). Transaction costs TC are paid
// on |w - wCurrent|. Nonlinear constraint rows [kind, operator, bound] bound the risk (kind 1), the
// tracking error against benchmark one (kind 2) or against benchmark two (kind 3), from above
// (operator 0: risk <= bound) or from below (2: risk >= bound), as the linear rows read their
// operators; a bound from above is met by raising the aversion to that risk until it lies within
// it, one from below by moving up the frontier (as a lowered aversion would) until the risk
// reaches it.
using System;
using System.Collections.Generic;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        static partial void RegisterOptimization()
        {
            // Maximises the mean-variance utility
            //   U = mu' w - 1/2 aversion w' S w - 1/2 te_aversion1 (w - wBench1)' S (w - wBench1)
            //       - 1/2 te_aversion2 (w - wBench2)' S (w - wBench2) - TC' |w - wCurrent|,
            // S = corr2cov(risk, correlation); an empty aversion or benchmark drops its term.
            // Outputs: the weights (1 x N), U and the exit flag.
            Register("ml_optimize", (n, a) =>
            {
                const string f = "ml_optimize";
                var problem = new PortfolioProblem(a, 0, f);
                double[] aversions =
                {
                    IsGiven(a, 7) ? Scalar(a, 7, f) : 0,
                    IsGiven(a, 8) ? Scalar(a, 8, f) : 0,
                    IsGiven(a, 9) ? Scalar(a, 9, f) : 0
                };
                problem.ReadConstraints(a, 10, f);
                int flag;
                double[] w = problem.Optimize(aversions, 1, null, out flag);
                return new[] { OutRow(w), Out(problem.Utility(w, aversions)), Out((double)flag) };
            });
            // NumPortfolios portfolios along the efficient frontier between the least risky and the
            // highest-return portfolio, evenly spaced in net return; each has the least risk for its
            // return. The risk is the variance for optimizationType 0, the tracking error against
            // benchmark one for 1, both together for 2 and 3, and the tracking errors against both
            // benchmarks for 4. Outputs: weights (NumPortfolios x N), [net return, risk] per portfolio
            // and the exit flags (NumPortfolios x 1).
            Register("ml_efficientfrontierwpa", (n, a) =>
            {
                const string f = "ml_efficientfrontierwpa";
                int count = (int)Scalar(a, 0, f);
                if (count < 1)
                    throw new MWException(f + ": at least one portfolio is needed");
                var problem = new PortfolioProblem(a, 1, f);
                int type = (int)Scalar(a, 8, f);
                double[] aversions;
                switch (type)
                {
                    case 0: aversions = new double[] { 1, 0, 0 }; break;
                    case 1: aversions = new double[] { 0, 1, 0 }; break;
                    case 2:
                    case 3: aversions = new double[] { 1, 1, 0 }; break;
                    case 4: aversions = new double[] { 0, 1, 1 }; break;
                    default: throw new MWException(f + ": unknown optimization type " + type);
                }
                problem.ReadConstraints(a, 9, f);
                int lowFlag, highFlag;
                // The least risky portfolio, and the highest net return (ties broken to less risk).
                double[] low = problem.Optimize(aversions, 1e-9, null, out lowFlag);
                double[] high = problem.Optimize(aversions.Select(v => v * 1e-9).ToArray(), 1, null, out highFlag);
                double lowReturn = problem.NetReturn(low), highReturn = problem.NetReturn(high);
                var weights = new double[count, problem.Assets];
                var figures = new double[count, 2];
                var flags = new double[count];
                for (int k = 0; k < count; k++)
                {
                    double target = count == 1 ? lowReturn : lowReturn + (highReturn - lowReturn) * k / (count - 1);
                    int flag;
                    double[] w;
                    if (lowFlag != 1 || highFlag != 1)
                    {
                        w = lowFlag != 1 ? low : high;
                        flag = lowFlag != 1 ? lowFlag : highFlag;
                    }
                    else
                        w = problem.Optimize(aversions, 0, target, out flag);
                    for (int j = 0; j < problem.Assets; j++)
                        weights[k, j] = w[j];
                    figures[k, 0] = problem.NetReturn(w);
                    figures[k, 1] = Math.Sqrt(Math.Max(0, problem.RiskVariance(w, aversions)));
                    flags[k] = flag;
                }
                return new[] { Out(weights), Out(figures), OutColumn(flags) };
            });
        }

        /// <summary>The inputs of a portfolio optimisation from position first on: exp_mean, risk,
        /// correlation, wCurrent, wBench1, wBench2, TC.</summary>
        private class PortfolioProblem
        {
            internal readonly int Assets;
            private readonly string m_Function;
            private readonly double[] m_Mean, m_Current, m_Costs;
            private readonly double[][] m_Benchmarks;
            private readonly double[,] m_Covariance;
            private readonly List<double[]> m_Rows = new List<double[]>();
            private readonly List<double> m_RowLower = new List<double>(), m_RowUpper = new List<double>();
            private double[] m_LowerBounds, m_UpperBounds;
            private readonly List<double[]> m_RiskCaps = new List<double[]>();

            internal PortfolioProblem(MWArray[] a, int first, string function)
            {
                m_Function = function;
                m_Mean = Vector(a, first, function);
                Assets = m_Mean.Length;
                double[] risk = Vector(a, first + 1, function);
                CheckLength(risk, Assets, "risk", function);
                m_Covariance = Numerics.CorrelationToCovariance(risk, Matrix(a, first + 2, function));
                m_Current = IsGiven(a, first + 3) ? Vector(a, first + 3, function) : new double[Assets];
                CheckLength(m_Current, Assets, "wCurrent", function);
                m_Benchmarks = new[]
                {
                    null,
                    IsGiven(a, first + 4) ? Vector(a, first + 4, function) : null,
                    IsGiven(a, first + 5) ? Vector(a, first + 5, function) : null
                };
                m_Costs = IsGiven(a, first + 6) ? Vector(a, first + 6, function) : new double[Assets];
                CheckLength(m_Costs, Assets, "TC", function);
            }

            /// <summary>Reads constraints, nonlinear constraints, lb and ub from position first on.</summary>
            internal void ReadConstraints(MWArray[] a, int first, string function)
            {
                ReadLinearConstraints(a, first, Assets, function, AddRow);
                if (IsGiven(a, first + 1))
                {
                    double[,] nonlinear = Matrix(a, first + 1, function);
                    for (int r = 0; r < nonlinear.GetLength(0); r++)
                    {
                        int kind = (int)nonlinear[r, 0];
                        if (kind == 0)
                            continue;
                        if (kind < 1 || kind > 3 || (kind > 1 && m_Benchmarks[kind - 1] == null))
                            throw new MWException(function + ": the nonlinear constraint " + (r + 1) + " names no risk that can be computed");
                        if ((int)nonlinear[r, 1] != 0 && (int)nonlinear[r, 1] != 2)
                            throw new MWException(function + ": a risk can only be bounded from above (operator 0) or below (2)");
                        m_RiskCaps.Add(new[] { kind - 1, nonlinear[r, 2], nonlinear[r, 1] });
                    }
                }
                m_LowerBounds = IsGiven(a, first + 2) ? Vector(a, first + 2, function) : Enumerable.Repeat(double.NegativeInfinity, Assets).ToArray();
                m_UpperBounds = IsGiven(a, first + 3) ? Vector(a, first + 3, function) : Enumerable.Repeat(double.PositiveInfinity, Assets).ToArray();
                CheckLength(m_LowerBounds, Assets, "lb", function);
                CheckLength(m_UpperBounds, Assets, "ub", function);
            }

            /// <summary>Reads the linear constraint rows [a_1 .. a_N, operator, bound] at position index
            /// (if given) as rows lower <= a w <= upper.</summary>
            internal static void ReadLinearConstraints(MWArray[] a, int index, int assets, string function, Action<double[], double, double> addRow)
            {
                if (!IsGiven(a, index))
                    return;
                double[,] linear = Matrix(a, index, function);
                if (linear.GetLength(1) != assets + 2)
                    throw new MWException(function + ": the constraints must have " + (assets + 2) + " columns");
                for (int r = 0; r < linear.GetLength(0); r++)
                {
                    double[] row = Enumerable.Range(0, assets).Select(j => linear[r, j]).ToArray();
                    double bound = linear[r, assets + 1];
                    switch ((int)linear[r, assets])
                    {
                        case 0: addRow(row, double.NegativeInfinity, bound); break;
                        case 1: addRow(row, bound, bound); break;
                        case 2: addRow(row, bound, double.PositiveInfinity); break;
                        default: throw new MWException(function + ": unknown constraint operator " + linear[r, assets]);
                    }
                }
            }

            private void AddRow(double[] row, double lower, double upper)
            {
                m_Rows.Add(row);
                m_RowLower.Add(lower);
                m_RowUpper.Add(upper);
            }

            private bool HasCosts { get { return m_Costs.Any(c => c != 0); } }

            internal double NetReturn(double[] w)
            {
                return Numerics.Dot(m_Mean, w) - Enumerable.Range(0, Assets).Sum(i => m_Costs[i] * Math.Abs(w[i] - m_Current[i]));
            }

            /// <summary>The variance (risk 0) or the squared tracking error against benchmark one or two.</summary>
            internal double Variance(double[] w, int risk)
            {
                double[] d = risk == 0 ? w : Numerics.Subtract(w, m_Benchmarks[risk]);
                return Numerics.Quadratic(m_Covariance, d, d);
            }

            internal double RiskVariance(double[] w, double[] aversions)
            {
                return Enumerable.Range(0, 3).Where(k => aversions[k] != 0 && (k == 0 || m_Benchmarks[k] != null)).Sum(k => Variance(w, k));
            }

            internal double Utility(double[] w, double[] aversions)
            {
                double u = NetReturn(w);
                for (int k = 0; k < 3; k++)
                    if (aversions[k] != 0 && (k == 0 || m_Benchmarks[k] != null))
                        u -= 0.5 * aversions[k] * Variance(w, k);
                return u;
            }

            /// <summary>Maximises returnWeight * net return - 1/2 sum aversion_k risk_k (with the net
            /// return held at target when one is given), within the constraints and risk caps.</summary>
            internal double[] Optimize(double[] aversions, double returnWeight, double? target, out int flag)
            {
                var penalties = new double[m_RiskCaps.Count];
                double[] w = Solve(aversions, penalties, returnWeight, target, out flag);
                // Each capped risk gets the least extra aversion that brings it within its bound.
                for (int round = 0; round < 6 && flag == 1; round++)
                {
                    bool changed = false;
                    for (int c = 0; c < m_RiskCaps.Count; c++)
                    {
                        int risk = (int)m_RiskCaps[c][0];
                        double cap = m_RiskCaps[c][1] * m_RiskCaps[c][1];
                        if (m_RiskCaps[c][2] == 2)
                        {
                            if (Variance(w, risk) >= cap * (1 - 1e-6) - 1e-12)
                                continue;
                            if (!Lower(w, aversions, penalties, c, target, out w, out flag))
                                return w;
                            changed = true;
                            continue;
                        }
                        if (Variance(w, risk) <= cap * (1 + 1e-6) + 1e-12)
                            continue;
                        double low = penalties[c], high = Math.Max(1, penalties[c] * 2);
                        penalties[c] = high;
                        while (Variance(Solve(aversions, penalties, returnWeight, target, out flag), risk) > cap && high < 1e10 && flag == 1)
                        {
                            low = high;
                            high *= 10;
                            penalties[c] = high;
                        }
                        if (high >= 1e10 || flag != 1)
                        {
                            flag = flag == 1 ? -2 : flag;
                            return w;
                        }
                        for (int step = 0; step < 60; step++)
                        {
                            penalties[c] = (low + high) / 2;
                            if (Variance(Solve(aversions, penalties, returnWeight, target, out flag), risk) > cap)
                                low = penalties[c];
                            else
                                high = penalties[c];
                        }
                        penalties[c] = high;
                        w = Solve(aversions, penalties, returnWeight, target, out flag);
                        changed = true;
                    }
                    if (!changed)
                        break;
                }
                return w;
            }

            /// <summary>Brings the risk of bound c up to the bound: the frontier portfolio of the
            /// least net return (between w's and the highest) whose risk reaches it, which is where a
            /// lowered aversion to that risk moves the optimum; false (flag -2) for a portfolio of a
            /// given return or when even the highest return's risk stays below the bound.</summary>
            private bool Lower(double[] w, double[] aversions, double[] penalties, int c, double? target, out double[] result, out int flag)
            {
                int risk = (int)m_RiskCaps[c][0];
                double floor = m_RiskCaps[c][1] * m_RiskCaps[c][1];
                result = w;
                flag = -2;
                if (target.HasValue)
                    return false;
                double[] highest = Solve(aversions.Select(v => v * 1e-9).ToArray(), new double[penalties.Length], 1, null, out flag);
                if (flag != 1 || Variance(highest, risk) < floor)
                {
                    flag = flag == 1 ? -2 : flag;
                    return false;
                }
                double low = NetReturn(w), high = NetReturn(highest);
                for (int step = 0; step < 60; step++)
                {
                    double middle = (low + high) / 2;
                    if (Variance(Solve(aversions, penalties, 0, middle, out flag), risk) < floor)
                        low = middle;
                    else
                        high = middle;
                }
                result = Solve(aversions, penalties, 0, high, out flag);
                return flag == 1;
            }

            private double[] Solve(double[] aversions, double[] penalties, double returnWeight, double? target, out int flag)
            {
                int n = Assets, variables = HasCosts ? 3 * n : n;
                var qp = new QuadraticProgram(variables);
                // Objective: 1/2 sum_k a_k (w - c_k)' S (w - c_k) - returnWeight (mu' w - TC'(buy + sell)).
                var quadratic = new double[3];
                for (int k = 0; k < 3; k++)
                    if (k == 0 || m_Benchmarks[k] != null)
                        quadratic[k] += aversions[k];
                for (int c = 0; c < m_RiskCaps.Count; c++)
                    quadratic[(int)m_RiskCaps[c][0]] += penalties[c];
                for (int k = 0; k < 3; k++)
                {
                    if (quadratic[k] == 0)
                        continue;
                    double[] centre = k == 0 ? new double[n] : m_Benchmarks[k];
                    double[] sc = Numerics.Multiply(m_Covariance, centre);
                    for (int i = 0; i < n; i++)
                    {
                        qp.Q[i] -= quadratic[k] * sc[i];
                        for (int j = 0; j < n; j++)
                            qp.P[i, j] += quadratic[k] * m_Covariance[i, j];
                    }
                }
                for (int i = 0; i < n; i++)
                {
                    qp.Q[i] -= returnWeight * m_Mean[i];
                    if (HasCosts)
                    {
                        qp.Q[n + i] = returnWeight * m_Costs[i];
                        qp.Q[2 * n + i] = returnWeight * m_Costs[i];
                    }
                }
                Func<double[], double[]> widen = row => row.Concat(new double[variables - n]).ToArray();
                qp.AddConstraint(widen(Enumerable.Repeat(1.0, n).ToArray()), 1, 1);
                // Each row scaled to a largest coefficient of 1 (a row of returns has coefficients
                // far below 1, which leaves the solver short of iterations where it binds).
                for (int r = 0; r < m_Rows.Count; r++)
                {
                    double size = m_Rows[r].Max(v => Math.Abs(v));
                    size = size > 0 ? size : 1;
                    qp.AddConstraint(widen(m_Rows[r].Select(v => v / size).ToArray()), m_RowLower[r] / size, m_RowUpper[r] / size);
                }
                for (int i = 0; i < n; i++)
                {
                    var unit = new double[variables];
                    unit[i] = 1;
                    qp.AddConstraint(unit, m_LowerBounds[i], m_UpperBounds[i]);
                }
                if (HasCosts)
                    for (int i = 0; i < n; i++)
                    {
                        // w - buy + sell = wCurrent, buy >= 0, sell >= 0.
                        var balance = new double[variables];
                        balance[i] = 1; balance[n + i] = -1; balance[2 * n + i] = 1;
                        qp.AddConstraint(balance, m_Current[i], m_Current[i]);
                        var buy = new double[variables]; buy[n + i] = 1;
                        qp.AddConstraint(buy, 0, double.PositiveInfinity);
                        var sell = new double[variables]; sell[2 * n + i] = 1;
                        qp.AddConstraint(sell, 0, double.PositiveInfinity);
                    }
                if (target.HasValue)
                {
                    var net = new double[variables];
                    for (int i = 0; i < n; i++)
                    {
                        net[i] = m_Mean[i];
                        if (HasCosts) { net[n + i] = -m_Costs[i]; net[2 * n + i] = -m_Costs[i]; }
                    }
                    qp.AddConstraint(net, target.Value, target.Value);
                }
                double[] x = qp.Solve(out flag);
                return x.Take(n).ToArray();
            }
        }
    }
}
