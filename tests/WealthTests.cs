using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTro;
using BelteTroTypes;
using ElbeDex;
using EvdeNor;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Simulation, wealth configuration, wealth analysis and the wealth export from ElbeDex's main
	/// window, behind the licence check: three series loaded and selected, portfolios weighted, then
	/// the ribbon's and the pages' own handlers. Runs in a domain configured by ElbeDex's App.config.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class WealthTests
	{
		[Fact]
		public void RibbonRunSimulatesEachOfferedType()
		{
			string[] results = ProgramDomain.Run((WealthRunner r) => r.SimulateEachOfferedType());
			Assert.Equal(new[] { "Bootstrap 24x3x5 drawn", "BlockBootstrap 24x3x5 drawn", "MonteCarlo 24x3x5" }, results);
		}

		[Fact]
		public void AnalysisPageShowsTheDistributionChartsAndScheduleOfTheSelectedPortfolios()
		{
			string[] shown = ProgramDomain.Run((WealthRunner r) => r.AnalyzeSelectedPortfolios());
			Assert.Equal(new[] { "P1 median ok, paid out ok", "P2 median ok, paid out ok", "charts with series 4", "3 types, TargetWealthProbability chosen" }, shown);
		}

		[Fact]
		public void DistributionChartShowsOneBoxPerPortfolio()
		{
			Assert.Equal(new[] { "P1 median ok", "P2 median ok" }, ProgramDomain.Run((WealthRunner r) => r.DistributionBoxes()));
		}

		[Fact]
		public void AnalysisTypeChosenShowsItsChartAndDataGrid()
		{
			string[] shown = ProgramDomain.Run((WealthRunner r) => r.ChartsShownForEachType());
			Assert.Equal(new[] { "WealthDistribution: Distribution, m_grid_ChartDistributionData (Confidence P1) 5.00 %", "TargetWealthProbability: Probability, m_grid_ChartProbabilityData (Date P1) 1/31/2023",
				"WealthPotential: Potential, m_grid_ChartPotentialData (Date P1) 1/31/2023" }, shown);
		}

		[Fact]
		public void ResimulateOverlayShowsOnlyWhileTheSimulationIsStale()
		{
			string[] shown = ProgramDomain.Run((WealthRunner r) => r.OverlayAfterSimulateAndChange());
			Assert.Equal(new[] { "after Simulate: none", "after 6 paths: Please resimulate to model this scenario, filling the panel", "after Simulate again: none" }, shown);
		}

		[Fact]
		public void ChartShownAgainListsItsPortfoliosOnItsLegend()
		{
			string[] shown = ProgramDomain.Run((WealthRunner r) => r.LegendsShownForEachType());
			Assert.Equal(new[] { "WealthDistribution:", "TargetWealthProbability: P1 P2", "WealthPotential: P1 P2" }, shown);
		}

		[Fact]
		public void ProbabilityPotentialAndScheduleShowARowForEachPeriod()
		{
			string[] shown = ProgramDomain.Run((WealthRunner r) => r.FiguresForEachPeriod());
			Assert.Equal(new[] { "probability 25 rows ok", "potential 25 rows ok", "disbursements 25 rows ok" }, shown);
		}

		[Fact]
		public void ExportWritesTheSelectedPortfoliosWealthAndCashFlowsToAWorkbook()
		{
			string[] read = ProgramDomain.Run((WealthRunner r) => r.ExportWealth());
			Assert.Equal(new[] { "Wlth_P1 25x5 ok", "Ctrb_P1 25x5 ok", "Dsrb_P1 25x5 ok", "Wlth_P2 25x5 ok", "Ctrb_P2 25x5 ok", "Dsrb_P2 25x5 ok" }, read);
		}

		[Fact]
		public void OpenedCaseGivesTheWealthOfItsSimulatedReturnsAgain()
		{
			string[] shown = ProgramDomain.Run((WealthRunner r) => r.WealthAfterOpen());
			Assert.Equal(new[] { "P1 median ok", "P2 median ok" }, shown);
		}

		[Fact]
		public void ReportWealthPageShowsTheDistributionTable()
		{
			string[] rows = ProgramDomain.Run((WealthRunner r) => r.ReportWealthDistribution());
			Assert.Equal("Confidence|P1|P2", rows[0]);
			Assert.Equal(rows[2], rows[1]);
		}

		[Fact]
		public void ConfigurationPageStoresRulesOfTwoTypesAsEntered()
		{
			string[] rules = ProgramDomain.Run((WealthRunner r) => r.EnterRules());
			Assert.Equal(new[] { "PercentOfPortfolioValueType 1 2023-01-31 2025-01-31 Disbursement Quarterly 0.01", "FixedNominalDollarType 2 2023-01-31 2025-01-31 Contribution Yearly 250" }, rules);
		}
	}

	public class WealthRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		private string m_Folder;

		private static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, Any).Invoke(target, args);
		}

		/// <summary>The main window with A, B and C (monthly returns) loaded and selected, portfolios P1
		/// (30/50/20) and P2 (10/80/10), and the ribbon's simulation set to 5 paths over 2 years of a
		/// value of 1000 (its Run has the historical estimates it rests on calculated).</summary>
		private T InMainWindow<T>(Func<FormMain, T> work) => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("WealthTests", folder =>
		{
			m_Folder = folder;
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				ProgramInput.LoadAndSelect(formMain, TimeSeriesFile.WriteReturns(m_Folder, "A", "B", "C"), "A", "B", "C");
				ProgramInput.DefinePortfolio(formMain, "P1", Tuple.Create("A", 0.3), Tuple.Create("B", 0.5), Tuple.Create("C", 0.2));
				ProgramInput.DefinePortfolio(formMain, "P2", Tuple.Create("A", 0.1), Tuple.Create("B", 0.8), Tuple.Create("C", 0.1));
				((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(formMain, "m_spinEdit_NumberOfPaths")).EditValue = 5;
				((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(formMain, "m_spinEdit_TimeHorizon")).EditValue = 2;
				((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(formMain, "m_spinEdit_PortfolioValue")).EditValue = 1000;
				return work(formMain);
			}
		}));

		/// <summary>The monthly returns of the series in the file.</summary>
		private double[][] Returns(params string[] names)
		{
			return TimeSeriesFile.Read(Path.Combine(m_Folder, "series.xml"), names);
		}

		/// <summary>
		/// A rule entered on the wealth configuration page: its type chosen in the list, the given
		/// parameters typed into the parameters grid, then Add Rule.
		/// </summary>
		private static void AddRule(FormWealthConfiguration page, string ruleType, params Tuple<string, object>[] parameters)
		{
			DevExpress.XtraEditors.ListBoxControl types = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_RuleTypes");
			Call(page, "OnRuleTypeMouseDown", types, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			types.SelectedIndex = Enumerable.Range(0, types.Items.Count).Single(i => types.GetItemText(types.Items[i]) == ruleType);
			DevExpress.XtraGrid.Views.Grid.GridView grid = (DevExpress.XtraGrid.Views.Grid.GridView)ElbeDexRunner.Field(page, "m_gridView_Parameters");
			foreach (Tuple<string, object> parameter in parameters)
			{
				grid.FocusedRowHandle = ElbeDexRunner.Row(grid, "ParameterName", parameter.Item1);
				Call(page, "OnRuleParametersCellValueChanging", grid, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(grid.FocusedRowHandle, grid.Columns["Value"], parameter.Item2));
			}
			Call(page, "OnAddRuleClick", ElbeDexRunner.Field(page, "m_button_AddRule"), EventArgs.Empty);
		}

		/// <summary>
		/// On the wealth configuration page, the effective start date chosen, then a quarterly
		/// disbursement of 1% of the portfolio's value and a yearly contribution of 250 (Fixed Nominal
		/// Dollar, the type the page returns to after Add Rule, so it is listed second): the
		/// rules the model holds, read from its rules XML (type, ID, start and end, which the page sets
		/// from the start date and the 2-year horizon, direction, periodicity, amount or rate).
		/// </summary>
		public string[] EnterRules() => InMainWindow(formMain =>
		{
			FormWealthConfiguration page = ElbeDexRunner.OpenLicensedPage<FormWealthConfiguration>(formMain, WFFlowControl.TWPA30GUIForms.CashFlowDefine);
			((Janus.Windows.CalendarCombo.CalendarCombo)ElbeDexRunner.Field(page, "m_calendarCombo_EffectiveStartDate")).Value = new DateTime(2023, 1, 31);
			AddRule(page, "Percent Of Portfolio Value", Tuple.Create("Direction", (object)"Disbursement"), Tuple.Create("Periodicity", (object)"Quarterly"), Tuple.Create("Rate", (object)0.01));
			AddRule(page, "Fixed Nominal Dollar", Tuple.Create("Amount", (object)250), Tuple.Create("Periodicity", (object)"Yearly"));
			StringData xml;
			formMain.Session.ModelManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.CashFlowRules, out xml);
			CashFlowRules rules = (CashFlowRules)new System.Xml.Serialization.XmlSerializer(typeof(CashFlowRules)).Deserialize(new StringReader(xml.Value));
			return rules.Items.Select(rule => rule.GetType().Name + " " + rule.ID + " " + rule.StartDate.ToString("yyyy-MM-dd") + " " + rule.EndDate.ToString("yyyy-MM-dd") + " " + rule.CashFlowDirection + " " + rule.CashFlowPeriodicity + " "
				+ (rule is FixedNominalDollarType ? ((FixedNominalDollarType)rule).Amount : ((PercentOfPortfolioValueType)rule).Rate)).ToArray();
		});

		/// <summary>The wealth of each simulated path (value 1000, weights rebalanced monthly), 1% of it
		/// paid out every third month from the start: the wealth after each month, path by path.</summary>
		private static double[][] WealthPaths(FormMain formMain, double[] weights)
		{
			MatrixData matrix = formMain.Session.ModelManager.Model.ScenarioModel.SimulationMatrices[new ScenarioModel.SimulationKey(ObjectModelData.PrimaryScenarioID, TSimulationType.Bootstrap)];
			int[] d = matrix.Dimensions;
			byte[] bytes = File.ReadAllBytes(matrix.MatrixBinaryFile.FileName.Path);
			return Enumerable.Range(0, d[2]).Select(path =>
			{
				double[] wealth = new double[d[0] + 1];
				wealth[0] = 1000;
				for (int t = 1; t <= d[0]; t++)
					wealth[t] = wealth[t - 1] * (1 + Enumerable.Range(0, d[1]).Sum(a => weights[a] * BitConverter.ToDouble(bytes, 8 * (t - 1 + d[0] * (a + d[1] * path))))) * (t % 3 == 0 ? 0.99 : 1);
				return wealth;
			}).ToArray();
		}

		/// <summary>
		/// The ribbon's Run (Historical simulation); on the wealth configuration page the start date and
		/// a quarterly disbursement of 1%; then the wealth analysis page, its target horizon set to 2
		/// years, its target wealth to 1010 and the portfolios added with its Add Portfolio(s) button.
		/// </summary>
		private static FormWealthAnalysis Analyze(FormMain formMain, params string[] portfolios)
		{
			Janus.Windows.Ribbon.ComboBoxCommand combo = (Janus.Windows.Ribbon.ComboBoxCommand)ElbeDexRunner.Field(formMain, "m_comboBox_SimulationMethod");
			combo.ComboBox.SelectedIndex = 0;
			((Janus.Windows.Ribbon.ButtonCommand)ElbeDexRunner.Field(formMain, "m_button_Simulate")).PerformClick();
			FormWealthConfiguration configuration = ElbeDexRunner.OpenLicensedPage<FormWealthConfiguration>(formMain, WFFlowControl.TWPA30GUIForms.CashFlowDefine);
			((Janus.Windows.CalendarCombo.CalendarCombo)ElbeDexRunner.Field(configuration, "m_calendarCombo_EffectiveStartDate")).Value = new DateTime(2023, 1, 31);
			AddRule(configuration, "Percent Of Portfolio Value", Tuple.Create("Direction", (object)"Disbursement"), Tuple.Create("Periodicity", (object)"Quarterly"), Tuple.Create("Rate", (object)0.01));
			configuration.OnFormExit();

			FormWealthAnalysis page = ElbeDexRunner.OpenLicensedPage<FormWealthAnalysis>(formMain, WFFlowControl.TWPA30GUIForms.WealthAnalysis);
			((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_TargetHorizon")).EditValue = 2;
			((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_TargetWealth")).EditValue = 1010;
			AddPortfolios(page, portfolios);
			return page;
		}

		/// <summary>The named portfolios chosen in the wealth analysis page's list, then its Add Portfolio(s) button.</summary>
		private static void AddPortfolios(FormWealthAnalysis page, params string[] names)
		{
			DevExpress.XtraEditors.ListBoxControl portfolios = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
			portfolios.ClearSelected();
			for (int i = 0; i < portfolios.Items.Count; i++)
				portfolios.SetSelected(i, names.Contains(portfolios.GetItemText(portfolios.Items[i])));
			Call(page, "OnAddPortfoliosBarButtonClick", null, null);
			Application.DoEvents();
		}

		/// <summary>
		/// P1 and P2 analyzed on the wealth analysis page (Analyze): its distribution table's median
		/// row and its schedule's disbursement (its row at the target horizon) against the median of the paths'
		/// wealth after 24 months worked out here and the 1% paid out of it, and the charts given series.
		/// </summary>
		public string[] AnalyzeSelectedPortfolios() => InMainWindow(formMain =>
		{
			FormWealthAnalysis page = Analyze(formMain, "P1", "P2");
			List<string> shown = new List<string>();
			DevExpress.XtraGrid.GridControl distribution = (DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_grid_ChartDistributionData");
			DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)distribution.MainView;
			int medianRow = Enumerable.Range(0, view.RowCount).Single(row => Convert.ToDouble(view.GetRowCellValue(row, "Confidence")) == 0.5);
			Nevron.Chart.WinForm.NChartControl charts = (Nevron.Chart.WinForm.NChartControl)ElbeDexRunner.Field(page, "nChartControl");
			DevExpress.XtraGrid.GridControl schedule = (DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_gridControl_CashFlowSchedule");
			DevExpress.XtraGrid.Views.Base.ColumnView scheduleView = (DevExpress.XtraGrid.Views.Base.ColumnView)schedule.MainView;
			foreach (var portfolio in new[] { Tuple.Create("P1", new[] { 0.3, 0.5, 0.2 }), Tuple.Create("P2", new[] { 0.1, 0.8, 0.1 }) })
			{
				// The median path after 24 months: its wealth, and the 1% paid out of it at its end.
				double median = WealthPaths(formMain, portfolio.Item2).Select(w => w[24]).OrderBy(w => w).ElementAt(2);
				DevExpress.XtraGrid.Columns.GridColumn column = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Visible && c.Caption == portfolio.Item1);
				double shownMedian = Convert.ToDouble(view.GetRowCellValue(medianRow, column));
				DevExpress.XtraGrid.Columns.GridColumn paidOut = scheduleView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Visible && c.FieldName.StartsWith("Disbursement") && c.Caption == portfolio.Item1);
				double shownPaidOut = Convert.ToDouble(scheduleView.GetRowCellValue(ElbeDexRunner.Row((DevExpress.XtraGrid.Views.Grid.GridView)scheduleView, "Date", new DateTime(2025, 1, 31)), paidOut));
				shown.Add(portfolio.Item1 + (Math.Abs(shownMedian - median) < 1e-6 ? " median ok" : " median " + shownMedian + " != " + median)
					+ (Math.Abs(shownPaidOut - median / 0.99 * 0.01) < 1e-6 ? ", paid out ok" : ", paid out " + shownPaidOut + " != " + median / 0.99 * 0.01));
			}
			shown.Add("charts with series " + charts.Charts.Cast<Nevron.Chart.NChart>().Count(chart => chart.Series.Count > 0));
			// The analysis type list offers the three analyses; the one chosen is the model's analysis type.
			DevExpress.XtraEditors.ListBoxControl types = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_AnalysisType");
			types.SelectedIndex = 1;
			EnumData chosen;
			formMain.Session.ModelManager.Model.ScenarioModel.ScenarioLookup(TScenarioID.Default, TScenarioParameterID.WealthAnalysisAnalysisType, out chosen);
			shown.Add(types.Items.Count + " types, " + (TWealthAnalysisType)chosen.Value.Value + " chosen");
			return shown.ToArray();
		});

		/// <summary>P1 and P2 analyzed (Analyze): the distribution chart's boxes, each box's median
		/// against the median of its portfolio's paths after 24 months worked out here.</summary>
		public string[] DistributionBoxes() => InMainWindow(formMain =>
		{
			FormWealthAnalysis page = Analyze(formMain, "P1", "P2");
			Nevron.Chart.NBoxAndWhiskersSeries boxes = (Nevron.Chart.NBoxAndWhiskersSeries)((Nevron.Chart.WinForm.NChartControl)ElbeDexRunner.Field(page, "nChartControl")).Charts[0].Series[0];
			double[][] weights = { new[] { 0.3, 0.5, 0.2 }, new[] { 0.1, 0.8, 0.1 } };
			return boxes.MedianValues.Select((shown, i) =>
			{
				double median = WealthPaths(formMain, weights[Math.Min(i, 1)]).Select(w => w[24]).OrderBy(w => w).ElementAt(2);
				return "P" + (i + 1) + (Math.Abs(shown - median) < 1e-6 ? " median ok" : " median " + shown + " != " + median);
			}).ToArray();
		});

		/// <summary>P1 analyzed (Analyze) and the Chart Data tab chosen, then each analysis type chosen in
		/// the page's list: the charts the chart control draws and the chart data grids shown on the tab
		/// (with their bounds where one is not docked to fill it), their columns shown and their first row's
		/// confidence or date as the grid shows it.</summary>
		public string[] ChartsShownForEachType() => InMainWindow(formMain =>
		{
			FormWealthAnalysis page = Analyze(formMain, "P1");
			DevExpress.XtraEditors.ListBoxControl types = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_AnalysisType");
			Nevron.Chart.WinForm.NChartControl charts = (Nevron.Chart.WinForm.NChartControl)ElbeDexRunner.Field(page, "nChartControl");
			((Janus.Windows.UI.Dock.UIPanelGroup)ElbeDexRunner.Field(page, "m_panel_Results")).SelectedPanel = (Janus.Windows.UI.Dock.UIPanel)ElbeDexRunner.Field(page, "m_panel_ChartData");
			Func<Control, DevExpress.XtraGrid.Views.Grid.GridView> view = g => (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)g).MainView;
			Control[] grids = new[] { "m_grid_ChartDistributionData", "m_grid_ChartProbabilityData", "m_grid_ChartPotentialData", "m_grid_ChartDistributionTulipData" }.Select(g => (Control)ElbeDexRunner.Field(page, g)).ToArray();
			return Enumerable.Range(0, types.Items.Count).Select(i =>
			{
				types.SelectedIndex = i;
				Application.DoEvents();
				return types.GetItemText(types.Items[i]) + ": " + string.Join(" ", charts.Charts.Where(c => c.VisibilityMode != Nevron.Chart.VisibilityMode.HideElement).Select(c => c.Name))
					+ ", " + string.Join(" ", grids.Where(g => g.Visible).Select(g => (g.Dock == DockStyle.Fill ? g.Name : g.Name + " at " + g.Bounds)
					+ " (" + string.Join(" ", view(g).VisibleColumns.Select(c => c.Caption)) + ") " + view(g).GetRowCellDisplayText(0, view(g).VisibleColumns[0])));
			}).ToArray();
		});

		/// <summary>P1 analyzed (Analyze, after the ribbon's Simulate), then the Results tabs switched: after
		/// Simulate, after the number of paths set to 6 on the ribbon and after the ribbon's Simulate again,
		/// the overlay shown on the results panel (its text, and whether it covers the panel's area).</summary>
		public string[] OverlayAfterSimulateAndChange() => InMainWindow(formMain =>
		{
			FormWealthAnalysis page = Analyze(formMain, "P1");
			Janus.Windows.UI.Dock.UIPanelGroup results = (Janus.Windows.UI.Dock.UIPanelGroup)ElbeDexRunner.Field(page, "m_panel_Results");
			Func<string, string, string> overlayOnTab = (when, tab) =>
			{
				Application.DoEvents();
				results.SelectedPanel = (Janus.Windows.UI.Dock.UIPanel)ElbeDexRunner.Field(page, tab);
				Application.DoEvents();
				PictureBox overlay = results.Controls.OfType<PictureBox>().SingleOrDefault(p => p.Visible);
				return "after " + when + ": " + (overlay == null ? "none" : overlay.Controls[0].Text + (overlay.Bounds == results.DisplayRectangle ? ", filling the panel" : " at " + overlay.Bounds));
			};
			List<string> shown = new List<string> { overlayOnTab("Simulate", "m_panel_ChartData") };
			((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(formMain, "m_spinEdit_NumberOfPaths")).EditValue = 6;
			shown.Add(overlayOnTab("6 paths", "m_panel_CashFlowSchedule"));
			((Janus.Windows.Ribbon.ButtonCommand)ElbeDexRunner.Field(formMain, "m_button_Simulate")).PerformClick();
			shown.Add(overlayOnTab("Simulate again", "m_panel_Chart"));
			return shown.ToArray();
		});

		/// <summary>P1 and P2 analyzed (Analyze; the page's start hid the probability and potential
		/// charts), then each analysis type chosen in the page's list: the series the shown legends list,
		/// those of the shown charts that display on them.</summary>
		public string[] LegendsShownForEachType() => InMainWindow(formMain =>
		{
			FormWealthAnalysis page = Analyze(formMain, "P1", "P2");
			DevExpress.XtraEditors.ListBoxControl types = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_AnalysisType");
			Nevron.Chart.WinForm.NChartControl charts = (Nevron.Chart.WinForm.NChartControl)ElbeDexRunner.Field(page, "nChartControl");
			return Enumerable.Range(0, types.Items.Count).Select(i =>
			{
				types.SelectedIndex = i;
				Application.DoEvents();
				return (types.GetItemText(types.Items[i]) + ": " + string.Join(" ", charts.Legends.Where(l => l.VisibilityMode != Nevron.Chart.VisibilityMode.HideElement)
					.SelectMany(l => charts.Charts.Where(c => c.DisplayOnLegend == l && c.VisibilityMode != Nevron.Chart.VisibilityMode.HideElement)).SelectMany(c => c.Series.Select(s => s.Name)))).TrimEnd();
			}).ToArray();
		});

		/// <summary>
		/// P1 analyzed (Analyze; target wealth 1010, confidence 50%): the probability, potential and
		/// schedule grids' rows, one for each month from the start date to the simulation's end,
		/// against the paths worked out here at each month: the share of paths at or above the
		/// target, their median wealth and the median disbursement (1% of the wealth before it, every
		/// third month).
		/// </summary>
		public string[] FiguresForEachPeriod() => InMainWindow(formMain =>
		{
			FormWealthAnalysis page = Analyze(formMain, "P1");
			double[][] wealth = WealthPaths(formMain, new[] { 0.3, 0.5, 0.2 });
			Func<int, double> median = t => wealth.Select(w => w[t]).OrderBy(w => w).ElementAt(2);
			var tables = new[]
			{
				Tuple.Create("probability", "m_grid_ChartProbabilityData", (Func<int, double>)(t => wealth.Count(w => w[t] >= 1010) / 5.0)),
				Tuple.Create("potential", "m_grid_ChartPotentialData", median),
				Tuple.Create("disbursements", "m_gridControl_CashFlowSchedule", (Func<int, double>)(t => t > 0 && t % 3 == 0 ? median(t) / 0.99 * 0.01 : 0)),
			};
			return tables.Select(table =>
			{
				DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, table.Item2)).MainView;
				DevExpress.XtraGrid.Columns.GridColumn column = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Visible && c.Caption == "P1" && (table.Item1 != "disbursements" || c.FieldName.StartsWith("Disbursement")));
				bool ok = Enumerable.Range(0, view.RowCount).All(t => (DateTime)view.GetRowCellValue(t, "Date") == new DateTime(2023, 1, 31).AddMonths(t)
					&& Math.Abs(Convert.ToDouble(view.GetRowCellValue(t, column)) - table.Item3(t)) < 1e-6);
				return table.Item1 + " " + view.RowCount + " rows" + (ok ? " ok" : " differ");
			}).ToArray();
		});

		/// <summary>
		/// P1 and P2 analyzed on the wealth analysis page (Analyze), then the ribbon's Export
		/// Wealth Matrix To Excel as its button runs it once its file dialog gives the file: each sheet
		/// read back (rows x paths) against the wealth, contributions (none) and disbursements of every
		/// path and month worked out here, its dates the start date and the simulation's months.
		/// </summary>
		public string[] ExportWealth() => InMainWindow(formMain =>
		{
			Analyze(formMain, "P1", "P2");
			string file = Path.Combine(m_Folder, "Wealth.xlsx");
			((MainViewController)ElbeDexRunner.Field(formMain, "m_viewController")).ExportWealthMatrixToExcel(file);
			List<string> read = new List<string>();
			foreach (var portfolio in new[] { Tuple.Create("P1", new[] { 0.3, 0.5, 0.2 }), Tuple.Create("P2", new[] { 0.1, 0.8, 0.1 }) })
			{
				double[][] wealth = WealthPaths(formMain, portfolio.Item2);
				// Before each payment the wealth is the payment's 100: paid out, 1% of it every third month.
				Func<int, int, double>[] expected = { (t, p) => wealth[p][t], (t, p) => 0, (t, p) => t > 0 && t % 3 == 0 ? wealth[p][t] / 0.99 * 0.01 : 0 };
				string[] groups = { "Wlth_", "Ctrb_", "Dsrb_" };
				for (int g = 0; g < 3; g++)
				{
					List<IDictionary<string, object>> rows = MiniExcelLibs.MiniExcel.Query(file, true, groups[g] + portfolio.Item1).Cast<IDictionary<string, object>>().ToList();
					int paths = rows[0].Keys.Count(k => k.StartsWith("Path"));
					bool ok = Enumerable.Range(0, rows.Count).All(t => (string)rows[t]["Date"] == new DateTime(2023, 1, 31).AddMonths(t).ToShortDateString()
						&& Enumerable.Range(0, paths).All(p => Math.Abs(Convert.ToDouble(rows[t]["Path " + (p + 1)]) - expected[g](t, p)) < 1e-6));
					read.Add(groups[g] + portfolio.Item1 + " " + rows.Count + "x" + paths + (ok ? " ok" : " differs"));
				}
			}
			return read.ToArray();
		});

		/// <summary>
		/// P1 analyzed (Analyze), the case saved to a case file, New, and the case file opened again;
		/// then the wealth analysis page, where P2 is added: the median wealth after 24 months its
		/// distribution table shows for each (P2's calculated after the opening) against the paths of
		/// the opened case's simulated returns.
		/// </summary>
		public string[] WealthAfterOpen() => InMainWindow(formMain =>
		{
			Analyze(formMain, "P1").OnFormExit();
			ElbeDexRunner.SaveNewOpen(formMain, Path.Combine(m_Folder, "Wealth.wpax"));
			FormWealthAnalysis page = ElbeDexRunner.OpenLicensedPage<FormWealthAnalysis>(formMain, WFFlowControl.TWPA30GUIForms.WealthAnalysis);
			// P2's wealth is calculated after the case was opened.
			AddPortfolios(page, "P2");
			DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_grid_ChartDistributionData")).MainView;
			int medianRow = Enumerable.Range(0, view.RowCount).Single(row => Convert.ToDouble(view.GetRowCellValue(row, "Confidence")) == 0.5);
			return new[] { Tuple.Create("P1", new[] { 0.3, 0.5, 0.2 }), Tuple.Create("P2", new[] { 0.1, 0.8, 0.1 }) }.Select(portfolio =>
			{
				double median = WealthPaths(formMain, portfolio.Item2).Select(w => w[24]).OrderBy(w => w).ElementAt(2);
				DevExpress.XtraGrid.Columns.GridColumn column = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Visible && c.Caption == portfolio.Item1);
				double shown = Convert.ToDouble(view.GetRowCellValue(medianRow, column));
				return portfolio.Item1 + (Math.Abs(shown - median) < 1e-6 ? " median ok" : " median " + shown + " != " + median);
			}).ToArray();
		});

		/// <summary>
		/// P1 and P2 analyzed (Analyze), then the main window's report page with a page holding the
		/// wealth distribution table, P1 and P2 featured with the page's handlers and the report run by
		/// its interpreter with what its Run button gathers: the table's header, its 50% row and that
		/// row worked out here (the median wealth after 24 months of each, in the page's format).
		/// </summary>
		public string[] ReportWealthDistribution() => InMainWindow(formMain =>
		{
			Analyze(formMain, "P1", "P2").OnFormExit();
			string[] rows = ReportRunner.TableRows(ReportRunner.RunReportPage(formMain, m_Folder, "Wealth.xml",
				"<page descriptiveName=\"Wealth\" format=\"0.00\"><div type=\"Table\" element=\"WealthDistribution\" /></page>",
				".color1\n{\nbackground-color:#FF0000;\n}\n", "P1", "P2"));
			string medians = "50%|" + string.Join("|", new[] { new[] { 0.3, 0.5, 0.2 }, new[] { 0.1, 0.8, 0.1 } }.Select(weights =>
				WealthPaths(formMain, weights).Select(w => w[24]).OrderBy(w => w).ElementAt(2).ToString("0.00")));
			return new[] { rows[0], rows.Single(row => row.StartsWith("50%")), medians };
		});

		/// <summary>
		/// Each simulation type the ribbon's combo offers chosen, then the ribbon's Run: the matrix the
		/// model holds for it, periods x assets x paths, and for the bootstraps whether every simulated
		/// month is a month of the series (their expected returns are the series' historical ones, so
		/// the draws are not shifted).
		/// </summary>
		public string[] SimulateEachOfferedType() => InMainWindow(formMain =>
		{
			Janus.Windows.Ribbon.ComboBoxCommand combo = (Janus.Windows.Ribbon.ComboBoxCommand)ElbeDexRunner.Field(formMain, "m_comboBox_SimulationMethod");
			Janus.Windows.Ribbon.ButtonCommand run = (Janus.Windows.Ribbon.ButtonCommand)ElbeDexRunner.Field(formMain, "m_button_Simulate");
			ScenarioModel scenarios = formMain.Session.ModelManager.Model.ScenarioModel;
			double[][] history = Returns("A", "B", "C");
			List<string> results = new List<string>();
			for (int item = 0; item < combo.ComboBox.Items.Count; item++)
			{
				combo.ComboBox.SelectedIndex = item;
				run.PerformClick();
				EnumData type;
				scenarios.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.SimulationType, out type);
				TSimulationType simulationType = (TSimulationType)type.Value.Value;
				MatrixData matrix = scenarios.SimulationMatrices[new ScenarioModel.SimulationKey(ObjectModelData.PrimaryScenarioID, simulationType)];
				int[] d = matrix.Dimensions;
				string result = simulationType + " " + string.Join("x", d);
				if (simulationType != TSimulationType.MonteCarlo)
				{
					byte[] bytes = File.ReadAllBytes(matrix.MatrixBinaryFile.FileName.Path);
					Func<int, int, int, double> value = (t, asset, path) => BitConverter.ToDouble(bytes, 8 * (t + d[0] * (asset + d[1] * path)));
					bool drawn = Enumerable.Range(0, d[2]).All(path => Enumerable.Range(0, d[0]).All(t =>
						Enumerable.Range(0, history[0].Length).Any(m => Enumerable.Range(0, 3).All(a => Math.Abs(value(t, a, path) - history[a][m]) < 1e-9))));
					result += drawn ? " drawn" : " not drawn";
				}
				results.Add(result);
			}
			return results.ToArray();
		});

	}
}
