using System;
using BelteTroTypes;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
using WPA30MatlabCalculator;
using WPA30MatlabCalculator.ExtensionMethods;
using Xunit;

public class MatlabCalculatorTests
{
    // Two assets: expected returns 10% and 5%, risks 20% and 10%, uncorrelated.
    static readonly double[] Returns = { 0.1, 0.05 };
    static readonly double[] Risks = { 0.2, 0.1 };
    static readonly double[,] Uncorrelated = { { 1, 0 }, { 0, 1 } };

    [Fact]
    public void PortfolioRiskFromWeightsAndCovariance()
    {
        var utility = new MatlabUtilityCalculator();
        // Each covariance is risk_i * risk_j * correlation: 0.2 * 0.3 * 0.1 = 0.006 off the
        // diagonal, and 0.04 and 0.09 on it.
        double[,] covariance = utility.CorrelationToCovariance(new[] { 0.2, 0.3 }, new[,] { { 1, 0.1 }, { 0.1, 1 } });
        Assert.Equal(0.006, covariance[0, 1], 12);

        // 0.36 * 0.04 + 2 * 0.6 * 0.4 * 0.006 + 0.16 * 0.09 = 0.03168
        Assert.Equal(Math.Sqrt(0.03168), utility.CalculatePortfolioRisk(covariance, new[] { 0.6, 0.4 }), 12);
    }

    [Fact]
    public void HistoricalReturnsRisksAndCorrelationAreAnnualisedByCompounding()
    {
        // Two periods a year; means 0.2 and 0.1, sample variances and covariance 0.02.
        double[,] periodic = { { 0.1, 0.0 }, { 0.3, 0.2 } };
        double[,] returns, risks, correlation;
        // The second argument is the number of periods per year, here 2.
        new MatlabReturnCalculator().CalculateHistoricalReturns(periodic, 2, out returns);
        new MatlabRiskCalculator().CalculateHistoricalRiskAndCorrelation(periodic, 2, out risks, out correlation);

        Assert.Equal(0.44, returns[0, 0], 12);   // 1.2^2 - 1
        Assert.Equal(0.21, returns[0, 1], 12);   // 1.1^2 - 1
        Assert.Equal(Math.Sqrt(0.058), risks[0, 0], 12);   // (0.02 + 1.2^2)^2 - 1.2^4
        Assert.Equal(Math.Sqrt(0.0488), risks[0, 1], 12);  // (0.02 + 1.1^2)^2 - 1.1^4
        Assert.Equal(0.0532 / Math.Sqrt(0.058 * 0.0488), correlation[0, 1], 12);  // (0.02 + 1.32)^2 - 1.32^2
    }

    [Fact]
    public void MeanVarianceOptimumMatchesTheClosedForm()
    {
        double[,] weights;
        double utility;
        TExitFlag flag;
        // Maximise mu'w - 1/2 * 2 * w'Sw with w1 + w2 = 1: w = (0.7, 0.3), U = 0.085 - 0.0205.
        new MatlabOptimizationCalculator().ParametricOptimization(Returns, Risks, Uncorrelated, 2, new double[2], null, null, new double[2],
            2, -1, -1, new double[0, 4], null, new[] { -10.0, -10.0 }, new[] { 10.0, 10.0 }, out weights, out utility, out flag);

        Assert.Equal(TExitFlag.FirstOrderOptimalitySatisfied, flag);
        // The first-order condition 0.1 - 0.08 w1 = 0.05 - 0.02 (1 - w1) gives 0.1 w1 = 0.07.
        Assert.Equal(0.7, weights[0, 0], 6);
        Assert.Equal(0.3, weights[0, 1], 6);
        // An expected return of 0.085 less the variance 0.49 * 0.04 + 0.09 * 0.01 = 0.0205.
        Assert.Equal(0.0645, utility, 6);
    }

