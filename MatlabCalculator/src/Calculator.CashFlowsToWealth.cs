using System;

namespace MatlabCalculator
{
    /// <summary>
    /// The MatlabCalculator class provides a CLS compliant Interface to the MATLAB functions
    /// ml_bootstrapreturns, ml_cashFlowPeriodicityToNum, ml_cashflowrules2wealth and ml_cashflows2wealth.
    /// </summary>
    public partial class Calculator : IDisposable
    {
        #region Methods

        /// <summary>
        /// Provides the standard 0-input Interface to the ml_bootstrapreturns MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_bootstrapreturns(int numArgsOut)
        {
            // The function is found by this string at run time, so renaming it here or in the
            // compiled component only fails when the call is made, never at build time. No inputs
            // are passed, so the MATLAB side sees nargin equal to 0 and applies its own handling
            // for every missing argument.
            return mcr.EvaluateFunction(numArgsOut, "ml_bootstrapreturns");
        }


        /// <summary>
        /// Provides the standard 1-input Interface to the ml_bootstrapreturns MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="Npaths">Input argument #1</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_bootstrapreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Npaths)
        {
            // Inputs are positional. Each longer overload only adds trailing arguments, so a
            // caller cannot supply a later argument such as Horizon without also passing every
            // argument before it.
            return mcr.EvaluateFunction(numArgsOut, "ml_bootstrapreturns", Npaths);
        }


        /// <summary>
        /// Provides the standard 2-input Interface to the ml_bootstrapreturns MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="Npaths">Input argument #1</param>
        /// <param name="SampleSeries">Input argument #2</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_bootstrapreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Npaths, MathWorks.MATLAB.NET.Arrays.MWArray SampleSeries)
        {
            // The argument order here must match the MATLAB signature exactly: Npaths, then
            // SampleSeries. Swapping two MWArray arguments still compiles, because all parameters
            // share the same type.
            return mcr.EvaluateFunction(numArgsOut, "ml_bootstrapreturns", Npaths, SampleSeries);
        }


        /// <summary>
        /// Provides the standard 3-input Interface to the ml_bootstrapreturns MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="Npaths">Input argument #1</param>
        /// <param name="SampleSeries">Input argument #2</param>
        /// <param name="ExpRet">Input argument #3</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_bootstrapreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Npaths, MathWorks.MATLAB.NET.Arrays.MWArray SampleSeries, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray ExpRet)
        {
            // ExpRet is third. Every input has the same MWArray type, so the compiler cannot catch
            // arguments passed out of order.
            return mcr.EvaluateFunction(numArgsOut, "ml_bootstrapreturns", Npaths, SampleSeries, ExpRet);
        }


        /// <summary>
        /// Provides the standard 4-input Interface to the ml_bootstrapreturns MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="Npaths">Input argument #1</param>
        /// <param name="SampleSeries">Input argument #2</param>
        /// <param name="ExpRet">Input argument #3</param>
        /// <param name="Frequency">Input argument #4</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_bootstrapreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Npaths, MathWorks.MATLAB.NET.Arrays.MWArray SampleSeries, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray ExpRet, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Frequency)
        {
            // Frequency is the fourth position. Omitted trailing inputs are simply not sent, which
            // is different from sending an empty array.
            return mcr.EvaluateFunction(numArgsOut, "ml_bootstrapreturns", Npaths, SampleSeries, ExpRet, Frequency);
        }


        /// <summary>
        /// Provides the standard 5-input Interface to the ml_bootstrapreturns MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="Npaths">Input argument #1</param>
        /// <param name="SampleSeries">Input argument #2</param>
        /// <param name="ExpRet">Input argument #3</param>
        /// <param name="Frequency">Input argument #4</param>
        /// <param name="Horizon">Input argument #5</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_bootstrapreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Npaths, MathWorks.MATLAB.NET.Arrays.MWArray SampleSeries, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray ExpRet, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Frequency, MathWorks.MATLAB.NET.Arrays.MWArray Horizon)
        {
            // Horizon is fifth. The returned array holds numArgsOut outputs in MATLAB output
            // order.
            return mcr.EvaluateFunction(numArgsOut, "ml_bootstrapreturns", Npaths, SampleSeries, ExpRet, Frequency, Horizon);
        }


