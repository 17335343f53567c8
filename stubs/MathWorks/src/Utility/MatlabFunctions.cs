// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): the table of the compiled
// component's functions that this runtime computes in plain C#, by name.
using System;
using System.Collections.Generic;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    /// <summary>A compiled function: from its inputs, at least the requested number of outputs.</summary>
    internal delegate MWArray[] MatlabFunction(int numArgsOut, MWArray[] argsIn);

    internal static partial class MatlabFunctions
    {
        private static readonly Dictionary<string, MatlabFunction> s_Functions = new Dictionary<string, MatlabFunction>();

        static MatlabFunctions()
        {
            RegisterReturnsAndRisk();
            RegisterPortfolio();
            RegisterOptimization();
            RegisterYahooFetch();
            RegisterExposureToLoss();
            RegisterHigherMoments();
            RegisterFactorAnalysis();
            RegisterSimulation();
            RegisterWealth();
            RegisterPerformance();
            RegisterFullScale();
        }

        internal static MatlabFunction Find(string name)
        {
            MatlabFunction function;
            return s_Functions.TryGetValue(name, out function) ? function : null;
        }

        private static void Register(string name, MatlabFunction function)
        {
            s_Functions[name] = function;
        }

        static partial void RegisterReturnsAndRisk();
        static partial void RegisterPortfolio();
        static partial void RegisterOptimization();
        static partial void RegisterYahooFetch();
        static partial void RegisterExposureToLoss();
        static partial void RegisterHigherMoments();
        static partial void RegisterFactorAnalysis();
        static partial void RegisterSimulation();
        static partial void RegisterWealth();
        static partial void RegisterPerformance();
        static partial void RegisterFullScale();
    }
}