    [Fact]
    public void ConstraintsBindTheOptimum()
    {
        // Bounds of -10 and 10 never bind, so only the added constraint moves the optimum away
        // from (0.7, 0.3).
        var calculator = new MatlabOptimizationCalculator();
        double[,] weights;
        double utility;
        TExitFlag flag;

        // A linear row [1, 0, operator 0 (<=), 0.6] caps the first weight below its free optimum 0.7.
        calculator.ParametricOptimization(Returns, Risks, Uncorrelated, 2, new double[2], null, null, new double[2],
            2, -1, -1, new double[,] { { 1, 0, 0, 0.6 } }, null, new[] { -10.0, -10.0 }, new[] { 10.0, 10.0 }, out weights, out utility, out flag);
        Assert.Equal(0.6, weights[0, 0], 6);

        // A risk cap of 12% (kind 1, operator 0): 0.04 w^2 + 0.01 (1 - w)^2 = 0.0144.
        calculator.ParametricOptimization(Returns, Risks, Uncorrelated, 2, new double[2], null, null, new double[2],
            2, -1, -1, new double[0, 4], new double[,] { { 1, 0, 0.12 } }, new[] { -10.0, -10.0 }, new[] { 10.0, 10.0 }, out weights, out utility, out flag);
        Assert.Equal(TExitFlag.FirstOrderOptimalitySatisfied, flag);
        // 0.05 w^2 - 0.02 w - 0.0044 = 0 has roots (0.4 +/- sqrt(0.512)) / 2. The larger root,
        // about 0.558, holds more of the higher-return asset and stays below the free optimum of
        // 0.7.
        Assert.Equal((0.4 + Math.Sqrt(0.512)) / 2, weights[0, 0], 5);

        // Bounds that cannot hold a fully invested portfolio leave no feasible point.
        calculator.ParametricOptimization(Returns, Risks, Uncorrelated, 2, new double[2], null, null, new double[2],
            2, -1, -1, new double[0, 4], null, new[] { 0.0, 0.0 }, new[] { 0.4, 0.4 }, out weights, out utility, out flag);
        // Upper bounds of 0.4 each sum to 0.8, which is short of the full investment of 1.
        Assert.Equal(TExitFlag.NoFeasiblePointFound, flag);
    }

    [Fact]
    public void EfficientFrontierRunsFromLeastRiskToHighestReturn()
    {
        double[,] weights, figures;
        TExitFlag[] flags;
        // Long only: the least risky mix holds 20% of the first asset (return 6%), the highest return all of it (10%).
        new MatlabOptimizationCalculator().EfficientFrontier(3, Returns, Risks, Uncorrelated, 2, new double[2], null, null, new double[2], 0,
            new double[0, 4], null, new[] { 0.0, 0.0 }, new[] { 1.0, 1.0 }, out weights, out figures, out flags);

        Assert.All(flags, f => Assert.Equal(TExitFlag.FirstOrderOptimalitySatisfied, f));
        // The least risk comes from 0.08 w - 0.02 (1 - w) = 0, so w = 0.2. The three points are
        // evenly spaced in return, so the middle one (8%) needs a weight of 0.6.
        Assert.Equal(new[] { 0.2, 0.6, 1.0 }, new[] { weights[0, 0], weights[1, 0], weights[2, 0] }, new Tolerance(1e-6));
        Assert.Equal(new[] { 0.06, 0.08, 0.10 }, new[] { figures[0, 0], figures[1, 0], figures[2, 0] }, new Tolerance(1e-6));
    }

    [Fact]
    public void PortfolioValueAtRiskIsTheNormalQuantileLoss()
    {
        // 100 (z(0.95) 0.2 - 0.08) over one year.
        double valueAtRisk = new MatlabPortfolioLevelRiskCalculator().CalculatePortfolioValueAtRisk(100, 0.08, 0.2, 1, 0.95, 1);
        // 1.6448536269514722 is the standard normal 95% quantile. The loss is that quantile times
        // the risk, less the expected return.
        Assert.Equal(100 * (1.6448536269514722 * 0.2 - 0.08), valueAtRisk, 5);
    }

