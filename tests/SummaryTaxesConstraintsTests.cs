using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTroTypes;
using ElbeDex;
using WPA30Messaging;
using Xunit;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using Message = WPA30Messaging.Message;

namespace Tests
{
	/// <summary>
	/// The Executive Summary, Define Taxes and Constraints pages of ElbeDex's main window, behind the
	/// licence check: series A, B and C of monthly returns loaded and selected, portfolios P (30/50/20) and Q (60/40/0)
	/// weighted, then each page opened as the main window opens it and driven through its own handlers;
	/// its figures read from its own grids and checked against a hand computation from the series file.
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
		public void DefineTaxesShowsEachAssetsEffectiveTaxRateFromItsGridAndSpinEditors()
		{
			double[][] shown = InProgramDomain(r => r.DefineTaxes());
			// The spin editors as the page opened (the model's rates), then as it opened again.
			Assert.Equal(new[] { 0.0, 0.0, 0.15, 0.2 }, shown[0]);
			for (int i = 0; i < 3; i++)
				Assert.Equal(shown[2][i], shown[1][i], 12);
		}
	}

	public class SummaryTaxesConstraintsRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		private string m_Folder;

		private static object Invoke(object target, string method, params object[] args) => target.GetType().GetMethod(method, Any).Invoke(target, args);

		/// <summary>The main window with A, B and C selected and P and Q weighted; work runs on it in a
		/// folder of its own.</summary>
		private T WithInput<T>(Func<FormMain, T> work) => ElbeDexRunner.OnStaThread(() =>
		{
			m_Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SummaryTaxesConstraints-" + Guid.NewGuid().ToString("N"))).FullName;
			try
			{
				using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
				{
					ProgramInput.LoadAndSelect(formMain, TimeSeriesFile.WriteReturns(m_Folder, "A", "B", "C"), "A", "B", "C");
					ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 0.3), Tuple.Create("B", 0.5), Tuple.Create("C", 0.2));
					ProgramInput.DefinePortfolio(formMain, "Q", Tuple.Create("A", 0.6), Tuple.Create("B", 0.4), Tuple.Create("C", 0.0));
					return work(formMain);
				}
			}
			finally
			{
				try { Directory.Delete(m_Folder, true); } catch (IOException) { }
			}
		});

		/// <summary>The monthly returns of a series, read back from the file.</summary>
		private double[] MonthlyReturns(string name)
		{
			TimeSeriesUT.TSDocument doc = new TimeSeriesUT.TSDocument();
			doc.ReadXml(Path.Combine(m_Folder, "series.xml"));
			return doc.Observation.Where(o => o.ObservationsRow.SeriesRow.SeriesName == name).Select(o => o.Value).ToArray();
		}

		/// <summary>The historical return estimate: the mean monthly return compounded over a year.</summary>
		private double HistoricalReturn(string name) => Math.Pow(1 + MonthlyReturns(name).Average(), 12) - 1;

		private static ISubForm OpenNavigationPage(FormMain formMain, string key)
		{
			Janus.Windows.ButtonBar.ButtonBar bar = (Janus.Windows.ButtonBar.ButtonBar)ElbeDexRunner.Field(formMain, "m_buttonBar_Navigation");
			bar.PerformItemClick(bar.Groups.SelectMany(g => g.Items).Single(i => i.Key == key));
			Application.DoEvents();
			return ((WFFlowControl)ElbeDexRunner.Field(formMain, "m_flowControl")).CurrentSubForm;
		}

		private static GridView View(object form, string grid) => (GridView)((DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(form, grid)).MainView;

		/// <summary>
		/// The Executive Summary: its Customize Attributes button opens the attribute panel, Portfolio
		/// Return is ticked there and the button closes it. The assets' historical return estimates are
		/// calculated first, as the Return page has them (that page has no calculate request of its
		/// own). Returns the attribute grid's Portfolio Return cells of P and Q, the same formatted from
		/// the hand computation (weights times the mean monthly returns compounded over a year), and the
		/// allocations grid's rows of P and Q.
		/// </summary>
		public string[][] ExecutiveSummary() => WithInput(formMain =>
		{
			Message returns = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
			returns.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Historical);
			formMain.Session.HandleSynchronousMessage(returns);

			object page = OpenNavigationPage(formMain, "Executive Summary");
			Invoke(page, "m_button_CustomizeAttributes_MouseClick", null, null);
			GridView available = View(page, "m_grid_AvailableAttributes");
			int row = Enumerable.Range(0, available.RowCount).Single(h => Convert.ToInt32(available.GetRowCellValue(h, "Attribute")) == (int)TPortfolioAttributeType.PortfolioReturn);
			available.FocusedRowHandle = row;
			Invoke(page, "m_gridView_AvailableAttributes_CellValueChanging", available, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(row, available.Columns["Displayed"], true));
			Invoke(page, "m_button_CustomizeAttributes_MouseClick", null, null);
			Application.DoEvents();

			GridView attributes = View(page, "m_grid_AbsoluteAttributes"), allocations = View(page, "m_grid_AbsoluteAllocations");
			Func<GridView, string, string> column = (view, caption) => view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == caption).FieldName;
			int returnRow = Enumerable.Range(0, attributes.RowCount).Single(h => (string)attributes.GetRowCellValue(h, "DisplayName") == "Portfolio Return");
			double a = HistoricalReturn("A"), b = HistoricalReturn("B"), c = HistoricalReturn("C");
			string format = EvdeNor.WFFormattingHelper.GetFormatString(formMain.Session.Preferences, TDisplayMode.Percent);
			return new[]
			{
				new[] { "P", "Q" }.Select(p => Convert.ToString(attributes.GetRowCellValue(returnRow, column(attributes, p)))).ToArray(),
				new[] { 0.3 * a + 0.5 * b + 0.2 * c, 0.6 * a + 0.4 * b }.Select(r => r.ToString(format)).ToArray(),
				Enumerable.Range(0, allocations.RowCount).Select(h => allocations.GetRowCellValue(h, "DisplayName") + "|" + allocations.GetRowCellValue(h, column(allocations, "P")) + "|" + allocations.GetRowCellValue(h, column(allocations, "Q"))).ToArray(),
			};
		});
	
		/// <summary>
		/// Define Taxes: its spin editors' rates for qualified dividends and long-term gains (0.15,
		/// 0.20) typed in, each asset's federal and state rates and shares of income, dividends and
		/// long-term gains typed into its grid, each column sent by its editor's Leave handler. The
		/// effective tax rates are then calculated (the request the tax calculator answers: the page
		/// has none of its own, and the model answers a stale rate as Dirty) and the page opened
		/// again. Returns the spin editors' values as the page first opened and as it opened again,
		/// the grid's EffectiveTaxRates of A, B and C, and the same by hand:
		/// o (f + s) + q (qd + s) + g (lt + s).
		/// </summary>
		public double[][] DefineTaxes() => WithInput(formMain =>
		{
			object page = OpenNavigationPage(formMain, "Define Taxes");
			DevExpress.XtraEditors.SpinEdit dividends = (DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_QualifiedDividendsTaxRate");
			DevExpress.XtraEditors.SpinEdit gains = (DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_LongTermGainsTaxRate");
			List<double> spins = new List<double> { (double)dividends.Value, (double)gains.Value };
			dividends.Value = 0.15m;
			gains.Value = 0.2m;

			// federal, state, income, qualified dividends, long-term gains of A, B and C
			double[][] figures = { new[] { 0.35, 0.05, 0.5, 0.3, 0.1 }, new[] { 0.30, 0.04, 0.1, 0.3, 0.4 }, new[] { 0.25, 0.0, 1.0, 0.0, 0.0 } };
			string[] columns = { "FederalTaxRates", "StateTaxRates", "UnrealizedShortTermGains", "QualifiedDividends", "UnrealizedLongTermGains" };
			string[] editors = { "colFederalTaxRateEditor_OnLeave", "colStateTaxRateEditor_OnLeave", "colIncomeTaxWeightEditor_OnLeave", "colDividendsWeightEditor_OnLeave", "colLongTermWeightEditor_OnLeave" };
			GridView grid = View(page, "m_grid_Taxes");
			Func<string, int> row = name => Enumerable.Range(0, grid.RowCount).Single(h => (string)grid.GetRowCellValue(h, "DisplayName") == name);
			for (int c = 0; c < columns.Length; c++)
			{
				for (int a = 0; a < 3; a++)
					grid.SetRowCellValue(row("ABC".Substring(a, 1)), columns[c], figures[a][c]);
				Invoke(page, editors[c], null, EventArgs.Empty);
			}
			Message calculate = new Message(TMessageSubject.AssetModelData, TMessageAction.Calculate);
			calculate.AddData(TMessageData.kAttribute, TAssetAttributeType.TaxEffective);
			formMain.Session.HandleSynchronousMessage(calculate);

			OpenNavigationPage(formMain, "Welcome");
			page = OpenNavigationPage(formMain, "Define Taxes");
			spins.Add((double)((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_QualifiedDividendsTaxRate")).Value);
			spins.Add((double)((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_LongTermGainsTaxRate")).Value);
			grid = View(page, "m_grid_Taxes");
			return new[]
			{
				spins.ToArray(),
				new[] { "A", "B", "C" }.Select(name => Convert.ToDouble(grid.GetRowCellValue(row(name), "EffectiveTaxRates"))).ToArray(),
				figures.Select(f => f[2] * (f[0] + f[1]) + f[3] * (0.15 + f[1]) + f[4] * (0.2 + f[1])).ToArray(),
			};
		});
	}
}
