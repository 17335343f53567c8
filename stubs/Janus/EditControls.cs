// Stands in for the Janus Windows Forms control suite (Janus.Windows.EditControls): edit controls built
// on the nearest Windows Forms controls. Visual style, frame and focus-rectangle members only keep their values.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public enum ComboStyle { Combo, DropDownList }

	public enum FrameStyle { Default, None, Top, Frame }

	public class UIProgressBar : ProgressBar
	{
		public Color FlatBorderColor { get; set; }
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}

	public class UIButton : Button
	{
		public Icon Icon { get => m_icon; set { m_icon = value; Image = value?.ToBitmap(); } }
		private Icon m_icon;
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
		public bool HighlightActiveButton { get; set; }
		public bool ShowFocusRectangle { get; set; }
		public string Key { get; set; }
		public string KeyTip { get; set; }
		public Shortcut Shortcut { get; set; }
		public Janus.Windows.Common.VisualStyleManager VisualStyleManager { get; set; }
	}

	public class UICheckBox : CheckBox
	{
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
		public bool ShowFocusRectangle { get; set; }
	}

	/// <summary>A group box; with no frame it is a plain container.</summary>
	public class UIGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { SuspendLayout(); }
		public void EndInit() { ResumeLayout(true); }
		private FrameStyle m_frameStyle;
		public FrameStyle FrameStyle { get => m_frameStyle; set { m_frameStyle = value; Invalidate(); } }
		public Janus.Windows.UI.Dock.PanelVisualStyle VisualStyle { get; set; }
		public Janus.Windows.Common.VisualStyleManager VisualStyleManager { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_frameStyle == FrameStyle.None)
				e.Graphics.Clear(BackColor);
			else
				base.OnPaint(e);
		}
	}

	/// <summary>An item of a UIComboBox: its text, and the value it stands for.</summary>
	public class UIComboBoxItem
	{
		public UIComboBoxItem() { }
		public UIComboBoxItem(string text) { Text = text; Value = text; }
		public UIComboBoxItem(object value, string text) { Value = value; Text = text; }
		public string Text { get; set; }
		public object Value { get; set; }
		public override string ToString() => Text;
	}
}
