using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ElbeDex;
using ElbeDex.GUIUtilities;
using TimeSeriesUpdateStandIn;
using Xunit;
using static WPA30Session.UserPreferences;

namespace Tests
{
	/// <summary>
	/// Update Time Series in ElbeDex's main window, behind the licence check: from the internet, from
	/// the time-series update stand-in the test starts at the address of the program's App.config; and
	/// from a file that is no update package. The program's time-series file is one in a folder of the
	/// test's (the preference that names it set there).
	/// </summary>
	[Collection("SessionUserFiles")]
	public class TimeSeriesUpdateTests
	{
		[Fact]
		public void UpdateFromTheInternetWritesTheServersSeriesIntoTheProgramsTimeSeriesFile()
		{
			string[] result = ProgramDomain.Run((TimeSeriesUpdateRunner r) => r.UpdateFromInternet());
			// The server's date and the package's series, as the form shows them and the file holds them.
			Assert.Equal(new[] { "2025-06-30", "3.00", "2025-06-30", "2025-06-30", "True" }, result);
		}

		[Fact]
		public void RefreshAfterAnUpdateListsTheServersSeriesWithTheirDatesOnSelectAssets()
		{
			string[] result = ProgramDomain.Run((TimeSeriesUpdateRunner r) => r.UpdateFromInternetAndRefresh());
			// The package's 60 months, 07/2020 to 06/2025, of each series.
			Assert.Equal(new[] { "Stand-in Bonds 2020-07-31 2025-06-30", "Stand-in Cash 2020-07-31 2025-06-30", "Stand-in Stocks 2020-07-31 2025-06-30" }, result);
		}

		[Fact]
		public void UpdateFromAFileThatIsNoPackageIsRefusedWithTheUpdateError()
		{
			Assert.Equal(new[] { "ALERT_TYPE_UPDATE_ERROR", "unchanged" }, ProgramDomain.Run((TimeSeriesUpdateRunner r) => r.UpdateFromFile()));
		}
	}

	public class TimeSeriesUpdateRunner : MarshalByRefObject
	{
		private static T InMainWindow<T>(Func<FormMain, string, T> work) => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("TimeSeriesUpdateTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				string file = Path.Combine(folder, "tsdocument.xml");
				formMain.Session.Preferences.SetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation, file);
				return work(formMain, file);
			}
		}));

		// The handler Options' Refresh button calls (the button is on a page not shown, so PerformClick would be ignored).
		private static readonly Action<FormMain, object, EventArgs> RefreshClick = (Action<FormMain, object, EventArgs>)Delegate.CreateDelegate(typeof(Action<FormMain, object, EventArgs>),
			typeof(FormMain).GetMethod("OnRefreshTimeSeriesButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));

		private static string Label(Form form, string name) => ((Control)ElbeDexRunner.Field(form, name)).Text;

		/// <summary>
		/// The ribbon's From Internet, then the form's Update button; returns the server's date the form
		/// shows, the format and date of the file in use it shows after the update, the file's date, and
		/// whether the file's series are the package's.
		/// </summary>
		public string[] UpdateFromInternet() => InMainWindow((formMain, file) =>
		{
			using (TimeSeriesUpdateServer server = new TimeSeriesUpdateServer(ConfigurationManager.AppSettings["TimeSeriesUpdateAddress"]))
			{
				string[] shown = Update(formMain, server);
				XElement written = XElement.Load(file);
				XElement served = XElement.Parse(server.Document);
				bool sameSeries = written.Elements().Count() == 3 && written.Elements().Zip(served.Elements(), XNode.DeepEquals).All(same => same);
				return shown.Concat(new[] { (string)written.Attribute("m_time_series_file_date"), sameSeries.ToString() }).ToArray();
			}
		});

		/// <summary>
		/// The update from the internet, then Options' Refresh (the question the changed file may raise
		/// declined: Refresh reloads); returns each series Select Assets lists with its start and end date.
		/// </summary>
		public string[] UpdateFromInternetAndRefresh() => InMainWindow((formMain, file) =>
		{
			using (TimeSeriesUpdateServer server = new TimeSeriesUpdateServer(ConfigurationManager.AppSettings["TimeSeriesUpdateAddress"]))
				MessageBoxes.Answering(DialogResult.No, () => { Update(formMain, server); RefreshClick(formMain, null, EventArgs.Empty); Application.DoEvents(); });
			var available = (DevExpress.XtraGrid.Views.Grid.GridView)ElbeDexRunner.Field(ElbeDexRunner.OpenNavigationPage(formMain, "Select Assets"), "m_gridView_AvailableTimeSeries");
			return Enumerable.Range(0, available.RowCount).Select(available.GetDataRow)
				.Select(row => string.Format("{0} {1:yyyy-MM-dd} {2:yyyy-MM-dd}", row["SeriesName"], row["StartDate"], row["EndDate"])).OrderBy(s => s).ToArray();
		});

		/// <summary>The server started, the ribbon's From Internet, then the form's Update button; returns
		/// the server's date, and the format and date of the file in use, that the form shows.</summary>
		private static string[] Update(FormMain formMain, TimeSeriesUpdateServer server)
		{
			server.Start();
			((Janus.Windows.Ribbon.CommandBase)ElbeDexRunner.Field(formMain, "m_button_UpdateTSFromInternet")).PerformClick();
			FormUpdateTimeSeries form = Application.OpenForms.OfType<FormUpdateTimeSeries>().Single();
			((Button)ElbeDexRunner.Field(form, "m_button_UpdateFromInternet")).PerformClick();
			string[] shown = { Label(form, "m_label_TimeSeriesOnServerValue"), Label(form, "m_label_TimeSeriesFormatValue"), Label(form, "m_label_TimeSeriesInUseValue") };
			form.Close();
			return shown;
		}

		/// <summary>The ribbon's From File, a file that is no zip chosen, then the form's Update button;
		/// returns the alerts shown and whether the time-series file is unchanged.</summary>
		public string[] UpdateFromFile() => InMainWindow((formMain, file) =>
		{
			((Janus.Windows.Ribbon.CommandBase)ElbeDexRunner.Field(formMain, "m_button_UpdateTSFromFile")).PerformClick();
			FormUpdateTimeSeries form = Application.OpenForms.OfType<FormUpdateTimeSeries>().Single();
			string before = File.ReadAllText(file);
			string notAPackage = Path.Combine(Path.GetDirectoryName(file), "series.txt");
			File.WriteAllText(notAPackage, "not a zip");
			((OpenFileDialog)ElbeDexRunner.Field(form, "m_OpenFileDialog")).FileName = notAPackage;
			MessageBoxes.Answering(DialogResult.OK, () => ((Button)ElbeDexRunner.Field(form, "m_button_UpdateFromFile")).PerformClick());
			form.Close();
			ErrorHandlerDataSet alerts = ((ErrorHandler)formMain.Session.AlertHandler.Target).m_ErrorHandlerDataSet;
			return alerts.Messages.Rows.Cast<ErrorHandlerDataSet.MessagesRow>().Select(r => r.ShortName)
				.Concat(new[] { File.ReadAllText(file) == before ? "unchanged" : "changed" }).ToArray();
		});
	}
}
