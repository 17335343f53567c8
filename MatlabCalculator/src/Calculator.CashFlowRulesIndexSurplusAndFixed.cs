using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the MATLAB functions contained
  /// in the files:
  /// <newpara></newpara>
  /// ml_cfRuleConstantIndexSurplus.m
  /// ml_cfRuleFixedNominalDollar.m
  /// ml_cfRuleFixedRealDollar.m
  /// ml_cfRuleConstantIndexSurplusPercentage.m
  /// ml_cfRulePercentOfPortfolioValue.m
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplus()
    {
      // The name is a string resolved by the runtime when the call is made, so a misspelling still
      // compiles and fails only when invoked. The empty array means the M-function runs with no
      // inputs, so any defaults must come from the M-function itself.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplus", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplus(MWArray PortfolioValue)
    {
      // Only the first argument is passed, so the M-function sees one input and must supply its
      // own values for ReturnsData, CashFlows_in1 and RuleParameters. This single-output form
      // returns just the first result.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplus", PortfolioValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplus(MWArray PortfolioValue, MWArray ReturnsData)
    {
      // Inputs are bound by position, so PortfolioValue must stay ahead of ReturnsData. Swapping
      // them still compiles but hands each value to the wrong parameter.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplus", PortfolioValue, ReturnsData);
    }


    /// <summary>
    /// Provides a single output, 3-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplus(MWArray PortfolioValue, MWArray ReturnsData, 
                                                 MWArray CashFlows_in1)
    {
      // The third position is the prior cash flows. RuleParameters is left out, so the M-function
      // sees three inputs and has to handle the absent fourth one itself.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplus", PortfolioValue, ReturnsData, 
                                  CashFlows_in1);
    }


    /// <summary>
    /// Provides a single output, 4-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplus(MWArray PortfolioValue, MWArray ReturnsData, 
                                                 MWArray CashFlows_in1, MWArray RuleParameters)
    {
      // All four inputs are passed in the order the M-function declares. Only the first output
      // comes back; use a numArgsOut overload to get more.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplus", PortfolioValue, ReturnsData, 
                                  CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplus(int numArgsOut)
    {
      // numArgsOut sets how many outputs the runtime asks the M-function for. Requesting more than
      // it produces is a runtime error, not a compile-time one.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplus", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplus(int numArgsOut, MWArray PortfolioValue)
    {
      // The returned array holds numArgsOut entries, in the same order the M-function lists its
      // outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplus", PortfolioValue);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplus(int numArgsOut, MWArray PortfolioValue, 
                                                   MWArray ReturnsData)
    {
      // The argument order must match the single-output overload with the same inputs, since both
      // reach the same M-function by position.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplus", PortfolioValue, 
                                  ReturnsData);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplus(int numArgsOut, MWArray PortfolioValue, 
                                                   MWArray ReturnsData, MWArray CashFlows_in1)
    {
      // Three inputs are passed, so the M-function receives a smaller argument count and must
      // treat the missing RuleParameters as absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplus", PortfolioValue, 
                                  ReturnsData, CashFlows_in1);
    }


    /// <summary>
    /// Provides the standard 4-input Interface to the ml_cfRuleConstantIndexSurplus M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplus(int numArgsOut, MWArray PortfolioValue, 
                                                   MWArray ReturnsData, MWArray CashFlows_in1, 
                                                   MWArray RuleParameters)
    {
      // This is the full positional call with a caller-chosen number of outputs. Inputs are
      // forwarded as given, with no copying or validation here.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplus", PortfolioValue, 
                                  ReturnsData, CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides an interface for the ml_cfRuleConstantIndexSurplus function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name= "argsOut">Array of MWArray output arguments.</param>
    /// <param name= "argsIn">Array of MWArray input arguments.</param>
    public void ml_cfRuleConstantIndexSurplus(int numArgsOut, ref MWArray[] argsOut, 
                                              MWArray[] argsIn)
    {
      // The caller sizes and owns argsOut, and the runtime fills it in place, which is why it is
      // passed by ref. numArgsOut and argsIn are forwarded unchanged, so the caller decides how
      // many outputs are requested and how many inputs are passed. Note that the function name
      // comes first here, while the array-returning overloads put numArgsOut first.
      mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplus", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplusPercentage()
    {
      // This calls the percentage variant by its exact string name, with no inputs, so defaults
      // are left to the M-function.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplusPercentage", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplusPercentage(MWArray PortfolioValue)
    {
      // Only PortfolioValue is given, and the remaining inputs are absent from the M-function's
      // point of view.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplusPercentage", PortfolioValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplusPercentage(MWArray PortfolioValue, 
                                                           MWArray ReturnsData)
    {
      // The second position is the returns data. The order is fixed by the M-function's signature,
      // not by the parameter names.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplusPercentage", PortfolioValue, 
                                  ReturnsData);
    }


    /// <summary>
    /// Provides a single output, 3-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplusPercentage(MWArray PortfolioValue, 
                                                           MWArray ReturnsData, 
                                                           MWArray CashFlows_in1)
    {
      // The prior cash flows go in the third position, and the rule settings are left out of this
      // call.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplusPercentage", PortfolioValue, 
                                  ReturnsData, CashFlows_in1);
    }


    /// <summary>
    /// Provides a single output, 4-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleConstantIndexSurplusPercentage(MWArray PortfolioValue, 
                                                           MWArray ReturnsData, 
                                                           MWArray CashFlows_in1, 
                                                           MWArray RuleParameters)
    {
      // All four inputs are passed, and only the first output is returned to the caller.
      return mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplusPercentage", PortfolioValue, 
                                  ReturnsData, CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplusPercentage(int numArgsOut)
    {
      // numArgsOut outputs are requested with no inputs, so the result array has that many entries
      // when the call succeeds.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplusPercentage", 
                                  new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplusPercentage(int numArgsOut, 
                                                             MWArray PortfolioValue)
    {
      // One input is passed and numArgsOut outputs are requested. Outputs come back in declaration
      // order.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplusPercentage", 
                                  PortfolioValue);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplusPercentage(int numArgsOut, 
                                                             MWArray PortfolioValue, 
                                                             MWArray ReturnsData)
    {
      // This uses the same positional order as the other rule wrappers, so the inputs stay
      // interchangeable across rules.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplusPercentage", 
                                  PortfolioValue, ReturnsData);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplusPercentage(int numArgsOut, 
                                                             MWArray PortfolioValue, 
                                                             MWArray ReturnsData, 
                                                             MWArray CashFlows_in1)
    {
      // Three inputs are passed, and the missing fourth is for the M-function to handle.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplusPercentage", 
                                  PortfolioValue, ReturnsData, CashFlows_in1);
    }


    /// <summary>
    /// Provides the standard 4-input Interface to the
    /// ml_cfRuleConstantIndexSurplusPercentage M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleConstantIndexSurplusPercentage(int numArgsOut, 
                                                             MWArray PortfolioValue, 
                                                             MWArray ReturnsData, 
                                                             MWArray CashFlows_in1, 
                                                             MWArray RuleParameters)
    {
      // This is the full input list with a chosen output count, forwarded without changes.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleConstantIndexSurplusPercentage", 
                                  PortfolioValue, ReturnsData, CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides an interface for the ml_cfRuleConstantIndexSurplusPercentage function in which the
    /// input and output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name= "argsOut">Array of MWArray output arguments.</param>
    /// <param name= "argsIn">Array of MWArray input arguments.</param>
    public void ml_cfRuleConstantIndexSurplusPercentage(int numArgsOut, ref MWArray[] argsOut, 
                                                        MWArray[] argsIn)
    {
      // The caller supplies argsIn positionally in the order PortfolioValue, ReturnsData,
      // CashFlows_in1, RuleParameters. The M-function binds arguments by position, so an array in
      // a different order is accepted but read as the wrong inputs. argsOut is filled in place for
      // the caller.
      mcr.EvaluateFunction("ml_cfRuleConstantIndexSurplusPercentage", numArgsOut, ref argsOut, 
                           argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedNominalDollar()
    {
      // The string must match the compiled M-function name exactly, because the runtime resolves
      // it by name when called. No inputs are passed.
      return mcr.EvaluateFunction("ml_cfRuleFixedNominalDollar", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedNominalDollar(MWArray PortfolioValue)
    {
      // The M-function sees a single input, so its other settings rely on its own defaults.
      return mcr.EvaluateFunction("ml_cfRuleFixedNominalDollar", PortfolioValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedNominalDollar(MWArray PortfolioValue, MWArray ReturnsData)
    {
      // The inputs are positional, and PortfolioValue must come first.
      return mcr.EvaluateFunction("ml_cfRuleFixedNominalDollar", PortfolioValue, ReturnsData);
    }


    /// <summary>
    /// Provides a single output, 3-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedNominalDollar(MWArray PortfolioValue, MWArray ReturnsData, 
                                               MWArray CashFlows_in1)
    {
      // This passes three inputs, with the rule settings absent.
      return mcr.EvaluateFunction("ml_cfRuleFixedNominalDollar", PortfolioValue, ReturnsData, 
                                  CashFlows_in1);
    }


    /// <summary>
    /// Provides a single output, 4-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedNominalDollar(MWArray PortfolioValue, MWArray ReturnsData, 
                                               MWArray CashFlows_in1, MWArray RuleParameters)
    {
      // This passes four inputs and returns the first output only.
      return mcr.EvaluateFunction("ml_cfRuleFixedNominalDollar", PortfolioValue, ReturnsData, 
                                  CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedNominalDollar(int numArgsOut)
    {
      // Only the output count is chosen here, and no inputs are passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedNominalDollar", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedNominalDollar(int numArgsOut, MWArray PortfolioValue)
    {
      // One input is passed, and numArgsOut results come back in the order the M-function declares
      // them.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedNominalDollar", PortfolioValue);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedNominalDollar(int numArgsOut, MWArray PortfolioValue, 
                                                 MWArray ReturnsData)
    {
      // Two inputs are passed, with a caller-chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedNominalDollar", PortfolioValue, 
                                  ReturnsData);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedNominalDollar(int numArgsOut, MWArray PortfolioValue, 
                                                 MWArray ReturnsData, MWArray CashFlows_in1)
    {
      // Three inputs are passed, so the M-function sees no fourth argument.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedNominalDollar", PortfolioValue, 
                                  ReturnsData, CashFlows_in1);
    }


    /// <summary>
    /// Provides the standard 4-input Interface to the ml_cfRuleFixedNominalDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedNominalDollar(int numArgsOut, MWArray PortfolioValue, 
                                                 MWArray ReturnsData, MWArray CashFlows_in1, 
                                                 MWArray RuleParameters)
    {
      // The full positional input list is passed with the requested number of outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedNominalDollar", PortfolioValue, 
                                  ReturnsData, CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides an interface for the ml_cfRuleFixedNominalDollar function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name= "argsOut">Array of MWArray output arguments.</param>
    /// <param name= "argsIn">Array of MWArray input arguments.</param>
    public void ml_cfRuleFixedNominalDollar(int numArgsOut, ref MWArray[] argsOut, 
                                            MWArray[] argsIn)
    {
      // The caller supplies both arrays, and argsOut is filled in place by reference. Any number
      // of inputs in argsIn goes through unchanged, so arity is checked only inside the
      // M-function, not here.
      mcr.EvaluateFunction("ml_cfRuleFixedNominalDollar", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedRealDollar()
    {
      // The exact function name is required, because it is resolved by the runtime at call time.
      // No inputs are passed.
      return mcr.EvaluateFunction("ml_cfRuleFixedRealDollar", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedRealDollar(MWArray PortfolioValue)
    {
      // One input is passed, and the others are left to the M-function's own handling.
      return mcr.EvaluateFunction("ml_cfRuleFixedRealDollar", PortfolioValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedRealDollar(MWArray PortfolioValue, MWArray ReturnsData)
    {
      // Positional order is PortfolioValue first, then ReturnsData.
      return mcr.EvaluateFunction("ml_cfRuleFixedRealDollar", PortfolioValue, ReturnsData);
    }


    /// <summary>
    /// Provides a single output, 3-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedRealDollar(MWArray PortfolioValue, MWArray ReturnsData, 
                                            MWArray CashFlows_in1)
    {
      // The prior cash flows are the third input, and the rule settings are omitted.
      return mcr.EvaluateFunction("ml_cfRuleFixedRealDollar", PortfolioValue, ReturnsData, 
                                  CashFlows_in1);
    }


    /// <summary>
    /// Provides a single output, 4-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRuleFixedRealDollar(MWArray PortfolioValue, MWArray ReturnsData, 
                                            MWArray CashFlows_in1, MWArray RuleParameters)
    {
      // All four inputs are passed, and only the first output is returned.
      return mcr.EvaluateFunction("ml_cfRuleFixedRealDollar", PortfolioValue, ReturnsData, 
                                  CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedRealDollar(int numArgsOut)
    {
      // numArgsOut outputs are requested with no inputs passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedRealDollar", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedRealDollar(int numArgsOut, MWArray PortfolioValue)
    {
      // One input is passed, and outputs come back in the M-function's declared order.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedRealDollar", PortfolioValue);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedRealDollar(int numArgsOut, MWArray PortfolioValue, 
                                              MWArray ReturnsData)
    {
      // Two inputs are passed, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedRealDollar", PortfolioValue, 
                                  ReturnsData);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedRealDollar(int numArgsOut, MWArray PortfolioValue, 
                                              MWArray ReturnsData, MWArray CashFlows_in1)
    {
      // Three inputs are passed, leaving the fourth to the M-function.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedRealDollar", PortfolioValue, 
                                  ReturnsData, CashFlows_in1);
    }


    /// <summary>
    /// Provides the standard 4-input Interface to the ml_cfRuleFixedRealDollar M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRuleFixedRealDollar(int numArgsOut, MWArray PortfolioValue, 
                                              MWArray ReturnsData, MWArray CashFlows_in1, 
                                              MWArray RuleParameters)
    {
      // The full input list is passed with a caller-chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleFixedRealDollar", PortfolioValue, 
                                  ReturnsData, CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides an interface for the ml_cfRuleFixedRealDollar function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name= "argsOut">Array of MWArray output arguments.</param>
    /// <param name= "argsIn">Array of MWArray input arguments.</param>
    public void ml_cfRuleFixedRealDollar(int numArgsOut, ref MWArray[] argsOut, 
                                         MWArray[] argsIn)
    {
      // This form passes the caller's arrays through without inspecting them. The count and order
      // of entries in argsIn must match what ml_cfRuleFixedRealDollar expects, because no check
      // happens on the .NET side.
      mcr.EvaluateFunction("ml_cfRuleFixedRealDollar", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_cfRulePercentOfPortfolioValue
    /// M-function.
    /// </summary>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRulePercentOfPortfolioValue()
    {
      // The name string must match the compiled M-function exactly. The call is made with no
      // inputs.
      return mcr.EvaluateFunction("ml_cfRulePercentOfPortfolioValue", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_cfRulePercentOfPortfolioValue
    /// M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRulePercentOfPortfolioValue(MWArray PortfolioValue)
    {
      // Only PortfolioValue is passed, and the M-function must supply the rest.
      return mcr.EvaluateFunction("ml_cfRulePercentOfPortfolioValue", PortfolioValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_cfRulePercentOfPortfolioValue
    /// M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRulePercentOfPortfolioValue(MWArray PortfolioValue, MWArray ReturnsData)
    {
      // The inputs are bound by position, not by name.
      return mcr.EvaluateFunction("ml_cfRulePercentOfPortfolioValue", PortfolioValue, ReturnsData);
    }


    /// <summary>
    /// Provides a single output, 3-input Interface to the ml_cfRulePercentOfPortfolioValue
    /// M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRulePercentOfPortfolioValue(MWArray PortfolioValue, MWArray ReturnsData, 
                                                    MWArray CashFlows_in1)
    {
      // Three inputs are passed, with the rule settings left absent.
      return mcr.EvaluateFunction("ml_cfRulePercentOfPortfolioValue", PortfolioValue, ReturnsData, 
                                  CashFlows_in1);
    }


    /// <summary>
    /// Provides a single output, 4-input Interface to the ml_cfRulePercentOfPortfolioValue
    /// M-function.
    /// </summary>   
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>Array containing the Matlab matrix returned by the M-function.</returns>
    public MWArray ml_cfRulePercentOfPortfolioValue(MWArray PortfolioValue, MWArray ReturnsData, 
                                                    MWArray CashFlows_in1, MWArray RuleParameters)
    {
      // All four inputs are passed, and the first output is returned.
      return mcr.EvaluateFunction("ml_cfRulePercentOfPortfolioValue", PortfolioValue, ReturnsData, 
                                  CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_cfRulePercentOfPortfolioValue M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_cfRulePercentOfPortfolioValue(int numArgsOut)
    {
      // Outputs are requested with an empty input list, so the result holds numArgsOut entries
      // when the call succeeds.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRulePercentOfPortfolioValue", 
                                  new MWArray[]{});
    }
    #endregion Methods
  }
}
