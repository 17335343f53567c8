using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the MATLAB functions contained in the files:
  /// <newpara></newpara>
  /// ml_garch.m
  /// ml_generateDateVector.m
  /// ml_genericfunction.m
  /// ml_geometric2arithmeticreturns.m
  /// ml_geometricreturns.m
  /// ml_highermoments.m
  /// ml_histogram.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// This function computes a variety of parameter estimates and test statistics for ARCH and GARCH models. This is a general class of models which subsumes the ARCH model
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_garch(int numArgsOut, MWArray returns, MWArray P)
    {
      // The number of inputs given here decides which MATLAB parameters are set. This call passes
      // only returns and P, so Q is left out, and the MATLAB function handles that case.
      return mcr.EvaluateFunction(numArgsOut, "ml_garch", returns, P);
    }


    /// <summary>
    /// This function computes a variety of parameter estimates and test statistics for ARCH and GARCH models. This is a general class of models which subsumes the ARCH model
    /// </summary>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_garch(int numArgsOut, MWArray returns, MWArray P, 
                              MWArray Q)
    {
      // Q is passed as the third input. Its position, after returns and P, is what binds it to the
      // MATLAB parameter.
      return mcr.EvaluateFunction(numArgsOut, "ml_garch", returns, P, Q);
    }


    /// <summary>
    /// Provides an Interface to the ml_garch MATLAB function in which the input and output arguments are given as arrays of MWArrays.
    /// </summary>
    /// <remarks>
    /// This function computes a variety of parameter estimates and test statistics for ARCH and GARCH models. This is a general class of models which subsumes the ARCH model
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Receives the output arguments.</param>
    /// <param name="argsIn">The input arguments.</param>
    public void ml_garch(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // In this array form the output count comes after the function name, and results are written
      // into argsOut by reference rather than returned. Callers should pass numArgsOut consistent
      // with the outputs they read from argsOut.
      mcr.EvaluateFunction("ml_garch", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_generateDateVector()
    {
      // An empty array is passed so the MATLAB function runs with no inputs. Any defaults it
      // applies come from the MATLAB side.
      return mcr.EvaluateFunction("ml_generateDateVector", new MWArray[]{});
    }


    /// <summary>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </summary>
    /// <param name="StartDate">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_generateDateVector(MWArray StartDate)
    {
      // The single-output form returns only the first MATLAB output. The other outputs named in
      // the summary need the numArgsOut overloads.
      return mcr.EvaluateFunction("ml_generateDateVector", StartDate);
    }


    /// <summary>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </summary>
    /// <param name="StartDate">Input argument #1</param>
    /// <param name="Frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_generateDateVector(MWArray StartDate, MWArray Frequency)
    {
      // Frequency must come second. Swapping it with StartDate would silently bind each value to
      // the wrong parameter.
      return mcr.EvaluateFunction("ml_generateDateVector", StartDate, Frequency);
    }


    /// <summary>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </summary>
    /// <param name="StartDate">Input argument #1</param>
    /// <param name="Frequency">Input argument #2</param>
    /// <param name="NumDataPoints">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_generateDateVector(MWArray StartDate, MWArray Frequency, 
                                         MWArray NumDataPoints)
    {
      // All three date parameters are passed in their MATLAB order. This is the fullest typed form
      // for this function.
      return mcr.EvaluateFunction("ml_generateDateVector", StartDate, Frequency, NumDataPoints);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_generateDateVector MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_generateDateVector(int numArgsOut)
    {
      // An empty input array with an explicit output count lets callers get more than the first
      // output without passing any inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_generateDateVector", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_generateDateVector MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="StartDate">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_generateDateVector(int numArgsOut, MWArray StartDate)
    {
      // The returned array has numArgsOut entries, in MATLAB output order.
      return mcr.EvaluateFunction(numArgsOut, "ml_generateDateVector", StartDate);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_generateDateVector MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="StartDate">Input argument #1</param>
    /// <param name="Frequency">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_generateDateVector(int numArgsOut, MWArray StartDate, 
                                           MWArray Frequency)
    {
      // Inputs go in the order StartDate, then Frequency. The output count only affects how many
      // results come back.
      return mcr.EvaluateFunction(numArgsOut, "ml_generateDateVector", StartDate, Frequency);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_generateDateVector MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="StartDate">Input argument #1</param>
    /// <param name="Frequency">Input argument #2</param>
    /// <param name="NumDataPoints">Input argument #3</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_generateDateVector(int numArgsOut, MWArray StartDate, 
                                           MWArray Frequency, MWArray 
                                           NumDataPoints)
    {
      // This is the fullest typed multi-output form. Inputs are in MATLAB parameter order.
      return mcr.EvaluateFunction(numArgsOut, "ml_generateDateVector", StartDate, Frequency, NumDataPoints);
    }


    /// <summary>
    /// Provides an Interface to the ml_generateDateVector MATLAB function in which the input and output arguments are given as arrays of MWArrays.
    /// </summary>
    /// <remarks>
    /// This function generates a sequence of regularly spaced dates up to the specified amounts It assumes the spacing is daily The function outputs both the excel numeric dates and then character dates
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Receives the output arguments.</param>
    /// <param name="argsIn">The input arguments.</param>
    public void ml_generateDateVector(int numArgsOut, ref MWArray[] argsOut, 
                                      MWArray[] argsIn)
    {
      // This is the array form: inputs come from argsIn in order, and outputs are written back
      // into argsOut through the ref parameter. The order of elements in argsIn must match the
      // MATLAB parameter order (StartDate, Frequency, NumDataPoints).
      mcr.EvaluateFunction("ml_generateDateVector", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This function does calculates very flexible function handles Use isjava or similar for specific options get a listing For example you could define c = {0.5;0.4} d = {0.1} then define my.handle inline('c{1}.*x.^2 + C{2}*x + d') h = my.handle([1 2]) h =函目 1 h =函目 1 7.9000
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_genericfunction()
    {
      // With no inputs, functionNameStr is not passed at all. Whatever MATLAB does in that case is
      // decided on its side.
      return mcr.EvaluateFunction("ml_genericfunction", new MWArray[]{});
    }


    /// <summary>
    /// This function does calculates very flexible function handles Use isjava or similar for specific options get a listing For example you could define c = {0.5;0.4} d = {0.1} then define my.handle inline('c{1}.*x.^2 + C{2}*x + d') h = my.handle([1 2]) h =函目 1 h =函目 1 7.9000
    /// </summary>
    /// <param name="functionNameStr">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_genericfunction(MWArray functionNameStr)
    {
      // Only the name is passed here. Use the params overload to add further arguments after it.
      return mcr.EvaluateFunction("ml_genericfunction", functionNameStr);
    }


    /// <summary>
    /// This function does calculates very flexible function handles Use isjava or similar for specific options get a listing For example you could define c = {0.5;0.4} d = {0.1} then define my.handle inline('c{1}.*x.^2 + C{2}*x + d') h = my.handle([1 2]) h =函目 1 h =函目 1 7.9000
    /// </summary>
    /// <param name="functionNameStr">Input argument #1</param>
    /// <param name="varargin">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_genericfunction(MWArray functionNameStr, params MWArray[] varargin)
    {
      // The MATLAB function takes functionNameStr first and then a variable list, so the arguments
      // are flattened into one array with the name at index 0. For example, with two extra
      // arguments the array has length 3: the name at 0 and the extras at 1 and 2.
      MWArray[] args = new MWArray[1 + varargin.Length];
      // Slot 0 must hold the function name. Moving it would shift every varargin entry by one
      // position in what the MATLAB side receives.
      args[0] = functionNameStr;
      // The copy starts at index 1 so it does not overwrite the name. If varargin is empty,
      // nothing is copied and only the name is passed. The array holds the same MWArray
      // references, not copies of the data. A null varargin throws at the Length read above,
      // before any call is made.
      varargin.CopyTo(args, 1);
      // The flattened array is passed as the argument list, so MATLAB sees functionNameStr
      // followed by each varargin element as separate inputs, not one nested array.
      return mcr.EvaluateFunction("ml_genericfunction", args);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_genericfunction MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function does calculates very flexible function handles Use isjava or similar for specific options get a listing For example you could define c = {0.5;0.4} d = {0.1} then define my.handle inline('c{1}.*x.^2 + C{2}*x + d') h = my.handle([1 2]) h =函目 1 h =函目 1 7.9000
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_genericfunction(int numArgsOut)
    {
      // There are no inputs, and an explicit output count is given.
      return mcr.EvaluateFunction(numArgsOut, "ml_genericfunction", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_genericfunction MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function does calculates very flexible function handles Use isjava or similar for specific options get a listing For example you could define c = {0.5;0.4} d = {0.1} then define my.handle inline('c{1}.*x.^2 + C{2}*x + d') h = my.handle([1 2]) h =函目 1 h =函目 1 7.9000
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="functionNameStr">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_genericfunction(int numArgsOut, MWArray functionNameStr)
    {
      // Only the name is passed, and numArgsOut results are returned in MATLAB output order.
      return mcr.EvaluateFunction(numArgsOut, "ml_genericfunction", functionNameStr);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_genericfunction MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function does calculates very flexible function handles Use isjava or similar for specific options get a listing For example you could define c = {0.5;0.4} d = {0.1} then define my.handle inline('c{1}.*x.^2 + C{2}*x + d') h = my.handle([1 2]) h =函目 1 h =函目 1 7.9000
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="functionNameStr">Input argument #1</param>
    /// <param name="varargin">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_genericfunction(int numArgsOut, MWArray functionNameStr, 
                                        params MWArray[] varargin)
    {
      // This is the same flattening as the single-output form, but the output count goes first.
      // The name sits at index 0 and the extras follow it, so the array length is always
      // varargin.Length plus 1.
      MWArray[] args = new MWArray[1 + varargin.Length];
      // The name must stay first. The MATLAB side receives the arguments in array order.
      args[0] = functionNameStr;
      // The copy starts at index 1 to keep the name. An empty varargin leaves just the one-element
      // array holding the name.
      varargin.CopyTo(args, 1);
      // numArgsOut comes before the function name in this overload. That is what separates it from
      // the single-output call above, which returns only the first output.
      return mcr.EvaluateFunction(numArgsOut, "ml_genericfunction", args);
    }


    /// <summary>
    /// Provides an Interface to the ml_genericfunction MATLAB function in which the input and output arguments are given as arrays of MWArrays.
    /// </summary>
    /// <remarks>
    /// This function does calculates very flexible function handles Use isjava or similar for specific options get a listing For example you could define c = {0.5;0.4} d = {0.1} then define my.handle inline('c{1}.*x.^2 + C{2}*x + d') h = my.handle([1 2]) h =函目 1 h =函目 1 7.9000
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Receives the output arguments.</param>
    /// <param name="argsIn">The input arguments.</param>
    public void ml_genericfunction(int numArgsOut, ref MWArray[] argsOut, 
                                   MWArray[] argsIn)
    {
      // This is the array form with no flattening step. The caller must already place the function
      // name at argsIn[0], followed by any further arguments, to match the other overloads.
      mcr.EvaluateFunction("ml_genericfunction", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This function converts geometric returns to to arithmetic returns The formula is r_A = (1+r_G)exp(0.5 risk) - 1 where r_A is arithmetic return and r_G is a geometric return
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_geometric2arithmeticreturns()
    {
      // There are no inputs, so GeometricReturns and Risk are both omitted.
      return mcr.EvaluateFunction("ml_geometric2arithmeticreturns", new MWArray[]{});
    }


    /// <summary>
    /// This function converts geometric returns to to arithmetic returns The formula is r_A = (1+r_G)exp(0.5 risk) - 1 where r_A is arithmetic return and r_G is a geometric return
    /// </summary>
    /// <param name="GeometricReturns">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_geometric2arithmeticreturns(MWArray GeometricReturns)
    {
      // Risk is omitted. Any value used for it is decided by the MATLAB function.
      return mcr.EvaluateFunction("ml_geometric2arithmeticreturns", GeometricReturns);
    }


    /// <summary>
    /// This function converts geometric returns to to arithmetic returns The formula is r_A = (1+r_G)exp(0.5 risk) - 1 where r_A is arithmetic return and r_G is a geometric return
    /// </summary>
    /// <param name="GeometricReturns">Input argument #1</param>
    /// <param name="Risk">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_geometric2arithmeticreturns(MWArray GeometricReturns, 
                                                  MWArray Risk)
    {
      // GeometricReturns must come before Risk. Both go through by position, not by name.
      return mcr.EvaluateFunction("ml_geometric2arithmeticreturns", GeometricReturns, 
                                  Risk);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_geometric2arithmeticreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function converts geometric returns to to arithmetic returns The formula is r_A = (1+r_G)exp(0.5 risk) - 1 where r_A is arithmetic return and r_G is a geometric return
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_geometric2arithmeticreturns(int numArgsOut)
    {
      // There are no inputs, and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_geometric2arithmeticreturns", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_geometric2arithmeticreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function converts geometric returns to to arithmetic returns The formula is r_A = (1+r_G)exp(0.5 risk) - 1 where r_A is arithmetic return and r_G is a geometric return
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="GeometricReturns">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_geometric2arithmeticreturns(int numArgsOut, MWArray 
                                                    GeometricReturns)
    {
      // Only GeometricReturns is passed. Risk is omitted.
      return mcr.EvaluateFunction(numArgsOut, "ml_geometric2arithmeticreturns", GeometricReturns);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_geometric2arithmeticreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function converts geometric returns to to arithmetic returns The formula is r_A = (1+r_G)exp(0.5 risk) - 1 where r_A is arithmetic return and r_G is a geometric return
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="GeometricReturns">Input argument #1</param>
    /// <param name="Risk">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_geometric2arithmeticreturns(int numArgsOut, MWArray 
                                                    GeometricReturns, MWArray Risk)
    {
      // Positional order is GeometricReturns, then Risk. The output count comes first in this
      // overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_geometric2arithmeticreturns", GeometricReturns, 
                                  Risk);
    }


    /// <summary>
    /// Provides an Interface to the ml_geometric2arithmeticreturns MATLAB function in which the input and output arguments are given as arrays of MWArrays.
    /// </summary>
    /// <remarks>
    /// This function converts geometric returns to to arithmetic returns The formula is r_A = (1+r_G)exp(0.5 risk) - 1 where r_A is arithmetic return and r_G is a geometric return
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Receives the output arguments.</param>
    /// <param name="argsIn">The input arguments.</param>
    public void ml_geometric2arithmeticreturns(int numArgsOut, ref MWArray[] 
                                               argsOut, MWArray[] argsIn)
    {
      // This is the array form. argsIn must list GeometricReturns before Risk, because position
      // decides which MATLAB parameter each value fills.
      mcr.EvaluateFunction("ml_geometric2arithmeticreturns", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This function computes geometric returns It accepts either an asset or matrix of returns
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_geometricreturns()
    {
      // There are no inputs.
      return mcr.EvaluateFunction("ml_geometricreturns", new MWArray[]{});
    }


    /// <summary>
    /// This function computes geometric returns It accepts either an asset or matrix of returns
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_geometricreturns(MWArray Returns)
    {
      // frequency is omitted here.
      return mcr.EvaluateFunction("ml_geometricreturns", Returns);
    }


    /// <summary>
    /// This function computes geometric returns It accepts either an asset or matrix of returns
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_geometricreturns(MWArray Returns, MWArray frequency)
    {
      // Returns must come before frequency.
      return mcr.EvaluateFunction("ml_geometricreturns", Returns, frequency);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_geometricreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes geometric returns It accepts either an asset or matrix of returns
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_geometricreturns(int numArgsOut)
    {
      // There are no inputs, and an explicit output count is given.
      return mcr.EvaluateFunction(numArgsOut, "ml_geometricreturns", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_geometricreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes geometric returns It accepts either an asset or matrix of returns
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_geometricreturns(int numArgsOut, MWArray Returns)
    {
      // Only Returns is passed, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_geometricreturns", Returns);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_geometricreturns MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes geometric returns It accepts either an asset or matrix of returns
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_geometricreturns(int numArgsOut, MWArray Returns, 
                                         MWArray frequency)
    {
      // Positional order is Returns, then frequency.
      return mcr.EvaluateFunction(numArgsOut, "ml_geometricreturns", Returns, frequency);
    }


    /// <summary>
    /// Provides an Interface to the ml_geometricreturns MATLAB function in which the input and output arguments are given as arrays of MWArrays.
    /// </summary>
    /// <remarks>
    /// This function computes geometric returns It accepts either an asset or matrix of returns
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Receives the output arguments.</param>
    /// <param name="argsIn">The input arguments.</param>
    public void ml_geometricreturns(int numArgsOut, ref MWArray[] argsOut, 
                                    MWArray[] argsIn)
    {
      // This is the array form. argsIn order must be Returns, then frequency. Results are
      // delivered through argsOut.
      mcr.EvaluateFunction("ml_geometricreturns", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_highermoments()
    {
      // There are no inputs.
      return mcr.EvaluateFunction("ml_highermoments", new MWArray[]{});
    }


    /// <summary>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_highermoments(MWArray returns)
    {
      // Only returns is passed. The six later parameters are omitted.
      return mcr.EvaluateFunction("ml_highermoments", returns);
    }


    /// <summary>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_highermoments(MWArray returns, MWArray frequency)
    {
      // The first two of the seven parameters are passed, in MATLAB order.
      return mcr.EvaluateFunction("ml_highermoments", returns, frequency);
    }


    /// <summary>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_highermoments(MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity)
    {
      // The first three parameters are passed. Each overload adds one trailing parameter, so a
      // middle one can't be skipped here; use the array form for that.
      return mcr.EvaluateFunction("ml_highermoments", returns, frequency, util_periodicity);
    }


    /// <summary>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_highermoments(MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity, MWArray exp_mean)
    {
      // The first four parameters are passed, in order.
      return mcr.EvaluateFunction("ml_highermoments", returns, frequency, util_periodicity, 
                                  exp_mean);
    }


    /// <summary>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_highermoments(MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity, MWArray exp_mean, 
                                    MWArray weights)
    {
      // The first five parameters are passed, with weights fifth.
      return mcr.EvaluateFunction("ml_highermoments", returns, frequency, util_periodicity, 
                                  exp_mean, weights);
    }


    /// <summary>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <param name="alpha">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_highermoments(MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity, MWArray exp_mean, 
                                    MWArray weights, MWArray alpha)
    {
      // The first six parameters are passed, with alpha sixth.
      return mcr.EvaluateFunction("ml_highermoments", returns, frequency, util_periodicity, 
                                  exp_mean, weights, alpha);
    }


    /// <summary>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <param name="alpha">Input argument #6</param>
    /// <param name="is_asset_level">Input argument #7</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_highermoments(MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity, MWArray exp_mean, 
                                    MWArray weights, MWArray alpha, 
                                    MWArray is_asset_level)
    {
      // All seven parameters are passed. This is the fullest typed single-output form.
      return mcr.EvaluateFunction("ml_highermoments", returns, frequency, util_periodicity, 
                                  exp_mean, weights, alpha, is_asset_level);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_highermoments MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_highermoments(int numArgsOut)
    {
      // There are no inputs, and numArgsOut outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_highermoments", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_highermoments MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_highermoments(int numArgsOut, MWArray returns)
    {
      // Only returns is passed, with an explicit output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_highermoments", returns);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_highermoments MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_highermoments(int numArgsOut, MWArray returns, 
                                      MWArray frequency)
    {
      // returns and frequency are passed, in order.
      return mcr.EvaluateFunction(numArgsOut, "ml_highermoments", returns, frequency);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_highermoments MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_highermoments(int numArgsOut, MWArray returns, 
                                      MWArray frequency, MWArray util_periodicity)
    {
      // The first three parameters are passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_highermoments", returns, frequency, 
                                  util_periodicity);
    }


    /// <summary>
    /// Provides the standard 4-input Interface to the ml_highermoments MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_highermoments(int numArgsOut, MWArray returns, 
                                      MWArray frequency, MWArray util_periodicity, 
                                      MWArray exp_mean)
    {
      // The first four parameters are passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_highermoments", returns, frequency, 
                                  util_periodicity, exp_mean);
    }


    /// <summary>
    /// Provides the standard 5-input Interface to the ml_highermoments MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_highermoments(int numArgsOut, MWArray returns, 
                                      MWArray frequency, MWArray util_periodicity, 
                                      MWArray exp_mean, MWArray weights)
    {
      // The first five parameters are passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_highermoments", returns, frequency, 
                                  util_periodicity, exp_mean, weights);
    }


    /// <summary>
    /// Provides the standard 6-input Interface to the ml_highermoments MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <param name="alpha">Input argument #6</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_highermoments(int numArgsOut, MWArray returns, 
                                      MWArray frequency, MWArray util_periodicity, 
                                      MWArray exp_mean, MWArray weights, 
                                      MWArray alpha)
    {
      // The first six parameters are passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_highermoments", returns, frequency, 
                                  util_periodicity, exp_mean, weights, alpha);
    }


    /// <summary>
    /// Provides the standard 7-input Interface to the ml_highermoments MATLAB function.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <param name="alpha">Input argument #6</param>
    /// <param name="is_asset_level">Input argument #7</param>
    /// <returns>An array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] ml_highermoments(int numArgsOut, MWArray returns, 
                                      MWArray frequency, MWArray util_periodicity, 
                                      MWArray exp_mean, MWArray weights, 
                                      MWArray alpha, MWArray is_asset_level)
    {
      // All seven parameters are passed, and numArgsOut outputs are returned in MATLAB order.
      return mcr.EvaluateFunction(numArgsOut, "ml_highermoments", returns, frequency, 
                                  util_periodicity, exp_mean, weights, alpha, is_asset_level);
    }


    /// <summary>
    /// Provides an Interface to the ml_highermoments MATLAB function in which the input and output arguments are given as arrays of MWArrays.
    /// </summary>
    /// <remarks>
    /// This function computes the single period higher moments and correlations for an asset (or matrix) of returns The output is the cokurtosis matrix in the form cokur(11 21 31 22 32 33), where cokur(11) is the kurtosis of the marginal distribution of asset 1, cokur(21) is the cokurtosis of assets 1 and 2 where the the first two returns are asset 1, etc
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Receives the output arguments.</param>
    /// <param name="argsIn">The input arguments.</param>
    public void ml_highermoments(int numArgsOut, ref MWArray[] argsOut, 
                                 MWArray[] argsIn)
    {
      // This is the array form. argsIn must follow the seven-parameter order used by the typed
      // overloads: returns, frequency, util_periodicity, exp_mean, weights, alpha, is_asset_level.
      // Leaving out trailing entries matches the shorter overloads.
      mcr.EvaluateFunction("ml_highermoments", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This function generates and output histograms based on input return columns Calculates whatever is appropriate given the underlying frequency and util_periodicity The output histogram may be returned to ML as information or may be plotted directly by the MS Excel interface
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_histogram()
    {
      // There are no inputs.
      return mcr.EvaluateFunction("ml_histogram", new MWArray[]{});
    }


    /// <summary>
    /// This function generates and output histograms based on input return columns Calculates whatever is appropriate given the underlying frequency and util_periodicity The output histogram may be returned to ML as information or may be plotted directly by the MS Excel interface
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_histogram(MWArray returns)
    {
      // Only returns is passed.
      return mcr.EvaluateFunction("ml_histogram", returns);
    }


    /// <summary>
    /// This function generates and output histograms based on input return columns Calculates whatever is appropriate given the underlying frequency and util_periodicity The output histogram may be returned to ML as information or may be plotted directly by the MS Excel interface
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_histogram(MWArray returns, MWArray frequency)
    {
      // returns, then frequency, are passed in MATLAB order.
      return mcr.EvaluateFunction("ml_histogram", returns, frequency);
    }


    /// <summary>
    /// This function generates and output histograms based on input return columns Calculates whatever is appropriate given the underlying frequency and util_periodicity The output histogram may be returned to ML as information or may be plotted directly by the MS Excel interface
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_histogram(MWArray returns, MWArray frequency, 
                                MWArray util_periodicity)
    {
      // The first three parameters are passed, in order.
      return mcr.EvaluateFunction("ml_histogram", returns, frequency, util_periodicity);
    }


    /// <summary>
    /// This function generates and output histograms based on input return columns Calculates whatever is appropriate given the underlying frequency and util_periodicity The output histogram may be returned to ML as information or may be plotted directly by the MS Excel interface
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_histogram(MWArray returns, MWArray frequency, 
                                MWArray util_periodicity, MWArray exp_mean)
    {
      // Four parameters are passed, with exp_mean last. No multi-output or array form for this
      // function appears here.
      return mcr.EvaluateFunction("ml_histogram", returns, frequency, util_periodicity, 
                                  exp_mean);
    }
    #endregion Methods

  }
}
