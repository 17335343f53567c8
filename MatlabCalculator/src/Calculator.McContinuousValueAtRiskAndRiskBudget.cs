using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
namespace MatlabCalculator
{
  public partial class Calculator : IDisposable
  {
    #region Methods
    
    /// <summary>Provides a single or multiple output, 1-input Objectarginterface to the conditionalvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mcconditionalvalueatrisk( int numArgsOut, MWArray DollarValue)
    {
      // The name string must match the compiled routine's name exactly. A typo here fails only at
      // run time, inside the runtime call.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcconditionalvalueatrisk", DollarValue);
    }


    /// <summary>Provides a single or multiple output, 2-input Objectarginterface to the conditionalvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mcconditionalvalueatrisk( int numArgsOut, MWArray DollarValue, MWArray 
                                   SimulatedReturns)
    {
      // SimulatedReturns is second and must follow DollarValue.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcconditionalvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>Provides a single or multiple output, 3-input Objectarginterface to the conditionalvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="VaRLevel">Input argument #3</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mcconditionalvalueatrisk( int numArgsOut, MWArray DollarValue, MWArray 
                                   SimulatedReturns, MWArray VaRLevel)
    {
      // VaRLevel is third, after DollarValue and SimulatedReturns, which is the same order used by
      // the value at risk routine.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcconditionalvalueatrisk", DollarValue, SimulatedReturns, VaRLevel);
    }
    

