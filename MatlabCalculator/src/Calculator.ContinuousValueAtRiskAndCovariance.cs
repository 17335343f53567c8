using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the compiled MATLAB code found in the 
  /// Calculator.dll assembly.
  /// </summary>
  /// <remarks>
  /// Deployment steps:
  /// To run the component it must be accessible by the .NET
  /// managed application executable. The list of assemblies on which the component
  /// build depends include:
  /// <para>
  /// Calculator.dll
  /// MWArray.dll
  /// </para>
  /// Add the above dependencies either to the global assembly cache
  /// or to a location which is in the probing path of the
  /// managed application.
  /// </remarks>
  /// 
  public partial class Calculator : IDisposable
  {
    #region Public Methods

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the ContinuousValueAtRisk function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// ContinuousValueAtRisk function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Constants and assumptions.
    /// </para>
    /// <para>
    ///  %#function maximumWariance
    /// </para>
    /// <para>
    ///  %#function nonnegativeTrackingError
    /// </para>
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_continuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn)
    {
      // Inputs go to the compiled function by position, not by name. Swapping DollarValue and
      // PeriodicReturn would not be caught here. Leaving off trailing arguments lets the function
      // fall back on its defaults for them.
      return mcr.EvaluateFunction("ml_continuousvalueatrisk", DollarValue, PeriodicReturn);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the ContinuousValueAtRisk function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// ContinuousValueAtRisk function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Constants and assumptions.
    /// </para>
    /// <para>
    ///  %#function maximumWariance
    /// </para>
    /// <para>
    ///  %#function nonnegativeTrackingError
    /// </para>
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_continuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk)
    {
      // PeriodicRisk is always the third input. Arguments can only be dropped from the end, never
      // from the middle.
      return mcr.EvaluateFunction("ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk);
    }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the ContinuousValueAtRisk function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// ContinuousValueAtRisk function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Constants and assumptions.
    /// </para>
    /// <para>
    ///  %#function maximumWariance
    /// </para>
    /// <para>
    ///  %#function nonnegativeTrackingError
    /// </para>
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_continuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      // Horizon is passed fourth. Later inputs left off take the compiled function's defaults.
      return mcr.EvaluateFunction("ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon);
    }


    /// <summary>
    /// Provides the standard 5-input Objectinterface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the ContinuousValueAtRisk function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// ContinuousValueAtRisk function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Constants and assumptions.
    /// </para>
    /// <para>
    ///  %#function maximumWariance
    /// </para>
    /// <para>
    ///  %#function nonnegativeTrackingError
    /// </para>
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_continuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
    {
      // VaRLevel is passed fifth, after Horizon.
      return mcr.EvaluateFunction("ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);
    }


    /// <summary>
    /// Provides the standard 6-input Objectinterface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the ContinuousValueAtRisk function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// ContinuousValueAtRisk function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Constants and assumptions.
    /// </para>
    /// <para>
    ///  %#function maximumWariance
    /// </para>
    /// <para>
    ///  %#function nonnegativeTrackingError
    /// </para>
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_continuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights)
    {
      // Weights is passed sixth, after VaRLevel.
      return mcr.EvaluateFunction("ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights);
    }


    /// <summary>
    /// Provides the standard 7-input Objectinterface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the ContinuousValueAtRisk function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// ContinuousValueAtRisk function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Constants and assumptions.
    /// </para>
    /// <para>
    ///  %#function maximumWariance
    /// </para>
    /// <para>
    ///  %#function nonnegativeTrackingError
    /// </para>
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_continuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights, MWArray is_portfoliolevel)
    {
      // This passes all seven inputs. Only the first output is returned; use a numArgsOut overload
      // to get the others.
      return mcr.EvaluateFunction("ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights, is_portfoliolevel);
    }


    /// <summary>
    /// Provides a single output, multi-input Objectinterface to the Continuousvalueatrisk MATLAB function.
    /// </summary>
    ///<remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description> public MWArray ml_continuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights, MWArray is_portfoliolevel)</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray[] ml_continuousvalueatrisk(int numArgsOut)
    {
      // The empty array passes no inputs at all, so the compiled function runs with every argument
      // left to its own defaults. numArgsOut sets how many results come back, counted from the
      // first.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousvalueatrisk", new MWArray[]{});
    }
    /// <summary>
    /// Provides a multiple output, 1-input Interface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_continuousvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // The result array holds numArgsOut entries, in the order the compiled function returns
      // them.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousvalueatrisk", DollarValue);
    }

    /// <summary>
    /// Provides a multiple output, 2-input Interface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturn">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_continuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn)
    {
      // This is the same call with two inputs. Later inputs take their defaults.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousvalueatrisk", DollarValue, PeriodicReturn);
    }

    /// <summary>
    /// Provides a multiple output, 3-input Interface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturn">Input argument #2</param>
    /// <param name="PeriodicRisk">Input argument #3</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_continuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk)
    {
      // Inputs stay in the same positional order as the single-output overloads.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk);
    }

    /// <summary>
    /// Provides a multiple output, 4-input Interface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturn">Input argument #2</param>
    /// <param name="PeriodicRisk">Input argument #3</param>
    /// <param name="Horizon">Input argument #4</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_continuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      // This passes four inputs. VaRLevel, Weights and is_portfoliolevel are left to the
      // function's defaults.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon);
    }

    /// <summary>
    /// Provides a multiple output, 5-input Interface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturn">Input argument #2</param>
    /// <param name="PeriodicRisk">Input argument #3</param>
    /// <param name="Horizon">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_continuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
    {
      // This passes five inputs. Weights and is_portfoliolevel take their defaults.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);
    }

    /// <summary>
    /// Provides a multiple output, 6-input Interface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturn">Input argument #2</param>
    /// <param name="PeriodicRisk">Input argument #3</param>
    /// <param name="Horizon">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_continuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights)
    {
      // This passes six inputs. is_portfoliolevel takes its default.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights);
    }

    /// <summary>
    /// Provides a multiple output, 7-input Interface to the ContinuousValueAtRisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturn">Input argument #2</param>
    /// <param name="PeriodicRisk">Input argument #3</param>
    /// <param name="Horizon">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <param name="is_portfoliolevel">Input argument #7</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_continuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights, MWArray is_portfoliolevel)
    {
      // This passes all seven inputs and returns numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_continuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights, is_portfoliolevel);
    }


    /// <summary>
    /// Provides an interface for the ContinuousValueAtRisk function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument array.
    /// ContinuousValueAtRisk function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Constants and assumptions.
    /// </para>
    /// <para>
    ///  %#function maximumWariance
    /// </para>
    /// <para>
    ///  %#function nonnegativeTrackingError
    /// </para>
    /// <para>
    ///  % Default arguments.
    /// </para>
    /// M-Documentation:
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments. </param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_continuousvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This form takes inputs as an array and fills argsOut by reference, so a caller can build
      // the argument list at run time. Here the function name comes before numArgsOut, unlike the
      // array-returning overloads where the count comes first.
      mcr.EvaluateFunction("ml_continuousvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the Corr2cov MATLAB function.
    /// </summary>
    /// <remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description>public MWArray ml_corr2cov()</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray ml_corr2cov()
    {
      // The empty array means the compiled function gets zero inputs, not one empty input.
      return mcr.EvaluateFunction("ml_corr2cov", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the corr2cov MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the corr2cov function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// corr2cov function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_corr2cov(MWArray Risk)
    {
      // The function name string must match the compiled function exactly, or the call fails at
      // run time rather than at build time.
      return mcr.EvaluateFunction("ml_corr2cov", Risk);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the corr2cov MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the corr2cov function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// corr2cov function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_corr2cov(MWArray Risk, MWArray Correlation)
    {
      // Risk comes first and Correlation second. The order must follow the compiled function's
      // signature.
      return mcr.EvaluateFunction("ml_corr2cov", Risk, Correlation);
    }


    /// <summary>
    /// Provides a single output, multi-input Objectinterface to the Corr2cov MATLAB function.
    /// </summary>
    ///<remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description> public MWArray ml_corr2cov(int numArgsOut, MWArray Risk, MWArray Correlation)</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray[] ml_corr2cov(int numArgsOut)
    {
      // No inputs are passed. numArgsOut controls how many results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_corr2cov", new MWArray[]{});
    }
    /// <summary>
    /// Provides a multiple output, 1-input Interface to the Corr2cov MATLAB function.
    /// </summary>
    /// <param name="Risk">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_corr2cov(int numArgsOut, MWArray Risk)
    {
      // Correlation is left off, so the function's own handling of a missing second input applies.
      return mcr.EvaluateFunction(numArgsOut, "ml_corr2cov", Risk);
    }

    /// <summary>
    /// Provides a multiple output, 2-input Interface to the Corr2cov MATLAB function.
    /// </summary>
    /// <param name="Risk">Input argument #1</param>
    /// <param name="Correlation">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_corr2cov(int numArgsOut, MWArray Risk, MWArray Correlation)
    {
      // Both inputs are passed. The result array has numArgsOut entries.
      return mcr.EvaluateFunction(numArgsOut, "ml_corr2cov", Risk, Correlation);
    }


    /// <summary>
    /// Provides an interface for the corr2cov function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument array.
    /// corr2cov function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    /// M-Documentation:
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments. </param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_corr2cov(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn is passed through unchanged. Its element order is the positional argument order.
      mcr.EvaluateFunction("ml_corr2cov", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the Cov2corr MATLAB function.
    /// </summary>
    /// <remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description>public MWArray ml_cov2corr()</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray ml_cov2corr()
    {
      // The empty array means the compiled function gets zero inputs.
      return mcr.EvaluateFunction("ml_cov2corr", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the cov2corr MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the cov2corr function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// cov2corr function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_cov2corr(MWArray Covariance)
    {
      // Covariance is the only input this function accepts through these overloads.
      return mcr.EvaluateFunction("ml_cov2corr", Covariance);
    }


    /// <summary>
    /// Provides a single output, multi-input Objectinterface to the Cov2corr MATLAB function.
    /// </summary>
    ///<remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description> public MWArray ml_cov2corr(int numArgsOut, MWArray Covariance)</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray[] ml_cov2corr(int numArgsOut)
    {
      // No inputs are passed, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_cov2corr", new MWArray[]{});
    }
    /// <summary>
    /// Provides a multiple output, 1-input Interface to the Cov2corr MATLAB function.
    /// </summary>
    /// <param name="Covariance">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_cov2corr(int numArgsOut, MWArray Covariance)
    {
      // Only Covariance is passed. Several outputs may be requested through numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_cov2corr", Covariance);
    }


    /// <summary>
    /// Provides an interface for the cov2corr function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument array.
    /// cov2corr function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    /// M-Documentation:
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments. </param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_cov2corr(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The output array is allocated by the call and handed back through argsOut.
      mcr.EvaluateFunction("ml_cov2corr", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the Covtrack MATLAB function.
    /// </summary>
    /// <remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description>public MWArray ml_covtrack()</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray ml_covtrack()
    {
      // The empty array means the compiled function gets zero inputs.
      return mcr.EvaluateFunction("ml_covtrack", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the covtrack MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the covtrack function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// covtrack function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_covtrack(MWArray covariance)
    {
      // wBench is left off, so the compiled function decides what happens without it.
      return mcr.EvaluateFunction("ml_covtrack", covariance);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the covtrack MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the covtrack function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// covtrack function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_covtrack(MWArray covariance, MWArray wBench)
    {
      // covariance comes first and wBench second, in positional order.
      return mcr.EvaluateFunction("ml_covtrack", covariance, wBench);
    }


    /// <summary>
    /// Provides a single output, multi-input Objectinterface to the Covtrack MATLAB function.
    /// </summary>
    ///<remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description> public MWArray ml_covtrack(int numArgsOut, MWArray covariance, MWArray wBench)</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray[] ml_covtrack(int numArgsOut)
    {
      // No inputs are passed, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_covtrack", new MWArray[]{});
    }
    /// <summary>
    /// Provides a multiple output, 1-input Interface to the Covtrack MATLAB function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_covtrack(int numArgsOut, MWArray covariance)
    {
      // Only covariance is passed. wBench takes the function's default handling.
      return mcr.EvaluateFunction(numArgsOut, "ml_covtrack", covariance);
    }

    /// <summary>
    /// Provides a multiple output, 2-input Interface to the Covtrack MATLAB function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_covtrack(int numArgsOut, MWArray covariance, MWArray wBench)
    {
      // Both inputs are passed, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_covtrack", covariance, wBench);
    }


    /// <summary>
    /// Provides an interface for the covtrack function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument array.
    /// covtrack function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    /// M-Documentation:
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments. </param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_covtrack(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn order is the positional argument order of the compiled function.
      mcr.EvaluateFunction("ml_covtrack", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the Createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description>public MWArray ml_createrelativegroupconstraint()</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray ml_createrelativegroupconstraint()
    {
      // The empty array means the compiled function gets zero inputs.
      return mcr.EvaluateFunction("ml_createrelativegroupconstraint", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the createrelativegroupconstraint function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// createrelativegroupconstraint function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_createrelativegroupconstraint(MWArray GroupA)
    {
      // Only GroupA is passed. The remaining inputs are left off from the end.
      return mcr.EvaluateFunction("ml_createrelativegroupconstraint", GroupA);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the createrelativegroupconstraint function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// createrelativegroupconstraint function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_createrelativegroupconstraint(MWArray GroupA, MWArray AtoBmin)
    {
      // AtoBmin is second. AtoBmax cannot be given without it.
      return mcr.EvaluateFunction("ml_createrelativegroupconstraint", GroupA, AtoBmin);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the createrelativegroupconstraint function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// createrelativegroupconstraint function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_createrelativegroupconstraint(MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax)
    {
      // AtoBmax is third. GroupB, the last input, is left off.
      return mcr.EvaluateFunction("ml_createrelativegroupconstraint", GroupA, AtoBmin, AtoBmax);
    }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the createrelativegroupconstraint function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// createrelativegroupconstraint function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    public MWArray ml_createrelativegroupconstraint(MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax, MWArray GroupB)
    {
      // GroupB comes last, even though it pairs with GroupA. The order follows the compiled
      // signature, not the meaning of the inputs.
      return mcr.EvaluateFunction("ml_createrelativegroupconstraint", GroupA, AtoBmin, AtoBmax, GroupB);
    }


    /// <summary>
    /// Provides a single output, multi-input Objectinterface to the Createrelativegroupconstraint MATLAB function.
    /// </summary>
    ///<remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description> public MWArray ml_createrelativegroupconstraint(int numArgsOut, MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax, MWArray GroupB)</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray[] ml_createrelativegroupconstraint(int numArgsOut)
    {
      // No inputs are passed, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_createrelativegroupconstraint", new MWArray[]{});
    }
    /// <summary>
    /// Provides a multiple output, 1-input Interface to the Createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <param name="GroupA">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_createrelativegroupconstraint(int numArgsOut, MWArray GroupA)
    {
      // Only GroupA is passed, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_createrelativegroupconstraint", GroupA);
    }

    /// <summary>
    /// Provides a multiple output, 2-input Interface to the Createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <param name="GroupA">Input argument #1</param>
    /// <param name="AtoBmin">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_createrelativegroupconstraint(int numArgsOut, MWArray GroupA, MWArray AtoBmin)
    {
      // GroupA and AtoBmin are passed, in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_createrelativegroupconstraint", GroupA, AtoBmin);
    }

    /// <summary>
    /// Provides a multiple output, 3-input Interface to the Createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <param name="GroupA">Input argument #1</param>
    /// <param name="AtoBmin">Input argument #2</param>
    /// <param name="AtoBmax">Input argument #3</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_createrelativegroupconstraint(int numArgsOut, MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax)
    {
      // Three inputs are passed. GroupB is left off.
      return mcr.EvaluateFunction(numArgsOut, "ml_createrelativegroupconstraint", GroupA, AtoBmin, AtoBmax);
    }

    /// <summary>
    /// Provides a multiple output, 4-input Interface to the Createrelativegroupconstraint MATLAB function.
    /// </summary>
    /// <param name="GroupA">Input argument #1</param>
    /// <param name="AtoBmin">Input argument #2</param>
    /// <param name="AtoBmax">Input argument #3</param>
    /// <param name="GroupB">Input argument #4</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray containing the function's output arguments.</returns>
    public MWArray[] ml_createrelativegroupconstraint(int numArgsOut, MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax, MWArray GroupB)
    {
      // All four inputs are passed. GroupB stays in fourth position.
      return mcr.EvaluateFunction(numArgsOut, "ml_createrelativegroupconstraint", GroupA, AtoBmin, AtoBmax, GroupB);
    }


    /// <summary>
    /// Provides an interface for the createrelativegroupconstraint function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument array.
    /// createrelativegroupconstraint function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Write input argument assertions here
    /// </para>
    /// M-Documentation:
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments. </param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_createrelativegroupconstraint(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The output array is allocated by the call and returned through argsOut.
      mcr.EvaluateFunction("ml_createrelativegroupconstraint", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the Cumulateportfolioreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// <list type="table">
    /// <listheader>
    /// <term>C#</term>
    /// <description>public MWArray ml_cumulateportfolioreturns()</description>
    /// </listheader>
    /// </list>
    /// </remarks>
    public MWArray ml_cumulateportfolioreturns()
    {
      // The empty array means the compiled function gets zero inputs. There is no numArgsOut form
      // for this function.
      return mcr.EvaluateFunction("ml_cumulateportfolioreturns", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the cumulateportfolioreturns MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the cumulateportfolioreturns function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// cumulateportfolioreturns function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_cumulateportfolioreturns(MWArray Returns)
    {
      // Only Returns is passed. frequency and the later inputs take the function's defaults.
      return mcr.EvaluateFunction("ml_cumulateportfolioreturns", Returns);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the cumulateportfolioreturns MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the cumulateportfolioreturns function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// cumulateportfolioreturns function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_cumulateportfolioreturns(MWArray Returns, MWArray frequency)
    {
      // frequency is second, so rebalanceFrequency cannot be given without it.
      return mcr.EvaluateFunction("ml_cumulateportfolioreturns", Returns, frequency);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the cumulateportfolioreturns MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the cumulateportfolioreturns function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// cumulateportfolioreturns function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_cumulateportfolioreturns(MWArray Returns, MWArray frequency, MWArray rebalanceFrequency)
    {
      // rebalanceFrequency is third. Weights and the later inputs take their defaults.
      return mcr.EvaluateFunction("ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency);
    }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the cumulateportfolioreturns MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the cumulateportfolioreturns function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// cumulateportfolioreturns function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_cumulateportfolioreturns(MWArray Returns, MWArray frequency, MWArray rebalanceFrequency, MWArray Weights)
    {
      // Weights is fourth, which differs from its sixth position in ml_continuousvalueatrisk.
      return mcr.EvaluateFunction("ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency, Weights);
    }


    /// <summary>
    /// Provides the standard 5-input Objectinterface to the cumulateportfolioreturns MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the cumulateportfolioreturns function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// cumulateportfolioreturns function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_cumulateportfolioreturns(MWArray Returns, MWArray frequency, MWArray rebalanceFrequency, MWArray Weights, MWArray isAssetOnly)
    {
      // isAssetOnly is fifth. dollarValue takes its default.
      return mcr.EvaluateFunction("ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency, Weights, isAssetOnly);
    }


    /// <summary>
    /// Provides the standard 6-input Objectinterface to the cumulateportfolioreturns MATLAB function.
    /// </summary>
    /// <param name="MWArray">An MWArray containing the cumulateportfolioreturns function's input arguments.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    /// <remarks>
    /// cumulateportfolioreturns function documentation as defined in MATLAB follows...
    /// <para>
    ///  % Default arguments.
    /// </para>
    public MWArray ml_cumulateportfolioreturns(MWArray Returns, MWArray frequency, MWArray rebalanceFrequency, MWArray Weights, MWArray isAssetOnly, MWArray dollarValue)
    {
      // This passes all six inputs. Only the first output comes back, since no multiple-output
      // overload exists for this function.
      return mcr.EvaluateFunction("ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency, Weights, isAssetOnly, dollarValue);
    }


    #endregion //Public Methods
  } // class Calculator
}//namespace MatlabCalculator
