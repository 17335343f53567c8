/*
 * Declares factor-analysis regressions of manager returns on factor returns in three flavours:
 * multiple, stepwise multiple and single regression. Each flavour has a matrix form that returns
 * every statistic as a double[,] out parameter, and a ForOneDependentVariable form that returns
 * double[] vectors instead. Manager and factor series each come with their own date array, so the
 * two sets of dates are passed separately, along with a frequency. Every method reports success as
 * a bool, and Weights is optional and defaults to null.
 */
using System;

namespace WPA30MatlabCalculator
{
    public interface IFactorAnalysisCalculator
    {
        /// <summary>
        /// The seven out arrays are the loadings, their t-statistics, the intercept and its
        /// t-statistic, R-squared, the risk decomposition and the return attribution. In C#, an
        /// implementation must assign every out parameter before it returns, even when it returns
        /// false.
        /// </summary>
        bool MultipleRegressionFactorAnalysis(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency, out double[,] FactorLoadings, out double[,] tStats, out double[,] Intercept, out double[,] tIntercept, out double[,] RSquared, out double[,] RiskDecomposition, out double[,] ReturnAttribution, double[] Weights = null);

        bool MultipleRegressionFactorAnalysisForOneDependentVariable(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency, out double[] FactorLoadings, out double[] tStats, out double[] Intercept, out double[] tIntercept, out double[] RSquared, out double[] RiskDecomposition, out double[] ReturnAttribution, double[] Weights = null);

        bool StepwiseMultipleRegressionFactorAnalysis(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency, out double[,] FactorLoadings, out double[,] tStats, out double[,] Intercept, out double[,] tIntercept, out double[,] RSquared, out double[,] RiskDecomposition, out double[,] ReturnAttribution, double[] Weights = null);

        bool StepwiseMultipleRegressionFactorAnalysisForOneDependentVariable(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency, out double[] FactorLoadings, out double[] tStats, out double[] Intercept, out double[] tIntercept, out double[] RSquared, out double[] RiskDecomposition, out double[] ReturnAttribution, double[] Weights = null);

        bool SingleRegressionFactorAnalysis(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency, out double[,] FactorLoadings, out double[,] tStats, out double[,] Intercept, out double[,] tIntercept, out double[,] RSquared, out double[,] RiskDecomposition, out double[,] ReturnAttribution, double[] Weights = null);

        bool SingleRegressionFactorAnalysisForOneDependentVariable(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency, out double[] FactorLoadings, out double[] tStats, out double[] Intercept, out double[] tIntercept, out double[] RSquared, out double[] RiskDecomposition, out double[] ReturnAttribution, double[] Weights = null);
    }
}
