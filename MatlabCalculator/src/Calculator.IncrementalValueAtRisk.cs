using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  public partial class Calculator : IDisposable
  {
    #region IncrementalContinuousValueAtRisk
  
    ///
    /// <summary>
    /// Provides a multiple output, 5-input Object interface to the M-function
    /// ml_incrementalcontinuousvalueatrisk.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1</param>
    /// <param name="PeriodicReturns">Input argument #2</param>
    /// <param name="PeriodicRisks">Input argument #3</param>
    /// <param name="Weights">Input argument #4</param>
    /// <param name="Correlation">Input argument #5</param>
    /// <returns>An array of length nargout containing the output arguments</returns>
    ///
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, 
                                                         MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                         MWArray Weights, MWArray Correlation)
    {
      // This is the shortest typed entry point to the continuous variant. There is no
      // single-output form and no overload with fewer than five inputs, so a caller needing fewer
      // inputs must use the array form at the end of this region.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation);
    }


    /// <summary>
    /// Provides on overloaded version of the ml_incrementalcontinuousvalueatrisk interface
    /// which takes an additional parameter 'Horizon'.
    /// </summary>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, 
                                                         MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                         MWArray Weights, MWArray Correlation,
                                                         MWArray Horizon)
    {
      // This adds Horizon as the sixth positional input. The first five must keep the order shown,
      // or the values land in the wrong M-function parameters.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation, Horizon);
    }
  
        
    /// <summary>
    /// Provides on overloaded version of the ml_incrementalcontinuousvalueatrisk interface
    /// which takes an additional parameter 'VaRLevel'.
    /// </summary>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, 
                                                         MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                         MWArray Weights, MWArray Correlation,
                                                         MWArray Horizon, MWArray VaRLevel)
    {
      // This adds VaRLevel as the seventh positional input, so Horizon must also be supplied for
      // VaRLevel to reach its parameter.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation, Horizon, VaRLevel);
    }
  
        
    /// <summary>
    /// Provides on overloaded version of the ml_incrementalcontinuousvalueatrisk interface
    /// which takes an additional parameter 'Delta'.
    /// </summary>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, 
                                                         MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                         MWArray Weights, MWArray Correlation,
                                                         MWArray Horizon, MWArray VaRLevel,
                                                         MWArray Delta)
    {
      // This adds Delta as the eighth positional input, after Horizon and VaRLevel. With six
      // inputs before it, Delta is the ninth value counted with numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation, Horizon, VaRLevel, Delta);
    }

  
    /// <summary>
    /// Provides a complete overloaded interface to the ml_incrementalcontinuousvalueatrisk M-function.
    /// </summary>
    public MWArray[] ml_incrementalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, 
                                                         MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                         MWArray Weights, MWArray Correlation,
                                                         MWArray Horizon, MWArray VaRLevel,
                                                         MWArray Delta, MWArray AssetTypeIndicator)
    {
      // Arguments are matched to the M-function by position alone, not by name. AssetTypeIndicator
      // can therefore only be sent once Horizon, VaRLevel and Delta are also sent, and each
      // earlier position must hold a value.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalcontinuousvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation, Horizon, VaRLevel, Delta, AssetTypeIndicator);
    }
  
        
    /// <summary>
    /// Provides an interface for the ml_incrementalcontinuousvalueatrisk function in which the input and output
    /// arguments are specified as an array of MWArray's.
    /// </summary>
    public void ml_incrementalcontinuousvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The array form takes the function name first and the output count second, the reverse of
      // the typed overloads. argsIn is forwarded whole, so its length is the input count the
      // M-function sees, and the results come back through argsOut rather than as a return value.
      mcr.EvaluateFunction("ml_incrementalcontinuousvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }
  

    #endregion //IncrementalContinuousValueAtRisk
    #region IncrementalValueAtRisk
  
    /// <summary>
    /// Provides a single output, 0-input Object interface to the M-function
    /// ml_incrementalvalueatrisk.
    /// </summary>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk()
    {
      // With no inputs the M-function is called with an input count of zero, so any defaults come
      // from the M-function itself and not from this class.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk");
    }


    /// <summary>
    /// Provides the single output, 1-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue)
    {
      // Each single-output overload requests only the first output of the M-function. To reach
      // later outputs, use the overloads that take numArgsOut.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue);
    }
  

    /// <summary>
    /// Provides the single output, 2-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns)
    {
      // Inputs left off are not sent at all, so the M-function receives two inputs here rather
      // than nine with blanks. A middle argument cannot be skipped by leaving it off.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue, PeriodicReturns);
    }
  

    /// <summary>
    /// Provides the single output, 3-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks)
    {
      // Three inputs are sent, so the M-function sees an input count of three; Weights and every
      // later argument are absent rather than empty.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks);
    }
  

    /// <summary>
    /// Provides the single output, 4-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                             MWArray Weights)
    {
      // Four inputs are sent; Correlation and every later argument are left off, which the
      // M-function sees as a smaller input count.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights);
    }
  

    /// <summary>
    /// Provides the single output, 5-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                             MWArray Weights, MWArray Correlation)
    {
      // Five inputs are sent. Here the single-output path reaches the same inputs as the shortest
      // continuous overload, but under a different function name.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, 
                                  Correlation);
    }

  
    /// <summary>
    /// Provides the single output, 6-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <param name="Horizon">Input argument #6  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                             MWArray Weights, MWArray Correlation, MWArray Horizon)
    {
      // Horizon is the sixth position; a value meant for it is only received when all five inputs
      // before it are also passed.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, 
                                  Correlation, Horizon);
    }

  
    /// <summary>
    /// Provides the single output, 7-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <param name="Horizon">Input argument #6  - (optional)</param>
    /// <param name="VaRLevel">Input argument #7  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                             MWArray Weights, MWArray Correlation, MWArray Horizon, 
                                             MWArray VaRLevel)
    {
      // VaRLevel is the seventh position and can only be reached through this overload or a longer
      // one.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, 
                                  Correlation, Horizon, VaRLevel);
    }

  
    /// <summary>
    /// Provides the single output, 8-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <param name="Horizon">Input argument #6  - (optional)</param>
    /// <param name="VaRLevel">Input argument #7  - (optional)</param>
    /// <param name="Delta">Input argument #8  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                             MWArray Weights, MWArray Correlation, MWArray Horizon, 
                                             MWArray VaRLevel, MWArray Delta)
    {
      // Delta is the eighth position; it can only be sent with all seven inputs before it also
      // present.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, 
                                  Correlation, Horizon, VaRLevel, Delta);
    }

  
    /// <summary>
    /// Provides the single output, 9-input Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <param name="Horizon">Input argument #6  - (optional)</param>
    /// <param name="VaRLevel">Input argument #7  - (optional)</param>
    /// <param name="Delta">Input argument #8  - (optional)</param>
    /// <param name="AssetTypeIndicator">Input argument #9  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_incrementalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                             MWArray Weights, MWArray Correlation, MWArray Horizon, 
                                             MWArray VaRLevel, MWArray Delta, MWArray AssetTypeIndicator)
    {
      // This is the longest single-output input list; an input beyond AssetTypeIndicator needs the
      // array form. Neither the inputs nor the returned array are disposed here, so the caller
      // keeps ownership of both.
      return mcr.EvaluateFunction("ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, 
                                  Correlation, Horizon, VaRLevel, Delta, AssetTypeIndicator);
    }

  
    /// <summary>
    /// Provides a multiple output, 0-input Objectinterface to the M-function ml_incrementalvalueatrisk.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length nargout containing the output arguments.</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut)
    {
      // numArgsOut sets how many outputs are requested. The returned array has that length, so
      // with numArgsOut = 2 only indexes 0 and 1 are valid.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk");
    }


    /// <summary>
    /// Provides the 1-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // This requests numArgsOut outputs while sending only DollarValue.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue);
    }
  

    /// <summary>
    /// Provides the 2-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns)
    {
      // Two inputs are sent; the output count is chosen by the caller.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue, PeriodicReturns);
    }
  

    /// <summary>
    /// Provides the 3-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, 
                                               MWArray PeriodicRisks)
    {
      // Three inputs are sent; the output count is chosen by the caller.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks);
    }
  

    /// <summary>
    /// Provides the 4-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, 
                                               MWArray PeriodicRisks, MWArray Weights)
    {
      // Four inputs are sent; the output count is chosen by the caller.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights);
    }
  

    /// <summary>
    /// Provides the 5-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, 
                                               MWArray PeriodicRisks, MWArray Weights, MWArray Correlation)
    {
      // Five inputs are sent; the output count is chosen by the caller.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation);
    }

  
    /// <summary>
    /// Provides the 6-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <param name="Horizon">Input argument #6  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, 
                                               MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, 
                                               MWArray Horizon)
    {
      // Six inputs are sent, ending with Horizon.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation, Horizon);
    }

  
    /// <summary>
    /// Provides the 7-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <param name="Horizon">Input argument #6  - (optional)</param>
    /// <param name="VaRLevel">Input argument #7  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, 
                                               MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, 
                                               MWArray Horizon, MWArray VaRLevel)
    {
      // Seven inputs are sent, ending with VaRLevel.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation, Horizon, VaRLevel);
    }

  
    /// <summary>
    /// Provides the 8-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <param name="Horizon">Input argument #6  - (optional)</param>
    /// <param name="VaRLevel">Input argument #7  - (optional)</param>
    /// <param name="Delta">Input argument #8  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, 
                                               MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, 
                                               MWArray Horizon, MWArray VaRLevel, MWArray Delta)
    {
      // Eight inputs are sent, ending with Delta.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation, Horizon, VaRLevel, Delta);
    }

  
    /// <summary>
    /// Provides the 9-inputmultiple output Object interface to the ml_incrementalvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="DollarValue">Input argument #1  - (optional)</param>
    /// <param name="PeriodicReturns">Input argument #2  - (optional)</param>
    /// <param name="PeriodicRisks">Input argument #3  - (optional)</param>
    /// <param name="Weights">Input argument #4  - (optional)</param>
    /// <param name="Correlation">Input argument #5  - (optional)</param>
    /// <param name="Horizon">Input argument #6  - (optional)</param>
    /// <param name="VaRLevel">Input argument #7  - (optional)</param>
    /// <param name="Delta">Input argument #8  - (optional)</param>
    /// <param name="AssetTypeIndicator">Input argument #9  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_incrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, 
                                               MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, 
                                               MWArray Horizon, MWArray VaRLevel, MWArray Delta,
                                               MWArray AssetTypeIndicator)
    {
      // This passes the same nine inputs in the same order as the single-output nine-input
      // overload; only the requested output count differs.
      return mcr.EvaluateFunction(numArgsOut, "ml_incrementalvalueatrisk", DollarValue, PeriodicReturns, 
                                  PeriodicRisks, Weights, Correlation, Horizon, VaRLevel, Delta, 
                                  AssetTypeIndicator);
    }
  
        
    /// <summary>
    /// Provides an interface for the ml_incrementalvalueatrisk function in which the input and output
    /// arguments are specified as an array of MWArray's.
    /// </summary>
    public void ml_incrementalvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // As in the continuous region, the name comes before the output count here. This is the only
      // overload where the input count is set at run time by the length of argsIn rather than
      // fixed by the signature.
      mcr.EvaluateFunction("ml_incrementalvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }
  

    #endregion //IncrementalValueAtRisk
    #region IsCurrentDateOnPeriodicityMarker
  
    /// <summary>
    /// Provides a single output, 0-input Object interface to the M-function
    /// ml_isCurrentDateOnPeriodicityMarker.
    /// </summary>
    /// <returns>An output argument</returns>
    public MWArray ml_isCurrentDateOnPeriodicityMarker()
    {
      // The name string must match the compiled M-function exactly, including case, because MATLAB
      // function names are case-sensitive. Unlike the all-lowercase names in the regions above,
      // this one is mixed case.
      return mcr.EvaluateFunction("ml_isCurrentDateOnPeriodicityMarker");
    }


    /// <summary>
    /// Provides the single output, 1-input Object interface to the ml_isCurrentDateOnPeriodicityMarker M-function.
    /// </summary>
    /// <param name="StartDate">Input argument #1  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_isCurrentDateOnPeriodicityMarker(MWArray StartDate)
    {
      // Only StartDate is sent, so CurrentDate and both frequency inputs are absent for the
      // M-function.
      return mcr.EvaluateFunction("ml_isCurrentDateOnPeriodicityMarker", StartDate);
    }
  

    /// <summary>
    /// Provides the single output, 2-input Object interface to the ml_isCurrentDateOnPeriodicityMarker M-function.
    /// </summary>
    /// <param name="StartDate">Input argument #1  - (optional)</param>
    /// <param name="CurrentDate">Input argument #2  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_isCurrentDateOnPeriodicityMarker(MWArray StartDate, MWArray CurrentDate)
    {
      // StartDate must come first and CurrentDate second; swapping them is not detected here
      // because both are plain MWArray values.
      return mcr.EvaluateFunction("ml_isCurrentDateOnPeriodicityMarker", StartDate, CurrentDate);
    }
  

    /// <summary>
    /// Provides the single output, 3-input Object interface to the ml_isCurrentDateOnPeriodicityMarker M-function.
    /// </summary>
    /// <param name="StartDate">Input argument #1  - (optional)</param>
    /// <param name="CurrentDate">Input argument #2  - (optional)</param>
    /// <param name="CashFlowFrequency">Input argument #3  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_isCurrentDateOnPeriodicityMarker(MWArray StartDate, MWArray CurrentDate, 
                                                       MWArray CashFlowFrequency)
    {
      // This sends three inputs, leaving out frequency.
      return mcr.EvaluateFunction("ml_isCurrentDateOnPeriodicityMarker", StartDate, CurrentDate, CashFlowFrequency);
    }
  

    /// <summary>
    /// Provides the single output, 4-input Object interface to the ml_isCurrentDateOnPeriodicityMarker M-function.
    /// </summary>
    /// <param name="StartDate">Input argument #1  - (optional)</param>
    /// <param name="CurrentDate">Input argument #2  - (optional)</param>
    /// <param name="CashFlowFrequency">Input argument #3  - (optional)</param>
    /// <param name="frequency">Input argument #4  - (optional)</param>
    /// <returns>An output argument</returns>
    public MWArray ml_isCurrentDateOnPeriodicityMarker(MWArray StartDate, MWArray CurrentDate, 
                                                       MWArray CashFlowFrequency, MWArray frequency)
    {
      // The four inputs are matched by position, so CashFlowFrequency and frequency must not be
      // swapped even though both name a frequency. This is the longest input list offered for this
      // M-function.
      return mcr.EvaluateFunction("ml_isCurrentDateOnPeriodicityMarker", StartDate, CurrentDate, CashFlowFrequency, 
                                  frequency);
    }

  
    /// <summary>
    /// Provides a multiple output, 0-input Objectinterface to the M-function
    /// ml_isCurrentDateOnPeriodicityMarker.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length nargout containing the output arguments.</returns>
    public MWArray[] ml_isCurrentDateOnPeriodicityMarker(int numArgsOut)
    {
      // This has no inputs, but the caller chooses how many outputs come back in the array.
      return mcr.EvaluateFunction(numArgsOut, "ml_isCurrentDateOnPeriodicityMarker");
    }


    /// <summary>
    /// Provides the 1-inputmultiple output Object interface to the ml_isCurrentDateOnPeriodicityMarker M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="StartDate">Input argument #1  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_isCurrentDateOnPeriodicityMarker(int numArgsOut, MWArray StartDate)
    {
      // The output count comes first; the input follows the function name.
      return mcr.EvaluateFunction(numArgsOut, "ml_isCurrentDateOnPeriodicityMarker", StartDate);
    }
  

    /// <summary>
    /// Provides the 2-inputmultiple output Object interface to the ml_isCurrentDateOnPeriodicityMarker M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="StartDate">Input argument #1  - (optional)</param>
    /// <param name="CurrentDate">Input argument #2  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_isCurrentDateOnPeriodicityMarker(int numArgsOut, MWArray StartDate, MWArray CurrentDate)
    {
      // This sends two inputs with a caller-chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_isCurrentDateOnPeriodicityMarker", StartDate, CurrentDate);
    }
  

    /// <summary>
    /// Provides the 3-inputmultiple output Object interface to the ml_isCurrentDateOnPeriodicityMarker M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="StartDate">Input argument #1  - (optional)</param>
    /// <param name="CurrentDate">Input argument #2  - (optional)</param>
    /// <param name="CashFlowFrequency">Input argument #3  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_isCurrentDateOnPeriodicityMarker(int numArgsOut, MWArray StartDate, MWArray CurrentDate, 
                                                         MWArray CashFlowFrequency)
    {
      // This sends three inputs with a caller-chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_isCurrentDateOnPeriodicityMarker", StartDate, CurrentDate, 
                                  CashFlowFrequency);
    }
  

    /// <summary>
    /// Provides the 4-inputmultiple output Object interface to the ml_isCurrentDateOnPeriodicityMarker M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="StartDate">Input argument #1  - (optional)</param>
    /// <param name="CurrentDate">Input argument #2  - (optional)</param>
    /// <param name="CashFlowFrequency">Input argument #3  - (optional)</param>
    /// <param name="frequency">Input argument #4  - (optional)</param>
    /// <returns>An array  of length "numArgsOut" of output arguments</returns>
    public MWArray[] ml_isCurrentDateOnPeriodicityMarker(int numArgsOut, MWArray StartDate, MWArray CurrentDate, 
                                                         MWArray CashFlowFrequency, MWArray frequency)
    {
      // This passes all four inputs in the same order as the single-output four-input overload;
      // only the requested output count differs.
      return mcr.EvaluateFunction(numArgsOut, "ml_isCurrentDateOnPeriodicityMarker", StartDate, CurrentDate, 
                                  CashFlowFrequency, frequency);
    }

    #endregion //IsCurrentDateOnPeriodicityMarker
  }
}
