#pragma warning disable 1591

namespace MatlabCalculator
{
  using System;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  /// <summary>
  /// MATLABFunctions - A class for encapsulating MATLAB functions into the .NET Framework.
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// ml_optimize - Compute the optimal portfolio weights.
    ///  <para>
    /// Matlab Calculator portfolio optimization function. Compute the optimal
    /// portfolio weights. Finding optimal weights is one of the most important
    /// aspects of the optimization process.  You can find the optimal portfolio
    /// weights by maximizing portfolio return subject to volatility risk and TE
    /// constraints.
    /// </para>
    /// <para>
    /// Note: By convention, Matlab Calculator portfolio optimization functions handle
    /// benchmarks stored as a column vectors of benchmark weights.
    /// </para>
    /// <para>
    ///  When using these functions to seed the optimization process, consider your
    /// choice of a seeding portfolio with respect to whether it is feasible,
    /// whether it is close to the optimal and whether there is any additional
    /// economic intuition in the choice of such a portfolio. Normally, we use a
    /// benchmark portfolio as an input.
    /// </para>
    /// <para>
    /// Optimal weights may take a negative value where the investor adopts short
    /// sale financial transaction. In such a case, a portfolio can have negative
    /// value investment to a financial asset. This means that, the investor
    /// creates a loan by selling the production of other firms. This transaction
    /// complicates the optimization problem. Hence, we utilize the lower bound
    /// constraints in order to check weights which could be negative. Indeed, the
    /// resulting optimal weights are in inclusion of the (0  1000) interval. Our
    /// model neither allows the investment to exceed 10 times the total value of
    /// the financial assets in the portfolio, nor does it allow the negative
    /// investment in the assets of the portfolio to exceed -10 times the total
    /// value of the financial assets in the portfolio. This constraint prevents the
    /// transactions for negative weights which exceed -10 times the total value of
    /// financial assets at hand and the transaction for positive weights which
    /// exceed 10 times the total value of financial assets at hand.
    /// </para>
    /// <para>
    /// Note. The Optimization and  Aversion parameters that follow compute the
    /// efficient frontier when considered over a range of values. By default, each
    /// parameter is a scalar.
    /// </para>
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="exp_mean"> Expected return</param>
    /// <param name="risk"> Protfolio risk</param>
    /// <returns>An array of length "numArgsOut" of  Optimal portfolio weights.</returns>
    ///
    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean)
    {
      // Every overload sends its inputs by position, and the routine receives only as many inputs
      // as are passed here. A shorter overload therefore leaves the trailing inputs for the
      // routine itself to handle. numArgsOut sets how many outputs are asked for and how long the
      // returned array is.
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean);
    }
    
    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk);
    }
    
    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation);
    }

    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent);
    }

    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1)
    {
      // wBench1 is the first benchmark and, by the convention noted above, a column vector of
      // weights. It must come before wBench2 because the position is what tells the two benchmarks
      // apart.
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1);
    }

    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2);
    }

    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2, MWArray TC)
    {
      // TC follows the two benchmarks. Callers who want transaction costs must therefore also
      // supply wCurrent and both benchmarks, even if those only repeat values the routine would
      // otherwise choose.
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2, TC);
    }

    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2, MWArray TC, MWArray aversion)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2, TC, 
                           aversion);
    }

    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2, MWArray TC, MWArray aversion, 
                       MWArray te_aversion1)
    {
      // te_aversion1 and te_aversion2 pair with wBench1 and wBench2 by position, so their order
      // must match the order of the benchmarks.
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2, TC, 
                           aversion, te_aversion1);
    }
    
    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2, MWArray TC, MWArray aversion, 
                       MWArray te_aversion1, MWArray te_aversion2)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2, TC, 
                           aversion, te_aversion1, te_aversion2);
    }

    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2, MWArray TC, MWArray aversion, 
                       MWArray te_aversion1, MWArray te_aversion2, MWArray 
                       constraints)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2, TC, 
                           aversion, te_aversion1, te_aversion2, constraints);
    }
    
    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2, MWArray TC, MWArray aversion, 
                       MWArray te_aversion1, MWArray te_aversion2, MWArray 
                       constraints, MWArray nonlincons)
    {
      // nonlincons comes right after constraints. Both are passed to the routine as they are, with
      // no conversion.
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2, TC, 
                           aversion, te_aversion1, te_aversion2, constraints, 
                           nonlincons);
    }
    
    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2, MWArray TC, MWArray aversion, 
                       MWArray te_aversion1, MWArray te_aversion2, MWArray 
                       constraints, MWArray nonlincons, MWArray lb)
    {
      // lb can be supplied without ub, but not the other way round. Supplying ub requires every
      // earlier input, including lb.
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2, TC, 
                           aversion, te_aversion1, te_aversion2, constraints, 
                           nonlincons, lb);
    }

    public MWArray[] ml_optimize(int numArgsOut, MWArray exp_mean, MWArray 
                       risk, MWArray correlation, MWArray wCurrent, MWArray 
                       wBench1, MWArray wBench2, MWArray TC, MWArray aversion, 
                       MWArray te_aversion1, MWArray te_aversion2, MWArray 
                       constraints, MWArray nonlincons, MWArray lb, MWArray ub)
    {
      // This is the longest form, with fifteen inputs in fixed order. Arguments go by position, so
      // swapping two MWArray values of the same shape still compiles and runs but gives the
      // routine the wrong input. For example, passing lb where ub belongs silently swaps the
      // bounds.
      return mcr.EvaluateFunction(numArgsOut, "ml_optimize", exp_mean, risk, 
                           correlation, wCurrent, wBench1, wBench2, TC, 
                           aversion, te_aversion1, te_aversion2, constraints, 
                           nonlincons, lb, ub);
    }

    public void ml_optimize(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                      argsIn)
    {
      // The caller must size argsOut and fill argsIn in the routine's own parameter order, because
      // nothing here checks the count or the order. The runtime writes up to numArgsOut results
      // into argsOut, so that array is the only place the outputs appear.
      mcr.EvaluateFunction("ml_optimize", numArgsOut, ref argsOut, argsIn);
    }
    
    public MWArray ml_outlierdistance()
    {
      // The empty array calls the routine with no inputs at all. This overload asks for a single
      // output and returns it directly, not wrapped in an array.
      return mcr.EvaluateFunction("ml_outlierdistance", new MWArray[]{});
    }

    public MWArray ml_outlierdistance(MWArray Returns)
    {
      // The single-result forms return only the first output. Use an overload that takes
      // numArgsOut to get the factor and stock-specific parts as well.
      return mcr.EvaluateFunction("ml_outlierdistance", Returns);
    }

    public MWArray ml_outlierdistance(MWArray Returns, MWArray TestPeriod)
    {
      return mcr.EvaluateFunction("ml_outlierdistance", Returns, TestPeriod);
    }

    public MWArray ml_outlierdistance(MWArray Returns, MWArray TestPeriod, 
                            MWArray isReturnEndValue)
    {
      return mcr.EvaluateFunction("ml_outlierdistance", Returns, TestPeriod, 
                           isReturnEndValue);
    }

    public MWArray ml_outlierdistance(MWArray Returns, MWArray TestPeriod, 
                            MWArray isReturnEndValue, MWArray Weights)
    {
      // Weights may hold more than one portfolio, and the structures returned have one column per
      // portfolio.
      return mcr.EvaluateFunction("ml_outlierdistance", Returns, TestPeriod, 
                           isReturnEndValue, Weights);
    }

    public MWArray ml_outlierdistance(MWArray Returns, MWArray TestPeriod, 
                            MWArray isReturnEndValue, MWArray Weights, 
                            MWArray isNormalized)
    {
      return mcr.EvaluateFunction("ml_outlierdistance", Returns, TestPeriod, 
                           isReturnEndValue, Weights, isNormalized);
    }
    
    /// <summary>
    /// ml_outlierdistance - Compute the outlier distance of the last observation.
    ///  <para>
    /// Matlab Calculator risk attribution function. Compute and decompose the outlier
    /// distance for the last period in a stream of returns, given one or more
    /// portfolios. The outlier distance quantifies the magnitude of returns in the
    /// outliers or in the tail of the distribution of returns. The outlier
    /// distance maintains the same properties as the multivariate distance: its
    /// units are in sigma; it is scale, i.e., unit of measure, independent; and it
    /// has the same expectation for portfolios with the same expected distance.
    /// </para>
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="Returns"> The stream of asset returns. </param>
    /// <param name="TestPeriod"> The length in periods of the outlier testing window. </param>
    /// <param name="isReturnEndValue"> Flag to indicate whether Returns are geometric (i.e. end value ratios). </param>
    /// <param name="Weights"> The weight, or list of weights, whose risk is to be decomposed. </param>
    /// <param name="isNormalized"> Flag to indicate if weights already are normalized. </param>
    /// <returns>An array of length "numArgsOut" of  Actual outlier distance, factor outlier distance, and stock specific outlier distance, as structures of column vectors, one for each portfolio.</returns>
    ///
    public MWArray[] ml_outlierdistance(int numArgsOut)
    {
      // Asking for more outputs than the routine defines fails inside the runtime, not here. A
      // numArgsOut of zero or one still returns an array.
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierdistance", new MWArray[]{});
    }
    
    public MWArray[] ml_outlierdistance(int numArgsOut, MWArray Returns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierdistance", Returns);
    }
    
    public MWArray[] ml_outlierdistance(int numArgsOut, MWArray Returns, 
                              MWArray TestPeriod)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierdistance", Returns, 
                           TestPeriod);
    }
    
    public MWArray[] ml_outlierdistance(int numArgsOut, MWArray Returns, 
                              MWArray TestPeriod, MWArray isReturnEndValue)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierdistance", Returns, 
                           TestPeriod, isReturnEndValue);
    }
    
    public MWArray[] ml_outlierdistance(int numArgsOut, MWArray Returns, 
                              MWArray TestPeriod, MWArray isReturnEndValue, 
                              MWArray Weights)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierdistance", Returns, 
                           TestPeriod, isReturnEndValue, Weights);
    }
    
    public MWArray[] ml_outlierdistance(int numArgsOut, MWArray Returns, 
                              MWArray TestPeriod, MWArray isReturnEndValue, 
                              MWArray Weights, MWArray isNormalized)
    {
      // isNormalized is passed as the last input and is used only with the given Weights.
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierdistance", Returns, 
                           TestPeriod, isReturnEndValue, Weights, isNormalized);
    }
    
    public void ml_outlierdistance(int numArgsOut, ref MWArray[] argsOut, 
                         MWArray[] argsIn)
    {
      // Like the ml_optimize array form, this passes argsIn through unchanged. The order Returns,
      // TestPeriod, isReturnEndValue, Weights, isNormalized is the caller's job, since a slip here
      // reaches the routine as a wrong value rather than a compile error.
      mcr.EvaluateFunction("ml_outlierdistance", numArgsOut, ref argsOut, 
                    argsIn);
    }
    
    public MWArray ml_outlierrisk()
    {
      return mcr.EvaluateFunction("ml_outlierrisk", new MWArray[]{});
    }

    public MWArray ml_outlierrisk(MWArray returns)
    {
      // This passes returns and nothing else, so the routine receives exactly one input and sets
      // threshold, q and frequency itself.
      return mcr.EvaluateFunction("ml_outlierrisk", returns);
    }

    public MWArray ml_outlierrisk(MWArray returns, MWArray threshold)
    {
      return mcr.EvaluateFunction("ml_outlierrisk", returns, threshold);
    }

    public MWArray ml_outlierrisk(MWArray returns, MWArray threshold, 
                        MWArray q)
    {
      return mcr.EvaluateFunction("ml_outlierrisk", returns, threshold, q);
    }

    public MWArray ml_outlierrisk(MWArray returns, MWArray threshold, 
                        MWArray q, MWArray frequency)
    {
      return mcr.EvaluateFunction("ml_outlierrisk", returns, threshold, q, 
                           frequency);
    }

    public MWArray ml_outlierrisk(MWArray returns, MWArray threshold, 
                        MWArray q, MWArray frequency, MWArray ref_indicator)
    {
      // ref_indicator exists only in this single-output form. A caller who needs both contribution
      // results and ref_indicator has no multi-output overload that takes it.
      return mcr.EvaluateFunction("ml_outlierrisk", returns, threshold, q, 
                           frequency, ref_indicator);
    }

    /// <summary>
    /// ml_outlierrisk - Compute the contribution and percentage contribution to outlier distance.
    ///  <para>
    /// Matlab Calculator risk attribution function. Compute the contribution (COD) and
    /// percentage contribution to outlier distance (POD) of portfolio assets. The
    /// outlier distance quantifies the magnitude of returns in the tails, or
    /// outliers, of the distribution of returns. The outlier distance maintains
    /// the same properties as the multivariate distance: its units are in sigma;
    /// it is scale, that is, unit of measure, independent; and it is the same
    /// expectation for portfolios with the same expected distance. COD decomposes
    /// a portfolio's total outlier distance to the portfolio assets and the POD
    /// expresses the COD as a percentage of the total.
    /// </para>
    /// <para>
    /// Note: By convention, Matlab Calculator risk attribution functions handle stream
    /// of returns as a  K-by-m matrix. The first dimension K is the number of
    /// observations and the second dimension m is the number of assets.
    /// </para>
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="returns"> The returns streams of the assets </param>
    /// <param name="threshold"> Vector indicating the return level below which returns become outliers </param>
    /// <param name="q"> Parameter that adjusts the exponent for returns below the threshold level. (Larger q gives greater weighting to outliers.) </param>
    /// <param name="frequency"> Observation frequency of the returns </param>
    /// <returns>An array of length "numArgsOut" of the contribution and percentage contribution to outlier distance.</returns>
    public MWArray[] ml_outlierrisk(int numArgsOut)
    {
      // This form passes no inputs and asks for numArgsOut results. For example, 2 returns the
      // contribution together with the percentage contribution.
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierrisk", new MWArray[]{});
    }
    
    public MWArray[] ml_outlierrisk(int numArgsOut, MWArray returns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierrisk", returns);
    }
    
    public MWArray[] ml_outlierrisk(int numArgsOut, MWArray returns, 
                          MWArray threshold)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierrisk", returns, 
                           threshold);
    }
    
    public MWArray[] ml_outlierrisk(int numArgsOut, MWArray returns, 
                          MWArray threshold, MWArray q)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierrisk", returns, 
                           threshold, q);
    }
    
    public MWArray[] ml_outlierrisk(int numArgsOut, MWArray returns, 
                          MWArray threshold, MWArray q, MWArray frequency)
    {
      // The inputs must stay in the order returns, threshold, q, frequency. Per the notes above,
      // returns is K-by-m, with observations in rows and assets in columns.
      return mcr.EvaluateFunction(numArgsOut, "ml_outlierrisk", returns, 
                           threshold, q, frequency);
    }

    #endregion Methods
  }
}