        /// <summary>
        /// Provides the standard 6-input Interface to the ml_bootstrapreturns MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="Npaths">Input argument #1</param>
        /// <param name="SampleSeries">Input argument #2</param>
        /// <param name="ExpRet">Input argument #3</param>
        /// <param name="Frequency">Input argument #4</param>
        /// <param name="Horizon">Input argument #5</param>
        /// <param name="serializeToFile">Input argument #6</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_bootstrapreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Npaths, MathWorks.MATLAB.NET.Arrays.MWArray SampleSeries, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray ExpRet, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Frequency, MathWorks.MATLAB.NET.Arrays.MWArray Horizon, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray serializeToFile)
        {
            // serializeToFile is passed through unchanged. Its effect is decided entirely on the
            // MATLAB side.
            return mcr.EvaluateFunction(numArgsOut, "ml_bootstrapreturns", Npaths, SampleSeries, ExpRet, Frequency, Horizon, 
                                        serializeToFile);
        }


        /// <summary>
        /// Provides the standard 7-input Interface to the ml_bootstrapreturns MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="Npaths">Input argument #1</param>
        /// <param name="SampleSeries">Input argument #2</param>
        /// <param name="ExpRet">Input argument #3</param>
        /// <param name="Frequency">Input argument #4</param>
        /// <param name="Horizon">Input argument #5</param>
        /// <param name="serializeToFile">Input argument #6</param>
        /// <param name="Seed_in1">Input argument #7</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_bootstrapreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Npaths, MathWorks.MATLAB.NET.Arrays.MWArray SampleSeries, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray ExpRet, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                         Frequency, MathWorks.MATLAB.NET.Arrays.MWArray Horizon, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray serializeToFile, 
                                                                         MathWorks.MATLAB.NET.Arrays.MWArray Seed_in1)
        {
            // Seed_in1 is the seventh and last input this wrapper accepts. More inputs would need
            // the argsIn overload below.
            return mcr.EvaluateFunction(numArgsOut, "ml_bootstrapreturns", Npaths, SampleSeries, ExpRet, Frequency, Horizon,
                                        serializeToFile, Seed_in1);
        }


