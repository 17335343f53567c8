// Stands in for the Janus Windows Forms control suite (Janus.Windows.Ribbon): the ribbon's commands as the
// view controllers use them. A command keeps its text, checked state and tag, and raises Click when
// performed; a combo-box command holds a UIComboBox; a label command shows its text.
using System;
using System.ComponentModel;
using System.Drawing;
using Janus.Windows.EditControls;

namespace Janus.Windows.Ribbon
{
	public enum CommandSizeStyle { Default, Small, Large }

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(CommandBase command) { Command = command; }
		public CommandBase Command { get; private set; }
	}

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class CommandBase : Component
	{
		private bool m_Checked;

		public string Key { get; set; }
		public string Name { get; set; }
		public string Text { get; set; }
		public object Tag { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public Icon Icon { get; set; }
		public Image Image { get; set; }
		public CommandSizeStyle SizeStyle { get; set; }

		public bool Checked
		{
			get { return m_Checked; }
			set
			{
				if (m_Checked == value) return;
				m_Checked = value;
				CheckedChanged?.Invoke(this, new CommandEventArgs(this));
			}
		}

		public event CommandEventHandler Click;
		public event CommandEventHandler CheckedChanged;

		/// <summary>Performs the command as a click on it does.</summary>
		public void PerformClick()
		{
			if (Enabled) Click?.Invoke(this, new CommandEventArgs(this));
		}
	}

	public class ButtonCommand : CommandBase { }

	public class LabelCommand : CommandBase { }

	public class ComboBoxCommand : CommandBase
	{
		public UIComboBox ComboBox { get; } = new UIComboBox();
	}
}
