using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a means of calling the MATLAB code.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Public Methods

    /// <summary>
    /// Provides the standard output, 1-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filePath">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_load(int numArgsOut, MWArray filePath)
    {
      // ml_load has only the array-returning and N-input forms. There is no single-output
      // overload, so callers always state how many outputs they want and index into the returned
      // array.
      return mcr.EvaluateFunction(numArgsOut, "ml_load", filePath);
    }


    /// <summary>
    /// Provides the standard output, N-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// 
    public void ml_load(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // In this N-input form the function name comes first and the output count second, the
      // reverse of the array-returning overloads. The call fills argsOut through the ref parameter
      // rather than returning it. argsIn is forwarded as one array, so its element order is the
      // positional order the compiled function receives.
      mcr.EvaluateFunction("ml_load", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Disp method.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_loadfrommat()
    {
      // An explicitly empty input array is passed so that the compiled function runs with no
      // inputs. Any defaults then come from the compiled code, not from this wrapper.
      return mcr.EvaluateFunction("ml_loadfrommat", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Disp method.
    /// </summary>
    /// <param name="path_str">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_loadfrommat(MWArray path_str)
    {
      // Only path_str is passed, so the compiled function sees one input. variable_name is left
      // for the compiled code to default.
      return mcr.EvaluateFunction("ml_loadfrommat", path_str);
    }


    /// <summary>
    /// Provides a single output, 2-input Disp method.
    /// </summary>
    /// <param name="path_str">Input argument #1</param>
    /// <param name="variable_name">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_loadfrommat(MWArray path_str, MWArray variable_name)
    {
      // path_str and variable_name are passed in this order. Reversing them would send the
      // variable name where the path is expected.
      return mcr.EvaluateFunction("ml_loadfrommat", path_str, variable_name);
    }


    /// <summary>
    /// Provides the standard output, 0-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_loadfrommat(int numArgsOut)
    {
      // numArgsOut comes before the function name in this overload. The returned array is expected
      // to hold that many outputs, so asking for more than the compiled function produces is
      // decided by the runtime, not here.
      return mcr.EvaluateFunction(numArgsOut, "ml_loadfrommat", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard output, 1-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="path_str">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_loadfrommat(int numArgsOut, MWArray path_str)
    {
      // This has the same single input as the one-argument single-output form, but returns
      // numArgsOut results as an array.
      return mcr.EvaluateFunction(numArgsOut, "ml_loadfrommat", path_str);
    }


    /// <summary>
    /// Provides the standard output, 2-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="path_str">Input argument #1</param>
    /// <param name="variable_name">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_loadfrommat(int numArgsOut, MWArray path_str, MWArray variable_name)
    {
      // This is the two-input array form. Argument order is path_str, then variable_name, as in
      // the single-output overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_loadfrommat", path_str, variable_name);
    }


    /// <summary>
    /// Provides the standard output, N-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// 
    public void ml_loadfrommat(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This is the N-input form for ml_loadfrommat. The name string must match the compiled
      // function exactly, since the runtime looks it up by that text.
      mcr.EvaluateFunction("ml_loadfrommat", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Disp method.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_lowFrequencyReturns()
    {
      // Zero inputs are passed, so every parameter of ml_lowFrequencyReturns takes the value the
      // compiled code chooses when it is omitted.
      return mcr.EvaluateFunction("ml_lowFrequencyReturns", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Disp method.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_lowFrequencyReturns(MWArray Returns)
    {
      // Only Returns is supplied. frequency and lowFrequency are not passed at all, rather than
      // passed as empty arrays, so the compiled function receives one input.
      return mcr.EvaluateFunction("ml_lowFrequencyReturns", Returns);
    }


    /// <summary>
    /// Provides a single output, 2-input Disp method.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_lowFrequencyReturns(MWArray Returns, MWArray frequency)
    {
      // Returns comes first, then frequency. Omitting trailing arguments is the only way to drop
      // one; a middle argument cannot be skipped with these overloads.
      return mcr.EvaluateFunction("ml_lowFrequencyReturns", Returns, frequency);
    }


    /// <summary>
    /// Provides a single output, 3-input Disp method.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="lowFrequency">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_lowFrequencyReturns(MWArray Returns, MWArray frequency, MWArray lowFrequency)
    {
      // This is the full positional call for low-frequency returns. The order is Returns,
      // frequency, lowFrequency and must stay aligned with the compiled signature.
      return mcr.EvaluateFunction("ml_lowFrequencyReturns", Returns, frequency, lowFrequency);
    }


    /// <summary>
    /// Provides the standard output, 0-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_lowFrequencyReturns(int numArgsOut)
    {
      // This is the array-returning form with no inputs. numArgsOut sets how many results come
      // back.
      return mcr.EvaluateFunction(numArgsOut, "ml_lowFrequencyReturns", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard output, 1-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_lowFrequencyReturns(int numArgsOut, MWArray Returns)
    {
      // This is the array form with Returns only. The remaining inputs are left to the compiled
      // function.
      return mcr.EvaluateFunction(numArgsOut, "ml_lowFrequencyReturns", Returns);
    }


    /// <summary>
    /// Provides the standard output, 2-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_lowFrequencyReturns(int numArgsOut, MWArray Returns, MWArray frequency)
    {
      // This is the array form with Returns and frequency, in that positional order.
      return mcr.EvaluateFunction(numArgsOut, "ml_lowFrequencyReturns", Returns, frequency);
    }


    /// <summary>
    /// Provides the standard output, 3-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="lowFrequency">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_lowFrequencyReturns(int numArgsOut, MWArray Returns, MWArray frequency, MWArray lowFrequency)
    {
      // This is the array form with all three inputs. It shares its argument order with the
      // single-output overload above.
      return mcr.EvaluateFunction(numArgsOut, "ml_lowFrequencyReturns", Returns, frequency, lowFrequency);
    }


    /// <summary>
    /// Provides the standard output, N-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// 
    public void ml_lowFrequencyReturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This is the N-input form. The name comes first, and argsOut is filled by reference rather
      // than returned.
      mcr.EvaluateFunction("ml_lowFrequencyReturns", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Disp method.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_lowFrequencyRisk()
    {
      // ml_lowFrequencyRisk takes the same three positional inputs as ml_lowFrequencyReturns. Here
      // none are passed.
      return mcr.EvaluateFunction("ml_lowFrequencyRisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Disp method.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_lowFrequencyRisk(MWArray Returns)
    {
      // Only Returns is passed, so the compiled function sees one input.
      return mcr.EvaluateFunction("ml_lowFrequencyRisk", Returns);
    }


    /// <summary>
    /// Provides a single output, 2-input Disp method.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_lowFrequencyRisk(MWArray Returns, MWArray frequency)
    {
      // Returns, then frequency. lowFrequency is omitted and not sent as an empty value.
      return mcr.EvaluateFunction("ml_lowFrequencyRisk", Returns, frequency);
    }


    /// <summary>
    /// Provides a single output, 3-input Disp method.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="lowFrequency">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_lowFrequencyRisk(MWArray Returns, MWArray frequency, MWArray lowFrequency)
    {
      // This is the full positional call. Its order matches the ml_lowFrequencyReturns overloads,
      // so the two routines take their inputs interchangeably by position.
      return mcr.EvaluateFunction("ml_lowFrequencyRisk", Returns, frequency, lowFrequency);
    }


    /// <summary>
    /// Provides the standard output, 0-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_lowFrequencyRisk(int numArgsOut)
    {
      // This is the array-returning form with no inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_lowFrequencyRisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard output, 1-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_lowFrequencyRisk(int numArgsOut, MWArray Returns)
    {
      // This is the array form with Returns only.
      return mcr.EvaluateFunction(numArgsOut, "ml_lowFrequencyRisk", Returns);
    }


    /// <summary>
    /// Provides the standard output, 2-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_lowFrequencyRisk(int numArgsOut, MWArray Returns, MWArray frequency)
    {
      // This is the array form with Returns and frequency.
      return mcr.EvaluateFunction(numArgsOut, "ml_lowFrequencyRisk", Returns, frequency);
    }


    /// <summary>
    /// Provides the standard output, 3-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="lowFrequency">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_lowFrequencyRisk(int numArgsOut, MWArray Returns, MWArray frequency, MWArray lowFrequency)
    {
      // This is the array form with all three inputs, in the same order as the single-output call.
      return mcr.EvaluateFunction(numArgsOut, "ml_lowFrequencyRisk", Returns, frequency, lowFrequency);
    }


    /// <summary>
    /// Provides the standard output, N-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// 
    public void ml_lowFrequencyRisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This is the N-input form. argsOut is replaced through the ref parameter, and argsIn order
      // is positional.
      mcr.EvaluateFunction("ml_lowFrequencyRisk", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Disp method.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalcontinuousvalueatrisk()
    {
      // This calls ml_marginalcontinuousvalueatrisk with no inputs. All seven parameters are left
      // to the compiled function.
      return mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalcontinuousvalueatrisk(MWArray DollarValue)
    {
      // Only DollarValue is passed. Each shorter overload drops inputs from the end, so
      // DollarValue is always first.
      return mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns)
    {
      // DollarValue and PeriodicReturns are passed. PeriodicRisks and later inputs are omitted.
      return mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns);
    }


    /// <summary>
    /// Provides a single output, 3-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks)
    {
      // The first three inputs are passed. Weights onward are left out.
      return mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks);
    }


    /// <summary>
    /// Provides a single output, 4-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights)
    {
      // Four inputs are passed, ending with Weights.
      return mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights);
    }


    /// <summary>
    /// Provides a single output, 5-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation)
    {
      // Five inputs are passed, ending with Correlation.
      return mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation);
    }


    /// <summary>
    /// Provides a single output, 6-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <param name="Horizon">Input argument #6</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon)
    {
      // Six inputs are passed. VaRLevel is the only one omitted.
      return mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon);
    }


    /// <summary>
    /// Provides a single output, 7-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <param name="Horizon">Input argument #6</param>
    /// <param name="VaRLevel">Input argument #7</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon, MWArray VaRLevel)
    {
      // This is the single-output counterpart of the seven-input call. It returns one MWArray
      // rather than an array, so any further outputs the compiled function can produce are not
      // requested.
      return mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon, VaRLevel);
    }


    /// <summary>
    /// Provides the standard output, 0-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_marginalcontinuousvalueatrisk(int numArgsOut)
    {
      // This is the array-returning form with no inputs. numArgsOut chooses the result count.
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalcontinuousvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard output, 1-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_marginalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // This is the array form with DollarValue only.
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalcontinuousvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides the standard output, 2-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_marginalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns)
    {
      // This is the array form with DollarValue and PeriodicReturns.
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns);
    }


    /// <summary>
    /// Provides the standard output, 3-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_marginalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks)
    {
      // This is the array form with three inputs, ending with PeriodicRisks.
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks);
    }


    /// <summary>
    /// Provides the standard output, 4-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_marginalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights)
    {
      // This is the array form with four inputs, ending with Weights.
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights);
    }


    /// <summary>
    /// Provides the standard output, 5-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_marginalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation)
    {
      // This is the array form with five inputs, ending with Correlation.
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation);
    }


    /// <summary>
    /// Provides the standard output, 6-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <param name="Horizon">Input argument #6</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_marginalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon)
    {
      // This is the array form with six inputs, omitting VaRLevel.
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon);
    }


    /// <summary>
    /// Provides the standard output, 7-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <param name="Horizon">Input argument #6</param>
    /// <param name="VaRLevel">Input argument #7</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray[] ml_marginalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon, MWArray VaRLevel)
    {
      // This is the fullest positional call and passes all seven inputs. The argument order must
      // match the compiled function's parameter order exactly, because values are matched by
      // position, not by the C# parameter names. Swapping Horizon and VaRLevel here would hand
      // each value to the other's slot without any compile-time error, since both are MWArray.
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalcontinuousvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon, VaRLevel);
    }


    /// <summary>
    /// Provides the standard output, N-input Disp method.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// 
    public void ml_marginalcontinuousvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // As with the other N-input forms, the name precedes numArgsOut here. argsOut is written
      // through the ref parameter, and each argsIn element maps to one positional input in array
      // order: DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon,
      // VaRLevel.
      mcr.EvaluateFunction("ml_marginalcontinuousvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Disp method.
    /// </summary>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalvalueatrisk()
    {
      // This calls ml_marginalvalueatrisk with no inputs. Its positional inputs follow the same
      // order as the continuous variant.
      return mcr.EvaluateFunction("ml_marginalvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalvalueatrisk(MWArray DollarValue)
    {
      // Only DollarValue is passed.
      return mcr.EvaluateFunction("ml_marginalvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns)
    {
      // DollarValue and PeriodicReturns are passed, in that order.
      return mcr.EvaluateFunction("ml_marginalvalueatrisk", DollarValue, PeriodicReturns);
    }


    /// <summary>
    /// Provides a single output, 3-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks)
    {
      // The first three inputs are passed, ending with PeriodicRisks.
      return mcr.EvaluateFunction("ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks);
    }


    /// <summary>
    /// Provides a single output, 4-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights)
    {
      // Four inputs are passed, ending with Weights.
      return mcr.EvaluateFunction("ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights);
    }


    /// <summary>
    /// Provides a single output, 5-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation)
    {
      // Five inputs are passed, ending with Correlation.
      return mcr.EvaluateFunction("ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation);
    }


    /// <summary>
    /// Provides a single output, 6-input Disp method.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <param name="Horizon">Input argument #6</param>
    /// <returns>Array of MWArray output arguments</returns>
    /// 
    public MWArray ml_marginalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon)
    {
      // This routine has single-output overloads only up to six inputs, ending at Horizon. There
      // is no VaRLevel overload for it in this file, so a seventh input can only be supplied
      // through an N-input style call on the runtime object.
      return mcr.EvaluateFunction("ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon);
    }
    #endregion Public Methods
  }
}
