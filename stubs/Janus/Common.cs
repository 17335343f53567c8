// Stands in for the Janus Windows Forms control suite (Janus.Windows.UI, Janus.Windows.Common):
// shared enums and the visual-style manager, whose members only keep their values.
using System.ComponentModel;

namespace Janus.Windows.UI
{
	public enum InheritableBoolean { Default, True, False }

	public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005, VS2010, Office, VS }
}

namespace Janus.Windows.Common
{
	public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005, VS2010, Office, VS }

	public class JanusColorScheme
	{
		public string Name { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public System.Drawing.Color HighlightTextColor { get; set; }
		public System.Drawing.Color OfficeCustomColor { get; set; }
	}

	/// <summary>Keeps a list of colour schemes; controls keep a reference to it.</summary>
	public class VisualStyleManager : Component
	{
		public VisualStyleManager() { }
		public VisualStyleManager(IContainer container) { container?.Add(this); }
		public System.Collections.Generic.List<JanusColorScheme> ColorSchemes { get; } = new System.Collections.Generic.List<JanusColorScheme>();
		public string DefaultColorScheme { get; set; }
	}
}
