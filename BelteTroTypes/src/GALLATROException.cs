using System;

namespace BelteTroTypes
{
    /// <summary>
    /// Raised when a case file does not hold what the model needs.
    /// </summary>
    [Serializable]
    public class GALLATROException : Exception
    {
        public GALLATROException(string message) : base(message) { }
    }
}