        /// <summary>
        /// Provides an Interface to the ml_bootstrapreturns MATLAB function with the input and output arguments
        /// passed as arrays of MWArray.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        /// 
        public void ml_bootstrapreturns(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] 
                                        argsIn)
        {
            // This overload puts the function name first and the output count second, the reverse
            // of the array-returning overloads, so a swap here selects a different
            // EvaluateFunction overload. argsOut is passed by ref, so the caller's array variable
            // may be replaced rather than filled in place.
            mcr.EvaluateFunction("ml_bootstrapreturns", numArgsOut, ref argsOut, argsIn);
        }


        /// <summary>
        /// Provides a single output, 0-input Interface to the ml_cashFlowPeriodicityToNum MATLAB function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashFlowPeriodicityToNum()
        {
            // The overload without numArgsOut returns only the first MATLAB output. Any further
            // outputs are not available through this call.
            return mcr.EvaluateFunction("ml_cashFlowPeriodicityToNum");
        }


        /// <summary>
        /// Provides a single output, 1-input Interface to the ml_cashFlowPeriodicityToNum MATLAB function.
        /// </summary>
        /// <param name="cashFlowFrequency">Input argument #1</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashFlowPeriodicityToNum(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                               cashFlowFrequency)
        {
            // This wrapper returns a single MWArray holding only the first output. To receive more
            // outputs, use the overload that takes numArgsOut.
            return mcr.EvaluateFunction("ml_cashFlowPeriodicityToNum", cashFlowFrequency);
        }


        /// <summary>
        /// Provides the standard 0-input Interface to the ml_cashFlowPeriodicityToNum MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashFlowPeriodicityToNum(int numArgsOut)
        {
            // The count comes first in this overload, and the result is an array of length
            // numArgsOut.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashFlowPeriodicityToNum");
        }


        /// <summary>
        /// Provides the standard 1-input Interface to the ml_cashFlowPeriodicityToNum MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="cashFlowFrequency">Input argument #1</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashFlowPeriodicityToNum(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                                 cashFlowFrequency)
        {
            // The count comes first here. The frequency value is forwarded as the only input, in
            // position one.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashFlowPeriodicityToNum", cashFlowFrequency);
        }


        /// <summary>
        /// Provides an Interface to the ml_cashFlowPeriodicityToNum MATLAB function with the input and output arguments
        /// passed as arrays of MWArray.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        /// 
        public void ml_cashFlowPeriodicityToNum(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, 
                                                MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
        {
            // The name comes first and the count second here, unlike the array-returning wrappers.
            // argsOut is passed by ref, so callers should read the results from their own variable
            // after the call, not from an earlier reference to the array.
            mcr.EvaluateFunction("ml_cashFlowPeriodicityToNum", numArgsOut, ref argsOut, argsIn);
        }


        /// <summary>
        /// Provides a single output, 0-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflowrules2wealth()
        {
            // This returns only the first output. Called with no inputs, the MATLAB function sees
            // nargin equal to 0.
            return mcr.EvaluateFunction("ml_cashflowrules2wealth");
        }


        /// <summary>
        /// Provides a single output, 1-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflowrules2wealth(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           PortfolioReturns)
        {
            // Only the first output is returned. To receive more, use the int numArgsOut
            // overloads.
            return mcr.EvaluateFunction("ml_cashflowrules2wealth", PortfolioReturns);
        }


        /// <summary>
        /// Provides a single output, 2-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflowrules2wealth(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           AssetReturns)
        {
            // The inputs are positional, PortfolioReturns then AssetReturns. They share one type,
            // so an accidental swap still compiles.
            return mcr.EvaluateFunction("ml_cashflowrules2wealth", PortfolioReturns, AssetReturns);
        }


        /// <summary>
        /// Provides a single output, 3-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflowrules2wealth(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
        {
            // In this function the lowercase frequency is third. That differs from
            // ml_bootstrapreturns, where Frequency is fourth.
            return mcr.EvaluateFunction("ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency);
        }


        /// <summary>
        /// Provides a single output, 4-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="PortfolioValue">Input argument #4</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflowrules2wealth(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue)
        {
            // PortfolioValue is fourth here, but third in ml_cashflows2wealth. Do not copy
            // argument lists between the two functions.
            return mcr.EvaluateFunction("ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency, PortfolioValue);
        }


        /// <summary>
        /// Provides a single output, 5-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="PortfolioValue">Input argument #4</param>
        /// <param name="startDate">Input argument #5</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflowrules2wealth(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray startDate)
        {
            // startDate is passed as an MWArray exactly as given. Any date format it needs is
            // decided by the MATLAB function.
            return mcr.EvaluateFunction("ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency, PortfolioValue, 
                                        startDate);
        }


        /// <summary>
        /// Provides a single output, 6-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="PortfolioValue">Input argument #4</param>
        /// <param name="startDate">Input argument #5</param>
        /// <param name="Rules">Input argument #6</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflowrules2wealth(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray startDate, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           Rules)
        {
            // Rules is sixth. Trailing inputs that are omitted are not sent at all.
            return mcr.EvaluateFunction("ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency, PortfolioValue, 
                                        startDate, Rules);
        }


        /// <summary>
        /// Provides a single output, 7-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="PortfolioValue">Input argument #4</param>
        /// <param name="startDate">Input argument #5</param>
        /// <param name="Rules">Input argument #6</param>
        /// <param name="serializeToFile">Input argument #7</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflowrules2wealth(MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                           MathWorks.MATLAB.NET.Arrays.MWArray startDate, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                           Rules, MathWorks.MATLAB.NET.Arrays.MWArray serializeToFile)
        {
            // This is the longest single-output form for this function, with seven inputs and
            // serializeToFile last.
            return mcr.EvaluateFunction("ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency, PortfolioValue, 
                                        startDate, Rules, serializeToFile);
        }


        /// <summary>
        /// Provides the standard 0-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashflowrules2wealth(int numArgsOut)
        {
            // The count is first, and the result has numArgsOut elements.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflowrules2wealth");
        }


        /// <summary>
        /// Provides the standard 1-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashflowrules2wealth(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             PortfolioReturns)
        {
            // The returned array follows MATLAB output order, and its length is numArgsOut.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflowrules2wealth", PortfolioReturns);
        }


        /// <summary>
        /// Provides the standard 2-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashflowrules2wealth(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             AssetReturns)
        {
            // The same positional rule applies: PortfolioReturns, then AssetReturns.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflowrules2wealth", PortfolioReturns, AssetReturns);
        }


        /// <summary>
        /// Provides the standard 3-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashflowrules2wealth(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
        {
            // frequency must stay third in this call.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency);
        }


        /// <summary>
        /// Provides the standard 4-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="PortfolioValue">Input argument #4</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashflowrules2wealth(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                             MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue)
        {
            // PortfolioValue must stay fourth in this call.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency, 
                                        PortfolioValue);
        }


        /// <summary>
        /// Provides the standard 5-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="PortfolioValue">Input argument #4</param>
        /// <param name="startDate">Input argument #5</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashflowrules2wealth(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                             MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                             MathWorks.MATLAB.NET.Arrays.MWArray startDate)
        {
            // startDate must stay fifth in this call.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency, 
                                        PortfolioValue, startDate);
        }


        /// <summary>
        /// Provides the standard 6-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="PortfolioValue">Input argument #4</param>
        /// <param name="startDate">Input argument #5</param>
        /// <param name="Rules">Input argument #6</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashflowrules2wealth(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                             MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                             MathWorks.MATLAB.NET.Arrays.MWArray startDate, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             Rules)
        {
            // Rules must stay sixth in this call.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency, 
                                        PortfolioValue, startDate, Rules);
        }


        /// <summary>
        /// Provides the standard 7-input Interface to the ml_cashflowrules2wealth MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="PortfolioReturns">Input argument #1</param>
        /// <param name="AssetReturns">Input argument #2</param>
        /// <param name="frequency">Input argument #3</param>
        /// <param name="PortfolioValue">Input argument #4</param>
        /// <param name="startDate">Input argument #5</param>
        /// <param name="Rules">Input argument #6</param>
        /// <param name="serializeToFile">Input argument #7</param>
        /// <returns>An array of length "numArgsOut" of MWArray containing the result(s) returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_cashflowrules2wealth(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             PortfolioReturns, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             AssetReturns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, 
                                                                             MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                             MathWorks.MATLAB.NET.Arrays.MWArray startDate, MathWorks.MATLAB.NET.Arrays.MWArray 
                                                                             Rules, MathWorks.MATLAB.NET.Arrays.MWArray serializeToFile)
        {
            // serializeToFile is the seventh and final input accepted by this function's wrappers.
            return mcr.EvaluateFunction(numArgsOut, "ml_cashflowrules2wealth", PortfolioReturns, AssetReturns, frequency, 
                                        PortfolioValue, startDate, Rules, serializeToFile);
        }


        /// <summary>
        /// Provides an Interface to the ml_cashflowrules2wealth MATLAB function with the input and output arguments
        /// passed as arrays of MWArray.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        /// 
        public void ml_cashflowrules2wealth(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, 
                                            MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
        {
            // The argument order is name, count, ref output array, then input array. argsIn is
            // passed positionally, so its element order must follow PortfolioReturns,
            // AssetReturns, frequency, PortfolioValue, startDate, Rules, serializeToFile.
            mcr.EvaluateFunction("ml_cashflowrules2wealth", numArgsOut, ref argsOut, argsIn);
        }


        /// <summary>
        /// Provides a single output, 0-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth()
        {
            // This returns only the first output. Note that ml_cashflows2wealth has no numArgsOut
            // or argsIn overloads in this class, so only its first output can be obtained.
            return mcr.EvaluateFunction("ml_cashflows2wealth");
        }


        /// <summary>
        /// Provides a single output, 1-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns)
        {
            // Returns is the first input. Every overload forwards its inputs positionally, so they
            // reach MATLAB in exactly this order.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns);
        }


        /// <summary>
        /// Provides a single output, 2-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights)
        {
            // Weights comes second. Both inputs are MWArray, so swapping them still compiles.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights);
        }


        /// <summary>
        /// Provides a single output, 3-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <param name="PortfolioValue">Input argument #3</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue)
        {
            // PortfolioValue is the third input here, not the fourth as in
            // ml_cashflowrules2wealth.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue);
        }


        /// <summary>
        /// Provides a single output, 4-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <param name="PortfolioValue">Input argument #3</param>
        /// <param name="CashFlows">Input argument #4</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlows)
        {
            // CashFlows is fourth.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows);
        }


        /// <summary>
        /// Provides a single output, 5-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <param name="PortfolioValue">Input argument #3</param>
        /// <param name="CashFlows">Input argument #4</param>
        /// <param name="Disbursements">Input argument #5</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlows, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Disbursements)
        {
            // Disbursements is fifth and is sent as a separate input from CashFlows.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements);
        }


        /// <summary>
        /// Provides a single output, 6-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <param name="PortfolioValue">Input argument #3</param>
        /// <param name="CashFlows">Input argument #4</param>
        /// <param name="Disbursements">Input argument #5</param>
        /// <param name="InflationRate">Input argument #6</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlows, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Disbursements, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray InflationRate)
        {
            // InflationRate is sixth.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, 
                                        InflationRate);
        }


        /// <summary>
        /// Provides a single output, 7-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <param name="PortfolioValue">Input argument #3</param>
        /// <param name="CashFlows">Input argument #4</param>
        /// <param name="Disbursements">Input argument #5</param>
        /// <param name="InflationRate">Input argument #6</param>
        /// <param name="CashFlowFrequency">Input argument #7</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlows, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Disbursements, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlowFrequency)
        {
            // CashFlowFrequency is seventh, and Frequency follows as eighth. These are separate
            // inputs, and mixing them up will not be caught at compile time.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, 
                                        InflationRate, CashFlowFrequency);
        }


        /// <summary>
        /// Provides a single output, 8-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <param name="PortfolioValue">Input argument #3</param>
        /// <param name="CashFlows">Input argument #4</param>
        /// <param name="Disbursements">Input argument #5</param>
        /// <param name="InflationRate">Input argument #6</param>
        /// <param name="CashFlowFrequency">Input argument #7</param>
        /// <param name="Frequency">Input argument #8</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlows, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Disbursements, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlowFrequency, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Frequency)
        {
            // Frequency is eighth, after CashFlowFrequency.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, 
                                        InflationRate, CashFlowFrequency, Frequency);
        }


        /// <summary>
        /// Provides a single output, 9-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <param name="PortfolioValue">Input argument #3</param>
        /// <param name="CashFlows">Input argument #4</param>
        /// <param name="Disbursements">Input argument #5</param>
        /// <param name="InflationRate">Input argument #6</param>
        /// <param name="CashFlowFrequency">Input argument #7</param>
        /// <param name="Frequency">Input argument #8</param>
        /// <param name="Horizon">Input argument #9</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlows, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Disbursements, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlowFrequency, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Frequency, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Horizon)
        {
            // Horizon is ninth.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, 
                                        InflationRate, CashFlowFrequency, Frequency, Horizon);
        }


        /// <summary>
        /// Provides a single output, 10-input Interface to the ml_cashflows2wealth MATLAB function.
        /// </summary>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Weights">Input argument #2</param>
        /// <param name="PortfolioValue">Input argument #3</param>
        /// <param name="CashFlows">Input argument #4</param>
        /// <param name="Disbursements">Input argument #5</param>
        /// <param name="InflationRate">Input argument #6</param>
        /// <param name="CashFlowFrequency">Input argument #7</param>
        /// <param name="Frequency">Input argument #8</param>
        /// <param name="Horizon">Input argument #9</param>
        /// <param name="IsCFPercent">Input argument #10</param>
        /// <returns>An MWArray containing the first output argument returned by the MATLAB function.</returns>
        /// 
        public MathWorks.MATLAB.NET.Arrays.MWArray ml_cashflows2wealth(MathWorks.MATLAB.NET.Arrays.MWArray Returns, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Weights, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray PortfolioValue, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlows, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Disbursements, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray InflationRate, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray CashFlowFrequency, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Frequency, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray Horizon, 
                                                                       MathWorks.MATLAB.NET.Arrays.MWArray IsCFPercent)
        {
            // IsCFPercent is the tenth and last input. How it changes the way CashFlows are read
            // is decided on the MATLAB side.
            return mcr.EvaluateFunction("ml_cashflows2wealth", Returns, Weights, PortfolioValue, CashFlows, Disbursements, 
                                        InflationRate, CashFlowFrequency, Frequency, Horizon, IsCFPercent);
        }

        #endregion
    }
}
