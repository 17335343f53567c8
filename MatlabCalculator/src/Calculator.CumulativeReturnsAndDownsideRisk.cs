/*
 * Exposes a set of MATLAB functions to .NET callers by forwarding every call, unchanged, to
 * EvaluateFunction on the class's mcr member. The MATLAB function is named by a string that is
 * resolved at run time, so a name that does not match an exported function fails only when called.
 * Each function gets a family of overloads: some return a single MWArray, some take numArgsOut and
 * return that many results as an array, and one fills a caller-supplied array through a ref
 * parameter. Inputs are positional, so shorter overloads drop trailing arguments rather than
 * supplying defaults. Nothing here checks or converts the inputs before the call.
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a clean way to call the MATLAB functions.
  /// </summary>
  public partial class Calculator : IDisposable
  {
#region Class Methods
    /// <summary>
    /// The only single-result overload for this function takes all seven inputs, so a caller who
    /// wants fewer inputs has to use one of the numArgsOut overloads below and read element 0 of
    /// the returned array.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cumulateportfolioreturns(MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray rebalanceFrequency, MathWorks.MATLAB.NET.Arrays.MWArray Weights, MathWorks.MATLAB.NET.Arrays.MWArray isAssetOnly, MathWorks.MATLAB.NET.Arrays.MWArray dollarValue, MathWorks.MATLAB.NET.Arrays.MWArray serializeToFile)
    {
      return mcr.EvaluateFunction("ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency, Weights, isAssetOnly, dollarValue, serializeToFile);
    }
    
    /// <summary>
    /// Sends an explicit empty input array and asks for numArgsOut results. The returned array
    /// holds those results in the order the MATLAB function produces them, so index 0 is its first
    /// output.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulateportfolioreturns(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulateportfolioreturns", new MWArray[]{});
    }
    
    /// <summary>
    /// Each overload from here adds one trailing input, always in the order Returns, frequency,
    /// rebalanceFrequency, Weights, isAssetOnly, dollarValue, serializeToFile. The MATLAB side
    /// receives only the arguments actually passed.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulateportfolioreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulateportfolioreturns", Returns);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulateportfolioreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulateportfolioreturns", Returns, frequency);
    }
    
    /// <summary>
    /// For example, this call sends exactly three inputs. No placeholders are sent for Weights or
    /// the later parameters, so any default for them has to come from the MATLAB function itself.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulateportfolioreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray rebalanceFrequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency);
    }
    
    /// <summary>
    /// To pass Weights the caller must also supply Returns, frequency and rebalanceFrequency,
    /// because an earlier position cannot be skipped in a positional list.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulateportfolioreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray rebalanceFrequency, MathWorks.MATLAB.NET.Arrays.MWArray Weights)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency, Weights);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulateportfolioreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray rebalanceFrequency, MathWorks.MATLAB.NET.Arrays.MWArray Weights, MathWorks.MATLAB.NET.Arrays.MWArray isAssetOnly)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency, Weights, isAssetOnly);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulateportfolioreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray rebalanceFrequency, MathWorks.MATLAB.NET.Arrays.MWArray Weights, MathWorks.MATLAB.NET.Arrays.MWArray isAssetOnly, MathWorks.MATLAB.NET.Arrays.MWArray dollarValue)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency, Weights, isAssetOnly, dollarValue);
    }
    
    /// <summary>
    /// Takes the same seven inputs, in the same order, as the single-result form. A value placed in
    /// the wrong slot is not caught here and reaches MATLAB as given.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulateportfolioreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray rebalanceFrequency, MathWorks.MATLAB.NET.Arrays.MWArray Weights, MathWorks.MATLAB.NET.Arrays.MWArray isAssetOnly, MathWorks.MATLAB.NET.Arrays.MWArray dollarValue, MathWorks.MATLAB.NET.Arrays.MWArray serializeToFile)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulateportfolioreturns", Returns, frequency, rebalanceFrequency, Weights, isAssetOnly, dollarValue, serializeToFile);
    }
    
    /// <summary>
    /// General form: argsIn is used as the complete input list, and the results come back through
    /// argsOut. Because argsOut is passed by reference, the callee may replace the caller's array.
    /// Note that the function name comes before numArgsOut here, the reverse of the array-returning
    /// overloads.
    /// </summary>
    public void ml_cumulateportfolioreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_cumulateportfolioreturns", numArgsOut, ref argsOut, argsIn);
    }
    /// <summary>
    /// Calls ml_cumulative2returns with no inputs and returns just its first result.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cumulative2returns()
    {
      return mcr.EvaluateFunction("ml_cumulative2returns");
    }
    
    /// <summary>
    /// Sends CumulativeReturns as the function's only input and returns one MWArray.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cumulative2returns(MathWorks.MATLAB.NET.Arrays.MWArray CumulativeReturns)
    {
      return mcr.EvaluateFunction("ml_cumulative2returns", CumulativeReturns);
    }
    
    /// <summary>
    /// Zero-input call that asks for numArgsOut results. It suits callers who need outputs beyond
    /// the first.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulative2returns(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulative2returns", new MWArray[]{});
    }
    
    /// <summary>
    /// Same single input as the overload above, but returns numArgsOut results instead of one.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cumulative2returns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray CumulativeReturns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cumulative2returns", CumulativeReturns);
    }
    
    /// <summary>
    /// Passes argsIn straight through, so the caller decides how many inputs MATLAB receives,
    /// including none or more than the typed overloads allow.
    /// </summary>
    public void ml_cumulative2returns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_cumulative2returns", numArgsOut, ref argsOut, argsIn);
    }
    /// <summary>
    /// Starts the ml_cusumexit family, whose inputs are Data, Mark and threshold in that order.
    /// This overload sends none of them.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cusumexit()
    {
      return mcr.EvaluateFunction("ml_cusumexit");
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cusumexit(MathWorks.MATLAB.NET.Arrays.MWArray Data)
    {
      return mcr.EvaluateFunction("ml_cusumexit", Data);
    }
    
    /// <summary>
    /// Sends Data and Mark. To also pass threshold, use the three-input overload, since threshold
    /// sits last.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cusumexit(MathWorks.MATLAB.NET.Arrays.MWArray Data, MathWorks.MATLAB.NET.Arrays.MWArray Mark)
    {
      return mcr.EvaluateFunction("ml_cusumexit", Data, Mark);
    }
    
    /// <summary>
    /// Passes all three inputs and returns only the first result.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_cusumexit(MathWorks.MATLAB.NET.Arrays.MWArray Data, MathWorks.MATLAB.NET.Arrays.MWArray Mark, MathWorks.MATLAB.NET.Arrays.MWArray threshold)
    {
      return mcr.EvaluateFunction("ml_cusumexit", Data, Mark, threshold);
    }
    
    /// <summary>
    /// Zero-input call that returns numArgsOut results.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cusumexit(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cusumexit", new MWArray[]{});
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cusumexit(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Data)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cusumexit", Data);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cusumexit(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Data, MathWorks.MATLAB.NET.Arrays.MWArray Mark)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cusumexit", Data, Mark);
    }
    
    /// <summary>
    /// Full three-input call that returns numArgsOut results, for callers that need every output.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cusumexit(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Data, MathWorks.MATLAB.NET.Arrays.MWArray Mark, MathWorks.MATLAB.NET.Arrays.MWArray threshold)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_cusumexit", Data, Mark, threshold);
    }
    
    /// <summary>
    /// Caller-built input and output arrays; argsOut is filled by reference.
    /// </summary>
    public void ml_cusumexit(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_cusumexit", numArgsOut, ref argsOut, argsIn);
    }
    /// <summary>
    /// Every typed overload of ml_ddeTest sends no inputs. Only the ref form below can give it
    /// arguments, through argsIn.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_ddeTest()
    {
      return mcr.EvaluateFunction("ml_ddeTest");
    }
    
    /// <summary>
    /// No inputs, with numArgsOut results returned as an array.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_ddeTest(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_ddeTest", new MWArray[]{});
    }
    
    public void ml_ddeTest(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_ddeTest", numArgsOut, ref argsOut, argsIn);
    }
    /// <summary>
    /// The ml_deannualizereturn family takes mu_a and then frequency. This overload sends neither.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_deannualizereturn()
    {
      return mcr.EvaluateFunction("ml_deannualizereturn");
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_deannualizereturn(MathWorks.MATLAB.NET.Arrays.MWArray mu_a)
    {
      return mcr.EvaluateFunction("ml_deannualizereturn", mu_a);
    }
    
    /// <summary>
    /// Sends both inputs, so frequency always follows mu_a. A caller cannot give frequency alone.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_deannualizereturn(MathWorks.MATLAB.NET.Arrays.MWArray mu_a, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      return mcr.EvaluateFunction("ml_deannualizereturn", mu_a, frequency);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_deannualizereturn(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_deannualizereturn", new MWArray[]{});
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_deannualizereturn(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray mu_a)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_deannualizereturn", mu_a);
    }
    
    /// <summary>
    /// Two inputs with numArgsOut results. Index 0 of the array matches what the single-result
    /// overload returns.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_deannualizereturn(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray mu_a, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_deannualizereturn", mu_a, frequency);
    }
    
    /// <summary>
    /// General pass-through form for ml_deannualizereturn.
    /// </summary>
    public void ml_deannualizereturn(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_deannualizereturn", numArgsOut, ref argsOut, argsIn);
    }
    /// <summary>
    /// The ml_deannualizerisk family takes mu_a, sigma_a and frequency, in that order. This
    /// overload sends none of them.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_deannualizerisk()
    {
      return mcr.EvaluateFunction("ml_deannualizerisk");
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_deannualizerisk(MathWorks.MATLAB.NET.Arrays.MWArray mu_a)
    {
      return mcr.EvaluateFunction("ml_deannualizerisk", mu_a);
    }
    
    /// <summary>
    /// Sends mu_a and sigma_a. Omitting sigma_a while keeping frequency is impossible, because the
    /// three-input form below is the only one that carries frequency.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_deannualizerisk(MathWorks.MATLAB.NET.Arrays.MWArray mu_a, MathWorks.MATLAB.NET.Arrays.MWArray sigma_a)
    {
      return mcr.EvaluateFunction("ml_deannualizerisk", mu_a, sigma_a);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_deannualizerisk(MathWorks.MATLAB.NET.Arrays.MWArray mu_a, MathWorks.MATLAB.NET.Arrays.MWArray sigma_a, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      return mcr.EvaluateFunction("ml_deannualizerisk", mu_a, sigma_a, frequency);
    }
    
    /// <summary>
    /// Zero-input call that returns numArgsOut results.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_deannualizerisk(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_deannualizerisk", new MWArray[]{});
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_deannualizerisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray mu_a)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_deannualizerisk", mu_a);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_deannualizerisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray mu_a, MathWorks.MATLAB.NET.Arrays.MWArray sigma_a)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_deannualizerisk", mu_a, sigma_a);
    }
    
    /// <summary>
    /// All three inputs with numArgsOut results. The order mu_a, sigma_a, frequency matches the
    /// single-result form.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_deannualizerisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray mu_a, MathWorks.MATLAB.NET.Arrays.MWArray sigma_a, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_deannualizerisk", mu_a, sigma_a, frequency);
    }
    
    /// <summary>
    /// Pass-through form where argsIn sets the inputs and argsOut receives the results by
    /// reference.
    /// </summary>
    public void ml_deannualizerisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_deannualizerisk", numArgsOut, ref argsOut, argsIn);
    }
    /// <summary>
    /// The ml_discretetocontinuous family takes DiscreteReturns and then DiscreteRisks. This
    /// overload sends neither and returns one result.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_discretetocontinuous()
    {
      return mcr.EvaluateFunction("ml_discretetocontinuous");
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_discretetocontinuous(MathWorks.MATLAB.NET.Arrays.MWArray DiscreteReturns)
    {
      return mcr.EvaluateFunction("ml_discretetocontinuous", DiscreteReturns);
    }
    
    /// <summary>
    /// Sends both inputs. When both are given and the caller needs more than one output, use the
    /// numArgsOut form.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_discretetocontinuous(MathWorks.MATLAB.NET.Arrays.MWArray DiscreteReturns, MathWorks.MATLAB.NET.Arrays.MWArray DiscreteRisks)
    {
      return mcr.EvaluateFunction("ml_discretetocontinuous", DiscreteReturns, DiscreteRisks);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_discretetocontinuous(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_discretetocontinuous", new MWArray[]{});
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_discretetocontinuous(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray DiscreteReturns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_discretetocontinuous", DiscreteReturns);
    }
    
    /// <summary>
    /// Two inputs with numArgsOut results returned in the MATLAB output order.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_discretetocontinuous(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray DiscreteReturns, MathWorks.MATLAB.NET.Arrays.MWArray DiscreteRisks)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_discretetocontinuous", DiscreteReturns, DiscreteRisks);
    }
    
    /// <summary>
    /// General form for ml_discretetocontinuous with caller-built arrays.
    /// </summary>
    public void ml_discretetocontinuous(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_discretetocontinuous", numArgsOut, ref argsOut, argsIn);
    }
    /// <summary>
    /// The ml_downsiderisk family takes returns, frequency and mar, in that order. This overload
    /// sends no inputs.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_downsiderisk()
    {
      return mcr.EvaluateFunction("ml_downsiderisk");
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_downsiderisk(MathWorks.MATLAB.NET.Arrays.MWArray returns)
    {
      return mcr.EvaluateFunction("ml_downsiderisk", returns);
    }
    
    /// <summary>
    /// Sends returns and frequency and leaves mar unsent, so any fallback value for it is up to the
    /// MATLAB function.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_downsiderisk(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      return mcr.EvaluateFunction("ml_downsiderisk", returns, frequency);
    }
    
    /// <summary>
    /// Passing mar requires passing frequency as well, because the arguments are positional.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_downsiderisk(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray mar)
    {
      return mcr.EvaluateFunction("ml_downsiderisk", returns, frequency, mar);
    }
    
    /// <summary>
    /// Zero-input call that returns numArgsOut results.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_downsiderisk(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_downsiderisk", new MWArray[]{});
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_downsiderisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_downsiderisk", returns);
    }
    
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_downsiderisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_downsiderisk", returns, frequency);
    }
    
    /// <summary>
    /// All three inputs with numArgsOut results.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_downsiderisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray mar)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_downsiderisk", returns, frequency, mar);
    }
    
    /// <summary>
    /// Pass-through form for ml_downsiderisk.
    /// </summary>
    public void ml_downsiderisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_downsiderisk", numArgsOut, ref argsOut, argsIn);
    }
    /// <summary>
    /// Only single-result overloads of ml_effectivetaxrate appear here. Each returns just the first
    /// MATLAB output.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_effectivetaxrate()
    {
      return mcr.EvaluateFunction("ml_effectivetaxrate");
    }
    
    /// <summary>
    /// Sends OrdinaryIncome as the only input and returns one MWArray.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_effectivetaxrate(MathWorks.MATLAB.NET.Arrays.MWArray OrdinaryIncome)
    {
      return mcr.EvaluateFunction("ml_effectivetaxrate", OrdinaryIncome);
    }
#endregion Class Methods
  }
}
