using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant interface to the M-functions
  /// ml_bestandworstperiods, ml_betareturns, ml_betareturnswcm, ml_betaviewsreturns
  /// and ml_blacklitterman.
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the
    /// ml_bestandworstperiods M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_bestandworstperiods(MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency, MWArray asset_only)
    {
      // This is the only single-output form for ml_bestandworstperiods, so callers who want just
      // the first result must supply all five inputs. The function name string must match the
      // compiled M-function exactly, because the call is resolved by name at run time rather than
      // at compile time. Arguments are positional: swapping Weights and Returns here would still
      // compile and would be passed through without any type check.
      return mcr.EvaluateFunction("ml_bestandworstperiods", Returns, Weights, frequency, rebalance_frequency, asset_only);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the ml_bestandworstperiods M-function.
    /// </summary>
    /// <remarks>Provides an interface to the underlying compiled MATLAB function. numArgsOut 
    /// specifies the desired number of output arguments, must be greater 
    /// than or equal to 0. Wrapper returns M-function output arguments in 
    /// the output array argsOut. The number of actual output argumnets may be 
    /// less than numArgsOut. Wrapper allocates memory for output 
    /// MWArrays. If argsOut are passed with non-null MWArrays, wrapper attempts 
    /// to reuse allocated memory. Otherwise, the contents and number of elements in 
    /// argsOut array remain unchanged. 
    /// Input arguments to ml_bestandworstperiods is passed into the args array.
    /// If ml_bestandworstperiods is called through the wrapper writer for
    /// builder apps, memory allocated in the DLL/SO for the return values, 
    /// argsOut, is deleted by `mclWaitForFiguresToDie` or the 
    /// builder API's terminate routine. Temporary arrays created by the 
    /// MathWorks.MATLAB.NET.Arrays interface are automatically deleted when the
    /// garbage collector reclaims memory.</remarks>
    /// <param name="argsOut">Output array argsOut. Must be passed as a non-null array, although the  
    ///     array elements may be null. To reuse allocated elements, preset the
    ///     elements of argsOut to MWArrays.  
    ///</param>
    /// <param name="args">Input array of MWArrays. The number of elements in the array
    ///     are passed as MWArrays to ml_bestandworstperiods.
    ///     Any unset elements of args remain empty through the function call.
    ///</param>
    ///
    public MWArray[] ml_bestandworstperiods(int numArgsOut)
    {
      // An empty MWArray array is passed so the M-function runs with no inputs at all. Whether
      // that is accepted, or falls back to defaults, is decided inside ml_bestandworstperiods.
      // numArgsOut sets how many results are requested and should not be negative.
      return mcr.EvaluateFunction(numArgsOut, "ml_bestandworstperiods", new MWArray[]{});
    }
    /// <summary>
    /// Provides a 1-input Objectoutput, 0-input Objectinterface to the
    /// ml_bestandworstperiods M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_bestandworstperiods(int numArgsOut, MWArray Returns)
    {
      // Only Returns is forwarded, so the M-function sees one input, and the four trailing
      // parameters are absent rather than empty. The length of the returned array follows
      // numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_bestandworstperiods", Returns);
    }


    /// <summary>
    /// Provides a 2-input Objectoutput, 0-input Objectinterface to the
    /// ml_bestandworstperiods M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_bestandworstperiods(int numArgsOut, MWArray Returns, MWArray Weights)
    {
      // Two inputs are forwarded, and frequency, rebalance_frequency and asset_only are left
      // absent for the M-function to handle.
      return mcr.EvaluateFunction(numArgsOut, "ml_bestandworstperiods", Returns, Weights);
    }


    /// <summary>
    /// Provides a 3-input Objectoutput, 0-input Objectinterface to the
    /// ml_bestandworstperiods M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_bestandworstperiods(int numArgsOut, MWArray Returns, MWArray Weights, MWArray frequency)
    {
      // Three inputs are forwarded, and rebalance_frequency and asset_only are left absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_bestandworstperiods", Returns, Weights, frequency);
    }


    /// <summary>
    /// Provides a 4-input Objectoutput, 0-input Objectinterface to the
    /// ml_bestandworstperiods M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_bestandworstperiods(int numArgsOut, MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency)
    {
      // Four inputs are forwarded, and asset_only is left absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_bestandworstperiods", Returns, Weights, frequency, rebalance_frequency);
    }


    /// <summary>
    /// Provides a 5-input Objectoutput, 0-input Objectinterface to the
    /// ml_bestandworstperiods M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_bestandworstperiods(int numArgsOut, MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency, MWArray asset_only)
    {
      // All five inputs are forwarded in the declared order, which must match the parameter order
      // of the M-function.
      return mcr.EvaluateFunction(numArgsOut, "ml_bestandworstperiods", Returns, Weights, frequency, rebalance_frequency, asset_only);
    }


    /// <summary>
    /// Provides the standard 1-input, Objectoutput object interface for ml_bestandworstperiods M-function.  
    /// </summary>
    /// <remarks> Provides an interface to the underlying, compiled MATLAB function.
    /// The first input specifies the number of output arguments.  The argsIn holds the 
    /// input arguments to ml_bestandworstperiods, which are passed as MWArray input arguments. 
    /// See the MATLAB Compiler documentation for more information on interface options.  
    /// Input arguments may be passed as normal types that are convertible to
    /// an MWArray. Arguments of type ref MXArray act both as input and output
    /// parameters, although the type can change if auto-resizing is required.
    /// An example using strings is shown below.<code>
    /// Calculator myCalculator = new Calculator();
    /// String x = "Hello";
    /// myCalculator.PrintResult(1, ref x);
    /// </code>
    ///</remarks>
    /// <param name="args">Array of length "numArgsOut", on return it contains the
    /// function outputs.</param>
    ///
    public void ml_bestandworstperiods(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This call passes the function name before numArgsOut, unlike the array-returning
      // overloads, which put numArgsOut first. argsOut is passed by ref, so the array the caller
      // holds may be replaced, and it should be read again after the call returns. argsIn is
      // forwarded as given, so its length decides how many inputs the M-function sees.
      mcr.EvaluateFunction("ml_bestandworstperiods", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturns()
    {
      // No inputs are forwarded, and only the first output is returned, even if ml_betareturns
      // produces more.
      return mcr.EvaluateFunction("ml_betareturns");
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturns(MWArray hist_ret)
    {
      // Only hist_ret is forwarded, so the remaining five parameters are absent for the
      // M-function. Only the first output comes back.
      return mcr.EvaluateFunction("ml_betareturns", hist_ret);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturns(MWArray hist_ret, MWArray covariance)
    {
      // Two inputs are forwarded, and frequency, wBench, rf and rm are left absent.
      return mcr.EvaluateFunction("ml_betareturns", hist_ret, covariance);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturns(MWArray hist_ret, MWArray covariance, MWArray frequency)
    {
      // Three inputs are forwarded, and wBench, rf and rm are left absent.
      return mcr.EvaluateFunction("ml_betareturns", hist_ret, covariance, frequency);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturns(MWArray hist_ret, MWArray covariance, MWArray frequency, MWArray wBench)
    {
      // Four inputs are forwarded, and rf and rm are left absent.
      return mcr.EvaluateFunction("ml_betareturns", hist_ret, covariance, frequency, wBench);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturns(MWArray hist_ret, MWArray covariance, MWArray frequency, MWArray wBench, MWArray rf)
    {
      // Five inputs are forwarded, and rm is left absent.
      return mcr.EvaluateFunction("ml_betareturns", hist_ret, covariance, frequency, wBench, rf);
    }


    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturns(MWArray hist_ret, MWArray covariance, MWArray frequency, MWArray wBench, MWArray rf, MWArray rm)
    {
      // All six inputs are forwarded positionally, so the order here must match ml_betareturns.
      // For example, swapping rf and rm would pass silently.
      return mcr.EvaluateFunction("ml_betareturns", hist_ret, covariance, frequency, wBench, rf, rm);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the ml_betareturns M-function.
    /// </summary>
    /// <remarks>Provides an interface to the underlying compiled MATLAB function. numArgsOut 
    /// specifies the desired number of output arguments, must be greater 
    /// than or equal to 0. Wrapper returns M-function output arguments in 
    /// the output array argsOut. The number of actual output argumnets may be 
    /// less than numArgsOut. Wrapper allocates memory for output 
    /// MWArrays. If argsOut are passed with non-null MWArrays, wrapper attempts 
    /// to reuse allocated memory. Otherwise, the contents and number of elements in 
    /// argsOut array remain unchanged. 
    /// Input arguments to ml_betareturns is passed into the args array.
    /// If ml_betareturns is called through the wrapper writer for
    /// builder apps, memory allocated in the DLL/SO for the return values, 
    /// argsOut, is deleted by `mclWaitForFiguresToDie` or the 
    /// builder API's terminate routine. Temporary arrays created by the 
    /// MathWorks.MATLAB.NET.Arrays interface are automatically deleted when the
    /// garbage collector reclaims memory.</remarks>
    /// <param name="argsOut">Output array argsOut. Must be passed as a non-null array, although the  
    ///     array elements may be null. To reuse allocated elements, preset the
    ///     elements of argsOut to MWArrays.  
    ///</param>
    /// <param name="args">Input array of MWArrays. The number of elements in the array
    ///     are passed as MWArrays to ml_betareturns.
    ///     Any unset elements of args remain empty through the function call.
    ///</param>
    ///
    public MWArray[] ml_betareturns(int numArgsOut)
    {
      // An empty input array means ml_betareturns is called with no inputs. numArgsOut results are
      // requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturns", new MWArray[]{});
    }
    /// <summary>
    /// Provides a 1-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturns(int numArgsOut, MWArray hist_ret)
    {
      // One input is forwarded. Any output beyond what the M-function actually produces is not
      // guaranteed to be filled.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturns", hist_ret);
    }


    /// <summary>
    /// Provides a 2-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturns(int numArgsOut, MWArray hist_ret, MWArray covariance)
    {
      // Two inputs are forwarded, and the remaining four are absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturns", hist_ret, covariance);
    }


    /// <summary>
    /// Provides a 3-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturns(int numArgsOut, MWArray hist_ret, MWArray covariance, MWArray frequency)
    {
      // Three inputs are forwarded, and wBench, rf and rm are absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturns", hist_ret, covariance, frequency);
    }


    /// <summary>
    /// Provides a 4-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturns(int numArgsOut, MWArray hist_ret, MWArray covariance, MWArray frequency, MWArray wBench)
    {
      // Four inputs are forwarded, and rf and rm are absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturns", hist_ret, covariance, frequency, wBench);
    }


    /// <summary>
    /// Provides a 5-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturns(int numArgsOut, MWArray hist_ret, MWArray covariance, MWArray frequency, MWArray wBench, MWArray rf)
    {
      // Five inputs are forwarded, and rm is absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturns", hist_ret, covariance, frequency, wBench, rf);
    }


    /// <summary>
    /// Provides a 6-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturns(int numArgsOut, MWArray hist_ret, MWArray covariance, MWArray frequency, MWArray wBench, MWArray rf, MWArray rm)
    {
      // All six inputs are forwarded, and numArgsOut selects how many outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturns", hist_ret, covariance, frequency, wBench, rf, rm);
    }


    /// <summary>
    /// Provides the standard 1-input, Objectoutput object interface for ml_betareturns M-function.  
    /// </summary>
    /// <remarks> Provides an interface to the underlying, compiled MATLAB function.
    /// The first input specifies the number of output arguments.  The argsIn holds the 
    /// input arguments to ml_betareturns, which are passed as MWArray input arguments. 
    /// See the MATLAB Compiler documentation for more information on interface options.  
    /// Input arguments may be passed as normal types that are convertible to
    /// an MWArray. Arguments of type ref MXArray act both as input and output
    /// parameters, although the type can change if auto-resizing is required.
    /// An example using strings is shown below.<code>
    /// Calculator myCalculator = new Calculator();
    /// String x = "Hello";
    /// myCalculator.PrintResult(1, ref x);
    /// </code>
    ///</remarks>
    /// <param name="args">Array of length "numArgsOut", on return it contains the
    /// function outputs.</param>
    ///
    public void ml_betareturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The name comes before numArgsOut here, and argsOut may be replaced through ref. The inputs
      // are passed exactly as held in argsIn.
      mcr.EvaluateFunction("ml_betareturns", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturnswcm()
    {
      // No inputs are forwarded, and only the first output of ml_betareturnswcm is returned.
      return mcr.EvaluateFunction("ml_betareturnswcm");
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturnswcm(MWArray Returns)
    {
      // Only Returns is forwarded, and the other four parameters are absent.
      return mcr.EvaluateFunction("ml_betareturnswcm", Returns);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturnswcm(MWArray Returns, MWArray MarketReturns)
    {
      // Two inputs are forwarded, and frequency, rf and rm are absent.
      return mcr.EvaluateFunction("ml_betareturnswcm", Returns, MarketReturns);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturnswcm(MWArray Returns, MWArray MarketReturns, MWArray frequency)
    {
      // Three inputs are forwarded, and rf and rm are absent.
      return mcr.EvaluateFunction("ml_betareturnswcm", Returns, MarketReturns, frequency);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturnswcm(MWArray Returns, MWArray MarketReturns, MWArray frequency, MWArray rf)
    {
      // Four inputs are forwarded, and rm is absent.
      return mcr.EvaluateFunction("ml_betareturnswcm", Returns, MarketReturns, frequency, rf);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betareturnswcm(MWArray Returns, MWArray MarketReturns, MWArray frequency, MWArray rf, MWArray rm)
    {
      // All five inputs are forwarded positionally. MarketReturns must stay second and rf fourth
      // to line up with the M-function.
      return mcr.EvaluateFunction("ml_betareturnswcm", Returns, MarketReturns, frequency, rf, rm);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the ml_betareturnswcm M-function.
    /// </summary>
    /// <remarks>Provides an interface to the underlying compiled MATLAB function. numArgsOut 
    /// specifies the desired number of output arguments, must be greater 
    /// than or equal to 0. Wrapper returns M-function output arguments in 
    /// the output array argsOut. The number of actual output argumnets may be 
    /// less than numArgsOut. Wrapper allocates memory for output 
    /// MWArrays. If argsOut are passed with non-null MWArrays, wrapper attempts 
    /// to reuse allocated memory. Otherwise, the contents and number of elements in 
    /// argsOut array remain unchanged. 
    /// Input arguments to ml_betareturnswcm is passed into the args array.
    /// If ml_betareturnswcm is called through the wrapper writer for
    /// builder apps, memory allocated in the DLL/SO for the return values, 
    /// argsOut, is deleted by `mclWaitForFiguresToDie` or the 
    /// builder API's terminate routine. Temporary arrays created by the 
    /// MathWorks.MATLAB.NET.Arrays interface are automatically deleted when the
    /// garbage collector reclaims memory.</remarks>
    /// <param name="argsOut">Output array argsOut. Must be passed as a non-null array, although the  
    ///     array elements may be null. To reuse allocated elements, preset the
    ///     elements of argsOut to MWArrays.  
    ///</param>
    /// <param name="args">Input array of MWArrays. The number of elements in the array
    ///     are passed as MWArrays to ml_betareturnswcm.
    ///     Any unset elements of args remain empty through the function call.
    ///</param>
    ///
    public MWArray[] ml_betareturnswcm(int numArgsOut)
    {
      // An empty input array calls ml_betareturnswcm with no inputs and requests numArgsOut
      // outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturnswcm", new MWArray[]{});
    }
    /// <summary>
    /// Provides a 1-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturnswcm(int numArgsOut, MWArray Returns)
    {
      // One input is forwarded, and the outputs are returned in the order the M-function emits
      // them.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturnswcm", Returns);
    }


    /// <summary>
    /// Provides a 2-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturnswcm(int numArgsOut, MWArray Returns, MWArray MarketReturns)
    {
      // Two inputs are forwarded, and the rest are absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturnswcm", Returns, MarketReturns);
    }


    /// <summary>
    /// Provides a 3-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturnswcm(int numArgsOut, MWArray Returns, MWArray MarketReturns, MWArray frequency)
    {
      // Three inputs are forwarded, and rf and rm are absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturnswcm", Returns, MarketReturns, frequency);
    }


    /// <summary>
    /// Provides a 4-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturnswcm(int numArgsOut, MWArray Returns, MWArray MarketReturns, MWArray frequency, MWArray rf)
    {
      // Four inputs are forwarded, and rm is absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturnswcm", Returns, MarketReturns, frequency, rf);
    }


    /// <summary>
    /// Provides a 5-input Objectoutput, 0-input Objectinterface to the
    /// ml_betareturnswcm M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betareturnswcm(int numArgsOut, MWArray Returns, MWArray MarketReturns, MWArray frequency, MWArray rf, MWArray rm)
    {
      // All five inputs are forwarded, with numArgsOut controlling how many outputs come back.
      return mcr.EvaluateFunction(numArgsOut, "ml_betareturnswcm", Returns, MarketReturns, frequency, rf, rm);
    }


    /// <summary>
    /// Provides the standard 1-input, Objectoutput object interface for ml_betareturnswcm M-function.  
    /// </summary>
    /// <remarks> Provides an interface to the underlying, compiled MATLAB function.
    /// The first input specifies the number of output arguments.  The argsIn holds the 
    /// input arguments to ml_betareturnswcm, which are passed as MWArray input arguments. 
    /// See the MATLAB Compiler documentation for more information on interface options.  
    /// Input arguments may be passed as normal types that are convertible to
    /// an MWArray. Arguments of type ref MXArray act both as input and output
    /// parameters, although the type can change if auto-resizing is required.
    /// An example using strings is shown below.<code>
    /// Calculator myCalculator = new Calculator();
    /// String x = "Hello";
    /// myCalculator.PrintResult(1, ref x);
    /// </code>
    ///</remarks>
    /// <param name="args">Array of length "numArgsOut", on return it contains the
    /// function outputs.</param>
    ///
    public void ml_betareturnswcm(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The name comes first and numArgsOut second, and argsOut is passed by ref and may be
      // reassigned. The length of argsIn sets the input count.
      mcr.EvaluateFunction("ml_betareturnswcm", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betaviewsreturns()
    {
      // No inputs are forwarded, and only the first output of ml_betaviewsreturns is returned.
      return mcr.EvaluateFunction("ml_betaviewsreturns");
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betaviewsreturns(MWArray beta_returns)
    {
      // Only beta_returns is forwarded, and frequency, views and confidence are absent.
      return mcr.EvaluateFunction("ml_betaviewsreturns", beta_returns);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betaviewsreturns(MWArray beta_returns, MWArray frequency)
    {
      // Two inputs are forwarded, and views and confidence are absent.
      return mcr.EvaluateFunction("ml_betaviewsreturns", beta_returns, frequency);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betaviewsreturns(MWArray beta_returns, MWArray frequency, MWArray views)
    {
      // Three inputs are forwarded, and confidence is absent, so any default for it comes from the
      // M-function.
      return mcr.EvaluateFunction("ml_betaviewsreturns", beta_returns, frequency, views);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_betaviewsreturns(MWArray beta_returns, MWArray frequency, MWArray views, MWArray confidence)
    {
      // All four inputs are forwarded in order. views and confidence are adjacent arguments of the
      // same type, so mixing them up would not be caught here.
      return mcr.EvaluateFunction("ml_betaviewsreturns", beta_returns, frequency, views, confidence);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the ml_betaviewsreturns M-function.
    /// </summary>
    /// <remarks>Provides an interface to the underlying compiled MATLAB function. numArgsOut 
    /// specifies the desired number of output arguments, must be greater 
    /// than or equal to 0. Wrapper returns M-function output arguments in 
    /// the output array argsOut. The number of actual output argumnets may be 
    /// less than numArgsOut. Wrapper allocates memory for output 
    /// MWArrays. If argsOut are passed with non-null MWArrays, wrapper attempts 
    /// to reuse allocated memory. Otherwise, the contents and number of elements in 
    /// argsOut array remain unchanged. 
    /// Input arguments to ml_betaviewsreturns is passed into the args array.
    /// If ml_betaviewsreturns is called through the wrapper writer for
    /// builder apps, memory allocated in the DLL/SO for the return values, 
    /// argsOut, is deleted by `mclWaitForFiguresToDie` or the 
    /// builder API's terminate routine. Temporary arrays created by the 
    /// MathWorks.MATLAB.NET.Arrays interface are automatically deleted when the
    /// garbage collector reclaims memory.</remarks>
    /// <param name="argsOut">Output array argsOut. Must be passed as a non-null array, although the  
    ///     array elements may be null. To reuse allocated elements, preset the
    ///     elements of argsOut to MWArrays.  
    ///</param>
    /// <param name="args">Input array of MWArrays. The number of elements in the array
    ///     are passed as MWArrays to ml_betaviewsreturns.
    ///     Any unset elements of args remain empty through the function call.
    ///</param>
    ///
    public MWArray[] ml_betaviewsreturns(int numArgsOut)
    {
      // An empty input array calls ml_betaviewsreturns with no inputs and requests numArgsOut
      // outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_betaviewsreturns", new MWArray[]{});
    }
    /// <summary>
    /// Provides a 1-input Objectoutput, 0-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betaviewsreturns(int numArgsOut, MWArray beta_returns)
    {
      // One input is forwarded, and the remaining three are absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betaviewsreturns", beta_returns);
    }


    /// <summary>
    /// Provides a 2-input Objectoutput, 0-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betaviewsreturns(int numArgsOut, MWArray beta_returns, MWArray frequency)
    {
      // Two inputs are forwarded, and views and confidence are absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betaviewsreturns", beta_returns, frequency);
    }


    /// <summary>
    /// Provides a 3-input Objectoutput, 0-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betaviewsreturns(int numArgsOut, MWArray beta_returns, MWArray frequency, MWArray views)
    {
      // Three inputs are forwarded, and confidence is absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_betaviewsreturns", beta_returns, frequency, views);
    }


    /// <summary>
    /// Provides a 4-input Objectoutput, 0-input Objectinterface to the
    /// ml_betaviewsreturns M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_betaviewsreturns(int numArgsOut, MWArray beta_returns, MWArray frequency, MWArray views, MWArray confidence)
    {
      // All four inputs are forwarded, and numArgsOut sets the number of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_betaviewsreturns", beta_returns, frequency, views, confidence);
    }



    /// <summary>
    /// Provides the standard 1-input, Objectoutput object interface for ml_betaviewsreturns M-function.  
    /// </summary>
    /// <remarks> Provides an interface to the underlying, compiled MATLAB function.
    /// The first input specifies the number of output arguments.  The argsIn holds the 
    /// input arguments to ml_betaviewsreturns, which are passed as MWArray input arguments. 
    /// See the MATLAB Compiler documentation for more information on interface options.  
    /// Input arguments may be passed as normal types that are convertible to
    /// an MWArray. Arguments of type ref MXArray act both as input and output
    /// parameters, although the type can change if auto-resizing is required.
    /// An example using strings is shown below.<code>
    /// Calculator myCalculator = new Calculator();
    /// String x = "Hello";
    /// myCalculator.PrintResult(1, ref x);
    /// </code>
    ///</remarks>
    /// <param name="args">Array of length "numArgsOut", on return it contains the
    /// function outputs.</param>
    ///
    public void ml_betaviewsreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The name precedes numArgsOut, and argsOut may be replaced through ref. argsIn is passed
      // unchanged.
      mcr.EvaluateFunction("ml_betaviewsreturns", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the
    /// ml_blacklitterman M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_blacklitterman()
    {
      // No inputs are forwarded, and only the first output of ml_blacklitterman is returned.
      // Unlike the other functions, no numArgsOut overloads are declared for this one, so callers
      // cannot request more than one output here.
      return mcr.EvaluateFunction("ml_blacklitterman");
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the
    /// ml_blacklitterman M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_blacklitterman(MWArray Covariance)
    {
      // Only Covariance is forwarded, and ViewsIndicator and Views are absent.
      return mcr.EvaluateFunction("ml_blacklitterman", Covariance);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the
    /// ml_blacklitterman M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_blacklitterman(MWArray Covariance, MWArray ViewsIndicator)
    {
      // Two inputs are forwarded, and Views is absent.
      return mcr.EvaluateFunction("ml_blacklitterman", Covariance, ViewsIndicator);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the
    /// ml_blacklitterman M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_blacklitterman(MWArray Covariance, MWArray ViewsIndicator, MWArray Views)
    {
      // All three inputs are forwarded, and the single-output form drops any further results of
      // ml_blacklitterman.
      return mcr.EvaluateFunction("ml_blacklitterman", Covariance, ViewsIndicator, Views);
    }

    #endregion
  }
}