    /// <summary>Provides the standard 0-input MWArrayinterface to the conditionalvalueatrisk
    /// MATLAB function.</summary>
    /// <param name="numArgsOut">The number of Objects returned on
    /// output</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <remarks>At least 0 outputs must be supplied with the correct dimensions and type expected by the system.  If 
    /// fewer outputs (including NO outputs) or input arguments are supplied then
    /// MWException will be thrown.
    ///If more than 0 output arguments are supplied,
    /// the extra arguments will not be touched by the MATLAB
    /// code.  If fewer input arguments (including NO input
    /// arguments) are supplied then default values will be
    /// supplied to the called MATLAB code.  If more than 0 input
    /// arguments are supplied then the extra inputs will be
    /// ignored.</remarks>
    public void ml_mcconditionalvalueatrisk( int numArgsOut, ref MWArray[] argsOut, 
                                   MWArray[] argsIn)
    {
        // argsIn is forwarded as-is. Its element order must match the routine's positional order:
        // DollarValue, SimulatedReturns, VaRLevel.
        mcr.EvaluateFunction("ml_mcconditionalvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>Provides a single output, 0-input Objectarginterface to the continuousprobabilityofloss MATLAB function.</summary>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousprobabilityofloss()
    {
      // This form passes no inputs and returns one output.
      return mcr.EvaluateFunction("ml_mccontinuousprobabilityofloss");
    }


    /// <summary>Provides a single output, 1-input Objectarginterface to the continuousprobabilityofloss MATLAB function.</summary>
    /// <param name="SimulatedReturns">Input argument #1</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousprobabilityofloss(MWArray SimulatedReturns)
    {
      // SimulatedReturns is the first input for this routine, not the second as it is for the
      // value at risk routines.
      return mcr.EvaluateFunction("ml_mccontinuousprobabilityofloss", SimulatedReturns);
    }


    /// <summary>Provides a single output, 2-input Objectarginterface to the continuousprobabilityofloss MATLAB function.</summary>
    /// <param name="SimulatedReturns">Input argument #1</param>
    /// <param name="L">Input argument #2</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousprobabilityofloss(MWArray SimulatedReturns, MWArray L)
    {
      // L is the second and last positional input.
      return mcr.EvaluateFunction("ml_mccontinuousprobabilityofloss", SimulatedReturns, L);
    }
    

    /// <summary>Provides a single or multiple output, 0-input Objectarginterface to the continuousprobabilityofloss MATLAB function.</summary>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousprobabilityofloss( int numArgsOut)
    {
            // The returned array has numArgsOut entries.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousprobabilityofloss");
    }


    /// <summary>Provides a single or multiple output, 1-input Objectarginterface to the continuousprobabilityofloss MATLAB function.</summary>
    /// <param name="SimulatedReturns">Input argument #1</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousprobabilityofloss( int numArgsOut, MWArray SimulatedReturns)
    {
            // Only SimulatedReturns is sent, so L is not passed.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousprobabilityofloss", SimulatedReturns);
    }


    /// <summary>Provides a single or multiple output, 2-input Objectarginterface to the continuousprobabilityofloss MATLAB function.</summary>
    /// <param name="SimulatedReturns">Input argument #1</param>
    /// <param name="L">Input argument #2</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousprobabilityofloss( int numArgsOut, MWArray SimulatedReturns, 
                                         MWArray L)
    {
            // For probability of loss, SimulatedReturns comes first and L second. Unlike the other
            // routines, DollarValue is not an input here.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousprobabilityofloss", SimulatedReturns, L);
    }
    

    /// <summary>Provides the standard 0-input MWArrayinterface to the continuousprobabilityofloss
    /// MATLAB function.</summary>
    /// <param name="numArgsOut">The number of Objects returned on
    /// output</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <remarks>At least 0 outputs must be supplied with the correct dimensions and type expected by the system.  If 
    /// fewer outputs (including NO outputs) or input arguments are supplied then
    /// MWException will be thrown.
    ///If more than 0 output arguments are supplied,
    /// the extra arguments will not be touched by the MATLAB
    /// code.  If fewer input arguments (including NO input
    /// arguments) are supplied then default values will be
    /// supplied to the called MATLAB code.  If more than 0 input
    /// arguments are supplied then the extra inputs will be
    /// ignored.</remarks>
    public void ml_mccontinuousprobabilityofloss( int numArgsOut, ref MWArray[] argsOut, 
                                   MWArray[] argsIn)
    {
        // The caller supplies argsOut by ref and it receives the outputs. Note that the name and
        // count arguments are in the opposite order from the returning overloads.
        mcr.EvaluateFunction("ml_mccontinuousprobabilityofloss", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>Provides a single output, 0-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousriskbudget()
    {
      // This form passes no inputs and returns a single output.
      return mcr.EvaluateFunction("ml_mccontinuousriskbudget");
    }


    /// <summary>Provides a single output, 1-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousriskbudget(MWArray DollarValue)
    {
      // Only DollarValue is sent. The routine's later inputs are not passed.
      return mcr.EvaluateFunction("ml_mccontinuousriskbudget", DollarValue);
    }


    /// <summary>Provides a single output, 2-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousriskbudget(MWArray DollarValue, MWArray Weights)
    {
      // Weights comes directly after DollarValue for this routine.
      return mcr.EvaluateFunction("ml_mccontinuousriskbudget", DollarValue, Weights);
    }


    /// <summary>Provides a single output, 3-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="SimulatedReturns">Input argument #3</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousriskbudget(MWArray DollarValue, MWArray Weights, MWArray 
                               SimulatedReturns)
    {
      // The single-output form returns only the routine's first output. Use the overloads that
      // take numArgsOut to receive more.
      return mcr.EvaluateFunction("ml_mccontinuousriskbudget", DollarValue, Weights, SimulatedReturns);
    }


    /// <summary>Provides a single output, 4-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="SimulatedReturns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousriskbudget(MWArray DollarValue, MWArray Weights, MWArray 
                               SimulatedReturns, MWArray frequency)
    {
      // frequency is fourth here, behind DollarValue, Weights and SimulatedReturns.
      return mcr.EvaluateFunction("ml_mccontinuousriskbudget", DollarValue, Weights, SimulatedReturns, frequency);
    }


    /// <summary>Provides a single output, 5-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="SimulatedReturns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="rebalance_freq">Input argument #5</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousriskbudget(MWArray DollarValue, MWArray Weights, MWArray 
                               SimulatedReturns, MWArray frequency, MWArray rebalance_freq)
    {
      // This form passes five inputs, ending at rebalance_freq. VaRLevel is not sent.
      return mcr.EvaluateFunction("ml_mccontinuousriskbudget", DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>Provides a single output, 6-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="SimulatedReturns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="rebalance_freq">Input argument #5</param>
    /// <param name="VaRLevel">Input argument #6</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousriskbudget(MWArray DollarValue, MWArray Weights, MWArray 
                               SimulatedReturns, MWArray frequency, MWArray rebalance_freq, 
                               MWArray VaRLevel)
    {
      // This is the only single-output risk budget form that reaches VaRLevel. All six inputs must
      // be supplied in this order.
      return mcr.EvaluateFunction("ml_mccontinuousriskbudget", DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }
    

    /// <summary>Provides a single or multiple output, 0-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousriskbudget( int numArgsOut)
    {
            // No inputs are sent, so the result depends entirely on what the compiled routine does
            // when it is called with no arguments.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousriskbudget");
    }


    /// <summary>Provides a single or multiple output, 1-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousriskbudget( int numArgsOut, MWArray DollarValue)
    {
            // The output count is forwarded unchanged. The returned array length follows it.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousriskbudget", DollarValue);
    }


    /// <summary>Provides a single or multiple output, 2-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousriskbudget( int numArgsOut, MWArray DollarValue, MWArray 
                                  Weights)
    {
            // Only the leading inputs are sent. The trailing ones are left for the compiled
            // routine to handle as it sees fit.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousriskbudget", DollarValue, Weights);
    }


    /// <summary>Provides a single or multiple output, 3-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="SimulatedReturns">Input argument #3</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousriskbudget( int numArgsOut, MWArray DollarValue, MWArray 
                                  Weights, MWArray SimulatedReturns)
    {
            // SimulatedReturns is third for the risk budget routine but second for the value at
            // risk routines.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousriskbudget", DollarValue, Weights, SimulatedReturns);
    }


