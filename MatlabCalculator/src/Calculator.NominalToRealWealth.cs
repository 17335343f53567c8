namespace MatlabCalculator {
    using System;
    using MathWorks.MATLAB.NET.Arrays;
    using MathWorks.MATLAB.NET.Utility;
    
    public partial class Calculator : IDisposable {
        #region Methods
        /// <summary>
        /// Provides the standard 2-input, Objectargout interface to the ml_nominalWealth2StochasticRealWealth MATLAB
        /// function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalWealth2StochasticRealWealth.</returns>
        public MWArray[] ml_nominalWealth2StochasticRealWealth(int numArgsOut, MWArray NominalWealth, MWArray AssetReturns) {
            // Only two inputs are forwarded, so inflationIndex, frequency and serializeToFile are
            // absent on the MATLAB side rather than passed as empty. The input count MATLAB sees
            // equals the number of arguments listed here.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalWealth2StochasticRealWealth", NominalWealth, AssetReturns);
        }
        
        /// <summary>
        /// Provides the standard 3-input, Objectargout interface to the ml_nominalWealth2StochasticRealWealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="inflationIndex">Input argument #3</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalWealth2StochasticRealWealth.</returns>
        public MWArray[] ml_nominalWealth2StochasticRealWealth(int numArgsOut, MWArray NominalWealth, MWArray AssetReturns, MWArray inflationIndex) {
            // Adds inflationIndex as the third positional input. Because all parameters are
            // MWArray, the compiler cannot catch a transposed argument, and order alone binds
            // values to MATLAB parameters.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalWealth2StochasticRealWealth", NominalWealth, AssetReturns, inflationIndex);
        }
        
        /// <summary>
        /// Provides the standard 4-input, Objectargout interface to the ml_nominalWealth2StochasticRealWealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="inflationIndex">Input argument #3</param>
        /// <param name="frequency">Input argument #4</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalWealth2StochasticRealWealth.</returns>
        public MWArray[] ml_nominalWealth2StochasticRealWealth(int numArgsOut, MWArray NominalWealth, MWArray AssetReturns, MWArray inflationIndex, MWArray frequency) {
            // frequency is forwarded fourth. Leaving it out, as the shorter overloads do, changes
            // the input count MATLAB receives instead of supplying a default from this side.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalWealth2StochasticRealWealth", NominalWealth, AssetReturns, inflationIndex, frequency);
        }
        
        /// <summary>
        /// Provides the standard 5-input, Objectargout interface to the ml_nominalWealth2StochasticRealWealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="inflationIndex">Input argument #3</param>
        /// <param name="frequency">Input argument #4</param>
        /// <param name="serializeToFile">Input argument #5</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalWealth2StochasticRealWealth.</returns>
        public MWArray[] ml_nominalWealth2StochasticRealWealth(int numArgsOut, MWArray NominalWealth, MWArray AssetReturns, MWArray inflationIndex, MWArray frequency, MWArray serializeToFile) {
            // serializeToFile is the fifth and last input this wrapper forwards for this function.
            // The string literal must match the compiled function name exactly, including case, or
            // the call fails at run time rather than at compile time.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalWealth2StochasticRealWealth", NominalWealth, AssetReturns, inflationIndex, frequency, serializeToFile);
        }
        
        /// <summary>
        /// Provides the standard M-output, M-input interface to the ml_nominalWealth2StochasticRealWealth MATLAB function.
        /// All output returned from the MATLAB routine is returned in argsOut.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Receives the output arguments.</param>
        /// <param name="argsIn">The input arguments.</param>
        /// <returns>Void, output arguments are filled in argsOut</returns>
        public void ml_nominalWealth2StochasticRealWealth(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            // The function name comes before the output count here, the reverse of the
            // array-returning overloads. argsIn is forwarded as given, so its length is the input
            // count MATLAB receives. Outputs are delivered through argsOut rather than as a return
            // value.
            mcr.EvaluateFunction("ml_nominalWealth2StochasticRealWealth", numArgsOut, ref argsOut, argsIn);
        }
        
        /// <summary>
        /// Provides a single output, 0-input Objectargout method interface to the ml_nominalwealthtorealwealth MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_nominalwealthtorealwealth MATLAB function.</returns>
        public MWArray ml_nominalwealthtorealwealth() {
            // Calls the function with no inputs at all. Any values it needs must come from inside
            // the MATLAB routine, since nothing is passed from here.
            return mcr.EvaluateFunction("ml_nominalwealthtorealwealth");
        }
        
        /// <summary>
        /// Provides a single output, 1-input Objectargout method interface to the ml_nominalwealthtorealwealth MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_nominalwealthtorealwealth MATLAB function.</returns>
        public MWArray ml_nominalwealthtorealwealth(MWArray NominalWealth) {
            // Requests a single output, so only the first MATLAB result is returned. Use an
            // overload taking numArgsOut when further outputs are needed.
            return mcr.EvaluateFunction("ml_nominalwealthtorealwealth", NominalWealth);
        }
        
        /// <summary>
        /// Provides a single output, 2-input Objectargout method interface to the ml_nominalwealthtorealwealth MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_nominalwealthtorealwealth MATLAB function.</returns>
        public MWArray ml_nominalwealthtorealwealth(MWArray NominalWealth, MWArray inflationRate) {
            // inflationRate is the second positional input, in the slot where the stochastic
            // variant takes AssetReturns. The two functions do not share an argument layout.
            return mcr.EvaluateFunction("ml_nominalwealthtorealwealth", NominalWealth, inflationRate);
        }
        
        /// <summary>
        /// Provides a single output, 3-input Objectargout method interface to the ml_nominalwealthtorealwealth MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_nominalwealthtorealwealth MATLAB function.</returns>
        public MWArray ml_nominalwealthtorealwealth(MWArray NominalWealth, MWArray inflationRate, MWArray frequency) {
            // frequency sits third here but fourth in the stochastic variant, so arguments cannot
            // be moved between the two calls unchanged.
            return mcr.EvaluateFunction("ml_nominalwealthtorealwealth", NominalWealth, inflationRate, frequency);
        }
        
        /// <summary>
        /// Provides a single output, 4-input Objectargout method interface to the ml_nominalwealthtorealwealth MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_nominalwealthtorealwealth MATLAB function.</returns>
        public MWArray ml_nominalwealthtorealwealth(MWArray NominalWealth, MWArray inflationRate, MWArray frequency, MWArray serializeToFile) {
            // Forwards all four inputs this wrapper exposes for the function and returns only the
            // first output.
            return mcr.EvaluateFunction("ml_nominalwealthtorealwealth", NominalWealth, inflationRate, frequency, serializeToFile);
        }
        
        /// <summary>
        /// Provides the standard 0-input, Objectargout interface to the ml_nominalwealthtorealwealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalwealthtorealwealth.</returns>
        public MWArray[] ml_nominalwealthtorealwealth(int numArgsOut) {
            // numArgsOut comes before the function name in this form. The returned array holds
            // numArgsOut elements, so asking for more outputs than the MATLAB function produces
            // fails inside the call.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalwealthtorealwealth");
        }
        
        /// <summary>
        /// Provides the standard 1-input, Objectargout interface to the ml_nominalwealthtorealwealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalwealthtorealwealth.</returns>
        public MWArray[] ml_nominalwealthtorealwealth(int numArgsOut, MWArray NominalWealth) {
            // Same forwarding as the single-output overload, except that numArgsOut outputs are
            // requested.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalwealthtorealwealth", NominalWealth);
        }
        
        /// <summary>
        /// Provides the standard 2-input, Objectargout interface to the ml_nominalwealthtorealwealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="inflationRate">Input argument #2</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalwealthtorealwealth.</returns>
        public MWArray[] ml_nominalwealthtorealwealth(int numArgsOut, MWArray NominalWealth, MWArray inflationRate) {
            // Two inputs with a caller-chosen output count. Inputs after inflationRate are not
            // sent.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalwealthtorealwealth", NominalWealth, inflationRate);
        }
        
        /// <summary>
        /// Provides the standard 3-input, Objectargout interface to the ml_nominalwealthtorealwealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="inflationRate">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalwealthtorealwealth.</returns>
        public MWArray[] ml_nominalwealthtorealwealth(int numArgsOut, MWArray NominalWealth, MWArray inflationRate, MWArray frequency) {
            // Forwards three inputs, with frequency last.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalwealthtorealwealth", NominalWealth, inflationRate, frequency);
        }
        
        /// <summary>
        /// Provides the standard 4-input, Objectargout interface to the ml_nominalwealthtorealwealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="inflationRate">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="serializeToFile">Input argument #4</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nominalwealthtorealwealth.</returns>
        public MWArray[] ml_nominalwealthtorealwealth(int numArgsOut, MWArray NominalWealth, MWArray inflationRate, MWArray frequency, MWArray serializeToFile) {
            // Forwards all four inputs and returns an array with numArgsOut elements.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalwealthtorealwealth", NominalWealth, inflationRate, frequency, serializeToFile);
        }
        
        /// <summary>
        /// Provides the standard M-output, M-input interface to the ml_nominalwealthtorealwealth MATLAB function.
        /// All output returned from the MATLAB routine is returned in argsOut.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Receives the output arguments.</param>
        /// <param name="argsIn">The input arguments.</param>
        /// <returns>Void, output arguments are filled in argsOut</returns>
        public void ml_nominalwealthtorealwealth(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            // The name comes first and the count second, the reverse of the array-returning
            // overloads, so keep that order when editing. The length of argsIn decides how many
            // inputs MATLAB receives, and the results arrive through argsOut.
            mcr.EvaluateFunction("ml_nominalwealthtorealwealth", numArgsOut, ref argsOut, argsIn);
        }
        
        /// <summary>
        /// Provides a single output, 0-input Objectargout method interface to the ml_nonlingroupratioandturnoverconstraint MATLAB
        /// function
        /// </summary>
        /// <returns>The result of executing the ml_nonlingroupratioandturnoverconstraint MATLAB function.</returns>
        public MWArray ml_nonlingroupratioandturnoverconstraint() {
            // Evaluates the constraint with no inputs and keeps only the first result.
            return mcr.EvaluateFunction("ml_nonlingroupratioandturnoverconstraint");
        }
        
        /// <summary>
        /// Provides a single output, 1-input Objectargout method interface to the ml_nonlingroupratioandturnoverconstraint MATLAB
        /// function
        /// </summary>
        /// <returns>The result of executing the ml_nonlingroupratioandturnoverconstraint MATLAB function.</returns>
        public MWArray ml_nonlingroupratioandturnoverconstraint(MWArray w) {
            // Only w is sent, so wCurrent and the later inputs are absent in MATLAB.
            return mcr.EvaluateFunction("ml_nonlingroupratioandturnoverconstraint", w);
        }
        
        /// <summary>
        /// Provides a single output, 2-input Objectargout method interface to the ml_nonlingroupratioandturnoverconstraint MATLAB
        /// function
        /// </summary>
        /// <returns>The result of executing the ml_nonlingroupratioandturnoverconstraint MATLAB function.</returns>
        public MWArray ml_nonlingroupratioandturnoverconstraint(MWArray w, MWArray wCurrent) {
            // wCurrent follows w. The pair is passed without any size check on this side, so
            // mismatched shapes surface only as errors from MATLAB.
            return mcr.EvaluateFunction("ml_nonlingroupratioandturnoverconstraint", w, wCurrent);
        }
        
        /// <summary>
        /// Provides a single output, 3-input Objectargout method interface to the ml_nonlingroupratioandturnoverconstraint MATLAB
        /// function
        /// </summary>
        /// <returns>The result of executing the ml_nonlingroupratioandturnoverconstraint MATLAB function.</returns>
        public MWArray ml_nonlingroupratioandturnoverconstraint(MWArray w, MWArray wCurrent, MWArray maxTurnover) {
            // maxTurnover is the third input, and the ratio inputs are not sent.
            return mcr.EvaluateFunction("ml_nonlingroupratioandturnoverconstraint", w, wCurrent, maxTurnover);
        }
        
        /// <summary>
        /// Provides a single output, 4-input Objectargout method interface to the ml_nonlingroupratioandturnoverconstraint MATLAB
        /// function
        /// </summary>
        /// <returns>The result of executing the ml_nonlingroupratioandturnoverconstraint MATLAB function.</returns>
        public MWArray ml_nonlingroupratioandturnoverconstraint(MWArray w, MWArray wCurrent, MWArray maxTurnover, MWArray Ratio_A) {
            // Ratio_A is sent without Ratio_b, so MATLAB receives four inputs.
            return mcr.EvaluateFunction("ml_nonlingroupratioandturnoverconstraint", w, wCurrent, maxTurnover, Ratio_A);
        }
        
        /// <summary>
        /// Provides a single output, 5-input Objectargout method interface to the ml_nonlingroupratioandturnoverconstraint MATLAB
        /// function
        /// </summary>
        /// <returns>The result of executing the ml_nonlingroupratioandturnoverconstraint MATLAB function.</returns>
        public MWArray ml_nonlingroupratioandturnoverconstraint(MWArray w, MWArray wCurrent, MWArray maxTurnover, MWArray Ratio_A, MWArray Ratio_b) {
            // Sends all five constraint inputs and returns only the first output.
            return mcr.EvaluateFunction("ml_nonlingroupratioandturnoverconstraint", w, wCurrent, maxTurnover, Ratio_A, Ratio_b);
        }
        
        /// <summary>
        /// Provides the standard 0-input, Objectargout interface to the ml_nonlingroupratioandturnoverconstraint MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nonlingroupratioandturnoverconstraint.</returns>
        public MWArray[] ml_nonlingroupratioandturnoverconstraint(int numArgsOut) {
            // With no inputs, the outputs come only from the MATLAB routine's own behaviour.
            return mcr.EvaluateFunction(numArgsOut, "ml_nonlingroupratioandturnoverconstraint");
        }
        
        /// <summary>
        /// Provides the standard 1-input, Objectargout interface to the ml_nonlingroupratioandturnoverconstraint MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="w">Input argument #1</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nonlingroupratioandturnoverconstraint.</returns>
        public MWArray[] ml_nonlingroupratioandturnoverconstraint(int numArgsOut, MWArray w) {
            // Same inputs as the single-output form with w, but numArgsOut results are requested.
            return mcr.EvaluateFunction(numArgsOut, "ml_nonlingroupratioandturnoverconstraint", w);
        }
        
        /// <summary>
        /// Provides the standard 2-input, Objectargout interface to the ml_nonlingroupratioandturnoverconstraint MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="w">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nonlingroupratioandturnoverconstraint.</returns>
        public MWArray[] ml_nonlingroupratioandturnoverconstraint(int numArgsOut, MWArray w, MWArray wCurrent) {
            // Two inputs, with a caller-chosen output count.
            return mcr.EvaluateFunction(numArgsOut, "ml_nonlingroupratioandturnoverconstraint", w, wCurrent);
        }
        
        /// <summary>
        /// Provides the standard 3-input, Objectargout interface to the ml_nonlingroupratioandturnoverconstraint MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="w">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        /// <param name="maxTurnover">Input argument #3</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nonlingroupratioandturnoverconstraint.</returns>
        public MWArray[] ml_nonlingroupratioandturnoverconstraint(int numArgsOut, MWArray w, MWArray wCurrent, MWArray maxTurnover) {
            // Three inputs, ending at maxTurnover.
            return mcr.EvaluateFunction(numArgsOut, "ml_nonlingroupratioandturnoverconstraint", w, wCurrent, maxTurnover);
        }
        
        /// <summary>
        /// Provides the standard 4-input, Objectargout interface to the ml_nonlingroupratioandturnoverconstraint MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="w">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        /// <param name="maxTurnover">Input argument #3</param>
        /// <param name="Ratio_A">Input argument #4</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nonlingroupratioandturnoverconstraint.</returns>
        public MWArray[] ml_nonlingroupratioandturnoverconstraint(int numArgsOut, MWArray w, MWArray wCurrent, MWArray maxTurnover, MWArray Ratio_A) {
            // Four inputs, with Ratio_A last and Ratio_b omitted.
            return mcr.EvaluateFunction(numArgsOut, "ml_nonlingroupratioandturnoverconstraint", w, wCurrent, maxTurnover, Ratio_A);
        }
        
        /// <summary>
        /// Provides the standard 5-input, Objectargout interface to the ml_nonlingroupratioandturnoverconstraint MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="w">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        /// <param name="maxTurnover">Input argument #3</param>
        /// <param name="Ratio_A">Input argument #4</param>
        /// <param name="Ratio_b">Input argument #5</param>
        /// <returns>An array of size numArgsOut containing the outputs of the function ml_nonlingroupratioandturnoverconstraint.</returns>
        public MWArray[] ml_nonlingroupratioandturnoverconstraint(int numArgsOut, MWArray w, MWArray wCurrent, MWArray maxTurnover, MWArray Ratio_A, MWArray Ratio_b) {
            // Five inputs in the order w, wCurrent, maxTurnover, Ratio_A, Ratio_b. The result
            // array holds numArgsOut elements.
            return mcr.EvaluateFunction(numArgsOut, "ml_nonlingroupratioandturnoverconstraint", w, wCurrent, maxTurnover, Ratio_A, Ratio_b);
        }
        
        /// <summary>
        /// Provides the standard M-output, M-input interface to the ml_nonlingroupratioandturnoverconstraint MATLAB function.
        /// All output returned from the MATLAB routine is returned in argsOut.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Receives the output arguments.</param>
        /// <param name="argsIn">The input arguments.</param>
        /// <returns>Void, output arguments are filled in argsOut</returns>
        public void ml_nonlingroupratioandturnoverconstraint(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            // The name precedes numArgsOut in this form. Every element of argsIn is passed
            // positionally, so argsIn must follow the order w, wCurrent, maxTurnover, Ratio_A,
            // Ratio_b to match the typed overloads.
            mcr.EvaluateFunction("ml_nonlingroupratioandturnoverconstraint", numArgsOut, ref argsOut, argsIn);
        }
        
        /// <summary>
        /// Provides a single output, 0-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot() {
            // Called with no data, and only the first output is kept.
            return mcr.EvaluateFunction("ml_normdistplot");
        }
        
        /// <summary>
        /// Provides a single output, 1-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret) {
            // Only hist_ret is forwarded.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret);
        }
        
        /// <summary>
        /// Provides a single output, 2-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency) {
            // frequency is the second input here, unlike the wealth functions, where it comes
            // third or fourth.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency);
        }
        
        /// <summary>
        /// Provides a single output, 3-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1) {
            // Mu1 is sent without Mu2, so MATLAB receives three inputs.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1);
        }
        
        /// <summary>
        /// Provides a single output, 4-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2) {
            // Both means are passed before any sigma, so parameters are grouped by kind rather
            // than paired per series.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2);
        }
        
        /// <summary>
        /// Provides a single output, 5-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1) {
            // Sigma1 follows both means, and Sigma2 is not sent.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2, Sigma1);
        }
        
        /// <summary>
        /// Provides a single output, 6-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2) {
            // Six inputs, ending with Sigma2.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2);
        }
        
        /// <summary>
        /// Provides a single output, 7-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark) {
            // SigmaBenchmark is the seventh input.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark);
        }
        
        /// <summary>
        /// Provides a single output, 8-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon) {
            // Horizon is the eighth input, and L1, L2 and W1 are not sent.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon);
        }
        
        /// <summary>
        /// Provides a single output, 9-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1) {
            // Nine inputs, ending with L1.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1);
        }
        
        /// <summary>
        /// Provides a single output, 10-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, MWArray L2) {
            // Ten inputs, with W1 omitted.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2);
        }
        
        /// <summary>
        /// Provides a single output, 11-input Objectargout method interface to the ml_normdistplot MATLAB function
        /// </summary>
        /// <returns>The result of executing the ml_normdistplot MATLAB function.</returns>
        public MWArray ml_normdistplot(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, MWArray L2, MWArray W1) {
            // This is the widest overload shown. Arguments are passed strictly by position, so
            // their order must match the parameter order of the MATLAB function: hist_ret,
            // frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2, W1. Swapping
            // two MWArray arguments still compiles, because every parameter has the same type.
            return mcr.EvaluateFunction("ml_normdistplot", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2, W1);
        }
        #endregion Methods
    }
}
