namespace MatlabCalculator
{
  using System;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  #region Class Calculator

  /// <summary>
  /// The Calculator class provides access to the compiled MATLAB functions.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Calls ml_fso_optimize with seventeen inputs and returns the first output.
    /// </summary>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub, MWArray sp, MWArray run_count)
    {
      // The seventeen inputs are passed by position in this exact order. Swapping two arguments of
      // the same MWArray type still compiles, but the function would receive them under the wrong
      // meaning, so keep this order in line with the other overloads.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub, sp, run_count);
    }

    /// <summary>
    /// Calls ml_fso_optimize with eighteen inputs and returns the first output.
    /// </summary>
    public MWArray ml_fso_optimize(MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub, MWArray sp, MWArray run_count, MWArray using_matlab)
    {
      // This overload adds using_matlab as an eighteenth input, after run_count. Callers that omit
      // it get the seventeen-input call above, and the function sees one input fewer.
      return mcr.EvaluateFunction("ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub, sp, run_count, using_matlab);
    }

    /// <summary>
    /// Calls ml_fso_optimize without inputs and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut)
    {
      // An empty MWArray array sends no inputs at all, rather than a single empty argument. Any
      // defaults therefore come from the compiled function itself.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", new MWArray[] { });
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns)
    {
      // Each overload from here on adds one trailing input in the fixed order. A call with fewer
      // arguments reaches the function with a shorter input list, not with placeholders.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub, MWArray sp)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub, sp);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub, MWArray sp, MWArray run_count)
    {
      // This takes the same seventeen inputs as the single-result overload, but returns numArgsOut
      // outputs instead of only the first. Asking for more outputs than the function defines would
      // fail at call time, not at compile time.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub, sp, run_count);
    }

    /// <summary>
    /// Calls ml_fso_optimize and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_fso_optimize(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub, MWArray sp, MWArray run_count, MWArray using_matlab)
    {
      // This is the widest positional form, with all eighteen inputs including using_matlab. It
      // should stay in step with the eighteen-input overload that returns a single result.
      return mcr.EvaluateFunction(numArgsOut, "ml_fso_optimize", returns, exp_mean, frequency, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub, sp, run_count, using_matlab);
    }

    /// <summary>
    /// Calls ml_fso_optimize with the given inputs and writes the outputs to argsOut.
    /// </summary>
    public void ml_fso_optimize(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Unlike the other overloads, this form takes the inputs as one array and fills argsOut in
      // place through the ref parameter. The order of argsIn must follow the same positional order
      // as the named overloads, because the function matches inputs by position, not by name.
      mcr.EvaluateFunction("ml_fso_optimize", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Calls ml_garch without inputs and returns the first output.
    /// </summary>
    public MWArray ml_garch()
    {
      // Like the optimize call with no inputs, this passes an empty input array. The single-result
      // form returns only the first output of ml_garch.
      return mcr.EvaluateFunction("ml_garch", new MWArray[] { });
    }

    /// <summary>
    /// Calls ml_garch and returns the first output.
    /// </summary>
    public MWArray ml_garch(MWArray returns)
    {
      return mcr.EvaluateFunction("ml_garch", returns);
    }

    /// <summary>
    /// Calls ml_garch and returns the first output.
    /// </summary>
    public MWArray ml_garch(MWArray returns, MWArray P)
    {
      // P is passed second and Q third in the overload below. Keep returns, P and Q in this order,
      // because the function reads them by position.
      return mcr.EvaluateFunction("ml_garch", returns, P);
    }

    /// <summary>
    /// Calls ml_garch and returns the first output.
    /// </summary>
    public MWArray ml_garch(MWArray returns, MWArray P, MWArray Q)
    {
      // Three inputs is the widest ml_garch form given here. To request several outputs with P or
      // Q, callers need an overload that passes them explicitly, since the multi-output forms
      // below stop at returns.
      return mcr.EvaluateFunction("ml_garch", returns, P, Q);
    }

    /// <summary>
    /// Calls ml_garch without inputs and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_garch(int numArgsOut)
    {
      // This returns numArgsOut outputs from a call with no inputs. Use it when more than the
      // first result of ml_garch is needed.
      return mcr.EvaluateFunction(numArgsOut, "ml_garch", new MWArray[] { });
    }

    /// <summary>
    /// Calls ml_garch and returns the requested number of outputs.
    /// </summary>
    public MWArray[] ml_garch(int numArgsOut, MWArray returns)
    {
      // This returns numArgsOut outputs with only returns as input, so P and Q are left to the
      // function's own handling of absent inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_garch", returns);
    }

    #endregion
  }

  #endregion
}
