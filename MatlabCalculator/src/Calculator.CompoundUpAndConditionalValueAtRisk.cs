/*
 * Forwards .NET calls to compiled MATLAB functions by name through mcr.EvaluateFunction, passing
 * each MWArray argument in declared order and returning what comes back. Each function name has up
 * to three kinds of overload: those returning a single MWArray, those taking numArgsOut first and
 * returning an MWArray array, and one that fills a caller-supplied array by reference. Shorter
 * overloads drop trailing arguments, so the MATLAB function receives fewer inputs; no defaults are
 * filled in on this side. The methods keep no state of their own. They all share the mcr field,
 * which must be non-null or every call throws NullReferenceException.
 */
namespace MatlabCalculator
{
    using System;
    using MathWorks.MATLAB.NET.Arrays;
    using MathWorks.MATLAB.NET.Utility;

    public partial class Calculator : System.IDisposable
    {
        /// <summary>
        /// Among the ml_componentvalueatrisk overloads, this is the only one returning a single
        /// MWArray, and it needs all eight inputs. Callers wanting fewer inputs must use the
        /// numArgsOut forms below. Weights sits fifth here, ahead of Horizon and VaRLevel, whereas
        /// the conditional functions further down take Weights after VaRLevel.
        /// </summary>
        public MWArray ml_componentvalueatrisk(MWArray PortfolioValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Correlation, MWArray Weights, MWArray Horizon, MWArray VaRLevel, MWArray is_normal)
        {
            // Arguments are passed by position. Swapping two MWArrays of the same shape still
            // compiles and runs, but the MATLAB function then receives the wrong quantity in that
            // slot.
            return mcr.EvaluateFunction("ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon, VaRLevel, is_normal);
        }

        /// <summary>
        /// numArgsOut sets how many outputs are requested. For example, numArgsOut = 2 yields a
        /// two-element array.
        /// </summary>
        public MWArray[] ml_componentvalueatrisk(int numArgsOut)
        {
            // The empty array sends zero inputs, so the result depends entirely on how the MATLAB
            // function handles being called with no arguments.
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", new MWArray[]{});

        }

        /// <summary>
        /// Each numArgsOut overload from here on adds one more trailing input. With PortfolioValue
        /// alone, the function receives exactly one input.
        /// </summary>
        public MWArray[] ml_componentvalueatrisk(int numArgsOut, MWArray PortfolioValue)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", PortfolioValue);

        }

        public MWArray[] ml_componentvalueatrisk(int numArgsOut, MWArray PortfolioValue, MWArray PeriodicReturns)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", PortfolioValue, PeriodicReturns);

        }

        public MWArray[] ml_componentvalueatrisk(int numArgsOut, MWArray PortfolioValue, MWArray PeriodicReturns, MWArray PeriodicRisks)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, PeriodicRisks);

        }

        public MWArray[] ml_componentvalueatrisk(int numArgsOut, MWArray PortfolioValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Correlation)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, PeriodicRisks, Correlation);

        }

        public MWArray[] ml_componentvalueatrisk(int numArgsOut, MWArray PortfolioValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Correlation, MWArray Weights)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, PeriodicRisks, Correlation, Weights);

        }

        public MWArray[] ml_componentvalueatrisk(int numArgsOut, MWArray PortfolioValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Correlation, MWArray Weights, MWArray 
Horizon)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon);

        }

        public MWArray[] ml_componentvalueatrisk(int numArgsOut, MWArray PortfolioValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Correlation, MWArray Weights, MWArray 
Horizon, MWArray VaRLevel)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon, VaRLevel);

        }

        public MWArray[] ml_componentvalueatrisk(int numArgsOut, MWArray PortfolioValue, MWArray PeriodicReturns, MWArray PeriodicRisks, MWArray Correlation, MWArray Weights, MWArray 
Horizon, MWArray VaRLevel, MWArray is_normal)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_componentvalueatrisk", PortfolioValue, PeriodicReturns, PeriodicRisks, Correlation, Weights, Horizon, VaRLevel, is_normal);

        }

        /// <summary>
        /// argsIn supplies the inputs as an array of any length, and argsOut receives the outputs
        /// by reference. This lets a caller build the argument list at run time instead of choosing
        /// a typed overload.
        /// </summary>
        public void ml_componentvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // This EvaluateFunction form takes the function name before numArgsOut, the reverse of
            // the array-returning calls above. Keep that order when editing.
            mcr.EvaluateFunction("ml_componentvalueatrisk", numArgsOut, ref argsOut, argsIn);

        }

        /// <summary>
        /// ml_compoundUP has single-output overloads for zero to three inputs, always in the fixed
        /// order returns, frequency, datatype.
        /// </summary>
        public MWArray ml_compoundUP()
        {
            return mcr.EvaluateFunction("ml_compoundUP", new MWArray[]{});
        }

        /// <summary>
        /// With only returns given, frequency and datatype are not sent at all, so how they are
        /// treated is left to the MATLAB function.
        /// </summary>
        public MWArray ml_compoundUP(MWArray returns)
        {
            return mcr.EvaluateFunction("ml_compoundUP", returns);
        }

        public MWArray ml_compoundUP(MWArray returns, MWArray frequency)
        {
            return mcr.EvaluateFunction("ml_compoundUP", returns, frequency);
        }

        public MWArray ml_compoundUP(MWArray returns, MWArray frequency, MWArray datatype)
        {
            return mcr.EvaluateFunction("ml_compoundUP", returns, frequency, datatype);
        }

        /// <summary>
        /// These numArgsOut overloads mirror the single-output ones above with the same input
        /// order. They differ only in returning an array of numArgsOut results.
        /// </summary>
        public MWArray[] ml_compoundUP(int numArgsOut)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_compoundUP", new MWArray[]{});

        }

        public MWArray[] ml_compoundUP(int numArgsOut, MWArray returns)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_compoundUP", returns);

        }

        public MWArray[] ml_compoundUP(int numArgsOut, MWArray returns, MWArray frequency)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_compoundUP", returns, frequency);

        }

        public MWArray[] ml_compoundUP(int numArgsOut, MWArray returns, MWArray frequency, MWArray datatype)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_compoundUP", returns, frequency, datatype);

        }

        /// <summary>
        /// This is the same run-time argument form as for ml_componentvalueatrisk, with the name
        /// passed before the count.
        /// </summary>
        public void ml_compoundUP(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            mcr.EvaluateFunction("ml_compoundUP", numArgsOut, ref argsOut, argsIn);

        }

        /// <summary>
        /// Inputs for this function run in the order DollarValue, PeriodicReturn, PeriodicRisk,
        /// Horizon, VaRLevel, Weights, is_portfoliolevel. Overloads cover every prefix of that
        /// list, starting from none.
        /// </summary>
        public MWArray ml_conditionalcontinuousvalueatrisk()
        {
            return mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", new MWArray[]{});
        }

        public MWArray ml_conditionalcontinuousvalueatrisk(MWArray DollarValue)
        {
            return mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", DollarValue);
        }

        public MWArray ml_conditionalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn)
        {
            return mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn);
        }

        public MWArray ml_conditionalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk)
        {
            return mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk);
        }

        public MWArray ml_conditionalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
        {
            return mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon);
        }

        public MWArray ml_conditionalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
        {
            return mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);
        }

        /// <summary>
        /// Because positions are fixed, a caller who wants to pass Weights must also pass all five
        /// inputs before it, including VaRLevel.
        /// </summary>
        public MWArray ml_conditionalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights)
        {
            return mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights);
        }

        /// <summary>
        /// This is the full seven-input single-output form, with is_portfoliolevel in the last
        /// position.
        /// </summary>
        public MWArray ml_conditionalcontinuousvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, MWArray Weights, 
