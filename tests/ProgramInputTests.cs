using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ElbeDex;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The user's input through the main window's own controls (behind the licence check): series
	/// files loaded, assets selected, portfolios defined, case files named, options set.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class ProgramInputTests
	{
		private static T InProgramDomain<T>(Func<ProgramInputRunner, T> run)
		{
			return ProgramDomain.Run<ProgramInputRunner, T>(run);
		}

		[Fact]
		public void SeriesOfTheCustomLocationAreAddedAsAssetsAndAPortfolioIsWeightedInTheGrid()
		{
			string[] result = ElbeDexRunner.InTempFolder("ProgramInputTests", folder => InProgramDomain(r => r.LoadSelectDefine(TimeSeriesFile.Write(folder, "A", "B", "C"))));
			Assert.Equal(new[] { "A", "B", "P", "0.3", "0.7" }, result);
		}

		[Fact]
		public void PortfolioDeletedFromTheDefinePortfoliosListLeavesTheModelTheListAndTheGrid()
		{
			string[][] result = ElbeDexRunner.InTempFolder("ProgramInputTests", folder => InProgramDomain(r => r.DeletePortfolio(TimeSeriesFile.Write(folder, "A", "B"))));
			Assert.Equal(new[] { "Delete P" }, result[0]);
			Assert.Equal(new[] { "Benchmark", "Benchmark 2", "Current", "Q" }, result[1]);
			Assert.Equal(result[1], result[2]);
			Assert.Equal(result[1], result[3]);
		}

		[Fact]
		public void PortfolioDeletedAfterAWeightTypedAsTextLeavesTheModelTheListAndTheGrid()
		{
			string[][] result = ElbeDexRunner.InTempFolder("ProgramInputTests", folder => InProgramDomain(r => r.DeletePortfolio(TimeSeriesFile.Write(folder, "A", "B"), "abc")));
			Assert.Equal(new[] { "Benchmark", "Benchmark 2", "Current", "Q" }, result[1]);
			Assert.Equal(result[1], result[2]);
			Assert.Equal(result[1], result[3]);
		}

		[Fact]
		public void SaveAsAndOpenNameTheCaseInTheTitleAndAFileThatIsNoCaseGivesTheProgramsMessage()
		{
			string[] result = ElbeDexRunner.InTempFolder("ProgramInputTests", folder => InProgramDomain(r => r.CaseFileTitles(folder)));
			Assert.EndsWith(" - New Case.wpax", result[0]);
			Assert.EndsWith(" - " + Path.Combine(result[4], "Saved.wpax"), result[1]);
			Assert.EndsWith(" - New Case.wpax", result[2]);
			Assert.Equal(result[1], result[3]);
			Assert.StartsWith("Unable to load your case file. The following error occurred:", result[5]);
		}

		[Fact]
		public void PackageSavedHoldsTheCaseThePortfolioWeightsAndTheAssetsSeries()
		{
			string[] result = ElbeDexRunner.InTempFolder("ProgramInputTests", folder => InProgramDomain(r => r.SavePackage(TimeSeriesFile.Write(folder, "A", "B"), Path.Combine(folder, "Package.wcax"))));
			// The case, the information file and the custom series file exported beside them.
			Assert.Equal(new[] { "Custom", "Package.wca", "Package.wpax", "A=0.3,B=0.7" }, result);
		}

		[Fact]
		public void StartAndEndDatesPickedInTheMainWindowReachTheModelAsMonthEnds()
		{
			string[] result = ElbeDexRunner.InTempFolder("ProgramInputTests", folder => InProgramDomain(r => r.PickDates(TimeSeriesFile.Write(folder, "A", "B"), new DateTime(2021, 3, 10), new DateTime(2022, 6, 2))));
			Assert.Equal(new[] { "2021-03-31", "2022-06-30" }, result);
		}

		[Fact]
		public void RefreshReloadsTheCustomLocationAndTheNextStartLoadsItAgain()
		{
			string[][] result = ElbeDexRunner.InTempFolder("ProgramInputTests", folder => InProgramDomain(r => r.RefreshAndRestart(TimeSeriesFile.Write(folder, "A", "B"), folder)));
			Assert.Equal(new[] { "A", "B" }, result[0]);
			Assert.Equal(new[] { "A", "B", "C" }, result[1]);
			Assert.Equal(new[] { "A", "B", "C" }, result[2]);
		}

		[Fact]
		public void AssetRemovedOnSelectAssetsLeavesTheModelAndTheSelectedGridAndIsAvailableAgain()
		{
			string[][] result = ElbeDexRunner.InTempFolder("ProgramInputTests", folder => InProgramDomain(r => r.RemoveAsset(TimeSeriesFile.Write(folder, "A", "B", "C"))));
			Assert.Equal(new[] { "A", "C" }, result[0]);
			Assert.Equal(new[] { "A", "C" }, result[1]);
			Assert.Equal(new[] { "Selected Assets (2)" }, result[2]);
			Assert.Equal(new[] { "B" }, result[3]);
		}
	}

	public class ProgramInputRunner : MarshalByRefObject
	{
		/// <summary>The assets the model holds, then the portfolio's name and weights.</summary>
		public string[] LoadSelectDefine(string xml) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				var ids = ProgramInput.LoadAndSelect(formMain, xml, "A", "B");
				int id = ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 0.3), Tuple.Create("B", 0.7));
				var model = formMain.Session.ModelManager.Model;
				var p = model.PortfolioModel.Portfolios.Collection.Single(x => x.PortfolioID == id);
				var result = model.AssetModel.SelectedAssets.Collection.Select(a => a.AssetModelDisplayName).OrderBy(n => n).ToList();
				result.Add(p.DisplayName);
				result.AddRange(p.PortfolioAssets.Collection.OrderBy(a => a.AssetModelID).Select(a => ((double)a.Weight.Value).ToString()));
				return result.ToArray();
			}
		});

		/// <summary>
		/// A, B and C added, then B marked in the selected grid and removed with Remove: the model's
		/// assets, the selected grid's series, the panel title and the available grid's series.
		/// </summary>
		public string[][] RemoveAsset(string xml) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				var ids = ProgramInput.LoadAndSelect(formMain, xml, "A", "B", "C");
				Control page = ElbeDexRunner.OpenNavigationPage(formMain, "Select Assets");
				var selected = (GridView)ElbeDexRunner.Field(page, "m_gridView_SelectedAssets");
				selected.GridControl.ClearSelection();
				selected.SelectRow(Enumerable.Range(0, selected.DataRowCount).Single(row => (string)selected.GetDataRow(row)["SeriesName"] == ids["B"]));
				Invoke(page, "OnRemoveClick");
				var available = (GridView)ElbeDexRunner.Field(page, "m_gridView_AvailableTimeSeries");
				return new[]
				{
					formMain.Session.ModelManager.Model.AssetModel.SelectedAssets.Collection.Select(a => a.AssetModelDisplayName).OrderBy(n => n).ToArray(),
					Rows(selected, "DisplayName"),
					new[] { ((Control)ElbeDexRunner.Field(page, "m_panel_SelectedAssets")).Text },
					Rows(available, "SeriesName"),
				};
			}
		});

		/// <summary>
		/// Portfolios P and Q defined, then P deleted from the Define Portfolios list's right-click
		/// menu (after the entry, when one is given, typed as P's weight of B): the menu's entry, then
		/// the portfolios the model, the list and the grid's columns hold.
		/// </summary>
		public string[][] DeletePortfolio(string xml, string entry = null) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				ProgramInput.LoadAndSelect(formMain, xml, "A", "B");
				int p = ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 1.0));
				ProgramInput.DefinePortfolio(formMain, "Q", Tuple.Create("B", 1.0));
				Control page = ElbeDexRunner.OpenNavigationPage(formMain, "Define Portfolios");
				if (entry != null)
					ProgramInput.TypeWeight(page, p, "B", entry);
				// The workspace's tab of the main panel group shown, where the page is.
				((Janus.Windows.UI.Dock.UIPanelGroup)ElbeDexRunner.Field(formMain, "m_panel_Main")).SelectedPanel = (Janus.Windows.UI.Dock.UIPanel)ElbeDexRunner.Field(formMain, "m_panel_JanusWorkspace");
				Application.DoEvents();
				var list = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
				int index = list.Items.Cast<System.Data.DataRowView>().ToList().FindIndex(row => (string)row["PortfolioDisplayName"] == "P");
				System.Drawing.Rectangle item = list.GetItemRectangle(index);
				Invoke(page, "OnPortfoliosListBoxMouseClick", list, new MouseEventArgs(MouseButtons.Right, 1, item.X + 2, item.Y + 2, 0));
				var manager = (DevExpress.XtraBars.BarManager)ElbeDexRunner.Field(page, "m_barManager");
				var delete = manager.Items.OfType<DevExpress.XtraBars.BarButtonItem>().Where(i => i.Caption.StartsWith("Delete")).ToList();
				delete.Single().PerformClick();
				Application.DoEvents();
				var grid = (DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_grid_Portfolios");
				return new[]
				{
					delete.Select(i => i.Caption).ToArray(),
					formMain.Session.ModelManager.Model.PortfolioModel.Portfolios.Collection.Select(p => p.DisplayName).OrderBy(n => n).ToArray(),
					list.Items.Cast<System.Data.DataRowView>().Select(row => (string)row["PortfolioDisplayName"]).OrderBy(n => n).ToArray(),
					grid.Columns.Cast<DataGridViewColumn>().Skip(2).Select(c => c.HeaderText).OrderBy(n => n).ToArray(),
				};
			}
		});

		/// <summary>
		/// The main window's title at the start, after Save As, after New and after Open of the saved
		/// file; the folder; then the text of the message box that Open of a file that is no case
		/// file shows.
		/// </summary>
		public string[] CaseFileTitles(string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				var titles = new System.Collections.Generic.List<string> { formMain.Text };
				((SaveFileDialog)ElbeDexRunner.Field(formMain, "m_fileDialog_SaveAs")).FileName = Path.Combine(folder, "Saved.wpax");
				Invoke(formMain, "OnFileDialogSaveAsOK", formMain, new System.ComponentModel.CancelEventArgs());
				titles.Add(formMain.Text);
				((Janus.Windows.Ribbon.ButtonCommand)ElbeDexRunner.Field(formMain, "m_button_New")).PerformClick();
				Application.DoEvents();
				titles.Add(formMain.Text);
				((OpenFileDialog)ElbeDexRunner.Field(formMain, "m_fileDialog_Open")).FileName = Path.Combine(folder, "Saved.wpax");
				Invoke(formMain, "OnFileDialogOpenOK", formMain, new System.ComponentModel.CancelEventArgs());
				titles.Add(formMain.Text);
				titles.Add(folder);

				File.WriteAllText(Path.Combine(folder, "Notes.wpax"), "not a case file");
				((OpenFileDialog)ElbeDexRunner.Field(formMain, "m_fileDialog_Open")).FileName = Path.Combine(folder, "Notes.wpax");
				var shown = MessageBoxes.AnsweringMessages(DialogResult.OK, () => Invoke(formMain, "OnFileDialogOpenOK", formMain, new System.ComponentModel.CancelEventArgs()));
				titles.Add(string.Join("|", shown));
				return titles.ToArray();
			}
		});

		/// <summary>
		/// A and B added and P weighted 30/70, then the package saved as the Save IXDEVIO Package
		/// dialog's OK saves it: the package's entries, then P's weights in its information file.
		/// </summary>
		public string[] SavePackage(string xml, string package) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				ProgramInput.LoadAndSelect(formMain, xml, "A", "B");
				ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 0.3), Tuple.Create("B", 0.7));
				((SaveFileDialog)ElbeDexRunner.Field(formMain, "m_fileDialog_SaveIXDEVIOPackage")).FileName = package;
				Invoke(formMain, "OnSaveIXDEVIOPackageOKClick", formMain, new System.ComponentModel.CancelEventArgs());
				using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(package))
				{
					var entries = zip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().ToList();
					var info = entries.Single(e => e.Name == "Package.wca");
					string text = new StreamReader(zip.GetInputStream(info)).ReadToEnd();
					// The information file's portfolio P: its weights as asset=weight.
					System.Xml.Linq.XElement portfolio = System.Xml.Linq.XDocument.Parse(text).Descendants().Single(e => e.Name.LocalName == "Portfolio" && (string)e.Attribute("portfolio_name") == "P");
					string weights = string.Join(",", portfolio.Descendants().Where(e => e.Name.LocalName == "CollectionEntry").Select(e => (string)e.Attribute("key") + "=" + (string)e.Attribute("value")));
					return entries.Select(e => e.Name).OrderBy(n => n).Concat(new[] { weights }).ToArray();
				}
			}
		});

		/// <summary>A and B added, then the start and end date picked in the main window's date
		/// boxes: the dates the model's scenario holds.</summary>
		public string[] PickDates(string xml, DateTime start, DateTime end) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				ProgramInput.LoadAndSelect(formMain, xml, "A", "B");
				((Janus.Windows.CalendarCombo.CalendarCombo)ElbeDexRunner.Field(formMain, "m_calendar_StartDate")).Value = start;
				((Janus.Windows.CalendarCombo.CalendarCombo)ElbeDexRunner.Field(formMain, "m_calendar_EndDate")).Value = end;
				Application.DoEvents();
				var scenario = formMain.Session.ModelManager.Model.ScenarioModel;
				return new[] { BelteTroTypes.TScenarioParameterID.StartDate, BelteTroTypes.TScenarioParameterID.EndDate }.Select(date =>
				{
					BelteTroTypes.DateData value;
					scenario.ScenarioLookup(BelteTroTypes.ObjectModelData.PrimaryScenarioID, date, out value);
					return value.Value.Value.ToString("yyyy-MM-dd");
				}).ToArray();
			}
		});

		/// <summary>
		/// The file (A, B) named as the custom time-series location in Options and the Options left
		/// (which saves the preferences); the file rewritten with A, B, C and Options' Refresh
		/// clicked; then a new start. The series Select Assets lists after each step. The location
		/// is emptied again afterwards.
		/// </summary>
		public string[][] RefreshAndRestart(string xml, string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			var listed = new System.Collections.Generic.List<string[]>();
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				((Control)ElbeDexRunner.Field(formMain, "m_comboBox_CustomTimeSeriesLocation")).Text = xml;
				Invoke(formMain, "OnBackstageTabControlOptionsPageLeave");
				listed.Add(Rows((GridView)ElbeDexRunner.Field(ElbeDexRunner.OpenNavigationPage(formMain, "Select Assets"), "m_gridView_AvailableTimeSeries"), "SeriesName"));
				// The question the changed file may raise is declined: Refresh reloads.
				MessageBoxes.Answering(DialogResult.No, () =>
				{
					TimeSeriesFile.Write(folder, "A", "B", "C");
					Application.DoEvents();
					Invoke(formMain, "OnRefreshTimeSeriesButtonClick");
				});
				listed.Add(Rows((GridView)ElbeDexRunner.Field(ElbeDexRunner.OpenNavigationPage(formMain, "Select Assets"), "m_gridView_AvailableTimeSeries"), "SeriesName"));
			}
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				try
				{
					listed.Add(Rows((GridView)ElbeDexRunner.Field(ElbeDexRunner.OpenNavigationPage(formMain, "Select Assets"), "m_gridView_AvailableTimeSeries"), "SeriesName"));
				}
				finally
				{
					((Control)ElbeDexRunner.Field(formMain, "m_comboBox_CustomTimeSeriesLocation")).Text = "";
					Invoke(formMain, "OnBackstageTabControlOptionsPageLeave");
				}
			}
			return listed.ToArray();
		});

		private static string[] Rows(GridView view, string column) => ElbeDexRunner.Column(view, column).Cast<string>().OrderBy(n => n).ToArray();

		private static void Invoke(object target, string handler, params object[] args)
		{
			target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
			Application.DoEvents();
		}
	}
}
