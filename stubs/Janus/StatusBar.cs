// Stands in for the Janus Windows Forms control suite (Janus.Windows.UI.StatusBar): the status bar is a
// StatusStrip whose panels are its labels.
using System.Windows.Forms;

namespace Janus.Windows.UI.StatusBar
{
	public class UIStatusBar : StatusStrip
	{
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}
}
