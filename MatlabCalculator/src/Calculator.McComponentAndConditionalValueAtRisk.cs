using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
using MatlabCalculator;
#pragma warning disable 1591

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides access to the compiled MATLAB functions.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Public Methods
    /// <summary>
    /// Provides a single output, 5-input ml_mccomponentcontinuousvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentcontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, 
                                                       MWArray frequency, MWArray rebalance_freq, MWArray 
                                                       VaRLevel)
    {
      // The function is named by string and its arguments are matched by position, so the order
      // DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel must match the MATLAB
      // signature. Only the first output is returned.
      return mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk", DollarValue, SimulatedReturns, 
                                  frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Provides a single output, 6-input ml_mccomponentcontinuousvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentcontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, 
                                                       MWArray frequency, MWArray rebalance_freq, MWArray 
                                                       VaRLevel, MWArray Weights)
    {
      // Weights is the sixth positional input. Passing it here while leaving out Delta lets the
      // MATLAB function apply its own handling for the missing seventh input.
      return mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk", DollarValue, SimulatedReturns, 
                                  frequency, rebalance_freq, VaRLevel, Weights);
    }


    /// <summary>
    /// Provides a single output, 7-input ml_mccomponentcontinuousvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <param name="Delta">Input argument #7</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentcontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, 
                                                       MWArray frequency, MWArray rebalance_freq, MWArray 
                                                       VaRLevel, MWArray Weights, MWArray Delta)
    {
      // Full seven-input call. Delta comes last, after Weights, and both follow the five core
      // inputs in the same order as the shorter overloads.
      return mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk", DollarValue, SimulatedReturns, 
                                  frequency, rebalance_freq, VaRLevel, Weights, Delta);
    }


    /// <summary>
    /// Provides the standard 0-input ml_mccomponentcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentcontinuousvalueatrisk(int numArgsOut)
    {
      // An explicitly empty MWArray array is passed so the call resolves to the overload taking an
      // input array, with numArgsOut first. Any default values for omitted inputs are left to the
      // MATLAB function.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentcontinuousvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input ml_mccomponentcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // This requests numArgsOut outputs with DollarValue as the only input. Every later input is
      // left for the MATLAB function to handle as absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentcontinuousvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides the standard 2-input ml_mccomponentcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                                         SimulatedReturns)
    {
      // Two positional inputs are sent. The returned array holds numArgsOut results in MATLAB
      // output order.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentcontinuousvalueatrisk", DollarValue, 
                                  SimulatedReturns);
    }


    /// <summary>
    /// Provides the standard 3-input ml_mccomponentcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                                         SimulatedReturns, MWArray frequency)
    {
      // Three inputs in positional order, with frequency third for the component functions.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentcontinuousvalueatrisk", DollarValue, 
                                  SimulatedReturns, frequency);
    }


    /// <summary>
    /// Provides the standard 4-input ml_mccomponentcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                                         SimulatedReturns, MWArray frequency, MWArray 
                                                         rebalance_freq)
    {
      // rebalance_freq is the fourth input and must follow frequency. Exchanging them would not be
      // detected on the .NET side.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentcontinuousvalueatrisk", DollarValue, 
                                  SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>
    /// Provides the standard 5-input ml_mccomponentcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                                         SimulatedReturns, MWArray frequency, MWArray 
                                                         rebalance_freq, MWArray VaRLevel)
    {
      // The five core inputs are sent with numArgsOut outputs requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentcontinuousvalueatrisk", DollarValue, 
                                  SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Provides the standard 6-input ml_mccomponentcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                                         SimulatedReturns, MWArray frequency, MWArray 
                                                         rebalance_freq, MWArray VaRLevel, MWArray 
                                                         Weights)
    {
      // Weights is sent sixth, after VaRLevel. Delta is not passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentcontinuousvalueatrisk", DollarValue, 
                                  SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights);
    }


    /// <summary>
    /// Provides the standard 7-input ml_mccomponentcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <param name="Delta">Input argument #7</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                                         SimulatedReturns, MWArray frequency, MWArray 
                                                         rebalance_freq, MWArray VaRLevel, MWArray 
                                                         Weights, MWArray Delta)
    {
      // All seven inputs are sent in signature order and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentcontinuousvalueatrisk", DollarValue, 
                                  SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, 
                                  Delta);
    }


    /// <summary>
    /// Provides an interface for the ml_mccomponentcontinuousvalueatrisk function in which the output and input
    /// arguments are specified as arrays.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void ml_mccomponentcontinuousvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsOut is passed by ref so the evaluation can fill or replace the caller's array with
      // numArgsOut results. Callers should read the outputs from their own variable after the
      // call, not from an array reference captured before it. argsIn is forwarded whole, so its
      // length sets how many inputs the MATLAB function sees.
      mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input ml_mccomponentvalueatrisk function.
    ///</summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentvalueatrisk()
    {
      // The single-output form returns only the first MATLAB output. Use an overload with
      // numArgsOut when more outputs are needed. The empty array keeps this call on the
      // params-style overload with no inputs.
      return mcr.EvaluateFunction("ml_mccomponentvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input ml_mccomponentvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentvalueatrisk(MWArray DollarValue)
    {
      // DollarValue is the only input; only the first output is returned.
      return mcr.EvaluateFunction("ml_mccomponentvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides a single output, 2-input ml_mccomponentvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns)
    {
      // DollarValue and SimulatedReturns are sent in that order, and only the first output comes
      // back.
      return mcr.EvaluateFunction("ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>
    /// Provides a single output, 3-input ml_mccomponentvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray 
                                             frequency)
    {
      // frequency is the third input for the component functions. The conditional functions put
      // VaRLevel in this position instead.
      return mcr.EvaluateFunction("ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, frequency);
    }


    /// <summary>
    /// Provides a single output, 4-input ml_mccomponentvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray 
                                             frequency, MWArray rebalance_freq)
    {
      // rebalance_freq is fourth. The argument order is the only link to the MATLAB parameters.
      return mcr.EvaluateFunction("ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, frequency, 
                                  rebalance_freq);
    }


    /// <summary>
    /// Provides a single output, 5-input ml_mccomponentvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray 
                                             frequency, MWArray rebalance_freq, MWArray VaRLevel)
    {
      // The five core inputs are sent and only the first output is returned.
      return mcr.EvaluateFunction("ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, frequency, 
                                  rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Provides a single output, 6-input ml_mccomponentvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray 
                                             frequency, MWArray rebalance_freq, MWArray VaRLevel, MWArray 
                                             Weights)
    {
      // Weights is sent sixth, after VaRLevel; Delta is omitted.
      return mcr.EvaluateFunction("ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, frequency, 
                                  rebalance_freq, VaRLevel, Weights);
    }


    /// <summary>
    /// Provides a single output, 7-input ml_mccomponentvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <param name="Delta">Input argument #7</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mccomponentvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray 
                                             frequency, MWArray rebalance_freq, MWArray VaRLevel, MWArray 
                                             Weights, MWArray Delta)
    {
      // Full seven-input call; Delta is last.
      return mcr.EvaluateFunction("ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, frequency, 
                                  rebalance_freq, VaRLevel, Weights, Delta);
    }


    /// <summary>
    /// Provides the standard 0-input ml_mccomponentvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentvalueatrisk(int numArgsOut)
    {
      // numArgsOut sets how many outputs MATLAB is asked for, and the returned array is sized by
      // it. Asking for more than the function defines fails inside the MATLAB evaluation, not in
      // this wrapper.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input ml_mccomponentvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // Requests numArgsOut outputs from a one-input call.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides the standard 2-input ml_mccomponentvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                               SimulatedReturns)
    {
      // Two inputs, with numArgsOut outputs returned as an array.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>
    /// Provides the standard 3-input ml_mccomponentvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                               SimulatedReturns, MWArray frequency)
    {
      // Three inputs in positional order, requesting numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, 
                                  frequency);
    }


    /// <summary>
    /// Provides the standard 4-input ml_mccomponentvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                               SimulatedReturns, MWArray frequency, MWArray 
                                               rebalance_freq)
    {
      // Four inputs, with rebalance_freq after frequency.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, 
                                  frequency, rebalance_freq);
    }


    /// <summary>
    /// Provides the standard 5-input ml_mccomponentvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                               SimulatedReturns, MWArray frequency, MWArray 
                                               rebalance_freq, MWArray VaRLevel)
    {
      // The five core inputs, requesting numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, 
                                  frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Provides the standard 6-input ml_mccomponentvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                               SimulatedReturns, MWArray frequency, MWArray 
                                               rebalance_freq, MWArray VaRLevel, MWArray Weights)
    {
      // Six inputs, with Weights following VaRLevel.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, 
                                  frequency, rebalance_freq, VaRLevel, Weights);
    }


    /// <summary>
    /// Provides the standard 7-input ml_mccomponentvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <param name="Delta">Input argument #7</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mccomponentvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                               SimulatedReturns, MWArray frequency, MWArray 
                                               rebalance_freq, MWArray VaRLevel, MWArray Weights, MWArray 
                                               Delta)
    {
      // All seven inputs in signature order.
      return mcr.EvaluateFunction(numArgsOut, "ml_mccomponentvalueatrisk", DollarValue, SimulatedReturns, 
                                  frequency, rebalance_freq, VaRLevel, Weights, Delta);
    }


    /// <summary>
    /// Provides an interface for the ml_mccomponentvalueatrisk function in which the output and input
    /// arguments are specified as arrays.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void ml_mccomponentvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsOut is passed by ref and receives the outputs; argsIn is forwarded as is, so its
      // element order is the positional order the MATLAB function uses. Note that the function
      // name comes before numArgsOut here, the reverse of the MWArray[]-returning overloads.
      mcr.EvaluateFunction("ml_mccomponentvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input ml_mcconditionalcontinuousvalueatrisk function.
    ///</summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mcconditionalcontinuousvalueatrisk()
    {
      // Single output with no inputs; the empty array selects a zero-argument evaluation. Only the
      // first MATLAB output comes back.
      return mcr.EvaluateFunction("ml_mcconditionalcontinuousvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input ml_mcconditionalcontinuousvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mcconditionalcontinuousvalueatrisk(MWArray DollarValue)
    {
      // DollarValue is the only input; only the first output is returned.
      return mcr.EvaluateFunction("ml_mcconditionalcontinuousvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides a single output, 2-input ml_mcconditionalcontinuousvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mcconditionalcontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns)
    {
      // DollarValue then SimulatedReturns; only the first output is returned.
      return mcr.EvaluateFunction("ml_mcconditionalcontinuousvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>
    /// Provides a single output, 3-input ml_mcconditionalcontinuousvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="VaRLevel">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mcconditionalcontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, 
                                                         MWArray VaRLevel)
    {
      // Conditional variants take VaRLevel as the third positional argument, with no frequency or
      // rebalance_freq before it. Arguments reach MATLAB purely by position, so an overload must
      // pass VaRLevel here. Copying the argument list from the component variants would send a
      // confidence level where a frequency is expected.
      return mcr.EvaluateFunction("ml_mcconditionalcontinuousvalueatrisk", DollarValue, SimulatedReturns, 
                                  VaRLevel);
    }


    /// <summary>
    /// Provides the standard 0-input ml_mcconditionalcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mcconditionalcontinuousvalueatrisk(int numArgsOut)
    {
      // The empty input array makes this a zero-argument MATLAB call. With numArgsOut set, the
      // result is an array of outputs instead of just the first one.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcconditionalcontinuousvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input ml_mcconditionalcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mcconditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // One input, requesting numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcconditionalcontinuousvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides the standard 2-input ml_mcconditionalcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mcconditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                                           SimulatedReturns)
    {
      // Two inputs, requesting numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcconditionalcontinuousvalueatrisk", DollarValue, 
                                  SimulatedReturns);
    }


    /// <summary>
    /// Provides the standard 3-input ml_mcconditionalcontinuousvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="VaRLevel">Input argument #3</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mcconditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray 
                                                           SimulatedReturns, MWArray VaRLevel)
    {
      // VaRLevel is third in this list, unlike the component variants where it is fifth. The
      // MATLAB side sees only positions, not these parameter names, so the order here must match
      // the conditional function's signature.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcconditionalcontinuousvalueatrisk", DollarValue, 
                                  SimulatedReturns, VaRLevel);
    }


    /// <summary>
    /// Provides an interface for the ml_mcconditionalcontinuousvalueatrisk function in which the output and input
    /// arguments are specified as arrays.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void ml_mcconditionalcontinuousvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                                      argsIn)
    {
      // argsOut is passed by ref and is filled with up to numArgsOut results. The input array goes
      // through untouched, so an empty argsIn calls the function with no inputs, the same as the
      // zero-input overloads.
      mcr.EvaluateFunction("ml_mcconditionalcontinuousvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input ml_mcconditionalvalueatrisk function.
    ///</summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mcconditionalvalueatrisk()
    {
      // Single output with no inputs. The string must stay identical to the compiled function's
      // name, since nothing checks it at compile time.
      return mcr.EvaluateFunction("ml_mcconditionalvalueatrisk", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input ml_mcconditionalvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mcconditionalvalueatrisk(MWArray DollarValue)
    {
      // DollarValue is the only input; only the first output is returned.
      return mcr.EvaluateFunction("ml_mcconditionalvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides a single output, 2-input ml_mcconditionalvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mcconditionalvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns)
    {
      // DollarValue then SimulatedReturns; only the first output is returned.
      return mcr.EvaluateFunction("ml_mcconditionalvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>
    /// Provides a single output, 3-input ml_mcconditionalvalueatrisk function.
    ///</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="VaRLevel">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_mcconditionalvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray 
                                               VaRLevel)
    {
      // VaRLevel goes third because the conditional function has no frequency inputs. Keep this
      // order in step with the MATLAB signature: swapping two MWArray arguments still compiles and
      // only misbehaves inside the MATLAB code.
      return mcr.EvaluateFunction("ml_mcconditionalvalueatrisk", DollarValue, SimulatedReturns, VaRLevel);
    }


    /// <summary>
    /// Provides the standard 0-input ml_mcconditionalvalueatrisk interface.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <returns>Array of MWArray containing the function outputs</returns>
    public MWArray[] ml_mcconditionalvalueatrisk(int numArgsOut)
    {
      // A zero-input call that requests numArgsOut outputs. The function name must match the
      // exported MATLAB name exactly, because it is resolved by string at run time.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcconditionalvalueatrisk", new MWArray[]{});
    }
    #endregion

  }
}
