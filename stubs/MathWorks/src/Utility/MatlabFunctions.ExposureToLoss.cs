// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): parametric exposure to loss.
//
// Over a horizon of H years an annual expected return mu and risk sigma give a normal return with
// mean mu H and deviation sigma sqrt(H) (the "continuous" variants: a normal continuously compounded
// return, the value growing by exp of it). At the confidence level c (a significance level below 0.5
// is read as 1 - c), z = inverse normal of c, and for a position of value V times weight w:
//   value at risk            V w (z sigma sqrt(H) - mu H)        continuous: V w (1 - exp(mu H - z sigma sqrt(H)))
//   conditional value at risk V w (sigma sqrt(H) phi(z) / (1 - c) - mu H)
//                              continuous: V w (1 - exp(mu H + sigma^2 H / 2) Phi(-z - sigma sqrt(H)) / (1 - c))
//   probability of loss      P(return over H < L H)               continuous: P(log return over H < ln(1 + L) H)
using System;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        static partial void RegisterExposureToLoss()
        {
            Register("ml_valueatrisk", (n, a) => new[] { Out(PositionLoss(a, "ml_valueatrisk", false, ValueAtRisk)) });
            Register("ml_continuousvalueatrisk", (n, a) => new[] { Out(PositionLoss(a, "ml_continuousvalueatrisk", true, ValueAtRisk)) });
            Register("ml_conditionalvalueatrisk", (n, a) => new[] { Out(PositionLoss(a, "ml_conditionalvalueatrisk", false, ConditionalValueAtRisk)) });
            Register("ml_conditionalcontinuousvalueatrisk", (n, a) => new[] { Out(PositionLoss(a, "ml_conditionalcontinuousvalueatrisk", true, ConditionalValueAtRisk)) });
            // PeriodicReturn, PeriodicRisk, Horizon, L, Weights, is_portfoliolevel.
            Register("ml_probabilityofloss", (n, a) => new[] { Out(ProbabilityOfLoss(a, "ml_probabilityofloss", false)) });
            Register("ml_continuousprobabilityofloss", (n, a) => new[] { Out(ProbabilityOfLoss(a, "ml_continuousprobabilityofloss", true)) });
            // Probability that both the return falls below L1 and the return relative to the benchmark
            // below L2 over the horizon: a bivariate normal whose covariance follows from the risk,
            // the tracking error and the benchmark risk, cov(R, R - B) = (sigma^2 + te^2 - sigma_B^2) / 2.
            Register("ml_jointprobabilityofloss", (n, a) =>
            {
                const string f = "ml_jointprobabilityofloss";
                double mu1 = Scalar(a, 2, f), mu2 = Scalar(a, 3, f), sigma1 = Scalar(a, 4, f), sigma2 = Scalar(a, 5, f);
                double sigmaBenchmark = Scalar(a, 6, f), horizon = Scalar(a, 7, f), l1 = Scalar(a, 8, f), l2 = Scalar(a, 9, f);
                double rho = (sigma1 * sigma1 + sigma2 * sigma2 - sigmaBenchmark * sigmaBenchmark) / (2 * sigma1 * sigma2);
                rho = Math.Max(-1, Math.Min(1, rho));
                double root = Math.Sqrt(horizon);
                return new[] { Out(BivariateNormal((l1 - mu1) * root / sigma1, (l2 - mu2) * root / sigma2, rho)) };
            });

            // Stand-alone value at risk of each asset (1 x N): DollarValue, Weights, PeriodicReturn,
            // PeriodicRisk, Horizon, VaRLevel.
            Register("ml_riskbudget", (n, a) => new[] { OutRow(RiskBudget(a, "ml_riskbudget", false)) });
            Register("ml_continuousriskbudget", (n, a) => new[] { OutRow(RiskBudget(a, "ml_continuousriskbudget", true)) });
            // Euler decomposition of the portfolio value at risk into the assets (1 x N) and each
            // asset's share of it (1 x N): d_i = w_i (z sqrt(H) (S w)_i / sigma_p - mu_i H).
            Register("ml_componentvalueatrisk", (n, a) => ComponentValueAtRisk(a, "ml_componentvalueatrisk", false));
            Register("ml_componentcontinuousvalueatrisk", (n, a) => ComponentValueAtRisk(a, "ml_componentcontinuousvalueatrisk", true));
            // Change of the portfolio value at risk when each asset's weight grows by Delta (1 x N):
            // DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon, VaRLevel, Delta.
            Register("ml_incrementalvalueatrisk", (n, a) => new[] { OutRow(IncrementalValueAtRisk(a, "ml_incrementalvalueatrisk", false)) });
            Register("ml_incrementalcontinuousvalueatrisk", (n, a) => new[] { OutRow(IncrementalValueAtRisk(a, "ml_incrementalcontinuousvalueatrisk", true)) });
        }

        private delegate double LossMeasure(double mean, double deviation, double z, double confidence, bool continuous);

        private static double ConfidenceLevel(double level)
        {
            if (level <= 0 || level >= 1)
                throw new MWException("The confidence level must lie strictly between 0 and 1");
            return level < 0.5 ? 1 - level : level;
        }

        /// <summary>The loss as a fraction of the value.</summary>
        private static double ValueAtRisk(double mean, double deviation, double z, double confidence, bool continuous)
        {
            return continuous ? 1 - Math.Exp(mean - z * deviation) : z * deviation - mean;
        }

        private static double ConditionalValueAtRisk(double mean, double deviation, double z, double confidence, bool continuous)
        {
            if (continuous)
                return 1 - Math.Exp(mean + deviation * deviation / 2) * Numerics.NormalCdf(-z - deviation) / (1 - confidence);
            return deviation * Math.Exp(-z * z / 2) / Math.Sqrt(2 * Math.PI) / (1 - confidence) - mean;
        }

        /// <summary>DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights.</summary>
        private static double PositionLoss(MWArray[] a, string f, bool continuous, LossMeasure measure)
        {
            double value = Scalar(a, 0, f), mu = Scalar(a, 1, f), sigma = Scalar(a, 2, f), horizon = Scalar(a, 3, f);
            double confidence = ConfidenceLevel(Scalar(a, 4, f));
            double weight = IsGiven(a, 5) ? Scalar(a, 5, f) : 1;
            return value * weight * measure(mu * horizon, sigma * Math.Sqrt(horizon), Numerics.NormalInverse(confidence), confidence, continuous);
        }

        private static double ProbabilityOfLoss(MWArray[] a, string f, bool continuous)
        {
            double mu = Scalar(a, 0, f), sigma = Scalar(a, 1, f), horizon = Scalar(a, 2, f), level = Scalar(a, 3, f);
            double threshold = (continuous ? Math.Log(1 + level) : level) * horizon;
            return Numerics.NormalCdf((threshold - mu * horizon) / (sigma * Math.Sqrt(horizon)));
        }

        private static double[] RiskBudget(MWArray[] a, string f, bool continuous)
        {
            double value = Scalar(a, 0, f);
            double[] w = Vector(a, 1, f), mu = Vector(a, 2, f), sigma = Vector(a, 3, f);
            double horizon = Scalar(a, 4, f), confidence = ConfidenceLevel(Scalar(a, 5, f));
            CheckLength(mu, w.Length, "PeriodicReturn", f);
            CheckLength(sigma, w.Length, "PeriodicRisk", f);
            double z = Numerics.NormalInverse(confidence);
            return w.Select((wi, i) => value * wi * ValueAtRisk(mu[i] * horizon, sigma[i] * Math.Sqrt(horizon), z, confidence, continuous)).ToArray();
        }

        /// <summary>DollarValue, PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon, VaRLevel.</summary>
        private static MWArray[] ComponentValueAtRisk(MWArray[] a, string f, bool continuous)
        {
            double value = Scalar(a, 0, f);
            double[] mu = Vector(a, 1, f), sigma = Vector(a, 2, f), w = Vector(a, 4, f);
            double[,] covariance = Numerics.CorrelationToCovariance(sigma, Matrix(a, 3, f));
            double horizon = Scalar(a, 5, f), confidence = ConfidenceLevel(Scalar(a, 6, f));
            CheckLength(mu, w.Length, "PeriodicReturns", f);
            double z = Numerics.NormalInverse(confidence);
            double[] sw = Numerics.Multiply(covariance, w);
            double portfolioDeviation = Math.Sqrt(Numerics.Dot(w, sw));
            double[] d = w.Select((wi, i) => wi * (z * Math.Sqrt(horizon) * sw[i] / portfolioDeviation - mu[i] * horizon)).ToArray();
            double total = d.Sum();
            double valueAtRisk = value * ValueAtRisk(Numerics.Dot(mu, w) * horizon, portfolioDeviation * Math.Sqrt(horizon), z, confidence, continuous);
            return new[] { OutRow(d.Select(di => valueAtRisk * di / total).ToArray()), OutRow(d.Select(di => di / total).ToArray()) };
        }

        private static double[] IncrementalValueAtRisk(MWArray[] a, string f, bool continuous)
        {
            double value = Scalar(a, 0, f);
            double[] mu = Vector(a, 1, f), sigma = Vector(a, 2, f), w = Vector(a, 3, f);
            double[,] covariance = Numerics.CorrelationToCovariance(sigma, Matrix(a, 4, f));
            double horizon = Scalar(a, 5, f), confidence = ConfidenceLevel(Scalar(a, 6, f)), delta = Scalar(a, 7, f);
            double z = Numerics.NormalInverse(confidence);
            Func<double[], double> portfolio = weights => value * ValueAtRisk(Numerics.Dot(mu, weights) * horizon,
                Math.Sqrt(Numerics.Quadratic(covariance, weights, weights) * horizon), z, confidence, continuous);
            double baseValue = portfolio(w);
            return Enumerable.Range(0, w.Length).Select(i =>
            {
                double[] changed = (double[])w.Clone();
                changed[i] += delta;
                return portfolio(changed) - baseValue;
            }).ToArray();
        }

        /// <summary>P(X &lt; h, Y &lt; k) for standard normals with correlation rho, by integrating the
        /// density's derivative in rho (Plackett's identity) with Simpson's rule.</summary>
        private static double BivariateNormal(double h, double k, double rho)
        {
            double independent = Numerics.NormalCdf(h) * Numerics.NormalCdf(k);
            if (Math.Abs(rho) >= 1 - 1e-12)
                return rho > 0 ? Numerics.NormalCdf(Math.Min(h, k)) : Math.Max(0, Numerics.NormalCdf(h) + Numerics.NormalCdf(k) - 1);
            const int steps = 2000;
            double step = rho / steps, sum = 0;
            for (int i = 0; i <= steps; i++)
            {
                double r = i * step;
                double density = Math.Exp(-(h * h - 2 * r * h * k + k * k) / (2 * (1 - r * r))) / (2 * Math.PI * Math.Sqrt(1 - r * r));
                sum += density * (i == 0 || i == steps ? 1 : i % 2 == 1 ? 4 : 2);
            }
            return independent + sum * step / 3;
        }
    }
}
