using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElbeDex;
using Xunit;
using static WPA30Session.UserPreferences;

namespace Tests
{
	/// <summary>
	/// The ribbon's Save PostSharp Log in ElbeDex's main window, behind the licence check: the program
	/// log, as the main window opened it, saved to the file chosen in its save dialog.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class PostSharpLogTests
	{
		[Fact]
		public void SavedPostSharpLogHoldsTheProgramsLogEntries()
		{
			string saved = ProgramDomain.Run((PostSharpLogRunner r) => r.SaveLog());
			Assert.StartsWith("<document>", saved);
			Assert.EndsWith("</document>", saved);
			// The main window's handlers trace their entry, the save's own among them.
			Assert.Contains("Entering: FormMain.OnSavePostSharpLogButtonClick", saved);
		}

		[Fact]
		public void SavingOverAnExistingFileReplacesIt()
		{
			string saved = ProgramDomain.Run((PostSharpLogRunner r) => r.SaveLog(true));
			Assert.StartsWith("<document>", saved);
		}
	}

	public class PostSharpLogRunner : MarshalByRefObject
	{
		/// <summary>Clicks Save PostSharp Log and answers its save dialog with a file (one already there if existing); returns the file's text.</summary>
		public string SaveLog(bool existing = false) => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("PostSharpLogTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				formMain.Session.Preferences.SetSystemPreference(TSystemPreferences.PostSharpLogsLocation, folder + Path.DirectorySeparatorChar);
				string file = Path.Combine(folder, "saved.log");
				((SaveFileDialog)ElbeDexRunner.Field(formMain, "m_saveFileDialog_SavePostSharpFile")).FileName = file;
				if (existing)
					File.WriteAllText(file, "an earlier log");
				// The save dialog, showing the file name it was given, is answered with its Save button.
				using (Timer timer = new Timer { Interval = 100 })
				{
					timer.Tick += (s, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" && f.Visible).ToArray())
							form.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
					};
					timer.Start();
					// (Its question whether to replace an existing file is answered Yes.)
					MessageBoxes.Answering(DialogResult.Yes, ((Janus.Windows.Ribbon.CommandBase)ElbeDexRunner.Field(formMain, "m_button_SavePostSharpLog")).PerformClick);
					timer.Stop();
				}
				return File.ReadAllText(file).Trim();
			}
		}));
	}
}
