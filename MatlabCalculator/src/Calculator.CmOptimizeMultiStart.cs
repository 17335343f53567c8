namespace MatlabCalculator
{
  using System;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the compiled MATLAB library.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Evaluate (Single Output)

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC)
    {
      // This is the shortest single-output overload, with six inputs. Inputs seven to fifteen are
      // left off the call entirely rather than passed as empty arrays, so the MATLAB function sees
      // nargin equal to six. Any defaults for aversion and later inputs are therefore decided
      // inside the compiled function and cannot be seen from here. Only the first MATLAB output is
      // returned.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion)
    {
      // This call adds aversion as input seven. It reaches the function only because exp_mean
      // through TC occupy positions one to six. Passing an empty MWArray here is not the same as
      // calling the six-argument overload, because nargin becomes seven either way.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1)
    {
      // This call adds te_aversion1 in position eight, directly after aversion. Both are single
      // MWArray values of the same type, so swapping them still compiles but gives the function
      // the wrong input in each slot.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints)
    {
      // The constraints value goes in slot nine. Its expected shape is decided by the MATLAB
      // function, and this wrapper forwards it without any check.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb)
    {
      // Here lb is forwarded in slot ten without any size check. A length that does not match
      // exp_mean surfaces only as an error from the MATLAB side, thrown out of EvaluateFunction.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub)
    {
      // Here ub is forwarded in slot eleven, directly after lb. The two bounds have the same type,
      // so the compiler cannot catch them being swapped.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <param name="Ratio_A">Input argument #12</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A)
    {
      // Ratio_A is passed without Ratio_b, so the function receives twelve inputs. Whether a lone
      // Ratio_A is accepted is decided by the MATLAB code, not by this wrapper.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <param name="Ratio_A">Input argument #12</param>
    /// <param name="Ratio_b">Input argument #13</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A, MWArray Ratio_b)
    {
      // This call passes Ratio_A and Ratio_b together in slots twelve and thirteen. They are
      // forwarded unchanged, so any agreement between their sizes has to be ensured by the caller.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <param name="Ratio_A">Input argument #12</param>
    /// <param name="Ratio_b">Input argument #13</param>
    /// <param name="maxTurnover">Input argument #14</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A, MWArray Ratio_b, MWArray maxTurnover)
    {
      // This call adds maxTurnover in slot fourteen, but numStartingPoints is still left off. That
      // means the number of starting points is whatever the compiled function uses when nargin
      // equals fourteen.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <param name="Ratio_A">Input argument #12</param>
    /// <param name="Ratio_b">Input argument #13</param>
    /// <param name="maxTurnover">Input argument #14</param>
    /// <param name="numStartingPoints">Input argument #15</param>
    /// <returns>An MWArray containing the first output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A, MWArray Ratio_b, MWArray maxTurnover, MWArray numStartingPoints)
    {
      // This is the only overload that passes all fifteen inputs. MATLAB matches arguments by
      // position, not by the C# parameter names, so numStartingPoints reaches the function only
      // because the fourteen arguments before it are supplied in this exact order. Reordering or
      // dropping any earlier argument shifts every later value into the wrong input slot. No error
      // is raised here when that happens; any failure would come from the MATLAB side.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover, numStartingPoints);
    }

    #endregion

    #region Evaluate (Output Overrides)

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut)
    {
      // With no inputs, the compiled function runs with nargin equal to zero, so whatever it
      // produces comes only from its own defaults. The returned array has numArgsOut entries, for
      // example 3 gives a three-element MWArray array. Requesting more outputs than the function
      // defines causes the runtime to report an error rather than pad the array.
      return mcr.EvaluateFunction(numArgsOut,"ml_cmoptimizemultistart");
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean)
    {
      // This is the multi-output form with only exp_mean supplied. The numArgsOut value goes first
      // and is not counted as one of MATLAB's inputs, so nargin here is one.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk)
    {
      // This call supplies two inputs while numArgsOut outputs are requested. The length of the
      // returned array follows numArgsOut, not the number of inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      // This call passes three inputs positionally, with correlation in slot three. The method
      // returns every output the runtime gives back, not just the first.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent)
    {
      // This call passes four inputs, with wCurrent in slot four. The first element of the
      // returned array corresponds to what the single-output overloads return.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1)
    {
      // This call passes five inputs, with wBench1 in slot five. The output count is chosen by the
      // caller through numArgsOut and is not checked against what the function defines.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC)
    {
      // This call passes six inputs, matching the shortest single-output overload, but it can ask
      // for more than one output.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion)
    {
      // This call passes seven inputs, adding aversion in slot seven. Every element of the result
      // is a separate MWArray returned by the runtime.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1)
    {
      // This call passes eight inputs. It differs from the single-output version with eight
      // arguments only in how many outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints)
    {
      // This call passes nine inputs, with constraints in slot nine, and the number of outputs is
      // set by numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb)
    {
      // This call passes ten inputs, ending with lb. The upper bound is not passed, so ub is left
      // to the function's own behaviour for nargin equal to ten.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub)
    {
      // This call passes eleven inputs, ending with lb and then ub, in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <param name="Ratio_A">Input argument #12</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A)
    {
      // This call passes twelve inputs, ending with Ratio_A. Ratio_b is not passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <param name="Ratio_A">Input argument #12</param>
    /// <param name="Ratio_b">Input argument #13</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A, MWArray Ratio_b)
    {
      // This call passes thirteen inputs, with Ratio_A and Ratio_b in slots twelve and thirteen.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b);
    }

    /// <summary>
    /// Calls the MATLAB library's ml_cmoptimizemultistart function with the given number of outputs.
    /// </summary>
    /// <param name="numArgsOut">Number of outputs to return</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="TC">Input argument #6</param>
    /// <param name="aversion">Input argument #7</param>
    /// <param name="te_aversion1">Input argument #8</param>
    /// <param name="constraints">Input argument #9</param>
    /// <param name="lb">Input argument #10</param>
    /// <param name="ub">Input argument #11</param>
    /// <param name="Ratio_A">Input argument #12</param>
    /// <param name="Ratio_b">Input argument #13</param>
    /// <param name="maxTurnover">Input argument #14</param>
    /// <returns>An Array of length "numArgsOut" containing the output from the
    /// ml_cmoptimizemultistart function.</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A, MWArray Ratio_b, MWArray maxTurnover)
    {
      // This call passes fourteen inputs, ending with maxTurnover. The widest multi-output
      // overload stops here, so numStartingPoints is never passed on this path. Asking for several
      // outputs and also setting the number of starting points therefore needs a direct call
      // through the runtime.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover);
    }
    #endregion
  }
}
