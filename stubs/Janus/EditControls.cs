// Stands in for the Janus Windows Forms control suite (Janus.Windows.EditControls): edit controls built
// on the nearest Windows Forms controls. Visual style and border members only keep their values.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public class UIProgressBar : ProgressBar
	{
		public Color FlatBorderColor { get; set; }
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}
}