    /// <summary>Provides a single or multiple output, 4-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="SimulatedReturns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousriskbudget( int numArgsOut, MWArray DollarValue, MWArray 
                                  Weights, MWArray SimulatedReturns, MWArray frequency)
    {
            // Every input is typed MWArray, so the compiler cannot catch arguments passed in the
            // wrong order. Only the position in this list decides which MATLAB parameter receives
            // each value.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousriskbudget", DollarValue, Weights, SimulatedReturns, frequency);
    }


    /// <summary>Provides a single or multiple output, 5-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="SimulatedReturns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="rebalance_freq">Input argument #5</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousriskbudget( int numArgsOut, MWArray DollarValue, MWArray 
                                  Weights, MWArray SimulatedReturns, MWArray frequency, 
                                  MWArray rebalance_freq)
    {
            // rebalance_freq must follow frequency. Both are positional, so passing them swapped
            // gives no compile error because both are MWArray.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousriskbudget", DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>Provides a single or multiple output, 6-input Objectarginterface to the continuousriskbudget MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="SimulatedReturns">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <param name="rebalance_freq">Input argument #5</param>
    /// <param name="VaRLevel">Input argument #6</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousriskbudget( int numArgsOut, MWArray DollarValue, MWArray 
                                  Weights, MWArray SimulatedReturns, MWArray frequency, 
                                  MWArray rebalance_freq, MWArray VaRLevel)
    {
            // The risk budget routine takes Weights second and VaRLevel last. This is a different
            // order from the incremental routine, even though the parameter names are the same.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousriskbudget", DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }
    

    /// <summary>Provides the standard 0-input MWArrayinterface to the continuousriskbudget
    /// MATLAB function.</summary>
    /// <param name="numArgsOut">The number of Objects returned on
    /// output</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <remarks>At least 0 outputs must be supplied with the correct dimensions and type expected by the system.  If 
    /// fewer outputs (including NO outputs) or input arguments are supplied then
    /// MWException will be thrown.
    ///If more than 0 output arguments are supplied,
    /// the extra arguments will not be touched by the MATLAB
    /// code.  If fewer input arguments (including NO input
    /// arguments) are supplied then default values will be
    /// supplied to the called MATLAB code.  If more than 0 input
    /// arguments are supplied then the extra inputs will be
    /// ignored.</remarks>
    public void ml_mccontinuousriskbudget( int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                             argsIn)
    {
        // The function name is passed first here and numArgsOut second, the reverse of the
        // array-returning overloads. The outputs are written into argsOut, which is passed by ref,
        // instead of being returned.
        mcr.EvaluateFunction("ml_mccontinuousriskbudget", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>Provides a single output, 0-input Objectarginterface to the continuousvalueatrisk MATLAB function.</summary>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousvalueatrisk()
    {
      // Calling with no inputs returns a single output.
      return mcr.EvaluateFunction("ml_mccontinuousvalueatrisk");
    }


    /// <summary>Provides a single output, 1-input Objectarginterface to the continuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousvalueatrisk(MWArray DollarValue)
    {
      // Only the first input is passed.
      return mcr.EvaluateFunction("ml_mccontinuousvalueatrisk", DollarValue);
    }


    /// <summary>Provides a single output, 2-input Objectarginterface to the continuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns)
    {
      // SimulatedReturns is second, after DollarValue.
      return mcr.EvaluateFunction("ml_mccontinuousvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>Provides a single output, 3-input Objectarginterface to the continuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="VaRLevel">Input argument #3</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mccontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, 
                                MWArray VaRLevel)
    {
      // VaRLevel is third and last for this routine.
      return mcr.EvaluateFunction("ml_mccontinuousvalueatrisk", DollarValue, SimulatedReturns, VaRLevel);
    }
    

    /// <summary>Provides a single or multiple output, 0-input Objectarginterface to the continuousvalueatrisk MATLAB function.</summary>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousvalueatrisk( int numArgsOut)
    {
            // A zero-input call with several outputs still relies on the routine's own handling of
            // absent inputs.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousvalueatrisk");
    }


    /// <summary>Provides a single or multiple output, 1-input Objectarginterface to the continuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousvalueatrisk( int numArgsOut, MWArray DollarValue)
    {
            // DollarValue is always the first input for this routine.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousvalueatrisk", DollarValue);
    }


    /// <summary>Provides a single or multiple output, 2-input Objectarginterface to the continuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousvalueatrisk( int numArgsOut, MWArray DollarValue, MWArray 
                                   SimulatedReturns)
    {
            // The length of the returned array equals numArgsOut.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>Provides a single or multiple output, 3-input Objectarginterface to the continuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="VaRLevel">Input argument #3</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mccontinuousvalueatrisk( int numArgsOut, MWArray DollarValue, MWArray 
                                   SimulatedReturns, MWArray VaRLevel)
    {
            // Three inputs are passed in the order DollarValue, SimulatedReturns, VaRLevel, the
            // same order the conditional value at risk routine uses.
            return mcr.EvaluateFunction(numArgsOut, "ml_mccontinuousvalueatrisk", DollarValue, SimulatedReturns, VaRLevel);
    }
    

    /// <summary>Provides the standard 0-input MWArrayinterface to the continuousvalueatrisk
    /// MATLAB function.</summary>
    /// <param name="numArgsOut">The number of Objects returned on
    /// output</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <remarks>At least 0 outputs must be supplied with the correct dimensions and type expected by the system.  If 
    /// fewer outputs (including NO outputs) or input arguments are supplied then
    /// MWException will be thrown.
    ///If more than 0 output arguments are supplied,
    /// the extra arguments will not be touched by the MATLAB
    /// code.  If fewer input arguments (including NO input
    /// arguments) are supplied then default values will be
    /// supplied to the called MATLAB code.  If more than 0 input
    /// arguments are supplied then the extra inputs will be
    /// ignored.</remarks>
    public void ml_mccontinuousvalueatrisk( int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                              argsIn)
    {
        // As in the other ref forms, argsOut is filled by the call. The function name comes before
        // numArgsOut in this call shape.
        mcr.EvaluateFunction("ml_mccontinuousvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>Provides a single output, 0-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk()
    {
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk");
    }


    /// <summary>Provides a single output, 1-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk(MWArray DollarValue)
    {
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", DollarValue);
    }


    /// <summary>Provides a single output, 2-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray 
                                           SimulatedReturns)
    {
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>Provides a single output, 3-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray 
                                           SimulatedReturns, MWArray frequency)
    {
      // frequency is the third input here but the fourth for the risk budget routine, because
      // Weights is absent before it.
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency);
    }


    /// <summary>Provides a single output, 4-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray 
                                           SimulatedReturns, MWArray frequency, MWArray rebalance_freq)
    {
      // frequency and rebalance_freq come before VaRLevel here, matching the risk budget routine
      // but shifted one place earlier because this routine takes no Weights ahead of them.
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>Provides a single output, 5-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray 
                                           SimulatedReturns, MWArray frequency, MWArray rebalance_freq, 
                                           MWArray VaRLevel)
    {
      // VaRLevel is fifth for this routine but third for the value at risk and conditional value
      // at risk routines. Any shared helper that builds argument lists must keep a separate order
      // for each routine.
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>Provides a single output, 6-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray 
                                           SimulatedReturns, MWArray frequency, MWArray rebalance_freq, 
                                           MWArray VaRLevel, MWArray Weights)
    {
      // The first six inputs are passed in the same order as the five-input form, plus Weights.
      // Reordering these parameters in the C# signature without reordering this call would pass
      // each value to the wrong slot.
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights);
    }


    /// <summary>Provides a single output, 7-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <param name="AssetTypeIndicator">Input argument #7</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray 
                                           SimulatedReturns, MWArray frequency, MWArray rebalance_freq, 
                                           MWArray VaRLevel, MWArray Weights, MWArray AssetTypeIndicator)
    {
      // AssetTypeIndicator is seventh and can only be reached by also passing all six earlier
      // inputs in order. This routine has no way to skip an earlier argument and still set a later
      // one.
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, AssetTypeIndicator);
    }


    /// <summary>Provides a single output, 8-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_freq">Input argument #4</param>
    /// <param name="VaRLevel">Input argument #5</param>
    /// <param name="Weights">Input argument #6</param>
    /// <param name="AssetTypeIndicator">Input argument #7</param>
    /// <param name="Delta">Input argument #8</param>
    /// <returns>Array which represents the single Objectargoutput of the MATLAB function.</returns>
    public MWArray ml_mcincrementalcontinuousvalueatrisk(MWArray DollarValue, MWArray 
                                           SimulatedReturns, MWArray frequency, MWArray rebalance_freq, 
                                           MWArray VaRLevel, MWArray Weights, MWArray AssetTypeIndicator, 
                                           MWArray Delta)
    {
      // Weights sits sixth here, after VaRLevel, while the risk budget routine takes Weights
      // second. Inputs bind by position only, so copying an argument list between the two routines
      // silently swaps meanings instead of failing.
      return mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, AssetTypeIndicator, Delta);
    }
    

    /// <summary>Provides a single or multiple output, 0-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk( int numArgsOut)
    {
            // Zero inputs still asks for numArgsOut outputs. Any defaults come from the compiled
            // routine, not from this wrapper.
            return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk");
    }


    /// <summary>Provides a single or multiple output, 1-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk( int numArgsOut, MWArray DollarValue)
    {
            // numArgsOut sets how many outputs the compiled routine is asked to produce. Asking
            // for more than the routine defines is reported by the runtime rather than checked
            // here.
            return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk", DollarValue);
    }


    /// <summary>Provides a single or multiple output, 2-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk( int numArgsOut, MWArray DollarValue, 
                                              MWArray SimulatedReturns)
    {
            // The returned array has numArgsOut entries in the routine's output order. For
            // example, numArgsOut = 2 yields an array of length 2, with the first output at index
            // 0.
            return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>Provides a single or multiple output, 3-input Objectarginterface to the incrementalcontinuousvalueatrisk MATLAB function.</summary>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="SimulatedReturns">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>Array of length "numArgsOut" continuing the output arguments returned by
    /// the MATLAB function.</returns> 
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk( int numArgsOut, MWArray DollarValue, 
                                              MWArray SimulatedReturns, MWArray frequency)
    {
            // With a caller-chosen output count, this routine can be given at most these three
            // inputs through this group of overloads.
            return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency);
    }
    #endregion
  }
}
