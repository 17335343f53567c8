// Stands in for the Janus Windows Forms control suite (Janus.Windows.CalendarCombo): the calendar combo,
// a DateTimePicker whose Value is the chosen date. Its style members only keep their values.
using System;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005, VS2010 }

	public class DropDownCalendar
	{
		public VisualStyle VisualStyle { get; set; }
		public DateTime FirstMonth { get; set; }
	}

	public class CalendarCombo : DateTimePicker
	{
		public CalendarCombo()
		{
			Format = DateTimePickerFormat.Short;
			DropDownCalendar = new DropDownCalendar();
		}

		public DropDownCalendar DropDownCalendar { get; }

		/// <summary>Days the up and down keys move the date by.</summary>
		public int DayIncrement { get; set; } = 1;

		/// <summary>Whether the combo may hold no date (IsNullDate); the null button's text only keeps its value.</summary>
		public bool Nullable { get => ShowCheckBox; set => ShowCheckBox = value; }
		public string NullButtonText { get; set; }
		public Janus.Windows.Common.VisualStyleManager VisualStyleManager { get; set; }

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (DayIncrement != 1 && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
			{
				DateTime next = Value.AddDays(e.KeyCode == Keys.Up ? DayIncrement : -DayIncrement);
				if (next >= MinDate && next <= MaxDate)
					Value = next;
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		public VisualStyle VisualStyle { get; set; }

		/// <summary>Whether the combo shows no date: the picker's check box is cleared and the text is blank.</summary>
		public bool IsNullDate
		{
			get { return ShowCheckBox && !Checked; }
			set
			{
				ShowCheckBox = true;
				Checked = !value;
				CustomFormat = value ? " " : null;
				Format = value ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
			}
		}
	}
}
