using WPA30Messaging;
using BelteTroTypes;
using BelteTro;

namespace BelteTro
{
    /// <summary>
    /// Return Estimate holds a single estimated return value.
    /// </summary>
    public class ReturnEstimate : DoubleData
    {
        /// <summary>
        /// Adds nothing to DoubleData. It exists so a single return estimate has its own type.
        /// </summary>
        public ReturnEstimate()
            : base()
        {
        }
    }
}
