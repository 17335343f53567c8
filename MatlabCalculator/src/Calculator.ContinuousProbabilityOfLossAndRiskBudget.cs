using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  public partial class Calculator : IDisposable
  {
    #region Public Methods

    /// <summary>
    /// Provides a single output, 6-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_conditionalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights)
    {
      // Inputs reach the compiled function by position, not by name. Reordering these arguments
      // would silently change the meaning of each value without any compile error, since every
      // parameter has the same MWArray type. For ml_conditionalvalueatrisk, Weights is always
      // sixth, after VaRLevel.
      return mcr.EvaluateFunction("ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights);
    }
    
    /// <summary>
    /// Provides a single output, 7-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_conditionalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights, MWArray is_portfoliolevel)
    {
      // This is the only single-output form that passes is_portfoliolevel. It must stay last,
      // because the shorter overload stops after Weights and the function sees one fewer input.
      // Dropping it is how a caller falls back to whatever behaviour the function uses when the
      // input is absent.
      return mcr.EvaluateFunction("ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights, is_portfoliolevel);
    }
    
    /// <summary>
    /// Provides a variable number of output, 0-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_conditionalvalueatrisk(int numArgsOut)
    {
      // The empty array is passed on purpose so that this call resolves to the overload taking a
      // count, a name and an input array. The function then receives no inputs and must rely on
      // its own defaults for every parameter. Callers get back an array whose length is the
      // requested numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_conditionalvalueatrisk", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a variable number of output, 1-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_conditionalvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // numArgsOut decides how many results the function computes and returns. Asking for more
      // outputs than the function defines makes the runtime call fail. The returned array has
      // exactly numArgsOut entries.
      return mcr.EvaluateFunction(numArgsOut, "ml_conditionalvalueatrisk", DollarValue);
    }
    
    /// <summary>
    /// Provides a variable number of output, 2-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_conditionalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn)
    {
      // The second input is PeriodicReturn; the function's own order is kept.
      return mcr.EvaluateFunction(numArgsOut, "ml_conditionalvalueatrisk", DollarValue, PeriodicReturn);
    }
    
    /// <summary>
    /// Provides a variable number of output, 3-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_conditionalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk);
    }
    
    /// <summary>
    /// Provides a variable number of output, 4-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_conditionalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon);
    }
    
    /// <summary>
    /// Provides a variable number of output, 5-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_conditionalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);
    }
    
    /// <summary>
    /// Provides a variable number of output, 6-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_conditionalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights)
    {
      // Weights is the sixth input, placed after VaRLevel. Requesting a count of outputs does not
      // change the input order.
      return mcr.EvaluateFunction(numArgsOut, "ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights);
    }
    
    /// <summary>
    /// Provides a variable number of output, 7-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_conditionalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights, MWArray is_portfoliolevel)
    {
      // This is the longest positional list for this function. is_portfoliolevel is the seventh
      // input and comes after Weights. With numArgsOut set to 1, the result matches the 7-input
      // single-output overload, wrapped in an array.
      return mcr.EvaluateFunction(numArgsOut, "ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights, is_portfoliolevel);
    }
    
    /// <summary>
    /// Provides the standard interface to the ml_conditionalvalueatrisk MATLAB function.
    ///  The first argument is used to specify the number of outputs.
    /// </summary>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    ///
    public void ml_conditionalvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Unlike the other overloads, the results are written into the argsOut array the caller
      // supplies. The name comes first here and the count second, which is the reverse of the
      // returning overloads. argsIn is forwarded as given, so its element order must match the
      // parameter order of the compiled function.
      mcr.EvaluateFunction("ml_conditionalvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousprobabilityofloss()
    {
      // No inputs are forwarded, so every parameter takes the compiled function's own default.
      // Only the first output is returned; any further outputs the function produces are not
      // available through this overload.
      return mcr.EvaluateFunction("ml_continuousprobabilityofloss");
    }
    
    /// <summary>
    /// Provides a single output, 1-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousprobabilityofloss(MWArray PeriodicReturn)
    {
      return mcr.EvaluateFunction("ml_continuousprobabilityofloss", PeriodicReturn);
    }
    
    /// <summary>
    /// Provides a single output, 2-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousprobabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk)
    {
      // Inputs stop after PeriodicRisk, so Horizon and everything after it are left to the
      // function's defaults.
      return mcr.EvaluateFunction("ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk);
    }
    
    /// <summary>
    /// Provides a single output, 3-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousprobabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      return mcr.EvaluateFunction("ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk, Horizon);
    }
    
    /// <summary>
    /// Provides a single output, 4-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousprobabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray L)
    {
      // This function takes no DollarValue, so PeriodicReturn is its first input. L is fourth,
      // between Horizon and Weights, which shifts Weights one place earlier than in
      // ml_conditionalvalueatrisk. For example, Weights is the fifth input here but the sixth
      // there.
      return mcr.EvaluateFunction("ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L);
    }
    
    /// <summary>
    /// Provides a single output, 5-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousprobabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray L, MWArray Weights)
    {
      return mcr.EvaluateFunction("ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L, Weights);
    }
    
    /// <summary>
    /// Provides a single output, 6-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousprobabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray L, MWArray Weights, MWArray is_portfoliolevel)
    {
      // Every input is passed here. Omitting trailing inputs in the shorter overloads is the only
      // way to leave them to the function's defaults, since there is no way to skip a middle one.
      return mcr.EvaluateFunction("ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L, Weights, is_portfoliolevel);
    }
    
    /// <summary>
    /// Provides a variable number of output, 0-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousprobabilityofloss(int numArgsOut)
    {
      // The empty input array is what gives this overload its zero-input meaning. Passing null
      // instead would not be the same call shape.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousprobabilityofloss", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a variable number of output, 1-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousprobabilityofloss(int numArgsOut, MWArray PeriodicReturn)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousprobabilityofloss", PeriodicReturn);
    }
    
    /// <summary>
    /// Provides a variable number of output, 2-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousprobabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk)
    {
      // PeriodicReturn comes first because this function has no DollarValue input.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk);
    }
    
    /// <summary>
    /// Provides a variable number of output, 3-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousprobabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk, Horizon);
    }
    
    /// <summary>
    /// Provides a variable number of output, 4-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousprobabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray L)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L);
    }
    
    /// <summary>
    /// Provides a variable number of output, 5-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousprobabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray L, MWArray Weights)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L, Weights);
    }
    
    /// <summary>
    /// Provides a variable number of output, 6-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousprobabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray L, MWArray Weights, MWArray is_portfoliolevel)
    {
      // is_portfoliolevel is the sixth input here but the seventh for ml_conditionalvalueatrisk,
      // because this function has no DollarValue.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousprobabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L, Weights, is_portfoliolevel);
    }
    
    /// <summary>
    /// Provides the standard interface to the ml_continuousprobabilityofloss MATLAB function.
    ///  The first argument is used to specify the number of outputs.
    /// </summary>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    ///
    public void ml_continuousprobabilityofloss(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Results are written into the caller's argsOut rather than returned. argsIn must follow
      // this function's own order: PeriodicReturn, PeriodicRisk, Horizon, L, Weights,
      // is_portfoliolevel.
      mcr.EvaluateFunction("ml_continuousprobabilityofloss", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousriskbudget()
    {
      // No inputs are forwarded; the result depends entirely on the compiled function's defaults.
      // Use the overload taking numArgsOut to obtain more than the first output.
      return mcr.EvaluateFunction("ml_continuousriskbudget");
    }
    
    /// <summary>
    /// Provides a single output, 1-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousriskbudget(MWArray DollarValue)
    {
      // DollarValue is passed alone, and Weights is not sent. Both this function and
      // ml_conditionalvalueatrisk take DollarValue first, but their second inputs differ.
      return mcr.EvaluateFunction("ml_continuousriskbudget", DollarValue);
    }
    
    /// <summary>
    /// Provides a single output, 2-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousriskbudget(MWArray DollarValue, MWArray Weights)
    {
      // The argument order differs from ml_conditionalvalueatrisk: here Weights comes second,
      // directly after DollarValue, and before PeriodicReturn. Code that builds inputs for several
      // of these functions from one shared list must reorder them per function.
      return mcr.EvaluateFunction("ml_continuousriskbudget", DollarValue, Weights);
    }
    
    /// <summary>
    /// Provides a single output, 3-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousriskbudget(MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn)
    {
      return mcr.EvaluateFunction("ml_continuousriskbudget", DollarValue, Weights, PeriodicReturn);
    }
    
    /// <summary>
    /// Provides a single output, 4-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousriskbudget(MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, MWArray PeriodicRisk)
    {
      return mcr.EvaluateFunction("ml_continuousriskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk);
    }
    
    /// <summary>
    /// Provides a single output, 5-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousriskbudget(MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      return mcr.EvaluateFunction("ml_continuousriskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk, Horizon);
    }
    
    /// <summary>
    /// Provides a single output, 6-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousriskbudget(MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
    {
      // VaRLevel is the last of six inputs here. In ml_conditionalvalueatrisk, by contrast, it is
      // fifth and precedes Weights.
      return mcr.EvaluateFunction("ml_continuousriskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);
    }
    
    /// <summary>
    /// Provides a variable number of output, 0-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousriskbudget(int numArgsOut)
    {
      // The empty array selects the zero-input form. The requested count still controls how many
      // results the function produces.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousriskbudget", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a variable number of output, 1-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousriskbudget(int numArgsOut, MWArray DollarValue)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousriskbudget", DollarValue);
    }
    
    /// <summary>
    /// Provides a variable number of output, 2-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights)
    {
      // The second input is Weights, not PeriodicReturn as in ml_conditionalvalueatrisk.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousriskbudget", DollarValue, Weights);
    }
    
    /// <summary>
    /// Provides a variable number of output, 3-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousriskbudget", DollarValue, Weights, PeriodicReturn);
    }
    
    /// <summary>
    /// Provides a variable number of output, 4-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, MWArray PeriodicRisk)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousriskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk);
    }
    
    /// <summary>
    /// Provides a variable number of output, 5-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousriskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk, Horizon);
    }
    
    /// <summary>
    /// Provides a variable number of output, 6-input wrapper method.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_continuousriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
    {
      // This is the longest input list exposed for this function. No is_portfoliolevel is passed,
      // unlike the other two functions with long input lists.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousriskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);
    }
    
    /// <summary>
    /// Provides the standard interface to the ml_continuousriskbudget MATLAB function.
    ///  The first argument is used to specify the number of outputs.
    /// </summary>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    ///
    public void ml_continuousriskbudget(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn must follow the order DollarValue, Weights, PeriodicReturn, PeriodicRisk, Horizon,
      // VaRLevel. argsOut receives the numArgsOut results.
      mcr.EvaluateFunction("ml_continuousriskbudget", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousvalueatrisk()
    {
      // No inputs are forwarded, and only the first output comes back. The string must match the
      // compiled function name exactly, or the call fails at run time rather than at compile time.
      return mcr.EvaluateFunction("ml_continuousvalueatrisk");
    }
    
    /// <summary>
    /// Provides a single output, 1-input wrapper method.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_continuousvalueatrisk(MWArray DollarValue)
    {
      // Only DollarValue is forwarded. Every later input is omitted, not passed as empty, so the
      // function sees a single argument.
      return mcr.EvaluateFunction("ml_continuousvalueatrisk", DollarValue);
    }
    #endregion // Public Methods
  }
}
