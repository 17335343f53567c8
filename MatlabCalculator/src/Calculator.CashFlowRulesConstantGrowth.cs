/*
 * Exposes three compiled MATLAB functions to .NET callers by passing their MWArray arguments, in
 * the order given, to mcr.EvaluateFunction along with the MATLAB function name as a string. Each
 * function comes in three call shapes: one returns a single MWArray, one takes numArgsOut and
 * returns an MWArray array, and one fills a caller-supplied argsOut from an argsIn array. None of
 * these methods checks, converts or keeps its arguments, and the only state they share is the mcr
 * field. The nominal-dollar and real-dollar rule wrappers take identical parameter lists, so
 * callers can switch between them by changing only the method name.
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator {
    public partial class Calculator : IDisposable {
        /// <summary>
        /// Inputs are matched by position on the MATLAB side, so swapping two MWArrays of
        /// compatible shape goes unnoticed here and only changes the result. Only the eleven- and
        /// twelve-input lists of ml_cashflows2wealth have a single-result form; shorter lists must
        /// use the numArgsOut overloads below.
        /// </summary>
        public MWArray ml_cashflows2wealth(MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate, MWArray CashFlowFrequency, MWArray Frequency, MWArray Horizon, MWArray IsCFPercent, MWArray BudgetPeriod) {
             return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency, Frequency, Horizon, IsCFPercent, BudgetPeriod);
        }
        /// <summary>
        /// Adds Confidence as the twelfth input; otherwise the call matches the overload above, so
        /// the two differ only in how many inputs the MATLAB function receives.
        /// </summary>
        public MWArray ml_cashflows2wealth(MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate, MWArray CashFlowFrequency, MWArray Frequency, MWArray Horizon, MWArray IsCFPercent, MWArray BudgetPeriod, MWArray Confidence) {
             return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency, Frequency, Horizon, IsCFPercent, BudgetPeriod, Confidence);
        }
        /// <summary>
        /// numArgsOut sets how many outputs are requested; for example, 2 asks for the first two
        /// outputs in MATLAB's output order. An explicit empty input array is passed, so the MATLAB
        /// function is called with no inputs at all.
        /// </summary>
        public MWArray[] ml_cashflows2wealth(int numArgsOut) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", new MWArray[]{});
        }
        /// <summary>
        /// Each later overload appends one input in the fixed order Returns, Weights,
        /// PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency, Frequency,
        /// Horizon, IsCFPercent, BudgetPeriod, Confidence. Trailing inputs can be left off, but a
        /// middle one cannot be skipped because inputs are positional.
        /// </summary>
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns);
        }
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights);
        }
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue);
        }
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows);
        }
        /// <summary>
        /// With five inputs, InflationRate and everything after it are omitted, so the MATLAB
        /// function sees five arguments, not five plus placeholders.
        /// </summary>
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements);
        }
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate);
        }
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate, MWArray CashFlowFrequency) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency);
        }
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate, MWArray CashFlowFrequency, MWArray Frequency) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency, Frequency);
        }
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate, MWArray CashFlowFrequency, MWArray Frequency, MWArray Horizon) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency, Frequency, Horizon);
        }
        /// <summary>
        /// IsCFPercent is passed through as the caller built it; nothing here turns it into a
        /// logical or checks its value.
        /// </summary>
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate, MWArray CashFlowFrequency, MWArray Frequency, MWArray Horizon, MWArray IsCFPercent) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency, Frequency, Horizon, IsCFPercent);
        }
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate, MWArray CashFlowFrequency, MWArray Frequency, MWArray Horizon, MWArray IsCFPercent, MWArray BudgetPeriod) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency, Frequency, Horizon, IsCFPercent, BudgetPeriod);
        }
        /// <summary>
        /// The largest list: twelve inputs plus numArgsOut, the array-returning counterpart of the
        /// twelve-input single-result overload.
        /// </summary>
        public MWArray[] ml_cashflows2wealth(int numArgsOut, MWArray Returns, MWArray Weights, MWArray PortfolioValue, MWArray CashFlows, MWArray Disbursements, MWArray InflationRate, MWArray CashFlowFrequency, MWArray Frequency, MWArray Horizon, MWArray IsCFPercent, MWArray BudgetPeriod, MWArray Confidence) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, InflationRate, CashFlowFrequency, Frequency, Horizon, IsCFPercent, BudgetPeriod, Confidence);
        }
        /// <summary>
        /// Lower-level form: inputs arrive as one array argsIn in the same positional order, and
        /// results are written through argsOut passed by ref, so the array reference the caller
        /// holds can be replaced. The function name comes before numArgsOut here, unlike the
        /// array-returning overloads.
        /// </summary>
        public void ml_cashflows2wealth(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            mcr.EvaluateFunction("ml_cashflows2wealth", numArgsOut, ref argsOut, argsIn);
        }
        /// <summary>
        /// Same three call shapes for another MATLAB function, whose inputs run PortfolioValue,
        /// ReturnsData, CashFlows_in1, RuleParameters. Unlike ml_cashflows2wealth, every input
        /// count from zero to four has a single-result form; this one calls the function with no
        /// inputs.
        /// </summary>
        public MWArray ml_cfRuleConstantGrowthNominalDollar() {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthNominalDollar");
        }
        public MWArray ml_cfRuleConstantGrowthNominalDollar(MWArray PortfolioValue) {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthNominalDollar", PortfolioValue);
        }
        /// <summary>
        /// Two inputs: ReturnsData is second, so a call that needs it must also supply
        /// PortfolioValue first.
        /// </summary>
        public MWArray ml_cfRuleConstantGrowthNominalDollar(MWArray PortfolioValue, MWArray ReturnsData) {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthNominalDollar", PortfolioValue, ReturnsData);
        }
        public MWArray ml_cfRuleConstantGrowthNominalDollar(MWArray PortfolioValue, MWArray ReturnsData, MWArray CashFlows_in1) {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthNominalDollar", PortfolioValue, ReturnsData, CashFlows_in1);
        }
        /// <summary>
        /// Full four-input single-result call; RuleParameters goes last, so supplying it requires
        /// all three inputs before it.
        /// </summary>
        public MWArray ml_cfRuleConstantGrowthNominalDollar(MWArray PortfolioValue, MWArray ReturnsData, MWArray CashFlows_in1, MWArray RuleParameters) {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthNominalDollar", PortfolioValue, ReturnsData, CashFlows_in1, RuleParameters);
        }
        /// <summary>
        /// Array-returning form with no inputs; the empty array is passed explicitly, as in the
        /// ml_cashflows2wealth counterpart.
        /// </summary>
        public MWArray[] ml_cfRuleConstantGrowthNominalDollar(int numArgsOut) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthNominalDollar", new MWArray[]{});
        }
        public MWArray[] ml_cfRuleConstantGrowthNominalDollar(int numArgsOut, MWArray PortfolioValue) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthNominalDollar", PortfolioValue);
        }
        public MWArray[] ml_cfRuleConstantGrowthNominalDollar(int numArgsOut, MWArray PortfolioValue, MWArray ReturnsData) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthNominalDollar", PortfolioValue, ReturnsData);
        }
        public MWArray[] ml_cfRuleConstantGrowthNominalDollar(int numArgsOut, MWArray PortfolioValue, MWArray ReturnsData, MWArray CashFlows_in1) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthNominalDollar", PortfolioValue, ReturnsData, CashFlows_in1);
        }
        /// <summary>
        /// Four inputs with numArgsOut; use this form when more than the first output is needed.
        /// </summary>
        public MWArray[] ml_cfRuleConstantGrowthNominalDollar(int numArgsOut, MWArray PortfolioValue, MWArray ReturnsData, MWArray CashFlows_in1, MWArray RuleParameters) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthNominalDollar", PortfolioValue, ReturnsData, CashFlows_in1, RuleParameters);
        }
        /// <summary>
        /// Same argsIn/argsOut pattern as the ml_cashflows2wealth version; argsIn must already be
        /// in the positional order listed above.
        /// </summary>
        public void ml_cfRuleConstantGrowthNominalDollar(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            mcr.EvaluateFunction("ml_cfRuleConstantGrowthNominalDollar", numArgsOut, ref argsOut, argsIn);
        }
        /// <summary>
        /// Mirrors the nominal-dollar wrappers input for input. The string literal is the only link
        /// to the MATLAB function and the compiler does not check it, so renaming the C# method
        /// does not change which function runs.
        /// </summary>
        public MWArray ml_cfRuleConstantGrowthRealDollar() {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthRealDollar");
        }
        public MWArray ml_cfRuleConstantGrowthRealDollar(MWArray PortfolioValue) {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthRealDollar", PortfolioValue);
        }
        public MWArray ml_cfRuleConstantGrowthRealDollar(MWArray PortfolioValue, MWArray ReturnsData) {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthRealDollar", PortfolioValue, ReturnsData);
        }
        /// <summary>
        /// Three inputs, leaving RuleParameters off; the MATLAB function then receives three
        /// arguments.
        /// </summary>
        public MWArray ml_cfRuleConstantGrowthRealDollar(MWArray PortfolioValue, MWArray ReturnsData, MWArray CashFlows_in1) {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthRealDollar", PortfolioValue, ReturnsData, CashFlows_in1);
        }
        public MWArray ml_cfRuleConstantGrowthRealDollar(MWArray PortfolioValue, MWArray ReturnsData, MWArray CashFlows_in1, MWArray RuleParameters) {
             return mcr.EvaluateFunction("ml_cfRuleConstantGrowthRealDollar", PortfolioValue, ReturnsData, CashFlows_in1, RuleParameters);
        }
        /// <summary>
        /// Zero-input array-returning form; numArgsOut alone decides how many results come back.
        /// </summary>
        public MWArray[] ml_cfRuleConstantGrowthRealDollar(int numArgsOut) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthRealDollar", new MWArray[]{});
        }
        public MWArray[] ml_cfRuleConstantGrowthRealDollar(int numArgsOut, MWArray PortfolioValue) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthRealDollar", PortfolioValue);
        }
        public MWArray[] ml_cfRuleConstantGrowthRealDollar(int numArgsOut, MWArray PortfolioValue, MWArray ReturnsData) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthRealDollar", PortfolioValue, ReturnsData);
        }
        public MWArray[] ml_cfRuleConstantGrowthRealDollar(int numArgsOut, MWArray PortfolioValue, MWArray ReturnsData, MWArray CashFlows_in1) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthRealDollar", PortfolioValue, ReturnsData, CashFlows_in1);
        }
        /// <summary>
        /// Full four-input form with numArgsOut, matching the nominal-dollar overload apart from
        /// the function name.
        /// </summary>
        public MWArray[] ml_cfRuleConstantGrowthRealDollar(int numArgsOut, MWArray PortfolioValue, MWArray ReturnsData, MWArray CashFlows_in1, MWArray RuleParameters) {
            return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantGrowthRealDollar", PortfolioValue, ReturnsData, CashFlows_in1, RuleParameters);
        }
        /// <summary>
        /// Lower-level form for the real-dollar rule; argsOut is filled through ref exactly as in
        /// the two wrappers above.
        /// </summary>
        public void ml_cfRuleConstantGrowthRealDollar(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            mcr.EvaluateFunction("ml_cfRuleConstantGrowthRealDollar", numArgsOut, ref argsOut, argsIn);
        }
    }
}
