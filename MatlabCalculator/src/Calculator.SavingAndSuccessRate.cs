using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;


namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// ml_savetomat.m
  /// <newpara></newpara>
  /// ml_savetommf.m
  /// <newpara></newpara>
  /// ml_savewealthmatrixtoexcel.m
  /// <newpara></newpara>
  /// ml_simulatecorrelation.m
  /// <newpara></newpara>
  /// ml_splitconstraints.m
  /// <newpara></newpara>
  /// ml_successrate.m
  /// <newpara></newpara>
  /// ml_targetincomeprobability.m
  /// </summary>
  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_savetomat Mfunction.
    /// </summary>
    ///
    /// <param name="path_str">Input argument #1</param>
    /// <param name="variable_name">Input argument #2</param>
    /// <param name="matrix">Input argument #3</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_savetomat(MWArray path_str, MWArray variable_name, MWArray matrix)
    {
      // The name string must match the compiled M-function exactly, because it is resolved only
      // when the call runs. A typo or rename compiles fine and fails at call time. This overload
      // requests one output and returns only the first.
      return mcr.EvaluateFunction("ml_savetomat", path_str, variable_name, matrix);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_savetomat Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savetomat(int numArgsOut)
    {
      // The explicit empty array makes this a call with zero inputs, so the M-function sees nargin
      // 0. Note the order here: the output count comes first, then the function name.
      return mcr.EvaluateFunction(numArgsOut, "ml_savetomat", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_savetomat Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savetomat(int numArgsOut, MWArray path_str)
    {
      // Inputs are passed by position, so path_str is always argument 1. Leaving out the later
      // arguments lowers nargin; it does not pass placeholders.
      return mcr.EvaluateFunction(numArgsOut, "ml_savetomat", path_str);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_savetomat Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savetomat(int numArgsOut, MWArray path_str, MWArray variable_name
                                 )
    {
      // Argument order must stay path_str, variable_name, because the M-function sees them only by
      // position.
      return mcr.EvaluateFunction(numArgsOut, "ml_savetomat", path_str, variable_name);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the ml_savetomat Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savetomat(int numArgsOut, MWArray path_str, MWArray variable_name, 
                                  MWArray matrix)
    {
      // This passes all three inputs with a caller-chosen output count. The returned array has one
      // entry for each output requested.
      return mcr.EvaluateFunction(numArgsOut, "ml_savetomat", path_str, variable_name, matrix
                                 );
    }


    /// <summary>
    /// Provides an interface for the ml_savetomat function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara> M-Documentation:</remarks>
    ///
    /// <param name= "argsOut"> Array of MWArray output arguments.</param>
    /// <param name= "argsIn"> Array of MWArray input arguments.</param>
    ///
    public void ml_savetomat(
                             int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
                             {
      // In this form the function name comes before the output count, the reverse of the returning
      // overloads. argsOut is passed by ref so the call can replace it with the array of outputs.
      mcr.EvaluateFunction("ml_savetomat", numArgsOut, ref argsOut, argsIn);
    }




    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_savetommf Mfunction.
    /// </summary>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_savetommf()
    {
      // The empty array gives a zero-input call, and only the first output is returned.
      return mcr.EvaluateFunction("ml_savetommf", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_savetommf Mfunction.
    /// </summary>
    ///
    /// <param name="array_in">Input argument #1</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_savetommf(MWArray array_in)
    {
      // array_in is passed as the sole positional input, so nargin is 1.
      return mcr.EvaluateFunction("ml_savetommf", array_in);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_savetommf Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savetommf(int numArgsOut)
    {
      // Zero inputs, with numArgsOut outputs returned as an array.
      return mcr.EvaluateFunction(numArgsOut, "ml_savetommf", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_savetommf Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savetommf(int numArgsOut, MWArray array_in)
    {
      // One input, with a caller-chosen number of outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_savetommf", array_in);
    }


    /// <summary>
    /// Provides an interface for the ml_savetommf function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara> M-Documentation:</remarks>
    ///
    /// <param name= "argsOut"> Array of MWArray output arguments.</param>
    /// <param name= "argsIn"> Array of MWArray input arguments.</param>
    ///
    public void ml_savetommf(
                             int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
                             {
      // The name comes first, then the count; argsOut is filled by reference.
      mcr.EvaluateFunction("ml_savetommf", numArgsOut, ref argsOut, argsIn);
    }




    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_savewealthmatrixtoexcel()
    {
      // Zero inputs; the M-function sees nargin 0 and only its first output is returned.
      return mcr.EvaluateFunction("ml_savewealthmatrixtoexcel", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="ExcelFilePath">Input argument #1</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_savewealthmatrixtoexcel(MWArray ExcelFilePath)
    {
      // ExcelFilePath is positional argument 1. The later arguments are omitted, not sent as
      // empty.
      return mcr.EvaluateFunction("ml_savewealthmatrixtoexcel", ExcelFilePath);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="ExcelFilePath">Input argument #1</param>
    /// <param name="DateVector">Input argument #2</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_savewealthmatrixtoexcel(MWArray ExcelFilePath, MWArray DateVector
                                             )
    {
      // The order ExcelFilePath, DateVector must match the M-function's parameter order, because
      // nothing is matched by name.
      return mcr.EvaluateFunction("ml_savewealthmatrixtoexcel", ExcelFilePath, DateVector);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="ExcelFilePath">Input argument #1</param>
    /// <param name="DateVector">Input argument #2</param>
    /// <param name="Wealth">Input argument #3</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_savewealthmatrixtoexcel(MWArray ExcelFilePath, MWArray DateVector, 
                                              MWArray Wealth)
    {
      // Wealth is positional argument 3. Swapping it with DateVector would still compile, since
      // every parameter is an MWArray.
      return mcr.EvaluateFunction("ml_savewealthmatrixtoexcel", ExcelFilePath, DateVector
                                  , Wealth);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="ExcelFilePath">Input argument #1</param>
    /// <param name="DateVector">Input argument #2</param>
    /// <param name="Wealth">Input argument #3</param>
    /// <param name="PortfolioNames">Input argument #4</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_savewealthmatrixtoexcel(MWArray ExcelFilePath, MWArray DateVector, 
                                              MWArray Wealth, MWArray PortfolioNames)
    {
      // This is the full four-input call; the positions are path, dates, wealth, names.
      return mcr.EvaluateFunction("ml_savewealthmatrixtoexcel", ExcelFilePath, DateVector
                                  , Wealth, PortfolioNames);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savewealthmatrixtoexcel(int numArgsOut)
    {
      // Zero inputs, with a caller-chosen output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_savewealthmatrixtoexcel", new MWArray[]{
      });
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savewealthmatrixtoexcel(int numArgsOut, MWArray ExcelFilePath)
    {
      // One input, returning numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_savewealthmatrixtoexcel", ExcelFilePath);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savewealthmatrixtoexcel(int numArgsOut, MWArray ExcelFilePath, 
                                                MWArray DateVector)
    {
      // Two positional inputs, returning numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_savewealthmatrixtoexcel", ExcelFilePath
                                  , DateVector);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savewealthmatrixtoexcel(int numArgsOut, MWArray ExcelFilePath, 
                                                MWArray DateVector, MWArray Wealth)
    {
      // Three positional inputs; the order must be kept because all the types are identical.
      return mcr.EvaluateFunction(numArgsOut, "ml_savewealthmatrixtoexcel", ExcelFilePath
                                  , DateVector, Wealth);
    }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the ml_savewealthmatrixtoexcel
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_savewealthmatrixtoexcel(int numArgsOut, MWArray ExcelFilePath, 
                                                MWArray DateVector, MWArray Wealth, MWArray 
                                                PortfolioNames)
    {
      // The full four-input form, returning numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_savewealthmatrixtoexcel", ExcelFilePath
                                  , DateVector, Wealth, PortfolioNames);
    }


    /// <summary>
    /// Provides an interface for the ml_savewealthmatrixtoexcel function in which the
    /// input and output arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara> M-Documentation:</remarks>
    ///
    /// <param name= "argsOut"> Array of MWArray output arguments.</param>
    /// <param name= "argsIn"> Array of MWArray input arguments.</param>
    ///
    public void ml_savewealthmatrixtoexcel(
                                           int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                           argsIn)
                                           {
      // The name comes first, then the count; argsOut is replaced by reference with the outputs.
      mcr.EvaluateFunction("ml_savewealthmatrixtoexcel", numArgsOut, ref argsOut, argsIn);
    }




    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_simulatecorrelation
    /// Mfunction.
    /// </summary>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_simulatecorrelation()
    {
      // Zero inputs; only the first output is returned.
      return mcr.EvaluateFunction("ml_simulatecorrelation", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_simulatecorrelation
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="size">Input argument #1</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_simulatecorrelation(MWArray size)
    {
      // size is passed as the only positional input. The parameter name shadows nothing here, but
      // it is passed as an MWArray, not an int.
      return mcr.EvaluateFunction("ml_simulatecorrelation", size);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_simulatecorrelation
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_simulatecorrelation(int numArgsOut)
    {
      // Zero inputs, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_simulatecorrelation", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_simulatecorrelation
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_simulatecorrelation(int numArgsOut, MWArray size)
    {
      // One input, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_simulatecorrelation", size);
    }


    /// <summary>
    /// Provides an interface for the ml_simulatecorrelation function in which the input
    /// and output arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara> M-Documentation:</remarks>
    ///
    /// <param name= "argsOut"> Array of MWArray output arguments.</param>
    /// <param name= "argsIn"> Array of MWArray input arguments.</param>
    ///
    public void ml_simulatecorrelation(
                                       int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                       argsIn)
                                       {
      // The name comes first, then the count; argsOut is filled by reference.
      mcr.EvaluateFunction("ml_simulatecorrelation", numArgsOut, ref argsOut, argsIn);
    }




    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_splitconstraints
    /// Mfunction.
    /// </summary>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_splitconstraints()
    {
      // Zero inputs; only the first output is returned.
      return mcr.EvaluateFunction("ml_splitconstraints", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_splitconstraints
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="constraints">Input argument #1</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_splitconstraints(MWArray constraints)
    {
      // constraints is passed as the only positional input; only the first output comes back. Use
      // an overload with numArgsOut to get any further outputs.
      return mcr.EvaluateFunction("ml_splitconstraints", constraints);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_splitconstraints
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_splitconstraints(int numArgsOut)
    {
      // Zero inputs, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_splitconstraints", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_splitconstraints
    /// Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_splitconstraints(int numArgsOut, MWArray constraints)
    {
      // One input, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_splitconstraints", constraints);
    }


    /// <summary>
    /// Provides an interface for the ml_splitconstraints function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara> M-Documentation:</remarks>
    ///
    /// <param name= "argsOut"> Array of MWArray output arguments.</param>
    /// <param name= "argsIn"> Array of MWArray input arguments.</param>
    ///
    public void ml_splitconstraints(
                                    int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn
                                    )
                                    {
      // The name comes first, then the count; argsOut is filled by reference.
      mcr.EvaluateFunction("ml_splitconstraints", numArgsOut, ref argsOut, argsIn);
    }




    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_successrate()
    {
      // Zero inputs; only the first output is returned.
      return mcr.EvaluateFunction("ml_successrate", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="returns">Input argument #1</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_successrate(MWArray returns)
    {
      // returns is positional argument 1; the other five are omitted, so nargin is 1.
      return mcr.EvaluateFunction("ml_successrate", returns);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_successrate(MWArray returns, MWArray frequency)
    {
      // frequency is positional argument 2.
      return mcr.EvaluateFunction("ml_successrate", returns, frequency);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_successrate(MWArray returns, MWArray frequency, MWArray 
                                  util_periodicity)
    {
      // util_periodicity is positional argument 3.
      return mcr.EvaluateFunction("ml_successrate", returns, frequency, util_periodicity);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_successrate(MWArray returns, MWArray frequency, MWArray 
                                  util_periodicity, MWArray exp_mean)
    {
      // exp_mean is positional argument 4. Every parameter is an MWArray, so the compiler cannot
      // catch reordered arguments.
      return mcr.EvaluateFunction("ml_successrate", returns, frequency, util_periodicity
                                  , exp_mean);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_successrate(MWArray returns, MWArray frequency, MWArray 
                                  util_periodicity, MWArray exp_mean, MWArray weights)
    {
      // weights is positional argument 5.
      return mcr.EvaluateFunction("ml_successrate", returns, frequency, util_periodicity
                                  , exp_mean, weights);
    }


    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="util_periodicity">Input argument #3</param>
    /// <param name="exp_mean">Input argument #4</param>
    /// <param name="weights">Input argument #5</param>
    /// <param name="theta">Input argument #6</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_successrate(MWArray returns, MWArray frequency, MWArray 
                                  util_periodicity, MWArray exp_mean, MWArray weights, 
                                  MWArray theta)
    {
      // This is the full six-input call, in the order returns, frequency, util_periodicity,
      // exp_mean, weights, theta.
      return mcr.EvaluateFunction("ml_successrate", returns, frequency, util_periodicity
                                  , exp_mean, weights, theta);
    }


    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_successrate(int numArgsOut)
    {
      // Zero inputs, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_successrate", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_successrate(int numArgsOut, MWArray returns)
    {
      // One input, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_successrate", returns);
    }


    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_successrate(int numArgsOut, MWArray returns, MWArray frequency
                                   )
    {
      // Two inputs, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_successrate", returns, frequency);
    }


    /// <summary>
    /// Provides the standard 3-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_successrate(int numArgsOut, MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity)
    {
      // Three inputs, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_successrate", returns, frequency
                                  , util_periodicity);
    }


    /// <summary>
    /// Provides the standard 4-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_successrate(int numArgsOut, MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity, MWArray exp_mean)
    {
      // Four inputs, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_successrate", returns, frequency
                                  , util_periodicity, exp_mean);
    }


    /// <summary>
    /// Provides the standard 5-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_successrate(int numArgsOut, MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity, MWArray exp_mean, MWArray 
                                    weights)
    {
      // Five inputs, with numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_successrate", returns, frequency
                                  , util_periodicity, exp_mean, weights);
    }


    /// <summary>
    /// Provides the standard 6-input Objectinterface to the ml_successrate Mfunction.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>M-Documentation:</remarks>
    ///
    /// <returns></returns>
    ///
    public MWArray[] ml_successrate(int numArgsOut, MWArray returns, MWArray frequency, 
                                    MWArray util_periodicity, MWArray exp_mean, MWArray 
                                    weights, MWArray theta)
    {
      // All six inputs, with numArgsOut outputs; the order matches the single-output overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_successrate", returns, frequency
                                  , util_periodicity, exp_mean, weights, theta);
    }


    /// <summary>
    /// Provides an interface for the ml_successrate function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara> M-Documentation:</remarks>
    ///
    /// <param name= "argsOut"> Array of MWArray output arguments.</param>
    /// <param name= "argsIn"> Array of MWArray input arguments.</param>
    ///
    public void ml_successrate(
                               int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
                               {
      // The name comes first, then the count; argsOut is filled by reference.
      mcr.EvaluateFunction("ml_successrate", numArgsOut, ref argsOut, argsIn);
    }




    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the
    /// ml_targetincomeprobability Mfunction.
    /// </summary>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_targetincomeprobability()
    {
      // Zero inputs; only the first output is returned.
      return mcr.EvaluateFunction("ml_targetincomeprobability", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the
    /// ml_targetincomeprobability Mfunction.
    /// </summary>
    ///
    /// <param name="Wealth">Input argument #1</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_targetincomeprobability(MWArray Wealth)
    {
      // Wealth is positional argument 1, and nargin is 1.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the
    /// ml_targetincomeprobability Mfunction.
    /// </summary>
    ///
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome)
    {
      // TargetIncome is positional argument 2.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the
    /// ml_targetincomeprobability Mfunction.
    /// </summary>
    ///
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray
                                               Remainder)
    {
      // Remainder is positional argument 3.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, 
                                  Remainder);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the
    /// ml_targetincomeprobability Mfunction.
    /// </summary>
    ///
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray
                                               Remainder, MWArray InterestRate)
    {
      // InterestRate is positional argument 4. It is easy to swap with InflationRate, since both
      // are MWArrays.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, 
                                  Remainder, InterestRate);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the
    /// ml_targetincomeprobability Mfunction.
    /// </summary>
    ///
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray
                                               Remainder, MWArray InterestRate, MWArray 
                                               InflationRate)
    {
      // InflationRate is positional argument 5.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, 
                                  Remainder, InterestRate, InflationRate);
    }


    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the
    /// ml_targetincomeprobability Mfunction.
    /// </summary>
    ///
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray
                                               Remainder, MWArray InterestRate, MWArray 
                                               InflationRate, MWArray TransitionTaxRate)
    {
      // TransitionTaxRate is positional argument 6.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, 
                                  Remainder, InterestRate, InflationRate, 
                                  TransitionTaxRate);
    }


    /// <summary>
    /// Provides a single output, 7-input Objectinterface to the
    /// ml_targetincomeprobability Mfunction.
    /// </summary>
    ///
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    ///
    /// <remarks>
    /// Executes function with MATLAB's nargout=1.
    /// </remarks>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray
                                               Remainder, MWArray InterestRate, MWArray 
                                               InflationRate, MWArray TransitionTaxRate, 
                                               MWArray AnnuityTaxRate)
    {
      // This is the full seven-input call; AnnuityTaxRate is last, at position 7.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, 
                                  Remainder, InterestRate, InflationRate, 
                                  TransitionTaxRate, AnnuityTaxRate);
    }


    #endregion Methods
  }
}
