using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides access to our utility functions
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides the standard 17-input interface to the ml_utility Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, 
                   MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, 
                   MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, 
                   MWArray ub, MWArray with_penalty)
    {
      // Arguments travel by position only, so this order must match the parameter order of the
      // compiled ml_utility function exactly. Swapping two MWArray parameters here still compiles
      // but silently feeds wrong values, for example lb into ub. All 17 inputs are always passed,
      // so the compiled function always sees its full argument count. The result array holds
      // numArgsOut outputs, in the compiled function's output order.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, 
                          lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub, with_penalty);
    }

    /// <summary>
    /// Provides an interface to the ml_utility Computation with the input and output arguments given as arrays
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    public void ml_utility(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This form lets a caller build the 17 inputs as an array. The order of argsIn must follow
      // the named overload above, with returns first and with_penalty last. argsOut is passed by
      // ref, so this call can replace the caller's array. Read outputs from argsOut after the call
      // rather than from a reference kept beforehand.
      mcr.EvaluateFunction("ml_utility", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction()
    {
      // This passes no inputs, so the compiled ml_utilityfunction sees an argument count of zero.
      // Any defaults for x and the other settings come from that function, not from this class.
      // Only the first output comes back.
      return mcr.EvaluateFunction("ml_utilityfunction");
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x)
    {
      // The function name string must keep its exact spelling, because lookup is by that text.
      // Note that the method name ml_utilityfunction matches it, while the summary spells it
      // ml_utilityFunction. Only the first output is returned; use the numArgsOut overloads for
      // more.
      return mcr.EvaluateFunction("ml_utilityfunction", x);
    }

    /// <summary>
    /// Provides a single output, 2-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x, MWArray gamma1)
    {
      // The trailing inputs, from gamma2 onward, are omitted rather than passed as empty arrays.
      // The compiled function can therefore tell "not given" apart from "given as empty".
      return mcr.EvaluateFunction("ml_utilityfunction", x, gamma1);
    }

    /// <summary>
    /// Provides a single output, 3-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x, MWArray gamma1, MWArray gamma2)
    {
      // Input order is x, gamma1, gamma2. Each longer overload extends this list by one, so the
      // prefix order must stay the same across all overloads.
      return mcr.EvaluateFunction("ml_utilityfunction", x, gamma1, gamma2);
    }

    /// <summary>
    /// Provides a single output, 4-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x, MWArray gamma1, MWArray gamma2, MWArray theta)
    {
      // theta is the fourth position here. In ml_utilitygradient it is the seventh, because that
      // function takes returns, frequency, exp_mean and weights in place of x. Do not copy
      // argument lists between the two families.
      return mcr.EvaluateFunction("ml_utilityfunction", x, gamma1, gamma2, theta);
    }

    /// <summary>
    /// Provides a single output, 5-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A)
    {
      // A is input #5 for this function but input #8 for ml_utilitygradient. The offset is three,
      // because x stands in for four leading inputs there.
      return mcr.EvaluateFunction("ml_utilityfunction", x, gamma1, gamma2, theta, A);
    }

    /// <summary>
    /// Provides a single output, 6-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="B">Input argument #6</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, 
                       MWArray B)
    {
      // Adding B keeps the same prefix. Only the argument count differs from the 5-input overload.
      return mcr.EvaluateFunction("ml_utilityfunction", x, gamma1, gamma2, theta, A, B);
    }

    /// <summary>
    /// Provides a single output, 7-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="B">Input argument #6</param>
    /// <param name="lambda1">Input argument #7</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x, MWArray gamma1, MWArray gamma2, MWArray theta, 
                       MWArray A, MWArray B, MWArray lambda1)
    {
      // lambda1 is seventh here. The parameter list must stay in step with the compiled signature,
      // or later inputs shift by one.
      return mcr.EvaluateFunction("ml_utilityfunction", x, gamma1, gamma2, theta, A, B, lambda1);
    }

    /// <summary>
    /// Provides a single output, 8-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="B">Input argument #6</param>
    /// <param name="lambda1">Input argument #7</param>
    /// <param name="lambda2">Input argument #8</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x, MWArray gamma1, MWArray gamma2, MWArray theta, 
                       MWArray A, MWArray B, MWArray lambda1, MWArray lambda2)
    {
      // With eight inputs, only util_type is left unset and is left to the compiled function.
      return mcr.EvaluateFunction("ml_utilityfunction", x, gamma1, gamma2, theta, A, B, lambda1, 
                                  lambda2);
    }

    /// <summary>
    /// Provides a single output, 9-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="B">Input argument #6</param>
    /// <param name="lambda1">Input argument #7</param>
    /// <param name="lambda2">Input argument #8</param>
    /// <param name="util_type">Input argument #9</param>
    /// <returns>Array of length 1 of first output of the ml_utilityFunction Computation.</returns>
    public MWArray ml_utilityfunction(MWArray x, MWArray gamma1, MWArray gamma2, MWArray theta, 
                       MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray 
                       util_type)
    {
      // This is the longest single-output form. It passes all nine inputs this class exposes for
      // ml_utilityfunction, ending with util_type. There are no utility-function counterparts to
      // util_periodicity, constraints, lb, ub or with_penalty. A call needing more inputs must use
      // the array form below.
      return mcr.EvaluateFunction("ml_utilityfunction", x, gamma1, gamma2, theta, A, B, lambda1, 
                                  lambda2, util_type);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut)
    {
      // numArgsOut picks how many outputs the returned array holds. For example, 2 returns a
      // two-element array with the first and second outputs in the compiled function's order.
      // Asking for more outputs than the function defines fails inside the call, not here.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction");
    }

    /// <summary>
    /// Provides the standard 1-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x)
    {
      // This is the same as the single-output x overload, except that numArgsOut outputs come back
      // as an array.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x);
    }

    /// <summary>
    /// Provides the standard 2-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x, MWArray gamma1)
    {
      // The position order matches the single-output 2-input form. numArgsOut comes first and is
      // not a MATLAB input.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x, gamma1);
    }

    /// <summary>
    /// Provides the standard 3-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x, MWArray gamma1, MWArray gamma2)
    {
      // numArgsOut is a plain int and is never forwarded as data. The compiled function receives
      // only x, gamma1 and gamma2.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x, gamma1, gamma2);
    }

    /// <summary>
    /// Provides the standard 4-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x, MWArray gamma1, MWArray gamma2, 
                     MWArray theta)
    {
      // The four inputs follow the same fixed prefix as the other overloads.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x, gamma1, gamma2, theta);
    }

    /// <summary>
    /// Provides the standard 5-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x, MWArray gamma1, MWArray gamma2, 
                     MWArray theta, MWArray A)
    {
      // A stays fifth in this family. Keep it aligned with the single-output 5-input overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x, gamma1, gamma2, theta, A);
    }

    /// <summary>
    /// Provides the standard 6-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="B">Input argument #6</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x, MWArray gamma1, MWArray gamma2, 
                     MWArray theta, MWArray A, MWArray B)
    {
      // Six inputs are passed, and lambda1 onward are omitted.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x, gamma1, gamma2, theta, A, 
                                  B);
    }

    /// <summary>
    /// Provides the standard 7-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="B">Input argument #6</param>
    /// <param name="lambda1">Input argument #7</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x, MWArray gamma1, MWArray gamma2, 
                     MWArray theta, MWArray A, MWArray B, MWArray lambda1)
    {
      // lambda1 is seventh. The order must match the compiled signature, because names are not
      // sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x, gamma1, gamma2, theta, A, 
                                  B, lambda1);
    }

    /// <summary>
    /// Provides the standard 8-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="B">Input argument #6</param>
    /// <param name="lambda1">Input argument #7</param>
    /// <param name="lambda2">Input argument #8</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x, MWArray gamma1, MWArray gamma2, 
                     MWArray theta, MWArray A, MWArray B, MWArray lambda1, 
                     MWArray lambda2)
    {
      // Eight inputs are passed, and util_type is omitted.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x, gamma1, gamma2, theta, A, 
                                  B, lambda1, lambda2);
    }

    /// <summary>
    /// Provides the standard 9-input interface to the ml_utilityFunction Computation
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="x">Input argument #1</param>
    /// <param name="gamma1">Input argument #2</param>
    /// <param name="gamma2">Input argument #3</param>
    /// <param name="theta">Input argument #4</param>
    /// <param name="A">Input argument #5</param>
    /// <param name="B">Input argument #6</param>
    /// <param name="lambda1">Input argument #7</param>
    /// <param name="lambda2">Input argument #8</param>
    /// <param name="util_type">Input argument #9</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_utilityfunction(int numArgsOut, MWArray x, MWArray gamma1, MWArray gamma2, 
                     MWArray theta, MWArray A, MWArray B, MWArray lambda1, 
                     MWArray lambda2, MWArray util_type)
    {
      // This passes all nine inputs and returns numArgsOut outputs. It is the widest named form
      // for ml_utilityfunction.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityfunction", x, gamma1, gamma2, theta, A, 
                                  B, lambda1, lambda2, util_type);
    }

    /// <summary>
    /// Provides an interface to the ml_utilityFunction Computation with the input and output arguments given as arrays
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    public void ml_utilityfunction(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The argsIn order must match x, gamma1, gamma2 and the rest, as in the named overloads.
      // argsOut is replaced through ref, so read results from it after the call.
      mcr.EvaluateFunction("ml_utilityfunction", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient()
    {
      // The call carries no inputs, so the compiled ml_utilitygradient sees an argument count of
      // zero. Only the first output is returned. There is no numArgsOut or array form for this
      // function in this class, so further outputs cannot be reached here.
      return mcr.EvaluateFunction("ml_utilitygradient");
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns)
    {
      // The gradient family starts with returns, not x. Its parameter order follows ml_utility's
      // first twelve inputs, from returns through util_type.
      return mcr.EvaluateFunction("ml_utilitygradient", returns);
    }

    /// <summary>
    /// Provides a single output, 2-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency)
    {
      // frequency is second, as in ml_utility. The inputs after it are omitted, not passed as
      // empty.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency);
    }

    /// <summary>
    /// Provides a single output, 3-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean)
    {
      // exp_mean is third. Keep the order identical to ml_utility so that callers can reuse the
      // same prefix.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean);
    }

    /// <summary>
    /// Provides a single output, 4-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights)
    {
      // weights is fourth. Each longer overload appends exactly one input to this list.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights);
    }

    /// <summary>
    /// Provides a single output, 5-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights, MWArray gamma1)
    {
      // gamma1 is fifth here but second in ml_utilityfunction.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights, 
                                  gamma1);
    }

    /// <summary>
    /// Provides a single output, 6-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights, MWArray gamma1, MWArray gamma2)
    {
      // Six inputs are passed, and theta onward are left to the compiled function.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights, 
                                  gamma1, gamma2);
    }

    /// <summary>
    /// Provides a single output, 7-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta)
    {
      // theta is seventh, in line with ml_utility's position for it.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights, 
                                  gamma1, gamma2, theta);
    }

    /// <summary>
    /// Provides a single output, 8-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, 
                       MWArray A)
    {
      // A is eighth. A shift here would misplace every later input.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights, 
                                  gamma1, gamma2, theta, A);
    }

    /// <summary>
    /// Provides a single output, 9-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <param name="B">Input argument #9</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, 
                       MWArray A, MWArray B)
    {
      // B is ninth, directly after A as in ml_utility.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights, 
                                  gamma1, gamma2, theta, A, B);
    }

    /// <summary>
    /// Provides a single output, 10-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <param name="B">Input argument #9</param>
    /// <param name="lambda1">Input argument #10</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, 
                       MWArray A, MWArray B, MWArray lambda1)
    {
      // lambda1 is tenth. lambda2 and util_type are omitted.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights, 
                                  gamma1, gamma2, theta, A, B, lambda1);
    }

    /// <summary>
    /// Provides a single output, 11-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <param name="B">Input argument #9</param>
    /// <param name="lambda1">Input argument #10</param>
    /// <param name="lambda2">Input argument #11</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, 
                       MWArray A, MWArray B, MWArray lambda1, MWArray 
                       lambda2)
    {
      // Eleven inputs are passed, and util_type is the only one left out.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights, 
                                  gamma1, gamma2, theta, A, B, lambda1, lambda2);
    }

    /// <summary>
    /// Provides a single output, 12-input interface to the ml_utilityGradient Computation
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <param name="B">Input argument #9</param>
    /// <param name="lambda1">Input argument #10</param>
    /// <param name="lambda2">Input argument #11</param>
    /// <param name="util_type">Input argument #12</param>
    /// <returns>Array of length 1 of first output of the ml_utilityGradient Computation.</returns>
    public MWArray ml_utilitygradient(MWArray returns, MWArray frequency, MWArray exp_mean, 
                       MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, 
                       MWArray A, MWArray B, MWArray lambda1, MWArray 
                       lambda2, MWArray util_type)
    {
      // This is the widest gradient form, with twelve inputs ending at util_type. Unlike
      // ml_utility, it never passes util_periodicity, constraints, lb, ub or with_penalty. Only
      // the first output is returned.
      return mcr.EvaluateFunction("ml_utilitygradient", returns, frequency, exp_mean, weights, 
                                  gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type);
    }

    #endregion
  }
}