    [Fact]
    public void ComponentValueAtRiskSplitsThePortfolioFigureByRiskContribution()
    {
        double[,] components = null, attribution = null;
        // Half in each uncorrelated asset: contributions 0.25 * 0.04 and 0.25 * 0.01 of the variance 0.0125.
        new MatlabAssetLevelRiskCalculator().CalculateComponentVaR(ref components, ref attribution, 100, new double[2], Risks, Uncorrelated,
            new[] { 0.5, 0.5 }, 1, 0.95);

        // The shares are 0.01 / 0.0125 = 0.8 and 0.0025 / 0.0125 = 0.2.
        Assert.Equal(0.8, attribution[0, 0], 9);
        Assert.Equal(0.2, attribution[0, 1], 9);
        // The components must add up to the portfolio figure computed from sqrt(0.0125).
        Assert.Equal(100 * 1.6448536269514722 * Math.Sqrt(0.0125), components[0, 0] + components[0, 1], 5);
    }

    [Fact]
    public void HigherMomentsOfTheHistoricalReturns()
    {
        double[,] skewness, kurtosis;
        bool[,] jarqueBera;
        // Deviations from the mean 0.1: -0.1, -0.1, -0.1, 0.3; central moments 0.03, 0.006 and 0.0021.
        new MatlabHigherMomentsCalculator().HigherMoments(new double[,] { { 0 }, { 0 }, { 0 }, { 0.4 } }, 1, 1, 1, new[] { 0.1 }, new[] { 1.0 }, 0.05, false,
            out skewness, out kurtosis, out jarqueBera);

        Assert.Equal(0.006 / Math.Pow(0.03, 1.5), skewness[0, 0], 9);
        // This is excess kurtosis: m4 / m2^2 - 3, with m2^2 = 0.0009.
        Assert.Equal(0.0021 / 0.0009 - 3, kurtosis[0, 0], 9);
        Assert.False(jarqueBera[0, 0]);
    }

    [Fact]
    public void FactorAnalysisRegressesTheManagerOnTheFactors()
    {
        // Month ends match the 12 periods a year passed below.
        var dates = new[] { new DateTime(2020, 1, 31), new DateTime(2020, 2, 29), new DateTime(2020, 3, 31), new DateTime(2020, 4, 30) };
        double[] loadings, tStats, intercept, tIntercept, rSquared, riskDecomposition, returnAttribution;
        // Sxy = 0.00095 and Sxx = 0.0005 give beta 1.9, intercept 0.0575 - 1.9 * 0.025, R^2 = 1.9^2 Sxx / Syy.
        new MatlabFactorAnalysisCalculator().MultipleRegressionFactorAnalysisForOneDependentVariable(dates, new[,] { { 0.03 }, { 0.05 }, { 0.06 }, { 0.09 } },
            dates, new[,] { { 0.01 }, { 0.02 }, { 0.03 }, { 0.04 } }, 12,
            out loadings, out tStats, out intercept, out tIntercept, out rSquared, out riskDecomposition, out returnAttribution);

        Assert.Equal(1.9, loadings[0], 9);
        Assert.Equal(0.01, intercept[0], 9);
        // 3.61 is 1.9^2, and 0.001875 is Syy.
        Assert.Equal(3.61 * 0.0005 / 0.001875, rSquared[0], 9);
        // Index 1 holds the residual share, 1 - R^2.
        Assert.Equal(1 - rSquared[0], riskDecomposition[1], 9);
    }

    [Fact]
    public void SimulatedPathsFeedCumulativeReturnsAndTheirValueAtRisk()
    {
        double seed = 1;
        // A one-period sample, shifted to the expected returns, makes every path earn them exactly.
        TMatrixBinaryFile paths = new MatlabSimulationCalculator().CreateBootstrapSimulationMatrix(5, new[,] { { 0.0, 0.0 } }, new[] { 0.1, 0.05 }, 12, 1, true, ref seed);
        TMatrixBinaryFile cumulative, rebalanced;
        new MatlabInvestmentPerformanceMetricsCalculator().CalculateCumulativePortfolioReturns(paths, 12, 1, new[] { 0.5, 0.5 }, 0, 100, out cumulative, out rebalanced);

        // The dimensions are 12 months of one year, by two assets, by five paths.
        Assert.Equal(new[] { 12, 2, 5 }, paths.Dimensions);
        Assert.Equal(new[] { 12, 5 }, cumulative.Dimensions);
        // Held for the year: 0.5 * 1.1 + 0.5 * 1.05 - 1 = 0.075 on every path.
        Assert.Equal(-7.5, new MatlabPortfolioLevelRiskCalculator().CalculateSimulatedPortfolioValueAtRisk(cumulative, 100, 0.95), 9);
    }

