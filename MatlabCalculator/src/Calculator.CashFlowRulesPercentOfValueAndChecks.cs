using System;
using MathWorks.MATLAB.NET.Arrays;

namespace MatlabCalculator
{

  public partial class Calculator : IDisposable
  {
    #region Methods
    /// <summary>
    /// Provides the standard 1-input Objectinterface to the MATLAB function:
    /// cfRulePercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRulePercentOfPortfolioValue(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray
                                                 PortfolioValue)
    {
      // Only one input is sent, so the routine sees a single argument and the remaining inputs are
      // simply absent; how it treats them is decided inside the routine, not here. numArgsOut sets
      // the length of the returned array, for example 2 yields a two-element array holding the
      // first two outputs in order.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRulePercentOfPortfolioValue", PortfolioValue);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the MATLAB function:
    /// cfRulePercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRulePercentOfPortfolioValue(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData)
    {
      // Arguments are positional: swapping PortfolioValue and ReturnsData would still compile,
      // because both are MWArray, but would feed each value into the other's slot.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRulePercentOfPortfolioValue", PortfolioValue, ReturnsData);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the MATLAB function:
    /// cfRulePercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRulePercentOfPortfolioValue(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData, 
                                               MathWorks.MATLAB.NET.Arrays.MWArray CashFlows_in1)
    {
      // The string is resolved by name only when the call runs, so a typo or rename here compiles
      // cleanly and fails only at run time. Keep it identical across every overload of this
      // routine.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRulePercentOfPortfolioValue", PortfolioValue, ReturnsData, CashFlows_in1);
    }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the MATLAB function:
    /// cfRulePercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRulePercentOfPortfolioValue(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData, 
                                               MathWorks.MATLAB.NET.Arrays.MWArray CashFlows_in1, MathWorks.MATLAB.NET.Arrays.MWArray 
                                               RuleParameters)
    {
      // This is the longest typed form for this routine; four inputs are the most that can be
      // passed without the array-based overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRulePercentOfPortfolioValue", PortfolioValue, ReturnsData, CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides an interface for the ml_cfRulePercentOfPortfolioValue function in which the
    /// input and output arguments are specified as arrays of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void ml_cfRulePercentOfPortfolioValue(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] 
                                               argsIn)
    {
      // This form takes inputs and outputs as arrays, so any argument count can be passed. The
      // inputs in argsIn are passed positionally, in array order, so argsIn[0] lands where
      // PortfolioValue does in the typed overloads. Whatever argsOut held before the call is
      // replaced by the array the call allocates, so callers should not pass a pre-filled array
      // expecting it to be reused.
      mcr.EvaluateFunction("ml_cfRulePercentOfPortfolioValue", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cfRuleSmoothedPercentOfPortfolioValue()
    {
      // An empty input array rather than null is passed, so the routine is invoked with zero
      // arguments. Overloads without numArgsOut return only the first output; any further outputs
      // the routine produces are not reachable through this form.
      return mcr.EvaluateFunction("ml_cfRuleSmoothedPercentOfPortfolioValue", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cfRuleSmoothedPercentOfPortfolioValue(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                 PortfolioValue)
    {
      // Returns a single MWArray, the first output, rather than an array of outputs; use the
      // numArgsOut overloads when more than one result is needed.
      return mcr.EvaluateFunction("ml_cfRuleSmoothedPercentOfPortfolioValue", PortfolioValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cfRuleSmoothedPercentOfPortfolioValue(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData)
    {
      // Inputs keep their position, so ReturnsData must always follow PortfolioValue.
      return mcr.EvaluateFunction("ml_cfRuleSmoothedPercentOfPortfolioValue", PortfolioValue, ReturnsData);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cfRuleSmoothedPercentOfPortfolioValue(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData, MathWorks.MATLAB.NET.Arrays.MWArray 
                                               CashFlows_in1)
    {
      // Same positional rule: CashFlows_in1 is the third input regardless of the C# parameter
      // name.
      return mcr.EvaluateFunction("ml_cfRuleSmoothedPercentOfPortfolioValue", PortfolioValue, ReturnsData, CashFlows_in1);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cfRuleSmoothedPercentOfPortfolioValue(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData, MathWorks.MATLAB.NET.Arrays.MWArray 
                                               CashFlows_in1, MathWorks.MATLAB.NET.Arrays.MWArray RuleParameters)
    {
      // Single-output form with every input this wrapper exposes for the smoothed rule.
      return mcr.EvaluateFunction("ml_cfRuleSmoothedPercentOfPortfolioValue", PortfolioValue, ReturnsData, CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRuleSmoothedPercentOfPortfolioValue(int numArgsOut)
    {
      // Zero inputs with a caller-chosen output count; numArgsOut of 3 yields a three-element
      // array even though nothing is passed in.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleSmoothedPercentOfPortfolioValue", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRuleSmoothedPercentOfPortfolioValue(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                 PortfolioValue)
    {
      // The returned array's length follows numArgsOut, not the number of inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleSmoothedPercentOfPortfolioValue", PortfolioValue);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRuleSmoothedPercentOfPortfolioValue(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData)
    {
      // Two inputs, passed in declared order; numArgsOut controls only how many results come back.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleSmoothedPercentOfPortfolioValue", PortfolioValue, ReturnsData);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRuleSmoothedPercentOfPortfolioValue(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData, MathWorks.MATLAB.NET.Arrays.MWArray 
                                               CashFlows_in1)
    {
      // Three positional inputs; omitted trailing inputs are simply not sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleSmoothedPercentOfPortfolioValue", PortfolioValue, ReturnsData, CashFlows_in1);
    }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the MATLAB function:
    /// cfRuleSmoothedPercentOfPortfolioValue
    /// </summary>
    /// <param name="PortfolioValue">Input argument #1</param>
    /// <param name="ReturnsData">Input argument #2</param>
    /// <param name="CashFlows_in1">Input argument #3</param>
    /// <param name="RuleParameters">Input argument #4</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cfRuleSmoothedPercentOfPortfolioValue(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                 PortfolioValue, MathWorks.MATLAB.NET.Arrays.MWArray ReturnsData, MathWorks.MATLAB.NET.Arrays.MWArray 
                                               CashFlows_in1, MathWorks.MATLAB.NET.Arrays.MWArray RuleParameters)
    {
      // All four inputs with a chosen output count; for more flexibility use the array-based
      // overload below.
      return mcr.EvaluateFunction(numArgsOut, "ml_cfRuleSmoothedPercentOfPortfolioValue", PortfolioValue, ReturnsData, CashFlows_in1, RuleParameters);
    }


    /// <summary>
    /// Provides an interface for the ml_cfRuleSmoothedPercentOfPortfolioValue function in which the
    /// input and output arguments are specified as arrays of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void ml_cfRuleSmoothedPercentOfPortfolioValue(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] 
                                               argsIn)
    {
      // The ref array is overwritten by the call, so any earlier contents of argsOut are
      // discarded. argsIn order must match the positional order used by the typed overloads.
      mcr.EvaluateFunction("ml_cfRuleSmoothedPercentOfPortfolioValue", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkdependentconstraints()
    {
      // Sends no inputs; only the first output of the routine is returned.
      return mcr.EvaluateFunction("ml_checkdependentconstraints", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <param name="cons_A">Input argument #1</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkdependentconstraints(MathWorks.MATLAB.NET.Arrays.MWArray cons_A)
    {
      // cons_A alone is sent; the routine receives one argument, and cons_b and the others are not
      // passed at all.
      return mcr.EvaluateFunction("ml_checkdependentconstraints", cons_A);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <param name="cons_A">Input argument #1</param>
    /// <param name="cons_b">Input argument #2</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkdependentconstraints(MathWorks.MATLAB.NET.Arrays.MWArray cons_A, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray cons_b)
    {
      // cons_A and cons_b go in that order; both are MWArray, so a swap would not be caught when
      // compiling.
      return mcr.EvaluateFunction("ml_checkdependentconstraints", cons_A, cons_b);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <param name="cons_A">Input argument #1</param>
    /// <param name="cons_b">Input argument #2</param>
    /// <param name="cons_Aeq">Input argument #3</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkdependentconstraints(MathWorks.MATLAB.NET.Arrays.MWArray cons_A, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray cons_b, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                          cons_Aeq)
    {
      // cons_Aeq is the third positional input even when cons_b is not meaningful; to skip a
      // middle input, a placeholder array must still occupy its slot.
      return mcr.EvaluateFunction("ml_checkdependentconstraints", cons_A, cons_b, cons_Aeq);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <param name="cons_A">Input argument #1</param>
    /// <param name="cons_b">Input argument #2</param>
    /// <param name="cons_Aeq">Input argument #3</param>
    /// <param name="cons_beq">Input argument #4</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkdependentconstraints(MathWorks.MATLAB.NET.Arrays.MWArray cons_A, 
                                                                            MathWorks.MATLAB.NET.Arrays.MWArray cons_b, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                          cons_Aeq, MathWorks.MATLAB.NET.Arrays.MWArray cons_beq)
    {
      // Full four-input single-output form; result is the first output only.
      return mcr.EvaluateFunction("ml_checkdependentconstraints", cons_A, cons_b, cons_Aeq, cons_beq);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkdependentconstraints(int numArgsOut)
    {
      // Empty input array, not null, so the routine is called with no arguments while returning
      // numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkdependentconstraints", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <param name="cons_A">Input argument #1</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkdependentconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                              cons_A)
    {
      // numArgsOut of 1 here gives a one-element array, equivalent in content to the single-output
      // overload but wrapped in an array.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkdependentconstraints", cons_A);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <param name="cons_A">Input argument #1</param>
    /// <param name="cons_b">Input argument #2</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkdependentconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                              cons_A, MathWorks.MATLAB.NET.Arrays.MWArray cons_b)
    {
      // Two positional inputs with a chosen number of outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkdependentconstraints", cons_A, cons_b);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <param name="cons_A">Input argument #1</param>
    /// <param name="cons_b">Input argument #2</param>
    /// <param name="cons_Aeq">Input argument #3</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkdependentconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                              cons_A, MathWorks.MATLAB.NET.Arrays.MWArray cons_b, MathWorks.MATLAB.NET.Arrays.MWArray 
                                              cons_Aeq)
    {
      // Three positional inputs; cons_beq is not sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkdependentconstraints", cons_A, cons_b, cons_Aeq);
    }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the MATLAB function:
    /// checkdependentconstraints
    /// </summary>
    /// <param name="cons_A">Input argument #1</param>
    /// <param name="cons_b">Input argument #2</param>
    /// <param name="cons_Aeq">Input argument #3</param>
    /// <param name="cons_beq">Input argument #4</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkdependentconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                              cons_A, MathWorks.MATLAB.NET.Arrays.MWArray cons_b, MathWorks.MATLAB.NET.Arrays.MWArray 
                                              cons_Aeq, MathWorks.MATLAB.NET.Arrays.MWArray cons_beq)
    {
      // All four constraint inputs in fixed order with a chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkdependentconstraints", cons_A, cons_b, cons_Aeq, cons_beq);
    }


    /// <summary>
    /// Provides an interface for the ml_checkdependentconstraints function in which the
    /// input and output arguments are specified as arrays of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void ml_checkdependentconstraints(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] 
                                               argsIn)
    {
      // Array-based form; argsOut is reallocated by the call and argsIn is read in order.
      mcr.EvaluateFunction("ml_checkdependentconstraints", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the MATLAB function:
    /// checkmatrix
    /// </summary>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkmatrix()
    {
      // Zero-input single-output call to the matrix check.
      return mcr.EvaluateFunction("ml_checkmatrix", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the MATLAB function:
    /// checkmatrix
    /// </summary>
    /// <param name="input">Input argument #1</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkmatrix(MathWorks.MATLAB.NET.Arrays.MWArray input)
    {
      // Only the matrix itself is sent; isAllNaNs and isAllZeros are left out of the call
      // entirely.
      return mcr.EvaluateFunction("ml_checkmatrix", input);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the MATLAB function:
    /// checkmatrix
    /// </summary>
    /// <param name="input">Input argument #1</param>
    /// <param name="isAllNaNs">Input argument #2</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkmatrix(MathWorks.MATLAB.NET.Arrays.MWArray input, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                            isAllNaNs)
    {
      // isAllNaNs must sit second; isAllZeros is not sent.
      return mcr.EvaluateFunction("ml_checkmatrix", input, isAllNaNs);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the MATLAB function:
    /// checkmatrix
    /// </summary>
    /// <param name="input">Input argument #1</param>
    /// <param name="isAllNaNs">Input argument #2</param>
    /// <param name="isAllZeros">Input argument #3</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_checkmatrix(MathWorks.MATLAB.NET.Arrays.MWArray input, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                            isAllNaNs, MathWorks.MATLAB.NET.Arrays.MWArray isAllZeros)
    {
      // The three inputs are positional; passing the flags in the other order would compile but
      // exchange their meaning.
      return mcr.EvaluateFunction("ml_checkmatrix", input, isAllNaNs, isAllZeros);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the MATLAB function:
    /// checkmatrix
    /// </summary>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkmatrix(int numArgsOut)
    {
      // Empty input array with a chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkmatrix", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the MATLAB function:
    /// checkmatrix
    /// </summary>
    /// <param name="input">Input argument #1</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkmatrix(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray input)
    {
      // One input; the length of the returned array equals numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkmatrix", input);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the MATLAB function:
    /// checkmatrix
    /// </summary>
    /// <param name="input">Input argument #1</param>
    /// <param name="isAllNaNs">Input argument #2</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkmatrix(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray input, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray isAllNaNs)
    {
      // Two positional inputs with a chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkmatrix", input, isAllNaNs);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the MATLAB function:
    /// checkmatrix
    /// </summary>
    /// <param name="input">Input argument #1</param>
    /// <param name="isAllNaNs">Input argument #2</param>
    /// <param name="isAllZeros">Input argument #3</param>
    /// <returns>An Array of length "nargout" containing the function return Objectss</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_checkmatrix(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray input, 
                                                              MathWorks.MATLAB.NET.Arrays.MWArray isAllNaNs, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                            isAllZeros)
    {
      // All three inputs in fixed order with a chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_checkmatrix", input, isAllNaNs, isAllZeros);
    }


    /// <summary>
    /// Provides an interface for the ml_checkmatrix function in which the
    /// input and output arguments are specified as arrays of MWArrays.
    ///
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void ml_checkmatrix(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] 
                                 argsIn)
    {
      // argsOut is replaced by the call's own allocation; argsIn follows the same positional order
      // as the typed overloads.
      mcr.EvaluateFunction("ml_checkmatrix", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize()
    {
      // Zero-input call to the optimizer, returning only its first output. The optimizer overloads
      // below have no numArgsOut form in this file, so only the first output is ever returned
      // through them.
      return mcr.EvaluateFunction("ml_cmoptimize", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean)
    {
      // Only exp_mean is sent; every later input is omitted, not defaulted here.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk)
    {
      // exp_mean and risk in that order; swapping them still compiles because both are MWArray.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk, MathWorks.MATLAB.NET.Arrays.MWArray correlation)
    {
      // correlation is the third input; the order exp_mean, risk, correlation must hold in every
      // longer overload too.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk, MathWorks.MATLAB.NET.Arrays.MWArray correlation, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                         wCurrent)
    {
      // wCurrent is appended as the fourth input; earlier positions are unchanged.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk, MathWorks.MATLAB.NET.Arrays.MWArray correlation, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                         wCurrent, MathWorks.MATLAB.NET.Arrays.MWArray wBench1)
    {
      // wBench1 is the fifth input. To give a later input while skipping an earlier one, a
      // placeholder array must still fill the earlier slot, since position alone identifies each
      // argument.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1);
    }


    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk, MathWorks.MATLAB.NET.Arrays.MWArray correlation, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                         wCurrent, MathWorks.MATLAB.NET.Arrays.MWArray wBench1, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                       wInitial)
    {
      // wInitial is the sixth input.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial);
    }


    /// <summary>
    /// Provides a single output, 7-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk, MathWorks.MATLAB.NET.Arrays.MWArray correlation, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                         wCurrent, MathWorks.MATLAB.NET.Arrays.MWArray wBench1, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                       wInitial, MathWorks.MATLAB.NET.Arrays.MWArray TC)
    {
      // TC is the seventh input.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC);
    }


    /// <summary>
    /// Provides a single output, 8-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk, MathWorks.MATLAB.NET.Arrays.MWArray correlation, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                         wCurrent, MathWorks.MATLAB.NET.Arrays.MWArray wBench1, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                       wInitial, MathWorks.MATLAB.NET.Arrays.MWArray TC, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                     aversion)
    {
      // aversion is the eighth input.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion);
    }


    /// <summary>
    /// Provides a single output, 9-input Objectinterface to the MATLAB function:
    /// cmoptimize
    /// </summary>
    /// <param name="exp_mean">Input argument #1</param>
    /// <param name="risk">Input argument #2</param>
    /// <param name="correlation">Input argument #3</param>
    /// <param name="wCurrent">Input argument #4</param>
    /// <param name="wBench1">Input argument #5</param>
    /// <param name="wInitial">Input argument #6</param>
    /// <param name="TC">Input argument #7</param>
    /// <param name="aversion">Input argument #8</param>
    /// <param name="te_aversion1">Input argument #9</param>
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk, MathWorks.MATLAB.NET.Arrays.MWArray correlation, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                         wCurrent, MathWorks.MATLAB.NET.Arrays.MWArray wBench1, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                       wInitial, MathWorks.MATLAB.NET.Arrays.MWArray TC, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                     aversion, MathWorks.MATLAB.NET.Arrays.MWArray te_aversion1)
    {
      // te_aversion1 is the ninth input.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1);
    }


    /// <summary>
    /// Provides a single output, 10-input Objectinterface to the MATLAB
    /// function:
    /// cmoptimize
    /// </summary>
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
    /// <returns>MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cmoptimize(MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                           risk, MathWorks.MATLAB.NET.Arrays.MWArray correlation, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                         wCurrent, MathWorks.MATLAB.NET.Arrays.MWArray wBench1, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                       wInitial, MathWorks.MATLAB.NET.Arrays.MWArray TC, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                     aversion, MathWorks.MATLAB.NET.Arrays.MWArray te_aversion1, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                   constraints)
    {
      // The full ten-input call; constraints is last. This is the largest typed overload, so every
      // input before it must be supplied.
      return mcr.EvaluateFunction("ml_cmoptimize", exp_mean, risk, correlation, wCurrent, 
                                  wBench1, wInitial, TC, aversion, te_aversion1, constraints);
    }

    #endregion

  }
}
