#region Using Directives

using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

#endregion

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant, MWArray interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalcontinuousvalueatrisk.m
  /// <newpara></newpara>
  /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m 
  /// <newpara></newpara>
  /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
  /// <newpara></newpara>
  /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcnormdistplot.m 
  /// <newpara></newpara>
  /// deployprint.m
  /// <newpara></newpara>
  /// printdlg.m
  /// </summary>
  /// <remarks>
  /// @Version 3.8
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Invokes the first ml_mcincrementalcontinuousvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalcontinuousvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq)
    {
      // Arguments are matched to the M-function by position alone, so swapping frequency and
      // rebalance_freq goes through unchecked. Any value is passed on as given, even though only
      // 1, 4, 12, 180 or 252 is documented for rebalance_freq. VaRLevel, Weights,
      // AssetTypeIndicator and Delta are not sent at all, so their defaults are settled inside the
      // M-function.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>
    /// Invokes the second ml_mcincrementalcontinuousvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalcontinuousvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq, MWArray VaRLevel)
    {
      // VaRLevel is sent as the fifth input. Per its documented rule, 0 or an empty array selects
      // 99% and leaving it out gives 95%, so an empty MWArray and an omitted argument do not mean
      // the same thing.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Invokes the third ml_mcincrementalcontinuousvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalcontinuousvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq, MWArray VaRLevel, MWArray Weights)
    {
      // Weights is the sixth input. Its length is meant to match the number of assets in
      // SimulatedReturns, but nothing here compares the two sizes.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights);
    }


    /// <summary>
    /// Invokes the fourth ml_mcincrementalcontinuousvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalcontinuousvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <param name="AssetTypeIndicator">vector of all "False" with size of the number of the underlying assets if
    /// all underlying assets in SimulatedReturns are market risk factors instead of traded assets
    /// test: should include true values also in higher elements of AssetTypeIndicator vector, even
    /// if no weights are specified for higher element assets in Weights vector</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq, MWArray VaRLevel, 
                     MWArray Weights, MWArray AssetTypeIndicator)
    {
      // AssetTypeIndicator is the seventh input, and its length follows the number of underlying
      // assets. That can be longer than Weights, so the two vectors need not be the same size.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, AssetTypeIndicator);
    }


    /// <summary>
    /// Invokes the fifth ml_mcincrementalcontinuousvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalcontinuousvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <param name="AssetTypeIndicator">vector of all "False" with size of the number of the underlying assets if
    /// all underlying assets in SimulatedReturns are market risk factors instead of traded assets
    /// test: should include true values also in higher elements of AssetTypeIndicator vector, even
    /// if no weights are specified for higher element assets in Weights vector</param>
    /// <param name="Delta">must be w 0 w 1: to ensure that simulated returns tail mean properly represents tail</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalcontinuousvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq, MWArray VaRLevel, 
                     MWArray Weights, MWArray AssetTypeIndicator, 
                     MWArray Delta)
    {
      // Delta is the eighth and last input, documented to lie between 0 and 1. Its range is not
      // checked before the call.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, AssetTypeIndicator, Delta);
    }

    /// <summary>
    /// Invokes the specified M-function
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="functionName">
    /// The name of the MATLAB function to be invoked
    /// </param>
    /// <param name="argsOut">
    /// An array of at most 5 references to output arguments
    /// of a function, all of which should be declared as MWArray.
    /// An example of how to declare the variable argsOut:
    /// <newpara></newpara>
    /// <code>
    /// MWArray outArg = null;
    /// </code>    
    /// </param>
    /// <param name="argsIn">
    /// An array of at most 5 input arguments of a function,
    /// of type MWArray.
    /// If a function has more than 5 input arguments, you can use
    /// MWArray[] inArgs = new MWArray[] { arg1, arg2, arg3,...} syntax
    /// to create the input argument list.
    /// </param>
    public void ml_mcincrementalcontinuousvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
       // Unlike the other overloads, this call takes the function name first and numArgsOut
       // second. Outputs come back through argsOut rather than as a return value. argsIn is passed
       // on as one list, so its element order must match the M-function's parameter order.
       mcr.EvaluateFunction("ml_mcincrementalcontinuousvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Invokes the first ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk()
    {
      // This overload sends no inputs and asks for exactly one output. Any default or error for
      // the missing inputs comes from the M-function itself.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk");
    }


    /// <summary>
    /// Invokes the second ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk(MWArray DollarValue)
    {
      // Only DollarValue is sent, and a single result is returned. Any later outputs of the
      // M-function are not requested.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Invokes the third ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns)
    {
      // The two inputs are passed in their declared order. frequency is not sent, although it is
      // documented as obligatory when SimulatedReturns is not a price series.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>
    /// Invokes the fourth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk(
                   MWArray DollarValue, MWArray SimulatedReturns, 
                   MWArray frequency)
    {
      // frequency is passed as given. For a price series it is documented to be 52 for weekly or
      // 250 for daily data, and neither rule is enforced here.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency);
    }


    /// <summary>
    /// Invokes the fifth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk(
                   MWArray DollarValue, MWArray SimulatedReturns, 
                   MWArray frequency, MWArray rebalance_freq)
    {
      // rebalance_freq is the fourth input. Keeping this argument order is what lets the
      // non-continuous and continuous routines share the same parameter layout.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>
    /// Invokes the sixth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk(
                   MWArray DollarValue, MWArray SimulatedReturns, 
                   MWArray frequency, MWArray rebalance_freq, 
                   MWArray VaRLevel)
    {
      // VaRLevel is the fifth input. An explicit 0 or empty value means 99%, while leaving it out
      // gives the 95% default.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Invokes the seventh ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk(
                   MWArray DollarValue, MWArray SimulatedReturns, 
                   MWArray frequency, MWArray rebalance_freq, 
                   MWArray VaRLevel, MWArray Weights)
    {
      // Weights is passed unchanged as the sixth input, with no length check against
      // SimulatedReturns.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights);
    }


    /// <summary>
    /// Invokes the eighth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <param name="AssetTypeIndicator">vector of all "False" with size of the number of the underlying assets if
    /// all underlying assets in SimulatedReturns are market risk factors instead of traded assets
    /// test: should include true values also in higher elements of AssetTypeIndicator vector, even
    /// if no weights are specified for higher element assets in Weights vector</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk(
                   MWArray DollarValue, MWArray SimulatedReturns, 
                   MWArray frequency, MWArray rebalance_freq, 
                   MWArray VaRLevel, MWArray Weights, 
                   MWArray AssetTypeIndicator)
    {
      // AssetTypeIndicator follows Weights in seventh place. An all-false vector marks every asset
      // as a market risk factor.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, AssetTypeIndicator);
    }


    /// <summary>
    /// Invokes the ninth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <param name="AssetTypeIndicator">vector of all "False" with size of the number of the underlying assets if
    /// all underlying assets in SimulatedReturns are market risk factors instead of traded assets
    /// test: should include true values also in higher elements of AssetTypeIndicator vector, even
    /// if no weights are specified for higher element assets in Weights vector</param>
    /// <param name="Delta">must be w 0 w 1: to ensure that simulated returns tail mean properly represents tail</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcincrementalvalueatrisk(
                   MWArray DollarValue, MWArray SimulatedReturns, 
                   MWArray frequency, MWArray rebalance_freq, 
                   MWArray VaRLevel, MWArray Weights, 
                   MWArray AssetTypeIndicator, MWArray Delta)
    {
      // All eight inputs are sent, and only the first output comes back. To get more outputs, use
      // the numArgsOut overload.
      return mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, AssetTypeIndicator, Delta);
    }

    /// <summary>
    /// Invokes the first ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(int numArgsOut)
    {
      // numArgsOut sets how many outputs are requested, and the returned array has that length. No
      // inputs are sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk");
    }


    /// <summary>
    /// Invokes the second ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // This is the same one-input call as the single-result form, but numArgsOut outputs are
      // requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Invokes the third ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray SimulatedReturns)
    {
      // This is the two-input call, with the number of outputs set by the caller.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>
    /// Invokes the fourth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency)
    {
      // frequency is the third input, and its documented 52/250 rule is not enforced here.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency);
    }


    /// <summary>
    /// Invokes the fifth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq)
    {
      // rebalance_freq is passed unchecked against its documented values of 1, 4, 12, 180 or 252.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>
    /// Invokes the sixth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq, MWArray VaRLevel)
    {
      // VaRLevel 0 or empty means 99%, and omitting it gives 95%. The result count is set by
      // numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Invokes the seventh ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq, MWArray VaRLevel, 
                     MWArray Weights)
    {
      // Weights is the sixth positional input, and the result count is set by numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights);
    }


    /// <summary>
    /// Invokes the eighth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <param name="AssetTypeIndicator">vector of all "False" with size of the number of the underlying assets if
    /// all underlying assets in SimulatedReturns are market risk factors instead of traded assets
    /// test: should include true values also in higher elements of AssetTypeIndicator vector, even
    /// if no weights are specified for higher element assets in Weights vector</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq, MWArray VaRLevel, 
                     MWArray Weights, MWArray AssetTypeIndicator)
    {
      // AssetTypeIndicator may be longer than Weights. Both are passed through as given.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, AssetTypeIndicator);
    }


    /// <summary>
    /// Invokes the ninth ml_mcincrementalvalueatrisk M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcincrementalvalueatrisk.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="DollarValue">Input argument representing the dollar value.</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="frequency">obligatory if SimulatedReturns is not a price series; must be 52 for weekly data or 250 for
    /// daily data if SimulatedInput is a price series</param>
    /// <param name="rebalance_freq">obligatory:1,4,12,180, or 252</param>
    /// <param name="VaRLevel">value "0" or empty means 99% for estimation of VaR. default: 95%-VaR</param>
    /// <param name="Weights">Input argument a vector of size m representing weight of assets</param>
    /// <param name="AssetTypeIndicator">vector of all "False" with size of the number of the underlying assets if
    /// all underlying assets in SimulatedReturns are market risk factors instead of traded assets
    /// test: should include true values also in higher elements of AssetTypeIndicator vector, even
    /// if no weights are specified for higher element assets in Weights vector</param>
    /// <param name="Delta">must be w 0 w 1: to ensure that simulated returns tail mean properly represents tail</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcincrementalvalueatrisk(
                     int numArgsOut, MWArray DollarValue, 
                     MWArray SimulatedReturns, MWArray frequency, 
                     MWArray rebalance_freq, MWArray VaRLevel, 
                     MWArray Weights, MWArray AssetTypeIndicator, 
                     MWArray Delta)
    {
      // This is the full eight-input call. Delta is documented to lie between 0 and 1, but that
      // range is not checked before it is passed on.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcincrementalvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq, VaRLevel, Weights, AssetTypeIndicator, Delta);
    }

    /// <summary>
    /// Invokes the specified M-function
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="functionName">
    /// The name of the MATLAB function to be invoked
    /// </param>
    /// <param name="argsOut">
    /// An array of at most 5 references to output arguments
    /// of a function, all of which should be declared as MWArray.
    /// An example of how to declare the variable argsOut:
    /// <newpara></newpara>
    /// <code>
    /// MWArray outArg = null;
    /// </code>    
    /// </param>
    /// <param name="argsIn">
    /// An array of at most 5 input arguments of a function,
    /// of type MWArray.
    /// If a function has more than 5 input arguments, you can use
    /// MWArray[] inArgs = new MWArray[] { arg1, arg2, arg3,...} syntax
    /// to create the input argument list.
    /// </param>
    public void ml_mcincrementalvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
       // The function name goes before numArgsOut here, the reverse of the array-returning
       // overloads. argsOut is replaced through the ref parameter, and argsIn is passed on in its
       // given order.
       mcr.EvaluateFunction("ml_mcincrementalvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Invokes the first ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray ml_mcjointprobabilityofloss()
    {
      // This call sends no inputs and returns a single output.
      return mcr.EvaluateFunction("ml_mcjointprobabilityofloss");
    }


    /// <summary>
    /// Invokes the second ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray ml_mcjointprobabilityofloss(MWArray SimulatedReturns)
    {
      // Only SimulatedReturns is sent, so no benchmark series is supplied to the joint loss
      // calculation.
      return mcr.EvaluateFunction("ml_mcjointprobabilityofloss", SimulatedReturns);
    }


    /// <summary>
    /// Invokes the third ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="BenchmarkSimulatedReturns">Input argument of scalar or vector type.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray ml_mcjointprobabilityofloss(MWArray SimulatedReturns, MWArray BenchmarkSimulatedReturns)
    {
      // The portfolio returns come first and the benchmark second. Swapping them goes through
      // unchecked, because position alone decides their roles.
      return mcr.EvaluateFunction("ml_mcjointprobabilityofloss", SimulatedReturns, BenchmarkSimulatedReturns);
    }


    /// <summary>
    /// Invokes the fourth ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="BenchmarkSimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="L1">value "1" default: one period VaR; Higher n-period VaR if scaling needed.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray ml_mcjointprobabilityofloss(
                   MWArray SimulatedReturns, MWArray BenchmarkSimulatedReturns, 
                   MWArray L1)
    {
      // L1 defaults to 1, meaning one-period VaR, when it is omitted. Larger values ask for an
      // n-period scaled figure.
      return mcr.EvaluateFunction("ml_mcjointprobabilityofloss", SimulatedReturns, BenchmarkSimulatedReturns, L1);
    }


    /// <summary>
    /// Invokes the fifth ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="BenchmarkSimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="L1">value "1" default: one period VaR; Higher n-period VaR if scaling needed.</param>
    /// <param name="L2">value "0"  default: Benchmark's individual probability of loss must be equal
    /// to that of inputted Benchmark. Higher values increase probability of loss of inputted
    /// Benchmark.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray ml_mcjointprobabilityofloss(
                   MWArray SimulatedReturns, MWArray BenchmarkSimulatedReturns, 
                   MWArray L1, MWArray L2)
    {
      // L2 defaults to 0, which keeps the benchmark's own probability of loss as given. Larger
      // values raise that probability.
      return mcr.EvaluateFunction("ml_mcjointprobabilityofloss", SimulatedReturns, BenchmarkSimulatedReturns, L1, L2);
    }

    /// <summary>
    /// Invokes the first ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcjointprobabilityofloss(int numArgsOut)
    {
      // numArgsOut outputs are requested, and no inputs are sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcjointprobabilityofloss");
    }


    /// <summary>
    /// Invokes the second ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcjointprobabilityofloss(int numArgsOut, MWArray SimulatedReturns)
    {
      // Only SimulatedReturns is sent, and the caller chooses how many outputs to receive.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcjointprobabilityofloss", SimulatedReturns);
    }


    /// <summary>
    /// Invokes the third ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="BenchmarkSimulatedReturns">Input argument of scalar or vector type.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcjointprobabilityofloss(int numArgsOut, MWArray SimulatedReturns, MWArray BenchmarkSimulatedReturns)
    {
      // The portfolio returns come before the benchmark returns. numArgsOut sets the length of the
      // returned array.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcjointprobabilityofloss", SimulatedReturns, BenchmarkSimulatedReturns);
    }


    /// <summary>
    /// Invokes the fourth ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="BenchmarkSimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="L1">value "1" default: one period VaR; Higher n-period VaR if scaling needed.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcjointprobabilityofloss(
                     int numArgsOut, MWArray SimulatedReturns, 
                     MWArray BenchmarkSimulatedReturns, MWArray L1)
    {
      // L1 is the third input. If it is omitted, one-period VaR (1) is used.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcjointprobabilityofloss", SimulatedReturns, BenchmarkSimulatedReturns, L1);
    }


    /// <summary>
    /// Invokes the fifth ml_mcjointprobabilityofloss M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcjointprobabilityofloss.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="BenchmarkSimulatedReturns">Input argument of scalar or vector type.</param>
    /// <param name="L1">value "1" default: one period VaR; Higher n-period VaR if scaling needed.</param>
    /// <param name="L2">value "0"  default: Benchmark's individual probability of loss must be equal
    /// to that of inputted Benchmark. Higher values increase probability of loss of inputted
    /// Benchmark.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// 
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcjointprobabilityofloss(
                     int numArgsOut, MWArray SimulatedReturns, 
                     MWArray BenchmarkSimulatedReturns, MWArray L1, 
                     MWArray L2)
    {
      // L2 is the fourth input. If it is omitted, 0 is used and the benchmark's loss probability
      // stays unchanged.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcjointprobabilityofloss", SimulatedReturns, BenchmarkSimulatedReturns, L1, L2);
    }

    /// <summary>
    /// Invokes the specified M-function
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="functionName">
    /// The name of the MATLAB function to be invoked
    /// </param>
    /// <param name="argsOut">
    /// An array of at most 5 references to output arguments
    /// of a function, all of which should be declared as MWArray.
    /// An example of how to declare the variable argsOut:
    /// <newpara></newpara>
    /// <code>
    /// MWArray outArg = null;
    /// </code>    
    /// </param>
    /// <param name="argsIn">
    /// An array of at most 5 input arguments of a function,
    /// of type MWArray.
    /// If a function has more than 5 input arguments, you can use
    /// MWArray[] inArgs = new MWArray[] { arg1, arg2, arg3,...} syntax
    /// to create the input argument list.
    /// </param>
    public void ml_mcjointprobabilityofloss(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
       // The name comes before the count in this call, and the results arrive in argsOut. Any
       // number of inputs can go in argsIn, but their order sets which M-function parameter each
       // one fills.
       mcr.EvaluateFunction("ml_mcjointprobabilityofloss", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Invokes the first ml_mcnormdistplot M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcnormdistplot.m
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcnormdistplot()
    {
      // This call sends no inputs and returns one output.
      return mcr.EvaluateFunction("ml_mcnormdistplot");
    }


    /// <summary>
    /// Invokes the second ml_mcnormdistplot M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcnormdistplot.m
    /// </summary>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcnormdistplot(MWArray SimulatedReturns)
    {
      // SimulatedReturns may be a vector or a time series object, and it is passed on without
      // conversion.
      return mcr.EvaluateFunction("ml_mcnormdistplot", SimulatedReturns);
    }


    /// <summary>
    /// Invokes the third ml_mcnormdistplot M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcnormdistplot.m
    /// </summary>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <param name="SimulatedBenchmarkReturns">Input argument of scalar or vector type. SimulatedReturnsBenchmark
    /// can also be a time series object.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray ml_mcnormdistplot(MWArray SimulatedReturns, MWArray SimulatedBenchmarkReturns)
    {
      // The portfolio series comes first and the benchmark series second, and their order alone
      // sets which is which.
      return mcr.EvaluateFunction("ml_mcnormdistplot", SimulatedReturns, SimulatedBenchmarkReturns);
    }

    /// <summary>
    /// Invokes the first ml_mcnormdistplot M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcnormdistplot.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcnormdistplot(int numArgsOut)
    {
      // numArgsOut sets how many outputs come back, and no inputs are sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcnormdistplot");
    }


    /// <summary>
    /// Invokes the second ml_mcnormdistplot M-function from the file:
    /// J:\Temmuz17\PocIfrs9\PocIfrs9\bin\Debug\matlab\ml_mcnormdistplot.m
    /// </summary>
    /// <param name="numArgsOut">The desired number of arguments to be returned by the function</param>
    /// <param name="SimulatedReturns">Input argument of scalar or vector type. SimulatedReturns can
    /// also be a time series object.</param>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// first output argument from the function.</returns>
    /// <remarks>
    /// <para>MATLAB Documentation Follows if available:</para>
    /// <newpara></newpara>
    /// summary of this function goes here
    /// </para>
    /// </remarks>
    public MWArray[] ml_mcnormdistplot(int numArgsOut, MWArray SimulatedReturns)
    {
      // SimulatedReturns is the only input, and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcnormdistplot", SimulatedReturns);
    }

    #endregion Methods
  }
}
