/*
 * Forwards calls for three MATLAB functions, ml_impliedreturns, ml_incomedistribution and
 * ml_incomepotential, to the EvaluateFunction method of the class's mcr field. Each call names the
 * function by string and passes the MWArray arguments in the order the caller gives them. Each
 * family has overloads that pass a growing prefix of its parameter list, so the function receives
 * exactly as many inputs as the chosen overload takes. Forms that take numArgsOut return an
 * MWArray array for that many requested outputs, forms without it return one MWArray, and ref
 * forms pass a caller-built input array and output variable to the matching EvaluateFunction
 * overload. Nothing here checks or converts an argument before the call, and the only state used
 * is the mcr field.
 */
using System;
namespace MatlabCalculator {
	// The Calculator class provides a MATLAB-style API for MATLAB functions
	public partial class Calculator : IDisposable {
		/// <summary>
		/// The shortest ml_impliedreturns form sends four inputs. No overload here sends fewer, and
		/// none returns a single MWArray, so callers always state numArgsOut. For example, a
		/// numArgsOut of 2 requests two outputs from the function, and they come back in the
		/// returned array.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray covariance, MathWorks.MATLAB.NET.Arrays.MWArray weights) {
			return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns", returns, frequency, covariance, weights);
		}
		/// <summary>
		/// Adds indicator as the fifth input. Only values are passed, not parameter names, so the
		/// called function tells inputs apart by position alone, and swapping two arguments of the
		/// same MWArray type compiles without complaint.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray covariance, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray indicator) {
			return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns", returns, frequency, covariance, weights, indicator);
		}
		/// <summary>
		/// Adds aversion as the sixth input. To send it, the caller must also supply indicator and
		/// the four inputs before it, because each overload extends the previous one by exactly one
		/// trailing argument.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray covariance, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray indicator, MathWorks.MATLAB.NET.Arrays.MWArray aversion) {
			return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns", returns, frequency, covariance, weights, indicator, aversion);
		}
		/// <summary>
		/// Adds anchor_index as the seventh input. Passing it without anchor_value yields a
		/// seven-input call, which differs from the eight-input call made by the next overload.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray covariance, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray indicator, MathWorks.MATLAB.NET.Arrays.MWArray aversion, MathWorks.MATLAB.NET.Arrays.MWArray anchor_index) {
			return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns", returns, frequency, covariance, weights, indicator, aversion, anchor_index);
		}
		/// <summary>
		/// The longest ml_impliedreturns form sends eight inputs. Here frequency is the second
		/// input; in ml_incomedistribution, Frequency is the tenth, so values cannot be reused
		/// across the two functions by position.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray covariance, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray indicator, MathWorks.MATLAB.NET.Arrays.MWArray aversion, MathWorks.MATLAB.NET.Arrays.MWArray anchor_index, MathWorks.MATLAB.NET.Arrays.MWArray anchor_value) {
			return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns", returns, frequency, covariance, weights, indicator, aversion, anchor_index, anchor_value);
		}
		/// <summary>
		/// The function name comes before numArgsOut in this call, the reverse of the
		/// value-returning forms. The length of argsIn decides how many inputs are sent. argsOut is
		/// passed by ref, so callers should read the variable after the call instead of a copy of
		/// the array taken before it.
		/// </summary>
		public void ml_impliedreturns(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn) {
			mcr.EvaluateFunction("ml_impliedreturns", numArgsOut, ref argsOut, argsIn);
		}
		/// <summary>
		/// Calls ml_incomedistribution with no inputs and returns one MWArray. A caller wanting
		/// more than one output must use the numArgsOut forms further down instead.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution() {
			return mcr.EvaluateFunction("ml_incomedistribution");
		}
		/// <summary>
		/// Sends Wealth as the only input. An int argument in this position would not reach here:
		/// an int matches the numArgsOut parameter of the int overload exactly, so C# overload
		/// resolution picks that overload.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth);
		}
		/// <summary>
		/// Sends Wealth then InterestRate. Here InterestRate is second, while ml_incomepotential
		/// expects Remainder in that slot.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate);
		}
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate, InflationRate);
		}
		/// <summary>
		/// Adds TransitionTaxRate as the fourth input, after InflationRate. Every earlier input
		/// must be supplied to reach it.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate);
		}
		/// <summary>
		/// Adds AnnuityTaxRate as the fifth input.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate);
		}
		/// <summary>
		/// Adds Remainder as the sixth input. This differs from ml_incomepotential, where Remainder
		/// is the second input.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder);
		}
		/// <summary>
		/// Adds IsCashFlowBegin as the seventh input. It is an MWArray like every other parameter,
		/// so no bool type is enforced on the C# side.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray IsCashFlowBegin) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder, IsCashFlowBegin);
		}
		/// <summary>
		/// Adds Horizon as the eighth input.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray IsCashFlowBegin, MathWorks.MATLAB.NET.Arrays.MWArray Horizon) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder, IsCashFlowBegin, Horizon);
		}
		/// <summary>
		/// Adds TargetHorizon as the ninth input, after Horizon.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray IsCashFlowBegin, MathWorks.MATLAB.NET.Arrays.MWArray Horizon, MathWorks.MATLAB.NET.Arrays.MWArray TargetHorizon) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder, IsCashFlowBegin, Horizon, TargetHorizon);
		}
		/// <summary>
		/// The longest single-result form sends all ten inputs, ending with Frequency.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomedistribution(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray IsCashFlowBegin, MathWorks.MATLAB.NET.Arrays.MWArray Horizon, MathWorks.MATLAB.NET.Arrays.MWArray TargetHorizon, MathWorks.MATLAB.NET.Arrays.MWArray Frequency) {
			return mcr.EvaluateFunction("ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder, IsCashFlowBegin, Horizon, TargetHorizon, Frequency);
		}
		/// <summary>
		/// The numArgsOut forms mirror the single-result ones one for one, with the same parameter
		/// order. They put numArgsOut first in the EvaluateFunction call and return an array
		/// instead of one MWArray.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution");
		}
		/// <summary>
		/// Sends Wealth as the only input and requests numArgsOut outputs. For example, a
		/// numArgsOut of 3 asks the function for three outputs, returned in one array.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth);
		}
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate);
		}
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate, InflationRate);
		}
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate);
		}
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate);
		}
		/// <summary>
		/// Remainder is again sixth here, matching its single-result counterpart rather than
		/// ml_incomepotential.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder);
		}
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray IsCashFlowBegin) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder, IsCashFlowBegin);
		}
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray IsCashFlowBegin, MathWorks.MATLAB.NET.Arrays.MWArray Horizon) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder, IsCashFlowBegin, Horizon);
		}
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray IsCashFlowBegin, MathWorks.MATLAB.NET.Arrays.MWArray Horizon, MathWorks.MATLAB.NET.Arrays.MWArray TargetHorizon) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder, IsCashFlowBegin, Horizon, TargetHorizon);
		}
		/// <summary>
		/// The longest numArgsOut form sends ten inputs, the same count as the longest
		/// single-result form.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_incomedistribution(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray IsCashFlowBegin, MathWorks.MATLAB.NET.Arrays.MWArray Horizon, MathWorks.MATLAB.NET.Arrays.MWArray TargetHorizon, MathWorks.MATLAB.NET.Arrays.MWArray Frequency) {
			return mcr.EvaluateFunction(numArgsOut, "ml_incomedistribution", Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder, IsCashFlowBegin, Horizon, TargetHorizon, Frequency);
		}
		/// <summary>
		/// Uses the same ref pattern as the ml_impliedreturns version, with the name before
		/// numArgsOut. The inputs are taken from argsIn in array order, so they must follow the
		/// Wealth, InterestRate and later parameter order used above.
		/// </summary>
		public void ml_incomedistribution(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn) {
			mcr.EvaluateFunction("ml_incomedistribution", numArgsOut, ref argsOut, argsIn);
		}
		/// <summary>
		/// Every ml_incomepotential overload here returns a single MWArray, and none takes
		/// numArgsOut. This form calls the function with no inputs.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomepotential() {
			return mcr.EvaluateFunction("ml_incomepotential");
		}
		/// <summary>
		/// Sends Wealth as the only input.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomepotential(MathWorks.MATLAB.NET.Arrays.MWArray Wealth) {
			return mcr.EvaluateFunction("ml_incomepotential", Wealth);
		}
		/// <summary>
		/// Remainder is the second input here, not the sixth as in ml_incomedistribution. A caller
		/// that passes Wealth, InterestRate and InflationRate in the ml_incomedistribution order
		/// would send InterestRate in Remainder's slot.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomepotential(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray Remainder) {
			return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder);
		}
		/// <summary>
		/// Adds InterestRate as the third input, so it follows Remainder.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomepotential(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate) {
			return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate);
		}
		/// <summary>
		/// Adds InflationRate as the fourth input.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomepotential(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate) {
			return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate);
		}
		/// <summary>
		/// Adds TransitionTaxRate as the fifth input.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomepotential(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate) {
			return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate);
		}
		/// <summary>
		/// The longest ml_incomepotential form sends six inputs, ending with AnnuityTaxRate. It has
		/// no Horizon, Frequency or IsCashFlowBegin inputs.
		/// </summary>
		public MathWorks.MATLAB.NET.Arrays.MWArray ml_incomepotential(MathWorks.MATLAB.NET.Arrays.MWArray Wealth, MathWorks.MATLAB.NET.Arrays.MWArray Remainder, MathWorks.MATLAB.NET.Arrays.MWArray InterestRate, MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, MathWorks.MATLAB.NET.Arrays.MWArray TransitionTaxRate, MathWorks.MATLAB.NET.Arrays.MWArray AnnuityTaxRate) {
			return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate);
		}
	}
}
