#region Using directives

using System;

using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

#endregion

namespace MatlabCalculator
{
  /// <summary>
  /// The Calculator class provides a CLS compliant Interface to the MATLAB
  /// functions contained in the files:
  /// <newpara></newpara>
  /// ml_mcreturnsDisk.m
  /// <newpara></newpara>
  /// ml_mcriskbudget.m
  /// <newpara></newpara>
  /// ml_mcvalueatrisk.m
  /// <newpara></newpara>
  /// ml_meancorrectreturns.m
  /// <newpara></newpara>
  /// ml_mlehistoricalreturns.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0
  /// </remarks>
  public partial class Calculator : IDisposable
  {

    #region Methods

    /// <summary>
    /// Provides a single output, 9-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="Correlation">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="CorrIsExact">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="Npaths">Input argument #5 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #6 as defined in the MATLAB code.</param>
    /// <param name="Horizon">Input argument #7 as defined in the MATLAB code.</param>
    /// <param name="IsLogNormal">Input argument #8 as defined in the MATLAB code.</param>
    /// <param name="Seed">Input argument #9 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcreturnsDisk(MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon, MWArray IsLogNormal, MWArray Seed)
    {
        // Inputs are passed by position, so their order must match the parameter order of
        // ml_mcreturnsDisk; swapping two MWArray arguments still compiles but sends each value to
        // the wrong parameter. Only the first output comes back; use a numArgsOut overload to get
        // the others.
        return mcr.EvaluateFunction("ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact, Npaths, frequency, Horizon, IsLogNormal, Seed);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut)
    {
        // An int argument binds to this overload as the output count, not as an input. Any scalar
        // meant as input must be wrapped in an MWArray first. With no inputs given, the MATLAB
        // function sees an argument count of zero.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk");
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu)
    {
        // Trailing inputs left out here are not sent at all, not sent as empty arrays, so the
        // MATLAB function sees only the inputs actually given.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu, MWArray Sigma)
    {
        // The returned array has one element per requested output, in the MATLAB output order.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu, Sigma);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="Correlation">Input argument #3 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray Correlation)
    {
        // Correlation is sent third, after Mu and Sigma. This order must match the MATLAB
        // signature.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu, Sigma, Correlation);
    }


    /// <summary>
    /// Provides the standard 4-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="Correlation">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="CorrIsExact">Input argument #4 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray CorrIsExact)
    {
        // CorrIsExact is sent fourth. Callers that give it must also give Mu, Sigma and
        // Correlation, because inputs are positional.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact);
    }


    /// <summary>
    /// Provides the standard 5-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="Correlation">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="CorrIsExact">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="Npaths">Input argument #5 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray CorrIsExact, MWArray Npaths)
    {
        // Npaths is sent fifth, after the four inputs before it.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact, Npaths);
    }


    /// <summary>
    /// Provides the standard 6-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="Correlation">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="CorrIsExact">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="Npaths">Input argument #5 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #6 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency)
    {
        // frequency is sent sixth. Its position here differs from its position in ml_mcriskbudget
        // and ml_meancorrectreturns, so it cannot be moved between calls by index.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact, Npaths, frequency);
    }


    /// <summary>
    /// Provides the standard 7-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="Correlation">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="CorrIsExact">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="Npaths">Input argument #5 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #6 as defined in the MATLAB code.</param>
    /// <param name="Horizon">Input argument #7 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon)
    {
        // Horizon is sent seventh, after frequency.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact, Npaths, frequency, Horizon);
    }


    /// <summary>
    /// Provides the standard 8-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="Correlation">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="CorrIsExact">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="Npaths">Input argument #5 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #6 as defined in the MATLAB code.</param>
    /// <param name="Horizon">Input argument #7 as defined in the MATLAB code.</param>
    /// <param name="IsLogNormal">Input argument #8 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon, MWArray IsLogNormal)
    {
        // IsLogNormal is sent eighth. Seed is left out, so the MATLAB function sees eight inputs.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact, Npaths, frequency, Horizon, IsLogNormal);
    }


    /// <summary>
    /// Provides the standard 9-input Interface to the ml_mcreturnsDisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="Mu">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Sigma">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="Correlation">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="CorrIsExact">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="Npaths">Input argument #5 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #6 as defined in the MATLAB code.</param>
    /// <param name="Horizon">Input argument #7 as defined in the MATLAB code.</param>
    /// <param name="IsLogNormal">Input argument #8 as defined in the MATLAB code.</param>
    /// <param name="Seed">Input argument #9 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcreturnsDisk(int numArgsOut, MWArray Mu, MWArray Sigma, MWArray Correlation, MWArray CorrIsExact, MWArray Npaths, MWArray frequency, MWArray Horizon, MWArray IsLogNormal, MWArray Seed)
    {
        // This is the full set of inputs, with Seed as the ninth.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcreturnsDisk", Mu, Sigma, Correlation, CorrIsExact, Npaths, frequency, Horizon, IsLogNormal, Seed);
    }


    /// <summary>
    /// Provides an interface for the ml_mcreturnsDisk function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_mcreturnsDisk(int numArgsOut,  ref MWArray[] argsOut, MWArray[] argsIn)
    {
        // The output count comes before the ref array in this call, unlike the other overloads
        // where it comes first. argsOut is replaced by reference with the outputs, and argsIn is
        // sent in array order, so element 0 becomes input #1.
        mcr.EvaluateFunction("ml_mcreturnsDisk", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcriskbudget()
    {
        // No inputs are sent, and only the first output is returned.
        return mcr.EvaluateFunction("ml_mcriskbudget");
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcriskbudget(MWArray DollarValue)
    {
        // DollarValue is always input #1 for ml_mcriskbudget.
        return mcr.EvaluateFunction("ml_mcriskbudget", DollarValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcriskbudget(MWArray DollarValue, MWArray Weights)
    {
        // Weights is sent second, after DollarValue.
        return mcr.EvaluateFunction("ml_mcriskbudget", DollarValue, Weights);
    }


    /// <summary>
    /// Provides a single output, 3-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #3 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcriskbudget(MWArray DollarValue, MWArray Weights, MWArray SimulatedReturns)
    {
        // SimulatedReturns is sent third. Here it follows Weights, while in ml_mcvalueatrisk it is
        // the second input.
        return mcr.EvaluateFunction("ml_mcriskbudget", DollarValue, Weights, SimulatedReturns);
    }


    /// <summary>
    /// Provides a single output, 4-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #4 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcriskbudget(MWArray DollarValue, MWArray Weights, MWArray SimulatedReturns, MWArray frequency)
    {
        // frequency is the fourth input of ml_mcriskbudget.
        return mcr.EvaluateFunction("ml_mcriskbudget", DollarValue, Weights, SimulatedReturns, frequency);
    }


    /// <summary>
    /// Provides a single output, 5-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="rebalance_freq">Input argument #5 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcriskbudget(MWArray DollarValue, MWArray Weights, MWArray SimulatedReturns, MWArray frequency, MWArray rebalance_freq)
    {
        // rebalance_freq is sent fifth, after frequency.
        return mcr.EvaluateFunction("ml_mcriskbudget", DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>
    /// Provides a single output, 6-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="rebalance_freq">Input argument #5 as defined in the MATLAB code.</param>
    /// <param name="VaRLevel">Input argument #6 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcriskbudget(MWArray DollarValue, MWArray Weights, MWArray SimulatedReturns, MWArray frequency, MWArray rebalance_freq, MWArray VaRLevel)
    {
        // VaRLevel is sent sixth. In ml_mcvalueatrisk it is the third input, so the two calls do
        // not line up by position.
        return mcr.EvaluateFunction("ml_mcriskbudget", DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcriskbudget(int numArgsOut)
    {
        // An int argument binds here as the output count. A scalar DollarValue must be wrapped in
        // an MWArray to reach the single-output overloads.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcriskbudget");
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcriskbudget(int numArgsOut, MWArray DollarValue)
    {
        // The returned array holds one element per requested output.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcriskbudget", DollarValue);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights)
    {
        // DollarValue and Weights are sent in that order.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcriskbudget", DollarValue, Weights);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #3 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, MWArray SimulatedReturns)
    {
        // SimulatedReturns is sent third.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcriskbudget", DollarValue, Weights, SimulatedReturns);
    }


    /// <summary>
    /// Provides the standard 4-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #4 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, MWArray SimulatedReturns, MWArray frequency)
    {
        // frequency is sent fourth.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcriskbudget", DollarValue, Weights, SimulatedReturns, frequency);
    }


    /// <summary>
    /// Provides the standard 5-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="rebalance_freq">Input argument #5 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, MWArray SimulatedReturns, MWArray frequency, MWArray rebalance_freq)
    {
        // rebalance_freq is sent fifth.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcriskbudget", DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq);
    }


    /// <summary>
    /// Provides the standard 6-input Interface to the ml_mcriskbudget MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="Weights">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #3 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #4 as defined in the MATLAB code.</param>
    /// <param name="rebalance_freq">Input argument #5 as defined in the MATLAB code.</param>
    /// <param name="VaRLevel">Input argument #6 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcriskbudget(int numArgsOut, MWArray DollarValue, MWArray Weights, MWArray SimulatedReturns, MWArray frequency, MWArray rebalance_freq, MWArray VaRLevel)
    {
        // All six inputs are sent, with VaRLevel last.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcriskbudget", DollarValue, Weights, SimulatedReturns, frequency, rebalance_freq, VaRLevel);
    }


    /// <summary>
    /// Provides an interface for the ml_mcriskbudget function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_mcriskbudget(int numArgsOut,  ref MWArray[] argsOut, MWArray[] argsIn)
    {
        // argsOut is replaced by reference. argsIn element 0 becomes DollarValue, element 1
        // becomes Weights, and so on.
        mcr.EvaluateFunction("ml_mcriskbudget", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_mcvalueatrisk MATLAB function.
    /// </summary>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcvalueatrisk()
    {
        // No inputs are sent, and only the first output is returned.
        return mcr.EvaluateFunction("ml_mcvalueatrisk");
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_mcvalueatrisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcvalueatrisk(MWArray DollarValue)
    {
        // DollarValue is input #1, matching ml_mcriskbudget.
        return mcr.EvaluateFunction("ml_mcvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_mcvalueatrisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #2 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns)
    {
        // SimulatedReturns is the second input here, with no Weights before it.
        return mcr.EvaluateFunction("ml_mcvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>
    /// Provides a single output, 3-input Interface to the ml_mcvalueatrisk MATLAB function.
    /// </summary>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="VaRLevel">Input argument #3 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mcvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray VaRLevel)
    {
        // VaRLevel is sent third.
        return mcr.EvaluateFunction("ml_mcvalueatrisk", DollarValue, SimulatedReturns, VaRLevel);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_mcvalueatrisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcvalueatrisk(int numArgsOut)
    {
        // An int argument binds here as the output count, not as DollarValue.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcvalueatrisk");
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_mcvalueatrisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
        // The returned array holds one element per requested output, in MATLAB output order.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcvalueatrisk", DollarValue);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_mcvalueatrisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #2 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray SimulatedReturns)
    {
        // DollarValue and SimulatedReturns are sent in that order.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcvalueatrisk", DollarValue, SimulatedReturns);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_mcvalueatrisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="DollarValue">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="SimulatedReturns">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="VaRLevel">Input argument #3 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_mcvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray SimulatedReturns, MWArray VaRLevel)
    {
        // All three inputs are sent, with VaRLevel last.
        return mcr.EvaluateFunction(numArgsOut, "ml_mcvalueatrisk", DollarValue, SimulatedReturns, VaRLevel);
    }


    /// <summary>
    /// Provides an interface for the ml_mcvalueatrisk function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_mcvalueatrisk(int numArgsOut,  ref MWArray[] argsOut, MWArray[] argsIn)
    {
        // The output count comes before the ref array. argsOut is replaced by reference, and
        // argsIn is sent in array order.
        mcr.EvaluateFunction("ml_mcvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_meancorrectreturns MATLAB function.
    /// </summary>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_meancorrectreturns()
    {
        // No inputs are sent, and only the first output is returned.
        return mcr.EvaluateFunction("ml_meancorrectreturns");
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_meancorrectreturns MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_meancorrectreturns(MWArray returns)
    {
        // returns is input #1. The parameter name matches the C# keyword only as a name and has no
        // special meaning.
        return mcr.EvaluateFunction("ml_meancorrectreturns", returns);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_meancorrectreturns MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="exp_mean">Input argument #2 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_meancorrectreturns(MWArray returns, MWArray exp_mean)
    {
        // exp_mean is sent second, after returns.
        return mcr.EvaluateFunction("ml_meancorrectreturns", returns, exp_mean);
    }


    /// <summary>
    /// Provides a single output, 3-input Interface to the ml_meancorrectreturns MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="exp_mean">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #3 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_meancorrectreturns(MWArray returns, MWArray exp_mean, MWArray frequency)
    {
        // frequency is the third input here, not the fourth as in ml_mcriskbudget.
        return mcr.EvaluateFunction("ml_meancorrectreturns", returns, exp_mean, frequency);
    }


    /// <summary>
    /// Provides the standard 0-input Interface to the ml_meancorrectreturns MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_meancorrectreturns(int numArgsOut)
    {
        // An int argument binds here as the output count, not as returns.
        return mcr.EvaluateFunction(numArgsOut, "ml_meancorrectreturns");
    }


    /// <summary>
    /// Provides the standard 1-input Interface to the ml_meancorrectreturns MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="returns">Input argument #1 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_meancorrectreturns(int numArgsOut, MWArray returns)
    {
        // The returned array holds one element per requested output.
        return mcr.EvaluateFunction(numArgsOut, "ml_meancorrectreturns", returns);
    }


    /// <summary>
    /// Provides the standard 2-input Interface to the ml_meancorrectreturns MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="returns">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="exp_mean">Input argument #2 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_meancorrectreturns(int numArgsOut, MWArray returns, MWArray exp_mean)
    {
        // returns and exp_mean are sent in that order.
        return mcr.EvaluateFunction(numArgsOut, "ml_meancorrectreturns", returns, exp_mean);
    }


    /// <summary>
    /// Provides the standard 3-input Interface to the ml_meancorrectreturns MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="returns">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="exp_mean">Input argument #2 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #3 as defined in the MATLAB code.</param>
    /// <returns>Output arguments as defined in the MATLAB code.</returns>
    ///
    public MWArray[] ml_meancorrectreturns(int numArgsOut, MWArray returns, MWArray exp_mean, MWArray frequency)
    {
        // All three inputs are sent, with frequency last.
        return mcr.EvaluateFunction(numArgsOut, "ml_meancorrectreturns", returns, exp_mean, frequency);
    }


    /// <summary>
    /// Provides an interface for the ml_meancorrectreturns function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The desired number of output arguments.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void ml_meancorrectreturns(int numArgsOut,  ref MWArray[] argsOut, MWArray[] argsIn)
    {
        // argsOut is replaced by reference. argsIn element 0 becomes returns, element 1 exp_mean,
        // and element 2 frequency.
        mcr.EvaluateFunction("ml_meancorrectreturns", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input Interface to the ml_mlehistoricalreturns MATLAB function.
    /// </summary>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mlehistoricalreturns()
    {
        // No inputs are sent, and only the first output is returned.
        return mcr.EvaluateFunction("ml_mlehistoricalreturns");
    }


    /// <summary>
    /// Provides a single output, 1-input Interface to the ml_mlehistoricalreturns MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mlehistoricalreturns(MWArray returns)
    {
        // returns is input #1.
        return mcr.EvaluateFunction("ml_mlehistoricalreturns", returns);
    }


    /// <summary>
    /// Provides a single output, 2-input Interface to the ml_mlehistoricalreturns MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1 as defined in the MATLAB code.</param>
    /// <param name="frequency">Input argument #2 as defined in the MATLAB code.</param>
    /// <returns>First output argument from the MATLAB function.</returns>
    ///
    public MWArray ml_mlehistoricalreturns(MWArray returns, MWArray frequency)
    {
        // frequency is the second input here, directly after returns.
        return mcr.EvaluateFunction("ml_mlehistoricalreturns", returns, frequency);
    }

    #endregion Methods
  }
}
