using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTroTypes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ElbeDex;
using EvdeNor;
using EvdeNor.Datasets;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The mean-variance optimization page of ElbeDex's main window, behind the licence check: four
	/// assets of monthly returns loaded and selected, the page created by the constructor the main
	/// window registers for it and its Optimize run as its button runs it behind the licence's
	/// asset-count check. Figures are checked against the series.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class OptimizationPageTests
	{
		[Fact]
		public void OptimizeOnThePageListsEachFrontierPortfolioWithTheReturnAndRiskOfItsWeights()
		{
			OptimizationPageResult page = ProgramDomain.Run((OptimizationPageRunner r) => r.Optimize(null));
			// The constraints grid shows the model's bounds: 0 to 1 for each asset.
			Assert.Equal(new[] { "0-1", "0-1", "0-1", "0-1" }, page.Bounds);
			Assert.Equal(10, page.Frontier.Length);
			Assert.Equal(10, page.ChartPoints);
			double[] returns = Annual.Returns(page.Series);
			double[,] covariance = Annual.Covariances(page.Series);
			Func<double[], double> risk = w => Math.Sqrt(Enumerable.Range(0, 4).Sum(i => Enumerable.Range(0, 4).Sum(j => w[i] * w[j] * covariance[i, j])));
			for (int k = 0; k < page.Frontier.Length; k++)
			{
				double[] w = page.Weights[k];
				Assert.Equal(1, w.Sum(), 8);
				Assert.All(w, x => Assert.InRange(x, -1e-8, 1 + 1e-8));
				Assert.Equal(w.Zip(returns, (a, b) => a * b).Sum(), page.Frontier[k][0], 8);
				Assert.Equal(risk(w), page.Frontier[k][1], 8);
				if (k > 0)
					Assert.True(page.Frontier[k][0] > page.Frontier[k - 1][0] && page.Frontier[k][1] >= page.Frontier[k - 1][1] - 1e-10);
			}
			// The first is the minimum-variance portfolio: no 2% shift between two assets lowers its risk.
			double[] first = page.Weights[0];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					if (i != j && first[i] >= 0.02)
					{
						double[] shifted = (double[])first.Clone();
						shifted[i] -= 0.02;
						shifted[j] += 0.02;
						Assert.True(risk(shifted) >= page.Frontier[0][1] - 1e-9);
					}
			// The last is the asset of the highest return alone.
			Assert.Equal(1, page.Weights.Last()[Array.IndexOf(returns, returns.Max())], 6);
			Assert.Equal("", page.Error);
			// The page's callback took the answer: it ends the calculation the request began.
			Assert.False(page.Calculating);
		}

		[Fact]
		public void RiskRangeSetOnThePageHoldsInEveryFrontierPortfolio()
		{
			OptimizationPageResult page = ProgramDomain.Run((OptimizationPageRunner r) => r.OptimizeWithinRange("m_rangeTrackBar_MVRisk", 2, 7));
			double[] returns = Annual.Returns(page.Series);
			double[,] covariance = Annual.Covariances(page.Series);
			Func<double[], double> risk = w => Math.Sqrt(Enumerable.Range(0, 4).Sum(i => Enumerable.Range(0, 4).Sum(j => w[i] * w[j] * covariance[i, j])));
			// The range's ten steps run from the least risk (the unlimited frontier's first portfolio) to
			// the risk of the asset of the highest return alone.
			double least = risk(page.Unlimited[0]), highest = Math.Sqrt(covariance[Array.IndexOf(returns, returns.Max()), Array.IndexOf(returns, returns.Max())]);
			double lower = least + 2 * (highest - least) / 10, upper = least + 7 * (highest - least) / 10;
			Assert.Equal("", page.Error);
			Assert.Equal(10, page.Frontier.Length);
			for (int k = 0; k < page.Frontier.Length; k++)
			{
				Assert.Equal(1, page.Weights[k].Sum(), 8);
				Assert.Equal(risk(page.Weights[k]), page.Frontier[k][1], 8);
				Assert.InRange(risk(page.Weights[k]), lower - 1e-6, upper + 1e-6);
			}
			// The frontier runs from the range's lower end to its upper end.
			Assert.Equal(lower, risk(page.Weights[0]), 5);
			Assert.Equal(upper, risk(page.Weights.Last()), 5);
		}

		[Fact]
		public void ReturnRangeSetOnThePageHoldsInEveryFrontierPortfolio()
		{
			OptimizationPageResult page = ProgramDomain.Run((OptimizationPageRunner r) => r.OptimizeWithinRange("m_rangeTrackBar_MVReturn", 3, 8));
			double[] returns = Annual.Returns(page.Series);
			Func<double[], double> portfolioReturn = w => w.Zip(returns, (a, b) => a * b).Sum();
			// The range's ten steps run from the least risky portfolio's return to the highest return.
			double least = portfolioReturn(page.Unlimited[0]);
			double lower = least + 3 * (returns.Max() - least) / 10, upper = least + 8 * (returns.Max() - least) / 10;
			Assert.Equal("", page.Error);
			Assert.Equal(10, page.Frontier.Length);
			Assert.All(page.Weights, w => Assert.InRange(portfolioReturn(w), lower - 1e-6, upper + 1e-6));
			Assert.Equal(lower, portfolioReturn(page.Weights[0]), 6);
			Assert.Equal(upper, portfolioReturn(page.Weights.Last()), 6);
		}

		[Fact]
		public void SecondTrackingErrorRangeSetOnThePageHoldsInEveryFrontierPortfolio()
		{
			double[] benchmarkTwo = { 0.4, 0.3, 0.2, 0.1 };
			OptimizationPageResult page = ProgramDomain.Run((OptimizationPageRunner r) => r.OptimizeWithinRange("m_rangeTrackBar_TrackingErrorTwo", 3, 8, benchmarkTwo));
			double[] returns = Annual.Returns(page.Series);
			double[,] covariance = Annual.Covariances(page.Series);
			Func<double[], double> trackingErrorTwo = w =>
			{
				double[] d = w.Zip(benchmarkTwo, (a, b) => a - b).ToArray();
				return Math.Sqrt(Enumerable.Range(0, 4).Sum(i => Enumerable.Range(0, 4).Sum(j => d[i] * d[j] * covariance[i, j])));
			};
			// The range's ten steps run from the least tracking error against Benchmark 2 (none: Benchmark 2
			// itself) to that of the asset of the highest return alone.
			int best = Array.IndexOf(returns, returns.Max());
			double highest = trackingErrorTwo(Enumerable.Range(0, 4).Select(i => i == best ? 1.0 : 0.0).ToArray());
			double lower = 3 * highest / 10, upper = 8 * highest / 10;
			Assert.Equal("", page.Error);
			// Without the range some frontier portfolios lie outside it.
			Assert.Contains(page.Unlimited, w => trackingErrorTwo(w) < lower - 1e-4 || trackingErrorTwo(w) > upper + 1e-4);
			Assert.Equal(10, page.Frontier.Length);
			Assert.All(page.Weights, w => Assert.Equal(1, w.Sum(), 8));
			Assert.All(page.Weights, w => Assert.InRange(trackingErrorTwo(w), lower - 1e-5, upper + 1e-5));
			// The frontier runs from the range's lower end to its upper end.
			Assert.Equal(lower, trackingErrorTwo(page.Weights[0]), 5);
			Assert.Equal(upper, trackingErrorTwo(page.Weights.Last()), 5);
			// The frontier chart draws them as Mean Tracking Error does: tracking error against Benchmark 1 (which
			// holds nothing here, so it is their risk) across, return up.
			AssertChartedFrontier(page, "MeanTrackingError", 2);
		}

		/// <summary>The frontier chart's series are those of the named type, its efficient points and spline each
		/// frontier portfolio's figure of the given column across and its return up.</summary>
		private static void AssertChartedFrontier(OptimizationPageResult page, string type, int across)
		{
			Assert.Equal(new[] { type + "Spline", type + "SavedPointSeries", type + "EfficientPointSeries" }, page.Chart.Keys);
			double[][] points = page.Chart[type + "EfficientPointSeries"];
			Assert.Equal(page.Frontier.Length, points.Length);
			for (int k = 0; k < points.Length; k++)
			{
				Assert.Equal(page.Frontier[k][across], points[k][0], 8);
				Assert.Equal(page.Frontier[k][0], points[k][1], 8);
			}
			Assert.Equal(points, page.Chart[type + "Spline"]);
		}

		[Fact]
		public void MeanVarianceWithTrackingErrorTickedWeighsVarianceAndTrackingErrorAgainstBenchmarkOne()
		{
			double[] benchmarkOne = { 0.1, 0.2, 0.3, 0.4 };
			OptimizationPageResult page = ProgramDomain.Run((OptimizationPageRunner r) => r.OptimizeAs("Mean Variance", "m_check_MVTrackingError", "Benchmark", benchmarkOne));
			double[] returns = Annual.Returns(page.Series);
			double[,] covariance = Annual.Covariances(page.Series);
			Func<double[], double> variance = d => Enumerable.Range(0, 4).Sum(i => Enumerable.Range(0, 4).Sum(j => d[i] * d[j] * covariance[i, j]));
			Func<double[], double> trackingError = w => Math.Sqrt(variance(w.Zip(benchmarkOne, (a, b) => a - b).ToArray()));
			// What the type weighs: the variance and the squared tracking error against the first benchmark.
			Func<double[], double> weighed = w => variance(w) + Math.Pow(trackingError(w), 2);
			Assert.Equal("", page.Error);
			Assert.Equal(10, page.Frontier.Length);
			for (int k = 0; k < page.Frontier.Length; k++)
			{
				double[] w = page.Weights[k];
				Assert.Equal(1, w.Sum(), 8);
				Assert.Equal(w.Zip(returns, (a, b) => a * b).Sum(), page.Frontier[k][0], 8);
				Assert.Equal(Math.Sqrt(variance(w)), page.Frontier[k][1], 8);
				Assert.Equal(trackingError(w), page.Frontier[k][2], 8);
				// No 2% shift among three assets that keeps the return (and between two assets for the
				// first, of the least weighed risk) lowers what the type weighs.
				for (int i = 0; i < 4; i++)
					for (int j = 0; j < 4; j++)
						for (int l = 0; l < 4; l++)
						{
							double[] d = new double[4];
							if (k == 0 && i != j && l == i) { d[i] = 1; d[j] = -1; }
							else if (i < j && j < l) { d[i] = returns[j] - returns[l]; d[j] = returns[l] - returns[i]; d[l] = returns[i] - returns[j]; }
							else continue;
							double scale = 0.02 / d.Max(x => Math.Abs(x));
							foreach (int sign in new[] { -1, 1 })
							{
								double[] shifted = w.Zip(d, (a, b) => a + sign * scale * b).ToArray();
								if (shifted.All(x => x >= 0 && x <= 1))
									Assert.True(weighed(shifted) >= weighed(w) - 1e-9);
							}
						}
			}
			// The first is not the least variance alone: a 2% shift between two assets lowers its variance.
			double[] first = page.Weights[0];
			Assert.Contains(Enumerable.Range(0, 16).Where(n => n / 4 != n % 4 && first[n / 4] >= 0.02), n =>
				variance(first.Select((x, i) => i == n / 4 ? x - 0.02 : i == n % 4 ? x + 0.02 : x).ToArray()) < variance(first) - 1e-9);
			Assert.Equal(1, page.Weights.Last()[Array.IndexOf(returns, returns.Max())], 6);
			// The frontier chart draws the frontier portfolios as Mean Variance does: risk across, return up.
			AssertChartedFrontier(page, "MeanVariance", 1);
		}

		[Fact]
		public void FrontierPortfolioSavedFromThePortfolioListIsARegularPortfolioOnDefinePortfolios()
		{
			string[][] listed = null;
			double[][] weights = ProgramDomain.Run((OptimizationPageRunner r) => r.SaveOptimalPortfolio(5, "Kept", out listed));
			// The optimization page lists it as a regular portfolio, Define Portfolios lists it beside
			// the frontier portfolio, with the frontier portfolio's weights.
			Assert.Contains("Kept", listed[0]);
			Assert.Contains("Kept", listed[1]);
			Assert.Contains("Optimal Portfolio 5", listed[1]);
			Assert.Equal(1, weights[0].Sum(), 8);
			Assert.Equal(weights[0], weights[1]);
		}

		[Fact]
		public void RightClickBelowTheLastPortfolioOfTheListSelectsNone()
		{
			Assert.Equal(-1, ProgramDomain.Run((OptimizationPageRunner r) => r.RightClickBelowTheList()));
		}

		[Fact]
		public void MaximaNoFullyInvestedPortfolioMeetsShowTheInfeasibleErrorOnAnOpenedCase()
		{
			OptimizationPageResult page = ProgramDomain.Run((OptimizationPageRunner r) => r.Optimize(0.2));
			Assert.Equal(new[] { "0-0.2", "0-0.2", "0-0.2", "0-0.2" }, page.Bounds);
			Assert.Equal("Infeasible", page.Error);
			Assert.Empty(page.Frontier);
		}
	}

	[Serializable]
	public class OptimizationPageResult
	{
		/// <summary>Per frontier row of the page's table: return, risk; the weights grid's weights of its portfolio.</summary>
		public double[][] Frontier, Weights;
		/// <summary>The weights of the frontier optimized before a limit was set on the page.</summary>
		public double[][] Unlimited;
		/// <summary>The monthly returns of the assets, asset by asset.</summary>
		public double[][] Series;
		/// <summary>The constraints grid's "min-max" per asset.</summary>
		public string[] Bounds;
		public int ChartPoints;
		/// <summary>The efficient-frontier chart's series by name: each shown point's argument and value.</summary>
		public System.Collections.Generic.Dictionary<string, double[][]> Chart;
		public string Error;
		/// <summary>Whether the page still counts itself calculating after the optimizer's answer.</summary>
		public bool Calculating;
	}

	/// <summary>Doubles equal within a tolerance.</summary>
	class Tolerance : System.Collections.Generic.IEqualityComparer<double>
	{
		private readonly double m_Tolerance;
		public Tolerance(double tolerance) { m_Tolerance = tolerance; }
		public bool Equals(double x, double y) { return Math.Abs(x - y) <= m_Tolerance; }
		public int GetHashCode(double x) { return 0; }
	}

	/// <summary>The annual return and covariance of monthly returns compounded over a year, as the model estimates them.</summary>
	static class Annual
	{
		public static double[] Returns(double[][] series) => series.Select(s => Math.Pow(1 + s.Average(), 12) - 1).ToArray();

		public static double[,] Covariances(double[][] series)
		{
			double[,] c = new double[series.Length, series.Length];
			for (int i = 0; i < series.Length; i++)
				for (int j = 0; j < series.Length; j++)
					c[i, j] = Covariance(series[i], series[j]);
			return c;
		}

		/// <summary>The covariance of two series of monthly returns compounded over a year (the periods independent).</summary>
		public static double Covariance(double[] x, double[] y)
		{
			double mx = x.Average(), my = y.Average();
			double cov = x.Zip(y, (a, b) => (a - mx) * (b - my)).Sum() / (x.Length - 1);
			return Math.Pow(cov + (1 + mx) * (1 + my), 12) - Math.Pow((1 + mx) * (1 + my), 12);
		}
	}

	public class OptimizationPageRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		internal static readonly string[] Assets = { "A", "B", "C", "D" };

		/// <summary>
		/// A new case of the main window with four assets; the series' monthly returns read back from
		/// the file.
		/// </summary>
		internal static double[][] StartCase(FormMain formMain, string folder)
		{
			string xml = TimeSeriesFile.WriteReturns(folder, Assets);
			ProgramInput.LoadAndSelect(formMain, xml, Assets);
			return TimeSeriesFile.Read(xml, Assets);
		}

		/// <summary>
		/// The optimization page of a new case; with a maximum, the case saved, New, opened again and
		/// the maximum entered in each asset's Max cell of the page's constraints grid. Then the page's
		/// Optimize; returns the page's frontier table, weights, bounds, chart points and button error.
		/// </summary>
		public OptimizationPageResult Optimize(double? max) => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("OptimizationPageTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				OptimizationPageResult result = new OptimizationPageResult { Series = StartCase(formMain, folder) };
				if (max != null)
					ElbeDexRunner.SaveNewOpen(formMain, Path.Combine(folder, "Optimization.wpax"));
				FormPOptimization page = ElbeDexRunner.OpenLicensedPage<FormPOptimization>(formMain, WFFlowControl.TWPA30GUIForms.POptimization);
				WFPOptimizationViewController controller = (WFPOptimizationViewController)ElbeDexRunner.Field(page, "m_ViewController");
				GridView grid = (GridView)((GridControl)ElbeDexRunner.Field(page, "m_grid_WeightsConstraints")).MainView;
				POptimizationDataSet table = controller.PortfolioOptimizationDataSet;
				if (max != null)
					for (int row = 0; row < table.AssetWeightsConstraints.Rows.Count; row++)
						grid.SetRowCellValue(row, "Max", max.Value);
				// What the Optimize button runs behind its licensed asset count.
				controller.CalculateOptimalPortfolio(TGUIElementID.geeOptimalPortfolioCalculate);
				Application.DoEvents();

				var frontier = table.EfficientFrontier.Where(row => !row.IsNull("isEfficient") && row.isEfficient).OrderBy(row => row.Return).ToArray();
				result.Frontier = frontier.Select(row => new[] { row.Return, row.Risk }).ToArray();
				var assetRows = table.AssetWeightsConstraints.OrderBy(row => row.DisplayName).ToArray();
				result.Weights = frontier.Select(f => assetRows.Select(row => (double)row[f.PortfolioID.ToString()]).ToArray()).ToArray();
				result.Bounds = assetRows.Select(row => row.Min + "-" + row.Max).ToArray();
				DevExpress.XtraCharts.ChartControl chart = (DevExpress.XtraCharts.ChartControl)ElbeDexRunner.Field(page, "m_chart_EfficientFrontier");
				MethodInfo shown = typeof(DevExpress.XtraCharts.Series).GetMethod("ShownPoints", Any);
				result.ChartPoints = ((System.Collections.ICollection)shown.Invoke(chart.Series[POptimizationViewController.EFChartSeries.MeanVarianceEfficientPointSeries.ToString()], new object[] { chart.DataSource })).Count;
				result.Error = ((ErrorProvider)ElbeDexRunner.Field(page, "m_OptimizationErrorProvider")).GetError((Control)ElbeDexRunner.Field(page, "m_button_Optimize"));
				result.Calculating = controller.OptimizationIsCalculating;
				page.OnFormExit();
				return result;
			}
		}));

		/// <summary>
		/// The optimization page of a new case optimized (its frontier's weights kept in Unlimited),
		/// then the thumbs of its range track bar given (risk, return or the second tracking error)
		/// moved to the steps given (of its 10) and Optimize again; with weights for Benchmark 2, they
		/// are typed on Define Portfolios first and the page's type is Mean Tracking Error with its
		/// Variance box checked (the two-benchmark type). Returns the page's frontier table, weights
		/// and button error.
		/// </summary>
		public OptimizationPageResult OptimizeWithinRange(string rangeBar, int minimum, int maximum, double[] benchmarkTwo = null) =>
			benchmarkTwo == null ? OptimizeAs(null, null, null, null, rangeBar, minimum, maximum)
				: OptimizeAs("Mean Tracking Error", "m_check_MTVariance", "Benchmark 2", benchmarkTwo, rangeBar, minimum, maximum);

		/// <summary>
		/// The optimization page of a new case, the benchmark given weighed on Define Portfolios first,
		/// the type given chosen in the page's list and its check box given checked, and Optimize; with
		/// a range track bar, as OptimizeWithinRange. Frontier rows: return, risk, tracking error
		/// against Benchmark 1; the frontier chart's series as it shows them.
		/// </summary>
		public OptimizationPageResult OptimizeAs(string type, string checkBox, string benchmark, double[] benchmarkWeights, string rangeBar = null, int minimum = 0, int maximum = 10) => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("OptimizationPageTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				OptimizationPageResult result = new OptimizationPageResult { Series = StartCase(formMain, folder) };
				if (benchmark != null)
					ProgramInput.WeighPortfolio(formMain, benchmark, Assets.Select((a, i) => Tuple.Create(a, benchmarkWeights[i])).ToArray());
				FormPOptimization page = ElbeDexRunner.OpenLicensedPage<FormPOptimization>(formMain, WFFlowControl.TWPA30GUIForms.POptimization);
				WFPOptimizationViewController controller = (WFPOptimizationViewController)ElbeDexRunner.Field(page, "m_ViewController");
				if (type != null)
				{
					((DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_OptimizationType")).SelectedItem = type;
					((DevExpress.XtraEditors.CheckEdit)ElbeDexRunner.Field(page, checkBox)).Checked = true;
					Application.DoEvents();
				}
				POptimizationDataSet table = controller.PortfolioOptimizationDataSet;
				Func<POptimizationDataSet.EfficientFrontierRow[]> frontier = () => table.EfficientFrontier.Where(row => !row.IsNull("isEfficient") && row.isEfficient).OrderBy(row => row.Return).ToArray();
				Func<double[][]> weights = () => frontier().Select(f => table.AssetWeightsConstraints.OrderBy(row => row.DisplayName).Select(row => (double)row[f.PortfolioID.ToString()]).ToArray()).ToArray();
				controller.CalculateOptimalPortfolio(TGUIElementID.geeOptimalPortfolioCalculate);
				Application.DoEvents();
				result.Unlimited = weights();
				if (rangeBar != null)
				{
					((DevExpress.XtraEditors.RangeTrackBarControl)ElbeDexRunner.Field(page, rangeBar)).Value = new DevExpress.XtraEditors.Repository.TrackBarRange(minimum, maximum);
					Application.DoEvents();
					controller.CalculateOptimalPortfolio(TGUIElementID.geeOptimalPortfolioCalculate);
					Application.DoEvents();
				}
				result.Frontier = frontier().Select(row => new[] { row.Return, row.Risk, row.IsNull("TrackingError") ? double.NaN : row.TrackingError }).ToArray();
				result.Weights = weights();
				DevExpress.XtraCharts.ChartControl chart = (DevExpress.XtraCharts.ChartControl)ElbeDexRunner.Field(page, "m_chart_EfficientFrontier");
				MethodInfo shown = typeof(DevExpress.XtraCharts.Series).GetMethod("ShownPoints", Any);
				result.Chart = chart.Series.ToDictionary(s => s.Name, s => ((System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPoint>)shown.Invoke(s, new object[] { chart.DataSource })).Select(p => new[] { p.NumericalArgument, p.Values[0] }).ToArray());
				result.Error = ((ErrorProvider)ElbeDexRunner.Field(page, "m_OptimizationErrorProvider")).GetError((Control)ElbeDexRunner.Field(page, "m_button_Optimize"));
				page.OnFormExit();
				return result;
			}
		}));

		/// <summary>The optimization page of a new case; its portfolio list right-clicked below its last item. Returns the list's selected index.</summary>
		public int RightClickBelowTheList() => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("OptimizationPageTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				StartCase(formMain, folder);
				FormPOptimization page = ElbeDexRunner.OpenLicensedPage<FormPOptimization>(formMain, WFFlowControl.TWPA30GUIForms.POptimization);
				DevExpress.XtraEditors.ListBoxControl list = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
				typeof(FormPOptimization).GetMethod("m_listBox_Portfolios_MouseClick", Any).Invoke(page, new object[] { list, new MouseEventArgs(MouseButtons.Right, 1, 2, list.ItemHeight * list.Items.Count + 2, 0) });
				page.OnFormExit();
				return list.SelectedIndex;
			}
		}));

		/// <summary>
		/// The optimization page of a new case optimized; then on its portfolio list the right-click
		/// menu of Optimal Portfolio n, its Save, the name typed in the popup and the popup's save
		/// button. Returns the frontier portfolio's weights on the page's weights grid and the saved
		/// portfolio's weights on Define Portfolios, asset by asset; listed: the portfolios the
		/// optimization page lists as regular, then those Define Portfolios lists.
		/// </summary>
		public double[][] SaveOptimalPortfolio(int n, string name, out string[][] listed)
		{
			string[][] names = null;
			double[][] weights = ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("OptimizationPageTests", folder =>
			{
				using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
				{
					StartCase(formMain, folder);
					FormPOptimization page = ElbeDexRunner.OpenLicensedPage<FormPOptimization>(formMain, WFFlowControl.TWPA30GUIForms.POptimization);
					WFPOptimizationViewController controller = (WFPOptimizationViewController)ElbeDexRunner.Field(page, "m_ViewController");
					controller.CalculateOptimalPortfolio(TGUIElementID.geeOptimalPortfolioCalculate);
					Application.DoEvents();

					DevExpress.XtraEditors.ListBoxControl list = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
					int index = list.Items.Cast<System.Data.DataRowView>().ToList().FindIndex(row => (string)row["PortfolioDisplayName"] == "Optimal Portfolio " + n);
					string frontierID = ((System.Data.DataRowView)list.Items[index])["PortfolioID"].ToString();
					System.Drawing.Rectangle item = list.GetItemRectangle(index);
					typeof(FormPOptimization).GetMethod("m_listBox_Portfolios_MouseClick", Any).Invoke(page, new object[] { list, new MouseEventArgs(MouseButtons.Right, 1, item.X + 2, item.Y + 2, 0) });
					((DevExpress.XtraBars.BarButtonItem)ElbeDexRunner.Field(page, "m_barButton_SaveOptimalPortfolio")).PerformClick();
					Control nameBox = (Control)ElbeDexRunner.Field(page, "m_button_SaveOptimalPortfolioAs");
					nameBox.Text = name;
					typeof(FormPOptimization).GetMethod("OnSaveOptimalPortfolioAsButtonEditClick", Any).Invoke(page, new object[] { nameBox, null });
					Application.DoEvents();
					double[] frontier = controller.PortfolioOptimizationDataSet.AssetWeightsConstraints.OrderBy(row => row.DisplayName).Select(row => (double)row[frontierID]).ToArray();
					string[] regular = list.Items.Cast<System.Data.DataRowView>().Where(row => !(bool)row["EfficientFrontier"]).Select(row => (string)row["PortfolioDisplayName"]).ToArray();
					page.OnFormExit();

					Control define = ElbeDexRunner.OpenNavigationPage(formMain, "Define Portfolios");
					var defined = ((DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(define, "m_listBox_Portfolios")).Items.Cast<System.Data.DataRowView>().ToArray();
					names = new[] { regular, defined.Select(row => (string)row["PortfolioDisplayName"]).ToArray() };
					string savedID = defined.Single(row => (string)row["PortfolioDisplayName"] == name)["PortfolioID"].ToString();
					double[] kept = ElbeDexRunner.Rows((DataGridView)ElbeDexRunner.Field(define, "m_grid_Portfolios")).OrderBy(row => (string)row["DisplayName"]).Select(row => Convert.ToDouble(row[savedID])).ToArray();
					return new[] { frontier, kept };
				}
			}));
			listed = names;
			return weights;
		}
	}
}
