// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): simulated return paths, held
// as matrix files, and the figures computed from them.
//
// A matrix file is a 1 x 1 struct with the fields ObjectName, FileName, Dimensions and Type ("double")
// naming a file of this runtime's own format: the values as little-endian doubles in column-major
// order. Simulated asset returns are periods x assets x paths, portfolio return paths periods x paths.
// Annual expected returns and risks become periodic ones by undoing the compounding of the estimates
// (see MatlabFunctions.ReturnsAndRisk.cs): 1 + mu = (1 + mu_a)^(1/f),
// cov(i,j) = (cov_a(i,j) + (1+mu_a,i)(1+mu_a,j))^(1/f) - (1+mu_i)(1+mu_j).
using System;
using System.IO;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        private static readonly string[] MatrixFileFields = { "ObjectName", "FileName", "Dimensions", "Type" };

        static partial void RegisterSimulation()
        {
            // Mu, Sigma (annual, 1 x N), Correlation, CorrIsExact, Npaths, frequency, Horizon (years),
            // IsLogNormal, serializeToFile, Seed: normal (or lognormal) periodic returns with the
            // periodic means and covariance; with CorrIsExact the draws are first made exactly
            // uncorrelated with unit variance. Outputs: the matrix file and the seed used.
            Register("ml_mcreturns", (n, a) =>
            {
                const string f = "ml_mcreturns";
                double[] mu = Vector(a, 0, f), sigma = Vector(a, 1, f);
                double[,] covariance = Numerics.CorrelationToCovariance(sigma, Matrix(a, 2, f));
                bool exact = Flag(a, 3, f);
                int paths = (int)Scalar(a, 4, f);
                double frequency = Scalar(a, 5, f);
                int periods = SimulationPeriods(frequency, Scalar(a, 6, f), f);
                bool logNormal = Flag(a, 7, f);
                int seed;
                Random random = SeededRandom(a, 9, out seed);
                int assets = mu.Length;
                double[] mean; double[,] periodicCovariance;
                Deannualize(mu, covariance, frequency, out mean, out periodicCovariance);
                if (logNormal)
                {
                    // 1 + r = exp(x): x normal with cov ln(1 + cov / ((1+m_i)(1+m_j))) and mean ln(1+m) - var/2.
                    for (int i = 0; i < assets; i++)
                        for (int j = 0; j < assets; j++)
                            periodicCovariance[i, j] = Math.Log(1 + periodicCovariance[i, j] / ((1 + mean[i]) * (1 + mean[j])));
                    mean = mean.Select((m, i) => Math.Log(1 + m) - periodicCovariance[i, i] / 2).ToArray();
                }
                double[,] factor = SquareRoot(periodicCovariance);
                int draws = periods * paths;
                var z = new double[draws, assets];
                for (int d = 0; d < draws; d++)
                    for (int j = 0; j < assets; j++)
                        z[d, j] = Normal(random);
                if (exact && draws > assets)
                    z = Whiten(z);
                var values = new double[periods * assets * paths];
                for (int p = 0; p < paths; p++)
                    for (int t = 0; t < periods; t++)
                        for (int i = 0; i < assets; i++)
                        {
                            double x = mean[i];
                            for (int k = 0; k < assets; k++)
                                x += factor[i, k] * z[p * periods + t, k];
                            values[t + periods * (i + assets * p)] = logNormal ? Math.Exp(x) - 1 : x;
                        }
                return new MWArray[] { WriteMatrixFile("SimulatedReturns", new[] { periods, assets, paths }, values), Out((double)seed) };
            });
            // Npaths, SampleSeries (T x N), ExpRet (annual), Frequency, Horizon, serializeToFile, Seed:
            // periods drawn with replacement from the sample, its means shifted to the expected returns.
            Register("ml_bootstrapreturns", (n, a) =>
            {
                const string f = "ml_bootstrapreturns";
                int seed;
                Random random = SeededRandom(a, 6, out seed);
                double frequency = Scalar(a, 3, f);
                double[,] sample = MeanCorrected(Matrix(a, 1, f), Vector(a, 2, f), frequency, f);
                return new MWArray[] { Bootstrap(sample, (int)Scalar(a, 0, f), 1, SimulationPeriods(frequency, Scalar(a, 4, f), f), random), Out((double)seed) };
            });
            // SampleSeries, Mu, nPaths, blockSize, frequency, horizon, serializeToFile, Seed: the same
            // with blocks of consecutive periods (wrapping round the end of the sample).
            Register("ml_blockbootstrapreturns", (n, a) =>
            {
                const string f = "ml_blockbootstrapreturns";
                int seed;
                Random random = SeededRandom(a, 7, out seed);
                double frequency = Scalar(a, 4, f);
                double[,] sample = MeanCorrected(Matrix(a, 0, f), Vector(a, 1, f), frequency, f);
                return new MWArray[] { Bootstrap(sample, (int)Scalar(a, 2, f), Math.Max(1, (int)Scalar(a, 3, f)), SimulationPeriods(frequency, Scalar(a, 5, f), f), random), Out((double)seed) };
            });
            // The values of a matrix file as an array of its dimensions.
            Register("ml_MMFtoMatrix", (n, a) =>
            {
                int[] dimensions;
                double[] values = ReadMatrixFile(Argument(a, 0, "ml_MMFtoMatrix"), "ml_MMFtoMatrix", out dimensions);
                return new MWArray[] { new MWNumericArray(dimensions, values, MWNumericType.Double) };
            });
            // Returns (T x N, or a matrix file of T x N x P paths), frequency, rebalanceFrequency,
            // Weights, isAssetOnly, dollarValue, serializeToFile: the portfolio held at the weights,
            // drifting with the returns and set back to the weights every f / rebalanceFrequency
            // periods (never when that is 0); weights summing to 0 are measured on the starting value
            // (see PortfolioPath). Outputs: cumulative returns (growth of 1, minus 1) and
            // the periodic portfolio returns, T x 1 for a matrix, matrix files of T x P for paths.
            Register("ml_cumulateportfolioreturns", (n, a) =>
            {
                const string f = "ml_cumulateportfolioreturns";
                double frequency = Scalar(a, 1, f), rebalance = Scalar(a, 2, f);
                double[] w = Vector(a, 3, f);
                int interval = rebalance > 0 ? Math.Max(1, (int)Math.Round(frequency / rebalance)) : int.MaxValue;
                if (Argument(a, 0, f) is MWStructArray)
                {
                    int[] dimensions;
                    double[] values = ReadMatrixFile(a[0], f, out dimensions);
                    int periods = dimensions[0], assets = dimensions.Length > 1 ? dimensions[1] : 1, paths = dimensions.Length > 2 ? dimensions[2] : 1;
                    CheckLength(w, assets, "Weights", f);
                    var cumulative = new double[periods * paths];
                    var periodic = new double[periods * paths];
                    for (int p = 0; p < paths; p++)
                    {
                        int path = p;
                        PortfolioPath(periods, w, interval, (t, i) => values[t + periods * (i + assets * path)], periodic, cumulative, p * periods);
                    }
                    return new MWArray[]
                    {
                        WriteMatrixFile("CumulativePortfolioReturns", new[] { periods, paths }, cumulative),
                        WriteMatrixFile("RebalancedPortfolioReturns", new[] { periods, paths }, periodic)
                    };
                }
                double[,] returns = Matrix(a, 0, f);
                CheckLength(w, returns.GetLength(1), "Weights", f);
                int rows = returns.GetLength(0);
                var cumulativeReturns = new double[rows];
                var portfolioReturns = new double[rows];
                PortfolioPath(rows, w, interval, (t, i) => returns[t, i], portfolioReturns, cumulativeReturns, 0);
                return new[] { OutColumn(cumulativeReturns), OutColumn(portfolioReturns) };
            });

            // From the cumulative portfolio returns at the horizon (the last row of the paths):
            // DollarValue times the loss not exceeded with the confidence VaRLevel, and the mean loss
            // beyond it. Over simulated paths the continuous figures are the same, as the quantiles of
            // the continuously compounded returns map onto those of the returns.
            Register("ml_mcvalueatrisk", (n, a) => new[] { Out(SimulatedLoss(a, "ml_mcvalueatrisk", false)) });
            Register("ml_mccontinuousvalueatrisk", (n, a) => new[] { Out(SimulatedLoss(a, "ml_mccontinuousvalueatrisk", false)) });
            Register("ml_mcconditionalvalueatrisk", (n, a) => new[] { Out(SimulatedLoss(a, "ml_mcconditionalvalueatrisk", true)) });
            Register("ml_mcconditionalcontinuousvalueatrisk", (n, a) => new[] { Out(SimulatedLoss(a, "ml_mcconditionalcontinuousvalueatrisk", true)) });
            // The share of paths whose cumulative return at the horizon is below L.
            MatlabFunction probability = (n, a) =>
            {
                double level = Scalar(a, 1, "ml_mcprobabilityofloss");
                double[] final = FinalValues(Argument(a, 0, "ml_mcprobabilityofloss"), "ml_mcprobabilityofloss");
                return new[] { Out(final.Count(r => r < level) / (double)final.Length) };
            };
            Register("ml_mcprobabilityofloss", probability);
            Register("ml_mccontinuousprobabilityofloss", probability);
            // The share of paths below L1 whose return relative to the benchmark path is below L2.
            Register("ml_mcjointprobabilityofloss", (n, a) =>
            {
                const string f = "ml_mcjointprobabilityofloss";
                double[] portfolio = FinalValues(Argument(a, 0, f), f), benchmark = FinalValues(Argument(a, 1, f), f);
                CheckLength(benchmark, portfolio.Length, "BenchmarkSimulatedReturns", f);
                double l1 = Scalar(a, 2, f), l2 = Scalar(a, 3, f);
                return new[] { Out(Enumerable.Range(0, portfolio.Length).Count(p => portfolio[p] < l1 && portfolio[p] - benchmark[p] < l2) / (double)portfolio.Length) };
            });
            // DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq, VaRLevel: each asset's
            // stand-alone simulated value at risk, V w_i times its loss quantile at the horizon (1 x N).
            MatlabFunction budget = (n, a) =>
            {
                const string f = "ml_mcriskbudget";
                double value = Scalar(a, 0, f);
                double[] w = Vector(a, 1, f);
                double confidence = ConfidenceLevel(Scalar(a, 5, f));
                int[] dimensions;
                double[] values = ReadMatrixFile(Argument(a, 2, f), f, out dimensions);
                int periods = dimensions[0], assets = dimensions[1], paths = dimensions.Length > 2 ? dimensions[2] : 1;
                CheckLength(w, assets, "Weights", f);
                return new[] { OutRow(Enumerable.Range(0, assets).Select(i =>
                {
                    double[] final = Enumerable.Range(0, paths).Select(p =>
                        Enumerable.Range(0, periods).Aggregate(1.0, (g, t) => g * (1 + values[t + periods * (i + assets * p)])) - 1).ToArray();
                    return -value * w[i] * Numerics.Quantile(final, 1 - confidence);
                }).ToArray()) };
            };
            Register("ml_mcriskbudget", budget);
            Register("ml_mccontinuousriskbudget", budget);
            // DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights,
            // AssetTypeIndicator, Delta: the change of the simulated portfolio value at risk when each
            // asset's weight grows by Delta (1 x N).
            MatlabFunction incremental = (n, a) =>
            {
                const string f = "ml_mcincrementalvalueatrisk";
                double value = Scalar(a, 0, f);
                double frequency = Scalar(a, 2, f), rebalance = Scalar(a, 3, f);
                double confidence = ConfidenceLevel(Scalar(a, 4, f));
                double[] w = Vector(a, 5, f);
                double delta = Scalar(a, 7, f);
                int interval = rebalance > 0 ? Math.Max(1, (int)Math.Round(frequency / rebalance)) : int.MaxValue;
                int[] dimensions;
                double[] values = ReadMatrixFile(Argument(a, 1, f), f, out dimensions);
                int periods = dimensions[0], assets = dimensions[1], paths = dimensions.Length > 2 ? dimensions[2] : 1;
                CheckLength(w, assets, "Weights", f);
                Func<double[], double> valueAtRisk = weights =>
                {
                    var cumulative = new double[periods * paths];
                    var periodic = new double[periods * paths];
                    for (int p = 0; p < paths; p++)
                    {
                        int path = p;
                        PortfolioPath(periods, weights, interval, (t, i) => values[t + periods * (i + assets * path)], periodic, cumulative, p * periods);
                    }
                    return -value * Numerics.Quantile(Enumerable.Range(0, paths).Select(p => cumulative[p * periods + periods - 1]), 1 - confidence);
                };
                double baseValue = valueAtRisk(w);
                return new[] { OutRow(Enumerable.Range(0, assets).Select(i =>
                {
                    double[] changed = (double[])w.Clone();
                    changed[i] += delta;
                    return valueAtRisk(changed) - baseValue;
                }).ToArray()) };
            };
            Register("ml_mcincrementalvalueatrisk", incremental);
            Register("ml_mcincrementalcontinuousvalueatrisk", incremental);
        }

        private static int SimulationPeriods(double frequency, double horizon, string f)
        {
            int periods = (int)Math.Round(frequency * horizon);
            if (periods < 1)
                throw new MWException(f + ": the horizon holds no period");
            return periods;
        }

        /// <summary>A generator from the seed input when given, otherwise from a new seed.</summary>
        private static Random SeededRandom(MWArray[] a, int index, out int seed)
        {
            seed = IsGiven(a, index) ? (int)Scalar(a, index, "seed") : Environment.TickCount & int.MaxValue;
            return new Random(seed);
        }

        /// <summary>A standard normal draw (Box-Muller).</summary>
        private static double Normal(Random random)
        {
            double u = 1 - random.NextDouble(), v = random.NextDouble();
            return Math.Sqrt(-2 * Math.Log(u)) * Math.Cos(2 * Math.PI * v);
        }

        private static void Deannualize(double[] annualMean, double[,] annualCovariance, double frequency, out double[] mean, out double[,] covariance)
        {
            int n = annualMean.Length;
            mean = annualMean.Select(m => Math.Pow(1 + m, 1 / frequency) - 1).ToArray();
            covariance = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    double growth = (1 + annualMean[i]) * (1 + annualMean[j]);
                    covariance[i, j] = Math.Pow(annualCovariance[i, j] + growth, 1 / frequency) - (1 + mean[i]) * (1 + mean[j]);
                }
        }

        /// <summary>A factor L with L L' equal to the positive semi-definite part of the matrix.</summary>
        private static double[,] SquareRoot(double[,] covariance)
        {
            int n = covariance.GetLength(0);
            double[] values; double[,] vectors;
            Numerics.SymmetricEigen(covariance, out values, out vectors);
            var factor = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int k = 0; k < n; k++)
                    factor[i, k] = vectors[i, k] * Math.Sqrt(Math.Max(values[k], 0));
            return factor;
        }

        /// <summary>The draws centred and transformed to an exactly uncorrelated unit-variance sample.</summary>
        private static double[,] Whiten(double[,] z)
        {
            double[] mean; double[,] covariance;
            Numerics.MeanAndCovariance(z, null, true, out mean, out covariance);
            int n = mean.Length;
            double[] values; double[,] vectors;
            Numerics.SymmetricEigen(covariance, out values, out vectors);
            var inverseRoot = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    for (int k = 0; k < n; k++)
                        inverseRoot[i, j] += vectors[i, k] * vectors[j, k] / Math.Sqrt(values[k]);
            var result = new double[z.GetLength(0), n];
            for (int d = 0; d < z.GetLength(0); d++)
                for (int i = 0; i < n; i++)
                    for (int k = 0; k < n; k++)
                        result[d, i] += inverseRoot[i, k] * (z[d, k] - mean[k]);
            return result;
        }

        private static double[,] MeanCorrected(double[,] sample, double[] expected, double frequency, string f)
        {
            sample = Numerics.CompleteRows(sample);
            CheckLength(expected, sample.GetLength(1), "expected returns", f);
            if (sample.GetLength(0) == 0)
                throw new MWException(f + ": no complete periods in the sample");
            var corrected = (double[,])sample.Clone();
            for (int j = 0; j < sample.GetLength(1); j++)
            {
                double shift = Math.Pow(1 + expected[j], 1 / frequency) - 1 - Numerics.Column(sample, j).Average();
                for (int i = 0; i < sample.GetLength(0); i++)
                    corrected[i, j] += shift;
            }
            return corrected;
        }

        private static MWArray Bootstrap(double[,] sample, int paths, int block, int periods, Random random)
        {
            int rows = sample.GetLength(0), assets = sample.GetLength(1);
            var values = new double[periods * assets * paths];
            for (int p = 0; p < paths; p++)
            {
                int start = 0;
                for (int t = 0; t < periods; t++)
                {
                    if (t % block == 0)
                        start = random.Next(rows) - t;
                    int row = ((start + t) % rows + rows) % rows;
                    for (int i = 0; i < assets; i++)
                        values[t + periods * (i + assets * p)] = sample[row, i];
                }
            }
            return WriteMatrixFile("SimulatedReturns", new[] { periods, assets, paths }, values);
        }

        /// <summary>Periodic and cumulative returns of a portfolio held at the weights, rebalanced every interval periods.
        /// A position whose weights sum to 0 (a portfolio less its benchmark) is worth nothing itself: each period's
        /// gain is measured on the starting value of 1 that each side holds, and a rebalancing sets the sides back to
        /// their weights of that value, so it cumulates as the portfolio's path less the benchmark's.</summary>
        private static void PortfolioPath(int periods, double[] w, int interval, Func<int, int, double> assetReturn, double[] periodic, double[] cumulative, int offset)
        {
            double[] holding = (double[])w.Clone();
            double wealth = 1;
            bool position = Math.Abs(w.Sum()) < 1e-12;
            for (int t = 0; t < periods; t++)
            {
                if (t > 0 && t % interval == 0)
                    holding = w.Select(x => position ? x : x * wealth).ToArray();
                double before = holding.Sum();
                for (int i = 0; i < holding.Length; i++)
                    holding[i] *= 1 + assetReturn(t, i);
                double after = holding.Sum();
                periodic[offset + t] = position ? after - before : before != 0 ? after / before - 1 : 0;
                wealth = position ? wealth + periodic[offset + t] : wealth * (1 + periodic[offset + t]);
                cumulative[offset + t] = wealth - 1;
            }
        }

        private static double SimulatedLoss(MWArray[] a, string f, bool conditional)
        {
            double value = Scalar(a, 0, f);
            double[] final = FinalValues(Argument(a, 1, f), f);
            double confidence = ConfidenceLevel(Scalar(a, 2, f));
            double quantile = Numerics.Quantile(final, 1 - confidence);
            if (!conditional)
                return -value * quantile;
            double[] tail = final.Where(r => r <= quantile).ToArray();
            return -value * (tail.Length > 0 ? tail.Average() : quantile);
        }

        /// <summary>The last row (the horizon) of each path of a matrix file or matrix.</summary>
        private static double[] FinalValues(MWArray paths, string f)
        {
            int[] dimensions = paths.Dimensions;
            double[] values = paths is MWStructArray ? ReadMatrixFile(paths, f, out dimensions) : Values(paths, f);
            int periods = dimensions[0], count = values.Length / Math.Max(periods, 1);
            return Enumerable.Range(0, count).Select(p => values[p * periods + periods - 1]).ToArray();
        }

        internal static MWStructArray WriteMatrixFile(string name, int[] dimensions, double[] values)
        {
            string path = Path.GetTempFileName();
            using (var writer = new BinaryWriter(File.Create(path)))
                foreach (double v in values)
                    writer.Write(v);
            var file = new MWStructArray(1, 1, MatrixFileFields);
            file["ObjectName"] = new MWCharArray(name);
            file["FileName"] = new MWCharArray(path);
            file["Dimensions"] = new MWNumericArray(1, dimensions.Length, dimensions.Select(d => (double)d).ToArray());
            file["Type"] = new MWCharArray("double");
            return file;
        }

        internal static double[] ReadMatrixFile(MWArray file, string f, out int[] dimensions)
        {
            var matrixFile = file as MWStructArray;
            if (matrixFile == null || !matrixFile.IsField("FileName") || !matrixFile.IsField("Dimensions"))
                throw new MWException(f + ": a matrix file struct was expected");
            dimensions = Values(matrixFile["Dimensions"], f).Select(d => (int)d).ToArray();
            string path = matrixFile["FileName"].ToString();
            int count = MWArray.ElementCount(dimensions);
            var values = new double[count];
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                if (reader.BaseStream.Length != 8L * count)
                    throw new MWException(f + ": the matrix file " + path + " does not hold " + count + " values");
                for (int i = 0; i < count; i++)
                    values[i] = reader.ReadDouble();
            }
            return values;
        }
    }
}
