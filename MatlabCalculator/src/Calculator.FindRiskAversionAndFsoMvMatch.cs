using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{

  /// <summary>
  /// The Calculator class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// Preferences.xml
  /// <newpara></newpara>
  /// C:\apachetest\calc\ml_findabsoluterelativerisktradeoff.m
  /// <newpara></newpara>
  /// C:\apachetest\calc\ml_findriskaversion.m
  /// <newpara></newpara>
  /// C:\apachetest\calc\ml_fso_mv_match.m
  /// </summary>
  /// <remarks>
  /// @Version 6.2
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides the standard 0-output interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function find the absolute and relative risk tradeoffs for val functions
    /// with hyperbolic absolute risk aversion. For more details see my coding notes and
    /// my log book NP. 2.
    /// 
    /// Return Values: absolute_risk, relative_risk 
    /// returns the absolute and relative risk value.
    /// </remarks>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    /// <returns>Array of length 2 of MWArray output arguments, also known as lhs in Matlab.</returns>
    public void ml_findabsoluterelativerisktradeoff(
        int numArgsOut, 
        ref MWArray[] argsOut, 
        MWArray[] argsIn)
    {
      // This is the only entry point to ml_findabsoluterelativerisktradeoff, and it writes results
      // through the ref array rather than returning them. numArgsOut sets how many outputs are
      // requested, and argsIn is passed through positionally. Callers must therefore build argsIn
      // in the exact order the M-function expects, because nothing here checks names, count or
      // shape.
      mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff",
          numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the
    /// ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_findriskaversion()
    {
      // The empty MWArray array makes this a zero-input call that yields only the first output.
      // Any defaults for exp_mean, risk and the other inputs must come from ml_findriskaversion
      // itself, because none are supplied here.
      return mcr.EvaluateFunction("ml_findriskaversion", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the
    /// ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_findriskaversion(MWArray exp_mean)
    {
      // With one input, only exp_mean reaches the M-function, and risk, correlation, wOptimal,
      // wBenchmark and gradient are absent rather than empty. Whatever the function does for
      // absent inputs applies to all five.
      return mcr.EvaluateFunction("ml_findriskaversion", exp_mean);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the
    /// ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_findriskaversion(MWArray exp_mean, MWArray risk)
    {
      // Arguments are positional, so exp_mean must come first and risk second. Swapping two
      // MWArray values compiles without error, because both parameters have the same type.
      return mcr.EvaluateFunction("ml_findriskaversion", exp_mean, risk);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the
    /// ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_findriskaversion(MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      // correlation is the third positional input. Every parameter is an MWArray, so the C#
      // compiler cannot catch a mix-up between risk and correlation.
      return mcr.EvaluateFunction("ml_findriskaversion", exp_mean, risk, correlation);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the
    /// ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wOptimal">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_findriskaversion(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wOptimal)
    {
      // wOptimal is the fourth input. wBenchmark and gradient are left off the call entirely,
      // rather than passed as placeholders.
      return mcr.EvaluateFunction("ml_findriskaversion", exp_mean, risk, correlation, wOptimal);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the
    /// ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wOptimal">Input argument #4</param>
    /// <param name="wBenchmark">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_findriskaversion(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wOptimal, MWArray wBenchmark)
    {
      // This passes five inputs and leaves gradient as the only absent one, so it yields the first
      // output only.
      return mcr.EvaluateFunction("ml_findriskaversion", exp_mean, risk, correlation, wOptimal, wBenchmark);
    }


    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the
    /// ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wOptimal">Input argument #4</param>
    /// <param name="wBenchmark">Input argument #5</param>
    /// <param name="gradient">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_findriskaversion(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wOptimal, MWArray wBenchmark, MWArray gradient)
    {
      // This overload supplies all six inputs that the wrappers expose for ml_findriskaversion,
      // and it returns just the first output. Use the numArgsOut overloads to get more than one
      // output.
      return mcr.EvaluateFunction("ml_findriskaversion", exp_mean, risk, correlation, wOptimal, wBenchmark, gradient);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_findriskaversion(int numArgsOut
        )
    {
      // Passing an empty array, rather than no argument list, keeps this call on the overload that
      // takes an explicit output count. The M-function then runs with no inputs and must supply
      // its own defaults. The result array holds numArgsOut entries, so a count of 0 asks for no
      // outputs at all.
      return mcr.EvaluateFunction(numArgsOut, "ml_findriskaversion", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_findriskaversion(
        int numArgsOut, 
        MWArray exp_mean)
    {
      // This returns numArgsOut outputs for a single exp_mean input. The array length follows the
      // requested count, not the number of inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_findriskaversion", exp_mean);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_findriskaversion(
        int numArgsOut, 
        MWArray exp_mean, 
        MWArray risk)
    {
      // Two inputs are passed in the order exp_mean, then risk, and numArgsOut outputs are
      // requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_findriskaversion", exp_mean, risk);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_findriskaversion(
        int numArgsOut, 
        MWArray exp_mean, 
        MWArray risk, 
        MWArray correlation)
    {
      // Three inputs are passed, and the remaining inputs are absent for the M-function.
      return mcr.EvaluateFunction(numArgsOut, "ml_findriskaversion", exp_mean, risk, correlation);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wOptimal">Input argument #4</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_findriskaversion(
        int numArgsOut, 
        MWArray exp_mean, 
        MWArray risk, 
        MWArray correlation, 
        MWArray wOptimal)
    {
      // Four inputs are passed through wOptimal, and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_findriskaversion", exp_mean, risk, correlation, wOptimal);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wOptimal">Input argument #4</param>
    /// <param name="wBenchmark">Input argument #5</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_findriskaversion(
        int numArgsOut, 
        MWArray exp_mean, 
        MWArray risk, 
        MWArray correlation, 
        MWArray wOptimal, 
        MWArray wBenchmark)
    {
      // Five inputs are passed, leaving gradient absent, and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_findriskaversion", exp_mean, risk, correlation, wOptimal, wBenchmark);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wOptimal">Input argument #4</param>
    /// <param name="wBenchmark">Input argument #5</param>
    /// <param name="gradient">Input argument #6</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_findriskaversion(
        int numArgsOut, 
        MWArray exp_mean, 
        MWArray risk, 
        MWArray correlation, 
        MWArray wOptimal, 
        MWArray wBenchmark, 
        MWArray gradient)
    {
      // This passes all six ml_findriskaversion inputs and returns numArgsOut outputs. The output
      // count is the first C# parameter but is not among the values given to the M-function.
      return mcr.EvaluateFunction(numArgsOut, "ml_findriskaversion", exp_mean, risk, correlation, wOptimal, wBenchmark, gradient);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_findriskaversion M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// This function finds the risk aversion function u given an (optimal) portfolio with expected return mu and std-dev sigma.
    /// </remarks>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    /// <returns>Array of length 6 of MWArray output arguments, also known as lhs in Matlab.</returns>
    public void ml_findriskaversion(
        int numArgsOut, 
        ref MWArray[] argsOut, 
        MWArray[] argsIn)
    {
      // This ref form fills argsOut in place and returns nothing. numArgsOut controls how many
      // left-hand values are requested, so asking for fewer leaves the later outputs uncomputed.
      // argsIn is forwarded as given, so its element order is the argument order seen by
      // ml_findriskaversion.
      mcr.EvaluateFunction("ml_findriskaversion",
          numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match()
    {
      // Unlike the zero-input ml_findriskaversion wrapper, this passes only the function name with
      // no input array. The call still asks for a single output, and ml_fso_mv_match then runs
      // with every input absent.
      return mcr.EvaluateFunction("ml_fso_mv_match");
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights)
    {
      // Only fso_weights is passed. The other thirteen positional inputs are absent, and only the
      // first output comes back.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret)
    {
      // exp_ret must follow fso_weights. Both are MWArray, so the order is enforced only by
      // position.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns)
    {
      // returns is the third input, and it comes before frequency in the fixed positional order.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency)
    {
      // Four inputs are passed through frequency. The constraint inputs A, b, Aeq and beq and the
      // bounds lb and ub are all left off.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A)
    {
      // A is passed without its partner b. Whether an inequality matrix alone is accepted is
      // decided by ml_fso_mv_match, not by this wrapper.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A);
    }


    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b)
    {
      // A and b are passed together as the fifth and sixth inputs, and the equality and bound
      // inputs remain absent.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b);
    }


    /// <summary>
    /// Provides a single output, 7-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b, MWArray Aeq)
    {
      // Aeq is passed without beq, which comes only in the eight-input overload.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b, Aeq);
    }


    /// <summary>
    /// Provides a single output, 8-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b, MWArray Aeq, MWArray beq)
    {
      // This passes both the inequality pair and the equality pair. The bounds lb and ub are not
      // passed.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b, Aeq, beq);
    }


    /// <summary>
    /// Provides a single output, 9-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <param name="lb">Input argument #9</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b, MWArray Aeq, MWArray beq, MWArray lb)
    {
      // lb is passed while ub is absent, so any check that the bounds pair up is left to the
      // M-function.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b, Aeq, beq, lb);
    }


    /// <summary>
    /// Provides a single output, 10-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <param name="lb">Input argument #9</param>
    /// <param name="ub">Input argument #10</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b, MWArray Aeq, MWArray beq, MWArray lb, MWArray ub)
    {
      // Ten inputs are passed, through ub. The flags and channel inputs that follow are not
      // passed.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b, Aeq, beq, lb, ub);
    }


    /// <summary>
    /// Provides a single output, 11-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <param name="lb">Input argument #9</param>
    /// <param name="ub">Input argument #10</param>
    /// <param name="completed">Input argument #11</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b, MWArray Aeq, MWArray beq, MWArray lb, MWArray ub, MWArray completed)
    {
      // completed is the eleventh input. using_matlab, interim_mv_chan and com_server are absent.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b, Aeq, beq, lb, ub, completed);
    }


    /// <summary>
    /// Provides a single output, 12-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <param name="lb">Input argument #9</param>
    /// <param name="ub">Input argument #10</param>
    /// <param name="completed">Input argument #11</param>
    /// <param name="using_matlab">Input argument #12</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b, MWArray Aeq, MWArray beq, MWArray lb, MWArray ub, MWArray completed, MWArray using_matlab)
    {
      // Twelve inputs are passed, through using_matlab, and only the first output is returned.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b, Aeq, beq, lb, ub, completed, using_matlab);
    }


    /// <summary>
    /// Provides a single output, 13-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <param name="lb">Input argument #9</param>
    /// <param name="ub">Input argument #10</param>
    /// <param name="completed">Input argument #11</param>
    /// <param name="using_matlab">Input argument #12</param>
    /// <param name="interim_mv_chan">Input argument #13</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b, MWArray Aeq, MWArray beq, MWArray lb, MWArray ub, MWArray completed, MWArray using_matlab, MWArray interim_mv_chan)
    {
      // Thirteen inputs are passed, and com_server is the only one left off.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b, Aeq, beq, lb, ub, completed, using_matlab, interim_mv_chan);
    }


    /// <summary>
    /// Provides a single output, 14-input Objectinterface to the
    /// ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <param name="lb">Input argument #9</param>
    /// <param name="ub">Input argument #10</param>
    /// <param name="completed">Input argument #11</param>
    /// <param name="using_matlab">Input argument #12</param>
    /// <param name="interim_mv_chan">Input argument #13</param>
    /// <param name="com_server">Input argument #14</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_mv_match(MWArray fso_weights, MWArray exp_ret, MWArray returns, MWArray frequency, MWArray A, MWArray b, MWArray Aeq, MWArray beq, MWArray lb, MWArray ub, MWArray completed, MWArray using_matlab, MWArray interim_mv_chan, MWArray com_server)
    {
      // This is the only overload that supplies all fourteen inputs, through com_server. Every
      // shorter overload omits a trailing run of these, so an omitted input can only ever be one
      // at the end of the list, never one in the middle. Only the first output is returned here.
      return mcr.EvaluateFunction("ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b, Aeq, beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server);
    }

    /// <summary>
    /// Provides the standard 0-output interface to the ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="argsIn">
    /// Array of MWArray input arguments.
    /// </param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut
        )
    {
      // An empty input array is passed, so ml_fso_mv_match receives no inputs and returns
      // numArgsOut outputs. Each output count and input count pairing is its own overload, so
      // adding an input means adding a new method rather than changing this one.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_fso_mv_match(
        int numArgsOut, 
        MWArray fso_weights)
    {
      // This returns numArgsOut outputs with only fso_weights supplied.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_fso_mv_match(
        int numArgsOut, 
        MWArray fso_weights, 
        MWArray exp_ret)
    {
      // This returns numArgsOut outputs for fso_weights and exp_ret, given in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_fso_mv_match(
        int numArgsOut, 
        MWArray fso_weights, 
        MWArray exp_ret, 
        MWArray returns)
    {
      // Three inputs are passed, and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_fso_mv_match(
        int numArgsOut, 
        MWArray fso_weights, 
        MWArray exp_ret, 
        MWArray returns, 
        MWArray frequency)
    {
      // Four inputs are passed, through frequency, and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, frequency);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_fso_mv_match(
        int numArgsOut, 
        MWArray fso_weights, 
        MWArray exp_ret, 
        MWArray returns, 
        MWArray frequency, 
        MWArray A)
    {
      // Five inputs are passed, with A but not b, and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A);
    }


    /// <summary>
    /// Provides the standard 0-output interface to the ml_fso_mv_match M-function.
    /// </summary>
    /// <remarks>
    /// value = mv_ml_fso_mv_match(fso, expReturn, returns, frequency, A, b, Aeq,
    /// <newpara></newpara>
    /// beq, lb, ub, completed, using_matlab, interim_mv_chan, com_server)
    /// returns the value for a combination of returns not exceeding the upper
    /// bound for risk, and not falling below the lower bound for return.
    /// value = M-Documentation:
    /// For support of polynomial utility function probably best to switch to
    /// normalized polynomial utility function.
    /// </remarks>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <returns>Array of MWArray output arguments, also known as lhs in Matlab.</returns>
    public MWArray[] ml_fso_mv_match(
        int numArgsOut, 
        MWArray fso_weights, 
        MWArray exp_ret, 
        MWArray returns, 
        MWArray frequency, 
        MWArray A, 
        MWArray b)
    {
      // This is the longest overload that returns several outputs, and it takes six inputs, ending
      // with b. Calls that need more inputs together with more than one output have no method
      // here.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, frequency, A, b);
    }

    #endregion Methods
  }
}
