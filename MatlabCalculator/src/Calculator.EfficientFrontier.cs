/*
 * Forwards .NET calls to two deployed MATLAB functions, ml_efficientfrontier and
 * ml_efficientfrontierwpa, by passing the function name and MWArray arguments to the mcr member
 * shared by every method of this partial class. Each overload adds one trailing input to the one
 * before it, so inputs are purely positional: to supply a later input, every earlier one must be
 * passed too. ml_efficientfrontier comes in three shapes: one that takes an input array and fills
 * a ref output array, overloads that take a requested output count and return an MWArray[], and
 * one that takes all fifteen inputs and returns a single MWArray. ml_efficientfrontierwpa returns
 * only a single MWArray and takes zero to ten inputs, in an order that differs after TC. No input
 * is checked and no exception is caught here.
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
#region Class "Calculator" (MATLAB WRAPPER)

namespace MatlabCalculator
{
    /// <summary>
	/// The MatlabCalculator.Calculator class provides an interface to the M-functions
	/// deployed from MATLAB.
	/// </summary>
    public partial class Calculator : IDisposable
    {
        #region Methods

		/// <summary>
		/// Calls the MATLAB function ml_efficientfrontier with an
		/// arbitrary list of input arguments.
		/// </summary>
		/// <param name="numArgsOut">Number of output</param>
		/// <param name="argsOut">Array of output arguments</param>
		/// <param name="argsIn">Array of input arguments</param>
		public void ml_efficientfrontier(Int32 numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
		{
			// The caller's argsIn array is passed through whole, so its element order must match
			// the positional order of the MATLAB inputs. argsOut goes by reference, so results
			// come back through the caller's variable rather than a return value. This is the only
			// overload that passes numArgsOut and the name in this order.
			mcr.EvaluateFunction("ml_efficientfrontier", numArgsOut, ref argsOut, argsIn);
		}

		/// <summary>
		/// The smallest count-based form: it passes no inputs at all, only how many outputs to
		/// request, and returns them as an array.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut)
		{
			// Only the requested output count is passed, so the result array's contents rest
			// entirely on what the MATLAB side returns for a call with no inputs.
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier");
		}

		/// <summary>
		/// NumPortfolios is always the first positional input in both functions of this file.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios)
		{
			// With one input, the MATLAB function receives NumPortfolios as its only argument.
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios);
		}

		/// <summary>
		/// exp_mean sits in the second position, so it cannot be supplied without NumPortfolios
		/// before it.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean);
		}

		/// <summary>
		/// risk is the third input and correlation follows it; each overload from here on is the
		/// one before it plus one extra trailing argument.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk);
		}

		/// <summary>
		/// correlation is the fourth input in both ml_efficientfrontier and
		/// ml_efficientfrontierwpa.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation);
		}

		/// <summary>
		/// wCurrent is the fifth input here and in the wpa overloads, so positions one through five
		/// line up between the two functions.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent);
		}

		/// <summary>
		/// wBench1 and wBench2 take positions six and seven in both functions.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1);
		}

		/// <summary>
		/// Seven inputs are passed here, ending with wBench2.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2);
		}

		/// <summary>
		/// TC is the eighth input; it is the last position the two functions share.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                                MWArray TC)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2, 
                                TC);
		}

		/// <summary>
		/// The ninth input here is aversion, whereas the ninth input of ml_efficientfrontierwpa is
		/// optimizationType. Code that moves arguments from one function to the other must map this
		/// slot by name, not by position.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                                MWArray TC, MWArray aversion)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2, 
                                TC, aversion);
		}

		/// <summary>
		/// te_aversion1 is the tenth input; in the wpa overloads the tenth slot holds constraints
		/// instead.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                                MWArray TC, MWArray aversion, MWArray te_aversion1)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2, 
                                TC, aversion, te_aversion1);
		}

		/// <summary>
		/// te_aversion2 follows te_aversion1 as the eleventh input.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                                MWArray TC, MWArray aversion, MWArray te_aversion1, 
                                MWArray te_aversion2)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2, 
                                TC, aversion, te_aversion1, te_aversion2);
		}

		/// <summary>
		/// constraints is the twelfth input here but the tenth in ml_efficientfrontierwpa, so the
		/// same MWArray lands in different slots depending on which function is called.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                                MWArray TC, MWArray aversion, MWArray te_aversion1, 
                                MWArray te_aversion2, MWArray constraints)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2, 
                                TC, aversion, te_aversion1, te_aversion2, constraints);
		}

		/// <summary>
		/// nonlincons is the thirteenth input and appears only in ml_efficientfrontier.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                                MWArray TC, MWArray aversion, MWArray te_aversion1, 
                                MWArray te_aversion2, MWArray constraints, 
                                MWArray nonlincons)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2, 
                                TC, aversion, te_aversion1, te_aversion2, constraints, 
                                nonlincons);
		}

		/// <summary>
		/// lb is the fourteenth input; to pass bounds, all thirteen earlier inputs must be
		/// supplied, since no overload skips positions.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                                MWArray TC, MWArray aversion, MWArray te_aversion1, 
                                MWArray te_aversion2, MWArray constraints, 
                                MWArray nonlincons, MWArray lb)
		{
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2, 
                                TC, aversion, te_aversion1, te_aversion2, constraints, 
                                nonlincons, lb);
		}

		/// <summary>
		/// The longest count-based overload: it takes all fifteen inputs, ending with ub, and
		/// returns as many outputs as numArgsOut asks for.
		/// </summary>
		public MWArray[] ml_efficientfrontier(Int32 numArgsOut, MWArray NumPortfolios, 
                                MWArray exp_mean, MWArray risk, MWArray correlation, 
                                MWArray wCurrent, MWArray wBench1, MWArray wBench2, 
                                MWArray TC, MWArray aversion, MWArray te_aversion1, 
                                MWArray te_aversion2, MWArray constraints, 
                                MWArray nonlincons, MWArray lb, MWArray ub)
		{
			// All fifteen inputs are passed in the same order as in the parameter list, starting
			// with NumPortfolios and ending with ub.
			return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontier", NumPortfolios, 
                                exp_mean, risk, correlation, wCurrent, wBench1, wBench2, 
                                TC, aversion, te_aversion1, te_aversion2, constraints, 
                                nonlincons, lb, ub);
		}

		/// <summary>
		/// The single-result form of ml_efficientfrontier. Unlike the wpa function, it exists only
		/// with all fifteen inputs, so a caller passing fewer inputs must use a count-based
		/// overload and read the outputs from the returned array.
		/// </summary>
		public MWArray ml_efficientfrontier(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk, MWArray correlation, MWArray wCurrent, 
                                MWArray wBench1, MWArray wBench2, MWArray TC, 
                                MWArray aversion, MWArray te_aversion1, MWArray te_aversion2, 
                                MWArray constraints, MWArray nonlincons, MWArray lb, 
                                MWArray ub)
		{
			// No output count is passed here, and the call's result is returned as one MWArray
			// rather than an array.
			return mcr.EvaluateFunction("ml_efficientfrontier", NumPortfolios, exp_mean, 
                                risk, correlation, wCurrent, wBench1, wBench2, TC, 
                                aversion, te_aversion1, te_aversion2, constraints, nonlincons, 
                                lb, ub);
		}

		/// <summary>
		/// ml_efficientfrontierwpa has no output-count or ref-array forms; every overload returns
		/// one MWArray. This overload passes no inputs.
		/// </summary>
		public MWArray ml_efficientfrontierwpa()
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa");
		}

		/// <summary>
		/// Inputs one through eight follow the same order as in ml_efficientfrontier:
		/// NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC.
		/// </summary>
		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios);
		}

		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean);
		}

		/// <summary>
		/// Three inputs are passed, ending with risk.
		/// </summary>
		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, 
                                risk);
		}

		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk, MWArray correlation)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, 
                                risk, correlation);
		}

		/// <summary>
		/// Five inputs are passed, ending with wCurrent, matching the first five slots of
		/// ml_efficientfrontier.
		/// </summary>
		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk, MWArray correlation, MWArray wCurrent)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, 
                                risk, correlation, wCurrent);
		}

		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk, MWArray correlation, MWArray wCurrent, 
                                MWArray wBench1)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, 
                                risk, correlation, wCurrent, wBench1);
		}

		/// <summary>
		/// Seven inputs are passed, ending with wBench2.
		/// </summary>
		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk, MWArray correlation, MWArray wCurrent, 
                                MWArray wBench1, MWArray wBench2)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, 
                                risk, correlation, wCurrent, wBench1, wBench2);
		}

		/// <summary>
		/// Eight inputs end with TC, the last position shared with ml_efficientfrontier.
		/// </summary>
		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk, MWArray correlation, MWArray wCurrent, 
                                MWArray wBench1, MWArray wBench2, MWArray TC)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, 
                                risk, correlation, wCurrent, wBench1, wBench2, TC);
		}

		/// <summary>
		/// optimizationType takes the ninth slot, which in ml_efficientfrontier holds aversion.
		/// </summary>
		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk, MWArray correlation, MWArray wCurrent, 
                                MWArray wBench1, MWArray wBench2, MWArray TC, 
                                MWArray optimizationType)
		{
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, 
                                risk, correlation, wCurrent, wBench1, wBench2, TC, 
                                optimizationType);
		}

		/// <summary>
		/// The longest wpa overload, with ten inputs ending with constraints. No overload passes
		/// aversion, te_aversion1, te_aversion2, nonlincons, lb or ub to this function.
		/// </summary>
		public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, 
                                MWArray risk, MWArray correlation, MWArray wCurrent, 
                                MWArray wBench1, MWArray wBench2, MWArray TC, 
                                MWArray optimizationType, MWArray constraints)
		{
			// constraints is passed in the tenth position, after optimizationType.
			return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, 
                                risk, correlation, wCurrent, wBench1, wBench2, TC, 
                                optimizationType, constraints);
		}


        #endregion Methods
    }
}
#endregion Class "Calculator" (MATLAB WRAPPER)
