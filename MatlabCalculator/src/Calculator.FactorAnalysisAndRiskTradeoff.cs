using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant, Object (native) interface to the M-functions contained in the files:
  /// <newpara></newpara>
  /// ml_factorAnalysis.m
  /// ml_factorAnalysisSingleRegression.m
  /// ml_findabsoluterelativerisktradeoff.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides the standard 5-input interface to the ml_factorAnalysis M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, t, p, output] = ml_factorAnalysis(WhichStats, ManagerReturns, FactorReturns, Weights, numPeriodValid, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for multiple and single regression.<newpara></newpara>
    /// It could handle NaNs and missing values in a time series usint the robust option<newpara></newpara>
    /// <newpara></newpara>
    /// INPUT<newpara></newpara>
    /// 	WhichStats:		1x1 NumPeriodx1 vector with non-NaNs<newpara></newpara>
    /// 	ManagerReturns: 		NumPeriodxNumManagers||1xK cell if numPeriodValid is used for the change of length<newpara></newpara>
    /// 	FactorReturns: 		   NumPeriodx(NumFactors+1)||1xK cell if numPeriodValid is used for the change of length<newpara></newpara>
    /// 	Weights:		   1x(NumFactors+1)||(NumFactors+1)x1<newpara></newpara>
    /// 	numPeriodValid: 		   optional<newpara></newpara>
    /// 	frequency			   optional						   use annualized stats if non-zero, e.g. 12 for monthly series, 52 for weekly, 252 for daily<newpara></newpara>
    ///                        for weekly series<newpara></newpara>
    /// <newpara></newpara>
    /// OUTPUT<newpara></newpara>
    /// 	beta:			NumPeriodx(NumFactors+1)||1xK cell						       beta with alpha in the first column<newpara></newpara>
    /// 	t:			NumPeriodx(NumFactors+1)||1xK cell						       T-statistics for beta<newpara></newpara>
    /// 	p:			NumPeriodx(NumFactors+1)||1xK cell						       p-values for beta<newpara></newpara>
    /// 	output:		NumPeriodx9||1xK cell                                        	       summary table across time periods<newpara></newpara>
    /// 				  1x9 cell					      for single period                needed to use cell instead of table for changing names<newpara></newpara>
    /// <newpara></newpara>
    /// Factor Analysis                                          10/10/2007<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray[] ml_factorAnalysis(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns, MWArray FactorReturns, MWArray Weights, MWArray numPeriodValid)
    {
      // Only these three entry points exist for ml_factorAnalysis, so a call must pass at least
      // the five inputs up to numPeriodValid. Arguments go through by position in the order
      // WhichStats, ManagerReturns, FactorReturns, Weights, numPeriodValid. Frequency is left off,
      // so the M-function sees five inputs and treats frequency as not given. Per its
      // documentation, that means non-annualized statistics. The returned array holds numArgsOut
      // results in the order beta, t, p, output, so asking for 2 gives beta and t only.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysis", WhichStats, ManagerReturns, FactorReturns, Weights, numPeriodValid);
    }


    /// <summary>
    /// Provides the standard 6-input interface to the ml_factorAnalysis M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, t, p, output] = ml_factorAnalysis(WhichStats, ManagerReturns, FactorReturns, Weights, numPeriodValid, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for multiple and single regression.<newpara></newpara>
    /// It could handle NaNs and missing values in a time series usint the robust option<newpara></newpara>
    /// <newpara></newpara>
    /// INPUT<newpara></newpara>
    /// 	WhichStats:		1x1 NumPeriodx1 vector with non-NaNs<newpara></newpara>
    /// 	ManagerReturns: 		NumPeriodxNumManagers||1xK cell if numPeriodValid is used for the change of length<newpara></newpara>
    /// 	FactorReturns: 		   NumPeriodx(NumFactors+1)||1xK cell if numPeriodValid is used for the change of length<newpara></newpara>
    /// 	Weights:		   1x(NumFactors+1)||(NumFactors+1)x1<newpara></newpara>
    /// 	numPeriodValid: 		   optional<newpara></newpara>
    /// 	frequency			   optional						   use annualized stats if non-zero, e.g. 12 for monthly series, 52 for weekly, 252 for daily<newpara></newpara>
    ///                        for weekly series<newpara></newpara>
    /// <newpara></newpara>
    /// OUTPUT<newpara></newpara>
    /// 	beta:			NumPeriodx(NumFactors+1)||1xK cell						       beta with alpha in the first column<newpara></newpara>
    /// 	t:			NumPeriodx(NumFactors+1)||1xK cell						       T-statistics for beta<newpara></newpara>
    /// 	p:			NumPeriodx(NumFactors+1)||1xK cell						       p-values for beta<newpara></newpara>
    /// 	output:		NumPeriodx9||1xK cell                                        	       summary table across time periods<newpara></newpara>
    /// 				  1x9 cell					      for single period                needed to use cell instead of table for changing names<newpara></newpara>
    /// <newpara></newpara>
    /// Factor Analysis                                          10/10/2007<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray[] ml_factorAnalysis(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns, MWArray FactorReturns, MWArray Weights, MWArray numPeriodValid, MWArray frequency)
    {
      // Frequency is the sixth positional input, so numPeriodValid must be supplied to reach it.
      // When frequency is non-zero the M-function annualizes its statistics, using values such as
      // 12 for monthly, 52 for weekly or 252 for daily series. Result order is beta, t, p, output,
      // and beta carries alpha in its first column, so factor coefficients start at column two.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysis", WhichStats, ManagerReturns, FactorReturns, Weights, numPeriodValid, frequency);
    }


    /// <summary>
    /// Provides an interface to the ml_factorAnalysis M-function in which the input and output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, t, p, output] = ml_factorAnalysis(WhichStats, ManagerReturns, FactorReturns, Weights, numPeriodValid, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for multiple and single regression.<newpara></newpara>
    /// It could handle NaNs and missing values in a time series usint the robust option<newpara></newpara>
    /// <newpara></newpara>
    /// INPUT<newpara></newpara>
    /// 	WhichStats:		1x1 NumPeriodx1 vector with non-NaNs<newpara></newpara>
    /// 	ManagerReturns: 		NumPeriodxNumManagers||1xK cell if numPeriodValid is used for the change of length<newpara></newpara>
    /// 	FactorReturns: 		   NumPeriodx(NumFactors+1)||1xK cell if numPeriodValid is used for the change of length<newpara></newpara>
    /// 	Weights:		   1x(NumFactors+1)||(NumFactors+1)x1<newpara></newpara>
    /// 	numPeriodValid: 		   optional<newpara></newpara>
    /// 	frequency			   optional						   use annualized stats if non-zero, e.g. 12 for monthly series, 52 for weekly, 252 for daily<newpara></newpara>
    ///                        for weekly series<newpara></newpara>
    /// <newpara></newpara>
    /// OUTPUT<newpara></newpara>
    /// 	beta:			NumPeriodx(NumFactors+1)||1xK cell						       beta with alpha in the first column<newpara></newpara>
    /// 	t:			NumPeriodx(NumFactors+1)||1xK cell						       T-statistics for beta<newpara></newpara>
    /// 	p:			NumPeriodx(NumFactors+1)||1xK cell						       p-values for beta<newpara></newpara>
    /// 	output:		NumPeriodx9||1xK cell                                        	       summary table across time periods<newpara></newpara>
    /// 				  1x9 cell					      for single period                needed to use cell instead of table for changing names<newpara></newpara>
    /// <newpara></newpara>
    /// Factor Analysis                                          10/10/2007<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public void ml_factorAnalysis(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The M-function name comes first here, before numArgsOut, which is the reverse of the other
      // overloads. argsIn is passed positionally as the whole input list, so its length decides
      // how many inputs the M-function sees. Its elements must keep the documented order
      // WhichStats, ManagerReturns, FactorReturns, Weights, numPeriodValid, frequency. argsOut is
      // passed by reference and receives the numArgsOut results.
      mcr.EvaluateFunction("ml_factorAnalysis", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray ml_factorAnalysisSingleRegression()
    {
      // No inputs are forwarded. The M-function therefore runs with zero inputs, and whatever it
      // does with none decides the outcome; any error it raises comes back to the caller as an
      // exception. Only the first output, beta, is returned.
      return mcr.EvaluateFunction("ml_factorAnalysisSingleRegression");
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray ml_factorAnalysisSingleRegression(MWArray WhichStats)
    {
      // Overloads without numArgsOut return only the first output, beta. The remaining outputs p,
      // t, B and output are not available through them. The order p then t is the reverse of
      // ml_factorAnalysis, so code that switches between the two functions must not reuse result
      // indices.
      return mcr.EvaluateFunction("ml_factorAnalysisSingleRegression", WhichStats);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray ml_factorAnalysisSingleRegression(MWArray WhichStats, MWArray ManagerReturns)
    {
      // Inputs are positional. Omitting FactorReturns and later arguments makes the M-function see
      // only two inputs, so any defaults for the rest are applied inside it.
      return mcr.EvaluateFunction("ml_factorAnalysisSingleRegression", WhichStats, ManagerReturns);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray ml_factorAnalysisSingleRegression(MWArray WhichStats, MWArray ManagerReturns, MWArray FactorReturns)
    {
      // The three leading inputs are passed in the documented order. Weights and frequency are not
      // sent, and only beta is returned.
      return mcr.EvaluateFunction("ml_factorAnalysisSingleRegression", WhichStats, ManagerReturns, FactorReturns);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray ml_factorAnalysisSingleRegression(MWArray WhichStats, MWArray ManagerReturns, MWArray FactorReturns, MWArray Weights)
    {
      // Weights is the fourth positional input. Frequency is omitted, so the M-function receives
      // four inputs, and only beta comes back.
      return mcr.EvaluateFunction("ml_factorAnalysisSingleRegression", WhichStats, ManagerReturns, FactorReturns, Weights);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray ml_factorAnalysisSingleRegression(MWArray WhichStats, MWArray ManagerReturns, MWArray FactorReturns, MWArray Weights, MWArray frequency)
    {
      // This is the full input list. Frequency in the last position is the only way to reach the
      // M-function's frequency parameter, and only the first output, beta, is returned even so.
      return mcr.EvaluateFunction("ml_factorAnalysisSingleRegression", WhichStats, ManagerReturns, FactorReturns, Weights, frequency);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray[] ml_factorAnalysisSingleRegression(int numArgsOut)
    {
      // numArgsOut fixes how many outputs come back, in the order beta, p, t, B, output. A value
      // above five asks for more outputs than the M-function declares.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysisSingleRegression");
    }


    /// <summary>
    /// Provides the standard 1-input interface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray[] ml_factorAnalysisSingleRegression(int numArgsOut, MWArray WhichStats)
    {
      // The array returned has numArgsOut entries in the order beta, p, t, B, output. Only
      // WhichStats is forwarded, so all later inputs count as absent.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysisSingleRegression", WhichStats);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray[] ml_factorAnalysisSingleRegression(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns)
    {
      // The two inputs are forwarded positionally. Results follow the order beta, p, t, B, output,
      // which differs from ml_factorAnalysis in having p before t.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysisSingleRegression", WhichStats, ManagerReturns);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray[] ml_factorAnalysisSingleRegression(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns, MWArray FactorReturns)
    {
      // FactorReturns is the third positional input. Results come back as numArgsOut entries, beta
      // first.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysisSingleRegression", WhichStats, ManagerReturns, FactorReturns);
    }


    /// <summary>
    /// Provides the standard 4-input interface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray[] ml_factorAnalysisSingleRegression(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns, MWArray FactorReturns, MWArray Weights)
    {
      // Four inputs are forwarded. Frequency is omitted, so the M-function receives four inputs;
      // numArgsOut entries are returned in the order beta, p, t, B, output.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysisSingleRegression", WhichStats, ManagerReturns, FactorReturns, Weights);
    }


    /// <summary>
    /// Provides the standard 5-input interface to the ml_factorAnalysisSingleRegression M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public MWArray[] ml_factorAnalysisSingleRegression(int numArgsOut, MWArray WhichStats, MWArray ManagerReturns, MWArray FactorReturns, MWArray Weights, MWArray frequency)
    {
      // This is the full five-input call. Asking for numArgsOut = 5 also returns B and output,
      // which the single-result overloads cannot reach.
      return mcr.EvaluateFunction(numArgsOut, "ml_factorAnalysisSingleRegression", WhichStats, ManagerReturns, FactorReturns, Weights, frequency);
    }


    /// <summary>
    /// Provides an interface to the ml_factorAnalysisSingleRegression M-function in which the input and output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[beta, p, t, B, output] = ml_factorAnalysisSingleRegression(WhichStats, ManagerReturns, FactorReturns, Weights, frequency)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// Calculate various stats of factor analysis for SINGLE regression<newpara></newpara>
    /// it treats each time series as no different<newpara></newpara>
    /// <newpara></newpara>
    /// 10/30/07<newpara></newpara>
    /// more than one factors<newpara></newpara>
    /// <newpara></newpara>
    /// </remarks>
    public void ml_factorAnalysisSingleRegression(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Here the name comes before numArgsOut. The length and order of argsIn decide which inputs
      // the M-function receives. argsOut is filled by reference with up to five results in the
      // order beta, p, t, B, output.
      mcr.EvaluateFunction("ml_factorAnalysisSingleRegression", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff()
    {
      // The optimiser runs with no inputs, and only the first output, weights, is returned. Any
      // error raised inside the M-function surfaces as an exception.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff");
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean)
    {
      // Overloads without numArgsOut return only weights. rr, exp_ret, rm and swLoosened, which
      // says whether constraints were loosened, are dropped. Ask for numArgsOut ≥ 5 when that flag
      // matters.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk)
    {
      // Inputs are positional. Omitting correlation and later arguments leaves the rest to the
      // M-function's own handling of missing inputs.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      // exp_mean, risk and correlation are passed in that order, and only weights comes back.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent)
    {
      // wCurrent sits in the fourth position, ahead of wBench1, even though the optional-parameter
      // list names wBench1 first. Argument order follows the call signature, not that list.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1)
    {
      // wBench1 is the fifth positional input. To pass a benchmark, wCurrent must also be
      // supplied, because the call cannot skip a position.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1);
    }


    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC)
    {
      // TC is sixth. Reaching it requires the five earlier inputs, and only weights is returned.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC);
    }


    /// <summary>
    /// Provides a single output, 7-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, MWArray constraints)
    {
      // constraints is seventh. The documented linear constraints clinear'w >= c presumably arrive
      // here, but the only rule this wrapper enforces is the position.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints);
    }


    /// <summary>
    /// Provides a single output, 8-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, 
                                                       MWArray constraints, MWArray nonlincons)
    {
      // nonlincons is the eighth positional input. Only the first output is returned.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons);
    }


    /// <summary>
    /// Provides a single output, 9-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, 
                                                       MWArray constraints, MWArray nonlincons, MWArray lb)
    {
      // lb is ninth. Per the documentation, weights must lie within the bounds and sum to 100%.
      // Only weights comes back.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb);
    }


    /// <summary>
    /// Provides a single output, 10-input Objectinterface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An Object containing the first output argument.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray ml_findabsoluterelativerisktradeoff(MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC, 
                                                       MWArray constraints, MWArray nonlincons, MWArray lb, MWArray ub)
    {
      // This is the full ten-input call. ub is last, so setting an upper bound means supplying
      // every earlier input. Only weights is returned even so.
      return mcr.EvaluateFunction("ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut)
    {
      // Zero inputs are forwarded. The numArgsOut results come back in the order weights, rr,
      // exp_ret, rm, swLoosened.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff");
    }


    /// <summary>
    /// Provides the standard 1-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean)
    {
      // numArgsOut results are returned in declared order, so index 4 is swLoosened only when
      // numArgsOut is 5.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk)
    {
      // Two inputs are forwarded positionally, and numArgsOut sets how many of the five outputs
      // are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      // exp_mean, risk and correlation are forwarded. Results follow the order weights, rr,
      // exp_ret, rm, swLoosened.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation);
    }


    /// <summary>
    /// Provides the standard 4-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent)
    {
      // wCurrent is fourth, before wBench1. Results come back as numArgsOut entries, weights
      // first.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent);
    }


    /// <summary>
    /// Provides the standard 5-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1)
    {
      // wBench1 is fifth, so wCurrent must precede it. Returned entries follow the declared output
      // order.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1);
    }


    /// <summary>
    /// Provides the standard 6-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray TC)
    {
      // TC is sixth. numArgsOut results are returned in declared order.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC);
    }


    /// <summary>
    /// Provides the standard 7-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, 
                                                         MWArray TC, MWArray constraints)
    {
      // constraints is seventh. numArgsOut up to five selects which outputs are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints);
    }


    /// <summary>
    /// Provides the standard 8-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, 
                                                         MWArray TC, MWArray constraints, MWArray nonlincons)
    {
      // nonlincons is eighth. swLoosened is reachable only with numArgsOut = 5.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons);
    }


    /// <summary>
    /// Provides the standard 9-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, 
                                                         MWArray TC, MWArray constraints, MWArray nonlincons, MWArray lb)
    {
      // lb is ninth, and ub is left off, so the M-function sees nine inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb);
    }


    /// <summary>
    /// Provides the standard 10-input interface to the ml_findabsoluterelativerisktradeoff M-function.
    /// </summary>
    /// <param name="is">Throws an exception if an error occurs.</param> /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns> /// <remarks>[weights, rr, exp_ret, rm, swLoosened] = ml_findabsoluterelativerisktradeoff(exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub)<newpara></newpara>
    /// M-Documentation:<newpara></newpara>
    /// minimize relative risk <gr/delta + <gs/(<gd*delta) + <gu*TC</gr/delta - constant<newpara></gs/(<gd*delta)<newpara></gu*TC></newpara>
    /// st. wmin<w<wmax<newpara></newpara>
    /// Sum(w) = 100%<newpara></newpara>
    /// clinear'w >= c<newpara></newpara>
    /// CEnnonlin(w) <= 0<newpara></newpara>
    /// <newpara></newpara>
    /// optional parameters: wBench1, swLooseConstr ,SA ,TC ,wCurrent, lb, ub<newpara></newpara>
    /// </remarks>
    public MWArray[] ml_findabsoluterelativerisktradeoff(int numArgsOut, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, 
                                                         MWArray TC, MWArray constraints, MWArray nonlincons, MWArray lb, MWArray ub)
    {
      // This is the full call with every input in signature order. numArgsOut = 5 returns weights,
      // rr, exp_ret, rm and swLoosened.
      return mcr.EvaluateFunction(numArgsOut, "ml_findabsoluterelativerisktradeoff", exp_mean, risk, correlation, wCurrent, wBench1, TC, constraints, nonlincons, lb, ub);
    }

    #endregion Methods
  }
}
