using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a common interface for calling MATLAB code from the
  /// .NET framework.  Once this class is constructed, methods defined for the class can
  /// be called directly from .NET languages.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    /// <summary>
    /// Forwards six inputs to the compiled function in this exact order. The function receives them
    /// by position only, so the C# parameter names never reach it, and reordering the list would
    /// silently feed it the wrong values. The result holds numArgsOut arrays, one per requested
    /// output.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_empiricalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray ExpRet, MWArray Returns, MWArray VaRLevel, MWArray Weights, MWArray Frequency)
    {
      // The field is read once into a local, so this call runs against the instance present at
      // entry.
      MathWorks.MATLAB.NET.Utility.MWMCR localMCR = mcr;
      // The output count is forwarded unchanged. Asking for more outputs than the function
      // produces fails inside the runtime, not here.
      int numArgsOutCopy = numArgsOut;
      string functionName = "ml_empiricalvalueatrisk";
             // The array length must match the initializer count. Here 6 is checked by the
             // compiler against the six listed arguments.
             MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn = new MathWorks.MATLAB.NET.Arrays.MWArray[6] {DollarValue, ExpRet, Returns, VaRLevel, Weights, Frequency};
      return localMCR.EvaluateFunction(numArgsOutCopy, functionName, argsIn);
    }

    /// <summary>
    /// This is the same entry point with a seventh positional input. The function sees one more
    /// argument than in the six-input overload, so a caller picks the behaviour by whether
    /// util_periodicity is supplied at all.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_empiricalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray ExpRet, MWArray Returns, MWArray VaRLevel, MWArray Weights, MWArray Frequency, MWArray util_periodicity)
    {
      MathWorks.MATLAB.NET.Utility.MWMCR localMCR = mcr;
      int numArgsOutCopy = numArgsOut;
      string functionName = "ml_empiricalvalueatrisk";
             // util_periodicity must stay last. Inserting it earlier would shift every following
             // input down one position on the function side.
             MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn = new MathWorks.MATLAB.NET.Arrays.MWArray[7] {DollarValue, ExpRet, Returns, VaRLevel, Weights, Frequency, util_periodicity};
      return localMCR.EvaluateFunction(numArgsOutCopy, functionName, argsIn);
    }

    
    /// <summary>
    /// The caller builds argsIn in the function's positional order and receives results through
    /// argsOut. Note that this library overload takes the function name before the output count,
    /// the reverse of the array-returning overloads.
    /// </summary>
    public void ml_empiricalvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsOut is passed by ref, so the runtime may replace the caller's array reference with one
      // holding the results.
      mcr.EvaluateFunction("ml_empiricalvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }

    #region ml_eoh_bootstrapreturns
    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_eoh_bootstrapreturns()
    {
      // With an empty input array the function is called with no arguments at all. Whatever
      // defaults apply are decided inside the compiled function.
      return mcr.EvaluateFunction("ml_eoh_bootstrapreturns", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="Npaths">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_eoh_bootstrapreturns(MWArray Npaths)
    {
      // Only the first output of the function is returned; any further outputs are not delivered
      // to the caller.
      return mcr.EvaluateFunction("ml_eoh_bootstrapreturns", Npaths);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="Npaths">Input argument #1</param>
    /// <param name="SampleSeries">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_eoh_bootstrapreturns(MWArray Npaths, MWArray SampleSeries)
    {
      // Inputs are positional. Npaths is always first and SampleSeries second, matching the
      // documented argument numbers.
      return mcr.EvaluateFunction("ml_eoh_bootstrapreturns", Npaths, SampleSeries);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="Npaths">Input argument #1</param>
    /// <param name="SampleSeries">Input argument #2</param>
    /// <param name="ExpRet">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_eoh_bootstrapreturns(MWArray Npaths, MWArray SampleSeries, MWArray ExpRet)
    {
      // Omitting trailing inputs is the only way to leave them out. No overload skips a middle
      // argument, so giving ExpRet requires giving SampleSeries too.
      return mcr.EvaluateFunction("ml_eoh_bootstrapreturns", Npaths, SampleSeries, ExpRet);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="Npaths">Input argument #1</param>
    /// <param name="SampleSeries">Input argument #2</param>
    /// <param name="ExpRet">Input argument #3</param>
    /// <param name="Frequency">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_eoh_bootstrapreturns(MWArray Npaths, MWArray SampleSeries, MWArray ExpRet, MWArray Frequency)
    {
      // Frequency is the fourth positional input. Its capital letter matters only in C#; the
      // function sees position 4.
      return mcr.EvaluateFunction("ml_eoh_bootstrapreturns", Npaths, SampleSeries, ExpRet, 
                                  Frequency);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="Npaths">Input argument #1</param>
    /// <param name="SampleSeries">Input argument #2</param>
    /// <param name="ExpRet">Input argument #3</param>
    /// <param name="Frequency">Input argument #4</param>
    /// <param name="Horizon">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_eoh_bootstrapreturns(MWArray Npaths, MWArray SampleSeries, MWArray ExpRet, 
                                           MWArray Frequency, MWArray Horizon)
    {
      // This is the longest form, with all five inputs. Still only the first output comes back;
      // use the numArgsOut overloads for more.
      return mcr.EvaluateFunction("ml_eoh_bootstrapreturns", Npaths, SampleSeries, ExpRet, 
                                  Frequency, Horizon);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_eoh_bootstrapreturns(int numArgsOut)
    {
      // Requests numArgsOut outputs with no inputs. The returned array has length numArgsOut, so
      // for example 2 yields elements 0 and 1.
      return mcr.EvaluateFunction(numArgsOut, "ml_eoh_bootstrapreturns", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Npaths">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_eoh_bootstrapreturns(int numArgsOut, MWArray Npaths)
    {
      // The leading int selects this multi-output overload family. Without it, a call with the
      // same MWArray inputs binds to the single-result form.
      return mcr.EvaluateFunction(numArgsOut, "ml_eoh_bootstrapreturns", Npaths);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Npaths">Input argument #1</param>
    /// <param name="SampleSeries">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_eoh_bootstrapreturns(int numArgsOut, MWArray Npaths, MWArray SampleSeries)
    {
      // The output count comes first, then the name, then the inputs in positional order.
      return mcr.EvaluateFunction(numArgsOut, "ml_eoh_bootstrapreturns", Npaths, SampleSeries);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Npaths">Input argument #1</param>
    /// <param name="SampleSeries">Input argument #2</param>
    /// <param name="ExpRet">Input argument #3</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_eoh_bootstrapreturns(int numArgsOut, MWArray Npaths, MWArray SampleSeries, 
                                             MWArray ExpRet)
    {
      // Outputs are returned in the function's declared output order, so index 0 matches the
      // single-result overload's value.
      return mcr.EvaluateFunction(numArgsOut, "ml_eoh_bootstrapreturns", Npaths, SampleSeries, 
                                  ExpRet);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Npaths">Input argument #1</param>
    /// <param name="SampleSeries">Input argument #2</param>
    /// <param name="ExpRet">Input argument #3</param>
    /// <param name="Frequency">Input argument #4</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_eoh_bootstrapreturns(int numArgsOut, MWArray Npaths, MWArray SampleSeries, 
                                             MWArray ExpRet, MWArray Frequency)
    {
      // The argument order here must match the single-result form with four inputs, so both
      // families call the function identically.
      return mcr.EvaluateFunction(numArgsOut, "ml_eoh_bootstrapreturns", Npaths, SampleSeries, 
                                  ExpRet, Frequency);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_eoh_bootstrapreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Npaths">Input argument #1</param>
    /// <param name="SampleSeries">Input argument #2</param>
    /// <param name="ExpRet">Input argument #3</param>
    /// <param name="Frequency">Input argument #4</param>
    /// <param name="Horizon">Input argument #5</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_eoh_bootstrapreturns(int numArgsOut, MWArray Npaths, MWArray SampleSeries, 
                                             MWArray ExpRet, MWArray Frequency, MWArray Horizon)
    {
      // With all five inputs and a chosen output count, this is the fullest typed form for the
      // bootstrap routine.
      return mcr.EvaluateFunction(numArgsOut, "ml_eoh_bootstrapreturns", Npaths, SampleSeries, 
                                  ExpRet, Frequency, Horizon);
    }

        /// <summary>
        /// Provides an interface for the ml_eoh_bootstrapreturns function in which the input
        /// and output arguments are specified as an array of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        ///
        public void ml_eoh_bootstrapreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // Array form for callers that assemble arguments dynamically. argsIn's order is the
            // function's positional order, and its length is the argument count the function sees.
            mcr.EvaluateFunction("ml_eoh_bootstrapreturns", numArgsOut, ref argsOut, argsIn);
        }

    #endregion

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_equilibriumrisk.m</para>
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_equilibriumrisk()
    {
      // Called with no inputs; any default behaviour for an absent returns matrix is decided by
      // the compiled function.
      return mcr.EvaluateFunction("ml_equilibriumrisk", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_equilibriumrisk.m</para>
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_equilibriumrisk(MWArray returns)
    {
      // returns is the only input, so frequency is absent on the function side rather than set to
      // a value.
      return mcr.EvaluateFunction("ml_equilibriumrisk", returns);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_equilibriumrisk.m</para>
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_equilibriumrisk(MWArray returns, MWArray frequency)
    {
      // Positions are fixed: returns first, frequency second.
      return mcr.EvaluateFunction("ml_equilibriumrisk", returns, frequency);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_equilibriumrisk.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_equilibriumrisk(int numArgsOut)
    {
      // The output array's length is numArgsOut. Index 0 is the value the single-result overloads
      // return.
      return mcr.EvaluateFunction(numArgsOut, "ml_equilibriumrisk", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_equilibriumrisk.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_equilibriumrisk(int numArgsOut, MWArray returns)
    {
      // Same positional rule as the single-result form, with the output count placed first.
      return mcr.EvaluateFunction(numArgsOut, "ml_equilibriumrisk", returns);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_equilibriumrisk.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_equilibriumrisk(int numArgsOut, MWArray returns, MWArray frequency)
    {
      // The fullest typed form for this routine. Both inputs are given and several outputs can be
      // requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_equilibriumrisk", returns, frequency);
    }

        /// <summary>
        /// Provides an interface for the ml_equilibriumrisk function in which the input
        /// and output arguments are specified as an array of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        ///
        public void ml_equilibriumrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // The name comes before the count in this library overload, unlike the array-returning
            // calls above. argsOut may be replaced through ref.
            mcr.EvaluateFunction("ml_equilibriumrisk", numArgsOut, ref argsOut, argsIn);
        }

    #region ml_exponentialrisk
    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_exponentialrisk.m</para>
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_exponentialrisk()
    {
      // With no inputs the function decides every default itself.
      return mcr.EvaluateFunction("ml_exponentialrisk", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_exponentialrisk.m</para>
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_exponentialrisk(MWArray returns)
    {
      // Only returns is passed; frequency and decay are both absent rather than zero.
      return mcr.EvaluateFunction("ml_exponentialrisk", returns);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_exponentialrisk.m</para>
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_exponentialrisk(MWArray returns, MWArray frequency)
    {
      // decay is left out. Supplying frequency alone is the only way to vary it while keeping the
      // function's own decay handling.
      return mcr.EvaluateFunction("ml_exponentialrisk", returns, frequency);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_exponentialrisk.m</para>
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="decay">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_exponentialrisk(MWArray returns, MWArray frequency, MWArray decay)
    {
      // decay is third. It can only be given together with returns and frequency, since inputs are
      // strictly positional.
      return mcr.EvaluateFunction("ml_exponentialrisk", returns, frequency, decay);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_exponentialrisk.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_exponentialrisk(int numArgsOut)
    {
      // Requests numArgsOut outputs with no inputs; element order follows the function's output
      // list.
      return mcr.EvaluateFunction(numArgsOut, "ml_exponentialrisk", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_exponentialrisk.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_exponentialrisk(int numArgsOut, MWArray returns)
    {
      // The leading int separates this from the single-result overload of the same name.
      return mcr.EvaluateFunction(numArgsOut, "ml_exponentialrisk", returns);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_exponentialrisk.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_exponentialrisk(int numArgsOut, MWArray returns, MWArray frequency)
    {
      // Positional order is kept identical to the single-result two-input form.
      return mcr.EvaluateFunction(numArgsOut, "ml_exponentialrisk", returns, frequency);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_exponentialrisk.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="decay">Input argument #3</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_exponentialrisk(int numArgsOut, MWArray returns, MWArray frequency, 
                                        MWArray decay)
    {
      // The fullest typed form: all three inputs with a chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_exponentialrisk", returns, frequency, decay);
    }

        /// <summary>
        /// Provides an interface for the ml_exponentialrisk function in which the input
        /// and output arguments are specified as an array of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        ///
        public void ml_exponentialrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // Array form. The caller controls both how many inputs reach the function and in what
            // order.
            mcr.EvaluateFunction("ml_exponentialrisk", numArgsOut, ref argsOut, argsIn);
        }

    #endregion

    #region ml_extractcompoundreturns
    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_extractcompoundreturns.m</para>
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_extractcompoundreturns()
    {
      // Called without a returns matrix; handling is left to the compiled function.
      return mcr.EvaluateFunction("ml_extractcompoundreturns", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_extractcompoundreturns.m</para>
    /// </summary>
    /// <param name="returns_matrix">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_extractcompoundreturns(MWArray returns_matrix)
    {
      // Only the first output is returned. Any other outputs need the numArgsOut overloads.
      return mcr.EvaluateFunction("ml_extractcompoundreturns", returns_matrix);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_extractcompoundreturns.m</para>
    /// </summary>
    /// <param name="returns_matrix">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_extractcompoundreturns(MWArray returns_matrix, MWArray frequency)
    {
      // frequency is second; returns_matrix must always come first.
      return mcr.EvaluateFunction("ml_extractcompoundreturns", returns_matrix, frequency);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_extractcompoundreturns.m</para>
    /// </summary>
    /// <param name="returns_matrix">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="utility_periodicity">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_extractcompoundreturns(MWArray returns_matrix, MWArray frequency, 
                                             MWArray utility_periodicity)
    {
      // utility_periodicity is third and can only be given after both earlier inputs.
      return mcr.EvaluateFunction("ml_extractcompoundreturns", returns_matrix, frequency, 
                                  utility_periodicity);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_extractcompoundreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_extractcompoundreturns(int numArgsOut)
    {
      // The array length equals numArgsOut, and element 0 matches the single-result value.
      return mcr.EvaluateFunction(numArgsOut, "ml_extractcompoundreturns", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_extractcompoundreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns_matrix">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_extractcompoundreturns(int numArgsOut, MWArray returns_matrix)
    {
      // The output count is placed before the name; inputs follow in positional order.
      return mcr.EvaluateFunction(numArgsOut, "ml_extractcompoundreturns", returns_matrix);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_extractcompoundreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns_matrix">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_extractcompoundreturns(int numArgsOut, MWArray returns_matrix, 
                                               MWArray frequency)
    {
      // Same order as the single-result two-input form, so both reach the function identically.
      return mcr.EvaluateFunction(numArgsOut, "ml_extractcompoundreturns", returns_matrix, 
                                  frequency);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_extractcompoundreturns.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns_matrix">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="utility_periodicity">Input argument #3</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_extractcompoundreturns(int numArgsOut, MWArray returns_matrix, 
                                               MWArray frequency, MWArray utility_periodicity)
    {
      // The fullest typed form, with all three inputs and several outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_extractcompoundreturns", returns_matrix, 
                                  frequency, utility_periodicity);
    }

        /// <summary>
        /// Provides an interface for the ml_extractcompoundreturns function in which the input
        /// and output arguments are specified as an array of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        ///
        public void ml_extractcompoundreturns(int numArgsOut, ref MWArray[] argsOut, 
                                              MWArray[] argsIn)
        {
            // Array form. argsIn order is the function's positional order, and argsOut may be
            // replaced through ref.
            mcr.EvaluateFunction("ml_extractcompoundreturns", numArgsOut, ref argsOut, argsIn);
        }

    #endregion

    #region ml_factorAnalysis
    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_factorAnalysis()
    {
      // Called with no inputs, so the function receives no WhichStats selection.
      return mcr.EvaluateFunction("ml_factorAnalysis", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="WhichStats">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_factorAnalysis(MWArray WhichStats)
    {
      // WhichStats always occupies position 1, ahead of all data inputs, so every longer overload
      // keeps it first.
      return mcr.EvaluateFunction("ml_factorAnalysis", WhichStats);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="WhichStats">Input argument #1</param>
    /// <param name="ManagerReturns">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_factorAnalysis(MWArray WhichStats, MWArray ManagerReturns)
    {
      // ManagerReturns is second; its position, not its name, is what the function reads.
      return mcr.EvaluateFunction("ml_factorAnalysis", WhichStats, ManagerReturns);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="WhichStats">Input argument #1</param>
    /// <param name="ManagerReturns">Input argument #2</param>
    /// <param name="FactorReturns">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_factorAnalysis(MWArray WhichStats, MWArray ManagerReturns, 
                                     MWArray FactorReturns)
    {
      // FactorReturns is third. It can only be given with WhichStats and ManagerReturns before it.
      return mcr.EvaluateFunction("ml_factorAnalysis", WhichStats, ManagerReturns, FactorReturns);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="WhichStats">Input argument #1</param>
    /// <param name="ManagerReturns">Input argument #2</param>
    /// <param name="FactorReturns">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_factorAnalysis(MWArray WhichStats, MWArray ManagerReturns, 
                                     MWArray FactorReturns, MWArray Weights)
    {
      // Weights is fourth; inputs beyond it are absent on the function side.
      return mcr.EvaluateFunction("ml_factorAnalysis", WhichStats, ManagerReturns, FactorReturns, 
                                  Weights);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="WhichStats">Input argument #1</param>
    /// <param name="ManagerReturns">Input argument #2</param>
    /// <param name="FactorReturns">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="numPeriodValid">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_factorAnalysis(MWArray WhichStats, MWArray ManagerReturns, 
                                     MWArray FactorReturns, MWArray Weights, 
                                     MWArray numPeriodValid)
    {
      // numPeriodValid is fifth and is given only when all four earlier inputs are present.
      return mcr.EvaluateFunction("ml_factorAnalysis", WhichStats, ManagerReturns, FactorReturns, 
                                  Weights, numPeriodValid);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="WhichStats">Input argument #1</param>
    /// <param name="ManagerReturns">Input argument #2</param>
    /// <param name="FactorReturns">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="numPeriodValid">Input argument #5</param>
    /// <param name="frequency">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_factorAnalysis(MWArray WhichStats, MWArray ManagerReturns, 
                                     MWArray FactorReturns, MWArray Weights, 
                                     MWArray numPeriodValid, MWArray frequency)
    {
      // This is the fullest single-result form, passing all six inputs; only the first output
      // comes back.
      return mcr.EvaluateFunction("ml_factorAnalysis", WhichStats, ManagerReturns, FactorReturns, 
                                  Weights, numPeriodValid, frequency);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_factorAnalysis(int numArgsOut)
    {
      // Requests numArgsOut outputs with no inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysis", new MWArray[]{});
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="WhichStats">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_factorAnalysis(int numArgsOut, MWArray WhichStats)
    {
      // Outputs follow the function's output order, and index 0 matches the single-result value.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysis", WhichStats);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="WhichStats">Input argument #1</param>
    /// <param name="ManagerReturns">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_factorAnalysis(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns)
    {
      // The count comes first, then the name, then WhichStats and ManagerReturns in position.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysis", WhichStats, ManagerReturns);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="WhichStats">Input argument #1</param>
    /// <param name="ManagerReturns">Input argument #2</param>
    /// <param name="FactorReturns">Input argument #3</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_factorAnalysis(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns, 
                                       MWArray FactorReturns)
    {
      // FactorReturns is third, the same as in the single-result form.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysis", WhichStats, ManagerReturns, 
                                  FactorReturns);
    }

    /// <summary>
    /// <para>Provides interface for compiled M-function: ml_factorAnalysis.m</para>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="WhichStats">Input argument #1</param>
    /// <param name="ManagerReturns">Input argument #2</param>
    /// <param name="FactorReturns">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <returns>An array of length "numArgsOut" containing the output arguments.</returns>
    ///
    public MWArray[] ml_factorAnalysis(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns, 
                                       MWArray FactorReturns, MWArray Weights)
    {
      // Four inputs with a chosen output count. Inputs after Weights are not passed in this form.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysis", WhichStats, ManagerReturns, 
                                  FactorReturns, Weights);
    }
    #endregion
  }
}
