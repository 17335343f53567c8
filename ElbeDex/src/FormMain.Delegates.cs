using System.Linq;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraLayout.Utils;
using Janus.Windows.ButtonBar;
using Janus.Windows.Common;
using Janus.Windows.Ribbon;
using Futureware.MantisConnect;
using BelteTroTypes;
using WPA30MatlabCalculator;
using WPA30Messaging;
using SoldaNor;
using WPA30FormStatus;
using EvdeNor;

namespace ElbeDex
{
    /// <summary>
    /// The highest-level form of the application.  Aspect of the form are
    /// updated by messages received from objects that are listening to
    /// the application's message queue.
    /// </summary>
    public partial class FormMain : Form
    {
        // We may come across messages from the Model that indicate
        // that we need to update a ScenarioLabel, where the Model is
        // the thread on which the message was generated.  Because of
        // reference to GUI components like MessageLog, we need to make
        // sure that this happens from the main (GUI) thread.  To do
        // this we define a delegate enabling us to "delagate" responsibility
        // for the updating of the ScenarioLabel in to the main thread.
        private delegate void MessageDelegate(WPA30Messaging.Message message);

        // By the same argument as above we may come across messages from a
        // thread in which we learn of a change (created/removed/renamed)
        // to a scenario time series file.  We therefore need a delegate
        // enabling us to delgate responsibility for the GUI updating of
        // such "time series file events" to the main thread.
        private delegate void TimeSeriesFileChangedCallback(string path);
    }
}
