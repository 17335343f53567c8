#region Using directives

using System;

using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

#endregion

namespace MatlabCalculator
{
    /// <summary>
    /// The Calculator class provides a .NET wrapper to the compiled MATLAB methods.
    /// </summary>
    /// <remarks>
    /// The Calculator class utilizes the MATLAB Builder .NET to invoke the MATLAB methods.
    /// You can find additional documentation for this process in the MATLAB Compiler .NET
    /// documentation included with the MATLAB Builder.
    ///
    /// Use of this method in your own programs will require you to add a .NET reference to
    /// the MatlabCalculator assembly and to include 
    /// the "MatlabCalculator" namespace in your code. In addition to the reference, you
    /// must also include the <matlab root dir>/toolbox/dotnetbuilder/bin/win32/v2.0/MWArray.dll assembly
    /// reference. Please note that this .dll file is a runtime requirement of the
    /// class object, and it must be deployed to your end users along with the MatlabCalculator assembly
    ///
    /// </remarks>
    public partial class Calculator : IDisposable
    {
        /// <summary>
        /// Provides a single output, 4-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 4-input Interface to the ML_probability_less_than method.
        /// </remarks>
        public MWArray ml_probability_less_than(MWArray Returns, MWArray Frequency, MWArray util_periodicity, 
                                                MWArray ExpRet)
        {
            // The function name string is the only link to the compiled routine, so it must match
            // the deployed name exactly, character for character. Renaming the C# method does not
            // rename the target. Inputs are positional: Returns, Frequency, util_periodicity and
            // ExpRet arrive at the routine as its first to fourth arguments, so swapping two of
            // them silently changes their meaning rather than failing to compile.
            return mcr.EvaluateFunction("ml_probability_less_than", Returns, Frequency, util_periodicity, ExpRet);
        }


        /// <summary>
        /// Provides a single output, 5-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 5-input Interface to the ML_probability_less_than method.
        /// </remarks>
        public MWArray ml_probability_less_than(MWArray Returns, MWArray Frequency, MWArray util_periodicity, 
                                                MWArray ExpRet, MWArray Weights)
        {
            // Same routine and argument order as the four-input form, with Weights appended as the
            // fifth argument. Adding an input only at the end keeps the first four in their
            // positions, so callers of the shorter form see the same meaning for those four.
            return mcr.EvaluateFunction("ml_probability_less_than", Returns, Frequency, util_periodicity, ExpRet, Weights);
        }


        /// <summary>
        /// Provides a single output, 6-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 6-input Interface to the ML_probability_less_than method.
        /// </remarks>
        public MWArray ml_probability_less_than(MWArray Returns, MWArray Frequency, MWArray util_periodicity,
                                                MWArray ExpRet, MWArray Weights, MWArray Threshold)
        {
            // Threshold is the sixth positional input and can only be supplied together with
            // Weights. There is no overload that passes Threshold while leaving Weights out, so a
            // caller who wants a threshold must also pass weights.
            return mcr.EvaluateFunction("ml_probability_less_than", Returns, Frequency, util_periodicity, ExpRet, Weights, Threshold);
        }



        /// <summary>
        /// Provides the standard 0-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        /// <remarks>Provides the standard 0-input Interface to the ML_probability_less_than method.
        /// Determines the number of arguments actually returned by the M method and returns all of them to the
        /// caller in an array of MWArrays.
        ///
        /// <para>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </para>
        /// </remarks>
        public MWArray[] ml_probability_less_than(int numArgsOut)
        {
            // No inputs are passed here. Whatever the routine does when called with none is
            // decided inside the compiled code, not by this wrapper. numArgsOut sets how many
            // outputs are requested, and the returned array holds that many MWArrays.
            return mcr.EvaluateFunction(numArgsOut, "ml_probability_less_than");
        }


        /// <summary>
        /// Provides the standard 1-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <returns>An Array of length "numArgsOut" of MWArrays containing the
        /// outputs  generated by the method.
        /// </returns>
        public MWArray[] ml_probability_less_than(int numArgsOut, MWArray Returns)
        {
            // Unlike the single-output overloads, this form passes numArgsOut first so the caller
            // chooses how many outputs come back. Only Returns is passed; the remaining inputs are
            // left off entirely rather than filled with placeholder values.
            return mcr.EvaluateFunction(numArgsOut, "ml_probability_less_than", Returns);
        }


