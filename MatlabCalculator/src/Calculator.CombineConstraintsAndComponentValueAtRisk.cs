using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the M-functions
  /// contained in the files:
  ///	c:\temp\matlabcalculator\matlabcalculator\ml_cmoptimizemultistart.m
  ///	c:\temp\matlabcalculator\matlabcalculator\ml_combineconstraints.m
  ///	c:\temp\matlabcalculator\matlabcalculator\ml_componentcontinuousvalueatrisk.m
  ///	c:\temp\matlabcalculator\matlabcalculator\ml_componentvalueatrisk.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 0-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk()
    {
      // The string must match the name the compiled component exports, in this exact lower case.
      // Renaming the C# method does not affect the call, but changing the string points it at a
      // different function or at none. The empty array makes this a zero-input call, so the
      // M-function sees nargin equal to 0. Only the first output is returned.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", new MWArray[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk(MWArray PortfolioValue)
    {
      // Each overload in this family forwards exactly the arguments it receives. The M-function
      // therefore sees an input count equal to the C# parameter count, 1 here, and must fill in
      // anything left out. Only the first output is returned, so use the numArgsOut overloads to
      // get ComponentVaR.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", PortfolioValue);
    }

    /// <summary>
    /// Provides a single output, 2-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns)
    {
      // This is a two-input call. Inputs are matched by position, so PortfolioValue must come
      // before PeriodicReturns.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns);
    }

    /// <summary>
    /// Provides a single output, 3-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                                     MWArray PeriodicRisks)
    {
      // This is a three-input call. The argument order follows the M-function's own input order
      // and must not be rearranged.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks);
    }

    /// <summary>
    /// Provides a single output, 4-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                                     MWArray PeriodicRisks, MWArray Correlation)
    {
      // This is a four-input call. Correlation is passed fourth, after the three per-product
      // vectors.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation);
    }

    /// <summary>
    /// Provides a single output, 5-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                                     MWArray PeriodicRisks, MWArray Correlation, 
                                                     MWArray Weights)
    {
      // This is a five-input call. The remarks give Weights as m x n, with one row per portfolio.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation, Weights);
    }

    /// <summary>
    /// Provides a single output, 6-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <param name="Horizon">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                                     MWArray PeriodicRisks, MWArray Correlation, 
                                                     MWArray Weights, MWArray Horizon)
    {
      // This is a six-input call. Horizon is passed as a scalar according to the remarks.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon);
    }

    /// <summary>
    /// Provides a single output, 7-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <param name="Horizon">Array of undefined type</param>
    /// <param name="VaRLevel">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                                     MWArray PeriodicRisks, MWArray Correlation, 
                                                     MWArray Weights, MWArray Horizon, 
                                                     MWArray VaRLevel)
    {
      // This is a seven-input call. VaRLevel is the confidence level, passed seventh.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon, 
                                  VaRLevel);
    }

    /// <summary>
    /// Provides a single output, 8-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <param name="Horizon">Array of undefined type</param>
    /// <param name="VaRLevel">Array of undefined type</param>
    /// <param name="is_normal">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentcontinuousvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                                     MWArray PeriodicRisks, MWArray Correlation, 
                                                     MWArray Weights, MWArray Horizon, 
                                                     MWArray VaRLevel, MWArray is_normal)
    {
      // This is the full eight-input call. is_normal is the last input and exists only for this
      // function, not for ml_componentvalueatrisk.
      return mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon, 
                                  VaRLevel, is_normal);
    }

    /// <summary>
    /// Provides the standard 0-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut)
    {
      // An explicit empty MWArray array is passed so the M-function is called with zero inputs.
      // With no arguments after the name, the params-style call would not make the empty argument
      // list explicit. numArgsOut sets how many results come back, and the return array holds them
      // in M-function output order. Going by the remarks, index 0 is VaR and index 1 is
      // ComponentVaR.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut, MWArray PortfolioValue)
    {
      // This is a one-input call that asks for numArgsOut results. Requesting 2 returns VaR and
      // ComponentVaR at indexes 0 and 1.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", PortfolioValue);
    }

    /// <summary>
    /// Provides the standard 2-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut, MWArray PortfolioValue, 
                                                       MWArray PeriodicReturns)
    {
      // This is a two-input call with numArgsOut results, in M-function output order.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns);
    }

    /// <summary>
    /// Provides the standard 3-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut, MWArray PortfolioValue, 
                                                       MWArray PeriodicReturns, MWArray PeriodicRisks)
    {
      // This is a three-input call with numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks);
    }

    /// <summary>
    /// Provides the standard 4-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut, MWArray PortfolioValue, 
                                                       MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                       MWArray Correlation)
    {
      // This is a four-input call with numArgsOut results. Correlation follows the three
      // per-product vectors.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation);
    }

    /// <summary>
    /// Provides the standard 5-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut, MWArray PortfolioValue, 
                                                       MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                       MWArray Correlation, MWArray Weights)
    {
      // This is a five-input call with numArgsOut results. With Weights of m x n, the remarks give
      // VaR as an m-vector and ComponentVaR as m x n. For 3 portfolios over 4 products, that is 3
      // values and a 3 x 4 matrix.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation, Weights);
    }

    /// <summary>
    /// Provides the standard 6-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <param name="Horizon">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut, MWArray PortfolioValue, 
                                                       MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                       MWArray Correlation, MWArray Weights, 
                                                       MWArray Horizon)
    {
      // This is a six-input call with numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon);
    }

    /// <summary>
    /// Provides the standard 7-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <param name="Horizon">Array of undefined type</param>
    /// <param name="VaRLevel">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut, MWArray PortfolioValue, 
                                                       MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                       MWArray Correlation, MWArray Weights, 
                                                       MWArray Horizon, MWArray VaRLevel)
    {
      // This is a seven-input call with numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon, 
                                  VaRLevel);
    }

    /// <summary>
    /// Provides the standard 8-input Interface to the
    /// ml_componentcontinuousvalueatrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <param name="Horizon">Array of undefined type</param>
    /// <param name="VaRLevel">Array of undefined type</param>
    /// <param name="is_normal">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.</returns>
    /// <remarks>
    /// <para>M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.</para>
    /// <para> Inputs to this function include:</para>
    /// <para>Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.</para>
    /// <para>Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.</para>
    /// <para>Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.</para>
    /// <para>Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.</para>
    /// <para>Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.</para>
    /// <para>Horizon - A scalar of portfolio time horizon.</para>
    /// <para>VarLevel - A scalar value of desired confidence level for VaR estimation.</para>
    /// <para>Outputs from this function include:</para>
    /// <para>VaR - an m-vector of portfolio VaR</para>
    /// <para>ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.</para>
    /// </remarks>
    public MWArray[] ml_componentcontinuousvalueatrisk(int numArgsOut, MWArray PortfolioValue, 
                                                       MWArray PeriodicReturns, MWArray PeriodicRisks, 
                                                       MWArray Correlation, MWArray Weights, 
                                                       MWArray Horizon, MWArray VaRLevel, 
                                                       MWArray is_normal)
    {
      // This is the full eight-input call with numArgsOut results, including is_normal as the last
      // input.
      return mcr.EvaluateFunction(numArgsOut, "ml_componentcontinuousvalueatrisk", PortfolioValue, 
                                  PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon, 
                                  VaRLevel, is_normal);
    }

    /// <summary>
    /// Provides an interface for the ml_componentcontinuousvalueatrisk function in which the input 
    /// and/or output arguments are specified using an array of MWArray instances. This function 
    /// will allocate memory for output arguments that are not specified by the user.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// <b>ml_ComponentValueAtRisk(Portfolio_Value,Periodic_Returns,
    ///                            Periodic_Risks,Correlation,Weights,
    ///                            Horizon,VaRLevel)</b> computes the portfolio VaR
    /// and component VaR for a collection of portfolios.
    ///
    /// Inputs to this function include:
    ///
    /// Portfolio_Value - a vector where each coordinate represents the value
    /// of a corresponding product covered by the VaR calculation.
    /// Periodic_Returns - a vector where each coordinate is the nominal
    /// arithmetic return for the product covered by the VaR calculation.
    /// Periodic_Risks - a vector where each coordinate is the nominal
    /// volatility for the product covered by the VaR calculation.
    /// Correlation - a matrix where each entry represents the correlation
    /// between the corresponding factors covered by the calculation.
    /// Weights - a m x n matrix of portfolio weights, where n is the number
    /// of factors and m is the number of portfolios.
    /// Horizon - A scalar of portfolio time horizon.
    /// VarLevel - A scalar value of desired confidence level for VaR estimation.
    ///
    /// Outputs from this function include:
    ///
    /// VaR - an m-vector of portfolio VaR
    /// ComponentVaR - an m x n matrix of product component VaRs for each
    /// product and each portfolio.
    /// </remarks>
    /// <param name="numArgsOut">The number of expected output arguments. If 'numArgsOut' is less than the number of actual output arguments, the additional arguments returned by the MATLAB function will be ignored. If 'numArgsOut' is greater than the number of actual output arguments, only the actual number of output arguments are returned.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_componentcontinuousvalueatrisk(int numArgsOut, ref MWArray[] argsOut, 
                                                  MWArray[] argsIn)
    {
      // This overload hands the caller's arrays straight to the runtime instead of building the
      // argument list here, so the length of argsIn decides how many inputs the M-function sees.
      // argsOut is passed by reference so that the runtime can fill it or replace it with a new
      // array. Callers should read results from argsOut after the call, not from a copy taken
      // before it. The numArgsOut argument comes before the name in this form, while the other
      // overloads put it first; keep that order if the call is changed.
      mcr.EvaluateFunction("ml_componentcontinuousvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input Interface to the
    /// ml_combineconstraints M-function.
    /// </summary>
    /// <returns>Array of length 1 containing 
    /// Array of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray ml_combineconstraints()
    {
      // The empty array gives a zero-input call, and only the first output of
      // ml_combineconstraints comes back.
      return mcr.EvaluateFunction("ml_combineconstraints", new MWArray[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input Interface to the
    /// ml_combineconstraints M-function.
    /// </summary>
    /// <param name="cons_A">Array of undefined type</param>
    /// <returns>Array of length 1 containing 
    /// Array of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray ml_combineconstraints(MWArray cons_A)
    {
      // This is a one-input call that passes only cons_A and returns the first output.
      return mcr.EvaluateFunction("ml_combineconstraints", cons_A);
    }

    /// <summary>
    /// Provides a single output, 2-input Interface to the
    /// ml_combineconstraints M-function.
    /// </summary>
    /// <param name="cons_A">Array of undefined type</param>
    /// <param name="cons_b">Array of undefined type</param>
    /// <returns>Array of length 1 containing 
    /// Array of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray ml_combineconstraints(MWArray cons_A, MWArray cons_b)
    {
      // This is a two-input call. cons_b follows cons_A by position.
      return mcr.EvaluateFunction("ml_combineconstraints", cons_A, cons_b);
    }

    /// <summary>
    /// Provides a single output, 3-input Interface to the
    /// ml_combineconstraints M-function.
    /// </summary>
    /// <param name="cons_A">Array of undefined type</param>
    /// <param name="cons_b">Array of undefined type</param>
    /// <param name="Aeq">Array of undefined type</param>
    /// <returns>Array of length 1 containing 
    /// Array of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray ml_combineconstraints(MWArray cons_A, MWArray cons_b, MWArray Aeq)
    {
      // This is a three-input call. Aeq is passed third.
      return mcr.EvaluateFunction("ml_combineconstraints", cons_A, cons_b, Aeq);
    }

    /// <summary>
    /// Provides a single output, 4-input Interface to the
    /// ml_combineconstraints M-function.
    /// </summary>
    /// <param name="cons_A">Array of undefined type</param>
    /// <param name="cons_b">Array of undefined type</param>
    /// <param name="Aeq">Array of undefined type</param>
    /// <param name="beq">Array of undefined type</param>
    /// <returns>Array of length 1 containing 
    /// Array of undefined type.</returns>
    ///<remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray ml_combineconstraints(MWArray cons_A, MWArray cons_b, MWArray Aeq, MWArray beq)
    {
      // This is the full four-input call with cons_A, cons_b, Aeq and beq in that order. Only the
      // first output is returned.
      return mcr.EvaluateFunction("ml_combineconstraints", cons_A, cons_b, Aeq, beq);
    }

    /// <summary>
    /// Provides the standard 0-input Interface to the ml_combineconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>                        
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.
    /// </returns> 
    /// <remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray[] ml_combineconstraints(int numArgsOut)
    {
      // This is a zero-input call that returns numArgsOut results in the order the M-function
      // produces them.
      return mcr.EvaluateFunction(numArgsOut, "ml_combineconstraints", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Interface to the ml_combineconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>                        
    /// <param name="cons_A">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.
    /// </returns> 
    /// <remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray[] ml_combineconstraints(int numArgsOut, MWArray cons_A)
    {
      // This is a one-input call returning numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_combineconstraints", cons_A);
    }

    /// <summary>
    /// Provides the standard 2-input Interface to the ml_combineconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>                        
    /// <param name="cons_A">Array of undefined type</param>
    /// <param name="cons_b">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.
    /// </returns> 
    /// <remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray[] ml_combineconstraints(int numArgsOut, MWArray cons_A, MWArray cons_b)
    {
      // This is a two-input call returning numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_combineconstraints", cons_A, cons_b);
    }

    /// <summary>
    /// Provides the standard 3-input Interface to the ml_combineconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>                        
    /// <param name="cons_A">Array of undefined type</param>
    /// <param name="cons_b">Array of undefined type</param>
    /// <param name="Aeq">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.
    /// </returns> 
    /// <remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray[] ml_combineconstraints(int numArgsOut, MWArray cons_A, MWArray cons_b, 
                                           MWArray Aeq)
    {
      // This is a three-input call returning numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_combineconstraints", cons_A, cons_b, Aeq);
    }

    /// <summary>
    /// Provides the standard 4-input Interface to the ml_combineconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>                        
    /// <param name="cons_A">Array of undefined type</param>
    /// <param name="cons_b">Array of undefined type</param>
    /// <param name="Aeq">Array of undefined type</param>
    /// <param name="beq">Array of undefined type</param>
    /// <returns>An Array of length "numArgsOut" containing 
    /// Arrays of undefined type.
    /// </returns> 
    /// <remarks>
    /// <para>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</para>
    /// </remarks>
    public MWArray[] ml_combineconstraints(int numArgsOut, MWArray cons_A, MWArray cons_b, 
                                           MWArray Aeq, MWArray beq)
    {
      // This is a four-input call returning numArgsOut results, in the order the M-function
      // produces them.
      return mcr.EvaluateFunction(numArgsOut, "ml_combineconstraints", cons_A, cons_b, Aeq, beq);
    }

    /// <summary>
    /// Provides an interface for the ml_combineconstraints function in which the input and/or 
    /// output arguments are specified using an array of MWArray instances. This function will
    /// allocate memory for output arguments that are not specified by the user.
    /// </summary>
    /// <param name="numArgsOut">The number of expected output arguments. If 'numArgsOut' is less than the number of actual output arguments, the additional arguments returned by the MATLAB function will be ignored. If 'numArgsOut' is greater than the number of actual output arguments, only the actual number of output arguments are returned.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    /// <remarks>M-Documentation:
    /// <b>ml_combineconstraints(cons_A,cons_b,Aeq.beq)</b> takes a specified set of constraints
    /// and combines them into a single function of inputs and outputs.</remarks>
    public void ml_combineconstraints(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This uses the same array-based form as the other two functions, with argsOut passed by
      // reference for the runtime to fill. The number of elements in argsIn becomes the input
      // count the M-function sees. An argsIn of length 2 therefore reaches ml_combineconstraints
      // as a two-input call, just like the 2-input overload.
      mcr.EvaluateFunction("ml_combineconstraints", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides the standard 15-input Interface to the ml_cmoptimizemultistart M-function.
    /// </summary>
    /// <remarks>
    /// MATLAB Documentation:  <b>ml_cmOptimizeMultistart(exp_mean,risk,correlation,wCurrent,wBench1,TC,aversion
    /// ,te_aversion1,constraints,lb,ub,Ratio_A,Ratio_b,maxTurnover,numStartingPoints)</b> 
    /// <para>
    /// returns a certain number of optimal portfolios for a given set of assets using MultiStart. 
    /// </para>
    /// </remarks>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="exp_mean">The input argument.</param>
    /// <param name="risk">The input argument.</param>
    /// <param name="correlation">The input argument.</param>
    /// <param name="wCurrent">The input argument.</param>
    /// <param name="wBench1">The input argument.</param>
    /// <param name="TC">The input argument.</param>
    /// <param name="aversion">The input argument.</param>
    /// <param name="te_aversion1">The input argument.</param>
    /// <param name="constraints">The input argument.</param>
    /// <param name="lb">The input argument.</param>
    /// <param name="ub">The input argument.</param>
    /// <param name="Ratio_A">The input argument.</param>
    /// <param name="Ratio_b">The input argument.</param>
    /// <param name="maxTurnover">The input argument.</param>
    /// <param name="numStartingPoints">The input argument.</param>
    /// <returns>An Array of length "nargout" containing the output arrays</returns>
    ///
    public MWArray[] ml_cmoptimizemultistart(int numArgsOut, MWArray exp_mean, MWArray risk, 
                                             MWArray correlation, MWArray wCurrent, MWArray wBench1, 
                                             MWArray TC, MWArray aversion, MWArray te_aversion1, 
                                             MWArray constraints, MWArray lb, MWArray ub, 
                                             MWArray Ratio_A, MWArray Ratio_b, MWArray maxTurnover, 
                                             MWArray numStartingPoints)
    {
      // All fifteen inputs are passed by position. Swapping two arguments of the same MWArray type
      // compiles without complaint but gives the M-function the wrong data. numArgsOut asks the
      // runtime for that many results in the returned array.
      return mcr.EvaluateFunction(numArgsOut, "ml_cmoptimizemultistart", exp_mean, risk, correlation, 
                                  wCurrent, wBench1, TC, aversion, te_aversion1, constraints, lb, ub, 
                                  Ratio_A, Ratio_b, maxTurnover, numStartingPoints);
    }

    /// <summary>
    /// Provides an interface for the ml_cmoptimizemultistart function in which the input and/or 
    /// output arguments are specified using an array of MWArray instances.
    /// </summary>
    /// <param name="numArgsOut">Number of output arguments</param>                        
    /// <param name="argsOut">Array of MWArray output arguments</param>                        
    /// <param name="argsIn">Array of MWArray input arguments</param>                        
    /// <remarks> MATLAB Documentation:  <b>ml_cmOptimizeMultistart(exp_mean,risk,correlation,wCurrent
    /// ,wBench1,TC,aversion,te_aversion1,constraints,lb,ub,Ratio_A,Ratio_b,maxTurnover
    /// ,numStartingPoints)</b> 
    /// <para>
    /// returns a certain number of optimal portfolios for a given set of assets using MultiStart. 
    /// </para>
    /// </remarks>
    public void ml_cmoptimizemultistart(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // This array-based overload is the only way to call ml_cmoptimizemultistart with fewer than
      // its fifteen inputs, because the typed overload requires every argument. argsIn is
      // forwarded as given, so its length and order must follow the M-function's own list of
      // inputs. That list runs exp_mean, risk, correlation, wCurrent, wBench1, TC, aversion,
      // te_aversion1, constraints, lb, ub, Ratio_A, Ratio_b, maxTurnover, numStartingPoints.
      mcr.EvaluateFunction("ml_cmoptimizemultistart", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input Interface to the
    /// ml_componentvalueatrisk M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentvalueatrisk()
    {
      // The empty array gives a zero-input call to ml_componentvalueatrisk, and only its first
      // output is returned. The string must match the exported name exactly.
      return mcr.EvaluateFunction("ml_componentvalueatrisk", new MWArray[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input Interface to the
    /// ml_componentvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentvalueatrisk(MWArray PortfolioValue)
    {
      // This is a one-input call to ml_componentvalueatrisk. The M-function sees one input and
      // must handle the rest being absent.
      return mcr.EvaluateFunction("ml_componentvalueatrisk", PortfolioValue);
    }

    /// <summary>
    /// Provides a single output, 2-input Interface to the
    /// ml_componentvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns)
    {
      // This is a two-input call, matched by position.
      return mcr.EvaluateFunction("ml_componentvalueatrisk", PortfolioValue, PeriodicReturns);
    }

    /// <summary>
    /// Provides a single output, 3-input Interface to the
    /// ml_componentvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                           MWArray PeriodicRisks)
    {
      // This is a three-input call, matched by position.
      return mcr.EvaluateFunction("ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, 
                                  PeriodicRisks);
    }

    /// <summary>
    /// Provides a single output, 4-input Interface to the
    /// ml_componentvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                           MWArray PeriodicRisks, MWArray Correlation)
    {
      // This is a four-input call with Correlation fourth.
      return mcr.EvaluateFunction("ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, 
                                  PeriodicRisks, Correlation);
    }

    /// <summary>
    /// Provides a single output, 5-input Interface to the
    /// ml_componentvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                           MWArray PeriodicRisks, MWArray Correlation, 
                                           MWArray Weights)
    {
      // This is a five-input call with Weights fifth.
      return mcr.EvaluateFunction("ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, 
                                  PeriodicRisks, Correlation, Weights);
    }

    /// <summary>
    /// Provides a single output, 6-input Interface to the
    /// ml_componentvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <param name="Horizon">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                           MWArray PeriodicRisks, MWArray Correlation, 
                                           MWArray Weights, MWArray Horizon)
    {
      // This is a six-input call with Horizon sixth.
      return mcr.EvaluateFunction("ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, 
                                  PeriodicRisks, Correlation, Weights, Horizon);
    }

    /// <summary>
    /// Provides a single output, 7-input Interface to the
    /// ml_componentvalueatrisk M-function.
    /// </summary>
    /// <param name="PortfolioValue">Array of undefined type</param>
    /// <param name="PeriodicReturns">Array of undefined type</param>
    /// <param name="PeriodicRisks">Array of undefined type</param>
    /// <param name="Correlation">Array of undefined type</param>
    /// <param name="Weights">Array of undefined type</param>
    /// <param name="Horizon">Array of undefined type</param>
    /// <param name="VaRLevel">Array of undefined type</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_componentvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, 
                                           MWArray PeriodicRisks, MWArray Correlation, 
                                           MWArray Weights, MWArray Horizon, MWArray VaRLevel)
    {
      // This is the full seven-input call for ml_componentvalueatrisk, which takes no is_normal
      // input. Only the first output is returned.
      return mcr.EvaluateFunction("ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, 
                                  PeriodicRisks, Correlation, Weights, Horizon, VaRLevel);
    }
    #endregion Methods
  }
}
