using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides the standard 5-input MWArray interface to the ml_outlierrisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_outlierrisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="returns">MWArray input argument</param>
    /// <param name="threshold">MWArray input argument</param>
    /// <param name="q">MWArray input argument</param>
    /// <param name="frequency">MWArray input argument</param>
    /// <param name="ref_indicator">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_outlierrisk(int numArgsOut, MWArray returns, MWArray threshold, MWArray q, MWArray frequency, MWArray ref_indicator)
    {
      // Arguments go to MATLAB by position, not by name, so this order must match the parameter
      // order of ml_outlierrisk: returns, threshold, q, frequency, ref_indicator. Swapping two
      // same-typed MWArray arguments still compiles but feeds the wrong value to the routine. The
      // result array holds up to numArgsOut outputs, in the order the MATLAB function declares
      // them.
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierrisk", returns, threshold, q, frequency, ref_indicator);
    }
    
    /// <summary>
    /// Provides the standard 5-input MWArray interface to the ml_outlierrisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_outlierrisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name= "argsOut">Array of dimension [numArgsOut] used to return output arguments</param>
    /// <param name="argsIn">Array of dimension [5] containing input arguments</param>
    public void ml_outlierrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The function name comes before numArgsOut here, which selects the EvaluateFunction form
      // that fills the caller's argsOut array instead of returning a new one. Putting numArgsOut
      // first would bind to the returning form and fail to compile with the ref argument. argsIn
      // is sent as is, so its element order must match returns, threshold, q, frequency,
      // ref_indicator.
      mcr.EvaluateFunction("ml_outlierrisk", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the ml_parseCashFlowRulesFromXML MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseCashFlowRulesFromXML.m
    /// </para>
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_parseCashFlowRulesFromXML()
    {
      // The explicit empty array makes EvaluateFunction receive zero inputs, so the MATLAB
      // function runs with no arguments and must supply its own defaults. Only the first output is
      // returned; any further outputs are not available through this form.
      return mcr.EvaluateFunction("ml_parseCashFlowRulesFromXML", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the ml_parseCashFlowRulesFromXML MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseCashFlowRulesFromXML.m
    /// </para>
    /// </remarks>
    /// <param name="fileName">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_parseCashFlowRulesFromXML(MWArray fileName)
    {
      // The string must match the compiled function name exactly. A typo compiles, but the lookup
      // only fails when the call is made at run time. With one input, the routine sees only
      // fileName, and any later parameters take whatever defaults the MATLAB side applies.
      return mcr.EvaluateFunction("ml_parseCashFlowRulesFromXML", fileName);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_parseCashFlowRulesFromXML MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseCashFlowRulesFromXML.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_parseCashFlowRulesFromXML(int numArgsOut)
    {
      // A plain int argument binds to this overload, not to the MWArray overload, because it is an
      // exact match. To pass a number as the fileName input, wrap it in an MWArray first. The
      // empty array keeps the input count at zero while still asking for numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_parseCashFlowRulesFromXML", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_parseCashFlowRulesFromXML MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseCashFlowRulesFromXML.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="fileName">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_parseCashFlowRulesFromXML(int numArgsOut, MWArray fileName)
    {
      // numArgsOut comes first, so this form returns a new array sized to the requested outputs.
      // Asking for more outputs than the MATLAB function declares makes the runtime call fail.
      return mcr.EvaluateFunction(numArgsOut, "ml_parseCashFlowRulesFromXML", fileName);
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_parseCashFlowRulesFromXML MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseCashFlowRulesFromXML.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name= "argsOut">Array of dimension [numArgsOut] used to return output arguments</param>
    /// <param name="argsIn">Array of dimension [1] containing input arguments</param>
    public void ml_parseCashFlowRulesFromXML(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsOut is passed by ref, so the runtime can replace the caller's array. Read results from
      // the variable after the call, not from a copy taken before it. argsIn is passed as the
      // complete input list, so its length sets how many inputs the MATLAB function receives.
      mcr.EvaluateFunction("ml_parseCashFlowRulesFromXML", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the ml_parseInputParameter MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseInputParameter.m
    /// </para>
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_parseInputParameter()
    {
      // Zero inputs are sent, so ml_parseInputParameter runs with no arguments and only its first
      // output comes back.
      return mcr.EvaluateFunction("ml_parseInputParameter", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the ml_parseInputParameter MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseInputParameter.m
    /// </para>
    /// </remarks>
    /// <param name="Object">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_parseInputParameter(MWArray Object)
    {
      // The parameter is named Object and passed through unchanged as the single input. No
      // conversion happens here, so the caller must build the MWArray in the form the MATLAB
      // function expects.
      return mcr.EvaluateFunction("ml_parseInputParameter", Object);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_parseInputParameter MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseInputParameter.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_parseInputParameter(int numArgsOut)
    {
      // Because the argument is an int, this overload wins over ml_parseInputParameter(MWArray
      // Object). A numeric input therefore has to be wrapped in an MWArray to reach MATLAB as data
      // rather than as an output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_parseInputParameter", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_parseInputParameter MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseInputParameter.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="Object">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_parseInputParameter(int numArgsOut, MWArray Object)
    {
      // Returns up to numArgsOut outputs of ml_parseInputParameter, in declaration order, for the
      // single Object input.
      return mcr.EvaluateFunction(numArgsOut, "ml_parseInputParameter", Object);
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_parseInputParameter MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_parseInputParameter.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name= "argsOut">Array of dimension [numArgsOut] used to return output arguments</param>
    /// <param name="argsIn">Array of dimension [1] containing input arguments</param>
    public void ml_parseInputParameter(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The name comes first and argsOut is passed by ref, so this is the caller-supplied array
      // form. The input count equals argsIn.Length, not a fixed number.
      mcr.EvaluateFunction("ml_parseInputParameter", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_pcgcomp()
    {
      // Calls ml_pcgcomp with no inputs. Overloads with fewer inputs simply stop sending
      // arguments, so the MATLAB function sees a smaller input count and must handle the missing
      // trailing ones itself.
      return mcr.EvaluateFunction("ml_pcgcomp", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="GroupA">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_pcgcomp(MWArray GroupA)
    {
      // Only GroupA is sent, so AtoBmin, AtoBmax and GroupB are all absent on the MATLAB side. A
      // middle argument cannot be skipped: to pass GroupB, all three earlier inputs must be given.
      return mcr.EvaluateFunction("ml_pcgcomp", GroupA);
    }
    
    /// <summary>
    /// Provides a single output, 2-input MWArrayinterface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="GroupA">MWArray input argument</param>
    /// <param name="AtoBmin">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_pcgcomp(MWArray GroupA, MWArray AtoBmin)
    {
      // The inputs go by position: GroupA, then AtoBmin. AtoBmax and GroupB are not sent at all,
      // which is different from sending empty arrays.
      return mcr.EvaluateFunction("ml_pcgcomp", GroupA, AtoBmin);
    }
    
    /// <summary>
    /// Provides a single output, 3-input MWArrayinterface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="GroupA">MWArray input argument</param>
    /// <param name="AtoBmin">MWArray input argument</param>
    /// <param name="AtoBmax">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_pcgcomp(MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax)
    {
      // GroupB is left out. Because the order is GroupA, AtoBmin, AtoBmax, GroupB, the second
      // group is the last input, after both bounds.
      return mcr.EvaluateFunction("ml_pcgcomp", GroupA, AtoBmin, AtoBmax);
    }
    
    /// <summary>
    /// Provides a single output, 4-input MWArrayinterface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="GroupA">MWArray input argument</param>
    /// <param name="AtoBmin">MWArray input argument</param>
    /// <param name="AtoBmax">MWArray input argument</param>
    /// <param name="GroupB">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_pcgcomp(MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax, MWArray GroupB)
    {
      // This is the full four-input call, with GroupB last. Reordering these arguments to put the
      // two groups side by side would send the wrong values to the bound parameters.
      return mcr.EvaluateFunction("ml_pcgcomp", GroupA, AtoBmin, AtoBmax, GroupB);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_pcgcomp(int numArgsOut)
    {
      // A numeric literal binds to this int overload rather than to ml_pcgcomp(MWArray GroupA).
      // GroupA data must be wrapped in an MWArray to avoid being read as an output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_pcgcomp", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="GroupA">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_pcgcomp(int numArgsOut, MWArray GroupA)
    {
      // Returns numArgsOut outputs for a call that sends GroupA only.
      return mcr.EvaluateFunction(numArgsOut, "ml_pcgcomp", GroupA);
    }
    
    /// <summary>
    /// Provides the standard 2-input MWArray interface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="GroupA">MWArray input argument</param>
    /// <param name="AtoBmin">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_pcgcomp(int numArgsOut, MWArray GroupA, MWArray AtoBmin)
    {
      // Sends GroupA and AtoBmin in that order. The remaining two inputs are omitted, not sent as
      // empty.
      return mcr.EvaluateFunction(numArgsOut, "ml_pcgcomp", GroupA, AtoBmin);
    }
    
    /// <summary>
    /// Provides the standard 3-input MWArray interface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="GroupA">MWArray input argument</param>
    /// <param name="AtoBmin">MWArray input argument</param>
    /// <param name="AtoBmax">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_pcgcomp(int numArgsOut, MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax)
    {
      // Sends three inputs; GroupB is omitted, so the MATLAB side must handle its absence.
      return mcr.EvaluateFunction(numArgsOut, "ml_pcgcomp", GroupA, AtoBmin, AtoBmax);
    }
    
    /// <summary>
    /// Provides the standard 4-input MWArray interface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="GroupA">MWArray input argument</param>
    /// <param name="AtoBmin">MWArray input argument</param>
    /// <param name="AtoBmax">MWArray input argument</param>
    /// <param name="GroupB">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_pcgcomp(int numArgsOut, MWArray GroupA, MWArray AtoBmin, MWArray AtoBmax, MWArray GroupB)
    {
      // This is the full four-input form that returns numArgsOut outputs. The argument order must
      // stay GroupA, AtoBmin, AtoBmax, GroupB.
      return mcr.EvaluateFunction(numArgsOut, "ml_pcgcomp", GroupA, AtoBmin, AtoBmax, GroupB);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_pcgcomp MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_pcgcomp.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name= "argsOut">Array of dimension [numArgsOut] used to return output arguments</param>
    /// <param name="argsIn">Array of dimension [4] containing input arguments</param>
    public void ml_pcgcomp(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn may hold fewer than four elements. Its length becomes the input count, so a shorter
      // array behaves like the matching shorter overload. argsOut is replaced through ref.
      mcr.EvaluateFunction("ml_pcgcomp", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the ml_periodicreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_periodicreturns.m
    /// </para>
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_periodicreturns()
    {
      // Calls ml_periodicreturns with no inputs and returns the first output only.
      return mcr.EvaluateFunction("ml_periodicreturns", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the ml_periodicreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_periodicreturns.m
    /// </para>
    /// </remarks>
    /// <param name="Prices">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_periodicreturns(MWArray Prices)
    {
      // Only Prices is sent; frequency is left to the MATLAB function to default or reject.
      return mcr.EvaluateFunction("ml_periodicreturns", Prices);
    }
    
    /// <summary>
    /// Provides a single output, 2-input MWArrayinterface to the ml_periodicreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_periodicreturns.m
    /// </para>
    /// </remarks>
    /// <param name="Prices">MWArray input argument</param>
    /// <param name="frequency">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_periodicreturns(MWArray Prices, MWArray frequency)
    {
      // Sends Prices and then frequency. Swapping them still compiles because both are MWArray.
      return mcr.EvaluateFunction("ml_periodicreturns", Prices, frequency);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_periodicreturns MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_periodicreturns.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_periodicreturns(int numArgsOut)
    {
      // An int argument picks this overload, so Prices given as a number must be wrapped in an
      // MWArray first.
      return mcr.EvaluateFunction(numArgsOut, "ml_periodicreturns", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_periodicreturns MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_periodicreturns.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="Prices">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_periodicreturns(int numArgsOut, MWArray Prices)
    {
      // Returns numArgsOut outputs for a call with Prices only.
      return mcr.EvaluateFunction(numArgsOut, "ml_periodicreturns", Prices);
    }
    
    /// <summary>
    /// Provides the standard 2-input MWArray interface to the ml_periodicreturns MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_periodicreturns.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="Prices">MWArray input argument</param>
    /// <param name="frequency">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_periodicreturns(int numArgsOut, MWArray Prices, MWArray frequency)
    {
      // Returns numArgsOut outputs for a call with Prices and frequency, in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_periodicreturns", Prices, frequency);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_periodicreturns MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_periodicreturns.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name= "argsOut">Array of dimension [numArgsOut] used to return output arguments</param>
    /// <param name="argsIn">Array of dimension [2] containing input arguments</param>
    public void ml_periodicreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The input count is argsIn.Length, up to the two inputs Prices and frequency. Results are
      // written into argsOut through ref.
      mcr.EvaluateFunction("ml_periodicreturns", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliodownsiderisk()
    {
      // Calls ml_portfoliodownsiderisk with no inputs and returns only the first output.
      return mcr.EvaluateFunction("ml_portfoliodownsiderisk", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="returns">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliodownsiderisk(MWArray returns)
    {
      // Only returns is sent. exp_mean, weights, frequency and mar are all absent on the MATLAB
      // side.
      return mcr.EvaluateFunction("ml_portfoliodownsiderisk", returns);
    }
    
    /// <summary>
    /// Provides a single output, 2-input MWArrayinterface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="returns">MWArray input argument</param>
    /// <param name="exp_mean">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliodownsiderisk(MWArray returns, MWArray exp_mean)
    {
      // Sends returns and exp_mean; the later three inputs are omitted. To set mar, every earlier
      // input must also be given, because arguments are positional.
      return mcr.EvaluateFunction("ml_portfoliodownsiderisk", returns, exp_mean);
    }
    
    /// <summary>
    /// Provides a single output, 3-input MWArrayinterface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="returns">MWArray input argument</param>
    /// <param name="exp_mean">MWArray input argument</param>
    /// <param name="weights">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliodownsiderisk(MWArray returns, MWArray exp_mean, MWArray weights)
    {
      // Sends returns, exp_mean and weights in that order; frequency and mar are omitted.
      return mcr.EvaluateFunction("ml_portfoliodownsiderisk", returns, exp_mean, weights);
    }
    
    /// <summary>
    /// Provides a single output, 4-input MWArrayinterface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="returns">MWArray input argument</param>
    /// <param name="exp_mean">MWArray input argument</param>
    /// <param name="weights">MWArray input argument</param>
    /// <param name="frequency">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliodownsiderisk(MWArray returns, MWArray exp_mean, MWArray weights, MWArray frequency)
    {
      // The frequency input comes fourth here but second in ml_periodicreturns and
      // ml_probability_less_than. Each call must follow its own routine's order.
      return mcr.EvaluateFunction("ml_portfoliodownsiderisk", returns, exp_mean, weights, frequency);
    }
    
    /// <summary>
    /// Provides a single output, 5-input MWArrayinterface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="returns">MWArray input argument</param>
    /// <param name="exp_mean">MWArray input argument</param>
    /// <param name="weights">MWArray input argument</param>
    /// <param name="frequency">MWArray input argument</param>
    /// <param name="mar">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliodownsiderisk(MWArray returns, MWArray exp_mean, MWArray weights, MWArray frequency, MWArray mar)
    {
      // This is the full five-input call, with mar last. All five arguments are MWArray, so a
      // misordered call still compiles.
      return mcr.EvaluateFunction("ml_portfoliodownsiderisk", returns, exp_mean, weights, frequency, mar);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliodownsiderisk(int numArgsOut)
    {
      // An int argument binds here rather than to the MWArray returns overload. Wrap numeric data
      // in an MWArray to pass it as an input.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliodownsiderisk", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="returns">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliodownsiderisk(int numArgsOut, MWArray returns)
    {
      // Returns numArgsOut outputs with only returns sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliodownsiderisk", returns);
    }
    
    /// <summary>
    /// Provides the standard 2-input MWArray interface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="returns">MWArray input argument</param>
    /// <param name="exp_mean">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliodownsiderisk(int numArgsOut, MWArray returns, MWArray exp_mean)
    {
      // Returns numArgsOut outputs for returns and exp_mean; the rest are omitted.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliodownsiderisk", returns, exp_mean);
    }
    
    /// <summary>
    /// Provides the standard 3-input MWArray interface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="returns">MWArray input argument</param>
    /// <param name="exp_mean">MWArray input argument</param>
    /// <param name="weights">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliodownsiderisk(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray weights)
    {
      // Sends three inputs; frequency and mar are left out.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliodownsiderisk", returns, exp_mean, weights);
    }
    
    /// <summary>
    /// Provides the standard 4-input MWArray interface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="returns">MWArray input argument</param>
    /// <param name="exp_mean">MWArray input argument</param>
    /// <param name="weights">MWArray input argument</param>
    /// <param name="frequency">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliodownsiderisk(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray weights, MWArray frequency)
    {
      // Sends four inputs; mar is left out.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliodownsiderisk", returns, exp_mean, weights, frequency);
    }
    
    /// <summary>
    /// Provides the standard 5-input MWArray interface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="returns">MWArray input argument</param>
    /// <param name="exp_mean">MWArray input argument</param>
    /// <param name="weights">MWArray input argument</param>
    /// <param name="frequency">MWArray input argument</param>
    /// <param name="mar">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliodownsiderisk(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray weights, MWArray frequency, MWArray mar)
    {
      // This is the full five-input form that returns numArgsOut outputs. The order must stay
      // returns, exp_mean, weights, frequency, mar.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliodownsiderisk", returns, exp_mean, weights, frequency, mar);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_portfoliodownsiderisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliodownsiderisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name= "argsOut">Array of dimension [numArgsOut] used to return output arguments</param>
    /// <param name="argsIn">Array of dimension [5] containing input arguments</param>
    public void ml_portfoliodownsiderisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn supplies up to five inputs in the same order as the typed overloads, and its length
      // sets the input count. argsOut is replaced through ref.
      mcr.EvaluateFunction("ml_portfoliodownsiderisk", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the ml_portfolioreturn MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfolioreturn.m
    /// </para>
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfolioreturn()
    {
      // Calls ml_portfolioreturn with no inputs and returns only the first output.
      return mcr.EvaluateFunction("ml_portfolioreturn", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the ml_portfolioreturn MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfolioreturn.m
    /// </para>
    /// </remarks>
    /// <param name="ExpectedReturns">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfolioreturn(MWArray ExpectedReturns)
    {
      // Only ExpectedReturns is sent; Weights is left to the MATLAB function to handle.
      return mcr.EvaluateFunction("ml_portfolioreturn", ExpectedReturns);
    }
    
    /// <summary>
    /// Provides a single output, 2-input MWArrayinterface to the ml_portfolioreturn MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfolioreturn.m
    /// </para>
    /// </remarks>
    /// <param name="ExpectedReturns">MWArray input argument</param>
    /// <param name="Weights">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfolioreturn(MWArray ExpectedReturns, MWArray Weights)
    {
      // Sends ExpectedReturns, then Weights. The order differs from ml_portfoliodownsiderisk,
      // where returns and weights are separated by exp_mean.
      return mcr.EvaluateFunction("ml_portfolioreturn", ExpectedReturns, Weights);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_portfolioreturn MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfolioreturn.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfolioreturn(int numArgsOut)
    {
      // An int argument binds to this overload, so ExpectedReturns must be wrapped in an MWArray
      // to be passed as data.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfolioreturn", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_portfolioreturn MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfolioreturn.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="ExpectedReturns">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfolioreturn(int numArgsOut, MWArray ExpectedReturns)
    {
      // Returns numArgsOut outputs for ExpectedReturns alone.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfolioreturn", ExpectedReturns);
    }
    
    /// <summary>
    /// Provides the standard 2-input MWArray interface to the ml_portfolioreturn MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfolioreturn.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="ExpectedReturns">MWArray input argument</param>
    /// <param name="Weights">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfolioreturn(int numArgsOut, MWArray ExpectedReturns, MWArray Weights)
    {
      // Returns numArgsOut outputs for ExpectedReturns and Weights, in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfolioreturn", ExpectedReturns, Weights);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_portfolioreturn MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfolioreturn.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name= "argsOut">Array of dimension [numArgsOut] used to return output arguments</param>
    /// <param name="argsIn">Array of dimension [2] containing input arguments</param>
    public void ml_portfolioreturn(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The input count is argsIn.Length, up to ExpectedReturns and Weights. argsOut is replaced
      // through ref.
      mcr.EvaluateFunction("ml_portfolioreturn", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the ml_portfoliorisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliorisk.m
    /// </para>
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliorisk()
    {
      // Calls ml_portfoliorisk with no inputs and returns the first output only.
      return mcr.EvaluateFunction("ml_portfoliorisk", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the ml_portfoliorisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliorisk.m
    /// </para>
    /// </remarks>
    /// <param name="Covariance">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliorisk(MWArray Covariance)
    {
      // Only Covariance is sent; Weights is omitted.
      return mcr.EvaluateFunction("ml_portfoliorisk", Covariance);
    }
    
    /// <summary>
    /// Provides a single output, 2-input MWArrayinterface to the ml_portfoliorisk MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliorisk.m
    /// </para>
    /// </remarks>
    /// <param name="Covariance">MWArray input argument</param>
    /// <param name="Weights">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_portfoliorisk(MWArray Covariance, MWArray Weights)
    {
      // Covariance comes first and Weights second, the reverse of where ml_portfolioreturn puts
      // its returns input relative to Weights only in meaning, not position. Both routines take
      // Weights as the second input.
      return mcr.EvaluateFunction("ml_portfoliorisk", Covariance, Weights);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_portfoliorisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliorisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliorisk(int numArgsOut)
    {
      // An int argument binds here rather than to ml_portfoliorisk(MWArray Covariance). Covariance
      // data must be wrapped in an MWArray.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliorisk", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input MWArray interface to the ml_portfoliorisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliorisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="Covariance">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliorisk(int numArgsOut, MWArray Covariance)
    {
      // Returns numArgsOut outputs for Covariance alone.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliorisk", Covariance);
    }
    
    /// <summary>
    /// Provides the standard 2-input MWArray interface to the ml_portfoliorisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliorisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="Covariance">MWArray input argument</param>
    /// <param name="Weights">MWArray input argument</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments, if any, as defined for the MATLAB function.</returns>
    public MWArray[] ml_portfoliorisk(int numArgsOut, MWArray Covariance, MWArray Weights)
    {
      // Returns numArgsOut outputs for Covariance and Weights, in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_portfoliorisk", Covariance, Weights);
    }
    
    /// <summary>
    /// Provides the standard 0-input MWArray interface to the ml_portfoliorisk MATLAB function.
    /// </summary>
    /// <remarks>
    ///
    /// Returned MWArray output argument(s) "argsOut[...]" contain(s) the output
    /// arguments, if any, as defined for the MATLAB function.
    ///
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_portfoliorisk.m
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name= "argsOut">Array of dimension [numArgsOut] used to return output arguments</param>
    /// <param name="argsIn">Array of dimension [2] containing input arguments</param>
    public void ml_portfoliorisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn supplies up to two inputs, and its length sets the input count. argsOut is replaced
      // through ref.
      mcr.EvaluateFunction("ml_portfoliorisk", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the ml_probability_less_than MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_probability_less_than.m
    /// </para>
    /// </remarks>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_probability_less_than()
    {
      // Calls ml_probability_less_than with no inputs and returns only the first output. This
      // routine has only single-output forms here, so further outputs cannot be requested.
      return mcr.EvaluateFunction("ml_probability_less_than", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the ml_probability_less_than MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_probability_less_than.m
    /// </para>
    /// </remarks>
    /// <param name="Returns">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_probability_less_than(MWArray Returns)
    {
      // Only Returns is sent; Frequency and util_periodicity are omitted.
      return mcr.EvaluateFunction("ml_probability_less_than", Returns);
    }
    
    /// <summary>
    /// Provides a single output, 2-input MWArrayinterface to the ml_probability_less_than MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_probability_less_than.m
    /// </para>
    /// </remarks>
    /// <param name="Returns">MWArray input argument</param>
    /// <param name="Frequency">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_probability_less_than(MWArray Returns, MWArray Frequency)
    {
      // Sends Returns and Frequency; util_periodicity is omitted.
      return mcr.EvaluateFunction("ml_probability_less_than", Returns, Frequency);
    }
    
    /// <summary>
    /// Provides a single output, 3-input MWArrayinterface to the ml_probability_less_than MATLAB function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// MATLAB Documentation
    /// </para>
    /// <para>
    /// ml_probability_less_than.m
    /// </para>
    /// </remarks>
    /// <param name="Returns">MWArray input argument</param>
    /// <param name="Frequency">MWArray input argument</param>
    /// <param name="util_periodicity">MWArray input argument</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_probability_less_than(MWArray Returns, MWArray Frequency, MWArray util_periodicity)
    {
      // This is the full three-input call. util_periodicity must come last, after Frequency,
      // because arguments are matched by position.
      return mcr.EvaluateFunction("ml_probability_less_than", Returns, Frequency, util_periodicity);
    }
    #endregion
  }
}
