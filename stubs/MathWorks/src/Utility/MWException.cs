// Stand-in for MathWorks.MATLAB.NET.Utility.MWException of the MATLAB runtime (MWArray.dll): the error
// a MATLAB function call raises.
using System;

namespace MathWorks.MATLAB.NET.Utility
{
    public class MWException : Exception
    {
        public MWException(string message)
            : base(message)
        {
        }
    }
}
