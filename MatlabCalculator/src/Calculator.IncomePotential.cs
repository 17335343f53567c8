#region Using directives

using System;

using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

#endregion

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  ///   Calculator.cs
  /// deployed from:
  ///   E:\Matlab\MyFunctions\FudgeFactorCalculator\Calculator.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Exec methods

    /// <summary>
    /// Provides a single output, 7-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incomepotential(MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence)
    {
       // Arguments are matched by position, not by name. Swapping two rates here (for example
       // InterestRate and InflationRate) would compile fine and silently give a different result.
       // The function is looked up by the string name, so a typo only fails at run time, inside
       // the evaluation call.
       return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence);
    }
    /// <summary>
    /// Provides a single output, 8-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incomepotential(MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence, MWArray Horizon)
    {
       // Horizon is appended as the eighth positional argument. Every longer overload keeps the
       // first seven arguments in the same order and only adds to the end.
       return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence, Horizon);
    }
    /// <summary>
    /// Provides a single output, 9-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incomepotential(MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence, MWArray Horizon, MWArray TargetHorizon)
    {
       // TargetHorizon must follow Horizon. Leaving it out, as the shorter overloads do, leaves
       // the value to the M-function rather than to this class.
       return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence, Horizon, TargetHorizon);
    }
    /// <summary>
    /// Provides a single output, 10-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incomepotential(MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence, MWArray Horizon, MWArray TargetHorizon, MWArray Frequency)
    {
       // Frequency is the tenth input. Passing it while dropping TargetHorizon is not possible
       // through these overloads, because each one only adds one argument to the end.
       return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence, Horizon, TargetHorizon, Frequency);
    }
    /// <summary>
    /// Provides a single output, 11-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incomepotential(MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence, MWArray Horizon, MWArray TargetHorizon, MWArray Frequency, MWArray IsCashFlowBegin)
    {
       // IsCashFlowBegin is the last input and the longest single-output form. Fewer than seven
       // inputs have no single-output overload here, so shorter calls have to go through the
       // numArgsOut forms.
       return mcr.EvaluateFunction("ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence, Horizon, TargetHorizon, Frequency, IsCashFlowBegin);
    }

    /// <summary>
    /// Provides a multiple output Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut)
    {
      // The empty MWArray array means no inputs are passed, so the M-function runs with only its
      // own defaults. It is not the same as passing one empty array. numArgsOut still sets how
      // many results come back.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", new MWArray[]{});
    }
    /// <summary>
    /// Provides a multiple output, 1-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth)
    {
      // numArgsOut sets the length of the returned array. Asking for more results than the
      // M-function produces makes the evaluation call fail rather than return nulls.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth);
    }
    /// <summary>
    /// Provides a multiple output, 2-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder)
    {
      // Same positional order as the single-output overloads. Only Wealth and Remainder are
      // passed, and the rest are left to the M-function.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder);
    }
    /// <summary>
    /// Provides a multiple output, 3-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate)
    {
      // InterestRate is the third positional input. The order must stay aligned with the
      // M-function's signature.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate);
    }
    /// <summary>
    /// Provides a multiple output, 4-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate)
    {
      // InflationRate follows InterestRate. Keep this order in step with every other overload of
      // this name.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate);
    }
    /// <summary>
    /// Provides a multiple output, 5-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate)
    {
      // TransitionTaxRate is fifth and comes before AnnuityTaxRate in every overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate);
    }
    /// <summary>
    /// Provides a multiple output, 6-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate)
    {
      // Six inputs, with the confidence level and everything after it left out.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate);
    }
    /// <summary>
    /// Provides a multiple output, 7-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence)
    {
      // This matches the shortest single-output overload, except that more than one result can be
      // requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence);
    }
    /// <summary>
    /// Provides a multiple output, 8-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence, MWArray Horizon)
    {
      // Horizon is eighth, as in the single-output form.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence, Horizon);
    }
    /// <summary>
    /// Provides a multiple output, 9-input Nargoutchk interface to the Ml_incomepotential
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence, MWArray Horizon, MWArray TargetHorizon)
    {
      // TargetHorizon is ninth.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence, Horizon, TargetHorizon);
    }
    /// <summary>
    /// Provides a multiple output, 10-input Nargoutchk interface to the
    /// Ml_incomepotential M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence, MWArray Horizon, MWArray TargetHorizon, MWArray Frequency)
    {
      // Frequency is tenth.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence, Horizon, TargetHorizon, Frequency);
    }
    /// <summary>
    /// Provides a multiple output, 11-input Nargoutchk interface to the
    /// Ml_incomepotential M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incomepotential(int numArgsOut, MWArray Wealth, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Confidence, MWArray Horizon, MWArray TargetHorizon, MWArray Frequency, MWArray IsCashFlowBegin)
    {
      // All eleven inputs in the fixed order. Any change to the M-function's parameter list has to
      // be repeated in every overload, because nothing here checks the names.
      return mcr.EvaluateFunction(numArgsOut, "ml_incomepotential", Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Confidence, Horizon, TargetHorizon, Frequency, IsCashFlowBegin);
    }

    /// <summary>
    /// Provides the standard interface to the Ml_incomepotential M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments (i.e., nargout) to
    /// return from the M-function; must be â‰? 0</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <remarks>This function is useful when the number of arguments passed to or
    /// returned from the MATLAB function is unknown at compile time.
    /// </remarks>
    public void ml_incomepotential(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This is the only overload that takes its inputs as an array, so any argument count can be
      // passed without a matching C# signature. The results come back through argsOut rather than
      // a return value. Note that here the function name comes before numArgsOut, while the other
      // multiple-output overloads put numArgsOut first.
      mcr.EvaluateFunction("ml_incomepotential", numArgsOut, ref argsOut, argsIn);
    }
    #endregion

    #region Methods

    /// <summary>
    /// Provides a single output, 0-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk()
    {
      // Passing an empty MWArray array calls the function with no inputs at all. Whatever the
      // M-function does when its arguments are missing decides the result; this wrapper adds no
      // defaults of its own.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", new MWArray[]{});
    }
    /// <summary>
    /// Provides a single output, 1-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue)
    {
      // DollarValue is always the first positional input for this function.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue);
    }
    /// <summary>
    /// Provides a single output, 2-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns)
    {
      // PeriodicReturns is second. The call is dispatched by name, so the string must match the
      // deployed function exactly.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns);
    }
    /// <summary>
    /// Provides a single output, 3-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks)
    {
      // PeriodicRisks is third and must line up element for element with PeriodicReturns as the
      // M-function expects. This wrapper does not check the sizes.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks);
    }
    /// <summary>
    /// Provides a single output, 4-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights)
    {
      // Weights is fourth. The arrays are passed through unchanged, so any size mismatch is
      // reported by the M-function, not here.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights);
    }
    /// <summary>
    /// Provides a single output, 5-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation)
    {
      // Correlation is fifth and comes after Weights.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation);
    }
    /// <summary>
    /// Provides a single output, 6-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon)
    {
      // Horizon is sixth here, unlike the income function, where it is eighth. The two functions
      // do not share a parameter order.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon);
    }
    /// <summary>
    /// Provides a single output, 7-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon, MWArray VaRLevel)
    {
      // VaRLevel is seventh.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon, VaRLevel);
    }
    /// <summary>
    /// Provides a single output, 8-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon, MWArray VaRLevel, MWArray Delta)
    {
      // Delta is eighth.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon, VaRLevel, Delta);
    }
    /// <summary>
    /// Provides a single output, 9-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray ml_incrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon, MWArray VaRLevel, MWArray Delta, MWArray AssetTypeIndicator)
    {
      // AssetTypeIndicator is the ninth and last input this class exposes for the function.
      return mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon, VaRLevel, Delta, AssetTypeIndicator);
    }

    /// <summary>
    /// Provides a multiple output Nargoutchk interface to the Ml_incrementalcontinuousvalueatrisk
    /// M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut)
    {
      // As with the zero-input income call, the empty array passes no inputs, and numArgsOut alone
      // decides the length of the returned array.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", new MWArray[]{});
    }
    /// <summary>
    /// Provides a multiple output, 1-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // Multiple-output forms of this function stop at four inputs. To request several results
      // with more inputs, use a call that takes its inputs as an array, as the income function's
      // last overload does.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue);
    }
    /// <summary>
    /// Provides a multiple output, 2-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns)
    {
      // Two inputs are passed, and numArgsOut sets how many results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns);
    }
    /// <summary>
    /// Provides a multiple output, 3-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks)
    {
      // Three inputs are passed, in the same order as the single-output overloads.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks);
    }
    /// <summary>
    /// Provides a multiple output, 4-input Nargoutchk interface to the
    /// Ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments to return in retval; must be â‰? 0.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights)
    {
      // Four inputs, the longest multiple-output form offered for this function.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights);
    }
    #endregion
  }
}
