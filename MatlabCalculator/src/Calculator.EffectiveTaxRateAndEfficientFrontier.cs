using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  #region Calculator

  /// The Calculator class provides a CLS compliant interface to the
  /// ml_effectivetaxrate and ml_efficientfrontier M-functions,
  /// deployed by the dotnetbuilder tool. Please do not modify the contents of this file. Instead,
  /// place this class into a separate file in order to protect your changes
  /// from being overwritten if this component is rebuilt.

  /// The interface of this class exposes the overloads of these M-functions.

  /// An instance of the Calculator class must be created before the M-functions can be
  /// called. Please note also that Calculator implements IDisposable.
  /// You should call the Dispose method when the Calculator instance is no longer needed,
  /// in order to free the resources claimed by the unmanaged MATLAB Runtime.

  public partial class Calculator : IDisposable
  {
    #region ml_effectivetaxrate

    /// Provides a single output, 2-input interface to the ml_effectivetaxrate M-function.

    public MWArray ml_effectivetaxrate(MWArray OrdinaryIncome, MWArray FederalRates)
    {
      // Arguments are passed by position, so the order of parameters must match the M-function
      // signature exactly; swapping two MWArrays of the same shape would not be caught at compile
      // time.
      return mcr.EvaluateFunction("ml_effectivetaxrate", OrdinaryIncome, FederalRates);
    }


    /// Provides a single output, 3-input interface to the ml_effectivetaxrate M-function.

    public MWArray ml_effectivetaxrate(MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates)
    {
      // Each overload calls the same M-function by name; renaming the function in the deployed
      // component breaks every overload at run time, not at compile time.
      return mcr.EvaluateFunction("ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates);
    }


    /// Provides a single output, 4-input interface to the ml_effectivetaxrate M-function.

    public MWArray ml_effectivetaxrate(MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs)
    {
      return mcr.EvaluateFunction("ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs);
    }


    /// Provides a single output, 5-input interface to the ml_effectivetaxrate M-function.

    public MWArray ml_effectivetaxrate(MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs, MWArray QualifiedFedRate)
    {
      return mcr.EvaluateFunction("ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate);
    }


    /// Provides a single output, 6-input interface to the ml_effectivetaxrate M-function.

    public MWArray ml_effectivetaxrate(MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs, MWArray QualifiedFedRate, MWArray CapitalGains)
    {
      return mcr.EvaluateFunction("ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate, CapitalGains);
    }


    /// Provides a single output, 7-input interface to the ml_effectivetaxrate M-function.

    public MWArray ml_effectivetaxrate(MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs, MWArray QualifiedFedRate, MWArray CapitalGains, MWArray CGTRate)
    {
      return mcr.EvaluateFunction("ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate, CapitalGains, CGTRate);
    }


    /// Provides a single output, 8-input interface to the ml_effectivetaxrate M-function.

    public MWArray ml_effectivetaxrate(MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs, MWArray QualifiedFedRate, MWArray CapitalGains, MWArray CGTRate, MWArray Weights)
    {
      // The single value returned here is the first output of the M-function; further outputs are
      // discarded, so use the numArgsOut overloads when more than one result is needed.
      return mcr.EvaluateFunction("ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate, CapitalGains, CGTRate, Weights);
    }

    /// Provides the standard 0-input interface to the ml_effectivetaxrate M-function.
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut)
    {
      // The numArgsOut overloads return an array with one MWArray per requested output; asking for
      // more outputs than the M-function defines fails inside the MATLAB Runtime rather than here.
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate");
    }

    /// Provides the standard 1-input interface to the ml_effectivetaxrate M-function.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut, MWArray OrdinaryIncome)
    {
      // A one-input call with an explicit output count exists only in this multi-output family;
      // the single-output family for this function starts at two inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate", OrdinaryIncome);
    }

    /// Provides the standard 2-input interface to the ml_effectivetaxrate M-function.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut, MWArray OrdinaryIncome, MWArray FederalRates)
    {
      // numArgsOut is forwarded unchanged; zero is passed straight to the runtime, and the
      // returned array length follows whatever count the runtime produces.
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate", OrdinaryIncome, FederalRates);
    }

    /// Provides the standard 3-input interface to the ml_effectivetaxrate M-function.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut, MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates);
    }

    /// Provides the standard 4-input interface to the ml_effectivetaxrate M-function.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut, MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs);
    }

    /// Provides the standard 5-input interface to the ml_effectivetaxrate M-function.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut, MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs, MWArray QualifiedFedRate)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate);
    }

    /// Provides the standard 6-input interface to the ml_effectivetaxrate M-function.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut, MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs, MWArray QualifiedFedRate, MWArray CapitalGains)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate, CapitalGains);
    }

    /// Provides the standard 7-input interface to the ml_effectivetaxrate M-function.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut, MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs, MWArray QualifiedFedRate, MWArray CapitalGains, MWArray CGTRate)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate, CapitalGains, CGTRate);
    }

    /// Provides the standard 8-input interface to the ml_effectivetaxrate M-function.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public MWArray[] ml_effectivetaxrate(int numArgsOut, MWArray OrdinaryIncome, MWArray FederalRates, MWArray StateRates, MWArray QualifiedDivs, MWArray QualifiedFedRate, MWArray CapitalGains, MWArray CGTRate, MWArray Weights)
    {
      // Eight inputs is the longest typed form for ml_effectivetaxrate, ending with Weights; the
      // by-reference array overload below is the only other route into the function.
      return mcr.EvaluateFunction(numArgsOut, "ml_effectivetaxrate", OrdinaryIncome, FederalRates, StateRates, QualifiedDivs, QualifiedFedRate, CapitalGains, CGTRate, Weights);
    }

    /// Provides an interface for the ml_effectivetaxrate function in which the input and output
    /// arguments are specified as arrays of MWArrays. This interface is designed
    /// to support deployment via the MWArray.dll .NET control.
    /// The number of expected outputs
    /// Array of MWArray output arguments.
    /// Array of MWArray input arguments.

    public void ml_effectivetaxrate(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Unlike the other overloads, the output count comes after the function name here and the
      // results are written into argsOut by reference; the argsIn array is passed through as the
      // full argument list, so its length decides how many inputs the M-function sees.
      mcr.EvaluateFunction("ml_effectivetaxrate", numArgsOut, ref argsOut, argsIn);
    }


    #endregion

    #region ml_efficientfrontier

    /// Provides a single output, 0-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier()
    {
      // This is the only zero-input single-output overload; the M-function is then left to supply
      // every argument itself, whereas ml_effectivetaxrate has no single-output form with fewer
      // than two inputs.
      return mcr.EvaluateFunction("ml_efficientfrontier");
    }


    /// Provides a single output, 1-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios)
    {
      // Every shorter overload omits trailing arguments only, so the M-function sees a smaller
      // input count and must handle the missing ones; an argument in the middle cannot be skipped.
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios);
    }


    /// Provides a single output, 2-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean);
    }


    /// Provides a single output, 3-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk);
    }


    /// Provides a single output, 4-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation);
    }


    /// Provides a single output, 5-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent);
    }


    /// Provides a single output, 6-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1);
    }


    /// Provides a single output, 7-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2);
    }


    /// Provides a single output, 8-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC)
    {
      // TC comes after both benchmark weight sets, so a caller supplying TC must also pass
      // wCurrent, wBench1 and wBench2 in that order.
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC);
    }


    /// Provides a single output, 9-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray aversion)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, aversion);
    }


    /// Provides a single output, 10-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray aversion, MWArray te_aversion1)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, aversion, te_aversion1);
    }


    /// Provides a single output, 11-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2)
    {
      // te_aversion1 and te_aversion2 follow wBench1 and wBench2 positionally, so each
      // tracking-error argument lines up with the benchmark of the same number only by position.
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, aversion, te_aversion1, te_aversion2);
    }


    /// Provides a single output, 12-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2, MWArray constraints)
    {
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, aversion, te_aversion1, te_aversion2, constraints);
    }


    /// Provides a single output, 13-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2, MWArray constraints, MWArray nonlincons)
    {
      // nonlincons sits between constraints and lb, so supplying lb always requires passing
      // constraints and nonlincons first.
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, aversion, te_aversion1, te_aversion2, constraints, nonlincons);
    }


    /// Provides a single output, 14-input interface to the ml_efficientfrontier M-function.

    public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2, MWArray constraints, MWArray nonlincons, MWArray lb)
    {
      // The longest overload stops at lb; any further inputs the M-function accepts can only be
      // supplied through an argument array, since no longer typed overload is defined here.
      return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, aversion, te_aversion1, te_aversion2, constraints, nonlincons, lb);
    }


    #endregion
  }
  #endregion
}
