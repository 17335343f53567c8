// Stand-in for MathWorks.MATLAB.NET.Utility.MWMCR, the MATLAB Compiler Runtime instance of a compiled
// component (MWArray.dll). It loads without a MATLAB installation, and EvaluateFunction computes in
// plain C# the functions listed in MatlabFunctions; any other function name throws MWException naming it.
using System;
using System.IO;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    public class MWMCR : IDisposable
    {
        private readonly string m_ComponentFolder;

        /// <summary>The runtime of this stand-in needs no set-up, so it is always ready.</summary>
        public static bool MCRAppInitialized
        {
            get { return true; }
        }

        public MWMCR(string componentId, string componentPath, Stream embeddedCtfStream, bool isLibrary)
        {
            m_ComponentFolder = componentPath;
        }

        /// <summary>Calls a function for its first output.</summary>
        public MWArray EvaluateFunction(string functionName, params MWArray[] argsIn)
        {
            return EvaluateFunction(1, functionName, argsIn)[0];
        }

        /// <summary>Calls a function for numArgsOut outputs.</summary>
        public MWArray[] EvaluateFunction(int numArgsOut, string functionName, params MWArray[] argsIn)
        {
            MatlabFunction function = MatlabFunctions.Find(functionName);
            if (function == null)
                throw new MWException("The function " + functionName + " is not available in this runtime");
            MWArray[] outputs = function(Math.Max(numArgsOut, 1), argsIn ?? new MWArray[0]);
            if (outputs.Length < numArgsOut)
                throw new MWException("Too many output arguments requested from " + functionName + ": " + numArgsOut + ", it gives " + outputs.Length);
            MWArray[] result = new MWArray[numArgsOut];
            Array.Copy(outputs, result, numArgsOut);
            return result;
        }

        /// <summary>Calls a function for numArgsOut outputs, handed back through argsOut.</summary>
        public void EvaluateFunction(string functionName, int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            argsOut = EvaluateFunction(numArgsOut, functionName, argsIn);
        }

        public void Dispose()
        {
        }
    }
}
