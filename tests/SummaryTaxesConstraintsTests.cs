using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTroTypes;
using ElbeDex;
using Xunit;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Tests
{
	/// <summary>
	/// The Executive Summary, Define Taxes and Constraints pages of ElbeDex's main window, behind the
	/// licence check: series A, B and C of monthly returns loaded and selected, portfolios P (30/50/20)
	/// and Q (60/40/0) weighted, then each page opened as the main window opens it and driven through
	/// its own handlers; its figures read from its own grids and checked against a hand computation
	/// from the series file.
	/// Runs in a domain configured by ElbeDex's App.config.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class SummaryTaxesConstraintsTests
	{
		private static T InProgramDomain<T>(Func<SummaryTaxesConstraintsRunner, T> run)
		{
			return ProgramDomain.Run<SummaryTaxesConstraintsRunner, T>(run);
		}

		[Fact]
		public void ExecutiveSummaryShowsThePortfoliosWeightsAndTheReturnChosenOnItsAttributePanel()
		{
			string[][] shown = InProgramDomain(r => r.ExecutiveSummary());
			Assert.Equal(shown[1], shown[0]);
			Assert.Equal(new[] { "A|0.3|0.6", "B|0.5|0.4", "C|0.2|0" }, shown[2]);
		}

		[Fact]
		public void OpenedCaseSummaryShowsTheReturnOfTheSavedWeightsAndFollowsTheWeightsAndDatesChangedAfter()
		{
			string[][] shown = InProgramDomain(r => r.OpenedCaseSummary());
			Assert.Equal(shown[1], shown[0]);
		}

		[Fact]
		public void DefineTaxesShowsEachAssetsEffectiveTaxRateFromItsGridAndSpinEditors()
		{
			double[][] shown = InProgramDomain(r => r.DefineTaxes());
			// The spin editors as the page opened (the model's rates), then after typing.
			Assert.Equal(new[] { 0.0, 0.0, 0.15, 0.2 }, shown[0]);
			for (int i = 0; i < 3; i++)
				Assert.Equal(shown[2][i], shown[1][i], 12);
		}

		[Fact]
		public void ConstraintsPageAddsAGroupAndAGroupConstraintTheOptimizerHolds()
		{
			string[][] shown = InProgramDomain(r => r.Constraints());
			// Add before an action is chosen creates nothing; the new case's return constraint stands.
			Assert.Equal(new[] { "PortfolioConstraint" }, shown[0]);
			Assert.Equal(new[] { "PortfolioConstraint", "GroupConstraint AB LessOrEqual 0.5 Weight" }, shown[1]);
			Assert.Equal(new[] { "AB: A B" }, shown[2]);
			// The page's grids: the groups, the constraints and the bound set in the min/max grid.
			Assert.Equal(new[] { "AB", "C|0|0.6" }, shown[3]);
			Assert.Equal(2, shown[4].Length);
			Assert.Contains(shown[4], d => d.Contains("AB"));
			// Every optimal portfolio holds the group's and C's bounds; the highest-return one is the
			// hand solution.
			Assert.Equal("ok", shown[5][0]);
			Assert.Equal(shown[5][1], shown[5][2]);
		}

		[Fact]
		public void PortfolioRiskLimitEnteredOnTheConstraintsPageHoldsInEveryFrontierPortfolio()
		{
			double[][] shown = InProgramDomain(r => r.PortfolioRiskLimit());
			double limit = shown[0][0];
			// Each frontier portfolio's risk, worked out from its weights, is within the limit, and
			// the riskiest reaches it (without the limit the frontier runs on to the riskier asset).
			Assert.NotEmpty(shown[1]);
			Assert.All(shown[1], risk => Assert.True(risk <= limit + 1e-6, risk + " exceeds " + limit));
			Assert.Equal(limit, shown[1].Max(), 5);
			Assert.True(shown[0][1] > limit);
		}
	}

	public class SummaryTaxesConstraintsRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		private string m_Folder;

		private static object Invoke(object target, string method, params object[] args) => target.GetType().GetMethod(method, Any).Invoke(target, args);

		/// <summary>The main window with A, B and C selected and P and Q weighted; work runs on it in a
		/// folder of its own.</summary>
		private T WithInput<T>(Func<FormMain, T> work) => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("SummaryTaxesConstraints", folder =>
		{
			m_Folder = folder;
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				ProgramInput.LoadAndSelect(formMain, TimeSeriesFile.WriteReturns(m_Folder, "A", "B", "C"), "A", "B", "C");
				ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 0.3), Tuple.Create("B", 0.5), Tuple.Create("C", 0.2));
				ProgramInput.DefinePortfolio(formMain, "Q", Tuple.Create("A", 0.6), Tuple.Create("B", 0.4), Tuple.Create("C", 0.0));
				return work(formMain);
			}
		}));

		/// <summary>The monthly returns of a series, read back from the file.</summary>
		private double[] MonthlyReturns(string name)
		{
			return TimeSeriesFile.Read(Path.Combine(m_Folder, "series.xml"), name)[0];
		}

		/// <summary>The historical return estimate: the mean monthly return (from the month given on)
		/// compounded over a year.</summary>
		private double HistoricalReturn(string name, int from = 0) => Math.Pow(1 + MonthlyReturns(name).Skip(from).Average(), 12) - 1;

		private static GridView View(object form, string grid) => (GridView)((DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(form, grid)).MainView;

		/// <summary>
		/// The Executive Summary after the optimization page's Optimize: its Customize Attributes button opens the attribute panel, Portfolio
		/// Return is ticked there and the button closes it (the page's read has the return and the
		/// assets' historical estimates it rests on calculated). P is then chosen in its portfolio
		/// list. Returns the attribute grid's Portfolio Return
		/// cells of P and Q and the selected portfolio's, the same formatted from the hand computation
		/// (weights times the mean monthly returns compounded over a year), and the allocations grid's
		/// rows of P and Q.
		/// </summary>
		public string[][] ExecutiveSummary() => WithInput(formMain =>
		{
			Optimize(formMain);
			object page = ShowPortfolioReturn(formMain);

			// P chosen in its portfolio list: the selected portfolio's attribute grid.
			DevExpress.XtraEditors.ListBoxControl list = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
			list.SelectedItem = list.Items.Cast<System.Data.DataRowView>().Single(p => (string)p["PortfolioDisplayName"] == "P");
			Invoke(page, "m_listBox_Portfolios_OnSelectedValueChanged", list, EventArgs.Empty);

			GridView allocations = View(page, "m_grid_AbsoluteAllocations");
			return new[]
			{
				new[] { "P", "Q" }.Select(p => PortfolioReturnShown(page, "m_grid_AbsoluteAttributes", p))
					.Concat(new[] { PortfolioReturnShown(page, "m_grid_PortfolioAttributes", "Value") }).ToArray(),
				new[] { HandReturn(formMain, 0.3, 0.5, 0.2), HandReturn(formMain, 0.6, 0.4, 0), HandReturn(formMain, 0.3, 0.5, 0.2) },
				Enumerable.Range(0, allocations.RowCount).Select(h => allocations.GetRowCellValue(h, "DisplayName") + "|" + allocations.GetRowCellValue(h, Column(allocations, "P")) + "|" + allocations.GetRowCellValue(h, Column(allocations, "Q"))).ToArray(),
			};
		});

		/// <summary>
		/// The Executive Summary opened, its Customize Attributes button opening the attribute panel,
		/// Portfolio Return ticked there and the button closing it (the page's read has the return and
		/// the assets' historical estimates it rests on calculated); returns the page.
		/// </summary>
		private object ShowPortfolioReturn(FormMain formMain)
		{
			object page = ElbeDexRunner.OpenNavigationPage(formMain, "Executive Summary");
			Invoke(page, "m_button_CustomizeAttributes_MouseClick", null, null);
			GridView available = View(page, "m_grid_AvailableAttributes");
			int row = ElbeDexRunner.Row(available, "Attribute", (int)TPortfolioAttributeType.PortfolioReturn);
			available.FocusedRowHandle = row;
			Invoke(page, "m_gridView_AvailableAttributes_CellValueChanging", available, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(row, available.Columns["Displayed"], true));
			Invoke(page, "m_button_CustomizeAttributes_MouseClick", null, null);
			Application.DoEvents();
			return page;
		}

		/// <summary>The optimization page's Optimize (what its button runs behind its licensed asset
		/// count); returns the page's view controller.</summary>
		private static EvdeNor.WFPOptimizationViewController Optimize(FormMain formMain)
		{
			ISubForm optimization = ElbeDexRunner.OpenLicensedPage<ISubForm>(formMain, WFFlowControl.TWPA30GUIForms.POptimization);
			EvdeNor.WFPOptimizationViewController controller = (EvdeNor.WFPOptimizationViewController)ElbeDexRunner.Field(optimization, "m_ViewController");
			controller.CalculateOptimalPortfolio(TGUIElementID.geeOptimalPortfolioCalculate);
			Application.DoEvents();
			return controller;
		}

		private static string Column(GridView view, string caption) => view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == caption && c.Visible).FieldName;

		/// <summary>The Portfolio Return row's cell in the summary grid's column of that caption.</summary>
		private static string PortfolioReturnShown(object page, string grid, string caption)
		{
			GridView view = View(page, grid);
			return Convert.ToString(view.GetRowCellValue(ElbeDexRunner.Row(view, "DisplayName", "Portfolio Return"), Column(view, caption)));
		}

		/// <summary>A portfolio's return by hand, formatted as the summary shows it: the weights of A, B
		/// and C times their mean monthly returns (from the month given on) compounded over a year.</summary>
		private string HandReturn(FormMain formMain, double a, double b, double c, int from = 0) =>
			(a * HistoricalReturn("A", from) + b * HistoricalReturn("B", from) + c * HistoricalReturn("C", from)).ToString(EvdeNor.WFFormattingHelper.GetFormatString(formMain.Session.Preferences, TDisplayMode.Percent));

		/// <summary>
		/// The Executive Summary's Portfolio Return shown for P (30/50/20) and the case saved, New and
		/// opened again; P's weights of A and B typed as 25% and 55% on Define Portfolios, the case
		/// saved and opened again; the summary; then P's weights of A and B typed as 70% and 10%, and
		/// the summary opened again; then January 2021 picked as the main window's start date (the
		/// series begin January 2020), and the summary opened again. Returns P's Portfolio Return as
		/// the opened case's summary shows it each time, and the same by hand.
		/// </summary>
		public string[][] OpenedCaseSummary() => WithInput(formMain =>
		{
			string file = Path.Combine(m_Folder, "Summary.wpax");
			Action<double, double> type = (a, b) =>
			{
				Control weights = ElbeDexRunner.OpenNavigationPage(formMain, "Define Portfolios");
				int p = formMain.Session.ModelManager.Model.PortfolioModel.Portfolios.Collection.Single(x => x.DisplayName == "P").PortfolioID;
				ProgramInput.TypeWeight(weights, p, "A", a.ToString(System.Globalization.CultureInfo.CurrentCulture));
				ProgramInput.TypeWeight(weights, p, "B", b.ToString(System.Globalization.CultureInfo.CurrentCulture));
			};
			ShowPortfolioReturn(formMain);
			ElbeDexRunner.SaveNewOpen(formMain, file);
			type(0.25, 0.55);
			ElbeDexRunner.SaveNewOpen(formMain, file);
			List<string> shown = new List<string> { PortfolioReturnShown(ElbeDexRunner.OpenNavigationPage(formMain, "Executive Summary"), "m_grid_AbsoluteAttributes", "P") };
			type(0.7, 0.1);
			shown.Add(PortfolioReturnShown(ElbeDexRunner.OpenNavigationPage(formMain, "Executive Summary"), "m_grid_AbsoluteAttributes", "P"));
			((Janus.Windows.CalendarCombo.CalendarCombo)ElbeDexRunner.Field(formMain, "m_calendar_StartDate")).Value = new DateTime(2021, 1, 10);
			Application.DoEvents();
			shown.Add(PortfolioReturnShown(ElbeDexRunner.OpenNavigationPage(formMain, "Executive Summary"), "m_grid_AbsoluteAttributes", "P"));
			return new[] { shown.ToArray(), new[] { HandReturn(formMain, 0.25, 0.55, 0.2), HandReturn(formMain, 0.7, 0.1, 0.2), HandReturn(formMain, 0.7, 0.1, 0.2, 12) } };
		});

		/// <summary>
		/// Define Taxes: each asset's federal and state rates and shares of income, dividends and
		/// long-term gains typed into its grid, each column sent by its editor's Leave handler, then
		/// its spin editors' rates for qualified dividends and long-term gains (0.15, 0.20) typed in,
		/// the page staying open. Returns the spin editors' values as the page opened and after
		/// typing, the grid's EffectiveTaxRates of A, B and C on the open page, and the same by hand:
		/// o (f + s) + q (qd + s) + g (lt + s).
		/// </summary>
		public double[][] DefineTaxes() => WithInput(formMain =>
		{
			object page = ElbeDexRunner.OpenNavigationPage(formMain, "Define Taxes");
			DevExpress.XtraEditors.SpinEdit dividends = (DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_QualifiedDividendsTaxRate");
			DevExpress.XtraEditors.SpinEdit gains = (DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_LongTermGainsTaxRate");
			List<double> spins = new List<double> { (double)dividends.Value, (double)gains.Value };

			// federal, state, income, qualified dividends, long-term gains of A, B and C
			double[][] figures = { new[] { 0.35, 0.05, 0.5, 0.3, 0.1 }, new[] { 0.30, 0.04, 0.1, 0.3, 0.4 }, new[] { 0.25, 0.0, 1.0, 0.0, 0.0 } };
			string[] columns = { "FederalTaxRates", "StateTaxRates", "UnrealizedShortTermGains", "QualifiedDividends", "UnrealizedLongTermGains" };
			string[] editors = { "colFederalTaxRateEditor_OnLeave", "colStateTaxRateEditor_OnLeave", "colIncomeTaxWeightEditor_OnLeave", "colDividendsWeightEditor_OnLeave", "colLongTermWeightEditor_OnLeave" };
			GridView grid = View(page, "m_grid_Taxes");
			Func<string, int> row = name => ElbeDexRunner.Row(grid, "DisplayName", name);
			for (int c = 0; c < columns.Length; c++)
			{
				for (int a = 0; a < 3; a++)
					grid.SetRowCellValue(row("ABC".Substring(a, 1)), columns[c], figures[a][c]);
				Invoke(page, editors[c], null, EventArgs.Empty);
			}
			dividends.Value = 0.15m;
			gains.Value = 0.2m;
			spins.Add((double)dividends.Value);
			spins.Add((double)gains.Value);
			return new[]
			{
				spins.ToArray(),
				new[] { "A", "B", "C" }.Select(name => Convert.ToDouble(grid.GetRowCellValue(row(name), "EffectiveTaxRates"))).ToArray(),
				figures.Select(f => f[2] * (f[0] + f[1]) + f[3] * (0.15 + f[1]) + f[4] * (0.2 + f[1])).ToArray(),
			};
		});
	
		/// <summary>
		/// Constraints (licensed: created by the constructor the main window registers for it): Add
		/// clicked before an action is chosen; then Manage Groups chosen in its action list, a group
		/// "AB" added in its groups grid and A and B ticked in its assets grid; Create Group Constraint
		/// chosen, the group picked in the parameters grid's combo, the operator set to Less Or Equal
		/// and the value to 50%, and Add clicked; C's maximum set to 60% in its min/max grid. Then the
		/// optimization page's Optimize (the optimizer's reads have the assets' historical estimates
		/// calculated). Returns the model's constraints before and after, its groups, the page's
		/// groups and C's bounds, the constraint descriptions, and whether every frontier portfolio
		/// of the optimization page keeps A + B within 50% and C within 60% with the highest-return
		/// one's weights beside the hand solution.
		/// </summary>
		public string[][] Constraints() => WithInput(formMain =>
		{
			BelteTro.Model model = formMain.Session.ModelManager.Model;
			Func<string> describe = () => null;
			Func<string[]> constraints = () => model.ScenarioModel.Constraints.Collection.OrderBy(c => c.Identifier).Select(c => c.Type == TConstraintType.GroupConstraint
				? c.Type + " " + ((BelteTro.GroupDefinition)c.ActsOn).DisplayName + " " + c.Operator + " " + c.Value + " " + c.ValueType : c.Type.ToString()).ToArray();
			ISubForm page = ElbeDexRunner.OpenLicensedPage<ISubForm>(formMain, WFFlowControl.TWPA30GUIForms.Constraints);
			Invoke(page, "m_button_AddConstraint_Click", null, EventArgs.Empty);
			string[] before = constraints();

			DevExpress.XtraEditors.ListBoxControl actions = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Actions");
			Action<TConstraintActionType> choose = action =>
			{
				actions.SelectedItem = EvdeNor.Utility.ConstraintActionTypeToString(action);
				Invoke(page, "m_listBox_Actions_SelectedValueChanged", actions, EventArgs.Empty);
			};
			choose(TConstraintActionType.ManageGroups);
			// A name typed into the groups grid's new row: the row its table gains (the grid's
			// InitNewRow handler gives it a GroupID no row of the grid has).
			GridView groups = View(page, "m_grid_Groups");
			EvdeNor.Datasets.ConstraintsDataSet.GroupsDataTable groupTable = ((EvdeNor.WFConstraintsViewController)ElbeDexRunner.Field(page, "m_ViewController")).ConstraintsDataSet.Groups;
			EvdeNor.Datasets.ConstraintsDataSet.GroupsRow newGroup = groupTable.NewGroupsRow();
			newGroup.GroupID = groups.RowCount;
			newGroup.Name = "AB";
			groupTable.AddGroupsRow(newGroup);
			Application.DoEvents();
			// The focus moved from the new row to the group's row, as a click on it moves it.
			Delegate focusMoved = (Delegate)typeof(DevExpress.XtraGrid.Views.Base.ColumnView).GetField("FocusedRowChanged", Any).GetValue(groups);
			focusMoved.DynamicInvoke(groups, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(DevExpress.XtraGrid.GridControl.NewItemRowHandle, 0));
			GridView assets = View(page, "m_grid_Assets");
			foreach (string name in new[] { "A", "B" })
				assets.SetRowCellValue(ElbeDexRunner.Row(assets, "AssetDisplayName", name), "Selected", true);

			choose(TConstraintActionType.CreateGroupConstraint);
			GridView parameters = View(page, "m_grid_Parameters");
			Func<string, int> parameter = label => ElbeDexRunner.Row(parameters, "ParameterLabel", label);
			DevExpress.XtraEditors.Repository.RepositoryItemComboBox groupItems = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)ElbeDexRunner.Field(page, "m_comboBox_Groups_RepositoryItem");
			DevExpress.XtraEditors.ComboBoxEdit groupEditor = new DevExpress.XtraEditors.ComboBoxEdit();
			groupEditor.Properties.Items.AddRange(groupItems.Items.Cast<object>().ToArray());
			groupEditor.SelectedIndex = groupEditor.Properties.Items.IndexOf("AB");
			Invoke(page, "m_comboBox_Groups_RepositoryItem_SelectedIndexChanged", groupEditor, EventArgs.Empty);
			parameters.SetRowCellValue(parameter("Group to restrict"), "ParameterValue", "AB");
			parameters.SetRowCellValue(parameter("Operator"), "ParameterValue", EvdeNor.Utility.ConstraintOperatorToString(TConstraintOperator.LessOrEqual));
			parameters.SetRowCellValue(parameter("Value"), "ParameterValue", 0.5);
			Invoke(page, "m_button_AddConstraint_Click", null, EventArgs.Empty);

			GridView bounds = View(page, "m_grid_MinMax");
			int c = ElbeDexRunner.Row(bounds, "DisplayName", "C");
			bounds.SetRowCellValue(c, "Max", 0.6);
			Application.DoEvents();
			GridView constraintGrid = View(page, "m_grid_Constraints");
			// (The grids' last row is the row for a new entry.)
			string[] pageRows = ElbeDexRunner.Column(groups, "Name").Select(Convert.ToString).Where(n => n.Length > 0)
				.Concat(new[] { "C|" + bounds.GetRowCellValue(c, "Min") + "|" + bounds.GetRowCellValue(c, "Max") }).ToArray();
			string[] descriptions = ElbeDexRunner.Column(constraintGrid, "Description").Select(Convert.ToString).Where(d => d.Length > 0).ToArray();
			string[] modelGroups = model.AssetModel.GroupDefinitions.Collection.Select(g =>
			{
				string[] ids; double[] weights; bool[] selected;
				g.GetGroupInfo(out ids, out weights, out selected);
				return g.DisplayName + ":" + string.Concat(ids.Where((id, i) => selected[i]).Select(id => " " + id.Substring(0, 1)));
			}).ToArray();

			// The weights of the frontier's portfolios from the optimization page's weights grid.
			EvdeNor.WFPOptimizationViewController controller = Optimize(formMain);
			EvdeNor.Datasets.POptimizationDataSet table = controller.PortfolioOptimizationDataSet;
			Func<string, string, double> weight = (p, name) => (double)table.AssetWeightsConstraints.Single(row => row.DisplayName == name)[p];
			string[] optimal = table.EfficientFrontier.Where(row => !row.IsNull("isEfficient") && row.isEfficient).Select(row => row.PortfolioID.ToString()).ToArray();
			bool held = optimal.Length > 0 && optimal.All(p => weight(p, "A") + weight(p, "B") <= 0.5 + 1e-6 && weight(p, "C") <= 0.6 + 1e-6);
			double[] r = { HistoricalReturn("A"), HistoricalReturn("B"), HistoricalReturn("C") };
			// The highest return within the bounds: the group's share (50% at most, 40% at least as C
			// takes 60% at most) in its better asset, the rest in C.
			double group = Math.Max(r[0], r[1]) > r[2] ? 0.5 : 0.4;
			string hand = string.Join(" ", new[] { r[0] > r[1] ? group : 0, r[0] > r[1] ? 0 : group, 1 - group }.Select(w => w.ToString("0.00")));
			string top = optimal.OrderBy(p => weight(p, "A") * r[0] + weight(p, "B") * r[1] + weight(p, "C") * r[2]).Last();
			return new[]
			{
				before, constraints(), modelGroups, pageRows, descriptions,
				new[] { held ? "ok" : "not held", string.Join(" ", new[] { "A", "B", "C" }.Select(n => weight(top, n).ToString("0.00"))), hand },
			};
		});

		/// <summary>
		/// Constraints: Create Portfolio Constraint chosen in its action list, the portfolio's risk
		/// picked as the attribute in its parameters grid, the operator set to Less Or Equal and the
		/// value to a limit halfway between the least risk of any fully invested portfolio (searched
		/// in steps of 1%) and the risk of the asset of highest return, and Add clicked; then the optimization page's Optimize. Returns the limit
		/// with the risk of the asset of highest return, and the risk of each frontier portfolio's
		/// weights (from the page's weights grid) under the annual covariance of the series.
		/// </summary>
		public double[][] PortfolioRiskLimit() => WithInput(formMain =>
		{
			double[][] series = new[] { "A", "B", "C" }.Select(MonthlyReturns).ToArray();
			double[] returns = Annual.Returns(series);
			double[,] covariance = Annual.Covariances(series);
			double highest = Math.Sqrt(covariance[Array.IndexOf(returns, returns.Max()), Array.IndexOf(returns, returns.Max())]);
			Func<double[], double> risk = w => Math.Sqrt(Enumerable.Range(0, 3).Sum(i => Enumerable.Range(0, 3).Sum(j => w[i] * w[j] * covariance[i, j])));
			double least = Enumerable.Range(0, 101).SelectMany(a => Enumerable.Range(0, 101 - a).Select(b => risk(new[] { a / 100.0, b / 100.0, (100 - a - b) / 100.0 }))).Min();
			double limit = (least + highest) / 2;

			ISubForm page = ElbeDexRunner.OpenLicensedPage<ISubForm>(formMain, WFFlowControl.TWPA30GUIForms.Constraints);
			DevExpress.XtraEditors.ListBoxControl actions = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Actions");
			actions.SelectedItem = EvdeNor.Utility.ConstraintActionTypeToString(TConstraintActionType.CreatePortfolioConstraint);
			Invoke(page, "m_listBox_Actions_SelectedValueChanged", actions, EventArgs.Empty);
			GridView parameters = View(page, "m_grid_Parameters");
			Func<string, int> parameter = label => ElbeDexRunner.Row(parameters, "ParameterLabel", label);
			parameters.SetRowCellValue(parameter("Portfolio attribute to restrict"), "ParameterValue", EvdeNor.Utility.ConstraintValueTypeToString(TConstraintValueType.max_risk));
			parameters.SetRowCellValue(parameter("Operator"), "ParameterValue", EvdeNor.Utility.ConstraintOperatorToString(TConstraintOperator.LessOrEqual));
			parameters.SetRowCellValue(parameter("Value"), "ParameterValue", limit);
			Invoke(page, "m_button_AddConstraint_Click", null, EventArgs.Empty);

			EvdeNor.WFPOptimizationViewController controller = Optimize(formMain);
			EvdeNor.Datasets.POptimizationDataSet table = controller.PortfolioOptimizationDataSet;
			Func<string, double[]> weights = p => new[] { "A", "B", "C" }.Select(name => (double)table.AssetWeightsConstraints.Single(row => row.DisplayName == name)[p]).ToArray();
			double[] risks = table.EfficientFrontier.Where(row => !row.IsNull("isEfficient") && row.isEfficient).Select(row => risk(weights(row.PortfolioID.ToString()))).ToArray();
			return new[] { new[] { limit, highest }, risks };
		});
	}
}
