namespace MatlabCalculator {
    using System;
    using MathWorks.MATLAB.NET.Arrays;
    using MathWorks.MATLAB.NET.Utility;
    
    /// <summary>
    /// The Calculator class provides a CLS compliant,
    /// Object (native) interface to the M-functions contained in Matlab
    /// file(s).
    /// The Matlab functions are compiled into a .NET assembly that can be
    /// called from compliant CLI languages including C# and Visual Basic.
    /// Each method of Calculator calls the corresponding M-function known to MATLAB.
    /// </summary>
    /// <remarks>
    /// The following is a list of the M-files compiled into this class:
    ///
    ///   ml_movingturbulence.m
    ///   ml_mv_gradient.m
    ///   ml_nominaltoreal.m
    ///   ml_nominalWealth2StochasticRealWealth.m
    /// </remarks>
    public partial class Calculator : IDisposable {
        #region Methods
        
        /// <summary>
        /// Provides the standard 0-input interface to the ml_movingturbulence M-function.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION [Mv_turbulence,lag] =
        /// ml_movingturbulence(Returns,lag,isNormalized)</remarks>
        public MWArray[] ml_movingturbulence(int numArgsOut) {
            // An empty array is passed so the M-function receives zero inputs, not one null input.
            // Any defaults then come from the M-function itself.
            return mcr.EvaluateFunction(numArgsOut, "ml_movingturbulence", new MWArray[]{});
        }
        
        /// <summary>
        /// Provides a 1-output, 1-input Objectinterface to the ml_movingturbulence M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 1 input.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION [Mv_turbulence,lag] =
        /// ml_movingturbulence(Returns,lag,isNormalized)</remarks>
        public MWArray[] ml_movingturbulence(int numArgsOut, MWArray Returns) {
            // Only Returns is passed. lag and isNormalized are left out of the call entirely, not
            // sent as empty values.
            return mcr.EvaluateFunction(numArgsOut, "ml_movingturbulence", Returns);
        }
        
        /// <summary>
        /// Provides a 1-output, 2-input Objectinterface to the ml_movingturbulence M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 2 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="lag">Input argument #2</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION [Mv_turbulence,lag] =
        /// ml_movingturbulence(Returns,lag,isNormalized)</remarks>
        public MWArray[] ml_movingturbulence(int numArgsOut, MWArray Returns, MWArray lag) {
            // Arguments are matched by position, so Returns must come before lag. isNormalized is
            // not passed.
            return mcr.EvaluateFunction(numArgsOut, "ml_movingturbulence", Returns, lag);
        }
        
        /// <summary>
        /// Provides a single output, 3-input Objectinterface to the
        /// ml_movingturbulence M-function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="lag">Input argument #2</param>
        /// <param name="isNormalized">Input argument #3</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION [Mv_turbulence,lag] =
        /// ml_movingturbulence(Returns,lag,isNormalized)</remarks>
        public MWArray ml_movingturbulence(MWArray Returns, MWArray lag, MWArray isNormalized) {
            // This form has no numArgsOut and returns a single MWArray, so only the first declared
            // output, Mv_turbulence, comes back. Use an overload that takes numArgsOut to also
            // receive lag.
            return mcr.EvaluateFunction("ml_movingturbulence", Returns, lag, isNormalized);
        }
        
        /// <summary>
        /// Provides a 1-output, 3-input Objectinterface to the ml_movingturbulence M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 3 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="lag">Input argument #2</param>
        /// <param name="isNormalized">Input argument #3</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION [Mv_turbulence,lag] =
        /// ml_movingturbulence(Returns,lag,isNormalized)</remarks>
        public MWArray[] ml_movingturbulence(int numArgsOut, MWArray Returns, MWArray lag, MWArray isNormalized) {
            // The signature lists two outputs, Mv_turbulence and lag. A numArgsOut of 2 asks for
            // both, and a value of 1 asks for the turbulence series only.
            return mcr.EvaluateFunction(numArgsOut, "ml_movingturbulence", Returns, lag, isNormalized);
        }
        
