#pragma warning disable 1591

using System;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// ml_historicalEventAnalysis.m
  /// ml_historicalreturns.m
  /// ml_historicalviewsreturns.m
  /// ml_impliedreturns.m
  /// ml_histogram.m
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Public Methods

    /// <summary>
    /// Provides the standard 5-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <returns>An MWArray containing the first output to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_histogram(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray util_periodicity, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray weights)
    {
      // The five values go to ml_histogram by position, so this parameter order is the
      // M-function's input order. Only the first output is returned.
      return mcr.EvaluateFunction("ml_histogram", returns, frequency, 
                                  util_periodicity, exp_mean, weights);
    }

    /// <summary>
    /// Provides the standard 6-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <param name="m">Input argument #6</param>
    /// <returns>An MWArray containing the first output to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_histogram(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray util_periodicity, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray weights, 
                                                            MathWorks.MATLAB.NET.Arrays.MWArray m)
    {
      // m is input #6 and must come after weights. A six-argument call with an MWArray first, not
      // an int, binds here.
      return mcr.EvaluateFunction("ml_histogram", returns, frequency, 
                                  util_periodicity, exp_mean, weights, m);
    }

    /// <summary>
    /// Provides the standard 0-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_histogram(int numArgsOut)
    {
      // A single int argument always binds here, because int matches numArgsOut exactly.
      // ml_histogram(3) therefore asks for three outputs with no inputs at all. A scalar meant as
      // the returns input has to be built as an MWArray first.
      return mcr.EvaluateFunction(numArgsOut, "ml_histogram");
    }

    /// <summary>
    /// Provides the standard 1-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_histogram(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns)
    {
      // A single MWArray after the int is passed as returns. The count of outputs comes from
      // numArgsOut, not from the inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_histogram", returns);
    }

    /// <summary>
    /// Provides the standard 2-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_histogram(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // returns and frequency are inputs #1 and #2. The array returned holds numArgsOut outputs,
      // in order.
      return mcr.EvaluateFunction(numArgsOut, "ml_histogram", returns, frequency);
    }

    /// <summary>
    /// Provides the standard 3-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_histogram(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray util_periodicity)
    {
      // util_periodicity is input #3 and sits between frequency and exp_mean.
      return mcr.EvaluateFunction(numArgsOut, "ml_histogram", returns, frequency, 
                                  util_periodicity);
    }

    /// <summary>
    /// Provides the standard 4-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_histogram(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray util_periodicity, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray exp_mean)
    {
      // This call has five arguments with an int first, as does a five-input single-result call.
      // An int in first place selects this overload, so only four inputs reach ml_histogram, and
      // the int sets how many outputs come back.
      return mcr.EvaluateFunction(numArgsOut, "ml_histogram", returns, frequency, 
                                  util_periodicity, exp_mean);
    }

    /// <summary>
    /// Provides the standard 5-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_histogram(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray util_periodicity, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray weights)
    {
      // A six-argument call whose first argument is an int binds here, not to the six-input
      // single-result form. In that case weights is the last input sent and m is not passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_histogram", returns, frequency, 
                                  util_periodicity, exp_mean, weights);
    }

    /// <summary>
    /// Provides the standard 6-input MWArray interface to the M-function: ml_histogram.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <param name="m">Input argument #6</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_histogram.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_histogram(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray util_periodicity, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray weights, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray m)
    {
      // numArgsOut plus six inputs makes seven arguments, so no single-result overload competes
      // with this one. Every ml_histogram input is positional, with m last.
      return mcr.EvaluateFunction(numArgsOut, "ml_histogram", returns, frequency, 
                                  util_periodicity, exp_mean, weights, m);
    }

    /// <summary>
    /// Provides an interface for the ml_histogram function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of length nargout to receive outputs from ml_histogram. On return, the first
    /// nargout elements contain the function outputs.</param>
    /// <param name="argsIn">Array containing all inputs to ml_histogram.</param>
    /// <seealso cref="MathWorks.MATLAB.NET.Arrays.MWArray"/>
    public void ml_histogram(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, 
                             MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // The call lists the function name first and the output count second, which is the reverse
      // of the forms that return an array. argsOut is passed by ref so the outputs are written
      // into the caller's array. Keep argsOut at least numArgsOut long; with numArgsOut of 2,
      // elements 0 and 1 receive outputs #1 and #2.
      mcr.EvaluateFunction("ml_histogram", numArgsOut, ref argsOut, argsIn);
    }
    #endregion Public Methods

    /// <summary>
    /// Provides a single output, 0-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <returns>An MWArray containing the first output to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalEventAnalysis()
    {
      // The string literal, not the C# method name, decides which M-function runs. Keep it spelled
      // exactly as the M-function is named, including the capital E and A. No inputs are sent, so
      // nargin is zero inside the function.
      return mcr.EvaluateFunction("ml_historicalEventAnalysis");
    }

    /// <summary>
    /// Provides a single output, 1-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="DateList">Input argument #1</param>
    /// <returns>An MWArray containing the first output to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalEventAnalysis(MathWorks.MATLAB.NET.Arrays.MWArray DateList)
    {
      // DateList reaches the M-function as input #1 only because of its position. The parameter
      // name plays no part in the call.
      return mcr.EvaluateFunction("ml_historicalEventAnalysis", DateList);
    }

    /// <summary>
    /// Provides a single output, 2-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="DateList">Input argument #1</param>
    /// <param name="Returns">Input argument #2</param>
    /// <returns>An MWArray containing the first output to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalEventAnalysis(MathWorks.MATLAB.NET.Arrays.MWArray DateList, 
                                                                          MathWorks.MATLAB.NET.Arrays.MWArray Returns)
    {
      // The mixed capitalisation of DateList and Returns has no effect on the call; arguments are
      // matched by position alone. Only the first output is returned.
      return mcr.EvaluateFunction("ml_historicalEventAnalysis", DateList, Returns);
    }

    /// <summary>
    /// Provides a single output, 3-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="DateList">Input argument #1</param>
    /// <param name="Returns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>An MWArray containing the first output to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalEventAnalysis(MathWorks.MATLAB.NET.Arrays.MWArray DateList, 
                                                                          MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                          MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // frequency is input #3 here but input #2 in ml_historicalreturns and ml_impliedreturns.
      // Callers moving between these functions must reorder their arguments.
      return mcr.EvaluateFunction("ml_historicalEventAnalysis", DateList, Returns, 
                                  frequency);
    }

    /// <summary>
    /// Provides a single output, 4-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="DateList">Input argument #1</param>
    /// <param name="Returns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <returns>An MWArray containing the first output to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalEventAnalysis(MathWorks.MATLAB.NET.Arrays.MWArray DateList, 
                                                                          MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                          MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                          MathWorks.MATLAB.NET.Arrays.MWArray Weights)
    {
      // Weights is the fourth and last input in the shown forms. Swapping two parameters here
      // would silently swap what the M-function sees, since every argument is an MWArray and the
      // compiler cannot catch it.
      return mcr.EvaluateFunction("ml_historicalEventAnalysis", DateList, Returns, 
                                  frequency, Weights);
    }

    /// <summary>
    /// Provides the standard 0-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalEventAnalysis(int numArgsOut)
    {
      // ml_historicalEventAnalysis(2) lands here and requests two outputs from a call with no
      // inputs. It does not pass 2 as DateList, because the int parameter wins over any MWArray
      // parameter.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalEventAnalysis");
    }

    /// <summary>
    /// Provides the standard 1-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="DateList">Input argument #1</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalEventAnalysis(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray DateList)
    {
      // numArgsOut sets how many outputs come back. With 1 you get a one-element array whose
      // element 0 matches what the single-result form returns.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalEventAnalysis", DateList
                                 );
    }

    /// <summary>
    /// Provides the standard 2-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="DateList">Input argument #1</param>
    /// <param name="Returns">Input argument #2</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalEventAnalysis(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray DateList, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray Returns)
    {
      // The array holds outputs in M-function order, so index 0 is output #1 and index 1 is output
      // #2.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalEventAnalysis", 
                                  DateList, Returns);
    }

    /// <summary>
    /// Provides the standard 3-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="DateList">Input argument #1</param>
    /// <param name="Returns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalEventAnalysis(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray DateList, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // Four arguments starting with an int resolve here rather than to the four-input
      // single-result form. The int becomes the output count, and only DateList, Returns and
      // frequency are passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalEventAnalysis", 
                                  DateList, Returns, frequency);
    }

    /// <summary>
    /// Provides the standard 4-input MWArray interface to the M-function: ml_historicalEventAnalysis.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="DateList">Input argument #1</param>
    /// <param name="Returns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalEventAnalysis.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalEventAnalysis(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray DateList, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray Weights)
    {
      // Inputs are passed in the same order as the single-result four-input form. Only the output
      // count differs.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalEventAnalysis", 
                                  DateList, Returns, frequency, Weights);
    }

    /// <summary>
    /// Provides an interface for the ml_historicalEventAnalysis function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of length nargout to receive outputs from ml_historicalEventAnalysis. On return, the first
    /// nargout elements contain the function outputs.</param>
    /// <param name="argsIn">Array containing all inputs to ml_historicalEventAnalysis.</param>
    /// <seealso cref="MathWorks.MATLAB.NET.Arrays.MWArray"/>
    public void ml_historicalEventAnalysis(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, 
                                           MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // Here too the name comes before numArgsOut, unlike the array-returning overloads. argsIn is
      // handed over whole, so its element order is the input order: DateList first, then Returns,
      // frequency and Weights.
      mcr.EvaluateFunction("ml_historicalEventAnalysis", numArgsOut, ref argsOut, 
                           argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input MWArray interface to the M-function: ml_historicalreturns.
    /// </summary>
    /// <returns>An MWArray containing the first output to ml_historicalreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalreturns()
    {
      // The name string must match the M-function exactly. Renaming this method does not change
      // which function runs.
      return mcr.EvaluateFunction("ml_historicalreturns");
    }

    /// <summary>
    /// Provides a single output, 1-input MWArray interface to the M-function: ml_historicalreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output to ml_historicalreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns)
    {
      // returns is input #1; the single-result form gives back only output #1.
      return mcr.EvaluateFunction("ml_historicalreturns", returns);
    }

    /// <summary>
    /// Provides a single output, 2-input MWArray interface to the M-function: ml_historicalreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output to ml_historicalreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                    MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // Both inputs are positional, so returns must come before frequency.
      return mcr.EvaluateFunction("ml_historicalreturns", returns, frequency);
    }

    /// <summary>
    /// Provides the standard 0-input MWArray interface to the M-function: ml_historicalreturns.
    /// </summary>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalreturns(int numArgsOut)
    {
      // An int literal as the only argument picks this overload, not the one-input single-result
      // form. The number is taken as the output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalreturns");
    }

    /// <summary>
    /// Provides the standard 1-input MWArray interface to the M-function: ml_historicalreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns)
    {
      // Two arguments with an int first select this overload over the two-input single-result
      // form. ml_historicalreturns then receives returns alone, and frequency is not set.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalreturns", returns);
    }

    /// <summary>
    /// Provides the standard 2-input MWArray interface to the M-function: ml_historicalreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                      MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // Output #k sits at index k - 1 of the returned array. With numArgsOut of 2, outputs #1 and
      // #2 are at indices 0 and 1.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalreturns", returns, 
                                  frequency);
    }

    /// <summary>
    /// Provides an interface for the ml_historicalreturns function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of length nargout to receive outputs from ml_historicalreturns. On return, the first
    /// nargout elements contain the function outputs.</param>
    /// <param name="argsIn">Array containing all inputs to ml_historicalreturns.</param>
    /// <seealso cref="MathWorks.MATLAB.NET.Arrays.MWArray"/>
    public void ml_historicalreturns(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, 
                                     MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // The outputs arrive through the ref argsOut, not a return value. The caller owns that array
      // and reads outputs #1 to #numArgsOut from indices 0 to numArgsOut - 1.
      mcr.EvaluateFunction("ml_historicalreturns", numArgsOut, ref argsOut, 
                           argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <returns>An MWArray containing the first output to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalviewsreturns()
    {
      // No inputs are passed here, so the M-function itself decides how a call with zero inputs
      // behaves.
      return mcr.EvaluateFunction("ml_historicalviewsreturns");
    }

    /// <summary>
    /// Provides a single output, 1-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <param name="hist_returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalviewsreturns(MathWorks.MATLAB.NET.Arrays.MWArray hist_returns)
    {
      // hist_returns is sent as input #1 under whatever name the M-function gives it, because
      // names are not carried across the call.
      return mcr.EvaluateFunction("ml_historicalviewsreturns", hist_returns);
    }

    /// <summary>
    /// Provides a single output, 2-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <param name="hist_returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalviewsreturns(MathWorks.MATLAB.NET.Arrays.MWArray hist_returns, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // frequency is input #2, matching its position in the other functions that take returns data
      // first.
      return mcr.EvaluateFunction("ml_historicalviewsreturns", hist_returns, 
                                  frequency);
    }

    /// <summary>
    /// Provides a single output, 3-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <param name="hist_returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="views">Input argument #3</param>
    /// <returns>An MWArray containing the first output to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalviewsreturns(MathWorks.MATLAB.NET.Arrays.MWArray hist_returns, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray views)
    {
      // views is input #3. Passing views without frequency is not possible by position; frequency
      // has to be supplied ahead of it.
      return mcr.EvaluateFunction("ml_historicalviewsreturns", hist_returns, 
                                  frequency, views);
    }

    /// <summary>
    /// Provides a single output, 4-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <param name="hist_returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="views">Input argument #3</param>
    /// <param name="confidence">Input argument #4</param>
    /// <returns>An MWArray containing the first output to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_historicalviewsreturns(MathWorks.MATLAB.NET.Arrays.MWArray hist_returns, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray views, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray confidence)
    {
      // confidence is input #4 and comes after views. Each value is matched to its view by the
      // M-function's rules, not by this method.
      return mcr.EvaluateFunction("ml_historicalviewsreturns", hist_returns, 
                                  frequency, views, confidence);
    }

    /// <summary>
    /// Provides the standard 0-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalviewsreturns(int numArgsOut)
    {
      // An int alone resolves to this method, so ml_historicalviewsreturns(1) returns a
      // one-element array and passes no hist_returns.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalviewsreturns");
    }

    /// <summary>
    /// Provides the standard 1-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="hist_returns">Input argument #1</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalviewsreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray hist_returns)
    {
      // With an int first and one MWArray after it, this form wins over the two-input
      // single-result form. The result is an array of numArgsOut outputs, not a single MWArray.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalviewsreturns", 
                                  hist_returns);
    }

    /// <summary>
    /// Provides the standard 2-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="hist_returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalviewsreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray hist_returns, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // Three arguments beginning with an int bind here. hist_returns and frequency are inputs #1
      // and #2, and the int asks for that many outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalviewsreturns", 
                                  hist_returns, frequency);
    }

    /// <summary>
    /// Provides the standard 3-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="hist_returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="views">Input argument #3</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalviewsreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray hist_returns, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray views)
    {
      // Four arguments with an int first come here instead of going to the four-input
      // single-result form. confidence is then not passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalviewsreturns", 
                                  hist_returns, frequency, views);
    }

    /// <summary>
    /// Provides the standard 4-input MWArray interface to the M-function: ml_historicalviewsreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="hist_returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="views">Input argument #3</param>
    /// <param name="confidence">Input argument #4</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_historicalviewsreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_historicalviewsreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray hist_returns, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray views, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray confidence)
    {
      // Same inputs as the four-input single-result form, but numArgsOut outputs are returned as
      // an array instead of just the first.
      return mcr.EvaluateFunction(numArgsOut, "ml_historicalviewsreturns", 
                                  hist_returns, frequency, views, confidence);
    }

    /// <summary>
    /// Provides an interface for the ml_historicalviewsreturns function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of length nargout to receive outputs from ml_historicalviewsreturns. On return, the first
    /// nargout elements contain the function outputs.</param>
    /// <param name="argsIn">Array containing all inputs to ml_historicalviewsreturns.</param>
    /// <seealso cref="MathWorks.MATLAB.NET.Arrays.MWArray"/>
    public void ml_historicalviewsreturns(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, 
                                          MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // argsIn carries hist_returns, frequency, views and confidence in that order. A shorter
      // argsIn passes fewer inputs, just as the fixed-arity overloads do.
      mcr.EvaluateFunction("ml_historicalviewsreturns", numArgsOut, ref argsOut, 
                           argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns()
    {
      // The name string selects the M-function; a call with zero inputs is passed straight through
      // with nargin of zero.
      return mcr.EvaluateFunction("ml_impliedreturns");
    }

    /// <summary>
    /// Provides a single output, 1-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns)
    {
      // returns is input #1; only output #1 is handed back.
      return mcr.EvaluateFunction("ml_impliedreturns", returns);
    }

    /// <summary>
    /// Provides a single output, 2-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // frequency follows returns by position; reordering these parameters changes the meaning of
      // the call.
      return mcr.EvaluateFunction("ml_impliedreturns", returns, frequency);
    }

    /// <summary>
    /// Provides a single output, 3-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="covariance">Input argument #3</param>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray covariance)
    {
      // covariance is input #3 and must follow frequency. None of the three values is checked
      // before the call.
      return mcr.EvaluateFunction("ml_impliedreturns", returns, frequency, covariance
                                 );
    }

    /// <summary>
    /// Provides a single output, 4-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="covariance">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray covariance, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray weights)
    {
      // weights is input #4, placed after covariance here, while in ml_histogram weights is input
      // #5.
      return mcr.EvaluateFunction("ml_impliedreturns", returns, frequency, covariance, 
                                  weights);
    }

    /// <summary>
    /// Provides a single output, 5-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="covariance">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="indicator">Input argument #5</param>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray covariance, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray weights, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray indicator)
    {
      // indicator is input #5. Every later input, from aversion to anchor_value, depends on all
      // earlier ones being present, because there is no way to skip a position.
      return mcr.EvaluateFunction("ml_impliedreturns", returns, frequency, covariance, 
                                  weights, indicator);
    }

    /// <summary>
    /// Provides a single output, 6-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="covariance">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="indicator">Input argument #5</param>
    /// <param name="aversion">Input argument #6</param>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray covariance, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray weights, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray indicator, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray aversion)
    {
      // aversion is input #6 and is passed after indicator.
      return mcr.EvaluateFunction("ml_impliedreturns", returns, frequency, covariance, 
                                  weights, indicator, aversion);
    }

    /// <summary>
    /// Provides a single output, 7-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="covariance">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="indicator">Input argument #5</param>
    /// <param name="aversion">Input argument #6</param>
    /// <param name="anchor_index">Input argument #7</param>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray covariance, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray weights, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray indicator, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray aversion, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray anchor_index)
    {
      // anchor_index is input #7. Giving it without the six inputs before it is not possible in
      // these forms.
      return mcr.EvaluateFunction("ml_impliedreturns", returns, frequency, covariance, 
                                  weights, indicator, aversion, anchor_index);
    }

    /// <summary>
    /// Provides a single output, 8-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="covariance">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="indicator">Input argument #5</param>
    /// <param name="aversion">Input argument #6</param>
    /// <param name="anchor_index">Input argument #7</param>
    /// <param name="anchor_value">Input argument #8</param>
    /// <returns>An MWArray containing the first output to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_impliedreturns(MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray covariance, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray weights, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray indicator, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray aversion, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray anchor_index, 
                                                                 MathWorks.MATLAB.NET.Arrays.MWArray anchor_value)
    {
      // This form sends all eight inputs, with anchor_value last. A call with eight MWArray
      // arguments and no int always resolves here.
      return mcr.EvaluateFunction("ml_impliedreturns", returns, frequency, covariance, 
                                  weights, indicator, aversion, anchor_index, anchor_value
                                 );
    }

    /// <summary>
    /// Provides the standard 0-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut)
    {
      // Passing only an int lands here as an output count. To send a numeric returns value, wrap
      // it in an MWArray so the one-input form is chosen.
      return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns");
    }

    /// <summary>
    /// Provides the standard 1-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns)
    {
      // Two arguments with an int first resolve here, so returns is the only input and frequency
      // is not sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns", returns);
    }

    /// <summary>
    /// Provides the standard 2-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // An int first among three arguments selects this overload over the three-input
      // single-result form. covariance is then left out of the call.
      return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns", returns, frequency
                                 );
    }

    /// <summary>
    /// Provides the standard 3-input MWArray interface to the M-function: ml_impliedreturns.
    /// </summary>
    /// <param name="numArgsOut">The desired number of function outputs (nargout)</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="covariance">Input argument #3</param>
    /// <returns>An array of MWArray containing the first numArgsOut outputs to ml_impliedreturns.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_impliedreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray covariance)
    {
      // Four arguments led by an int bind here. returns, frequency and covariance go through as
      // inputs #1 to #3, and weights is not passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_impliedreturns", returns, frequency, 
                                  covariance);
    }
  }
}
