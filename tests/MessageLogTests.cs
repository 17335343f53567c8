using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElbeDex;
using ElbeDex.GUIUtilities;
using Xunit;
using static WPA30Session.UserPreferences;

namespace Tests
{
	/// <summary>
	/// The message log from ElbeDex's main window, behind the licence check: the ribbon's Show Message
	/// Log, the log window's list and split grids after the pages have sent their requests, its
	/// Clear, and Clear Message Logs on the Options page after its question.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class MessageLogTests
	{
		[Fact]
		public void MessageLogListsTheMessagesSentAndClearEmptiesIt()
		{
			string[] seen = ProgramDomain.Run((MessageLogRunner r) => r.ShowRefreshAndClear());
			// Shown: the list panel; then the list's rows: the requests of the Return page's scenario
			// variables and their answers, the split grids holding each direction's rows.
			Assert.Equal(new[] { "list shown", "ScenarioVariable requested and answered", "split grids match", "cleared: 0", "ALERT_TYPE_POPUP_CLEAR", "log folder deleted" }, seen);
		}
	}

	public class MessageLogRunner : MarshalByRefObject
	{
		private static int Rows(DevExpress.XtraGrid.Views.Grid.GridView view, string direction)
		{
			return Enumerable.Range(0, view.RowCount).Count(i => direction == null || (string)view.GetDataRow(i)["Direction"] == direction);
		}

		public string[] ShowRefreshAndClear() => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("MessageLogTests", folder =>
		{
			var seen = new System.Collections.Generic.List<string>();
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				string logs = Path.Combine(folder, "Log Files") + Path.DirectorySeparatorChar;
				formMain.Session.Preferences.SetSystemPreference(TSystemPreferences.LogsLocation, logs);
				ProgramInput.LoadAndSelect(formMain, TimeSeriesFile.Write(folder, "A", "B"), "A", "B");

				((Janus.Windows.Ribbon.CommandBase)ElbeDexRunner.Field(formMain, "m_button_ShowMessageLog")).PerformClick();
				FormMessageLog log = Application.OpenForms.OfType<FormMessageLog>().Single();
				Application.DoEvents();
				if (((Control)ElbeDexRunner.Field(log, "m_panel_MessageList")).Visible && ((Control)ElbeDexRunner.Field(log, "m_grid_Messages")).Visible)
					seen.Add("list shown");

				// The Return page asks for its scenario variables; the log's Refresh shows them.
				ElbeDexRunner.OpenNavigationPage(formMain, "Return");
				var all = (DevExpress.XtraGrid.Views.Grid.GridView)ElbeDexRunner.Field(log, "m_gridView_Messages");
				Func<string, bool> listed = direction => Enumerable.Range(0, all.RowCount).Select(i => all.GetDataRow(i)).Any(r => (string)r["Subject"] == "ScenarioVariable" && (string)r["Direction"] == direction);
				// The log's own thread writes the messages; Refresh until they are there.
				for (int tries = 0; tries < 50 && !(listed("O") && listed("I")); tries++)
				{
					System.Threading.Thread.Sleep(100);
					((Button)ElbeDexRunner.Field(log, "m_button_Refresh")).PerformClick();
				}
				if (listed("O") && listed("I"))
					seen.Add("ScenarioVariable requested and answered");
				var incoming = (DevExpress.XtraGrid.Views.Grid.GridView)ElbeDexRunner.Field(log, "m_gridView_IncomingMessages");
				var outgoing = (DevExpress.XtraGrid.Views.Grid.GridView)ElbeDexRunner.Field(log, "m_gridView_OutgoingMessages");
				if (incoming.RowCount == Rows(all, "I") && outgoing.RowCount == Rows(all, "O") && incoming.RowCount > 0 && outgoing.RowCount > 0)
					seen.Add("split grids match");
				else
					seen.Add("split grids: " + incoming.RowCount + "/" + Rows(all, "I") + " " + outgoing.RowCount + "/" + Rows(all, "O"));

				((Button)ElbeDexRunner.Field(log, "m_button_Clear")).PerformClick();
				seen.Add("cleared: " + all.RowCount);
				log.Close();

				// Options page: Clear Message Logs asks first, and on Yes deletes the log folder.
				MessageBoxes.Answering(DialogResult.Yes, () => ((Button)ElbeDexRunner.Field(formMain, "m_button_ClearMessageLogs")).PerformClick());
				ErrorHandlerDataSet alerts = ((ErrorHandler)formMain.Session.AlertHandler.Target).m_ErrorHandlerDataSet;
				seen.AddRange(alerts.Messages.Rows.Cast<ErrorHandlerDataSet.MessagesRow>().Select(r => r.ShortName));
				if (!Directory.Exists(logs))
					seen.Add("log folder deleted");
				return seen.ToArray();
			}
		}));
	}
}
