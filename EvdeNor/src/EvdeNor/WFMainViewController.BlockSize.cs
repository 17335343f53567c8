using System.Windows.Forms;
using BelteTroTypes;
using WPA30Messaging;

namespace EvdeNor
{
    public partial class WFMainViewController
    {
        /// <summary>
        /// The block size label names the simulation it applies to: "Block Size" followed by the
        /// simulation type's display string.
        /// </summary>
        private void GetSimulationTypeForBlockSizeCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful && control is Control)
            {
                (control as Control).Text = "Block Size (" + Utility.SimulationTypeToString((TSimulationType)m.EnumIntValue) + ")";
            }
        }

        /// <summary>
        /// The block size description gives the unit a block is counted in: the periods of the horizon
        /// tenor.
        /// </summary>
        private void GetActiveFrequencyForBlockSizeLabelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful && control is Control)
            {
                (control as Control).Text = "Number of " + ((TFrequency)m.EnumIntValue).ToString().ToLowerInvariant() + " periods per block";
            }
        }
    }
}