        /// <summary>
        /// Provides the standard 2-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Frequency">Input argument #2</param>
        /// <returns>An Array of length "numArgsOut" of MWArrays containing the
        /// outputs  generated by the method.
        /// </returns>
        public MWArray[] ml_probability_less_than(int numArgsOut, MWArray Returns, MWArray Frequency)
        {
            // Returns and Frequency go in as the first and second positional inputs. Any later
            // inputs are not sent at all, so nothing is padded on their behalf.
            return mcr.EvaluateFunction(numArgsOut, "ml_probability_less_than", Returns, Frequency);
        }


        /// <summary>
        /// Provides the standard 3-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Frequency">Input argument #2</param>
        /// <param name="util_periodicity">Input argument #3</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_probability_less_than(int numArgsOut, MWArray Returns, MWArray Frequency, 
                                                  MWArray util_periodicity)
        {
            // Three positional inputs are passed, ending with util_periodicity. The count argument
            // comes before the function name in this call, while the ref-array form further down
            // uses the opposite order. Keep each call in the shape it already has.
            return mcr.EvaluateFunction(numArgsOut, "ml_probability_less_than", Returns, Frequency, util_periodicity);
        }


        /// <summary>
        /// Provides the standard 4-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Frequency">Input argument #2</param>
        /// <param name="util_periodicity">Input argument #3</param>
        /// <param name="ExpRet">Input argument #4</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_probability_less_than(int numArgsOut, MWArray Returns, MWArray Frequency, 
                                                  MWArray util_periodicity, MWArray ExpRet)
        {
            // Four inputs are passed in the same order as the four-input single-output overload,
            // so both forms hand the routine identical arguments and differ only in how many
            // outputs they ask for.
            return mcr.EvaluateFunction(numArgsOut, "ml_probability_less_than", Returns, Frequency, 
                                        util_periodicity, ExpRet);
        }


        /// <summary>
        /// Provides the standard 5-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Frequency">Input argument #2</param>
        /// <param name="util_periodicity">Input argument #3</param>
        /// <param name="ExpRet">Input argument #4</param>
        /// <param name="Weights">Input argument #5</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_probability_less_than(int numArgsOut, MWArray Returns, MWArray Frequency, 
                                                  MWArray util_periodicity, MWArray ExpRet, MWArray Weights)
        {
            // Weights is the fifth input here, matching its position in the five-input
            // single-output overload.
            return mcr.EvaluateFunction(numArgsOut, "ml_probability_less_than", Returns, Frequency, 
                                        util_periodicity, ExpRet, Weights);
        }


        /// <summary>
        /// Provides the standard 6-input Interface to the ML_probability_less_than method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Returns">Input argument #1</param>
        /// <param name="Frequency">Input argument #2</param>
        /// <param name="util_periodicity">Input argument #3</param>
        /// <param name="ExpRet">Input argument #4</param>
        /// <param name="Weights">Input argument #5</param>
        /// <param name="Threshold">Input argument #6</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_probability_less_than(int numArgsOut, MWArray Returns, MWArray Frequency, 
                                                  MWArray util_periodicity, MWArray ExpRet, MWArray Weights, 
                                                  MWArray Threshold)
        {
            // This is the full six-input list. Threshold comes last, after Weights, in the same
            // position the six-input single-output overload uses.
            return mcr.EvaluateFunction(numArgsOut, "ml_probability_less_than", Returns, Frequency, 
                                        util_periodicity, ExpRet, Weights, Threshold);
        }


        /// <summary>
        /// Provides an interface to the ML_probability_less_than method in which the input and
        /// output arguments are passed as arrays of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray receiving the output arguments.</param>
        /// <param name="argsIn">Array of MWArray holding the input arguments.</param>
        public void ml_probability_less_than(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // In this form the function name comes first and the count second, and outputs are
            // written into argsOut through the ref parameter instead of being returned. argsIn is
            // passed through as-is, so its element order is the routine's argument order. Whatever
            // array argsOut points to after the call is what the routine produced.
            mcr.EvaluateFunction("ml_probability_less_than", numArgsOut, ref argsOut, argsIn);
        }


        /// <summary>
        /// Provides a single output, 0-input  Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 0-input  Interface to the ml_probabilityofloss method.
        /// </remarks>
        public MWArray ml_probabilityofloss()
        {
            // This calls the routine with no inputs and takes only its first output, returned as a
            // single MWArray. Any further outputs are not retrieved by this form.
            return mcr.EvaluateFunction("ml_probabilityofloss");
        }


        /// <summary>
        /// Provides a single output, 1-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 1-input Interface to the ml_probabilityofloss method.
        /// </remarks>
        /// <param name="PeriodicReturn">Input argument #1</param>
        public MWArray ml_probabilityofloss(MWArray PeriodicReturn)
        {
            // PeriodicReturn is the first positional input. Every ml_probabilityofloss overload
            // keeps it in that position.
            return mcr.EvaluateFunction("ml_probabilityofloss", PeriodicReturn);
        }


        /// <summary>
        /// Provides a single output, 2-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 2-input Interface to the ml_probabilityofloss method.
        /// </remarks>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        public MWArray ml_probabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk)
        {
            // PeriodicRisk is the second input. Each overload adds exactly one argument to the end
            // of the previous one, so trailing inputs can be omitted but a middle input cannot be
            // skipped.
            return mcr.EvaluateFunction("ml_probabilityofloss", PeriodicReturn, PeriodicRisk);
        }


        /// <summary>
        /// Provides a single output, 3-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 3-input Interface to the ml_probabilityofloss method.
        /// </remarks>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <param name="Horizon">Input argument #3</param>
        public MWArray ml_probabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
        {
            // Horizon is the third input and is only sent when PeriodicReturn and PeriodicRisk are
            // sent ahead of it.
            return mcr.EvaluateFunction("ml_probabilityofloss", PeriodicReturn, PeriodicRisk, Horizon);
        }


        /// <summary>
        /// Provides a single output, 4-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 4-input Interface to the ml_probabilityofloss method.
        /// </remarks>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <param name="Horizon">Input argument #3</param>
        /// <param name="L">Input argument #4</param>
        public MWArray ml_probabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray L)
        {
            // L is passed fourth, after Horizon. Only its position is fixed here; what it stands
            // for is decided inside the routine.
            return mcr.EvaluateFunction("ml_probabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L);
        }


        /// <summary>
        /// Provides a single output, 5-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 5-input Interface to the ml_probabilityofloss method.
        /// </remarks>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <param name="Horizon">Input argument #3</param>
        /// <param name="L">Input argument #4</param>
        /// <param name="Weights">Input argument #5</param>
        public MWArray ml_probabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, 
            MWArray L, MWArray Weights)
        {
            // Weights is the fifth input for this routine. In ml_probability_less_than it is also
            // fifth, but the inputs before it differ, so the two argument lists are not
            // interchangeable.
            return mcr.EvaluateFunction("ml_probabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L, 
                Weights);
        }


        /// <summary>
        /// Provides a single output, 6-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 6-input Interface to the ml_probabilityofloss method.
        /// </remarks>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <param name="Horizon">Input argument #3</param>
        /// <param name="L">Input argument #4</param>
        /// <param name="Weights">Input argument #5</param>
        /// <param name="is_portfoliolevel">Input argument #6</param>
        public MWArray ml_probabilityofloss(MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, 
            MWArray L, MWArray Weights, MWArray is_portfoliolevel)
        {
            // is_portfoliolevel is the last of the six positional inputs and requires all five
            // before it to be supplied.
            return mcr.EvaluateFunction("ml_probabilityofloss", PeriodicReturn, PeriodicRisk, Horizon, L, Weights, 
                is_portfoliolevel);
        }



        /// <summary>
        /// Provides the standard 0-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        /// <remarks>Provides the standard 0-input Interface to the ml_probabilityofloss method.
        /// Determines the number of arguments actually returned by the M method and returns all of them to the
        /// caller in an array of MWArrays.
        ///
        /// <para>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </para>
        /// </remarks>
        public MWArray[] ml_probabilityofloss(int numArgsOut)
        {
            // Requests numArgsOut outputs with no inputs. The array returned holds the outputs in
            // the order the routine produces them.
            return mcr.EvaluateFunction(numArgsOut, "ml_probabilityofloss");
        }


        /// <summary>
        /// Provides the standard 1-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <returns>An Array of length "numArgsOut" of MWArrays containing the
        /// outputs  generated by the method.
        /// </returns>
        public MWArray[] ml_probabilityofloss(int numArgsOut, MWArray PeriodicReturn)
        {
            // Caller-chosen output count with one input, PeriodicReturn.
            return mcr.EvaluateFunction(numArgsOut, "ml_probabilityofloss", PeriodicReturn);
        }


        /// <summary>
        /// Provides the standard 2-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <returns>An Array of length "numArgsOut" of MWArrays containing the
        /// outputs  generated by the method.
        /// </returns>
        public MWArray[] ml_probabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk)
        {
            // Two inputs, PeriodicReturn then PeriodicRisk. Keep them in the same order as the
            // matching single-output overload.
            return mcr.EvaluateFunction(numArgsOut, "ml_probabilityofloss", PeriodicReturn, PeriodicRisk);
        }


        /// <summary>
        /// Provides the standard 3-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <param name="Horizon">Input argument #3</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_probabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk, 
            MWArray Horizon)
        {
            // Three inputs ending with Horizon. The count comes before the name, as in the other
            // array-returning forms.
            return mcr.EvaluateFunction(numArgsOut, "ml_probabilityofloss", PeriodicReturn, PeriodicRisk, Horizon);
        }


        /// <summary>
        /// Provides the standard 4-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <param name="Horizon">Input argument #3</param>
        /// <param name="L">Input argument #4</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_probabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk, 
            MWArray Horizon, MWArray L)
        {
            // Four inputs with L fourth, the same position it has in the single-output form.
            return mcr.EvaluateFunction(numArgsOut, "ml_probabilityofloss", PeriodicReturn, PeriodicRisk, 
                Horizon, L);
        }


        /// <summary>
        /// Provides the standard 5-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <param name="Horizon">Input argument #3</param>
        /// <param name="L">Input argument #4</param>
        /// <param name="Weights">Input argument #5</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_probabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk, 
            MWArray Horizon, MWArray L, MWArray Weights)
        {
            // Five inputs with Weights fifth.
            return mcr.EvaluateFunction(numArgsOut, "ml_probabilityofloss", PeriodicReturn, PeriodicRisk, 
                Horizon, L, Weights);
        }


        /// <summary>
        /// Provides the standard 6-input Interface to the ml_probabilityofloss method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="PeriodicReturn">Input argument #1</param>
        /// <param name="PeriodicRisk">Input argument #2</param>
        /// <param name="Horizon">Input argument #3</param>
        /// <param name="L">Input argument #4</param>
        /// <param name="Weights">Input argument #5</param>
        /// <param name="is_portfoliolevel">Input argument #6</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_probabilityofloss(int numArgsOut, MWArray PeriodicReturn, MWArray PeriodicRisk, 
            MWArray Horizon, MWArray L, MWArray Weights, MWArray is_portfoliolevel)
        {
            // The full six-input list, ending with is_portfoliolevel.
            return mcr.EvaluateFunction(numArgsOut, "ml_probabilityofloss", PeriodicReturn, PeriodicRisk, 
                Horizon, L, Weights, is_portfoliolevel);
        }


        /// <summary>
        /// Provides an interface to the ml_probabilityofloss method in which the input and
        /// output arguments are passed as arrays of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray receiving the output arguments.</param>
        /// <param name="argsIn">Array of MWArray holding the input arguments.</param>
        public void ml_probabilityofloss(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // The name comes before the count here, and the outputs arrive through ref argsOut.
            // The order of argsIn is the argument order the routine receives.
            mcr.EvaluateFunction("ml_probabilityofloss", numArgsOut, ref argsOut, argsIn);
        }


        /// <summary>
        /// Provides a single output, 0-input  Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 0-input  Interface to the ml_rebalanceweights method.
        /// </remarks>
        public MWArray ml_rebalanceweights()
        {
            // Calls the routine with no inputs and returns only the first output.
            return mcr.EvaluateFunction("ml_rebalanceweights");
        }


        /// <summary>
        /// Provides a single output, 1-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 1-input Interface to the ml_rebalanceweights method.
        /// </remarks>
        /// <param name="Indicator">Input argument #1</param>
        public MWArray ml_rebalanceweights(MWArray Indicator)
        {
            // Indicator is the first positional input for ml_rebalanceweights.
            return mcr.EvaluateFunction("ml_rebalanceweights", Indicator);
        }


        /// <summary>
        /// Provides a single output, 2-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 2-input Interface to the ml_rebalanceweights method.
        /// </remarks>
        /// <param name="Indicator">Input argument #1</param>
        /// <param name="Returns">Input argument #2</param>
        public MWArray ml_rebalanceweights(MWArray Indicator, MWArray Returns)
        {
            // Returns comes second here, not first as it does in ml_probability_less_than, because
            // Indicator takes the first position in this routine.
            return mcr.EvaluateFunction("ml_rebalanceweights", Indicator, Returns);
        }


        /// <summary>
        /// Provides a single output, 3-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 3-input Interface to the ml_rebalanceweights method.
        /// </remarks>
        /// <param name="Indicator">Input argument #1</param>
        /// <param name="Returns">Input argument #2</param>
        /// <param name="lWeights">Input argument #3</param>
        public MWArray ml_rebalanceweights(MWArray Indicator, MWArray Returns, MWArray lWeights)
        {
            // lWeights is the third input and is sent only together with Indicator and Returns.
            return mcr.EvaluateFunction("ml_rebalanceweights", Indicator, Returns, lWeights);
        }


        /// <summary>
        /// Provides a single output, 4-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 4-input Interface to the ml_rebalanceweights method.
        /// </remarks>
        /// <param name="Indicator">Input argument #1</param>
        /// <param name="Returns">Input argument #2</param>
        /// <param name="lWeights">Input argument #3</param>
        /// <param name="isNormalized">Input argument #4</param>
        public MWArray ml_rebalanceweights(MWArray Indicator, MWArray Returns, MWArray lWeights, 
            MWArray isNormalized)
        {
            // isNormalized is the fourth and last input for this routine. This is the longest
            // argument list any of its overloads pass.
            return mcr.EvaluateFunction("ml_rebalanceweights", Indicator, Returns, lWeights, isNormalized);
        }



        /// <summary>
        /// Provides the standard 0-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        /// <remarks>Provides the standard 0-input Interface to the ml_rebalanceweights method.
        /// Determines the number of arguments actually returned by the M method and returns all of them to the
        /// caller in an array of MWArrays.
        ///
        /// <para>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </para>
        /// </remarks>
        public MWArray[] ml_rebalanceweights(int numArgsOut)
        {
            // Requests numArgsOut outputs with no inputs passed.
            return mcr.EvaluateFunction(numArgsOut, "ml_rebalanceweights");
        }


        /// <summary>
        /// Provides the standard 1-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Indicator">Input argument #1</param>
        /// <returns>An Array of length "numArgsOut" of MWArrays containing the
        /// outputs  generated by the method.
        /// </returns>
        public MWArray[] ml_rebalanceweights(int numArgsOut, MWArray Indicator)
        {
            // Caller-chosen output count with Indicator as the only input.
            return mcr.EvaluateFunction(numArgsOut, "ml_rebalanceweights", Indicator);
        }


        /// <summary>
        /// Provides the standard 2-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Indicator">Input argument #1</param>
        /// <param name="Returns">Input argument #2</param>
        /// <returns>An Array of length "numArgsOut" of MWArrays containing the
        /// outputs  generated by the method.
        /// </returns>
        public MWArray[] ml_rebalanceweights(int numArgsOut, MWArray Indicator, MWArray Returns)
        {
            // Two inputs, Indicator then Returns.
            return mcr.EvaluateFunction(numArgsOut, "ml_rebalanceweights", Indicator, Returns);
        }


        /// <summary>
        /// Provides the standard 3-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Indicator">Input argument #1</param>
        /// <param name="Returns">Input argument #2</param>
        /// <param name="lWeights">Input argument #3</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_rebalanceweights(int numArgsOut, MWArray Indicator, MWArray Returns, 
            MWArray lWeights)
        {
            // Three inputs ending with lWeights.
            return mcr.EvaluateFunction(numArgsOut, "ml_rebalanceweights", Indicator, Returns, lWeights);
        }


        /// <summary>
        /// Provides the standard 4-input Interface to the ml_rebalanceweights method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="Indicator">Input argument #1</param>
        /// <param name="Returns">Input argument #2</param>
        /// <param name="lWeights">Input argument #3</param>
        /// <param name="isNormalized">Input argument #4</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_rebalanceweights(int numArgsOut, MWArray Indicator, MWArray Returns, 
            MWArray lWeights, MWArray isNormalized)
        {
            // All four inputs in the same order as the four-input single-output overload.
            return mcr.EvaluateFunction(numArgsOut, "ml_rebalanceweights", Indicator, Returns, lWeights, 
                isNormalized);
        }


        /// <summary>
        /// Provides an interface to the ml_rebalanceweights method in which the input and
        /// output arguments are passed as arrays of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray receiving the output arguments.</param>
        /// <param name="argsIn">Array of MWArray holding the input arguments.</param>
        public void ml_rebalanceweights(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // The name comes before the count, and outputs are filled into argsOut by reference.
            // argsIn supplies the inputs in positional order.
            mcr.EvaluateFunction("ml_rebalanceweights", numArgsOut, ref argsOut, argsIn);
        }


        /// <summary>
        /// Provides a single output, 0-input  Interface to the ml_relativeportfolioreturn method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 0-input  Interface to the ml_relativeportfolioreturn method.
        /// </remarks>
        public MWArray ml_relativeportfolioreturn()
        {
            // Calls with no inputs and returns the first output only.
            return mcr.EvaluateFunction("ml_relativeportfolioreturn");
        }


        /// <summary>
        /// Provides a single output, 1-input Interface to the ml_relativeportfolioreturn method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 1-input Interface to the ml_relativeportfolioreturn method.
        /// </remarks>
        /// <param name="ExpectedReturns">Input argument #1</param>
        public MWArray ml_relativeportfolioreturn(MWArray ExpectedReturns)
        {
            // ExpectedReturns is the first positional input.
            return mcr.EvaluateFunction("ml_relativeportfolioreturn", ExpectedReturns);
        }


        /// <summary>
        /// Provides a single output, 2-input Interface to the ml_relativeportfolioreturn method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 2-input Interface to the ml_relativeportfolioreturn method.
        /// </remarks>
        /// <param name="ExpectedReturns">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        public MWArray ml_relativeportfolioreturn(MWArray ExpectedReturns, MWArray wCurrent)
        {
            // wCurrent is the second input. It comes before wBench, so swapping the two MWArrays
            // would exchange their roles without any compile error.
            return mcr.EvaluateFunction("ml_relativeportfolioreturn", ExpectedReturns, wCurrent);
        }


        /// <summary>
        /// Provides a single output, 3-input Interface to the ml_relativeportfolioreturn method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 3-input Interface to the ml_relativeportfolioreturn method.
        /// </remarks>
        /// <param name="ExpectedReturns">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        /// <param name="wBench">Input argument #3</param>
        public MWArray ml_relativeportfolioreturn(MWArray ExpectedReturns, MWArray wCurrent, MWArray wBench)
        {
            // wBench is the third and final input. ml_relativeportfoliorisk takes wCurrent and
            // wBench in these same second and third positions, after Covariance instead of
            // ExpectedReturns.
            return mcr.EvaluateFunction("ml_relativeportfolioreturn", ExpectedReturns, wCurrent, wBench);
        }



        /// <summary>
        /// Provides the standard 0-input Interface to the ml_relativeportfolioreturn method.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        /// <remarks>Provides the standard 0-input Interface to the ml_relativeportfolioreturn method.
        /// Determines the number of arguments actually returned by the M method and returns all of them to the
        /// caller in an array of MWArrays.
        ///
        /// <para>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </para>
        /// </remarks>
        public MWArray[] ml_relativeportfolioreturn(int numArgsOut)
        {
            // Requests numArgsOut outputs with no inputs.
            return mcr.EvaluateFunction(numArgsOut, "ml_relativeportfolioreturn");
        }


        /// <summary>
        /// Provides the standard 1-input Interface to the ml_relativeportfolioreturn method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="ExpectedReturns">Input argument #1</param>
        /// <returns>An Array of length "numArgsOut" of MWArrays containing the
        /// outputs  generated by the method.
        /// </returns>
        public MWArray[] ml_relativeportfolioreturn(int numArgsOut, MWArray ExpectedReturns)
        {
            // Caller-chosen output count with ExpectedReturns alone.
            return mcr.EvaluateFunction(numArgsOut, "ml_relativeportfolioreturn", ExpectedReturns);
        }


        /// <summary>
        /// Provides the standard 2-input Interface to the ml_relativeportfolioreturn method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="ExpectedReturns">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        /// <returns>An Array of length "numArgsOut" of MWArrays containing the
        /// outputs  generated by the method.
        /// </returns>
        public MWArray[] ml_relativeportfolioreturn(int numArgsOut, MWArray ExpectedReturns, MWArray wCurrent)
        {
            // Two inputs, ExpectedReturns then wCurrent.
            return mcr.EvaluateFunction(numArgsOut, "ml_relativeportfolioreturn", ExpectedReturns, wCurrent);
        }


        /// <summary>
        /// Provides the standard 3-input Interface to the ml_relativeportfolioreturn method.
        /// </summary>
        /// <remarks>
        /// The Mathworks recommends that you use one of the other available
        /// interfaces to this method, since this method will return all outputs from
        /// a M method in an array, which can be an inconvenient data format to work with in C#.
        /// The other interfaces also provide better support for providing only a portion of the
        /// inputs to a method, and for EDT support.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="ExpectedReturns">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        /// <param name="wBench">Input argument #3</param>
        /// <returns>Array of MWArray containing up to 1 outputs to be returned.</returns>
        public MWArray[] ml_relativeportfolioreturn(int numArgsOut, MWArray ExpectedReturns, MWArray wCurrent, 
            MWArray wBench)
        {
            // All three inputs in the same order as the three-input single-output overload.
            return mcr.EvaluateFunction(numArgsOut, "ml_relativeportfolioreturn", ExpectedReturns, wCurrent, 
                wBench);
        }


        /// <summary>
        /// Provides an interface to the ml_relativeportfolioreturn method in which the input and
        /// output arguments are passed as arrays of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param>
        /// <param name="argsOut">Array of MWArray receiving the output arguments.</param>
        /// <param name="argsIn">Array of MWArray holding the input arguments.</param>
        public void ml_relativeportfolioreturn(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // The name comes before the count, and outputs are written through ref argsOut. argsIn
            // is used in its given element order.
            mcr.EvaluateFunction("ml_relativeportfolioreturn", numArgsOut, ref argsOut, argsIn);
        }


        /// <summary>
        /// Provides a single output, 0-input  Interface to the ml_relativeportfoliorisk method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 0-input  Interface to the ml_relativeportfoliorisk method.
        /// </remarks>
        public MWArray ml_relativeportfoliorisk()
        {
            // Calls ml_relativeportfoliorisk with no inputs and returns the first output only.
            return mcr.EvaluateFunction("ml_relativeportfoliorisk");
        }


        /// <summary>
        /// Provides a single output, 1-input Interface to the ml_relativeportfoliorisk method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 1-input Interface to the ml_relativeportfoliorisk method.
        /// </remarks>
        /// <param name="Covariance">Input argument #1</param>
        public MWArray ml_relativeportfoliorisk(MWArray Covariance)
        {
            // Covariance is the first positional input, taking the place ExpectedReturns has in
            // the return routine.
            return mcr.EvaluateFunction("ml_relativeportfoliorisk", Covariance);
        }


        /// <summary>
        /// Provides a single output, 2-input Interface to the ml_relativeportfoliorisk method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 2-input Interface to the ml_relativeportfoliorisk method.
        /// </remarks>
        /// <param name="Covariance">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        public MWArray ml_relativeportfoliorisk(MWArray Covariance, MWArray wCurrent)
        {
            // wCurrent is the second input, the same position it has for the relative return
            // routine.
            return mcr.EvaluateFunction("ml_relativeportfoliorisk", Covariance, wCurrent);
        }


        /// <summary>
        /// Provides a single output, 3-input Interface to the ml_relativeportfoliorisk method.
        /// </summary>
        /// <returns>An  MWArray containing the first output to be returned.</returns>
        /// <remarks>Provides a single output, 3-input Interface to the ml_relativeportfoliorisk method.
        /// </remarks>
        /// <param name="Covariance">Input argument #1</param>
        /// <param name="wCurrent">Input argument #2</param>
        /// <param name="wBench">Input argument #3</param>
        public MWArray ml_relativeportfoliorisk(MWArray Covariance, MWArray wCurrent, MWArray wBench)
        {
            // wBench is the third and last input. Keep wCurrent before it, matching the order used
            // by ml_relativeportfolioreturn.
            return mcr.EvaluateFunction("ml_relativeportfoliorisk", Covariance, wCurrent, wBench);
        }
    }
}