        /// <summary>
        /// Provides a MATLAB-style Objectinterface to the ml_movingturbulence M-function.
        /// This method will allow you to pass in and receive Matlab
        /// datatypes. This method will allow a variable number of
        /// input and output arguments.
        /// </summary>
        /// <param name="numArgsOut">Number of output arguments expected.</param>
        /// <param name="argsOut">Array of Objecttype objects that will be populated after execution
        /// with the output data the returned the from the function.</param>
        /// <param name="argsIn">Array of Objecttype objects representing the input
        /// data being passed to the function.</param>
        /// <remarks>M-Documentation:
        /// FUNCTION [Mv_turbulence,lag] =
        /// ml_movingturbulence(Returns,lag,isNormalized)</remarks>
        public void ml_movingturbulence(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            // The name comes first and numArgsOut second here, the reverse of the other overloads.
            // argsOut is passed by ref so the call can fill it with the results. argsIn is passed
            // through whole, so its length decides how many inputs the M-function receives.
            mcr.EvaluateFunction("ml_movingturbulence", numArgsOut, ref argsOut, argsIn);
        }
        
        /// <summary>
        /// Provides a single output, 0-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient() {
            // Zero inputs and a single result. Every one of the ten declared inputs is omitted.
            return mcr.EvaluateFunction("ml_mv_gradient", new MWArray[]{});
        }
        
