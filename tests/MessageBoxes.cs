using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Answers the message boxes that a window opens on this thread while an action runs: a timer
	/// on the thread closes each box shown with the answer given.
	/// </summary>
	static class MessageBoxes
	{
		/// <summary>Runs action, answering every message box it opens; returns the boxes' captions.</summary>
		public static List<string> Answering(DialogResult answer, Action action)
		{
			return Answering(answer, action, box => box.Text);
		}

		/// <summary>Runs action, answering every message box it opens; returns the boxes' messages.</summary>
		public static List<string> AnsweringMessages(DialogResult answer, Action action)
		{
			return Answering(answer, action, box => (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
		}

		private static List<string> Answering(DialogResult answer, Action action, Func<Form, string> read)
		{
			List<string> shown = new List<string>();
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
					{
						if (form.GetType().Name == "MessageBoxForm" && form.Visible && !form.InvokeRequired)
						{
							shown.Add(read(form));
							form.DialogResult = answer;
						}
					}
				};
				timer.Start();
				action();
				timer.Stop();
			}
			return shown;
		}
	}
}