    [Fact]
    public void CashFlowRulesDriveTheWealthPaths()
    {
        double seed = 1;
        var simulation = new MatlabSimulationCalculator();
        TMatrixBinaryFile assets = simulation.CreateBootstrapSimulationMatrix(3, new[,] { { 0.0 } }, new[] { 0.1 }, 12, 2, true, ref seed);
        TMatrixBinaryFile cumulative, portfolio, wealth, contributions, disbursements, net;
        new MatlabInvestmentPerformanceMetricsCalculator().CalculateCumulativePortfolioReturns(assets, 12, 1, new[] { 1.0 }, 0, 100, out cumulative, out portfolio);
        string rules = "<CashFlowRules><FixedNominalDollar><ID>1</ID><StartDate>2020-01-01T00:00:00</StartDate><EndDate>2030-01-01T00:00:00</EndDate>"
            + "<CashFlowDirection>Contribution</CashFlowDirection><CashFlowPeriodicity>Yearly</CashFlowPeriodicity><Amount>10</Amount></FixedNominalDollar></CashFlowRules>";

        var calculator = new MatlabWealthCalculator();
        calculator.CashFlowRulesToWealth(portfolio, assets, 12, 100, new DateTime(2020, 1, 1), rules, out wealth, out contributions, out disbursements, out net);
        double[,] confidence;
        double[,] afterOneYear = calculator.WealthDistribution(wealth, 1, 12, out confidence);
        double[,] afterTwoYears = calculator.WealthDistribution(wealth, 2, 12, out confidence);

        // 100 grows 10% and receives 10 at each year's end.
        Assert.Equal(120, afterOneYear[0, 2], 9);
        Assert.Equal(142, afterTwoYears[0, 2], 9);
        Assert.Equal(0.95, confidence[0, 0]);
    }

    [Fact]
    public void FunctionsTheRuntimeDoesNotComputeThrowNamingThem()
    {
        var error = Assert.Throws<MWException>(() => new MatlabUtilityCalculator().SaveToMATFile("file.mat", "x", 1.0));
        Assert.Contains("ml_savetomat", error.Message);
    }

    [Fact]
    public void NumericArraysRoundTripInTheShapesTheCallersPass()
    {
        double[,] matrix = { { 1, 2, 3 }, { 4, 5, 6 } };
        // Both conversions must give back the 2 x 3 shape unchanged.
        Assert.Equal(matrix, (double[,])new MWNumericArray(matrix).ToArray());
        Assert.Equal(matrix, matrix.ToMWNumericArray().ToDoubleArray());

        // rows, columns and column-major values, read with 1-based subscripts.
        var columnMajor = new MWNumericArray(2, 3, new double[] { 1, 4, 2, 5, 3, 6 });
        Assert.Equal(matrix, (double[,])columnMajor.ToArray());
        // Subscripts are 1-based, so [2, 3] is the last element, 6.
        Assert.Equal(6, columnMajor[2, 3].ToScalarDouble());
        Assert.Equal(new[] { 2, 3 }, columnMajor.Dimensions);

        // a vector is a 1 x n row; scalars keep their class.
        Assert.Equal(new double[,] { { 7, 8 } }, (double[,])new MWNumericArray(new double[] { 7, 8 }).ToArray());
        Assert.Equal(12, new MWNumericArray(12).ToScalarInteger());
        Assert.Equal(new bool[,] { { true } }, (bool[,])new MWLogicalArray(true).ToArray());
    }

    class Tolerance : System.Collections.Generic.IEqualityComparer<double>
    {
        readonly double m_Tolerance;
        public Tolerance(double tolerance) { m_Tolerance = tolerance; }
        /// <summary>
        /// The comparison is inclusive: a difference exactly equal to the tolerance counts as
        /// equal.
        /// </summary>
        public bool Equals(double x, double y) { return Math.Abs(x - y) <= m_Tolerance; }
        /// <summary>
        /// A constant hash is needed, because values within the tolerance may hash differently
        /// otherwise and would then never be compared.
        /// </summary>
        public int GetHashCode(double obj) { return 0; }
    }
}
