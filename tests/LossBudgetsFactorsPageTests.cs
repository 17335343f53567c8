using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTroTypes;
using DevExpress.XtraEditors;
using ElbeDex;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The exposure-to-loss, risk-budgets and factor-analysis pages of ElbeDex's main window, behind
	/// the licence check: series A, B, C loaded and selected and a portfolio P of 30/50/20 defined,
	/// then each page opened as the main window opens it and driven by its own handlers; the figures
	/// are read from the page's grids and checked against the same figures worked out here from the
	/// series.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class LossBudgetsFactorsPageTests
	{
		private const double Value = 1000, Horizon = 2, Level = 0.95, Z = 1.6448536269514722;
		internal static readonly double[] Weights = { 0.3, 0.5, 0.2 }, Benchmark = { 0.2, 0.3, 0.5 }, BenchmarkTwo = { 0.6, 0.2, 0.2 };

		private static T Run<T>(Func<LossBudgetsFactorsRunner, string, T> run)
		{
			return ElbeDexRunner.InTempFolder("LossBudgetsFactors", folder => ProgramDomain.Run((LossBudgetsFactorsRunner r) => run(r, folder)));
		}

		private static double Covariance(double[] x, double[] y)
		{
			double mx = x.Average(), my = y.Average();
			return x.Select((v, t) => (v - mx) * (y[t] - my)).Sum() / (x.Length - 1);
		}

		/// <summary>The portfolio's yearly expected return and risk from the assets' (w'm, sqrt(w'Cw)).</summary>
		private static double PortfolioRisk(double[] w, double[] mean, double[,] covariance, out double mu)
		{
			mu = w.Select((wi, i) => wi * mean[i]).Sum();
			return Math.Sqrt(w.SelectMany((wi, i) => w.Select((wj, j) => wi * wj * covariance[i, j])).Sum());
		}

		private static double NormalDensity(double z) { return Math.Exp(-z * z / 2) / Math.Sqrt(2 * Math.PI); }

		[Fact]
		public void ExposureToLossPageShowsThePortfoliosValueAtRiskConditionalValueAtRiskAndProbabilityOfLoss()
		{
			// A threshold of 1.5 typed first is refused by the calculation; the page follows the next one.
			ExposureFigures shown = Run((r, folder) => r.ExposureToLoss(folder, Value, Horizon, Level, mistakenLevel: 1.5));
			double[,] covariance = Annual.Covariances(shown.Returns);
			double[] mean = Annual.Returns(shown.Returns);
			double mu, sigma = PortfolioRisk(Weights, mean, covariance, out mu);
			Assert.Equal(Value * (Z * sigma * Math.Sqrt(Horizon) - mu * Horizon), shown.ValueAtRisk, 4);
			Assert.Equal(Value * (sigma * Math.Sqrt(Horizon) * NormalDensity(Z) / (1 - Level) - mu * Horizon), shown.ConditionalValueAtRisk, 4);
			Assert.Equal(0.5 * (1 + Erf((0 - mu * Horizon) / (sigma * Math.Sqrt(Horizon)) / Math.Sqrt(2))), shown.ProbabilityOfLoss, 6);
		}

		[Fact]
		public void ExposureToLossPageShowsTheSimulatedFiguresAfterTheRibbonsRun()
		{
			ExposureFigures shown = Run((r, folder) => r.ExposureToLoss(folder, Value, Horizon, Level, true));
			// Each path's return over the horizon, the weights kept monthly; of 10 paths at 95% the
			// value at risk and its tail are the worst path's loss.
			double[] final = shown.Paths.Select(path => path.Aggregate(1.0, (g, month) => g * (1 + Weights.Select((w, i) => w * month[i]).Sum())) - 1).ToArray();
			Assert.Equal(10, final.Length);
			Assert.Equal(-Value * final.Min(), shown.ValueAtRisk, 6);
			Assert.Equal(-Value * final.Min(), shown.ConditionalValueAtRisk, 6);
			Assert.Equal(final.Count(r => r < 0) / 10.0, shown.ProbabilityOfLoss, 9);
		}

		[Fact]
		public void ExposureToLossPageShowsTheSimulatedFiguresRelativeToTheBenchmarkAfterTheRibbonsRun()
		{
			ExposureFigures shown = Run((r, folder) => r.ExposureToLoss(folder, Value, Horizon, Level, true, Benchmark));
			// Rebalanced monthly, each side kept at its weights of the starting value: the relative path adds up
			// the portfolio's monthly returns less the benchmark's; the joint loss compares the two grown paths.
			Func<double[], double[], double> month = (w, m) => w.Select((wi, i) => wi * m[i]).Sum();
			double[] relative = shown.Paths.Select(path => path.Sum(m => month(Weights, m) - month(Benchmark, m))).ToArray();
			Func<double[], double[]> grown = w => shown.Paths.Select(path => path.Aggregate(1.0, (g, m) => g * (1 + month(w, m))) - 1).ToArray();
			double[] final = grown(Weights), benchmark = grown(Benchmark);
			double joint = Enumerable.Range(0, 10).Count(p => final[p] < 0 && final[p] - benchmark[p] < 0) / 10.0;
			Assert.Equal(-Value * relative.Min(), shown.RelativeValueAtRisk, 6);
			Assert.Equal(-Value * relative.Min(), shown.RelativeConditionalValueAtRisk, 6);
			Assert.Equal(relative.Count(x => x < 0) / 10.0, shown.RelativeProbabilityOfLoss, 9);
			Assert.Equal(final.Count(x => x < 0) / 10.0 + relative.Count(x => x < 0) / 10.0 - 2 * joint, shown.SingleProbabilityOfLoss, 9);
		}

		[Fact]
		public void ExposureToLossPageOpensAfterOptimizeWithAColumnForEachPortfolioBesideTheFrontiers()
		{
			ExposureFigures shown = Run((r, folder) => r.ExposureToLossAfterOptimize(folder));
			double mu, sigma = PortfolioRisk(Weights, Annual.Returns(shown.Returns), Annual.Covariances(shown.Returns), out mu);
			Assert.Equal(1, shown.Horizon);
			// The new case's three portfolios and P; none for the frontier portfolios.
			Assert.Equal(new[] { "Current", "Benchmark", "Benchmark 2", "P" }, shown.Portfolios);
			// P's probability of loss over the page's horizon of a year, shown in percent to two decimals.
			Assert.Equal(0.5 * (1 + Erf(-mu / sigma / Math.Sqrt(2))), shown.ProbabilityOfLoss, 4);
			// And over two years once that horizon is set on the page: Phi(-2m / (s sqrt(2))).
			Assert.Equal(0.5 * (1 + Erf(-mu * 2 / (sigma * Math.Sqrt(2)) / Math.Sqrt(2))), shown.ProbabilityOfLossOverTwoYears, 4);
		}

		[Fact]
		public void RiskBudgetsPageShowsEachAssetsRiskBudgetSummingToThePortfoliosValueAtRisk()
		{
			BudgetFigures shown = Run((r, folder) => r.RiskBudgets(folder, Value, Horizon, Level));
			double[,] covariance = Annual.Covariances(shown.Returns);
			double[] mean = Annual.Returns(shown.Returns);
			double mu, sigma = PortfolioRisk(Weights, mean, covariance, out mu);
			// Each asset's part of the portfolio's value at risk: V w_i (z sqrt(H) (C w)_i / sigma - m_i H).
			for (int i = 0; i < 3; i++)
				Assert.Equal(Value * Weights[i] * (Z * Math.Sqrt(Horizon) * Weights.Select((w, j) => covariance[i, j] * w).Sum() / sigma - mean[i] * Horizon), shown.Budgets[i], 4);
			Assert.Equal(Value * (Z * sigma * Math.Sqrt(Horizon) - mu * Horizon), shown.ValueAtRisk, 4);
			Assert.Equal(shown.ValueAtRisk, shown.Budgets.Sum(), 6);
			// "% of Portfolio": each budget's share of the VaR, shown as a percent, adding up to 100%.
			for (int i = 0; i < 3; i++)
				Assert.Equal(shown.Budgets[i] / shown.ValueAtRisk, shown.Shares[i], 4);
			Assert.Equal(1, shown.Shares.Sum(), 4);
			// The summary's return relative to the second benchmark: (w - b2)'m.
			Assert.Equal(Weights.Select((w, i) => (w - BenchmarkTwo[i]) * mean[i]).Sum(), shown.ReturnRelativeTwo, 9);
		}

		[Fact]
		public void FactorAnalysisPageShowsThePortfoliosAndEachAssetsRegressionOnTheChosenFactor()
		{
			FactorFigures shown = Run((r, folder) => r.FactorAnalysis(folder));
			double[] f = shown.Returns[3];
			double[] p = Enumerable.Range(0, f.Length).Select(t => Weights.Select((w, i) => w * shown.Returns[i][t]).Sum()).ToArray();
			double beta = Covariance(p, f) / Covariance(f, f);
			Assert.Equal(beta, shown.Loading, 9);
			Assert.Equal(p.Average() - beta * f.Average(), shown.Intercept, 9);
			Assert.Equal(beta * beta * Covariance(f, f) / Covariance(p, p), shown.RSquared, 9);
			// The assets tab: each asset's own regression on F.
			for (int i = 0; i < 3; i++)
			{
				double[] a = shown.Returns[i];
				double b = Covariance(a, f) / Covariance(f, f);
				Assert.Equal(b, shown.AssetLoadings[i], 9);
				Assert.Equal(a.Average() - b * f.Average(), shown.AssetIntercepts[i], 9);
				Assert.Equal(b * b * Covariance(f, f) / Covariance(a, a), shown.AssetRSquared[i], 9);
			}
		}

		/// <summary>The error function (Abramowitz and Stegun 7.1.26 is too coarse; this sums its series).</summary>
		private static double Erf(double x)
		{
			double sum = 0, term = x;
			for (int n = 0; n < 200; n++)
			{
				sum += term / (2 * n + 1);
				term *= -x * x / (n + 1);
			}
			return 2 / Math.Sqrt(Math.PI) * sum;
		}
	}

	[Serializable]
	public class ExposureFigures
	{
		public double[][] Returns;
		public double ValueAtRisk, ConditionalValueAtRisk, ProbabilityOfLoss;
		/// <summary>Against the benchmark (typed for the case's Benchmark when given).</summary>
		public double RelativeValueAtRisk, RelativeConditionalValueAtRisk, RelativeProbabilityOfLoss, SingleProbabilityOfLoss;
		/// <summary>Under the Simulation type: the simulated monthly returns, path by path, month by month, asset by asset.</summary>
		public double[][][] Paths;
		/// <summary>The portfolios the all-portfolios grid has a column for; the horizon its spin editor shows.</summary>
		public string[] Portfolios;
		public double Horizon;
		/// <summary>P's probability of loss in the all-portfolios grid once a horizon of two years is set on the page.</summary>
		public double ProbabilityOfLossOverTwoYears;
	}

	[Serializable]
	public class BudgetFigures
	{
		public double[][] Returns;
		public double[] Budgets, Shares;
		public double ValueAtRisk, ReturnRelativeTwo;
	}

	[Serializable]
	public class FactorFigures
	{
		public double[][] Returns;
		public double Loading, Intercept, RSquared;
		/// <summary>A, B and C's in the page's assets tab.</summary>
		public double[] AssetLoadings, AssetIntercepts, AssetRSquared;
	}

	public class LossBudgetsFactorsRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		private static void Handle(object form, string handler, object sender)
		{
			form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { sender, EventArgs.Empty });
		}

		/// <summary>
		/// The main window with the series A, B, C of a test file selected (and its factor series F) and the portfolio P of
		/// 30/50/20 (the pages' reads have the historical estimates they rest on calculated); the main
		/// window's calculation type set to Analytic on its own combo, or left at its Simulation; the case's
		/// Benchmark and Benchmark 2 weighted when weights are given for them.
		/// </summary>
		private static FormMain Start(string folder, out double[][] returns, bool simulated = false, double[] benchmark = null, double[] benchmarkTwo = null)
		{
			FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes();
			// F is a factor series (asset class Factor), loaded beside the assets but not selected.
			string xml = TimeSeriesFile.WriteReturns(folder, "A", "B", "C", "F");
			TimeSeriesUT.TSDocument document = new TimeSeriesUT.TSDocument();
			document.ReadXml(xml);
			document.Series.Single(series => series.SeriesName == "F").AssetClass = "Factor";
			document.WriteXml(xml);
			ProgramInput.LoadAndSelect(formMain, xml, "A", "B", "C");
			ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", LossBudgetsFactorsPageTests.Weights[0]), Tuple.Create("B", LossBudgetsFactorsPageTests.Weights[1]), Tuple.Create("C", LossBudgetsFactorsPageTests.Weights[2]));
			foreach (Tuple<string, double[]> weighted in new[] { Tuple.Create("Benchmark", benchmark), Tuple.Create("Benchmark 2", benchmarkTwo) }.Where(b => b.Item2 != null))
				ProgramInput.WeighPortfolio(formMain, weighted.Item1, new[] { "A", "B", "C" }.Select((a, i) => Tuple.Create(a, weighted.Item2[i])).ToArray());
			Janus.Windows.EditControls.UIComboBox calculation = ((Janus.Windows.Ribbon.ComboBoxCommand)ElbeDexRunner.Field(formMain, "m_comboBox_CalulationType")).ComboBox;
			if (!simulated)
				calculation.SelectedIndex = calculation.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == TCalculationType.Analytic.ToString());
			returns = new[] { "A", "B", "C", "F" }.Select(name => document.Observation.Where(o => o.ObservationsRow.SeriesRow.SeriesName == name).Select(o => o.Value).ToArray()).ToArray();
			return formMain;
		}

		private static void SetSpin(Control page, string field, double value)
		{
			((SpinEdit)ElbeDexRunner.Field(page, field)).Value = (decimal)value;
		}

		/// <summary>Selects the list's row whose column holds the text, as a click on it does.</summary>
		private static DataRowView SelectRow(Control page, string field, string column, string text)
		{
			ListBoxControl list = (ListBoxControl)ElbeDexRunner.Field(page, field);
			list.SelectedItem = list.Items.Cast<DataRowView>().Single(row => (string)row[column] == text);
			return (DataRowView)list.SelectedItem;
		}

		private static void SelectText(Control page, string field, string text)
		{
			ListBoxControl list = (ListBoxControl)ElbeDexRunner.Field(page, field);
			list.SelectedItem = list.Items.Cast<object>().Single(item => item.ToString() == text);
		}

		/// <summary>The cell of the grid's shown row whose key column holds the key.</summary>
		private static double Cell(Control page, string grid, string keyColumn, string key, string column)
		{
			DataGridView shown = (DataGridView)ElbeDexRunner.Field(page, grid);
			DataRowView row = ElbeDexRunner.Rows(shown).Single(r => r[keyColumn].ToString() == key);
			Assert.Contains(shown.Columns.Cast<DataGridViewColumn>(), c => c.DataPropertyName == column && c.Visible);
			return Convert.ToDouble(row[column]);
		}

		/// <summary>The shown text of that cell, a percent (as "25.00 %"), as a fraction.</summary>
		private static double Percent(Control page, string grid, string keyColumn, string key, string column)
		{
			DataGridView shown = (DataGridView)ElbeDexRunner.Field(page, grid);
			int row = ElbeDexRunner.Rows(shown).ToList().FindIndex(r => r[keyColumn].ToString() == key);
			string text = shown.Rows[row].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == column).FormattedValue.ToString().Replace(" ", "");
			Assert.EndsWith("%", text);
			return double.Parse(text.TrimEnd('%'), System.Globalization.CultureInfo.CurrentCulture) / 100;
		}

		/// <summary>
		/// The exposure-to-loss page from the navigation: its portfolio value, VaR threshold and
		/// horizon set on its spin editors (under the Simulation type then the ribbon's Run, whose
		/// simulated returns are returned), P chosen in its portfolio list, then each risk measure
		/// chosen in its list; the selected portfolio's grid's absolute end-of-horizon figure of each.
		/// A mistaken threshold, if given, is typed first, once P is chosen.
		/// </summary>
		public ExposureFigures ExposureToLoss(string folder, double value, double horizon, double level, bool simulated = false, double[] benchmark = null, double mistakenLevel = double.NaN) => ElbeDexRunner.OnStaThread(() =>
		{
			ExposureFigures figures = new ExposureFigures();
			using (FormMain formMain = Start(folder, out figures.Returns, simulated, benchmark))
			{
				Control page = ElbeDexRunner.OpenNavigationPage(formMain, "Exposure to Loss");
				if (!double.IsNaN(mistakenLevel))
				{
					SelectRow(page, "m_listBox_Portfolios", "PortfolioDisplayName", "P");
					SetSpin(page, "m_spinEdit_VaRThreshold", mistakenLevel);
				}
				SetSpin(page, "m_spinEdit_PortfolioValue", value);
				SetSpin(page, "m_spinEdit_VaRThreshold", level);
				SetSpin(page, "m_spinEdit_HorizonVaR", horizon);
				if (simulated)
				{
					// The ribbon's Run of 10 paths (the simulation covers the horizon just set).
					((SpinEdit)ElbeDexRunner.Field(formMain, "m_spinEdit_NumberOfPaths")).EditValue = 10;
					((Janus.Windows.Ribbon.ButtonCommand)ElbeDexRunner.Field(formMain, "m_button_Simulate")).PerformClick();
					BelteTroTypes.MatrixData matrix = formMain.Session.ModelManager.Model.ScenarioModel.SimulationMatrices[new BelteTro.ScenarioModel.SimulationKey(TScenarioID.Default, TSimulationType.Bootstrap)];
					int[] d = matrix.Dimensions;
					byte[] bytes = System.IO.File.ReadAllBytes(matrix.MatrixBinaryFile.FileName.Path);
					figures.Paths = Enumerable.Range(0, d[2]).Select(p => Enumerable.Range(0, d[0]).Select(t => Enumerable.Range(0, d[1]).Select(a => BitConverter.ToDouble(bytes, 8 * (t + d[0] * (a + d[1] * p)))).ToArray()).ToArray()).ToArray();
				}
				SelectRow(page, "m_listBox_Portfolios", "PortfolioDisplayName", "P");
				Func<string, TPortfolioAttributeType, double> shown = (measure, column) =>
				{
					SelectText(page, "m_listBox_ExposureToLossMethods", measure);
					return Cell(page, "m_grid_SelectedExposureToLoss", "Name", "End-of-horizon", column.ToString());
				};
				figures.ValueAtRisk = shown("Value At Risk", TPortfolioAttributeType.ValueAtRiskPortfolioProportional);
				figures.ConditionalValueAtRisk = shown("Conditional Value At Risk", TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional);
				figures.ProbabilityOfLoss = shown("Probability Of Loss", TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional);
				if (benchmark != null)
				{
					figures.RelativeValueAtRisk = shown("Value At Risk", TPortfolioAttributeType.ValueAtRiskPositionProportional);
					figures.RelativeConditionalValueAtRisk = shown("Conditional Value At Risk", TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional);
					figures.RelativeProbabilityOfLoss = shown("Probability Of Loss", TPortfolioAttributeType.ProbabilityOfLossPositionProportional);
					figures.SingleProbabilityOfLoss = shown("Joint Probability Of Loss", TPortfolioAttributeType.ProbabilityOfLossSingle);
				}
			}
			return figures;
		});
	
		/// <summary>
		/// The optimization page's Optimize (what its button runs behind its licensed asset count),
		/// then the exposure-to-loss page from the navigation; the captions of the all-portfolios
		/// grid's portfolio columns, P's probability of loss in that grid and the page's horizon;
		/// then a horizon of two years set on the page's spin editor (the selected portfolio's tab shown) and
		/// the All Portfolios tab chosen, P's probability of loss in that grid again.
		/// </summary>
		public ExposureFigures ExposureToLossAfterOptimize(string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			ExposureFigures figures = new ExposureFigures();
			using (FormMain formMain = Start(folder, out figures.Returns))
			{
				FormPOptimization optimization = ElbeDexRunner.OpenLicensedPage<FormPOptimization>(formMain, WFFlowControl.TWPA30GUIForms.POptimization);
				((EvdeNor.WFPOptimizationViewController)ElbeDexRunner.Field(optimization, "m_ViewController")).CalculateOptimalPortfolio(TGUIElementID.geeOptimalPortfolioCalculate);
				Application.DoEvents();
				optimization.OnFormExit();
				Control page = ElbeDexRunner.OpenNavigationPage(formMain, "Exposure to Loss");
				figures.Horizon = (double)((SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_HorizonVaR")).Value;
				DataGridView grid = (DataGridView)ElbeDexRunner.Field(page, "m_grid_ExposureToLoss");
				DataGridViewColumn[] portfolios = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.DataPropertyName != "RowName").ToArray();
				figures.Portfolios = portfolios.Select(c => c.HeaderText).ToArray();
				Func<double> shown = () => double.Parse(((string)ElbeDexRunner.Rows(grid).Single(r => (string)r["TAttributeType"] == TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional.ToString())[portfolios.Single(c => c.HeaderText == "P").DataPropertyName]).TrimEnd('%', ' '), System.Globalization.CultureInfo.InvariantCulture) / 100;
				figures.ProbabilityOfLoss = shown();
				SetSpin(page, "m_spinEdit_HorizonVaR", 2);
				((Janus.Windows.UI.Dock.UIPanelGroup)ElbeDexRunner.Field(page, "m_panel_BottomContent")).SelectedPanel = (Janus.Windows.UI.Dock.UIPanel)ElbeDexRunner.Field(page, "m_panel_AllPortfolioETL");
				figures.ProbabilityOfLossOverTwoYears = shown();
			}
			return figures;
		});

		/// <summary>
		/// The risk-budgets page from the navigation: its portfolio value, horizon and probability
		/// threshold set on its spin editors, P chosen in its portfolio list and the risk budget
		/// chosen in its list; each asset's budget from the budgets grid and the end-of-horizon VaR
		/// from the summary grid.
		/// </summary>
		public BudgetFigures RiskBudgets(string folder, double value, double horizon, double level) => ElbeDexRunner.OnStaThread(() =>
		{
			BudgetFigures figures = new BudgetFigures();
			using (FormMain formMain = Start(folder, out figures.Returns, false, null, LossBudgetsFactorsPageTests.BenchmarkTwo))
			{
				Control page = ElbeDexRunner.OpenNavigationPage(formMain, "Risk Budgets");
				SetSpin(page, "m_spinEdit_PortfolioValue", value);
				SetSpin(page, "m_spinEdit_TimeHorizon", horizon);
				SetSpin(page, "m_spinEdit_ProbabilityThreshold", level);
				SelectRow(page, "m_listBox_Portfolios", "PortfolioDisplayName", "P");
				SelectText(page, "m_listBox_RiskBudgetMethod", "Risk Budget");
				figures.Budgets = new[] { "A", "B", "C" }.Select(asset => Cell(page, "m_grid_RiskBudgets", "AssetDisplayName", asset, "RiskBudget")).ToArray();
				figures.Shares = new[] { "A", "B", "C" }.Select(asset => Percent(page, "m_grid_RiskBudgets", "AssetDisplayName", asset, "PercentOfPortfolio")).ToArray();
				figures.ValueAtRisk = Cell(page, "m_grid_AttributeSummary", "AttributeName", "End-of-horizon VaR", "Absolute");
				figures.ReturnRelativeTwo = Cell(page, "m_grid_AttributeSummary", "AttributeName", "Return", "RelativeTwo");
			}
			return figures;
		});
	
		/// <summary>
		/// The factor-analysis page (licensed, so created by the constructor the main window registers
		/// for it): all risk factors chosen with its Select All Factors command and P in its portfolio
		/// list, with its first regression and analysis types (multiple regression, factor loadings);
		/// the selected portfolio's grid's loading on F, intercept and R2, and those of each asset in its assets grid.
		/// </summary>
		public FactorFigures FactorAnalysis(string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			FactorFigures figures = new FactorFigures();
			using (FormMain formMain = Start(folder, out figures.Returns))
			{
				Control page = (Control)ElbeDexRunner.OpenLicensedPage<ISubForm>(formMain, WFFlowControl.TWPA30GUIForms.RiskFactors);
				page.GetType().GetMethod("OnSelectAllFactorsBarButtonItemClick", Any).Invoke(page, new object[] { null, null });
				string portfolio = SelectRow(page, "m_listBox_Portfolios", "PortfolioDisplayName", "P")["PortfolioID"].ToString();
				Func<string, double> shown = row => Cell(page, "m_grid_SelectedPortfolio", "FactorDisplayName", row, portfolio);
				figures.Loading = shown("F");
				figures.Intercept = shown("Intercept");
				figures.RSquared = shown("R²");
				Func<string, double[]> assets = row => new[] { "A", "B", "C" }.Select(asset => Cell(page, "m_grid_AllAssets", "FactorDisplayName", row, asset)).ToArray();
				figures.AssetLoadings = assets("F");
				figures.AssetIntercepts = assets("Intercept");
				figures.AssetRSquared = assets("R²");
			}
			return figures;
		});
	}
}
