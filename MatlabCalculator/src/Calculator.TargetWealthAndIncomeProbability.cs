namespace MatlabCalculator {
  using System;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;
  
  /// <summary>
  /// MATLAB class wrapping the deployed Matlab functions in ctf.
  /// </summary>
  public partial class Calculator : IDisposable {
    
    /// <summary>
    /// Provides a single output, 0-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetwealthprobability() {
      // The function name string must match the deployed routine's name exactly. Renaming this C#
      // method does not change which routine runs, but editing the string does. An empty MWArray
      // array is passed, not null, so the routine is called with zero inputs.
      return mcr.EvaluateFunction("ml_targetwealthprobability", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="Wealth">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetwealthprobability(MWArray Wealth) {
      // Arguments are positional, not named. Each shorter overload drops trailing inputs only, so
      // the routine sees just the leading ones. Any value for an omitted input can only come from
      // the routine itself, since this wrapper supplies none.
      return mcr.EvaluateFunction("ml_targetwealthprobability", Wealth);
    }
    
    /// <summary>
    /// Provides a single output, 2-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetWealth">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetwealthprobability(MWArray Wealth, MWArray TargetWealth) {
      // The order must stay Wealth, then TargetWealth. Swapping the two still compiles, because
      // both are MWArray, but the routine would then read each value in the other's place.
      return mcr.EvaluateFunction("ml_targetwealthprobability", Wealth, TargetWealth);
    }
    
    /// <summary>
    /// Provides a single output, 3-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetWealth">Input argument #2</param>
    /// <param name="targetHorizon">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetwealthprobability(MWArray Wealth, MWArray TargetWealth, MWArray targetHorizon) {
      // targetHorizon is third here and in every wider overload. Inserting a new parameter earlier
      // in the list would shift it onto a different input of the routine.
      return mcr.EvaluateFunction("ml_targetwealthprobability", Wealth, TargetWealth, targetHorizon);
    }
    
    /// <summary>
    /// Provides a single output, 4-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetWealth">Input argument #2</param>
    /// <param name="targetHorizon">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetwealthprobability(MWArray Wealth, MWArray TargetWealth, MWArray targetHorizon, MWArray frequency) {
      // This is the widest typed form for this routine, with four inputs. Passing more needs the
      // array form, which this wrapper does not bound.
      return mcr.EvaluateFunction("ml_targetwealthprobability", Wealth, TargetWealth, targetHorizon, frequency);
    }
    
    /// <summary>
    /// Provides the standard 0-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetwealthprobability(int numArgsOut) {
      // With numArgsOut the routine returns an array of that many outputs. The single-output
      // overloads above return only the first element of such a result. The empty input array
      // gives zero inputs, as in the single-output form.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetwealthprobability", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetwealthprobability(int numArgsOut, MWArray Wealth) {
      // The int comes first so this overload does not collide with the single-output ones. Without
      // it, a call with one MWArray would match both shapes.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetwealthprobability", Wealth);
    }
    
    /// <summary>
    /// Provides the standard 2-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetWealth">Input argument #2</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetwealthprobability(int numArgsOut, MWArray Wealth, MWArray TargetWealth) {
      // Same input order as the single-output two-input form. The only difference is that
      // numArgsOut controls how many results come back.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetwealthprobability", Wealth, TargetWealth);
    }
    
    /// <summary>
    /// Provides the standard 3-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetWealth">Input argument #2</param>
    /// <param name="targetHorizon">Input argument #3</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetwealthprobability(int numArgsOut, MWArray Wealth, MWArray TargetWealth, MWArray targetHorizon) {
      // numArgsOut is passed through as given. A zero, a negative value, or a value above what the
      // routine can produce is not checked here, and whatever happens is decided by the call into
      // mcr.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetwealthprobability", Wealth, TargetWealth, targetHorizon);
    }
    
    /// <summary>
    /// Provides the standard 4-input ml_targetwealthprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetWealth">Input argument #2</param>
    /// <param name="targetHorizon">Input argument #3</param>
    /// <param name="frequency">Input argument #4</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetwealthprobability(int numArgsOut, MWArray Wealth, MWArray TargetWealth, MWArray targetHorizon, MWArray frequency) {
      // Five values are passed here: the count plus four inputs, all in the same positional order
      // as the single-output overloads.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetwealthprobability", Wealth, TargetWealth, targetHorizon, frequency);
    }
    
    /// <summary>
    /// Provides an interface for the ml_targetwealthprobability function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name= "argsOut">Array of MWArray output arguments.</param>
    /// <param name= "argsIn">Array of MWArray input arguments.</param>
    public void ml_targetwealthprobability(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // This form passes argsIn unchanged and fills argsOut through the ref parameter, so a caller
      // can choose the argument count at run time instead of picking an overload. numArgsOut and
      // argsIn.Length are both set by the caller, and this wrapper checks neither against the
      // other.
      mcr.EvaluateFunction("ml_targetwealthprobability", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 8-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <param name="Horizon">Input argument #8</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Horizon) {
      // This is the shortest single-output income overload, so its eight inputs are the fewest
      // that path offers. A call with fewer inputs must use an int numArgsOut overload or the
      // array form.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Horizon);
    }
    
    /// <summary>
    /// Provides a single output, 9-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <param name="Horizon">Input argument #8</param>
    /// <param name="TargetHorizon">Input argument #9</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Horizon, MWArray TargetHorizon) {
      // TargetHorizon is the ninth input. It follows Horizon, and the two are distinct positions
      // even though their names are alike, so they must not be swapped.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Horizon, TargetHorizon);
    }
    
    /// <summary>
    /// Provides a single output, 10-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <param name="Horizon">Input argument #8</param>
    /// <param name="TargetHorizon">Input argument #9</param>
    /// <param name="Frequency">Input argument #10</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Horizon, MWArray TargetHorizon, MWArray Frequency) {
      // Frequency is the tenth input here. In the wealth routine frequency is the fourth input,
      // and in the threshold routine it is the second, so the same name sits at a different index
      // in each routine.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Horizon, TargetHorizon, Frequency);
    }
    
    /// <summary>
    /// Provides a single output, 11-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <param name="Horizon">Input argument #8</param>
    /// <param name="TargetHorizon">Input argument #9</param>
    /// <param name="Frequency">Input argument #10</param>
    /// <param name="IsCashFlowBegin">Input argument #11</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_targetincomeprobability(MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Horizon, MWArray TargetHorizon, MWArray Frequency, MWArray IsCashFlowBegin) {
      // IsCashFlowBegin is always the eleventh and last input. It is an MWArray like the rest, so
      // the compiler will not catch a numeric value placed here by mistake.
      return mcr.EvaluateFunction("ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Horizon, TargetHorizon, Frequency, IsCashFlowBegin);
    }
    
    /// <summary>
    /// Provides the standard 0-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut) {
      // This multi-output path accepts anywhere from zero to eleven inputs. That is wider than the
      // single-output path, which starts at eight, so these short calls reach the routine only
      // through an explicit output count.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth) {
      // Only Wealth is sent. Every later input is left for the routine to handle.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth);
    }
    
    /// <summary>
    /// Provides the standard 2-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome) {
      // The order is Wealth, then TargetIncome. Both are MWArray, so swapping them still compiles
      // but changes the result.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome);
    }
    
    /// <summary>
    /// Provides the standard 3-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder) {
      // Remainder is the third input; everything past it is omitted.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder);
    }
    
    /// <summary>
    /// Provides the standard 4-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate) {
      // InterestRate is the fourth input. Its units and range are whatever the routine expects,
      // because this wrapper does not convert or check the value.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate);
    }
    
    /// <summary>
    /// Provides the standard 5-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate) {
      // InflationRate is fifth and sits next to InterestRate. Two adjacent rates of the same type
      // are easy to transpose without any compile error.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate);
    }
    
    /// <summary>
    /// Provides the standard 6-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate) {
      // TransitionTaxRate is sixth. The two tax rates are distinct positions, sixth and seventh,
      // and must not be swapped.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate);
    }
    
    /// <summary>
    /// Provides the standard 7-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate) {
      // AnnuityTaxRate is seventh, placed just before Horizon.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate);
    }
    
    /// <summary>
    /// Provides the standard 8-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <param name="Horizon">Input argument #8</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Horizon) {
      // This matches the eight-input single-output overload, except that numArgsOut lets the
      // caller take more than the first result.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Horizon);
    }
    
    /// <summary>
    /// Provides the standard 9-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <param name="Horizon">Input argument #8</param>
    /// <param name="TargetHorizon">Input argument #9</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Horizon, MWArray TargetHorizon) {
      // This is the nine-input form. TargetHorizon follows Horizon in the same order as the
      // single-output overload.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Horizon, TargetHorizon);
    }
    
    /// <summary>
    /// Provides the standard 10-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <param name="Horizon">Input argument #8</param>
    /// <param name="TargetHorizon">Input argument #9</param>
    /// <param name="Frequency">Input argument #10</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Horizon, MWArray TargetHorizon, MWArray Frequency) {
      // This is the ten-input form, with Frequency tenth.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Horizon, TargetHorizon, Frequency);
    }
    
    /// <summary>
    /// Provides the standard 11-input ml_targetincomeprobability Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Wealth">Input argument #1</param>
    /// <param name="TargetIncome">Input argument #2</param>
    /// <param name="Remainder">Input argument #3</param>
    /// <param name="InterestRate">Input argument #4</param>
    /// <param name="InflationRate">Input argument #5</param>
    /// <param name="TransitionTaxRate">Input argument #6</param>
    /// <param name="AnnuityTaxRate">Input argument #7</param>
    /// <param name="Horizon">Input argument #8</param>
    /// <param name="TargetHorizon">Input argument #9</param>
    /// <param name="Frequency">Input argument #10</param>
    /// <param name="IsCashFlowBegin">Input argument #11</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_targetincomeprobability(int numArgsOut, MWArray Wealth, MWArray TargetIncome, MWArray Remainder, MWArray InterestRate, MWArray InflationRate, MWArray TransitionTaxRate, MWArray AnnuityTaxRate, MWArray Horizon, MWArray TargetHorizon, MWArray Frequency, MWArray IsCashFlowBegin) {
      // This is the widest typed income call, with eleven inputs plus the output count, so twelve
      // values are passed to EvaluateFunction.
      return mcr.EvaluateFunction(numArgsOut, "ml_targetincomeprobability", Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Horizon, TargetHorizon, Frequency, IsCashFlowBegin);
    }
    
    /// <summary>
    /// Provides an interface for the ml_targetincomeprobability function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name= "argsOut">Array of MWArray output arguments.</param>
    /// <param name= "argsIn">Array of MWArray input arguments.</param>
    public void ml_targetincomeprobability(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // This is the array form for the income routine. It is the only way here to pass a count
      // other than 0 to 11 inputs, and argsIn goes across in its own order. Each element must hold
      // the value its position expects: Wealth first, IsCashFlowBegin eleventh.
      mcr.EvaluateFunction("ml_targetincomeprobability", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_thresholdrisk() {
      // This is the threshold routine with no inputs. As with the other routines, the empty
      // MWArray array means zero inputs rather than a null argument.
      return mcr.EvaluateFunction("ml_thresholdrisk", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_thresholdrisk(MWArray returns) {
      // returns is the first input, and this parameter name only looks like the return keyword.
      // The value goes to the routine as data and is not the method's result.
      return mcr.EvaluateFunction("ml_thresholdrisk", returns);
    }
    
    /// <summary>
    /// Provides a single output, 2-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_thresholdrisk(MWArray returns, MWArray frequency) {
      // frequency is the second input for this routine.
      return mcr.EvaluateFunction("ml_thresholdrisk", returns, frequency);
    }
    
    /// <summary>
    /// Provides a single output, 3-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="t_index">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_thresholdrisk(MWArray returns, MWArray frequency, MWArray t_index) {
      // t_index is third. The name is kept exactly as the routine's parameter list has it.
      return mcr.EvaluateFunction("ml_thresholdrisk", returns, frequency, t_index);
    }
    
    /// <summary>
    /// Provides a single output, 4-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="t_index">Input argument #3</param>
    /// <param name="operator0">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_thresholdrisk(MWArray returns, MWArray frequency, MWArray t_index, MWArray operator0) {
      // operator0 is fourth. The name ends in 0 only because operator is a reserved word in C#; it
      // carries no numeric meaning.
      return mcr.EvaluateFunction("ml_thresholdrisk", returns, frequency, t_index, operator0);
    }
    
    /// <summary>
    /// Provides a single output, 5-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="t_index">Input argument #3</param>
    /// <param name="operator0">Input argument #4</param>
    /// <param name="threshold">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_thresholdrisk(MWArray returns, MWArray frequency, MWArray t_index, MWArray operator0, MWArray threshold) {
      // threshold is fifth, so operator0 and threshold keep that order.
      return mcr.EvaluateFunction("ml_thresholdrisk", returns, frequency, t_index, operator0, threshold);
    }
    
    /// <summary>
    /// Provides a single output, 6-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="t_index">Input argument #3</param>
    /// <param name="operator0">Input argument #4</param>
    /// <param name="threshold">Input argument #5</param>
    /// <param name="type">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray ml_thresholdrisk(MWArray returns, MWArray frequency, MWArray t_index, MWArray operator0, MWArray threshold, MWArray type) {
      // This is the widest threshold call, with six inputs. type is a contextual name only, not a
      // C# type.
      return mcr.EvaluateFunction("ml_thresholdrisk", returns, frequency, t_index, operator0, threshold, type);
    }
    
    /// <summary>
    /// Provides the standard 0-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_thresholdrisk(int numArgsOut) {
      // This is the multi-output threshold call with zero inputs. Results come back in an array
      // whose length is set by numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "ml_thresholdrisk", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_thresholdrisk(int numArgsOut, MWArray returns) {
      // Only returns is sent.
      return mcr.EvaluateFunction(numArgsOut, "ml_thresholdrisk", returns);
    }
    
    /// <summary>
    /// Provides the standard 2-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_thresholdrisk(int numArgsOut, MWArray returns, MWArray frequency) {
      // returns and frequency are sent in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_thresholdrisk", returns, frequency);
    }
    
    /// <summary>
    /// Provides the standard 3-input ml_thresholdrisk Matlab function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="t_index">Input argument #3</param>
    /// <returns>An Array of length "numArgsOut" containing the output arguments.</returns>
    public MWArray[] ml_thresholdrisk(int numArgsOut, MWArray returns, MWArray frequency, MWArray t_index) {
      // The multi-output threshold overloads stop at three inputs. To pass operator0, threshold or
      // type while asking for several outputs, a caller has to use mcr directly, because no array
      // form for this routine is given here.
      return mcr.EvaluateFunction(numArgsOut, "ml_thresholdrisk", returns, frequency, t_index);
    }
  }
}
