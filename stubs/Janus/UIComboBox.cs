// Stands in for the Janus Windows Forms control suite (Janus.Windows.EditControls.UIComboBox): the combo
// box, a Windows Forms ComboBox whose items come from its DataSource or Items. The selected item is
// reported as a UIComboBoxItem (its shown text and its value); visual style members only keep their values.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public class UIComboBox : ComboBox
	{
		public UIComboBox()
		{
			SelectedIndexChanged += (s, e) => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Raised when the selected item changes, by the user or by code.</summary>
		public event EventHandler SelectedItemChanged;

		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
		public Janus.Windows.Common.VisualStyleManager VisualStyleManager { get; set; }

		public ComboStyle ComboStyle
		{
			get => DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.Combo;
			set => DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
		}

		/// <summary>The selected entry as an item: the text shown for it and its value.</summary>
		public new UIComboBoxItem SelectedItem
		{
			get
			{
				object item = base.SelectedItem;
				if (item == null)
					return null;
				if (item is UIComboBoxItem own)
					return own;
				return new UIComboBoxItem(string.IsNullOrEmpty(ValueMember) ? item : SelectedValue, GetItemText(item));
			}
			set
			{
				if (value == null)
					SelectedIndex = -1;
				else if (Items.Contains(value))
					base.SelectedItem = value;
				else
					SelectedIndex = Items.Cast<object>().ToList().FindIndex(i => GetItemText(i) == value.Text);
			}
		}
	}
}
