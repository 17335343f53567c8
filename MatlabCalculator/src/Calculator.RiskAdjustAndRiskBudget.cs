using System;

//
// MATLAB Compiler: 4.17 (R2012a)
// Date: Fri Jan 04 17:21:48 2013
// Arguments: "-W" "dotnet:MatlabCalculator,Calculator,3.0,NoDebug" 
// "-T" "link:lib" "-v" "ml_sameriskconstraints" "ml_riskbudget" 
// "ml_removedependentrows" "ml_relativeportfoliorisk" "ml_savetomat" 
// "ml_riskadjustreturns" 
//

using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant, MWArray interface to the MATLAB
  /// functions contained in the files:
  /// <newpara></newpara>
  /// ml_sameriskconstraints.m
  /// <newpara></newpara>
  /// ml_riskbudget.m
  /// <newpara></newpara>
  /// ml_removedependentrows.m
  /// <newpara></newpara>
  /// ml_relativeportfoliorisk.m
  /// <newpara></newpara>
  /// ml_savetomat.m
  /// <newpara></newpara>
  /// ml_riskadjustreturns.m
  /// </summary>
  /// <remarks>
  /// @Version 3.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides the standard 0-input, N-output interface to the
    /// ml_relativeportfoliorisk M-function.
    /// </summary>
    /// <returns>An array of MWArrays containing the outputs of
    /// ml_relativeportfoliorisk.</returns>
    ///
    public MWArray[] ml_relativeportfoliorisk(int numArgsOut)
    {
      // This is the N-output form. The returned array holds the first numArgsOut results in the
      // function's declared order, so index 0 is always the first output. No inputs are forwarded,
      // so the compiled function sees an argument count of zero.
      return mcr.EvaluateFunction(numArgsOut, "ml_relativeportfoliorisk");
    }

    /// <summary>
    /// Provides the standard 1-input, N-output interface to the
    /// ml_relativeportfoliorisk M-function.
    /// </summary>
    /// <param name="Covariance">Input argument #1</param>
    /// <returns>An array of MWArrays containing the outputs of
    /// ml_relativeportfoliorisk.</returns>
    ///
    public MWArray[] ml_relativeportfoliorisk(int numArgsOut, MWArray Covariance)
    {
      // Covariance is forwarded as the first and only positional argument. The compiled function
      // sees an input count of 1, so any later inputs fall to whatever it does when fewer
      // arguments are given.
      return mcr.EvaluateFunction(numArgsOut, "ml_relativeportfoliorisk", Covariance);
    }

    /// <summary>
    /// Provides the standard 2-input, N-output interface to the
    /// ml_relativeportfoliorisk M-function.
    /// </summary>
    /// <param name="Covariance">Input argument #1</param>
    /// <param name="wCurrent">Input argument #2</param>
    /// <returns>An array of MWArrays containing the outputs of
    /// ml_relativeportfoliorisk.</returns>
    ///
    public MWArray[] ml_relativeportfoliorisk(int numArgsOut, MWArray Covariance, MWArray wCurrent)
    {
      // Arguments are positional. Swapping Covariance and wCurrent would compile, but the function
      // would receive them in the wrong roles.
      return mcr.EvaluateFunction(numArgsOut, "ml_relativeportfoliorisk", Covariance, wCurrent);
    }

    /// <summary>
    /// Provides the standard 3-input, N-output interface to the
    /// ml_relativeportfoliorisk M-function.
    /// </summary>
    /// <param name="Covariance">Input argument #1</param>
    /// <param name="wCurrent">Input argument #2</param>
    /// <param name="wBench">Input argument #3</param>
    /// <returns>An array of MWArrays containing the outputs of
    /// ml_relativeportfoliorisk.</returns>
    ///
    public MWArray[] ml_relativeportfoliorisk(int numArgsOut, MWArray Covariance, MWArray wCurrent, 
                                              MWArray wBench)
    {
      // This is the widest form for ml_relativeportfoliorisk: Covariance, wCurrent and wBench are
      // forwarded in exactly this order.
      return mcr.EvaluateFunction(numArgsOut, "ml_relativeportfoliorisk", Covariance, wCurrent, wBench);
    }

    /// <summary>
    /// Provides an interface for the ml_relativeportfoliorisk function in which the
    /// input and output arguments are specified as arrays of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_relativeportfoliorisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The array form passes argsIn positionally, so argsIn[0] is Covariance, argsIn[1] is
      // wCurrent and argsIn[2] is wBench, the same order as the fixed-arity overloads. The results
      // are written back through argsOut, so the caller's array reference may be replaced and
      // should be read only after this call returns.
      mcr.EvaluateFunction("ml_relativeportfoliorisk", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the ml_removedependentrows
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output to
    /// ml_removedependentrows.</returns>
    ///
    public MWArray ml_removedependentrows()
    {
      // Single-output form. It returns only new_matrix, the first declared output, and drops
      // new_rhs. Use the numArgsOut overload when the reduced right-hand side is also needed.
      return mcr.EvaluateFunction("ml_removedependentrows");
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the ml_removedependentrows
    /// M-function.
    /// </summary>
    /// <param name="matrix">Input argument #1</param>
    /// <returns>An MWArray containing the first output to
    /// ml_removedependentrows.</returns>
    ///
    public MWArray ml_removedependentrows(MWArray matrix)
    {
      // Only matrix is forwarded, so the function sees an input count of 1 and gets no rhs to
      // reduce alongside it.
      return mcr.EvaluateFunction("ml_removedependentrows", matrix);
    }

    /// <summary>
    /// Provides a single output, 2-input interface to the ml_removedependentrows
    /// M-function.
    /// </summary>
    /// <param name="matrix">Input argument #1</param>
    /// <param name="rhs">Input argument #2</param>
    /// <returns>An MWArray containing the first output to
    /// ml_removedependentrows.</returns>
    ///
    public MWArray ml_removedependentrows(MWArray matrix, MWArray rhs)
    {
      // matrix and rhs are passed as the first two positional inputs. The first output is
      // returned, and the matching new_rhs is not.
      return mcr.EvaluateFunction("ml_removedependentrows", matrix, rhs);
    }

    /// <summary>
    /// Provides a single output, 3-input interface to the ml_removedependentrows
    /// M-function.
    /// </summary>
    /// <param name="matrix">Input argument #1</param>
    /// <param name="rhs">Input argument #2</param>
    /// <param name="tol">Input argument #3</param>
    /// <returns>An MWArray containing the first output to
    /// ml_removedependentrows.</returns>
    ///
    public MWArray ml_removedependentrows(MWArray matrix, MWArray rhs, MWArray tol)
    {
      // tol is forwarded as the third positional input. It is passed unchanged, with no range
      // check on the .NET side.
      return mcr.EvaluateFunction("ml_removedependentrows", matrix, rhs, tol);
    }

    /// <summary>
    /// Provides the standard 0-input, N-output interface to the
    /// ml_removedependentrows M-function.
    /// </summary>
    /// <returns>An MWArray containing the following 3 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = new_matrix output to ml_removedependentrows.
    /// </item>
    /// <item>
    /// [0][1] = new_rhs output to ml_removedependentrows.
    /// </item>
    /// <item>
    /// [0][2] = not_used output to ml_removedependentrows.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_removedependentrows(int numArgsOut)
    {
      // With numArgsOut of 2, the result holds new_matrix and new_rhs. Asking for 3 also returns
      // the third documented output.
      return mcr.EvaluateFunction(numArgsOut, "ml_removedependentrows");
    }

    /// <summary>
    /// Provides the standard 1-input, N-output interface to the
    /// ml_removedependentrows M-function.
    /// </summary>
    /// <param name="matrix">Input argument #1</param>
    /// <returns>An MWArray containing the following 3 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = new_matrix output to ml_removedependentrows.
    /// </item>
    /// <item>
    /// [0][1] = new_rhs output to ml_removedependentrows.
    /// </item>
    /// <item>
    /// [0][2] = not_used output to ml_removedependentrows.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_removedependentrows(int numArgsOut, MWArray matrix)
    {
      // The result length follows numArgsOut, not the number of inputs. For example, 1 input with
      // numArgsOut 3 still asks for three outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_removedependentrows", matrix);
    }

    /// <summary>
    /// Provides the standard 2-input, N-output interface to the
    /// ml_removedependentrows M-function.
    /// </summary>
    /// <param name="matrix">Input argument #1</param>
    /// <param name="rhs">Input argument #2</param>
    /// <returns>An MWArray containing the following 3 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = new_matrix output to ml_removedependentrows.
    /// </item>
    /// <item>
    /// [0][1] = new_rhs output to ml_removedependentrows.
    /// </item>
    /// <item>
    /// [0][2] = not_used output to ml_removedependentrows.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_removedependentrows(int numArgsOut, MWArray matrix, MWArray rhs)
    {
      // matrix and rhs are forwarded in this order. Index 1 of the result is new_rhs when
      // numArgsOut is at least 2.
      return mcr.EvaluateFunction(numArgsOut, "ml_removedependentrows", matrix, rhs);
    }

    /// <summary>
    /// Provides the standard 3-input, N-output interface to the
    /// ml_removedependentrows M-function.
    /// </summary>
    /// <param name="matrix">Input argument #1</param>
    /// <param name="rhs">Input argument #2</param>
    /// <param name="tol">Input argument #3</param>
    /// <returns>An MWArray containing the following 3 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = new_matrix output to ml_removedependentrows.
    /// </item>
    /// <item>
    /// [0][1] = new_rhs output to ml_removedependentrows.
    /// </item>
    /// <item>
    /// [0][2] = not_used output to ml_removedependentrows.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_removedependentrows(int numArgsOut, MWArray matrix, MWArray rhs, MWArray tol)
    {
      // This overload forwards all three inputs. Index 0 of the result is new_matrix, index 1 is
      // new_rhs, and index 2 is the third documented output, each present only if numArgsOut
      // reaches it.
      return mcr.EvaluateFunction(numArgsOut, "ml_removedependentrows", matrix, rhs, tol);
    }

    /// <summary>
    /// Provides an interface for the ml_removedependentrows function in which the
    /// input and output arguments are specified as arrays of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_removedependentrows(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Array form. argsIn is positional, in the order matrix, rhs, tol, and argsOut receives up
      // to three outputs in their declared order.
      mcr.EvaluateFunction("ml_removedependentrows", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the ml_riskadjustreturns
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output to
    /// ml_riskadjustreturns.</returns>
    ///
    public MWArray ml_riskadjustreturns()
    {
      // Single-output form. It returns riskadjustedreturn_prosp, the first declared output, and
      // never returns riskadjustedreturn_simple.
      return mcr.EvaluateFunction("ml_riskadjustreturns");
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the ml_riskadjustreturns
    /// M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskadjustreturns.</returns>
    ///
    public MWArray ml_riskadjustreturns(MWArray Returns)
    {
      // Only Returns is forwarded, so the function sees an input count of 1.
      return mcr.EvaluateFunction("ml_riskadjustreturns", Returns);
    }

    /// <summary>
    /// Provides a single output, 2-input interface to the ml_riskadjustreturns
    /// M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Risk">Input argument #2</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskadjustreturns.</returns>
    ///
    public MWArray ml_riskadjustreturns(MWArray Returns, MWArray Risk)
    {
      // Returns and Risk are forwarded in this order. Swapping them would compile but change the
      // meaning of the result.
      return mcr.EvaluateFunction("ml_riskadjustreturns", Returns, Risk);
    }

    /// <summary>
    /// Provides a single output, 3-input interface to the ml_riskadjustreturns
    /// M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Risk">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskadjustreturns.</returns>
    ///
    public MWArray ml_riskadjustreturns(MWArray Returns, MWArray Risk, MWArray frequency)
    {
      // frequency is the third positional input and is passed unchanged. Only the first output
      // comes back.
      return mcr.EvaluateFunction("ml_riskadjustreturns", Returns, Risk, frequency);
    }

    /// <summary>
    /// Provides the standard 0-input, N-output interface to the
    /// ml_riskadjustreturns M-function.
    /// </summary>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = riskadjustedreturn_prosp output to ml_riskadjustreturns.
    /// </item>
    /// <item>
    /// [0][1] = riskadjustedreturn_simple output to
    /// ml_riskadjustreturns.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskadjustreturns(int numArgsOut)
    {
      // With numArgsOut of 2, index 0 is riskadjustedreturn_prosp and index 1 is
      // riskadjustedreturn_simple.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskadjustreturns");
    }

    /// <summary>
    /// Provides the standard 1-input, N-output interface to the
    /// ml_riskadjustreturns M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = riskadjustedreturn_prosp output to ml_riskadjustreturns.
    /// </item>
    /// <item>
    /// [0][1] = riskadjustedreturn_simple output to
    /// ml_riskadjustreturns.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskadjustreturns(int numArgsOut, MWArray Returns)
    {
      // numArgsOut sets how many outputs are returned, independent of how many inputs are
      // supplied.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskadjustreturns", Returns);
    }

    /// <summary>
    /// Provides the standard 2-input, N-output interface to the
    /// ml_riskadjustreturns M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Risk">Input argument #2</param>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = riskadjustedreturn_prosp output to ml_riskadjustreturns.
    /// </item>
    /// <item>
    /// [0][1] = riskadjustedreturn_simple output to
    /// ml_riskadjustreturns.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskadjustreturns(int numArgsOut, MWArray Returns, MWArray Risk)
    {
      // Returns and Risk are forwarded positionally, and the output count follows numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskadjustreturns", Returns, Risk);
    }

    /// <summary>
    /// Provides the standard 3-input, N-output interface to the
    /// ml_riskadjustreturns M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Risk">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = riskadjustedreturn_prosp output to ml_riskadjustreturns.
    /// </item>
    /// <item>
    /// [0][1] = riskadjustedreturn_simple output to
    /// ml_riskadjustreturns.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskadjustreturns(int numArgsOut, MWArray Returns, MWArray Risk, 
                                          MWArray frequency)
    {
      // This is the widest form for ml_riskadjustreturns: Returns, Risk and frequency are
      // forwarded in exactly this order.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskadjustreturns", Returns, Risk, frequency);
    }

    /// <summary>
    /// Provides an interface for the ml_riskadjustreturns function in which the input
    /// and output arguments are specified as arrays of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_riskadjustreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Array form. argsIn is positional, in the order Returns, Risk, frequency, and argsOut
      // receives up to the two documented outputs.
      mcr.EvaluateFunction("ml_riskadjustreturns", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the ml_riskbudget M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output to
    /// ml_riskbudget.</returns>
    ///
    public MWArray ml_riskbudget()
    {
      // Single-output form with no inputs. It returns only budget.
      return mcr.EvaluateFunction("ml_riskbudget");
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the ml_riskbudget M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskbudget.</returns>
    ///
    public MWArray ml_riskbudget(MWArray DollarValue)
    {
      // Only DollarValue is forwarded, so the function sees an input count of 1.
      return mcr.EvaluateFunction("ml_riskbudget", DollarValue);
    }

    /// <summary>
    /// Provides a single output, 2-input interface to the ml_riskbudget M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskbudget.</returns>
    ///
    public MWArray ml_riskbudget(MWArray DollarValue, MWArray Weights)
    {
      // DollarValue and Weights are forwarded in this order. Only budget is returned.
      return mcr.EvaluateFunction("ml_riskbudget", DollarValue, Weights);
    }

    /// <summary>
    /// Provides a single output, 3-input interface to the ml_riskbudget M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="PeriodicReturn">Input argument #3</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskbudget.</returns>
    ///
    public MWArray ml_riskbudget(MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn)
    {
      // PeriodicReturn is the third positional input. Only budget is returned.
      return mcr.EvaluateFunction("ml_riskbudget", DollarValue, Weights, PeriodicReturn);
    }

    /// <summary>
    /// Provides a single output, 4-input interface to the ml_riskbudget M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="PeriodicReturn">Input argument #3</param>
    /// <param name="PeriodicRisk">Input argument #4</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskbudget.</returns>
    ///
    public MWArray ml_riskbudget(MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, 
                                 MWArray PeriodicRisk)
    {
      // PeriodicRisk is the fourth positional input. Only budget is returned.
      return mcr.EvaluateFunction("ml_riskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk);
    }

    /// <summary>
    /// Provides a single output, 5-input interface to the ml_riskbudget M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="PeriodicReturn">Input argument #3</param>
    /// <param name="PeriodicRisk">Input argument #4</param>
    /// <param name="Horizon">Input argument #5</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskbudget.</returns>
    ///
    public MWArray ml_riskbudget(MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, 
                                 MWArray PeriodicRisk, MWArray Horizon)
    {
      // Horizon is the fifth positional input and is passed unchanged. Only budget is returned.
      return mcr.EvaluateFunction("ml_riskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk, 
                                  Horizon);
    }

    /// <summary>
    /// Provides a single output, 6-input interface to the ml_riskbudget M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="PeriodicReturn">Input argument #3</param>
    /// <param name="PeriodicRisk">Input argument #4</param>
    /// <param name="Horizon">Input argument #5</param>
    /// <param name="VaRLevel">Input argument #6</param>
    /// <returns>An MWArray containing the first output to
    /// ml_riskbudget.</returns>
    ///
    public MWArray ml_riskbudget(MWArray DollarValue, MWArray Weights, MWArray PeriodicReturn, 
                                 MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
    {
      // This overload passes every input but returns only the first output, budget. To also get
      // the volatility and value-at-risk figures, call the overload that takes numArgsOut.
      return mcr.EvaluateFunction("ml_riskbudget", DollarValue, Weights, PeriodicReturn, PeriodicRisk, 
                                  Horizon, VaRLevel);
    }

    /// <summary>
    /// Provides the standard 0-input, N-output interface to the ml_riskbudget
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the following 5 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = budget output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][1] = stanrdalone_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][2] = stanrdalone_var output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][3] = marginal_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][4] = marginal_var output to ml_riskbudget.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskbudget(int numArgsOut)
    {
      // The string passed here is the name the compiled function is looked up by. Renaming this C#
      // method is harmless, but changing the string breaks the call. The same applies to every
      // wrapper in this class.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskbudget");
    }

    /// <summary>
    /// Provides the standard 1-input, N-output interface to the ml_riskbudget
    /// M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>An MWArray containing the following 5 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = budget output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][1] = stanrdalone_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][2] = stanrdalone_var output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][3] = marginal_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][4] = marginal_var output to ml_riskbudget.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskbudget(int numArgsOut, MWArray DollarValue)
    {
      // This is the N-output form with one input. For example, numArgsOut of 5 returns all five
      // documented outputs, from budget through marginal_var.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskbudget", DollarValue);
    }

    /// <summary>
    /// Provides the standard 2-input, N-output interface to the ml_riskbudget
    /// M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <returns>An MWArray containing the following 5 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = budget output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][1] = stanrdalone_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][2] = stanrdalone_var output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][3] = marginal_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][4] = marginal_var output to ml_riskbudget.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights)
    {
      // DollarValue and Weights are forwarded positionally. Index 0 of the result is always
      // budget.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskbudget", DollarValue, Weights);
    }

    /// <summary>
    /// Provides the standard 3-input, N-output interface to the ml_riskbudget
    /// M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="PeriodicReturn">Input argument #3</param>
    /// <returns>An MWArray containing the following 5 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = budget output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][1] = stanrdalone_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][2] = stanrdalone_var output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][3] = marginal_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][4] = marginal_var output to ml_riskbudget.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, 
                                   MWArray PeriodicReturn)
    {
      // This overload forwards three inputs. The output count follows numArgsOut, up to the five
      // documented outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskbudget", DollarValue, Weights, PeriodicReturn);
    }

    /// <summary>
    /// Provides the standard 4-input, N-output interface to the ml_riskbudget
    /// M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="PeriodicReturn">Input argument #3</param>
    /// <param name="PeriodicRisk">Input argument #4</param>
    /// <returns>An MWArray containing the following 5 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = budget output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][1] = stanrdalone_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][2] = stanrdalone_var output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][3] = marginal_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][4] = marginal_var output to ml_riskbudget.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, 
                                   MWArray PeriodicReturn, MWArray PeriodicRisk)
    {
      // This overload forwards four inputs. With numArgsOut of 4, the result ends at marginal_vol.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskbudget", DollarValue, Weights, PeriodicReturn, 
                                  PeriodicRisk);
    }

    /// <summary>
    /// Provides the standard 5-input, N-output interface to the ml_riskbudget
    /// M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="PeriodicReturn">Input argument #3</param>
    /// <param name="PeriodicRisk">Input argument #4</param>
    /// <param name="Horizon">Input argument #5</param>
    /// <returns>An MWArray containing the following 5 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = budget output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][1] = stanrdalone_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][2] = stanrdalone_var output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][3] = marginal_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][4] = marginal_var output to ml_riskbudget.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, 
                                   MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
    {
      // This overload forwards five inputs, so VaRLevel is not passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskbudget", DollarValue, Weights, PeriodicReturn, 
                                  PeriodicRisk, Horizon);
    }

    /// <summary>
    /// Provides the standard 6-input, N-output interface to the ml_riskbudget
    /// M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="PeriodicReturn">Input argument #3</param>
    /// <param name="PeriodicRisk">Input argument #4</param>
    /// <param name="Horizon">Input argument #5</param>
    /// <param name="VaRLevel">Input argument #6</param>
    /// <returns>An MWArray containing the following 5 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = budget output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][1] = stanrdalone_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][2] = stanrdalone_var output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][3] = marginal_vol output to ml_riskbudget.
    /// </item>
    /// <item>
    /// [0][4] = marginal_var output to ml_riskbudget.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_riskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, 
                                   MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, 
                                   MWArray VaRLevel)
    {
      // This overload forwards all six inputs, the most this wrapper accepts for ml_riskbudget.
      // With numArgsOut of 3, the result holds budget, stanrdalone_vol and stanrdalone_var, in
      // that order. The later outputs are left off because outputs are returned from the front.
      return mcr.EvaluateFunction(numArgsOut, "ml_riskbudget", DollarValue, Weights, PeriodicReturn, 
                                  PeriodicRisk, Horizon, VaRLevel);
    }

    /// <summary>
    /// Provides an interface for the ml_riskbudget function in which the input and
    /// output arguments are specified as arrays of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_riskbudget(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Same array form as the other functions. argsIn is positional, in the order DollarValue,
      // Weights, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel. numArgsOut chooses how many of
      // the five documented outputs come back in argsOut.
      mcr.EvaluateFunction("ml_riskbudget", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the ml_sameriskconstraints
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output to
    /// ml_sameriskconstraints.</returns>
    ///
    public MWArray ml_sameriskconstraints()
    {
      // Single-output form with no inputs. It returns lincons, the first declared output, and
      // never returns nonlincons.
      return mcr.EvaluateFunction("ml_sameriskconstraints");
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the ml_sameriskconstraints
    /// M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <returns>An MWArray containing the first output to
    /// ml_sameriskconstraints.</returns>
    ///
    public MWArray ml_sameriskconstraints(MWArray covariance)
    {
      // Only covariance is forwarded, so the function sees an input count of 1.
      return mcr.EvaluateFunction("ml_sameriskconstraints", covariance);
    }

    /// <summary>
    /// Provides a single output, 2-input interface to the ml_sameriskconstraints
    /// M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench1">Input argument #2</param>
    /// <returns>An MWArray containing the first output to
    /// ml_sameriskconstraints.</returns>
    ///
    public MWArray ml_sameriskconstraints(MWArray covariance, MWArray wBench1)
    {
      // covariance and wBench1 are forwarded in this order. Only lincons is returned.
      return mcr.EvaluateFunction("ml_sameriskconstraints", covariance, wBench1);
    }

    /// <summary>
    /// Provides a single output, 3-input interface to the ml_sameriskconstraints
    /// M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench1">Input argument #2</param>
    /// <param name="wBench2">Input argument #3</param>
    /// <returns>An MWArray containing the first output to
    /// ml_sameriskconstraints.</returns>
    ///
    public MWArray ml_sameriskconstraints(MWArray covariance, MWArray wBench1, MWArray wBench2)
    {
      // wBench2 is the third positional input. Only lincons is returned.
      return mcr.EvaluateFunction("ml_sameriskconstraints", covariance, wBench1, wBench2);
    }

    /// <summary>
    /// Provides a single output, 4-input interface to the ml_sameriskconstraints
    /// M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench1">Input argument #2</param>
    /// <param name="wBench2">Input argument #3</param>
    /// <param name="w">Input argument #4</param>
    /// <returns>An MWArray containing the first output to
    /// ml_sameriskconstraints.</returns>
    ///
    public MWArray ml_sameriskconstraints(MWArray covariance, MWArray wBench1, MWArray wBench2, 
                                          MWArray w)
    {
      // w is the fourth positional input. Only lincons is returned.
      return mcr.EvaluateFunction("ml_sameriskconstraints", covariance, wBench1, wBench2, w);
    }

    /// <summary>
    /// Provides a single output, 5-input interface to the ml_sameriskconstraints
    /// M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench1">Input argument #2</param>
    /// <param name="wBench2">Input argument #3</param>
    /// <param name="w">Input argument #4</param>
    /// <param name="nonlincons">Input argument #5</param>
    /// <returns>An MWArray containing the first output to
    /// ml_sameriskconstraints.</returns>
    ///
    public MWArray ml_sameriskconstraints(MWArray covariance, MWArray wBench1, MWArray wBench2, 
                                          MWArray w, MWArray nonlincons)
    {
      // nonlincons is taken as an input here and forwarded unchanged as the fifth argument. It is
      // distinct from the nonlincons output, which this single-output overload never returns.
      return mcr.EvaluateFunction("ml_sameriskconstraints", covariance, wBench1, wBench2, w, 
                                  nonlincons);
    }

    /// <summary>
    /// Provides the standard 0-input, N-output interface to the
    /// ml_sameriskconstraints M-function.
    /// </summary>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = lincons output to ml_sameriskconstraints.
    /// </item>
    /// <item>
    /// [0][1] = nonlincons output to ml_sameriskconstraints.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_sameriskconstraints(int numArgsOut)
    {
      // With numArgsOut of 2, index 0 is lincons and index 1 is nonlincons.
      return mcr.EvaluateFunction(numArgsOut, "ml_sameriskconstraints");
    }

    /// <summary>
    /// Provides the standard 1-input, N-output interface to the
    /// ml_sameriskconstraints M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = lincons output to ml_sameriskconstraints.
    /// </item>
    /// <item>
    /// [0][1] = nonlincons output to ml_sameriskconstraints.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_sameriskconstraints(int numArgsOut, MWArray covariance)
    {
      // Only covariance is forwarded. The output count follows numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_sameriskconstraints", covariance);
    }

    /// <summary>
    /// Provides the standard 2-input, N-output interface to the
    /// ml_sameriskconstraints M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench1">Input argument #2</param>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = lincons output to ml_sameriskconstraints.
    /// </item>
    /// <item>
    /// [0][1] = nonlincons output to ml_sameriskconstraints.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_sameriskconstraints(int numArgsOut, MWArray covariance, MWArray wBench1)
    {
      // covariance and wBench1 are forwarded positionally. The output count follows numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_sameriskconstraints", covariance, wBench1);
    }

    /// <summary>
    /// Provides the standard 3-input, N-output interface to the
    /// ml_sameriskconstraints M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench1">Input argument #2</param>
    /// <param name="wBench2">Input argument #3</param>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = lincons output to ml_sameriskconstraints.
    /// </item>
    /// <item>
    /// [0][1] = nonlincons output to ml_sameriskconstraints.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_sameriskconstraints(int numArgsOut, MWArray covariance, MWArray wBench1, 
                                            MWArray wBench2)
    {
      // This overload forwards three inputs, in the order covariance, wBench1, wBench2.
      return mcr.EvaluateFunction(numArgsOut, "ml_sameriskconstraints", covariance, wBench1, wBench2);
    }

    /// <summary>
    /// Provides the standard 4-input, N-output interface to the
    /// ml_sameriskconstraints M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench1">Input argument #2</param>
    /// <param name="wBench2">Input argument #3</param>
    /// <param name="w">Input argument #4</param>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = lincons output to ml_sameriskconstraints.
    /// </item>
    /// <item>
    /// [0][1] = nonlincons output to ml_sameriskconstraints.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_sameriskconstraints(int numArgsOut, MWArray covariance, MWArray wBench1, 
                                            MWArray wBench2, MWArray w)
    {
      // This overload forwards four inputs. w goes last.
      return mcr.EvaluateFunction(numArgsOut, "ml_sameriskconstraints", covariance, wBench1, wBench2, 
                                  w);
    }

    /// <summary>
    /// Provides the standard 5-input, N-output interface to the
    /// ml_sameriskconstraints M-function.
    /// </summary>
    /// <param name="covariance">Input argument #1</param>
    /// <param name="wBench1">Input argument #2</param>
    /// <param name="wBench2">Input argument #3</param>
    /// <param name="w">Input argument #4</param>
    /// <param name="nonlincons">Input argument #5</param>
    /// <returns>An MWArray containing the following 2 output(s):
    /// <list type = "bullet">
    /// <item>
    /// [0][0] = lincons output to ml_sameriskconstraints.
    /// </item>
    /// <item>
    /// [0][1] = nonlincons output to ml_sameriskconstraints.
    /// </item>
    /// </list>
    /// </returns>
    ///
    public MWArray[] ml_sameriskconstraints(int numArgsOut, MWArray covariance, MWArray wBench1, 
                                            MWArray wBench2, MWArray w, MWArray nonlincons)
    {
      // This is the widest form for ml_sameriskconstraints. The input nonlincons is the fifth
      // argument, and index 1 of the result is the nonlincons output when numArgsOut is at least
      // 2.
      return mcr.EvaluateFunction(numArgsOut, "ml_sameriskconstraints", covariance, wBench1, wBench2, 
                                  w, nonlincons);
    }

    /// <summary>
    /// Provides an interface for the ml_sameriskconstraints function in which the
    /// input and output arguments are specified as arrays of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_sameriskconstraints(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Same array form as the other functions. argsIn is positional, in the order covariance,
      // wBench1, wBench2, w, nonlincons. With numArgsOut of 2, argsOut holds lincons and then
      // nonlincons.
      mcr.EvaluateFunction("ml_sameriskconstraints", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the ml_savetomat M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output to
    /// ml_savetomat.</returns>
    ///
    public MWArray ml_savetomat()
    {
      // With no inputs, the function gets neither a path nor a variable name. Only the first
      // output is returned.
      return mcr.EvaluateFunction("ml_savetomat");
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the ml_savetomat M-function.
    /// </summary>
    /// <param name="path_str">Input argument #1</param>
    /// <returns>An MWArray containing the first output to
    /// ml_savetomat.</returns>
    ///
    public MWArray ml_savetomat(MWArray path_str)
    {
      // path_str is forwarded as an MWArray and passed unchanged. Only the first output is
      // returned.
      return mcr.EvaluateFunction("ml_savetomat", path_str);
    }

    /// <summary>
    /// Provides a single output, 2-input interface to the ml_savetomat M-function.
    /// </summary>
    /// <param name="path_str">Input argument #1</param>
    /// <param name="variable_name">Input argument #2</param>
    /// <returns>An MWArray containing the first output to
    /// ml_savetomat.</returns>
    ///
    public MWArray ml_savetomat(MWArray path_str, MWArray variable_name)
    {
      // path_str and variable_name are forwarded in this order. Swapping them would compile but
      // pass the name as the path.
      return mcr.EvaluateFunction("ml_savetomat", path_str, variable_name);
    }
    #endregion Methods
  }
}