        /// <summary>
        /// Provides the standard 0-input interface to the ml_mv_gradient M-function.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut) {
            // Zero inputs. The signature declares only one output, grad, so a numArgsOut above 1
            // asks for outputs the function does not declare.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", new MWArray[]{});
        }
        
        /// <summary>
        /// Provides a single output, 1-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean) {
            // Only the first positional input is passed. The later inputs, from covariance through
            // wBench2, are left out of the call.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean);
        }
        
        /// <summary>
        /// Provides a 1-output, 1-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 1 input.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean) {
            // One input. The results come back as an array sized by numArgsOut.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean);
        }
        
        /// <summary>
        /// Provides a single output, 2-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance) {
            // Order matters: exp_mean must come before covariance.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance);
        }
        
        /// <summary>
        /// Provides a 1-output, 2-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 2 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance) {
            // The inputs are positional and passed in the same order as the signature.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance);
        }
        
        /// <summary>
        /// Provides a single output, 3-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance, MWArray TC) {
            // TC is the third positional input. Swapping any two inputs with the same shape would
            // not stop the call, but the numbers would change meaning.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance, TC);
        }
        
        /// <summary>
        /// Provides a 1-output, 3-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 3 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance, MWArray TC) {
            // Three leading inputs. The remaining seven are omitted.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance, TC);
        }
        
        /// <summary>
        /// Provides a single output, 4-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance, MWArray TC, MWArray aversion) {
            // Four inputs: means, covariance, TC and aversion, in that order.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance, TC, aversion);
        }
        
        /// <summary>
        /// Provides a 1-output, 4-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 4 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance, MWArray TC, 
                       MWArray aversion) {
            // Four inputs, with the results returned as an array.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance, TC, aversion);
        }
        
        /// <summary>
        /// Provides a single output, 5-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance, MWArray TC, MWArray aversion, 
                      MWArray te_aversion1) {
            // te_aversion1 is passed. te_aversion2 and every weight argument are omitted.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance, TC, aversion, te_aversion1)
                ;
        }
        
        /// <summary>
        /// Provides a 1-output, 5-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 5 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance, MWArray TC, 
                       MWArray aversion, MWArray te_aversion1) {
            // Five positional inputs. numArgsOut sets how many results come back in the array.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance, TC, aversion, 
                                        te_aversion1);
        }
        
        /// <summary>
        /// Provides a single output, 6-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance, MWArray TC, MWArray aversion, 
                      MWArray te_aversion1, MWArray te_aversion2) {
            // Both te_aversion inputs are passed, and no weight vectors are.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance, TC, aversion, te_aversion1, 
                te_aversion2);
        }
        
        /// <summary>
        /// Provides a 1-output, 6-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 6 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance, 
                       MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2) {
            // Six inputs, ending with te_aversion2.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance, TC, aversion, 
                                        te_aversion1, te_aversion2);
        }
        
        /// <summary>
        /// Provides a single output, 7-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <param name="weights">Input argument #7</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance, MWArray TC, MWArray aversion, 
                      MWArray te_aversion1, MWArray te_aversion2, MWArray weights) {
            // weights is the seventh input. wCurrent and both benchmarks are not passed.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance, TC, aversion, te_aversion1, 
                te_aversion2, weights);
        }
        
        /// <summary>
        /// Provides a 1-output, 7-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 7 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <param name="weights">Input argument #7</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance, 
                       MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2, 
                       MWArray weights) {
            // Seven inputs. The array form of the results is sized by numArgsOut.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance, TC, aversion, 
                                        te_aversion1, te_aversion2, weights);
        }
        
        /// <summary>
        /// Provides a single output, 8-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <param name="weights">Input argument #7</param>
        /// <param name="wCurrent">Input argument #8</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance, MWArray TC, MWArray aversion, 
                      MWArray te_aversion1, MWArray te_aversion2, MWArray weights, MWArray wCurrent) {
            // wCurrent follows weights as the eighth input. The benchmark weights are omitted.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance, TC, aversion, te_aversion1, 
                te_aversion2, weights, wCurrent);
        }
        
        /// <summary>
        /// Provides a 1-output, 8-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 8 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <param name="weights">Input argument #7</param>
        /// <param name="wCurrent">Input argument #8</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance, 
                       MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2, 
                       MWArray weights, MWArray wCurrent) {
            // Eight inputs, in signature order.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance, TC, aversion, 
                                        te_aversion1, te_aversion2, weights, wCurrent);
        }
        
        /// <summary>
        /// Provides a single output, 9-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <param name="weights">Input argument #7</param>
        /// <param name="wCurrent">Input argument #8</param>
        /// <param name="wBench1">Input argument #9</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance, MWArray TC, MWArray aversion, 
                      MWArray te_aversion1, MWArray te_aversion2, MWArray weights, MWArray wCurrent, 
                      MWArray wBench1) {
            // wBench1 is passed and wBench2 is left out.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance, TC, aversion, te_aversion1, 
                te_aversion2, weights, wCurrent, wBench1);
        }
        
        /// <summary>
        /// Provides a 1-output, 9-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 9 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <param name="weights">Input argument #7</param>
        /// <param name="wCurrent">Input argument #8</param>
        /// <param name="wBench1">Input argument #9</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance, 
                       MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2, 
                       MWArray weights, MWArray wCurrent, MWArray wBench1) {
            // Nine inputs. Only the last declared input is absent.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance, TC, aversion, 
                                        te_aversion1, te_aversion2, weights, wCurrent, wBench1);
        }
        
        /// <summary>
        /// Provides a single output, 10-input Objectinterface to the
        /// ml_mv_gradient M-function.
        /// </summary>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <param name="weights">Input argument #7</param>
        /// <param name="wCurrent">Input argument #8</param>
        /// <param name="wBench1">Input argument #9</param>
        /// <param name="wBench2">Input argument #10</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray ml_mv_gradient(MWArray exp_mean, MWArray covariance, MWArray TC, MWArray aversion, 
                      MWArray te_aversion1, MWArray te_aversion2, MWArray weights, MWArray wCurrent, 
                      MWArray wBench1, MWArray wBench2) {
            // All ten declared inputs are passed in signature order, and only grad is returned.
            return mcr.EvaluateFunction("ml_mv_gradient", exp_mean, covariance, TC, aversion, te_aversion1, 
                te_aversion2, weights, wCurrent, wBench1, wBench2);
        }
        
        /// <summary>
        /// Provides a 1-output, 10-input Objectinterface to the ml_mv_gradient M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 10 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="exp_mean">Input argument #1</param>
        /// <param name="covariance">Input argument #2</param>
        /// <param name="TC">Input argument #3</param>
        /// <param name="aversion">Input argument #4</param>
        /// <param name="te_aversion1">Input argument #5</param>
        /// <param name="te_aversion2">Input argument #6</param>
        /// <param name="weights">Input argument #7</param>
        /// <param name="wCurrent">Input argument #8</param>
        /// <param name="wBench1">Input argument #9</param>
        /// <param name="wBench2">Input argument #10</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public MWArray[] ml_mv_gradient(int numArgsOut, MWArray exp_mean, MWArray covariance, 
                       MWArray TC, MWArray aversion, MWArray te_aversion1, MWArray te_aversion2, 
                       MWArray weights, MWArray wCurrent, MWArray wBench1, MWArray wBench2) {
            // All ten inputs. The signature declares one output, so numArgsOut of 1 covers it.
            return mcr.EvaluateFunction(numArgsOut, "ml_mv_gradient", exp_mean, covariance, TC, aversion, 
                                        te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2);
        }
        
        /// <summary>
        /// Provides a MATLAB-style Objectinterface to the ml_mv_gradient M-function.
        /// This method will allow you to pass in and receive Matlab
        /// datatypes. This method will allow a variable number of
        /// input and output arguments.
        /// </summary>
        /// <param name="numArgsOut">Number of output arguments expected.</param>
        /// <param name="argsOut">Array of Objecttype objects that will be populated after execution
        /// with the output data the returned the from the function.</param>
        /// <param name="argsIn">Array of Objecttype objects representing the input
        /// data being passed to the function.</param>
        /// <remarks>M-Documentation:
        /// FUNCTION grad = ml_mv_gradient(exp_mean, covariance, TC, aversion,
        /// te_aversion1, te_aversion2, weights, wCurrent, wBench1, wBench2)</remarks>
        public void ml_mv_gradient(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            // Same variable-argument form as the other entry points: the name comes first, then
            // numArgsOut, and argsOut is passed by ref to receive the results. Inputs in argsIn
            // are positional and must follow the signature order, from exp_mean through wBench2.
            mcr.EvaluateFunction("ml_mv_gradient", numArgsOut, ref argsOut, argsIn);
        }
        
        /// <summary>
        /// Provides a single output, 0-input Objectinterface to the
        /// ml_nominaltoreal M-function.
        /// </summary>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION Returns = ml_nominaltoreal(Returns, CPI)</remarks>
        public MWArray ml_nominaltoreal() {
            // Zero inputs. Returns and CPI are both omitted.
            return mcr.EvaluateFunction("ml_nominaltoreal", new MWArray[]{});
        }
        
        /// <summary>
        /// Provides the standard 0-input interface to the ml_nominaltoreal M-function.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION Returns = ml_nominaltoreal(Returns, CPI)</remarks>
        public MWArray[] ml_nominaltoreal(int numArgsOut) {
            // Zero inputs. The only declared output is Returns.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominaltoreal", new MWArray[]{});
        }
        
        /// <summary>
        /// Provides a single output, 1-input Objectinterface to the
        /// ml_nominaltoreal M-function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION Returns = ml_nominaltoreal(Returns, CPI)</remarks>
        public MWArray ml_nominaltoreal(MWArray Returns) {
            // Only Returns is passed. CPI is not sent.
            return mcr.EvaluateFunction("ml_nominaltoreal", Returns);
        }
        
        /// <summary>
        /// Provides a 1-output, 1-input Objectinterface to the ml_nominaltoreal M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 1 input.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION Returns = ml_nominaltoreal(Returns, CPI)</remarks>
        public MWArray[] ml_nominaltoreal(int numArgsOut, MWArray Returns) {
            // One input, with the results returned as an array sized by numArgsOut.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominaltoreal", Returns);
        }
        
        /// <summary>
        /// Provides a single output, 2-input Objectinterface to the
        /// ml_nominaltoreal M-function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="CPI">Input argument #2</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION Returns = ml_nominaltoreal(Returns, CPI)</remarks>
        public MWArray ml_nominaltoreal(MWArray Returns, MWArray CPI) {
            // Positional order is Returns first, then CPI. The output carries the same name as the
            // first input, Returns.
            return mcr.EvaluateFunction("ml_nominaltoreal", Returns, CPI);
        }
        
        /// <summary>
        /// Provides a 1-output, 2-input Objectinterface to the ml_nominaltoreal M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 2 inputs.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="CPI">Input argument #2</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION Returns = ml_nominaltoreal(Returns, CPI)</remarks>
        public MWArray[] ml_nominaltoreal(int numArgsOut, MWArray Returns, MWArray CPI) {
            // Both inputs are passed. The single declared output comes back in the array.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominaltoreal", Returns, CPI);
        }
        
        /// <summary>
        /// Provides a MATLAB-style Objectinterface to the ml_nominaltoreal M-function.
        /// This method will allow you to pass in and receive Matlab
        /// datatypes. This method will allow a variable number of
        /// input and output arguments.
        /// </summary>
        /// <param name="numArgsOut">Number of output arguments expected.</param>
        /// <param name="argsOut">Array of Objecttype objects that will be populated after execution
        /// with the output data the returned the from the function.</param>
        /// <param name="argsIn">Array of Objecttype objects representing the input
        /// data being passed to the function.</param>
        /// <remarks>M-Documentation:
        /// FUNCTION Returns = ml_nominaltoreal(Returns, CPI)</remarks>
        public void ml_nominaltoreal(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            // Variable-argument form: the order of argsIn must be Returns, then CPI. argsOut is
            // filled through the ref parameter.
            mcr.EvaluateFunction("ml_nominaltoreal", numArgsOut, ref argsOut, argsIn);
        }
        
        /// <summary>
        /// Provides a single output, 0-input Objectinterface to the
        /// ml_nominalWealth2StochasticRealWealth M-function.
        /// </summary>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION realWealth =
        /// ml_nominalWealth2StochasticRealWealth(NominalWealth,AssetReturns,inflationIndex,frequency,serializeToFile)</remarks>
        public MWArray ml_nominalWealth2StochasticRealWealth() {
            // Zero inputs and a single result.
            return mcr.EvaluateFunction("ml_nominalWealth2StochasticRealWealth", new MWArray[]{});
        }
        
        /// <summary>
        /// Provides the standard 0-input interface to the ml_nominalWealth2StochasticRealWealth
        /// M-function.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION realWealth =
        /// ml_nominalWealth2StochasticRealWealth(NominalWealth,AssetReturns,inflationIndex,frequency,serializeToFile)</remarks>
        public MWArray[] ml_nominalWealth2StochasticRealWealth(int numArgsOut) {
            // Zero inputs. The signature declares one output, realWealth.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalWealth2StochasticRealWealth", new MWArray[]{})
                ;
        }
        
        /// <summary>
        /// Provides a single output, 1-input Objectinterface to the
        /// ml_nominalWealth2StochasticRealWealth M-function.
        /// </summary>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION realWealth =
        /// ml_nominalWealth2StochasticRealWealth(NominalWealth,AssetReturns,inflationIndex,frequency,serializeToFile)</remarks>
        public MWArray ml_nominalWealth2StochasticRealWealth(MWArray NominalWealth) {
            // Only NominalWealth is passed. The four later inputs are omitted.
            return mcr.EvaluateFunction("ml_nominalWealth2StochasticRealWealth", NominalWealth);
        }
        
        /// <summary>
        /// Provides a single output, 2-input Objectinterface to the
        /// ml_nominalWealth2StochasticRealWealth M-function.
        /// </summary>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION realWealth =
        /// ml_nominalWealth2StochasticRealWealth(NominalWealth,AssetReturns,inflationIndex,frequency,serializeToFile)</remarks>
        public MWArray ml_nominalWealth2StochasticRealWealth(MWArray NominalWealth, MWArray AssetReturns) {
            // AssetReturns is the second positional input and must follow NominalWealth.
            return mcr.EvaluateFunction("ml_nominalWealth2StochasticRealWealth", NominalWealth, AssetReturns)
                ;
        }
        
        /// <summary>
        /// Provides a single output, 3-input Objectinterface to the
        /// ml_nominalWealth2StochasticRealWealth M-function.
        /// </summary>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="inflationIndex">Input argument #3</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION realWealth =
        /// ml_nominalWealth2StochasticRealWealth(NominalWealth,AssetReturns,inflationIndex,frequency,serializeToFile)</remarks>
        public MWArray ml_nominalWealth2StochasticRealWealth(MWArray NominalWealth, MWArray AssetReturns, 
                                     MWArray inflationIndex) {
            // inflationIndex is third. frequency and serializeToFile are not passed.
            return mcr.EvaluateFunction("ml_nominalWealth2StochasticRealWealth", NominalWealth, AssetReturns, 
                                        inflationIndex);
        }
        
        /// <summary>
        /// Provides a single output, 4-input Objectinterface to the
        /// ml_nominalWealth2StochasticRealWealth M-function.
        /// </summary>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="inflationIndex">Input argument #3</param>
        /// <param name="frequency">Input argument #4</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION realWealth =
        /// ml_nominalWealth2StochasticRealWealth(NominalWealth,AssetReturns,inflationIndex,frequency,serializeToFile)</remarks>
        public MWArray ml_nominalWealth2StochasticRealWealth(MWArray NominalWealth, MWArray AssetReturns, 
                                     MWArray inflationIndex, MWArray frequency) {
            // Four inputs. serializeToFile, the last declared input, is omitted.
            return mcr.EvaluateFunction("ml_nominalWealth2StochasticRealWealth", NominalWealth, AssetReturns, 
                                        inflationIndex, frequency);
        }
        
        /// <summary>
        /// Provides a single output, 5-input Objectinterface to the
        /// ml_nominalWealth2StochasticRealWealth M-function.
        /// </summary>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="inflationIndex">Input argument #3</param>
        /// <param name="frequency">Input argument #4</param>
        /// <param name="serializeToFile">Input argument #5</param>
        /// <returns>Array containing the single output
        /// returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION realWealth =
        /// ml_nominalWealth2StochasticRealWealth(NominalWealth,AssetReturns,inflationIndex,frequency,serializeToFile)</remarks>
        public MWArray ml_nominalWealth2StochasticRealWealth(MWArray NominalWealth, MWArray AssetReturns, 
                                     MWArray inflationIndex, MWArray frequency, MWArray serializeToFile) {
            // All five declared inputs are passed, in signature order.
            return mcr.EvaluateFunction("ml_nominalWealth2StochasticRealWealth", NominalWealth, AssetReturns, 
                                        inflationIndex, frequency, serializeToFile);
        }
        
        /// <summary>
        /// Provides a 1-output, 1-input Objectinterface to the ml_nominalWealth2StochasticRealWealth
        /// M-function.
        /// Use the standard approach if your function does not have
        /// exactly 1 output and 1 input.
        /// </summary>
        /// <param name="numArgsOut">The desired number of return arguments defined for this method.</param>
        /// <param name="NominalWealth">Input argument #1</param>
        /// <returns>Array contains the return arguments returned from the M-function.</returns>
        /// <remarks>M-Documentation:
        /// FUNCTION realWealth =
        /// ml_nominalWealth2StochasticRealWealth(NominalWealth,AssetReturns,inflationIndex,frequency,serializeToFile)</remarks>
        public MWArray[] ml_nominalWealth2StochasticRealWealth(int numArgsOut, MWArray NominalWealth) {
            // Array-result form with one input, NominalWealth. The other four inputs are not
            // passed.
            return mcr.EvaluateFunction(numArgsOut, "ml_nominalWealth2StochasticRealWealth", NominalWealth)
                ;
        }
        #endregion Methods
    }
}
