// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): investment performance of a
// portfolio over historical returns (T x N, f periods a year). The portfolio is held at the weights
// and set back to them every f / rebalance_frequency periods (see ml_cumulateportfolioreturns).
// Legends are cell columns of text.
using System;
using System.Collections.Generic;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        static partial void RegisterPerformance()
        {
            // Returns, Weights, frequency, rebalance_frequency, asset_only, isAll: the drawdowns (falls
            // of the value from a peak to the following trough, as negative fractions) - the largest
            // only, or all of them largest first when isAll - then the length in periods of the largest
            // from its peak to the recovery of that peak (or to the end). Legend: "Period a - Period b"
            // from the peak to the trough of each drawdown.
            Register("ml_maximumdrawdown", (n, a) =>
            {
                const string f = "ml_maximumdrawdown";
                double[] value = PortfolioValues(a, f, 0, 1, 2, 3);
                bool all = IsGiven(a, 5) && Flag(a, 5, f);
                var episodes = new List<int[]>();
                int peak = 0;
                for (int t = 1; t < value.Length; t++)
                {
                    if (value[t] >= value[peak])
                    {
                        peak = t;
                        continue;
                    }
                    if (value[t - 1] >= value[peak])
                        episodes.Add(new[] { peak, t, value.Length - 1 });
                    int[] current = episodes[episodes.Count - 1];
                    if (value[t] < value[current[1]])
                        current[1] = t;
                }
                foreach (int[] episode in episodes)
                {
                    int recovery = Enumerable.Range(episode[1], value.Length - episode[1]).FirstOrDefault(t => value[t] >= value[episode[0]]);
                    episode[2] = recovery > 0 ? recovery : value.Length - 1;
                }
                var ordered = episodes.OrderBy(e => value[e[1]] / value[e[0]]).ToList();
                if (!all && ordered.Count > 1)
                    ordered = ordered.Take(1).ToList();
                var column = ordered.Select(e => value[e[1]] / value[e[0]] - 1).ToList();
                column.Add(ordered.Count > 0 ? ordered[0][2] - ordered[0][0] : 0);
                return new[] { OutColumn(column.ToArray()), TextColumn(ordered.Select(e => "Period " + e[0] + " - Period " + e[1])) };
            });
            // Returns, Weights, frequency: the portfolio's return over the last 1, 3, 5 and 10 years and
            // since inception (those the returns cover), annualised beyond one year.
            Register("ml_trailingreturns", (n, a) =>
            {
                const string f = "ml_trailingreturns";
                double[] value = PortfolioValues(a, f, 0, 1, 2, -1);
                double frequency = Scalar(a, 2, f);
                int periods = value.Length - 1;
                var windows = new List<Tuple<string, int>>();
                foreach (int years in new[] { 1, 3, 5, 10 })
                    if (years * frequency <= periods)
                        windows.Add(Tuple.Create(years == 1 ? "1 Year" : years + " Years", (int)(years * frequency)));
                windows.Add(Tuple.Create("Since Inception", periods));
                return new[]
                {
                    OutColumn(windows.Select(w => WindowReturn(value, periods - w.Item2, periods, frequency)).ToArray()),
                    TextColumn(windows.Select(w => w.Item1))
                };
            });
            // Returns, Weights, frequency, rebalance_frequency, asset_only: over every window of one
            // period, 1, 3 and 5 years (those the returns cover) the best and the worst return
            // (annualised beyond one year) and the period that window ends in (1-based).
            Register("ml_bestandworstperiods", (n, a) =>
            {
                const string f = "ml_bestandworstperiods";
                double[] value = PortfolioValues(a, f, 0, 1, 2, 3);
                double frequency = Scalar(a, 2, f);
                int periods = value.Length - 1;
                var windows = new List<Tuple<string, int>> { Tuple.Create("1 Period", 1) };
                foreach (int years in new[] { 1, 3, 5 })
                    if (years * frequency <= periods && years * frequency > 1)
                        windows.Add(Tuple.Create(years == 1 ? "1 Year" : years + " Years", (int)(years * frequency)));
                var best = new List<double>(); var bestEnd = new List<double>();
                var worst = new List<double>(); var worstEnd = new List<double>();
                foreach (var window in windows)
                {
                    var returns = Enumerable.Range(window.Item2, periods - window.Item2 + 1)
                        .Select(end => Tuple.Create(WindowReturn(value, end - window.Item2, end, frequency), end)).ToList();
                    var high = returns.OrderByDescending(r => r.Item1).First();
                    var low = returns.OrderBy(r => r.Item1).First();
                    best.Add(high.Item1); bestEnd.Add(high.Item2);
                    worst.Add(low.Item1); worstEnd.Add(low.Item2);
                }
                return new[] { OutColumn(best.ToArray()), OutColumn(bestEnd.ToArray()), OutColumn(worst.ToArray()), OutColumn(worstEnd.ToArray()), TextColumn(windows.Select(w => w.Item1)) };
            });
        }

        /// <summary>The portfolio value path from 1 (T + 1 values); without a rebalancing input it is set
        /// back to the weights every period.</summary>
        private static double[] PortfolioValues(MWArray[] a, string f, int returnsAt, int weightsAt, int frequencyAt, int rebalanceAt)
        {
            double[,] returns = Numerics.CompleteRows(Matrix(a, returnsAt, f));
            double[] w = Vector(a, weightsAt, f);
            CheckLength(w, returns.GetLength(1), "Weights", f);
            double frequency = Scalar(a, frequencyAt, f);
            double rebalance = rebalanceAt >= 0 ? Scalar(a, rebalanceAt, f) : frequency;
            int interval = rebalance > 0 ? Math.Max(1, (int)Math.Round(frequency / rebalance)) : int.MaxValue;
            int periods = returns.GetLength(0);
            if (periods == 0)
                throw new MWException(f + ": no complete periods in the returns");
            var cumulative = new double[periods];
            var periodic = new double[periods];
            PortfolioPath(periods, w, interval, (t, i) => returns[t, i], periodic, cumulative, 0);
            return new[] { 1.0 }.Concat(cumulative.Select(c => 1 + c)).ToArray();
        }

        /// <summary>The return from value index start to end, annualised when longer than a year.</summary>
        private static double WindowReturn(double[] value, int start, int end, double frequency)
        {
            double growth = value[end] / value[start];
            int length = end - start;
            return length > frequency ? Math.Pow(growth, frequency / length) - 1 : growth - 1;
        }

        private static MWArray TextColumn(IEnumerable<string> texts)
        {
            string[] items = texts.ToArray();
            var cells = new MWCellArray(new[] { items.Length, 1 });
            for (int i = 0; i < items.Length; i++)
                cells[i + 1] = new MWCharArray(items[i]);
            return cells;
        }
    }
}
