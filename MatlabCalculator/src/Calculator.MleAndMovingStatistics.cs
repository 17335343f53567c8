using System;

using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant interface to the compiled MATLAB functions
  /// of the namespace MatlabCalculator.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalreturns
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     returns
    /// </returns>
    ///
    public MWArray[] ml_mlehistoricalreturns(
                        int numArgsOut)
    {
      // An empty array sends no inputs at all. The compiled function therefore receives zero
      // arguments and must cope with that on its own.
      return mcr.EvaluateFunction(numArgsOut, "ml_mlehistoricalreturns", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalreturns
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     returns
    /// </returns>
    ///
    public MWArray[] ml_mlehistoricalreturns(
                        int numArgsOut, MWArray returns)
    {
      // Only returns is forwarded. frequency is left out entirely rather than given a placeholder
      // value, so the callee sees one input.
      return mcr.EvaluateFunction(numArgsOut, "ml_mlehistoricalreturns", returns);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalreturns
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     returns
    /// </returns>
    ///
    public MWArray[] ml_mlehistoricalreturns(
                        int numArgsOut, MWArray returns, MWArray frequency)
    {
      // Inputs are forwarded in the order returns, then frequency. The names on the C# side do not
      // map the inputs, so position alone decides which is which.
      return mcr.EvaluateFunction(numArgsOut, "ml_mlehistoricalreturns", returns, frequency);
    }

    /// <summary>
    /// Provides an interface for the ml_mlehistoricalreturns function in which the input and output
    /// arguments are specified as an array of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument of this function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_mlehistoricalreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The argsIn order must be returns, frequency. This is the only overload here where the
      // caller builds the input array, so its length decides how many inputs the function
      // receives.
      mcr.EvaluateFunction("ml_mlehistoricalreturns", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalrisk
    /// </summary>
    /// <returns>An MWArray containing the output: risk</returns>
    ///
    public MWArray ml_mlehistoricalrisk()
    {
      // With no inputs passed, any behaviour for missing returns data is left to the compiled
      // function.
      return mcr.EvaluateFunction("ml_mlehistoricalrisk", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalrisk
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the output: risk</returns>
    ///
    public MWArray ml_mlehistoricalrisk(MWArray returns)
    {
      // frequency is omitted here, so the compiled function receives a single input.
      return mcr.EvaluateFunction("ml_mlehistoricalrisk", returns);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalrisk
    /// </summary>
    ///
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    ///
    /// <returns>An MWArray containing the output: risk</returns>
    ///
    public MWArray ml_mlehistoricalrisk(MWArray returns, MWArray frequency)
    {
      // Inputs are passed as returns, then frequency; only their position matters to the callee.
      return mcr.EvaluateFunction("ml_mlehistoricalrisk", returns, frequency);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalrisk
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     risk
    /// </returns>
    ///
    public MWArray[] ml_mlehistoricalrisk(
                        int numArgsOut)
    {
      // This form returns an array sized by numArgsOut instead of a single MWArray, which lets the
      // caller ask for a specific number of outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mlehistoricalrisk", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalrisk
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     risk
    /// </returns>
    ///
    public MWArray[] ml_mlehistoricalrisk(
                        int numArgsOut, MWArray returns)
    {
      // The array-returning variant of the one-input call. Its outputs are the same as those of
      // the single-MWArray overload with the same inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mlehistoricalrisk", returns);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mlehistoricalrisk
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     risk
    /// </returns>
    ///
    public MWArray[] ml_mlehistoricalrisk(
                        int numArgsOut, MWArray returns, MWArray frequency)
    {
      // The inputs match the single-MWArray overload with both arguments; only the return shape
      // differs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mlehistoricalrisk", returns, frequency);
    }

    /// <summary>
    /// Provides an interface for the ml_mlehistoricalrisk function in which the input and output
    /// arguments are specified as an array of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument of this function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_mlehistoricalrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The argsIn order must be returns, frequency. The result comes back through argsOut rather
      // than as a return value.
      mcr.EvaluateFunction("ml_mlehistoricalrisk", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_MMFtoMatrix
    /// </summary>
    /// <returns>An MWArray containing the output: matrix</returns>
    ///
    public MWArray ml_MMFtoMatrix()
    {
      // An empty input array means MMF is not supplied.
      return mcr.EvaluateFunction("ml_MMFtoMatrix", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_MMFtoMatrix
    /// </summary>
    /// <param name="MMF">Input argument #1</param>
    /// <returns>An MWArray containing the output: matrix</returns>
    ///
    public MWArray ml_MMFtoMatrix(MWArray MMF)
    {
      // Forwards MMF as the only input and returns a single MWArray.
      return mcr.EvaluateFunction("ml_MMFtoMatrix", MMF);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_MMFtoMatrix
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     matrix
    /// </returns>
    ///
    public MWArray[] ml_MMFtoMatrix(
                        int numArgsOut)
    {
      // numArgsOut sets how many outputs are requested, and no inputs are sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_MMFtoMatrix", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_MMFtoMatrix
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="MMF">Input argument #1</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     matrix
    /// </returns>
    ///
    public MWArray[] ml_MMFtoMatrix(
                        int numArgsOut, MWArray MMF)
    {
      // Forwards MMF with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_MMFtoMatrix", MMF);
    }

    /// <summary>
    /// Provides an interface for the ml_MMFtoMatrix function in which the input and output
    /// arguments are specified as an array of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument of this function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_MMFtoMatrix(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn carries at most the single MMF input that the typed overloads pass. argsOut is
      // passed by ref, so any array the caller supplied may be replaced.
      mcr.EvaluateFunction("ml_MMFtoMatrix", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mostcorrelated
    /// </summary>
    /// <returns>An MWArray containing the output: posoutput</returns>
    ///
    public MWArray ml_mostcorrelated()
    {
      // Calls the function with no inputs, so neither correlation nor K is supplied.
      return mcr.EvaluateFunction("ml_mostcorrelated", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mostcorrelated
    /// </summary>
    /// <param name="correlation">Input argument #1</param>
    /// <returns>An MWArray containing the output: posoutput</returns>
    ///
    public MWArray ml_mostcorrelated(MWArray correlation)
    {
      // K is omitted, so the compiled function receives only correlation.
      return mcr.EvaluateFunction("ml_mostcorrelated", correlation);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mostcorrelated
    /// </summary>
    ///
    /// <param name="correlation">Input argument #1</param>
    /// <param name="K">Input argument #2</param>
    ///
    /// <returns>An MWArray containing the output: posoutput</returns>
    ///
    public MWArray ml_mostcorrelated(MWArray correlation, MWArray K)
    {
      // Inputs are passed as correlation, then K, in that order.
      return mcr.EvaluateFunction("ml_mostcorrelated", correlation, K);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mostcorrelated
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     posoutput
    /// </returns>
    ///
    public MWArray[] ml_mostcorrelated(
                        int numArgsOut)
    {
      // Requests numArgsOut outputs while sending no inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mostcorrelated", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mostcorrelated
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="correlation">Input argument #1</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     posoutput
    /// </returns>
    ///
    public MWArray[] ml_mostcorrelated(
                        int numArgsOut, MWArray correlation)
    {
      // Requests numArgsOut outputs for correlation alone, without K.
      return mcr.EvaluateFunction(numArgsOut, "ml_mostcorrelated", correlation);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_mostcorrelated
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="correlation">Input argument #1</param>
    /// <param name="K">Input argument #2</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     posoutput
    /// </returns>
    ///
    public MWArray[] ml_mostcorrelated(
                        int numArgsOut, MWArray correlation, MWArray K)
    {
      // Forwards correlation and K with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mostcorrelated", correlation, K);
    }

    /// <summary>
    /// Provides an interface for the ml_mostcorrelated function in which the input and output
    /// arguments are specified as an array of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument of this function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_mostcorrelated(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The argsIn order must be correlation, K. The string must match the compiled function's
      // name exactly, because the lookup happens by name at call time and a typo compiles without
      // complaint.
      mcr.EvaluateFunction("ml_mostcorrelated", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingaverage
    /// </summary>
    /// <returns>An MWArray containing the output: simpleMovingAverages</returns>
    ///
    public MWArray ml_movingaverage()
    {
      // Calls the function with no inputs; any default for Returns is left to the compiled
      // function.
      return mcr.EvaluateFunction("ml_movingaverage", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingaverage
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An MWArray containing the output: simpleMovingAverages</returns>
    ///
    public MWArray ml_movingaverage(MWArray Returns)
    {
      // lag and isGrow are omitted, so the compiled function receives only Returns.
      return mcr.EvaluateFunction("ml_movingaverage", Returns);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingaverage
    /// </summary>
    ///
    /// <param name="Returns">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    ///
    /// <returns>An MWArray containing the output: simpleMovingAverages</returns>
    ///
    public MWArray ml_movingaverage(MWArray Returns, MWArray lag)
    {
      // Returns comes first and lag second; isGrow is omitted.
      return mcr.EvaluateFunction("ml_movingaverage", Returns, lag);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingaverage
    /// </summary>
    ///
    /// <param name="Returns">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    /// <param name="isGrow">Input argument #3</param>
    ///
    /// <returns>An MWArray containing the output: simpleMovingAverages</returns>
    ///
    public MWArray ml_movingaverage(MWArray Returns, MWArray lag, MWArray isGrow)
    {
      // All three inputs are forwarded, in the order Returns, lag, isGrow.
      return mcr.EvaluateFunction("ml_movingaverage", Returns, lag, isGrow);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingaverage
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     simpleMovingAverages
    /// </returns>
    ///
    public MWArray[] ml_movingaverage(
                        int numArgsOut)
    {
      // Requests numArgsOut outputs while sending no inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingaverage", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingaverage
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     simpleMovingAverages
    /// </returns>
    ///
    public MWArray[] ml_movingaverage(
                        int numArgsOut, MWArray Returns)
    {
      // Requests numArgsOut outputs for Returns alone.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingaverage", Returns);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingaverage
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     simpleMovingAverages
    /// </returns>
    ///
    public MWArray[] ml_movingaverage(
                        int numArgsOut, MWArray Returns, MWArray lag)
    {
      // Forwards Returns and lag with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingaverage", Returns, lag);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingaverage
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    /// <param name="isGrow">Input argument #3</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     simpleMovingAverages
    /// </returns>
    ///
    public MWArray[] ml_movingaverage(
                        int numArgsOut, MWArray Returns, MWArray lag, MWArray isGrow)
    {
      // Forwards all three inputs with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingaverage", Returns, lag, isGrow);
    }

    /// <summary>
    /// Provides an interface for the ml_movingaverage function in which the input and output
    /// arguments are specified as an array of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument of this function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_movingaverage(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The argsIn order must be Returns, lag, isGrow, matching the typed overloads above. argsOut
      // is passed by ref so the call can replace the caller's array with the outputs it allocates.
      mcr.EvaluateFunction("ml_movingaverage", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingcusum()
    {
      // Calls the function with no inputs; Data and all of the options are omitted.
      return mcr.EvaluateFunction("ml_movingcusum", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    /// <param name="Data">Input argument #1</param>
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingcusum(MWArray Data)
    {
      // Only Data is passed. lag, threshold, isEnd and isLookBack are all omitted.
      return mcr.EvaluateFunction("ml_movingcusum", Data);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    ///
    /// <param name="Data">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    ///
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingcusum(MWArray Data, MWArray lag)
    {
      // Data and lag are passed, in that order; the three later options are omitted.
      return mcr.EvaluateFunction("ml_movingcusum", Data, lag);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    ///
    /// <param name="Data">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    /// <param name="threshold">Input argument #3</param>
    ///
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingcusum(MWArray Data, MWArray lag, MWArray threshold)
    {
      // threshold is passed third; isEnd and isLookBack are omitted.
      return mcr.EvaluateFunction("ml_movingcusum", Data, lag, threshold);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    ///
    /// <param name="Data">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    /// <param name="threshold">Input argument #3</param>
    /// <param name="isEnd">Input argument #4</param>
    ///
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingcusum(MWArray Data, MWArray lag, MWArray threshold, MWArray isEnd)
    {
      // isEnd is passed fourth; isLookBack is omitted.
      return mcr.EvaluateFunction("ml_movingcusum", Data, lag, threshold, isEnd);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    ///
    /// <param name="Data">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    /// <param name="threshold">Input argument #3</param>
    /// <param name="isEnd">Input argument #4</param>
    /// <param name="isLookBack">Input argument #5</param>
    ///
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingcusum(MWArray Data, MWArray lag, MWArray threshold, MWArray isEnd, MWArray isLookBack)
    {
      // All five inputs are forwarded in this fixed order. Swapping isEnd and isLookBack at a call
      // site would pass each value into the other's position without any error from C#.
      return mcr.EvaluateFunction("ml_movingcusum", Data, lag, threshold, isEnd, isLookBack);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     result
    /// </returns>
    ///
    public MWArray[] ml_movingcusum(
                        int numArgsOut)
    {
      // Requests numArgsOut outputs while sending no inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingcusum", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Data">Input argument #1</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     result
    /// </returns>
    ///
    public MWArray[] ml_movingcusum(
                        int numArgsOut, MWArray Data)
    {
      // Forwards Data with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingcusum", Data);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Data">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     result
    /// </returns>
    ///
    public MWArray[] ml_movingcusum(
                        int numArgsOut, MWArray Data, MWArray lag)
    {
      // Forwards Data and lag with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingcusum", Data, lag);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Data">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    /// <param name="threshold">Input argument #3</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     result
    /// </returns>
    ///
    public MWArray[] ml_movingcusum(
                        int numArgsOut, MWArray Data, MWArray lag, MWArray threshold)
    {
      // Forwards three inputs with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingcusum", Data, lag, threshold);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Data">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    /// <param name="threshold">Input argument #3</param>
    /// <param name="isEnd">Input argument #4</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     result
    /// </returns>
    ///
    public MWArray[] ml_movingcusum(
                        int numArgsOut, MWArray Data, MWArray lag, MWArray threshold, MWArray isEnd)
    {
      // Forwards four inputs with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingcusum", Data, lag, threshold, isEnd);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingcusum
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Data">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    /// <param name="threshold">Input argument #3</param>
    /// <param name="isEnd">Input argument #4</param>
    /// <param name="isLookBack">Input argument #5</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     result
    /// </returns>
    ///
    public MWArray[] ml_movingcusum(
                        int numArgsOut, MWArray Data, MWArray lag, MWArray threshold, MWArray isEnd, MWArray isLookBack)
    {
      // The six-argument form adds numArgsOut to the five inputs. The inputs keep the same order
      // as the single-result overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingcusum", Data, lag, threshold, isEnd, isLookBack);
    }

    /// <summary>
    /// Provides an interface for the ml_movingcusum function in which the input and output
    /// arguments are specified as an array of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument of this function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_movingcusum(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The argsIn array is passed through unchanged, so its elements must follow the order Data,
      // lag, threshold, isEnd, isLookBack used by the typed overloads. A shorter array leaves the
      // trailing inputs unsupplied, as in those overloads.
      mcr.EvaluateFunction("ml_movingcusum", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    /// <returns>An MWArray containing the output: distance</returns>
    ///
    public MWArray ml_movingoutlierdistance()
    {
      // Calls the function with no inputs; Returns and all of the window options are omitted.
      return mcr.EvaluateFunction("ml_movingoutlierdistance", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An MWArray containing the output: distance</returns>
    ///
    public MWArray ml_movingoutlierdistance(MWArray Returns)
    {
      // Only Returns is passed; the later window options are omitted.
      return mcr.EvaluateFunction("ml_movingoutlierdistance", Returns);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    ///
    /// <param name="Returns">Input argument #1</param>
    /// <param name="windowLag">Input argument #2</param>
    ///
    /// <returns>An MWArray containing the output: distance</returns>
    ///
    public MWArray ml_movingoutlierdistance(MWArray Returns, MWArray windowLag)
    {
      // windowLag is passed second; weights, isNormalized and isGrow are omitted.
      return mcr.EvaluateFunction("ml_movingoutlierdistance", Returns, windowLag);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    ///
    /// <param name="Returns">Input argument #1</param>
    /// <param name="windowLag">Input argument #2</param>
    /// <param name="weights">Input argument #3</param>
    ///
    /// <returns>An MWArray containing the output: distance</returns>
    ///
    public MWArray ml_movingoutlierdistance(MWArray Returns, MWArray windowLag, MWArray weights)
    {
      // weights is passed third; the two flags that follow it are omitted.
      return mcr.EvaluateFunction("ml_movingoutlierdistance", Returns, windowLag, weights);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    ///
    /// <param name="Returns">Input argument #1</param>
    /// <param name="windowLag">Input argument #2</param>
    /// <param name="weights">Input argument #3</param>
    /// <param name="isNormalized">Input argument #4</param>
    ///
    /// <returns>An MWArray containing the output: distance</returns>
    ///
    public MWArray ml_movingoutlierdistance(MWArray Returns, MWArray windowLag, MWArray weights, MWArray isNormalized)
    {
      // isNormalized is passed fourth; isGrow is omitted.
      return mcr.EvaluateFunction("ml_movingoutlierdistance", Returns, windowLag, weights, isNormalized);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    ///
    /// <param name="Returns">Input argument #1</param>
    /// <param name="windowLag">Input argument #2</param>
    /// <param name="weights">Input argument #3</param>
    /// <param name="isNormalized">Input argument #4</param>
    /// <param name="isGrow">Input argument #5</param>
    ///
    /// <returns>An MWArray containing the output: distance</returns>
    ///
    public MWArray ml_movingoutlierdistance(MWArray Returns, MWArray windowLag, MWArray weights, MWArray isNormalized, MWArray isGrow)
    {
      // All five inputs are forwarded positionally. weights, isNormalized and isGrow are each
      // supplied as an MWArray, so C# does not check their shape or type.
      return mcr.EvaluateFunction("ml_movingoutlierdistance", Returns, windowLag, weights, isNormalized, isGrow);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     distance
    /// </returns>
    ///
    public MWArray[] ml_movingoutlierdistance(
                        int numArgsOut)
    {
      // Requests numArgsOut outputs while sending no inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingoutlierdistance", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     distance
    /// </returns>
    ///
    public MWArray[] ml_movingoutlierdistance(
                        int numArgsOut, MWArray Returns)
    {
      // Forwards Returns with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingoutlierdistance", Returns);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="windowLag">Input argument #2</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     distance
    /// </returns>
    ///
    public MWArray[] ml_movingoutlierdistance(
                        int numArgsOut, MWArray Returns, MWArray windowLag)
    {
      // Forwards Returns and windowLag with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingoutlierdistance", Returns, windowLag);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="windowLag">Input argument #2</param>
    /// <param name="weights">Input argument #3</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     distance
    /// </returns>
    ///
    public MWArray[] ml_movingoutlierdistance(
                        int numArgsOut, MWArray Returns, MWArray windowLag, MWArray weights)
    {
      // Forwards three inputs with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingoutlierdistance", Returns, windowLag, weights);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="windowLag">Input argument #2</param>
    /// <param name="weights">Input argument #3</param>
    /// <param name="isNormalized">Input argument #4</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     distance
    /// </returns>
    ///
    public MWArray[] ml_movingoutlierdistance(
                        int numArgsOut, MWArray Returns, MWArray windowLag, MWArray weights, MWArray isNormalized)
    {
      // Forwards four inputs with an explicit count of requested outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingoutlierdistance", Returns, windowLag, weights, isNormalized);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingoutlierdistance
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="windowLag">Input argument #2</param>
    /// <param name="weights">Input argument #3</param>
    /// <param name="isNormalized">Input argument #4</param>
    /// <param name="isGrow">Input argument #5</param>
    ///
    /// <returns>An array of length 1 of MWArray(s) containing the following output(s):
    ///     distance
    /// </returns>
    ///
    public MWArray[] ml_movingoutlierdistance(
                        int numArgsOut, MWArray Returns, MWArray windowLag, MWArray weights, MWArray isNormalized, MWArray isGrow)
    {
      // numArgsOut is passed first, ahead of the function name. This follows the numArgsOut-first
      // pattern shared by the array-returning overloads.
      return mcr.EvaluateFunction(numArgsOut, "ml_movingoutlierdistance", Returns, windowLag, weights, isNormalized, isGrow);
    }

    /// <summary>
    /// Provides an interface for the ml_movingoutlierdistance function in which the input and output
    /// arguments are specified as an array of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument of this function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_movingoutlierdistance(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The argsIn array is passed positionally, so its order must be Returns, windowLag, weights,
      // isNormalized, isGrow. Reordering the array swaps the inputs silently rather than failing
      // here.
      mcr.EvaluateFunction("ml_movingoutlierdistance", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingturbulence
    /// </summary>
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingturbulence()
    {
      // Calls the function with no inputs, so Returns and lag are both omitted.
      return mcr.EvaluateFunction("ml_movingturbulence", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingturbulence
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingturbulence(MWArray Returns)
    {
      // lag is omitted, so the compiled function receives Returns alone.
      return mcr.EvaluateFunction("ml_movingturbulence", Returns);
    }

    /// <summary>
    /// Provides the standard MATLAB returns equivalent for the M-function ml_movingturbulence
    /// </summary>
    ///
    /// <param name="Returns">Input argument #1</param>
    /// <param name="lag">Input argument #2</param>
    ///
    /// <returns>An MWArray containing the output: result</returns>
    ///
    public MWArray ml_movingturbulence(MWArray Returns, MWArray lag)
    {
      // Both inputs are passed, in the order Returns, lag.
      return mcr.EvaluateFunction("ml_movingturbulence", Returns, lag);
    }
  }
}
