using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant, Object (native) interface to the MATLAB
  /// functions contained in the files:
  /// <newpara>
  ///   i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_normdistplot.m
  /// </newpara>
  /// <newpara>
  ///   i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m
  /// </newpara>
  /// </summary>
  /// <remarks>
  /// @Version 0.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 12-input Objectinterface to the ml_normdistplot MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_normdistplot.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_normdistplot.m)
    /// function.</returns>
    public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray 
                                   Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, 
                                   MWArray Horizon, MWArray L1, MWArray L2, MWArray W1, MWArray W2)
    {
      // Arguments are passed positionally, so the order here must match the parameter order of
      // ml_normdistplot exactly; swapping two MWArray values of the same shape, such as Mu1 and
      // Mu2 or W1 and W2, compiles and runs but silently produces the wrong chart data.
      return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2, Sigma1, 
                                  Sigma2, SigmaBenchmark, Horizon, L1, L2, W1, W2);
    }



    /// <summary>
    /// Provides the standard 0-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut)
    {
      // Calling with no inputs leaves every parameter of ml_normdistplot undefined inside the
      // compiled function, so this overload only succeeds if that function tolerates missing
      // arguments; numArgsOut fixes the length of the returned array.
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot");
    }



    /// <summary>
    /// Provides the standard 1-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="hist_ret">Input argument #1</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret)
    {
      // Each overload of this family passes a longer prefix of the same argument list; trailing
      // parameters are simply omitted rather than sent as empty arrays, so the compiled function
      // sees a smaller argument count, not empty values.
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret);
    }



    /// <summary>
    /// Provides the standard 2-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency);
    }



    /// <summary>
    /// Provides the standard 3-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1);
    }



    /// <summary>
    /// Provides the standard 4-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2);
    }



    /// <summary>
    /// Provides the standard 5-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2, MWArray Sigma1)
    {
      // Mu and Sigma arguments come in numbered pairs, and the pair is split across overloads;
      // calling this one supplies Mu2 but not Sigma2, which the compiled function must be able to
      // handle.
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2, Sigma1);
    }



    /// <summary>
    /// Provides the standard 6-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2, Sigma1, Sigma2);
    }



    /// <summary>
    /// Provides the standard 7-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, 
                                     MWArray SigmaBenchmark)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2, Sigma1, Sigma2, SigmaBenchmark);
    }



    /// <summary>
    /// Provides the standard 8-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, 
                                     MWArray SigmaBenchmark, MWArray Horizon)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon);
    }



    /// <summary>
    /// Provides the standard 9-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, 
                                     MWArray SigmaBenchmark, MWArray Horizon, MWArray L1)
    {
      // L1, L2, W1 and W2 are only sent when every earlier argument is present, so a caller cannot
      // pass W1 without also passing Horizon and both L values.
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1);
    }



    /// <summary>
    /// Provides the standard 10-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, 
                                     MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, 
                                     MWArray L2)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2);
    }



    /// <summary>
    /// Provides the standard 11-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, 
                                     MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, 
                                     MWArray L2, MWArray W1)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2, W1);
    }



    /// <summary>
    /// Provides the standard 12-input interface to the ml_normdistplot MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] ml_normdistplot(int numArgsOut, MWArray hist_ret, MWArray frequency, 
                                     MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, 
                                     MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, 
                                     MWArray L2, MWArray W1, MWArray W2)
    {
      // This is the widest ml_normdistplot overload and the only one that both takes every input
      // and lets the caller request more than one output; the single-result form above always asks
      // for exactly one.
      return mcr.EvaluateFunction(numArgsOut, "ml_normdistplot", hist_ret, frequency, Mu1, 
                                  Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2, W1, 
                                  W2);
    }



    /// <summary>
    /// Provides an interface for the ml_normdistplot function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument of this
    /// function.
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_normdistplot(int numArgsOut, ref MWArray[] argsOut, 
                                MWArray[] argsIn)
    {
      // The caller supplies argsOut by reference and this call replaces it with a freshly
      // allocated array of numArgsOut results, so any arrays the caller held there beforehand are
      // no longer reachable through that reference and should be disposed first if they are still
      // needed.
      mcr.EvaluateFunction("ml_normdistplot", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize()
    {
      // The single-output forms of ml_optimize return one MWArray and discard any further outputs
      // the compiled function produces; use the numArgsOut overload when more than the first
      // result is needed.
      return mcr.EvaluateFunction("ml_optimize");
    }



    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean)
    {
      // As with ml_normdistplot, inputs are passed positionally and omitted trailing inputs are
      // not sent at all, so the compiled function decides the defaults for everything after
      // exp_mean.
      return mcr.EvaluateFunction("ml_optimize", exp_mean);
    }



    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk)
    {
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk);
    }



    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation);
    }



    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent)
    {
      // wCurrent is sent fourth, after correlation; reordering the weight vectors relative to the
      // risk inputs is not detected here and would be accepted by the call.
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent);
    }



    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1)
    {
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1);
    }



    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2)
    {
      // wBench1 and wBench2 are positional partners of te_aversion1 and te_aversion2 further down
      // the list, so their order must stay consistent with those two arguments.
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2);
    }



    /// <summary>
    /// Provides a single output, 7-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                               MWArray TC)
    {
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2, TC);
    }



    /// <summary>
    /// Provides a single output, 8-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                               MWArray TC, MWArray aversion)
    {
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2, TC, aversion);
    }



    /// <summary>
    /// Provides a single output, 9-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                               MWArray TC, MWArray aversion, MWArray te_aversion1)
    {
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2, TC, aversion, te_aversion1);
    }



    /// <summary>
    /// Provides a single output, 10-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                               MWArray TC, MWArray aversion, MWArray te_aversion1, 
                               MWArray te_aversion2)
    {
      // te_aversion1 and te_aversion2 are both required before constraints can be passed, because
      // each overload only extends the previous argument list by one.
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2, TC, aversion, te_aversion1, 
                                  te_aversion2);
    }



    /// <summary>
    /// Provides a single output, 11-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                               MWArray TC, MWArray aversion, MWArray te_aversion1, 
                               MWArray te_aversion2, MWArray constraints)
    {
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2, TC, aversion, te_aversion1, 
                                  te_aversion2, constraints);
    }



    /// <summary>
    /// Provides a single output, 12-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                               MWArray TC, MWArray aversion, MWArray te_aversion1, 
                               MWArray te_aversion2, MWArray constraints, 
                               MWArray nonlincons)
    {
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2, TC, aversion, te_aversion1, 
                                  te_aversion2, constraints, nonlincons);
    }



    /// <summary>
    /// Provides a single output, 13-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                               MWArray TC, MWArray aversion, MWArray te_aversion1, 
                               MWArray te_aversion2, MWArray constraints, 
                               MWArray nonlincons, MWArray lb)
    {
      // lb can only be sent together with constraints and nonlincons; a caller wanting bounds
      // without other constraints must still pass values for those positions.
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2, TC, aversion, te_aversion1, 
                                  te_aversion2, constraints, nonlincons, lb);
    }



    /// <summary>
    /// Provides a single output, 14-input Objectinterface to the ml_optimize MATLAB
    /// function.
    /// </summary>
    /// <returns>Result from a call to ml_optimize.m (file: i:\worksp~1\代客理财~1\代客理财~1\matlab\calculators\ml_optimize.m)
    /// function.</returns>
    public MWArray ml_optimize(MWArray exp_mean, MWArray risk, MWArray correlation
                               , MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                               MWArray TC, MWArray aversion, MWArray te_aversion1, 
                               MWArray te_aversion2, MWArray constraints, 
                               MWArray nonlincons, MWArray lb, MWArray ub)
    {
      // This is the full fourteen-input form; no overload here pairs all ml_optimize inputs with a
      // caller-chosen number of outputs, so a multi-output call with inputs has to go through the
      // runtime directly.
      return mcr.EvaluateFunction("ml_optimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wBench2, TC, aversion, te_aversion1, 
                                  te_aversion2, constraints, nonlincons, lb, ub);
    }



    /// <summary>
    /// Provides the standard 0-input interface to the ml_optimize MATLAB function.
    /// </summary>
    public MWArray[] ml_optimize(int numArgsOut)
    {
      // This overload sends no inputs at all and returns numArgsOut results, so the returned
      // array's length is set by the caller rather than by the function.
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize");
    }


    #endregion Methods
  }
}
