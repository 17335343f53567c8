/*
 * Declares delegate types on FormMain: one takes a Message, the other a changed time-series file
 * path.
 */
using System.Windows.Forms;
using BelteTroTypes;
using WPA30Messaging;
using WPA30ReportInterpreter;
using WPA30Session;
using log4net;
using WPA30Licensing;
using EvdeNor;

namespace ElbeDex
{
    public partial class FormMain : Form
    {
        delegate void MessageDelegate( Message message );
        delegate void TimeSeriesFileChangedCallback(string path);
    }
}
