/*
 * Exposes compiled MATLAB functions to .NET callers by forwarding each call, by function name, to
 * the class's mcr member through its EvaluateFunction method and returning whatever that call
 * yields. Each exported function appears in up to three shapes: a single-result form taking only
 * inputs and returning one MWArray, a count-taking form whose first parameter numArgsOut sets how
 * many results to request and which returns an MWArray array, and a ref form that takes prebuilt
 * input and output arrays. Inputs travel purely by position, so each longer overload appends one
 * argument to the previous one. The shared mcr instance is the only state these methods touch.
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the compiled MATLAB
  /// functions.
  /// </summary>
  ///
  public partial class Calculator : IDisposable
  {
    /// <summary>
    /// For ml_mcnormdistplot this file declares only this count-taking form and the ref form below,
    /// so a caller who wants one result must index into the returned array.
    /// </summary>
    public MWArray[] ml_mcnormdistplot(int numArgsOut, MWArray SimulatedReturns, MWArray
                                       SimulatedBenchmarkReturns)
    {
      // The MATLAB function is found by this string at call time, so a misspelled name still
      // compiles and only fails when the method runs.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcnormdistplot", SimulatedReturns,
                                  SimulatedBenchmarkReturns);
    }

    /// <summary>
    /// In the ref form the name comes before numArgsOut, the reverse of the count-taking overloads.
    /// argsOut is passed by ref so the call can hand back a different array, while argsIn is
    /// forwarded as built. Callers can therefore assemble an input list of any length at runtime
    /// instead of choosing a fixed overload.
    /// </summary>
    public void ml_mcnormdistplot(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_mcnormdistplot", numArgsOut, ref argsOut, argsIn);
    }

    public MWArray ml_mcprobabilityofloss()
    {
      // An empty MWArray array is passed so the call matches the name-plus-inputs form with zero
      // inputs, rather than sending a single empty value.
      return mcr.EvaluateFunction("ml_mcprobabilityofloss", new MWArray[]{});
    }

    public MWArray ml_mcprobabilityofloss(MWArray SimulatedReturns)
    {
      return mcr.EvaluateFunction("ml_mcprobabilityofloss", SimulatedReturns);
    }

    /// <summary>
    /// L goes in as the second positional input after SimulatedReturns. Both parameters are
    /// MWArray, so swapping them at a call site compiles but hands each value to the other MATLAB
    /// parameter.
    /// </summary>
    public MWArray ml_mcprobabilityofloss(MWArray SimulatedReturns, MWArray L)
    {
      return mcr.EvaluateFunction("ml_mcprobabilityofloss", SimulatedReturns, L);
    }

    public MWArray[] ml_mcprobabilityofloss(int numArgsOut)
    {
      // For example, numArgsOut of 2 with this overload asks ml_mcprobabilityofloss for two
      // results while passing it no inputs at all.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcprobabilityofloss", new MWArray[]{});
    }

    public MWArray[] ml_mcprobabilityofloss(int numArgsOut, MWArray SimulatedReturns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcprobabilityofloss", SimulatedReturns);
    }

    public MWArray[] ml_mcprobabilityofloss(int numArgsOut, MWArray SimulatedReturns, MWArray
                                            L)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcprobabilityofloss", SimulatedReturns,
                                  L);
    }

    public void ml_mcprobabilityofloss(int numArgsOut, ref MWArray[] argsOut, MWArray[]
                                       argsIn)
    {
      // Follows the same ref pattern as the other ref forms: name first, then the requested output
      // count, then the output and input arrays.
      mcr.EvaluateFunction("ml_mcprobabilityofloss", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// The ml_mcreturns overloads grow one parameter at a time in the fixed order Mu, Sigma,
    /// Correlation, CorrIsExact, Npaths, frequency, Horizon, IsLogNormal, serializeToFile,
    /// Seed_in1. To set a later input, every earlier one must be supplied too, because trailing
    /// inputs are left off instead of being filled with placeholders.
    /// </summary>
    public MWArray ml_mcreturns()
    {
      return mcr.EvaluateFunction("ml_mcreturns", new MWArray[]{});
    }

    public MWArray ml_mcreturns(MWArray Mu)
    {
      return mcr.EvaluateFunction("ml_mcreturns", Mu);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma)
    {
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma, MWArray Correlation)
    {
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma, Correlation);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                CorrIsExact)
    {
      // CorrIsExact only ever follows Correlation in these overloads, so whatever it controls can
      // only be set together with an explicit correlation input.
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma, Correlation, CorrIsExact);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                CorrIsExact, MWArray Npaths)
    {
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                CorrIsExact, MWArray Npaths, MWArray frequency)
    {
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths, frequency);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon)
    {
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths, frequency, Horizon);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon, MWArray
                                IsLogNormal)
    {
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths, frequency, Horizon, IsLogNormal);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon, MWArray
                                IsLogNormal, MWArray serializeToFile)
    {
      // serializeToFile is forwarded unchanged; this method neither opens nor writes any file
      // itself.
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths, frequency, Horizon, IsLogNormal, serializeToFile);
    }

    public MWArray ml_mcreturns(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon, MWArray
                                IsLogNormal, MWArray serializeToFile, MWArray Seed_in1)
    {
      // This is the longest single-result form, passing all ten inputs; Seed_in1 is forwarded like
      // the others with no handling on this side.
      return mcr.EvaluateFunction("ml_mcreturns", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths, frequency, Horizon, IsLogNormal, serializeToFile, Seed_in1);
    }

    public MWArray[] ml_mcreturns(int numArgsOut)
    {
      // The count-taking ml_mcreturns overloads mirror the single-result ones input for input,
      // with numArgsOut added in front and placed before the name in the EvaluateFunction call.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", new MWArray[]{});
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray
                                  Correlation)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma, Correlation);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray
                                  Correlation, MWArray CorrIsExact)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma, Correlation,
                                  CorrIsExact);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray
                                  Correlation, MWArray CorrIsExact, MWArray Npaths)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma, Correlation,
                                  CorrIsExact, Npaths);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray
                                  Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma, Correlation,
                                  CorrIsExact, Npaths, frequency);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray
                                  Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency, MWArray
                                  Horizon)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma, Correlation,
                                  CorrIsExact, Npaths, frequency, Horizon);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray
                                  Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency, MWArray
                                  Horizon, MWArray IsLogNormal)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma, Correlation,
                                  CorrIsExact, Npaths, frequency, Horizon, IsLogNormal);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray
                                  Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency, MWArray
                                  Horizon, MWArray IsLogNormal, MWArray serializeToFile)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma, Correlation,
                                  CorrIsExact, Npaths, frequency, Horizon, IsLogNormal, serializeToFile);
    }

    public MWArray[] ml_mcreturns(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray
                                  Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency, MWArray
                                  Horizon, MWArray IsLogNormal, MWArray serializeToFile, MWArray Seed_in1)
    {
      // For example, ml_mcreturns(3, mu, sigma, corr, exact, n, f, h, logn, ser, seed) requests
      // three results and sends the ten inputs in exactly that positional order.
      return mcr.EvaluateFunction(numArgsOut, "ml_mcreturns", Mu, Sigma, Correlation,
                                  CorrIsExact, Npaths, frequency, Horizon, IsLogNormal, serializeToFile, Seed_in1);
    }

    /// <summary>
    /// This ref form is the only ml_mcreturns overload whose number of inputs is not fixed at
    /// compile time, since argsIn may hold any count.
    /// </summary>
    public void ml_mcreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_mcreturns", numArgsOut, ref argsOut, argsIn);
    }

    public MWArray ml_mcreturnsDisk()
    {
      // ml_mcreturnsDisk takes the same leading inputs in the same order as ml_mcreturns, but the
      // overloads declared here return a single MWArray each and run from no inputs up to
      // IsLogNormal.
      return mcr.EvaluateFunction("ml_mcreturnsDisk", new MWArray[]{});
    }

    public MWArray ml_mcreturnsDisk(MWArray Mu)
    {
      return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu);
    }

    public MWArray ml_mcreturnsDisk(MWArray Mu, MWArray Sigma)
    {
      return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu, Sigma);
    }

    public MWArray ml_mcreturnsDisk(MWArray Mu, MWArray Sigma, MWArray Correlation)
    {
      return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu, Sigma, Correlation);
    }

    public MWArray ml_mcreturnsDisk(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                    CorrIsExact)
    {
      return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact);
    }

    public MWArray ml_mcreturnsDisk(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                    CorrIsExact, MWArray Npaths)
    {
      return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths);
    }

    public MWArray ml_mcreturnsDisk(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                    CorrIsExact, MWArray Npaths, MWArray frequency)
    {
      return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths, frequency);
    }

    public MWArray ml_mcreturnsDisk(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                    CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon)
    {
      return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths, frequency, Horizon);
    }

    public MWArray ml_mcreturnsDisk(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray
                                    CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon, MWArray
                                    IsLogNormal)
    {
      // The widest ml_mcreturnsDisk overload here stops at IsLogNormal, so serializeToFile and
      // Seed_in1 cannot be passed to this function through these methods.
      return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact,
                                  Npaths, frequency, Horizon, IsLogNormal);
    }
  }
}
