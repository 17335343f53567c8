namespace MatlabCalculator
{
  using System;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the MATLAB functions contained in the files:
  /// <newpara></newpara>
  /// ml_fso_mv_match.m
  /// <newpara></newpara>
  /// ml_fso_optimize.m
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a void or array return value MATLAB function wrapper with 7 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <returns>An array of length "nargout" containing the function return value(s).</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut, MWArray fso_weights, MWArray exp_ret,
                          MWArray returns, MWArray frequency, MWArray A, MWArray b, 
                          MWArray Aeq)
    {
      // This is the shortest ml_fso_mv_match overload, so at least these seven inputs must always
      // be supplied from .NET. They are passed by position, not by name, so the order here must
      // match the compiled function's signature exactly. Swapping A and b, or any other pair,
      // would reach the runtime as a different argument. numArgsOut sets how many outputs are
      // requested, and the returned array has that many elements. The string "ml_fso_mv_match"
      // must match the compiled function name exactly, or the call fails at run time rather than
      // at compile time.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, 
                                  frequency, A, b, Aeq);
    }


    /// <summary>
    /// Provides a void or array return value MATLAB function wrapper with 8 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <returns>An array of length "nargout" containing the function return value(s).</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut, MWArray fso_weights, MWArray exp_ret,
                          MWArray returns, MWArray frequency, MWArray A, MWArray b, 
                          MWArray Aeq, MWArray beq)
    {
      // This call is the 7-input call with beq appended. Each longer overload only adds trailing
      // arguments, so the inputs that come before beq keep the same positions in every overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, 
                                  frequency, A, b, Aeq, beq);
    }


    /// <summary>
    /// Provides a void or array return value MATLAB function wrapper with 9 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
    /// <param name="fso_weights">Input argument #1</param>
    /// <param name="exp_ret">Input argument #2</param>
    /// <param name="returns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="b">Input argument #6</param>
    /// <param name="Aeq">Input argument #7</param>
    /// <param name="beq">Input argument #8</param>
    /// <param name="lb">Input argument #9</param>
    /// <returns>An array of length "nargout" containing the function return value(s).</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut, MWArray fso_weights, MWArray exp_ret,
                          MWArray returns, MWArray frequency, MWArray A, MWArray b, 
                          MWArray Aeq, MWArray beq, MWArray lb)
    {
      // Leaving out ub and the later arguments means the runtime receives fewer inputs, not empty
      // placeholders. The function therefore sees a smaller argument count for those omitted
      // trailing inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, 
                                  frequency, A, b, Aeq, beq, lb);
    }


    /// <summary>
    /// Provides a void or array return value MATLAB function wrapper with 10 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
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
    /// <returns>An array of length "nargout" containing the function return value(s).</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut, MWArray fso_weights, MWArray exp_ret,
                          MWArray returns, MWArray frequency, MWArray A, MWArray b, 
                          MWArray Aeq, MWArray beq, MWArray lb, MWArray ub)
    {
      // The lower bound lb comes before the upper bound ub in the argument list. Callers who build
      // the bounds must pass them in this order, because nothing here checks which array is which.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, 
                                  frequency, A, b, Aeq, beq, lb, ub);
    }


    /// <summary>
    /// Provides a void or array return value MATLAB function wrapper with 11 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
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
    /// <returns>An array of length "nargout" containing the function return value(s).</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut, MWArray fso_weights, MWArray exp_ret,
                          MWArray returns, MWArray frequency, MWArray A, MWArray b, 
                          MWArray Aeq, MWArray beq, MWArray lb, MWArray ub, 
                          MWArray completed)
    {
      // The 'completed' input is appended after ub. It has no meaning of its own in .NET; the
      // array is forwarded as given.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, 
                                  frequency, A, b, Aeq, beq, lb, ub, completed);
    }


    /// <summary>
    /// Provides a void or array return value MATLAB function wrapper with 12 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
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
    /// <returns>An array of length "nargout" containing the function return value(s).</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut, MWArray fso_weights, MWArray exp_ret,
                          MWArray returns, MWArray frequency, MWArray A, MWArray b, 
                          MWArray Aeq, MWArray beq, MWArray lb, MWArray ub, 
                          MWArray completed, MWArray using_matlab)
    {
      // The 'using_matlab' input is forwarded unchanged as argument 12. Any conversion or
      // validation of its value happens only inside the compiled function.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, 
                                  frequency, A, b, Aeq, beq, lb, ub, completed, using_matlab);
    }


    /// <summary>
    /// Provides a void or array return value MATLAB function wrapper with 13 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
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
    /// <returns>An array of length "nargout" containing the function return value(s).</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut, MWArray fso_weights, MWArray exp_ret,
                          MWArray returns, MWArray frequency, MWArray A, MWArray b, 
                          MWArray Aeq, MWArray beq, MWArray lb, MWArray ub, 
                          MWArray completed, MWArray using_matlab, MWArray interim_mv_chan)
    {
      // interim_mv_chan is argument 13. The arguments are split across lines here for length only,
      // and the sequence is the same continuous positional list used by the shorter overloads.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, 
                                  frequency, A, b, Aeq, beq, lb, ub, completed, using_matlab, 
                                  interim_mv_chan);
    }


    /// <summary>
    /// Provides a void or array return value MATLAB function wrapper with 14 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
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
    /// <returns>An array of length "nargout" containing the function return value(s).</returns>
    public MWArray[] ml_fso_mv_match(int numArgsOut, MWArray fso_weights, MWArray exp_ret,
                          MWArray returns, MWArray frequency, MWArray A, MWArray b, 
                          MWArray Aeq, MWArray beq, MWArray lb, MWArray ub, 
                          MWArray completed, MWArray using_matlab, MWArray interim_mv_chan, 
                          MWArray com_server)
    {
      // This is the longest fixed-arity overload, with 14 inputs. To send more inputs, or to
      // choose the count at run time, use the params overload below, which takes the inputs as an
      // array.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_mv_match", fso_weights, exp_ret, returns, 
                                  frequency, A, b, Aeq, beq, lb, ub, completed, using_matlab, 
                                  interim_mv_chan, com_server);
    }


    /// <summary>
    /// Provides an interface to the ml_fso_mv_match MATLAB function in which the input and output
    /// arguments are passed as arrays of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of return arrays.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_fso_mv_match(int numArgsOut, ref MWArray[] argsOut, params MWArray[] argsIn)
    {
      // The argument order differs from the other overloads: the function name comes first here,
      // then numArgsOut. argsIn is forwarded in array order, so element 0 becomes input argument
      // 1. argsOut is passed by ref and is filled by the runtime with numArgsOut results. A params
      // array with no elements sends zero inputs.
      mcr.EvaluateFunction("ml_fso_mv_match", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize()
    {
      // Passing an empty MWArray array calls ml_fso_optimize with no inputs at all, so every
      // argument takes whatever default the compiled function applies when it receives none. Only
      // the first output is returned; any further outputs the function produces are not available
      // through this overload.
      return mcr.EvaluateFunction("ml_fso_optimize", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns)
    {
      // Only 'returns' is sent. exp_mean and every later input are omitted, not sent as empty, so
      // the function receives exactly one argument.
      return mcr.EvaluateFunction("ml_fso_optimize", returns);
    }


    /// <summary>
    /// Provides a single output, 2-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean)
    {
      // exp_mean follows 'returns' by position. It is not matched by name, so the two must not be
      // exchanged.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean);
    }


    /// <summary>
    /// Provides a single output, 3-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency)
    {
      // 'frequency' is the third input in this routine. In ml_fso_mv_match it is the fourth, so
      // the two wrappers must not be treated as sharing one argument layout.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency);
    }


    /// <summary>
    /// Provides a single output, 4-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1)
    {
      // gamma1 is appended as argument 4. From here on, each overload adds exactly one trailing
      // input to the previous one.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1);
    }


    /// <summary>
    /// Provides a single output, 5-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2)
    {
      // gamma2 follows gamma1 directly. Both are forwarded exactly as supplied.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2);
    }


    /// <summary>
    /// Provides a single output, 6-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta)
    {
      // theta is argument 6. The line break inside the call does not change the order of the
      // arguments.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta);
    }


    /// <summary>
    /// Provides a single output, 7-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A)
    {
      // This routine's 'A' is argument 7, but in ml_fso_mv_match 'A' is argument 5. Moving code
      // between the two wrappers requires remapping positions.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A);
    }


    /// <summary>
    /// Provides a single output, 8-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B)
    {
      // 'B' is argument 8 and is spelled in upper case here. ml_fso_mv_match instead takes a
      // lower-case 'b' at position 6, so the two names do not line up between the routines.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B);
    }


    /// <summary>
    /// Provides a single output, 9-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <param name="lambda1">Input argument #9</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B, MWArray lambda1)
    {
      // lambda1 is argument 9, after A and B. It is forwarded unchanged.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B, lambda1);
    }


    /// <summary>
    /// Provides a single output, 10-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <param name="lambda1">Input argument #9</param>
    /// <param name="lambda2">Input argument #10</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B, MWArray lambda1, MWArray lambda2)
    {
      // lambda2 immediately follows lambda1. Keep the pair in this order if the list is ever
      // edited.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B, lambda1, lambda2);
    }


    /// <summary>
    /// Provides a single output, 11-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <param name="lambda1">Input argument #9</param>
    /// <param name="lambda2">Input argument #10</param>
    /// <param name="util_type">Input argument #11</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type)
    {
      // util_type is argument 11. Its accepted values are decided inside the compiled function,
      // and nothing on this side constrains them.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B, lambda1, lambda2, util_type);
    }


    /// <summary>
    /// Provides a single output, 12-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <param name="lambda1">Input argument #9</param>
    /// <param name="lambda2">Input argument #10</param>
    /// <param name="util_type">Input argument #11</param>
    /// <param name="util_periodicity">Input argument #12</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, 
                                   MWArray util_periodicity)
    {
      // util_periodicity is argument 12, following util_type.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B, lambda1, lambda2, util_type, util_periodicity);
    }


    /// <summary>
    /// Provides a single output, 13-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <param name="lambda1">Input argument #9</param>
    /// <param name="lambda2">Input argument #10</param>
    /// <param name="util_type">Input argument #11</param>
    /// <param name="util_periodicity">Input argument #12</param>
    /// <param name="constraints">Input argument #13</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, 
                                   MWArray util_periodicity, MWArray constraints)
    {
      // 'constraints' is argument 13. From this position onward, lb, ub and sp follow in that
      // order.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B, lambda1, lambda2, util_type, util_periodicity, 
                                  constraints);
    }


    /// <summary>
    /// Provides a single output, 14-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <param name="lambda1">Input argument #9</param>
    /// <param name="lambda2">Input argument #10</param>
    /// <param name="util_type">Input argument #11</param>
    /// <param name="util_periodicity">Input argument #12</param>
    /// <param name="constraints">Input argument #13</param>
    /// <param name="lb">Input argument #14</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, 
                                   MWArray util_periodicity, MWArray constraints, MWArray lb)
    {
      // lb is argument 14 here but argument 9 in ml_fso_mv_match. Bounds prepared for one routine
      // have to be passed at a different position in the other.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B, lambda1, lambda2, util_type, util_periodicity, 
                                  constraints, lb);
    }


    /// <summary>
    /// Provides a single output, 15-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <param name="lambda1">Input argument #9</param>
    /// <param name="lambda2">Input argument #10</param>
    /// <param name="util_type">Input argument #11</param>
    /// <param name="util_periodicity">Input argument #12</param>
    /// <param name="constraints">Input argument #13</param>
    /// <param name="lb">Input argument #14</param>
    /// <param name="ub">Input argument #15</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, 
                                   MWArray util_periodicity, MWArray constraints, MWArray lb, 
                                   MWArray ub)
    {
      // ub is argument 15 and must come after lb.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B, lambda1, lambda2, util_type, util_periodicity, 
                                  constraints, lb, ub);
    }


    /// <summary>
    /// Provides a single output, 16-input MWArrayinput Method interface to the ml_fso_optimize MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="exp_mean">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="gamma1">Input argument #4</param>
    /// <param name="gamma2">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    /// <param name="A">Input argument #7</param>
    /// <param name="B">Input argument #8</param>
    /// <param name="lambda1">Input argument #9</param>
    /// <param name="lambda2">Input argument #10</param>
    /// <param name="util_type">Input argument #11</param>
    /// <param name="util_periodicity">Input argument #12</param>
    /// <param name="constraints">Input argument #13</param>
    /// <param name="lb">Input argument #14</param>
    /// <param name="ub">Input argument #15</param>
    /// <param name="sp">Input argument #16</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, 
                                   MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                                   MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, 
                                   MWArray util_periodicity, MWArray constraints, MWArray lb, 
                                   MWArray ub, MWArray sp)
    {
      // This is the longest ml_fso_optimize overload, at 16 inputs, and there is no params variant
      // for this function. Sending more inputs would require a new overload that follows the same
      // pattern. Like every overload of this routine, it requests and returns only the first
      // output.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, 
                                  theta, A, B, lambda1, lambda2, util_type, util_periodicity, 
                                  constraints, lb, ub, sp);
    }

    #endregion Methods
  }
}
