using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Answers the message boxes that a window opens on this thread while an action runs, as
	/// TimeSeriesUTTests does: a timer on the thread closes each box shown with the answer given.
	/// </summary>
	static class MessageBoxes
	{
		/// <summary>Runs action, answering every message box it opens; returns the boxes' captions.</summary>
		public static List<string> Answering(DialogResult answer, Action action)
		{
			List<string> captions = new List<string>();
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
					{
						if (form.GetType().Name == "MessageBoxForm" && form.Visible && !form.InvokeRequired)
						{
							captions.Add(form.Text);
							form.DialogResult = answer;
						}
					}
				};
				timer.Start();
				action();
				timer.Stop();
			}
			return captions;
		}
	}
}
