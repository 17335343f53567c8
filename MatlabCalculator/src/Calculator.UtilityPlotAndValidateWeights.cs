using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the M-functions contained in the files:
  /// <newpara></newpara>
  /// Parts/DATools/ml_utilityplot.m
  /// <newpara></newpara>
  /// Parts/DATools/ml_validateweights.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {
    #region Public Methods

    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights()
    {
      // An explicit empty array is passed so that the call reaches the M-function with zero
      // inputs. The M-function's own defaults and checks then decide the result; this wrapper adds
      // no validation.
      return mcr.EvaluateFunction("ml_validateweights", new MWArray[]{});
    }




    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="weights">Portfolio weights vector</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights(MWArray weights)
    {
      // Inputs reach the M-function purely by position. weights is always first, so a caller
      // cannot supply a later argument such as lb without also supplying every argument before it.
      return mcr.EvaluateFunction("ml_validateweights", weights);
    }




    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights(MWArray weights, MWArray A)
    {
      // A is passed without b. Any pairing of A with b is left to the M-function, because this
      // overload does no checking of its own.
      return mcr.EvaluateFunction("ml_validateweights", weights, A);
    }




    /// <summary>
    /// Provides a single output, 3-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights(MWArray weights, MWArray A, MWArray b)
    {
      // A and b go together as the inequality pair A*x <= b. Their shapes must agree with each
      // other and with weights, but nothing on the .NET side enforces that.
      return mcr.EvaluateFunction("ml_validateweights", weights, A, b);
    }




    /// <summary>
    /// Provides a single output, 4-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights(MWArray weights, MWArray A, MWArray b, 
                                      MWArray Aeq)
    {
      // Aeq is passed without beq, so the equality pair is incomplete at this arity. How that is
      // handled is up to the M-function.
      return mcr.EvaluateFunction("ml_validateweights", weights, A, b, Aeq);
    }




    /// <summary>
    /// Provides a single output, 5-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <param name="beq">See above comments</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights(MWArray weights, MWArray A, MWArray b, 
                                      MWArray Aeq, MWArray beq)
    {
      // Aeq and beq form the equality pair Aeq*x == beq. As with A and b, any dimension mismatch
      // surfaces only inside the runtime call.
      return mcr.EvaluateFunction("ml_validateweights", weights, A, b, Aeq, beq);
    }




    /// <summary>
    /// Provides a single output, 6-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <param name="beq">See above comments</param>
    /// <param name="lb">Lower bounds on weights</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights(MWArray weights, MWArray A, MWArray b, 
                                      MWArray Aeq, MWArray beq, MWArray lb)
    {
      // lb is the sixth positional input. To bound weights only from below, the caller must still
      // pass all five earlier inputs.
      return mcr.EvaluateFunction("ml_validateweights", weights, A, b, Aeq, beq, 
                                  lb);
    }




    /// <summary>
    /// Provides a single output, 7-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <param name="beq">See above comments</param>
    /// <param name="lb">Lower bounds on weights</param>
    /// <param name="ub">Upper bounds on weights</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights(MWArray weights, MWArray A, MWArray b, 
                                      MWArray Aeq, MWArray beq, MWArray lb, 
                                      MWArray ub)
    {
      // ub follows lb. Swapping the two would reverse the bounds silently, because both are plain
      // MWArray values and the compiler cannot tell them apart.
      return mcr.EvaluateFunction("ml_validateweights", weights, A, b, Aeq, beq, 
                                  lb, ub);
    }




    /// <summary>
    /// Provides a single output, 8-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <param name="beq">See above comments</param>
    /// <param name="lb">Lower bounds on weights</param>
    /// <param name="ub">Upper bounds on weights</param>
    /// <param name="tol">Tolerance in detecting violations</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_validateweights</returns>
    ///
    public MWArray ml_validateweights(MWArray weights, MWArray A, MWArray b, 
                                      MWArray Aeq, MWArray beq, MWArray lb, 
                                      MWArray ub, MWArray tol)
    {
      // tol is the last positional input and the only one that changes how strictly violations are
      // detected. Among the shown overloads, tol can be passed only through this single-output
      // form, because the numArgsOut overloads for ml_validateweights stop at seven inputs.
      return mcr.EvaluateFunction("ml_validateweights", weights, A, b, Aeq, beq, 
                                  lb, ub, tol);
    }




    /// <summary>
    /// Provides the standard 0-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_validateweights(int numArgsOut)
    {
      // Unlike the single-output overloads, this form returns an array of numArgsOut outputs. The
      // count is forwarded unchanged, so the M-function's own output handling decides what a zero
      // or overly large request does.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", new MWArray[]{});
    }
    



    /// <summary>
    /// Provides the standard 1-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="weights">Portfolio weights vector</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_validateweights(int numArgsOut, MWArray weights)
    {
      // numArgsOut comes before the name in this call, while the single-output forms use the
      // name-first overload. The position of that first int is what selects the array-returning
      // overload of EvaluateFunction.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", weights);
    }
    



    /// <summary>
    /// Provides the standard 2-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_validateweights(int numArgsOut, MWArray weights, MWArray A)
    {
      // Inputs follow the same positional order as the single-output overloads, so both families
      // call the M-function with the same signature.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", weights, A);
    }
    



    /// <summary>
    /// Provides the standard 3-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_validateweights(int numArgsOut, MWArray weights, MWArray A, 
                                        MWArray b)
    {
      // A and b are supplied together here. Several outputs can be requested from the same
      // validation in one runtime call.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", weights, A, b);
    }
    



    /// <summary>
    /// Provides the standard 4-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_validateweights(int numArgsOut, MWArray weights, MWArray A, 
                                        MWArray b, MWArray Aeq)
    {
      // The equality matrix is passed without its right-hand side. Only the M-function decides
      // whether that is accepted.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", weights, A, b, 
                                  Aeq);
    }
    



    /// <summary>
    /// Provides the standard 5-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <param name="beq">See above comments</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_validateweights(int numArgsOut, MWArray weights, MWArray A, 
                                        MWArray b, MWArray Aeq, MWArray beq)
    {
      // This overload passes the full equality pair; bounds are left for higher arities.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", weights, A, b, 
                                  Aeq, beq);
    }
    



    /// <summary>
    /// Provides the standard 6-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <param name="beq">See above comments</param>
    /// <param name="lb">Lower bounds on weights</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_validateweights(int numArgsOut, MWArray weights, MWArray A, 
                                        MWArray b, MWArray Aeq, MWArray beq, 
                                        MWArray lb)
    {
      // lb is included here, but ub is not. One-sided bounds are possible only by leaving off the
      // trailing inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", weights, A, b, 
                                  Aeq, beq, lb);
    }
    



    /// <summary>
    /// Provides the standard 7-input Interface to the ml_validateweights M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="weights">Portfolio weights vector</param>
    /// <param name="A">Constraint A*x <= b</param>
    /// <param name="b">See above comments</param>
    /// <param name="Aeq">Equality constraint Aeq*x == beq</param>
    /// <param name="beq">See above comments</param>
    /// <param name="lb">Lower bounds on weights</param>
    /// <param name="ub">Upper bounds on weights</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// VALIDATEWEIGHTS  Check validity of user-specified weights for DAPortfolio
    ///   Checks to make sure that the input parameter meets constraints and makes sense. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_validateweights(int numArgsOut, MWArray weights, MWArray A, 
                                        MWArray b, MWArray Aeq, MWArray beq, 
                                        MWArray lb, MWArray ub)
    {
      // This is the widest numArgsOut form shown for ml_validateweights, with seven inputs. Calls
      // that also need tol must go through the single-output eight-input overload instead.
      return mcr.EvaluateFunction(numArgsOut, "ml_validateweights", weights, A, b, 
                                  Aeq, beq, lb, ub);
    }
    

    /// <summary>
    /// Provides a single output, 6-input Interface to the ml_utilityplot
    /// M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_utilityplot</returns>
    ///
    public MWArray ml_utilityplot(MWArray x_lb, MWArray steps, MWArray x_ub, 
                                  MWArray gamma1, MWArray gamma2, MWArray theta)
    {
      // The order is x_lb, steps, x_ub, with steps between the two bounds. Code that passes the
      // bounds next to each other would feed x_ub into the steps slot without any compile error.
      // The single-output forms of ml_utilityplot shown here all start at six inputs, so a
      // single-output call needs everything through theta.
      return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub, gamma1, 
                                  gamma2, theta);
    }




    /// <summary>
    /// Provides a single output, 7-input Interface to the ml_utilityplot
    /// M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_utilityplot</returns>
    ///
    public MWArray ml_utilityplot(MWArray x_lb, MWArray steps, MWArray x_ub, 
                                  MWArray gamma1, MWArray gamma2, MWArray theta, 
                                  MWArray A)
    {
      // A is passed without B. Any pairing of the group constraint A with its bound B is left to
      // the M-function.
      return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub, gamma1, 
                                  gamma2, theta, A);
    }




    /// <summary>
    /// Provides a single output, 8-input Interface to the ml_utilityplot
    /// M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <param name="B">Upper bound on group of assets</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_utilityplot</returns>
    ///
    public MWArray ml_utilityplot(MWArray x_lb, MWArray steps, MWArray x_ub, 
                                  MWArray gamma1, MWArray gamma2, MWArray theta, 
                                  MWArray A, MWArray B)
    {
      // B is the eighth input and pairs with A as the bound on the asset group. Their shapes are
      // not checked on the .NET side.
      return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub, gamma1, 
                                  gamma2, theta, A, B);
    }




    /// <summary>
    /// Provides a single output, 9-input Interface to the ml_utilityplot
    /// M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <param name="B">Upper bound on group of assets</param>
    /// <param name="lambda1">Minimum desired diversification criterion</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_utilityplot</returns>
    ///
    public MWArray ml_utilityplot(MWArray x_lb, MWArray steps, MWArray x_ub, 
                                  MWArray gamma1, MWArray gamma2, MWArray theta, 
                                  MWArray A, MWArray B, MWArray lambda1)
    {
      // lambda1 follows the group constraint. Passing a diversification level therefore also
      // requires passing A and B in their positions.
      return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub, gamma1, 
                                  gamma2, theta, A, B, lambda1);
    }




    /// <summary>
    /// Provides a single output, 10-input Interface to the ml_utilityplot
    /// M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <param name="B">Upper bound on group of assets</param>
    /// <param name="lambda1">Minimum desired diversification criterion</param>
    /// <param name="lambda2">Minimum desired diversification criterion</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_utilityplot</returns>
    ///
    public MWArray ml_utilityplot(MWArray x_lb, MWArray steps, MWArray x_ub, 
                                  MWArray gamma1, MWArray gamma2, MWArray theta, 
                                  MWArray A, MWArray B, MWArray lambda1, 
                                  MWArray lambda2)
    {
      // lambda1 and lambda2 are adjacent and both are plain MWArray values, so swapping them
      // compiles and reaches the M-function unnoticed.
      return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub, gamma1, 
                                  gamma2, theta, A, B, lambda1, lambda2);
    }




    /// <summary>
    /// Provides a single output, 11-input Interface to the ml_utilityplot
    /// M-function.
    /// </summary>
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <param name="B">Upper bound on group of assets</param>
    /// <param name="lambda1">Minimum desired diversification criterion</param>
    /// <param name="lambda2">Minimum desired diversification criterion</param>
    /// <param name="util_type">HHI or Entropy</param>
    /// <returns>An MWArray containing a first output from the mFunction
    /// ml_utilityplot</returns>
    ///
    public MWArray ml_utilityplot(MWArray x_lb, MWArray steps, MWArray x_ub, 
                                  MWArray gamma1, MWArray gamma2, MWArray theta, 
                                  MWArray A, MWArray B, MWArray lambda1, 
                                  MWArray lambda2, MWArray util_type)
    {
      // util_type is the last positional input and selects between the criteria named in its
      // parameter comment. The wrapper passes it through without checking its value.
      return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub, gamma1, 
                                  gamma2, theta, A, B, lambda1, lambda2, util_type);
    }




    /// <summary>
    /// Provides the standard 0-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut)
    {
      // An explicit empty array is passed so the call reaches the M-function with zero inputs. Any
      // defaults or errors come from the M-function itself.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", new MWArray[]{});
    }
    



    /// <summary>
    /// Provides the standard 1-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb)
    {
      // numArgsOut leads the call to select the array-returning overload. The count is forwarded
      // as given, with no range check.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb);
    }
    



    /// <summary>
    /// Provides the standard 2-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps)
    {
      // steps is the second input, not the third. It sits before x_ub, as in every other
      // ml_utilityplot overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps);
    }
    



    /// <summary>
    /// Provides the standard 3-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub)
    {
      // With x_lb, steps and x_ub all present, the sampled range is fully specified. The utility
      // terms are left to the M-function's handling of missing inputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub);
    }
    



    /// <summary>
    /// Provides the standard 4-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub, MWArray gamma1)
    {
      // gamma1 is the first utility term, fourth in position, and comes after both bounds and the
      // step count.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub, 
                                  gamma1);
    }
    



    /// <summary>
    /// Provides the standard 5-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub, MWArray gamma1, MWArray gamma2)
    {
      // gamma2 immediately follows gamma1. Both are plain MWArray values, so their order is not
      // checked by the compiler.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub, 
                                  gamma1, gamma2);
    }
    



    /// <summary>
    /// Provides the standard 6-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub, MWArray gamma1, MWArray gamma2, 
                                    MWArray theta)
    {
      // Six inputs is the smallest arity that also has a single-output form. Both forms send the
      // same inputs in the same order.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub, 
                                  gamma1, gamma2, theta);
    }
    



    /// <summary>
    /// Provides the standard 7-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub, MWArray gamma1, MWArray gamma2, 
                                    MWArray theta, MWArray A)
    {
      // A follows theta. Supplying a group constraint therefore requires every utility term before
      // it.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub, 
                                  gamma1, gamma2, theta, A);
    }
    



    /// <summary>
    /// Provides the standard 8-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <param name="B">Upper bound on group of assets</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub, MWArray gamma1, MWArray gamma2, 
                                    MWArray theta, MWArray A, MWArray B)
    {
      // A and B are passed together as the group constraint and its upper bound.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub, 
                                  gamma1, gamma2, theta, A, B);
    }
    



    /// <summary>
    /// Provides the standard 9-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <param name="B">Upper bound on group of assets</param>
    /// <param name="lambda1">Minimum desired diversification criterion</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub, MWArray gamma1, MWArray gamma2, 
                                    MWArray theta, MWArray A, MWArray B, 
                                    MWArray lambda1)
    {
      // lambda1 is passed without lambda2. The M-function decides how a single diversification
      // level is treated.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub, 
                                  gamma1, gamma2, theta, A, B, lambda1);
    }
    



    /// <summary>
    /// Provides the standard 10-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <param name="B">Upper bound on group of assets</param>
    /// <param name="lambda1">Minimum desired diversification criterion</param>
    /// <param name="lambda2">Minimum desired diversification criterion</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub, MWArray gamma1, MWArray gamma2, 
                                    MWArray theta, MWArray A, MWArray B, 
                                    MWArray lambda1, MWArray lambda2)
    {
      // Both diversification inputs are passed, but util_type is not. The choice of criterion is
      // left to the M-function.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub, 
                                  gamma1, gamma2, theta, A, B, lambda1, lambda2);
    }
    



    /// <summary>
    /// Provides the standard 11-input Interface to the ml_utilityplot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <param name="x_lb">Lower bound on weights for any one asset</param>
    /// <param name="steps">Number of points to sample between lower and upper</param>
    /// <param name="x_ub">Upper bounds on weights for any one asset</param>
    /// <param name="gamma1">Linear term on alpha</param>
    /// <param name="gamma2">Linear term on risk (std dev)</param>
    /// <param name="theta">Trading cost term</param>
    /// <param name="A">Constraint on group of assets</param>
    /// <param name="B">Upper bound on group of assets</param>
    /// <param name="lambda1">Minimum desired diversification criterion</param>
    /// <param name="lambda2">Minimum desired diversification criterion</param>
    /// <param name="util_type">HHI or Entropy</param>
    /// <returns>An Array of length "numArgsOut" containing the output 
    /// arguments.</returns>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public MWArray[] ml_utilityplot(int numArgsOut, MWArray x_lb, MWArray steps, 
                                    MWArray x_ub, MWArray gamma1, MWArray gamma2, 
                                    MWArray theta, MWArray A, MWArray B, 
                                    MWArray lambda1, MWArray lambda2, 
                                    MWArray util_type)
    {
      // This is the widest fixed-arity form, with all eleven inputs. Calls with more inputs must
      // use the argsIn array overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_utilityplot", x_lb, steps, x_ub, 
                                  gamma1, gamma2, theta, A, B, lambda1, lambda2, 
                                  util_type);
    }
    

    /// <summary>
    /// Provides an interface for the ml_utilityplot function in which the
    /// input and output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name= "numArgsOut">The number of output arguments to return.</param>
    /// <param name= "argsOut">Array of MWArray output arguments.</param>
    /// <param name= "argsIn">Array of MWArray input arguments.</param>
    ///
    /// <remarks>
    /// M-Documentation:
    /// UTILITYPLOT  Create standard utility plots for DAPortfolio
    ///   This function creates a utility function plot and a separate plot of the 
    ///   linear terms in the utility function. 
    ///  Arguments:
    ///  </remarks>
    ///
    public void ml_utilityplot(int numArgsOut, ref MWArray[] argsOut, 
                               MWArray[] argsIn)
    {
      // The caller allocates argsOut and passes it by ref so the runtime can fill it in.
      // numArgsOut says how many output slots are requested, and argsIn supplies every input in
      // the same positional order as the fixed-arity overloads. This is the only shown form for
      // ml_utilityplot that takes an arbitrary number of inputs.
      mcr.EvaluateFunction("ml_utilityplot", numArgsOut, ref argsOut, argsIn);
    }
    



    #endregion //Public Methods
  }
}
