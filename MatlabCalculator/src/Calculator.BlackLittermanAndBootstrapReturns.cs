using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  public partial class Calculator : IDisposable
  {
    /// <summary>
    /// Provides a single output, 4-input interface to the ml_blacklitterman MATLAB function.
    /// </summary>
    /// <param name="Covariance">Array of size [NUMASSETS x NUMASSETS] containing covariances of the new and existing assets</param>
    /// <param name="ViewsIndicator">Array of size [NUMVIEWS x NUMASSETS] indicating whether the view is absolute (1) or relative (-1)</param>
    /// <param name="Views">Array of size [NUMVIEWS x 1] containing view return forecast values</param>
    /// <param name="ViewsConfidence">Array of size [NUMVIEWS x 1] specifying the uncertainty for each view</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blacklitterman(MWArray Covariance, MWArray ViewsIndicator, MWArray Views, MWArray ViewsConfidence)
    {
      // The string must match the name of the compiled function exactly. Inputs are matched by
      // position, not by name, so the four arrays must stay in this order: Covariance,
      // ViewsIndicator, Views, ViewsConfidence. Only the first output comes back, and any other
      // outputs are not requested.
      return mcr.EvaluateFunction("ml_blacklitterman", Covariance, ViewsIndicator, Views, ViewsConfidence);
    }


    /// <summary>
    /// Provides a single output, 5-input interface to the ml_blacklitterman MATLAB function.
    /// </summary>
    /// <param name="Covariance">Array of size [NUMASSETS x NUMASSETS] containing covariances of the new and existing assets</param>
    /// <param name="ViewsIndicator">Array of size [NUMVIEWS x NUMASSETS] indicating whether the view is absolute (1) or relative (-1)</param>
    /// <param name="Views">Array of size [NUMVIEWS x 1] containing view return forecast values</param>
    /// <param name="ViewsConfidence">Array of size [NUMVIEWS x 1] specifying the uncertainty for each view</param>
    /// <param name="Tau">Scalar uncertainty of CAPM prior</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blacklitterman(MWArray Covariance, MWArray ViewsIndicator, MWArray Views, 
    MWArray ViewsConfidence, MWArray Tau)
    {
      // Tau goes in fifth. Trailing inputs that are left out are not sent at all, so the compiled
      // function sees fewer inputs and does not receive an empty array in their place.
      return mcr.EvaluateFunction("ml_blacklitterman", Covariance, ViewsIndicator, Views, 
      ViewsConfidence, Tau);
    }


    /// <summary>
    /// Provides a single output, 6-input interface to the ml_blacklitterman MATLAB function.
    /// </summary>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blacklitterman(MWArray Covariance, MWArray ViewsIndicator, MWArray Views, MWArray ViewsConfidence, 
    MWArray Tau, MWArray EquilibriumReturns)
    {
      // EquilibriumReturns binds to the sixth position. Tau therefore has to be supplied whenever
      // EquilibriumReturns is given, because there is no way to skip a middle argument by
      // position.
      return mcr.EvaluateFunction("ml_blacklitterman", Covariance, ViewsIndicator, Views, ViewsConfidence, Tau, EquilibriumReturns);
    }

    /// <summary>
    /// Provides a single output, 7-input interface to the ml_blacklitterman MATLAB function.
    /// </summary>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blacklitterman(MWArray Covariance, MWArray ViewsIndicator, MWArray Views, 
    MWArray ViewsConfidence, MWArray Tau, MWArray EquilibriumReturns, MWArray BenchmarkWeights)
    {
      // BenchmarkWeights is the seventh and last input this wrapper accepts. Every earlier input
      // must be present for it to land in the right slot.
      return mcr.EvaluateFunction("ml_blacklitterman", Covariance, ViewsIndicator, Views, ViewsConfidence, 
      Tau, EquilibriumReturns, BenchmarkWeights);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the ml_blacklitterman MATLAB function 
    /// accepting no array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments that should be returned.</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blacklitterman(int numArgsOut)
    {
      // This overload sends no inputs and asks for numArgsOut outputs. The returned array holds
      // one MWArray per requested output, in the order the function declares its outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_blacklitterman");
    }
    /// <summary>
    /// Provides the standard 1-input interface to the ml_blacklitterman MATLAB function 
    /// accepting one array input argument and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="Covariance">Array of size [NUMASSETS x NUMASSETS] containing covariances of the new and existing assets</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blacklitterman(int numArgsOut, MWArray Covariance)
    {
      // The leading int is the output count, not a function input. That int is what separates
      // these overloads from the single-output ones that take only arrays.
      return mcr.EvaluateFunction(numArgsOut, "ml_blacklitterman", Covariance);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the ml_blacklitterman MATLAB function 
    /// accepting two array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="Covariance">Array of size [NUMASSETS x NUMASSETS] containing covariances of the new and existing assets</param>
    /// <param name="ViewsIndicator">Array of size [NUMVIEWS x NUMASSETS] indicating whether the view is absolute (1) or relative (-1)</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blacklitterman(int numArgsOut, MWArray Covariance, MWArray ViewsIndicator)
    {
      // This overload sends the first two inputs only and returns numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_blacklitterman", Covariance, ViewsIndicator);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the ml_blacklitterman MATLAB function 
    /// accepting three array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="Covariance">Array of size [NUMASSETS x NUMASSETS] containing covariances of the new and existing assets</param>
    /// <param name="ViewsIndicator">Array of size [NUMVIEWS x NUMASSETS] indicating whether the view is absolute (1) or relative (-1)</param>
    /// <param name="Views">Array of size [NUMVIEWS x 1] containing view return forecast values</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blacklitterman(int numArgsOut, MWArray Covariance, MWArray ViewsIndicator, MWArray Views)
    {
      // This overload sends the first three inputs only. ViewsConfidence and everything after it
      // are not passed.
      return mcr.EvaluateFunction(numArgsOut, "ml_blacklitterman", Covariance, ViewsIndicator, Views);
    }


    /// <summary>
    /// Provides the standard 4-input interface to the ml_blacklitterman MATLAB function 
    /// accepting four array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="Covariance">Array of size [NUMASSETS x NUMASSETS] containing covariances of the new and existing assets</param>
    /// <param name="ViewsIndicator">Array of size [NUMVIEWS x NUMASSETS] indicating whether the view is absolute (1) or relative (-1)</param>
    /// <param name="Views">Array of size [NUMVIEWS x 1] containing view return forecast values</param>
    /// <param name="ViewsConfidence">Array of size [NUMVIEWS x 1] specifying the uncertainty for each view</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blacklitterman(int numArgsOut, MWArray Covariance, MWArray ViewsIndicator, 
    MWArray Views, MWArray ViewsConfidence)
    {
      // These four inputs match the smallest single-output overload above, but this version can
      // request more than one output.
      return mcr.EvaluateFunction(numArgsOut, "ml_blacklitterman", Covariance, ViewsIndicator, Views, ViewsConfidence);
    }


    /// <summary>
    /// Provides the standard 5-input interface to the ml_blacklitterman MATLAB function 
    /// accepting five array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="Covariance">Array of size [NUMASSETS x NUMASSETS] containing covariances of the new and existing assets</param>
    /// <param name="ViewsIndicator">Array of size [NUMVIEWS x NUMASSETS] indicating whether the view is absolute (1) or relative (-1)</param>
    /// <param name="Views">Array of size [NUMVIEWS x 1] containing view return forecast values</param>
    /// <param name="ViewsConfidence">Array of size [NUMVIEWS x 1] specifying the uncertainty for each view</param>
    /// <param name="Tau">Scalar uncertainty of CAPM prior</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blacklitterman(int numArgsOut, MWArray Covariance, MWArray ViewsIndicator, 
    MWArray Views, MWArray ViewsConfidence, MWArray Tau)
    {
      // Tau binds to the fifth position, just as it does in the single-output overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_blacklitterman", Covariance, ViewsIndicator, 
      Views, ViewsConfidence, Tau);
    }


    /// <summary>
    /// Provides the standard 6-input interface to the ml_blacklitterman MATLAB function 
    /// accepting six array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blacklitterman(int numArgsOut, MWArray Covariance, MWArray ViewsIndicator, MWArray Views,
    MWArray ViewsConfidence, MWArray Tau, MWArray EquilibriumReturns)
    {
      // EquilibriumReturns binds to the sixth position, and Tau must precede it.
      return mcr.EvaluateFunction(numArgsOut, "ml_blacklitterman", Covariance, ViewsIndicator, Views, 
      ViewsConfidence, Tau, EquilibriumReturns);
    }


    /// <summary>
    /// Provides the standard 7-input interface to the ml_blacklitterman MATLAB function 
    /// accepting seven array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blacklitterman(int numArgsOut, MWArray Covariance, MWArray ViewsIndicator, MWArray Views,
    MWArray ViewsConfidence, MWArray Tau, MWArray EquilibriumReturns, MWArray BenchmarkWeights)
    {
      // This overload passes the full set of seven inputs and requests numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_blacklitterman", Covariance, ViewsIndicator, Views, ViewsConfidence, 
      Tau, EquilibriumReturns, BenchmarkWeights);
    }



    /// <summary>
    /// Provides an interface for the ml_blacklitterman function in which the input and output
    /// arguments are specified as arrays of MWArrays. 
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments that should be returned.</param>
    /// <param name="argsOut">Array of MWArrays representing the output 
    /// arguments requested by nargout.</param>
    /// <param name="argsIn">
    /// Array of MWArrays of input arguments.
    /// </param>
    public void ml_blacklitterman(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Both argument arrays go through as given, and the call reports its outputs through argsOut
      // rather than a return value, so the caller must read argsOut after the call returns.
      // numArgsOut sets how many outputs are requested, and argsIn is passed in order, so its
      // first element binds to the first parameter of the compiled function.
      mcr.EvaluateFunction("ml_blacklitterman", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns()
    {
      // This calls the compiled function with no inputs and returns only its first output.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns");
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns(MWArray SampleSeries)
    {
      // SampleSeries is always the first input here. In ml_bootstrapreturns, by contrast, Npaths
      // comes first, so the two routines cannot share an argument list.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns", SampleSeries);
    }


    /// <summary>
    /// Provides a single output, 2-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns(MWArray SampleSeries, MWArray Mu)
    {
      // Mu binds to the second position, right after SampleSeries.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns", SampleSeries, Mu);
    }


    /// <summary>
    /// Provides a single output, 3-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns(MWArray SampleSeries, MWArray Mu, MWArray nPaths)
    {
      // nPaths binds to the third position. Because inputs are positional, swapping it with Mu
      // would go unnoticed at compile time, since both are plain MWArray values.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns", SampleSeries, Mu, nPaths);
    }


    /// <summary>
    /// Provides a single output, 4-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns(MWArray SampleSeries, MWArray Mu, MWArray nPaths, 
    MWArray blockSize)
    {
      // blockSize binds to the fourth position.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns", SampleSeries, Mu, nPaths, blockSize);
    }


    /// <summary>
    /// Provides a single output, 5-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns(MWArray SampleSeries, MWArray Mu, MWArray nPaths, 
    MWArray blockSize, MWArray frequency)
    {
      // frequency binds to the fifth position. Every earlier input must be present for it to reach
      // that slot.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns", SampleSeries, Mu, nPaths, blockSize, 
      frequency);
    }


    /// <summary>
    /// Provides a single output, 6-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns(MWArray SampleSeries, MWArray Mu, MWArray nPaths, 
    MWArray blockSize, MWArray frequency, MWArray horizon)
    {
      // horizon binds to the sixth position.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns", SampleSeries, Mu, nPaths, blockSize, 
      frequency, horizon);
    }


    /// <summary>
    /// Provides a single output, 7-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="serializeToFile">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns(MWArray SampleSeries, MWArray Mu, MWArray nPaths, 
    MWArray blockSize, MWArray frequency, MWArray horizon, MWArray serializeToFile)
    {
      // serializeToFile binds to the seventh position.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns", SampleSeries, Mu, nPaths, blockSize, 
      frequency, horizon, serializeToFile);
    }


    /// <summary>
    /// Provides a single output, 8-input interface to the ml_blockbootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="serializeToFile">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="Seed_in1">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_blockbootstrapreturns(MWArray SampleSeries, MWArray Mu, MWArray nPaths, 
    MWArray blockSize, MWArray frequency, MWArray horizon, MWArray serializeToFile, MWArray Seed_in1)
    {
      // Seed_in1 is the eighth and last input. Since inputs cannot be skipped, giving a seed means
      // all seven earlier inputs must be supplied too.
      return mcr.EvaluateFunction("ml_blockbootstrapreturns", SampleSeries, Mu, nPaths, blockSize, 
      frequency, horizon, serializeToFile, Seed_in1);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting no array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut)
    {
      // This overload sends no inputs and returns an array of numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns");
    }


    /// <summary>
    /// Provides the standard 1-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting one array input and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut, MWArray SampleSeries)
    {
      // The leading int is the output count, and SampleSeries is the first function input.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns", SampleSeries);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting two array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut, MWArray SampleSeries, 
    MWArray Mu)
    {
      // This overload sends two inputs: SampleSeries, then Mu.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns", SampleSeries, Mu);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting three array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut, MWArray SampleSeries, 
    MWArray Mu, MWArray nPaths)
    {
      // This overload sends three inputs: SampleSeries, Mu, then nPaths.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns", SampleSeries, Mu, 
      nPaths);
    }


    /// <summary>
    /// Provides the standard 4-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting four array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut, MWArray SampleSeries, 
    MWArray Mu, MWArray nPaths, MWArray blockSize)
    {
      // This overload sends four inputs, ending with blockSize.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns", SampleSeries, Mu, 
      nPaths, blockSize);
    }


    /// <summary>
    /// Provides the standard 5-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting five array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut, MWArray SampleSeries, 
    MWArray Mu, MWArray nPaths, MWArray blockSize, MWArray frequency)
    {
      // This overload sends five inputs, ending with frequency.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns", SampleSeries, Mu, 
      nPaths, blockSize, frequency);
    }


    /// <summary>
    /// Provides the standard 6-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting six array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut, MWArray SampleSeries, 
    MWArray Mu, MWArray nPaths, MWArray blockSize, MWArray frequency, MWArray horizon)
    {
      // This overload sends six inputs, ending with horizon.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns", SampleSeries, Mu, 
      nPaths, blockSize, frequency, horizon);
    }


    /// <summary>
    /// Provides the standard 7-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting seven array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="serializeToFile">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut, MWArray SampleSeries, 
    MWArray Mu, MWArray nPaths, MWArray blockSize, MWArray frequency, MWArray horizon, 
    MWArray serializeToFile)
    {
      // This overload sends seven inputs, ending with serializeToFile.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns", SampleSeries, 
      Mu, nPaths, blockSize, frequency, horizon, serializeToFile);
    }


    /// <summary>
    /// Provides the standard 8-input interface to the ml_blockbootstrapreturns MATLAB function 
    /// accepting eight array inputs and producing desired number of outputs after M-function call.
    /// </summary>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 1-D NVALS elements</param>
    /// <param name="Mu">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="nPaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="blockSize">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="serializeToFile">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="Seed_in1">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] ml_blockbootstrapreturns(int numArgsOut, MWArray SampleSeries, 
    MWArray Mu, MWArray nPaths, MWArray blockSize, MWArray frequency, MWArray horizon, 
    MWArray serializeToFile, MWArray Seed_in1)
    {
      // This overload passes all eight inputs, including Seed_in1, and requests numArgsOut
      // outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_blockbootstrapreturns", SampleSeries, 
      Mu, nPaths, blockSize, frequency, horizon, serializeToFile, Seed_in1);
    }

    /// <summary>
    /// Provides an interface for the ml_blockbootstrapreturns function in which the input and output
    /// arguments are specified as arrays of MWArrays. 
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments that should be returned.</param>
    /// <param name="argsOut">Array of MWArrays representing the output 
    /// arguments requested by nargout.</param>
    /// <param name="argsIn">
    /// Array of MWArrays of input arguments.
    /// </param>
    public void ml_blockbootstrapreturns(int numArgsOut, ref MWArray[] argsOut, 
    MWArray[] argsIn)
    {
      // The inputs and outputs are given as arrays, so the number of inputs is simply the length
      // of argsIn. Results come back through argsOut instead of a return value.
      mcr.EvaluateFunction("ml_blockbootstrapreturns", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input interface to the ml_bootstrapreturns MATLAB function.
    /// </summary>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_bootstrapreturns()
    {
      // This calls the compiled function with no inputs and returns only its first output.
      return mcr.EvaluateFunction("ml_bootstrapreturns");
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the ml_bootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="Npaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_bootstrapreturns(MWArray Npaths)
    {
      // Npaths is the first input here, unlike in the block variant, where SampleSeries comes
      // first.
      return mcr.EvaluateFunction("ml_bootstrapreturns", Npaths);
    }


    /// <summary>
    /// Provides a single output, 2-input interface to the ml_bootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="Npaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 2-D [NVALS, NASSETS] elements</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_bootstrapreturns(MWArray Npaths, MWArray SampleSeries)
    {
      // SampleSeries is the second input, a two-dimensional array with one row per value and one
      // column per asset.
      return mcr.EvaluateFunction("ml_bootstrapreturns", Npaths, SampleSeries);
    }


    /// <summary>
    /// Provides a single output, 3-input interface to the ml_bootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="Npaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 2-D [NVALS, NASSETS] elements</param>
    /// <param name="ExpRet">ScalarType 0-D Not Complex MWNumericType 2-D [1, NASSETS] elements</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_bootstrapreturns(MWArray Npaths, MWArray SampleSeries, MWArray ExpRet)
    {
      // ExpRet is the third input, a single row whose width should match the number of columns in
      // SampleSeries.
      return mcr.EvaluateFunction("ml_bootstrapreturns", Npaths, SampleSeries, ExpRet);
    }


    /// <summary>
    /// Provides a single output, 4-input interface to the ml_bootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="Npaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 2-D [NVALS, NASSETS] elements</param>
    /// <param name="ExpRet">ScalarType 0-D Not Complex MWNumericType 2-D [1, NASSETS] elements</param>
    /// <param name="Frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_bootstrapreturns(MWArray Npaths, MWArray SampleSeries, MWArray ExpRet, 
    MWArray Frequency)
    {
      // Frequency binds to the fourth position, so Npaths, SampleSeries and ExpRet must all come
      // before it.
      return mcr.EvaluateFunction("ml_bootstrapreturns", Npaths, SampleSeries, ExpRet, Frequency);
    }


    /// <summary>
    /// Provides a single output, 5-input interface to the ml_bootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="Npaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 2-D [NVALS, NASSETS] elements</param>
    /// <param name="ExpRet">ScalarType 0-D Not Complex MWNumericType 2-D [1, NASSETS] elements</param>
    /// <param name="Frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="Horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_bootstrapreturns(MWArray Npaths, MWArray SampleSeries, MWArray ExpRet, 
    MWArray Frequency, MWArray Horizon)
    {
      // Horizon binds to the fifth position.
      return mcr.EvaluateFunction("ml_bootstrapreturns", Npaths, SampleSeries, ExpRet, Frequency, 
      Horizon);
    }


    /// <summary>
    /// Provides a single output, 6-input interface to the ml_bootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="Npaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 2-D [NVALS, NASSETS] elements</param>
    /// <param name="ExpRet">ScalarType 0-D Not Complex MWNumericType 2-D [1, NASSETS] elements</param>
    /// <param name="Frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="Horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="serializeToFile">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_bootstrapreturns(MWArray Npaths, MWArray SampleSeries, MWArray ExpRet, 
    MWArray Frequency, MWArray Horizon, MWArray serializeToFile)
    {
      // serializeToFile binds to the sixth position.
      return mcr.EvaluateFunction("ml_bootstrapreturns", Npaths, SampleSeries, ExpRet, Frequency, 
      Horizon, serializeToFile);
    }


    /// <summary>
    /// Provides a single output, 7-input interface to the ml_bootstrapreturns MATLAB function.
    /// </summary>
    /// <param name="Npaths">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="SampleSeries">ScalarType 0-D Not Complex MWNumericType 2-D [NVALS, NASSETS] elements</param>
    /// <param name="ExpRet">ScalarType 0-D Not Complex MWNumericType 2-D [1, NASSETS] elements</param>
    /// <param name="Frequency">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="Horizon">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="serializeToFile">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <param name="Seed_in1">ScalarType 0-D Not Complex MWNumericType 1-D scalar</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    public MWArray ml_bootstrapreturns(MWArray Npaths, MWArray SampleSeries, MWArray ExpRet, 
    MWArray Frequency, MWArray Horizon, MWArray serializeToFile, MWArray Seed_in1)
    {
      // Seed_in1 is the seventh and last input. Only the first output comes back from this
      // overload.
      return mcr.EvaluateFunction("ml_bootstrapreturns", Npaths, SampleSeries, ExpRet, Frequency, 
      Horizon, serializeToFile, Seed_in1);
    }
  }
}
