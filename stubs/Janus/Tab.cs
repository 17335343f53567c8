// Stands in for the Janus Windows Forms control suite (Janus.Windows.UI.Tab, Janus.Windows.FormattedTextBox):
// the tab control switches its pages as a Windows Forms TabControl does; the formatted text box is a RichTextBox.
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
	public class UITab : TabControl
	{
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}

	public class UITabPage : TabPage
	{
		public UITabPage() { }
		public UITabPage(string text) : base(text) { }
		public string Key { get; set; }
	}
}

namespace Janus.Windows.FormattedTextBox
{
	public class FormattedTextBox : RichTextBox
	{
	}
}
