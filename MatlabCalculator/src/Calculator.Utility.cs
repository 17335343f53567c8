/*
 * Forwards calls to a MATLAB function named ml_utility through the mcr field's EvaluateFunction,
 * passing each MWArray argument in the position it holds in the parameter list. There are two
 * families of overloads. The first six return one MWArray and take from twelve arguments (returns
 * through util_type) up to seventeen (adding with_penalty). The rest take numArgsOut first, then
 * zero to sixteen leading arguments, and return an MWArray array. Each overload is a single call
 * with no checks, conversions or disposal, so validation, default handling and errors come from
 * the MATLAB side and the mcr instance.
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a .Net wrapper to the MATLAB methods/functions.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray ml_utility(MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type)
    {
      // Twelve arguments are sent in this exact order, and the MATLAB function binds them by
      // position. Swapping two C# parameters, all typed MWArray, still compiles but silently
      // changes their meaning.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type);
    }
    
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray ml_utility(MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity)
    {
      // Adds util_periodicity as the thirteenth positional argument; the overload above sends a
      // shorter argument list rather than any placeholder for it.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity);
    }
    
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray ml_utility(MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints)
    {
      // Fourteen arguments, with constraints after util_periodicity. No overload skips a middle
      // position, so passing constraints also requires passing util_periodicity.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints);
    }
    
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray ml_utility(MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb)
    {
      // Fifteen arguments ending with lb; each longer overload repeats the previous call with one
      // more trailing argument.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb);
    }
    
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray ml_utility(MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub)
    {
      // Sixteen arguments, with ub after lb; sixteen is also the longest list the numArgsOut
      // family below accepts.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray ml_utility(MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub, MWArray with_penalty)
    {
      // Seventeen arguments; this is the only overload that passes with_penalty, and it exists
      // only in this single-result form.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub, with_penalty);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut)
    {
      // With no inputs, only numArgsOut and the function name reach EvaluateFunction, so the
      // MATLAB function runs with an empty argument list.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility");
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns)
    {
      // numArgsOut is the number of outputs requested from the MATLAB call; for example, 2 asks
      // for two results back in the returned array.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency)
    {
      // Two inputs. The numArgsOut overloads grow by one trailing argument at a time, so any
      // leading prefix of the full parameter list can be sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean)
    {
      // Three inputs: returns, frequency, exp_mean. Only positions cross to MATLAB; the C#
      // parameter names are not sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights)
    {
      // Four inputs, ending with weights; the returned array holds whatever outputs the MATLAB
      // call produced for the requested count.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1)
    {
      // Five inputs, with gamma1 in the fifth position; it comes before gamma2 here and in every
      // longer overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2)
    {
      // Six inputs, with gamma2 in sixth place. Passing gamma2 without gamma1 is not possible
      // through these overloads.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta)
    {
      // Seven inputs, ending with theta, in the same order used by the single-result overloads.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A)
    {
      // Eight inputs; A is the eighth positional argument and B follows it in the longer lists.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B)
    {
      // Nine inputs: returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1)
    {
      // Ten inputs, ending with lambda1, which precedes lambda2 in every longer overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2)
    {
      // Eleven inputs, ending with lambda2; this is the last numArgsOut overload shorter than the
      // shortest single-result one.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type)
    {
      // Twelve inputs, the same list as the first single-result overload. This form returns an
      // array of numArgsOut results instead of a single MWArray.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity)
    {
      // Thirteen inputs, with util_periodicity after util_type, matching the second single-result
      // overload apart from the return shape.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints)
    {
      // Fourteen inputs; constraints sits in position fourteen, as in the single-result form.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb)
    {
      // Fifteen inputs, ending with lb; changing this order would need the same change in the
      // matching single-result overload to keep the two forms consistent.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb);
    }
    
    /// <summary>
    /// ml_utility
    /// </summary>
    public MWArray[] ml_utility(int numArgsOut, MWArray returns, MWArray frequency, MWArray exp_mean, MWArray weights, MWArray gamma1, MWArray gamma2, MWArray theta, MWArray A, MWArray B, MWArray lambda1, MWArray lambda2, MWArray util_type, MWArray util_periodicity, MWArray constraints, MWArray lb, MWArray ub)
    {
      // Sixteen inputs, the longest list in this family. Neither the arguments nor the returned
      // arrays are disposed in these wrappers.
      return mcr.EvaluateFunction(numArgsOut, "ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2, util_type, util_periodicity, constraints, lb, ub);
    }
  }
}
