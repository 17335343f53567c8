#pragma warning disable 1591

namespace MatlabCalculator {
  using System;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  public partial class Calculator : IDisposable
  {
    /// <summary>
    /// The single-output form of ml_marginalvalueatrisk exists here only with all seven inputs, so
    /// a caller with fewer inputs has to use a numArgsOut overload and read element 0 of the
    /// returned array.
    /// </summary>
    public MWArray ml_marginalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon, MWArray VaRLevel)
    {
      return mcr.EvaluateFunction("ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon, VaRLevel);
    }

    /// <summary>
    /// With no inputs, only the output count and the name are sent, so the MATLAB function is
    /// called with zero arguments.
    /// </summary>
    public MWArray[] ml_marginalvalueatrisk(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalvalueatrisk");
    }

    public MWArray[] ml_marginalvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalvalueatrisk", DollarValue);
    }

    public MWArray[] ml_marginalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalvalueatrisk", DollarValue, PeriodicReturns);
    }

    /// <summary>
    /// For example, numArgsOut 2 with three inputs becomes EvaluateFunction(2,
    /// "ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks), and the returned
    /// array holds the two requested outputs.
    /// </summary>
    public MWArray[] ml_marginalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks);
    }

    public MWArray[] ml_marginalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights);
    }

    public MWArray[] ml_marginalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation);
    }

    public MWArray[] ml_marginalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon);
    }

    public MWArray[] ml_marginalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Weights, MWArray Correlation, MWArray Horizon, MWArray VaRLevel)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_marginalvalueatrisk", DollarValue, PeriodicReturns, PeriodicRisks, Weights, Correlation, Horizon, VaRLevel);
    }

    /// <summary>
    /// This form puts the name before the count, the reverse of the other numArgsOut overloads. The
    /// whole argsIn array is forwarded, so its length decides how many inputs the function sees.
    /// argsOut is passed by ref so that the result array reaches the caller.
    /// </summary>
    public void ml_marginalvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_marginalvalueatrisk", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// ml_matrixpsd takes at most the one input_matrix argument, so it needs only the zero- and
    /// one-input overloads of each shape.
    /// </summary>
    public MWArray ml_matrixpsd()
    {
      return mcr.EvaluateFunction("ml_matrixpsd");
    }

    public MWArray ml_matrixpsd(MWArray input_matrix)
    {
      return mcr.EvaluateFunction("ml_matrixpsd", input_matrix);
    }

    public MWArray[] ml_matrixpsd(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_matrixpsd");
    }

    public MWArray[] ml_matrixpsd(int numArgsOut, MWArray input_matrix)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_matrixpsd", input_matrix);
    }

    public void ml_matrixpsd(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_matrixpsd", numArgsOut, ref argsOut, argsIn);
    }

    public MWArray ml_matrixpsdfix()
    {
      return mcr.EvaluateFunction("ml_matrixpsdfix");
    }

    public MWArray ml_matrixpsdfix(MWArray input_matrix)
    {
      return mcr.EvaluateFunction("ml_matrixpsdfix", input_matrix);
    }

    /// <summary>
    /// Inputs are positional, so is_scale_diag can only be supplied after input_matrix and never on
    /// its own.
    /// </summary>
    public MWArray ml_matrixpsdfix(MWArray input_matrix, MWArray is_scale_diag)
    {
      return mcr.EvaluateFunction("ml_matrixpsdfix", input_matrix, is_scale_diag);
    }

    public MWArray[] ml_matrixpsdfix(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_matrixpsdfix");
    }

    public MWArray[] ml_matrixpsdfix(int numArgsOut, MWArray input_matrix)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_matrixpsdfix", input_matrix);
    }

    public MWArray[] ml_matrixpsdfix(int numArgsOut, MWArray input_matrix, MWArray is_scale_diag)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_matrixpsdfix", input_matrix, is_scale_diag);
    }

    public void ml_matrixpsdfix(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_matrixpsdfix", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// ml_matrixsymmetry follows the same one-optional-input pattern as ml_matrixpsd, with the
    /// input named Matrix.
    /// </summary>
    public MWArray ml_matrixsymmetry()
    {
      return mcr.EvaluateFunction("ml_matrixsymmetry");
    }

    public MWArray ml_matrixsymmetry(MWArray Matrix)
    {
      return mcr.EvaluateFunction("ml_matrixsymmetry", Matrix);
    }

    public MWArray[] ml_matrixsymmetry(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_matrixsymmetry");
    }

    public MWArray[] ml_matrixsymmetry(int numArgsOut, MWArray Matrix)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_matrixsymmetry", Matrix);
    }

    public void ml_matrixsymmetry(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_matrixsymmetry", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// The mixed-case name string has to match the MATLAB function name exactly, because MATLAB
    /// function names are case-sensitive.
    /// </summary>
    public MWArray ml_MatrixToMMF()
    {
      return mcr.EvaluateFunction("ml_MatrixToMMF");
    }

    public MWArray ml_MatrixToMMF(MWArray Matrix)
    {
      return mcr.EvaluateFunction("ml_MatrixToMMF", Matrix);
    }

    /// <summary>
    /// ObjectName is always sent as the second positional input, after Matrix.
    /// </summary>
    public MWArray ml_MatrixToMMF(MWArray Matrix, MWArray ObjectName)
    {
      return mcr.EvaluateFunction("ml_MatrixToMMF", Matrix, ObjectName);
    }

    public MWArray[] ml_MatrixToMMF(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_MatrixToMMF");
    }

    public MWArray[] ml_MatrixToMMF(int numArgsOut, MWArray Matrix)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_MatrixToMMF", Matrix);
    }

    public MWArray[] ml_MatrixToMMF(int numArgsOut, MWArray Matrix, MWArray ObjectName)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_MatrixToMMF", Matrix, ObjectName);
    }

    public void ml_MatrixToMMF(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_MatrixToMMF", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// The ml_maximumdrawdown overloads add one input at a time in the fixed order Returns,
    /// Weights, frequency, rebalance_frequency, asset_only, isAll. Setting isAll therefore means
    /// passing all five inputs before it.
    /// </summary>
    public MWArray ml_maximumdrawdown()
    {
      return mcr.EvaluateFunction("ml_maximumdrawdown");
    }

    public MWArray ml_maximumdrawdown(MWArray Returns)
    {
      return mcr.EvaluateFunction("ml_maximumdrawdown", Returns);
    }

    public MWArray ml_maximumdrawdown(MWArray Returns, MWArray Weights)
    {
      return mcr.EvaluateFunction("ml_maximumdrawdown", Returns, Weights);
    }

    public MWArray ml_maximumdrawdown(MWArray Returns, MWArray Weights, MWArray frequency)
    {
      return mcr.EvaluateFunction("ml_maximumdrawdown", Returns, Weights, frequency);
    }

    public MWArray ml_maximumdrawdown(MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency)
    {
      return mcr.EvaluateFunction("ml_maximumdrawdown", Returns, Weights, frequency, rebalance_frequency);
    }

    public MWArray ml_maximumdrawdown(MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency, MWArray asset_only)
    {
      return mcr.EvaluateFunction("ml_maximumdrawdown", Returns, Weights, frequency, rebalance_frequency, asset_only);
    }

    public MWArray ml_maximumdrawdown(MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency, MWArray asset_only, MWArray isAll)
    {
      return mcr.EvaluateFunction("ml_maximumdrawdown", Returns, Weights, frequency, rebalance_frequency, asset_only, isAll);
    }

    /// <summary>
    /// These numArgsOut overloads mirror the single-output ones above, input for input, and add
    /// only the requested output count.
    /// </summary>
    public MWArray[] ml_maximumdrawdown(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_maximumdrawdown");
    }

    public MWArray[] ml_maximumdrawdown(int numArgsOut, MWArray Returns)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_maximumdrawdown", Returns);
    }

    public MWArray[] ml_maximumdrawdown(int numArgsOut, MWArray Returns, MWArray Weights)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_maximumdrawdown", Returns, Weights);
    }

    public MWArray[] ml_maximumdrawdown(int numArgsOut, MWArray Returns, MWArray Weights, MWArray frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_maximumdrawdown", Returns, Weights, frequency);
    }

    public MWArray[] ml_maximumdrawdown(int numArgsOut, MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_maximumdrawdown", Returns, Weights, frequency, rebalance_frequency);
    }

    public MWArray[] ml_maximumdrawdown(int numArgsOut, MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency, MWArray asset_only)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_maximumdrawdown", Returns, Weights, frequency, rebalance_frequency, asset_only);
    }

    public MWArray[] ml_maximumdrawdown(int numArgsOut, MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency, MWArray asset_only, MWArray isAll)
    {
      return mcr.EvaluateFunction(numArgsOut, "ml_maximumdrawdown", Returns, Weights, frequency, rebalance_frequency, asset_only, isAll);
    }

    /// <summary>
    /// As with the other ref forms, argsIn is forwarded as given, so a caller can pass any prefix
    /// of the six inputs in one array.
    /// </summary>
    public void ml_maximumdrawdown(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ml_maximumdrawdown", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// ml_mccomponentcontinuousvalueatrisk is offered here only in the single-output shape, with
    /// overloads taking zero to four inputs.
    /// </summary>
    public MWArray ml_mccomponentcontinuousvalueatrisk()
    {
      return mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk");
    }

    public MWArray ml_mccomponentcontinuousvalueatrisk(MWArray DollarValue)
    {
      return mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk", DollarValue);
    }

    public MWArray ml_mccomponentcontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns)
    {
      return mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk", DollarValue, SimulatedReturns);
    }

    public MWArray ml_mccomponentcontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray frequency)
    {
      return mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency);
    }

    /// <summary>
    /// rebalance_freq is the fourth positional input, so DollarValue, SimulatedReturns and
    /// frequency must also be given to reach it.
    /// </summary>
    public MWArray ml_mccomponentcontinuousvalueatrisk(MWArray DollarValue, MWArray SimulatedReturns, MWArray frequency, MWArray rebalance_freq)
    {
      return mcr.EvaluateFunction("ml_mccomponentcontinuousvalueatrisk", DollarValue, SimulatedReturns, frequency, rebalance_freq);
    }
  }
}
#pragma warning restore 1591
