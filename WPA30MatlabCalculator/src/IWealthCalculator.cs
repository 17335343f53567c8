/*
 * Declares the contract for wealth and income analysis over simulated matrices.
 * CashFlowRulesToWealth turns return files and a rules string into wealth and cash-flow files. The
 * conversion methods produce real-valued matrices through out parameters, guarded by a bool. The
 * distribution, target and potential methods read a wealth file and return a double[,] directly.
 */
using System;
using BelteTroTypes;

namespace WPA30MatlabCalculator
{
    public interface IWealthCalculator
    {
        /// <summary>
        /// Returns a bool and four out TMatrixBinaryFile values. cashFlowRules is a plain String,
        /// so its format is checked only by the implementation, not by the compiler.
        /// </summary>
        bool CashFlowRulesToWealth(TMatrixBinaryFile rebalancedPortfolioReturnsPath,
                                   TMatrixBinaryFile simulatedAssetReturnsPath,
                                   int frequency,
                                   double portfolioValue,
                                   DateTime startDate,
                                   String cashFlowRules,
                                   out TMatrixBinaryFile wealthMatrix,
                                   out TMatrixBinaryFile contributions,
                                   out TMatrixBinaryFile disbursements,
                                   out TMatrixBinaryFile netCashFlows);

        /// <summary>
        /// Overloaded for TMatrixBinaryFile and double[,] inputs, with the output type matching the
        /// input type. Both take a scalar inflationRate.
        /// </summary>
        bool NominalWealthToRealWealth(TMatrixBinaryFile nominalMatrix,
                                       double inflationRate,
                                       int frequency,
                                       out TMatrixBinaryFile realMatrix);

        bool NominalWealthToRealWealth(double[,] nominalMatrix,
                                       double inflationRate,
                                       int frequency,
                                       out double[,] realMatrix);

        /// <summary>
        /// Takes a second file of simulated asset returns plus an inflationInstrumentIndex instead
        /// of a scalar inflation rate.
        /// </summary>
        bool NominalWealthToStochasticRealWealth(TMatrixBinaryFile nominalMatrix,
                                                 TMatrixBinaryFile simulatedAssetReturns,
                                                 int inflationInstrumentIndex,
                                                 int frequency,
                                                 out TMatrixBinaryFile realMatrixFile);
        
        /// <summary>
        /// Two overloads. This one adds horizon and frequency, and the other takes only the wealth
        /// file. Both also return a confidence matrix through an out parameter.
        /// </summary>
        double[,] WealthDistribution(TMatrixBinaryFile wealthMatrix,
                                     double horizon,
                                     int frequency,
                                     out double[,] confidence);

        double[,] WealthDistribution(TMatrixBinaryFile wealthMatrix,
                                     out double[,] confidence);

        /// <summary>
        /// The target-probability and potential methods share the wealth file, horizon and
        /// frequency. Each takes one scalar of its own, targetWealth or confidence.
        /// </summary>
        double[,] TargetWealthProbability(TMatrixBinaryFile wealthMatrixPath,
                                          double targetWealth,
                                          double targetHorizon,
                                          int frequency);

        double[,] WealthPotential(TMatrixBinaryFile wealthMatrixPath,
                                  double confidence,
                                  double targetHorizon,
                                  int frequency);

        /// <summary>
        /// Ten arguments in an order unlike the two income methods below. isCashFlowBegin comes
        /// before the horizons here but last in those, and remainder moves as well, so copying
        /// argument lists between them compiles but misassigns values.
        /// </summary>
        double[,] IncomeDistribution(TMatrixBinaryFile wealthMatrixPath,
                                     double interestRate,
                                     double inflationRate,
                                     double transitionTaxRate,
                                     double annuityTaxRate,
                                     double remainder,
                                     bool isCashFlowBegin,
                                     double horizon,
                                     double targetHorizon,
                                     int frequency);

        /// <summary>
        /// Takes investmentHorizon and annuityHorizon where IncomeDistribution uses horizon and
        /// targetHorizon.
        /// </summary>
        double[,] TargetIncomeProbability(TMatrixBinaryFile wealthMatrixPath,
                                          double targetIncome,
                                          double remainder,
                                          double interestRate,
                                          double inflationRate,
                                          double transitionTaxRate,
                                          double annuityTaxRate,
                                          double investmentHorizon,
                                          double annuityHorizon,
                                          int frequency,
                                          bool isCashFlowBegin);

        /// <summary>
        /// Matches TargetIncomeProbability except that confidence replaces targetIncome and appears
        /// after the tax rates rather than second.
        /// </summary>
        double[,] IncomePotential(TMatrixBinaryFile wealthMatrixPath,
                                  double remainder,
                                  double interestRate,
                                  double inflationRate,
                                  double transitionTaxRate,
                                  double annuityTaxRate,
                                  double confidence,
                                  double investmentHorizon,
                                  double annuityHorizon,
                                  int frequency,
                                  bool isCashFlowBegin);
    }
}
