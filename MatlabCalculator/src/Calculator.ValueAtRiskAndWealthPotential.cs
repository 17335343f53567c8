using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  #region Class Calculator

  /// <summary>
  /// The Calculator class that wraps the compiled MATLAB functions.
  /// </summary>
  ///
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_validateweights" /> MATLAB function with 8 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="weights">
    /// Input argument #1
    /// </param>
    /// <param name="A">
    /// Input argument #2
    /// </param>
    /// <param name="b">
    /// Input argument #3
    /// </param>
    /// <param name="Aeq">
    /// Input argument #4
    /// </param>
    /// <param name="beq">
    /// Input argument #5
    /// </param>
    /// <param name="lb">
    /// Input argument #6
    /// </param>
    /// <param name="ub">
    /// Input argument #7
    /// </param>
    /// <param name="tol">
    /// Input argument #8
    /// </param>
    ///
    public MWArray[] ml_validateweights(int numArgsOut, MWArray weights, MWArray 
                                        A, MWArray b, MWArray Aeq, MWArray beq, MWArray lb, 
                                        MWArray ub, MWArray tol)
    {
      // The function name string must match the compiled entry point exactly, since dispatch is by
      // name and a typo fails only at run time. Arguments are positional, so swapping A and b or
      // Aeq and beq silently changes the constraint set rather than raising an error.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", weights, A, 
                                  b, Aeq, beq, lb, ub, tol);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_validateweights" /> MATLAB function with a variable number
    /// of input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    /// <param name="argsOut">
    /// Array of MWArray output arguments.
    /// </param>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    ///
    public void ml_validateweights(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                   argsIn)
    {
      // Unlike the other overloads, this form writes its results into argsOut through the ref
      // parameter and returns nothing. The caller passes numArgsOut separately, so argsOut should
      // be read only up to that count.
      mcr.EvaluateFunction("ml_validateweights", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 0 input arguments.
    /// </summary>
    ///
    public MWArray ml_valueatrisk()
    {
      // An empty array is passed rather than nothing, so the MATLAB side sees zero inputs. Any
      // defaults for the inputs are therefore decided inside the compiled function, not here.
      return mcr.EvaluateFunction("ml_valueatrisk", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    ///
    public MWArray ml_valueatrisk(MWArray DollarValue)
    {
      // Only DollarValue is sent, so the MATLAB side receives exactly one input. All later
      // positions are left for it to handle.
      return mcr.EvaluateFunction("ml_valueatrisk", DollarValue);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    ///
    public MWArray ml_valueatrisk(MWArray DollarValue, MWArray PeriodicReturn)
    {
      // Two inputs are sent in fixed order; PeriodicReturn must be second. Passing a risk figure
      // here instead would be accepted and silently misread.
      return mcr.EvaluateFunction("ml_valueatrisk", DollarValue, PeriodicReturn);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    ///
    public MWArray ml_valueatrisk(MWArray DollarValue, MWArray PeriodicReturn, 
                                  MWArray PeriodicRisk)
    {
      // Three positional inputs are sent. Return and risk sit side by side and share a type, so
      // the compiler cannot catch them being swapped.
      return mcr.EvaluateFunction("ml_valueatrisk", DollarValue, PeriodicReturn, 
                                  PeriodicRisk);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 4 input arguments.
    /// </summary>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    /// <param name="Horizon">
    /// Input argument #4
    /// </param>
    ///
    public MWArray ml_valueatrisk(MWArray DollarValue, MWArray PeriodicReturn, 
                                  MWArray PeriodicRisk, MWArray Horizon)
    {
      // Horizon is fourth. Whatever unit the periodic figures use must agree with it, because
      // nothing in this wrapper converts between them.
      return mcr.EvaluateFunction("ml_valueatrisk", DollarValue, PeriodicReturn, 
                                  PeriodicRisk, Horizon);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 5 input arguments.
    /// </summary>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    /// <param name="Horizon">
    /// Input argument #4
    /// </param>
    /// <param name="VaRLevel">
    /// Input argument #5
    /// </param>
    ///
    public MWArray ml_valueatrisk(MWArray DollarValue, MWArray PeriodicReturn, 
                                  MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
    {
      // VaRLevel is the fifth position. It is only reachable once all four earlier inputs are
      // supplied, because arguments cannot be skipped by name.
      return mcr.EvaluateFunction("ml_valueatrisk", DollarValue, PeriodicReturn, 
                                  PeriodicRisk, Horizon, VaRLevel);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 6 input arguments.
    /// </summary>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    /// <param name="Horizon">
    /// Input argument #4
    /// </param>
    /// <param name="VaRLevel">
    /// Input argument #5
    /// </param>
    /// <param name="Weights">
    /// Input argument #6
    /// </param>
    ///
    public MWArray ml_valueatrisk(MWArray DollarValue, MWArray PeriodicReturn, 
                                  MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, 
                                  MWArray Weights)
    {
      // Weights is sixth. Its length presumably must line up with the return and risk inputs, but
      // nothing here checks shapes; any mismatch is reported by the MATLAB side.
      return mcr.EvaluateFunction("ml_valueatrisk", DollarValue, PeriodicReturn, 
                                  PeriodicRisk, Horizon, VaRLevel, Weights);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 7 input arguments.
    /// </summary>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    /// <param name="Horizon">
    /// Input argument #4
    /// </param>
    /// <param name="VaRLevel">
    /// Input argument #5
    /// </param>
    /// <param name="Weights">
    /// Input argument #6
    /// </param>
    /// <param name="is_portfoliolevel">
    /// Input argument #7
    /// </param>
    ///
    public MWArray ml_valueatrisk(MWArray DollarValue, MWArray PeriodicReturn, 
                                  MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, 
                                  MWArray Weights, MWArray is_portfoliolevel)
    {
      // This is the full seven-input call for the single-output form. is_portfoliolevel must be
      // last, and every earlier position must be filled to reach it.
      return mcr.EvaluateFunction("ml_valueatrisk", DollarValue, PeriodicReturn, 
                                  PeriodicRisk, Horizon, VaRLevel, Weights, is_portfoliolevel);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 0 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    public MWArray[] ml_valueatrisk(int numArgsOut)
    {
      // This form returns an array of numArgsOut results instead of a single MWArray. The count
      // requested sets how many outputs the MATLAB side is asked for, so asking for more than it
      // produces fails at run time.
      return mcr.EvaluateFunction(numArgsOut, "ml_valueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    ///
    public MWArray[] ml_valueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // This is the multi-output form with one input. Element zero of the returned array is the
      // first MATLAB output.
      return mcr.EvaluateFunction(numArgsOut, "ml_valueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    ///
    public MWArray[] ml_valueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                    PeriodicReturn)
    {
      // This is the multi-output form with two positional inputs; the ordering matches the
      // single-output overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_valueatrisk", DollarValue, 
                                  PeriodicReturn);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    ///
    public MWArray[] ml_valueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                    PeriodicReturn, MWArray PeriodicRisk)
    {
      // This is the multi-output form with three inputs. Argument order is identical to the
      // single-output version, so callers can switch forms without reordering.
      return mcr.EvaluateFunction(numArgsOut, "ml_valueatrisk", DollarValue, 
                                  PeriodicReturn, PeriodicRisk);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 4 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    /// <param name="Horizon">
    /// Input argument #4
    /// </param>
    ///
    public MWArray[] ml_valueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                    PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      // This is the multi-output form with four inputs, ending at Horizon.
      return mcr.EvaluateFunction(numArgsOut, "ml_valueatrisk", DollarValue, 
                                  PeriodicReturn, PeriodicRisk, Horizon);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 5 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    /// <param name="Horizon">
    /// Input argument #4
    /// </param>
    /// <param name="VaRLevel">
    /// Input argument #5
    /// </param>
    ///
    public MWArray[] ml_valueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                    PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, 
                                    MWArray VaRLevel)
    {
      // This is the multi-output form with five inputs, ending at VaRLevel.
      return mcr.EvaluateFunction(numArgsOut, "ml_valueatrisk", DollarValue, 
                                  PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 6 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    /// <param name="Horizon">
    /// Input argument #4
    /// </param>
    /// <param name="VaRLevel">
    /// Input argument #5
    /// </param>
    /// <param name="Weights">
    /// Input argument #6
    /// </param>
    ///
    public MWArray[] ml_valueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                    PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, 
                                    MWArray VaRLevel, MWArray Weights)
    {
      // This is the multi-output form with six inputs, ending at Weights.
      return mcr.EvaluateFunction(numArgsOut, "ml_valueatrisk", DollarValue, 
                                  PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, 
                                  Weights);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with 7 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="DollarValue">
    /// Input argument #1
    /// </param>
    /// <param name="PeriodicReturn">
    /// Input argument #2
    /// </param>
    /// <param name="PeriodicRisk">
    /// Input argument #3
    /// </param>
    /// <param name="Horizon">
    /// Input argument #4
    /// </param>
    /// <param name="VaRLevel">
    /// Input argument #5
    /// </param>
    /// <param name="Weights">
    /// Input argument #6
    /// </param>
    /// <param name="is_portfoliolevel">
    /// Input argument #7
    /// </param>
    ///
    public MWArray[] ml_valueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                    PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, 
                                    MWArray VaRLevel, MWArray Weights, MWArray is_portfoliolevel)
    {
      // This is the multi-output form with all seven inputs. numArgsOut stays first in the call
      // and is not counted among the MATLAB inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_valueatrisk", DollarValue, 
                                  PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, 
                                  Weights, is_portfoliolevel);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_valueatrisk" /> MATLAB function with a variable number
    /// of input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    /// <param name="argsOut">
    /// Array of MWArray output arguments.
    /// </param>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    ///
    public void ml_valueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                               argsIn)
    {
      // This is the only ml_valueatrisk entry that accepts an argument list built at run time. Use
      // it when the number of inputs is decided by data rather than by which overload is chosen at
      // compile time. Results come back through argsOut, not a return value.
      mcr.EvaluateFunction("ml_valueatrisk", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with 0 input
    /// arguments.
    /// </summary>
    ///
    public MWArray ml_wealthdistribution()
    {
      // Zero inputs are sent. Any behaviour without Wealth is up to the compiled function.
      return mcr.EvaluateFunction("ml_wealthdistribution", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    ///
    public MWArray ml_wealthdistribution(MWArray Wealth)
    {
      // Only Wealth is passed. TargetHorizon and Frequency are left for the MATLAB side to handle.
      return mcr.EvaluateFunction("ml_wealthdistribution", Wealth);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="TargetHorizon">
    /// Input argument #2
    /// </param>
    ///
    public MWArray ml_wealthdistribution(MWArray Wealth, MWArray TargetHorizon)
    {
      // Wealth comes first and TargetHorizon second. Both are MWArray, so an order mistake
      // compiles cleanly.
      return mcr.EvaluateFunction("ml_wealthdistribution", Wealth, TargetHorizon);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="TargetHorizon">
    /// Input argument #2
    /// </param>
    /// <param name="Frequency">
    /// Input argument #3
    /// </param>
    ///
    public MWArray ml_wealthdistribution(MWArray Wealth, MWArray TargetHorizon, 
                                         MWArray Frequency)
    {
      // This is the full three-input call. Frequency must come after TargetHorizon and relate to
      // it in the same unit, because this wrapper does no conversion.
      return mcr.EvaluateFunction("ml_wealthdistribution", Wealth, TargetHorizon, 
                                  Frequency);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with 0 input
    /// arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    public MWArray[] ml_wealthdistribution(int numArgsOut)
    {
      // This is the multi-output form with no inputs, returning numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthdistribution", new 
                                  MWArray[]{});
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    ///
    public MWArray[] ml_wealthdistribution(int numArgsOut, MWArray Wealth)
    {
      // This is the multi-output form with Wealth only.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthdistribution", Wealth);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="TargetHorizon">
    /// Input argument #2
    /// </param>
    ///
    public MWArray[] ml_wealthdistribution(int numArgsOut, MWArray Wealth, MWArray 
                                           TargetHorizon)
    {
      // This is the multi-output form with Wealth and TargetHorizon in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthdistribution", Wealth, 
                                  TargetHorizon);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="TargetHorizon">
    /// Input argument #2
    /// </param>
    /// <param name="Frequency">
    /// Input argument #3
    /// </param>
    ///
    public MWArray[] ml_wealthdistribution(int numArgsOut, MWArray Wealth, MWArray 
                                           TargetHorizon, MWArray Frequency)
    {
      // This is the multi-output form with all three inputs, in the same order as the
      // single-output overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthdistribution", Wealth, 
                                  TargetHorizon, Frequency);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthdistribution" /> MATLAB function with a variable number
    /// of input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    /// <param name="argsOut">
    /// Array of MWArray output arguments.
    /// </param>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    ///
    public void ml_wealthdistribution(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                      argsIn)
    {
      // The variable-argument form fills argsOut by reference. argsIn is forwarded unchanged, so
      // its order must follow Wealth, TargetHorizon, Frequency.
      mcr.EvaluateFunction("ml_wealthdistribution", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 0 input arguments.
    /// </summary>
    ///
    public MWArray ml_wealthpotential()
    {
      // Zero inputs are sent through an empty array.
      return mcr.EvaluateFunction("ml_wealthpotential", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    ///
    public MWArray ml_wealthpotential(MWArray Wealth)
    {
      // Only Wealth is sent.
      return mcr.EvaluateFunction("ml_wealthpotential", Wealth);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="Confidence">
    /// Input argument #2
    /// </param>
    ///
    public MWArray ml_wealthpotential(MWArray Wealth, MWArray Confidence)
    {
      // Confidence is the second input here, unlike ml_wealthdistribution where the second slot is
      // the horizon. Code shared between the two must not reuse argument lists.
      return mcr.EvaluateFunction("ml_wealthpotential", Wealth, Confidence);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="Confidence">
    /// Input argument #2
    /// </param>
    /// <param name="targetHorizon">
    /// Input argument #3
    /// </param>
    ///
    public MWArray ml_wealthpotential(MWArray Wealth, MWArray Confidence, MWArray 
                                      targetHorizon)
    {
      // targetHorizon is third in this function but second in ml_wealthdistribution. Keep the two
      // orderings distinct.
      return mcr.EvaluateFunction("ml_wealthpotential", Wealth, Confidence, targetHorizon);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 4 input arguments.
    /// </summary>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="Confidence">
    /// Input argument #2
    /// </param>
    /// <param name="targetHorizon">
    /// Input argument #3
    /// </param>
    /// <param name="frequency">
    /// Input argument #4
    /// </param>
    ///
    public MWArray ml_wealthpotential(MWArray Wealth, MWArray Confidence, MWArray 
                                      targetHorizon, MWArray frequency)
    {
      // This is the full four-input call, with frequency last.
      return mcr.EvaluateFunction("ml_wealthpotential", Wealth, Confidence, targetHorizon, 
                                  frequency);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 0 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    public MWArray[] ml_wealthpotential(int numArgsOut)
    {
      // This is the multi-output form with no inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthpotential", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    ///
    public MWArray[] ml_wealthpotential(int numArgsOut, MWArray Wealth)
    {
      // This is the multi-output form with Wealth only.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthpotential", Wealth);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="Confidence">
    /// Input argument #2
    /// </param>
    ///
    public MWArray[] ml_wealthpotential(int numArgsOut, MWArray Wealth, MWArray 
                                        Confidence)
    {
      // This is the multi-output form with Wealth and Confidence.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthpotential", Wealth, 
                                  Confidence);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="Confidence">
    /// Input argument #2
    /// </param>
    /// <param name="targetHorizon">
    /// Input argument #3
    /// </param>
    ///
    public MWArray[] ml_wealthpotential(int numArgsOut, MWArray Wealth, MWArray 
                                        Confidence, MWArray targetHorizon)
    {
      // This is the multi-output form with three inputs; targetHorizon is third.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthpotential", Wealth, 
                                  Confidence, targetHorizon);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with 4 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="Wealth">
    /// Input argument #1
    /// </param>
    /// <param name="Confidence">
    /// Input argument #2
    /// </param>
    /// <param name="targetHorizon">
    /// Input argument #3
    /// </param>
    /// <param name="frequency">
    /// Input argument #4
    /// </param>
    ///
    public MWArray[] ml_wealthpotential(int numArgsOut, MWArray Wealth, MWArray 
                                        Confidence, MWArray targetHorizon, MWArray frequency)
    {
      // This is the multi-output form with all four inputs, in the same order as the single-output
      // overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_wealthpotential", Wealth, 
                                  Confidence, targetHorizon, frequency);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_wealthpotential" /> MATLAB function with a variable number
    /// of input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    /// <param name="argsOut">
    /// Array of MWArray output arguments.
    /// </param>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    ///
    public void ml_wealthpotential(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                   argsIn)
    {
      // This variable-argument form writes results into argsOut. argsIn must follow Wealth,
      // Confidence, targetHorizon, frequency.
      mcr.EvaluateFunction("ml_wealthpotential", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with 0 input arguments.
    /// </summary>
    ///
    public MWArray ml_weightsprime()
    {
      // Zero inputs are sent.
      return mcr.EvaluateFunction("ml_weightsprime", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="weights">
    /// Input argument #1
    /// </param>
    ///
    public MWArray ml_weightsprime(MWArray weights)
    {
      // Only weights is sent, so Delta and is_decrement are left to the MATLAB side.
      return mcr.EvaluateFunction("ml_weightsprime", weights);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="weights">
    /// Input argument #1
    /// </param>
    /// <param name="Delta">
    /// Input argument #2
    /// </param>
    ///
    public MWArray ml_weightsprime(MWArray weights, MWArray Delta)
    {
      // Delta follows weights. Whether it is added or subtracted is governed by the third input
      // when that input is given.
      return mcr.EvaluateFunction("ml_weightsprime", weights, Delta);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="weights">
    /// Input argument #1
    /// </param>
    /// <param name="Delta">
    /// Input argument #2
    /// </param>
    /// <param name="is_decrement">
    /// Input argument #3
    /// </param>
    ///
    public MWArray ml_weightsprime(MWArray weights, MWArray Delta, MWArray 
                              is_decrement)
    {
      // is_decrement is the third input and is passed through as an MWArray. Whatever flag value
      // the caller builds reaches MATLAB unchanged.
      return mcr.EvaluateFunction("ml_weightsprime", weights, Delta, is_decrement);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with 0 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    public MWArray[] ml_weightsprime(int numArgsOut)
    {
      // This is the multi-output form with no inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_weightsprime", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="weights">
    /// Input argument #1
    /// </param>
    ///
    public MWArray[] ml_weightsprime(int numArgsOut, MWArray weights)
    {
      // This is the multi-output form with weights only.
      return mcr.EvaluateFunction(numArgsOut, "ml_weightsprime", weights);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="weights">
    /// Input argument #1
    /// </param>
    /// <param name="Delta">
    /// Input argument #2
    /// </param>
    ///
    public MWArray[] ml_weightsprime(int numArgsOut, MWArray weights, MWArray Delta)
    {
      // This is the multi-output form with weights and Delta.
      return mcr.EvaluateFunction(numArgsOut, "ml_weightsprime", weights, Delta);
    }


    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="weights">
    /// Input argument #1
    /// </param>
    /// <param name="Delta">
    /// Input argument #2
    /// </param>
    /// <param name="is_decrement">
    /// Input argument #3
    /// </param>
    ///
    public MWArray[] ml_weightsprime(int numArgsOut, MWArray weights, MWArray 
                                     Delta, MWArray is_decrement)
    {
      // This is the multi-output form with all three inputs, in the same order as the
      // single-output overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_weightsprime", weights, Delta, 
                                  is_decrement);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_weightsprime" /> MATLAB function with a variable number
    /// of input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    /// <param name="argsOut">
    /// Array of MWArray output arguments.
    /// </param>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    ///
    public void ml_weightsprime(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                argsIn)
    {
      // This variable-argument form fills argsOut by reference, with argsIn forwarded as given.
      mcr.EvaluateFunction("ml_weightsprime", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_xlswrite" /> MATLAB function with 0 input arguments.
    /// </summary>
    ///
    public MWArray ml_xlswrite()
    {
      // Zero inputs are sent. Unlike the other routines, ml_xlswrite has no multi-output or
      // variable-argument overload here, so only a single result can be obtained.
      return mcr.EvaluateFunction("ml_xlswrite", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_xlswrite" /> MATLAB function with 1 input argument.
    /// </summary>
    ///
    /// <param name="Excel">
    /// Input argument #1
    /// </param>
    ///
    public MWArray ml_xlswrite(MWArray Excel)
    {
      // Only Excel is passed.
      return mcr.EvaluateFunction("ml_xlswrite", Excel);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_xlswrite" /> MATLAB function with 2 input arguments.
    /// </summary>
    ///
    /// <param name="Excel">
    /// Input argument #1
    /// </param>
    /// <param name="file">
    /// Input argument #2
    /// </param>
    ///
    public MWArray ml_xlswrite(MWArray Excel, MWArray file)
    {
      // Excel comes first, then file. Both are MWArray, so swapping them still compiles.
      return mcr.EvaluateFunction("ml_xlswrite", Excel, file);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_xlswrite" /> MATLAB function with 3 input arguments.
    /// </summary>
    ///
    /// <param name="Excel">
    /// Input argument #1
    /// </param>
    /// <param name="file">
    /// Input argument #2
    /// </param>
    /// <param name="data">
    /// Input argument #3
    /// </param>
    ///
    public MWArray ml_xlswrite(MWArray Excel, MWArray file, MWArray data)
    {
      // This is the full three-input call, with data last. Only one output is requested, so any
      // further results from the MATLAB side are not available through this wrapper.
      return mcr.EvaluateFunction("ml_xlswrite", Excel, file, data);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="ml_yahoofetch" /> MATLAB function with 4 input arguments.
    /// </summary>
    ///
    /// <param name="numArgsOut">
    /// The number of output arguments to return.
    /// </param>
    ///
    /// <param name="ticker">
    /// Input argument #1
    /// </param>
    /// <param name="dateStart">
    /// Input argument #2
    /// </param>
    /// <param name="dateEnd">
    /// Input argument #3
    /// </param>
    /// <param name="period">
    /// Input argument #4
    /// </param>
    ///
    public MWArray[] ml_yahoofetch(int numArgsOut, MWArray ticker, MWArray dateStart,
                                   MWArray dateEnd, MWArray period)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_yahoofetch", ticker, dateStart,
                                  dateEnd, period);
    }
    #endregion Methods
  }

  #endregion Class Calculator
}
