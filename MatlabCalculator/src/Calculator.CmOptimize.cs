using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;


namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a managed wrapper around the native implementation of Calculator.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Methods


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    public MWArray ml_cmoptimize(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb)
    {
      // Every single-output overload returns only the first output of the M-function, fvals. Any
      // arguments left off the end are simply not sent, so the M-function receives fewer inputs
      // than its 15-parameter signature. Here it gets 11, and ub, Ratio_A, Ratio_b and maxTurnover
      // are absent. Arguments are matched by position only, so swapping two MWArrays of the same
      // shape is not caught here.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <param name="ub">Input argument #12</param>
    public MWArray ml_cmoptimize(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub)
    {
      // This passes 12 inputs. Ratio_A, Ratio_b and maxTurnover are not sent.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb, ub);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <param name="ub">Input argument #12</param>
    /// <param name="Ratio_A">Input argument #13</param>
    public MWArray ml_cmoptimize(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A)
    {
      // This passes 13 inputs. Ratio_A is sent without Ratio_b, so the M-function receives one
      // half of the ratio pair only.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <param name="ub">Input argument #12</param>
    /// <param name="Ratio_A">Input argument #13</param>
    /// <param name="Ratio_b">Input argument #14</param>
    public MWArray ml_cmoptimize(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A, MWArray Ratio_b)
    {
      // This passes 14 inputs, with both ratio arguments but no maxTurnover.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <param name="ub">Input argument #12</param>
    /// <param name="Ratio_A">Input argument #13</param>
    /// <param name="Ratio_b">Input argument #14</param>
    /// <param name="maxTurnover">Input argument #15</param>
    public MWArray ml_cmoptimize(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, MWArray ub, MWArray Ratio_A, MWArray Ratio_b, MWArray maxTurnover)
    {
      // This is the full 15-argument single-output form. Only the first M-function output, fvals,
      // comes back. To get the optimal weights xx, exitflag or the solver output, use the
      // overloads that take numArgsOut.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut)
    {
      // This sends an empty input array, so the M-function runs with no inputs at all. Whether
      // that succeeds depends entirely on how the M-function handles a zero argument count.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", new MWArray[]{});
     }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean)
    {
      // Only exp_mean is sent. The result array has numArgsOut entries, in the order fvals, xx,
      // exitflag, output.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean);
     }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk)
    {
      // Only the first two inputs are sent, and the rest are left off.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk);
     }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      // This passes three inputs, exp_mean, risk and correlation, and omits all the weight
      // vectors.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation);
     }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent)
    {
      // This passes four inputs, ending at wCurrent.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent);
     }


    /// <summary>
    /// Provides the standard 5-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1)
    {
      // This passes five inputs, ending at the benchmark weights wBench1.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1);
     }


    /// <summary>
    /// Provides the standard 6-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial)
    {
      // This passes six inputs, ending at the starting point wInitial.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial);
     }


    /// <summary>
    /// Provides the standard 7-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC)
    {
      // This passes seven inputs, ending at TC.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC);
     }


    /// <summary>
    /// Provides the standard 8-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, 
                            MWArray aversion)
    {
      // This passes eight inputs, ending at aversion.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion);
     }


    /// <summary>
    /// Provides the standard 9-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, 
                            MWArray aversion, MWArray te_aversion1)
    {
      // This passes nine inputs, ending at te_aversion1.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1);
     }


    /// <summary>
    /// Provides the standard 10-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, 
                            MWArray aversion, MWArray te_aversion1, MWArray constraints)
    {
      // This passes ten inputs, ending at constraints, so no bounds are sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1, constraints);
     }


    /// <summary>
    /// Provides the standard 11-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, 
                            MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb)
    {
      // This passes eleven inputs. The lower bound lb is sent without ub.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb);
     }


    /// <summary>
    /// Provides the standard 12-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <param name="ub">Input argument #12</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, 
                            MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, 
                            MWArray ub)
    {
      // This passes twelve inputs, with both bounds but no ratio constraints.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb, ub);
     }


    /// <summary>
    /// Provides the standard 13-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <param name="ub">Input argument #12</param>
    /// <param name="Ratio_A">Input argument #13</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, 
                            MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, 
                            MWArray ub, MWArray Ratio_A)
    {
      // This passes thirteen inputs. Ratio_A is sent without its partner Ratio_b.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb, ub, 
                                  Ratio_A);
     }


    /// <summary>
    /// Provides the standard 14-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <param name="ub">Input argument #12</param>
    /// <param name="Ratio_A">Input argument #13</param>
    /// <param name="Ratio_b">Input argument #14</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, 
                            MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, 
                            MWArray ub, MWArray Ratio_A, MWArray Ratio_b)
    {
      // This passes fourteen inputs, ending at Ratio_b, and omits maxTurnover.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb, ub, 
                                  Ratio_A, Ratio_b);
     }


    /// <summary>
    /// Provides the standard 15-input Objectinterface to the ml_cmoptimize M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <param name="constraints">Input argument #10</param>
    /// <param name="lb">Input argument #11</param>
    /// <param name="ub">Input argument #12</param>
    /// <param name="Ratio_A">Input argument #13</param>
    /// <param name="Ratio_b">Input argument #14</param>
    /// <param name="maxTurnover">Input argument #15</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ml_cmoptimize(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, 
                            MWArray wCurrent, MWArray wBench1, MWArray wInitial, MWArray TC, 
                            MWArray aversion, MWArray te_aversion1, MWArray constraints, MWArray lb, 
                            MWArray ub, MWArray Ratio_A, MWArray Ratio_b, MWArray maxTurnover)
    {
      // This is the full 15-input form with numArgsOut. The outputs come back in the order fvals,
      // xx, exitflag, output. Asking for numArgsOut = 4 returns all of them, and numArgsOut = 1
      // matches the single-output overloads. A value above 4 exceeds what the M-function declares.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1, constraints, lb, ub, 
                                  Ratio_A, Ratio_b, maxTurnover);
     }


    /// <summary>
    /// Provides an interface for the ml_cmoptimize function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function [fvals, xx,exitflag,output]=ml_cmoptimize(exp_mean, risk, correlation, wCurrent, wBench1,
    /// wInitial, TC, aversion, te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover) </para>
    /// </remarks>
    ///
    public void ml_cmoptimize(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This is the only overload where the caller builds the argument list itself, so position
      // matters. argsIn[0] is exp_mean, argsIn[14] is maxTurnover, and nothing checks the count or
      // the order. argsOut is passed by ref so the call can fill it with up to numArgsOut results,
      // in the M-function's order: fvals, xx, exitflag, output. For example, numArgsOut = 2 yields
      // fvals and xx only.
      mcr.EvaluateFunction("ml_cmoptimize", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimizemultistart
    /// M-function.
    /// </summary>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function
    /// [fvals,xx,exitflag,output]=ml_cmoptimizemultistart(exp_mean,risk,correlation,wCurrent,wBench1,wInitial,TC,aversion,te_aversion1,constraints,lb,ub,Ratio_A,Ratio_b)
    /// </para>
    /// </remarks>
    ///
    public MWArray ml_cmoptimizemultistart()
    {
      // The multistart function's documented signature has 14 inputs and no maxTurnover parameter.
      // This overload sends none of them and returns only the first output, fvals.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart");
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimizemultistart
    /// M-function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function
    /// [fvals,xx,exitflag,output]=ml_cmoptimizemultistart(exp_mean,risk,correlation,wCurrent,wBench1,wInitial,TC,aversion,te_aversion1,constraints,lb,ub,Ratio_A,Ratio_b)
    /// </para>
    /// </remarks>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean)
    {
      // This passes one input to ml_cmoptimizemultistart. Only fvals is returned.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimizemultistart
    /// M-function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function
    /// [fvals,xx,exitflag,output]=ml_cmoptimizemultistart(exp_mean,risk,correlation,wCurrent,wBench1,wInitial,TC,aversion,te_aversion1,constraints,lb,ub,Ratio_A,Ratio_b)
    /// </para>
    /// </remarks>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk)
    {
      // This passes two inputs to the multistart variant, exp_mean and risk.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimizemultistart
    /// M-function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function
    /// [fvals,xx,exitflag,output]=ml_cmoptimizemultistart(exp_mean,risk,correlation,wCurrent,wBench1,wInitial,TC,aversion,te_aversion1,constraints,lb,ub,Ratio_A,Ratio_b)
    /// </para>
    /// </remarks>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      // This passes three inputs to the multistart variant, ending at correlation.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimizemultistart
    /// M-function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function
    /// [fvals,xx,exitflag,output]=ml_cmoptimizemultistart(exp_mean,risk,correlation,wCurrent,wBench1,wInitial,TC,aversion,te_aversion1,constraints,lb,ub,Ratio_A,Ratio_b)
    /// </para>
    /// </remarks>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, 
                                    MWArray wCurrent)
    {
      // This passes four inputs to the multistart variant, ending at wCurrent.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_cmoptimizemultistart
    /// M-function.
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <remarks>
    /// <para>M-Documentation:</para>
    /// <para>function
    /// [fvals,xx,exitflag,output]=ml_cmoptimizemultistart(exp_mean,risk,correlation,wCurrent,wBench1,wInitial,TC,aversion,te_aversion1,constraints,lb,ub,Ratio_A,Ratio_b)
    /// </para>
    /// </remarks>
    ///
    public MWArray ml_cmoptimizemultistart(MWArray exp_mean, MWArray risk, MWArray correlation, 
                                    MWArray wCurrent, MWArray wBench1)
    {
      // This passes five inputs to the multistart variant, ending at wBench1. It is the longest
      // multistart form here, so callers that need wInitial, TC, aversion, bounds or ratio
      // constraints for the multistart variant have no overload that accepts them.
      return mcr.EvaluateFunction("ml_cmoptimizemultistart", exp_mean, risk, correlation, wCurrent, 
                                  wBench1);
    }

    #endregion Methods
  }
}