MWArray is_portfoliolevel)
        {
            return mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights, is_portfoliolevel);
        }

        /// <summary>
        /// These array-returning overloads accept zero to seven inputs in the same order as the
        /// single-output ones above.
        /// </summary>
        public MWArray[] ml_conditionalcontinuousvalueatrisk(int numArgsOut)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_conditionalcontinuousvalueatrisk", new MWArray[]{});

        }

        public MWArray[] ml_conditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_conditionalcontinuousvalueatrisk", DollarValue);

        }

        public MWArray[] ml_conditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn);

        }

        public MWArray[] ml_conditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk);

        }

        public MWArray[] ml_conditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon);

        }

        public MWArray[] ml_conditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);

        }

        public MWArray[] ml_conditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, 
MWArray Weights)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights);

        }

        /// <summary>
        /// With numArgsOut = 3 and all seven inputs, the returned array holds three entries, one
        /// per requested output.
        /// </summary>
        public MWArray[] ml_conditionalcontinuousvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel, 
MWArray Weights, MWArray is_portfoliolevel)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_conditionalcontinuousvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel, Weights, 
is_portfoliolevel);

        }

        /// <summary>
        /// argsIn may hold any number of inputs. Its elements map by index onto the same order the
        /// typed overloads use, so argsIn[5] is treated as Weights.
        /// </summary>
        public void ml_conditionalcontinuousvalueatrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            mcr.EvaluateFunction("ml_conditionalcontinuousvalueatrisk", numArgsOut, ref argsOut, argsIn);

        }

        /// <summary>
        /// ml_conditionalvalueatrisk uses the same leading input order as
        /// ml_conditionalcontinuousvalueatrisk: DollarValue, PeriodicReturn, PeriodicRisk, Horizon,
        /// VaRLevel. Each of its overloads here returns one MWArray.
        /// </summary>
        public MWArray ml_conditionalvalueatrisk()
        {
            return mcr.EvaluateFunction("ml_conditionalvalueatrisk", new MWArray[]{});
        }

        public MWArray ml_conditionalvalueatrisk(MWArray DollarValue)
        {
            return mcr.EvaluateFunction("ml_conditionalvalueatrisk", DollarValue);
        }

        public MWArray ml_conditionalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn)
        {
            return mcr.EvaluateFunction("ml_conditionalvalueatrisk", DollarValue, PeriodicReturn);
        }

        public MWArray ml_conditionalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk)
        {
            return mcr.EvaluateFunction("ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk);
        }

        public MWArray ml_conditionalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon)
        {
            return mcr.EvaluateFunction("ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon);
        }

        /// <summary>
        /// This overload passes five inputs, up to and including VaRLevel, and hands back the
        /// single MWArray that EvaluateFunction returns.
        /// </summary>
        public MWArray ml_conditionalvalueatrisk(MWArray DollarValue, MWArray PeriodicReturn, MWArray PeriodicRisk, MWArray Horizon, MWArray VaRLevel)
        {
            return mcr.EvaluateFunction("ml_conditionalvalueatrisk", DollarValue, PeriodicReturn, PeriodicRisk, Horizon, VaRLevel);
        }

    }
}
