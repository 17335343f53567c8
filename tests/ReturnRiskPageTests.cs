using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElbeDex;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The Return and Risk pages of ElbeDex's main window, behind the licence check, over three
	/// monthly series of returns selected as assets and a portfolio weighted: the figures each page
	/// shows from its own controls, against the annual figures of the series computed here.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class ReturnRiskPageTests
	{
		private static readonly string[] Assets = { "A", "B", "C" };

		[Fact]
		public void ReturnPageShowsTheHistoricalReturnsOfTheChosenTypeAndRefreshesThemWhenTheEstimationChanges()
		{
			ElbeDexRunner.InTempFolder("ReturnRiskPageTests", folder =>
			{
				double[][] shown = ProgramDomain.Run((ReturnRiskPageRunner r) => r.ReturnPage(folder));
				double[][] monthly = Assets.Select(a => MonthlyReturns(folder, a)).ToArray();
				// The arithmetic mean of the months, compounded over the year.
				Assert.Equal(monthly.Select(r => Math.Pow(1 + r.Average(), 12) - 1), shown[0], new Close(10));
				// Low frequency: the months compounded into quarters, their mean compounded over the year.
				Assert.Equal(monthly.Select(r => Math.Pow(1 + Quarters(r).Average(), 4) - 1), shown[1], new Close(10));
			});
		}

		[Fact]
		public void RiskPageShowsTheRisksAndTheWholeCorrelationMatrixOfTheChosenTypeWithTheDecayTypedOnIt()
		{
			ElbeDexRunner.InTempFolder("ReturnRiskPageTests", folder =>
			{
				double[][] shown = ProgramDomain.Run((ReturnRiskPageRunner r) => r.RiskPage(folder));
				// Exponentially weighted: the month s back from the last weighs 0.9^s; mean and
				// covariance of the months so weighted, compounded over the year.
				double[][] monthly = Assets.Select(a => MonthlyReturns(folder, a)).ToArray();
				int t = monthly[0].Length;
				double[] w = Enumerable.Range(0, t).Select(i => Math.Pow(0.9, t - 1 - i)).ToArray();
				w = w.Select(x => x / w.Sum()).ToArray();
				double[] mean = monthly.Select(r => r.Select((x, i) => w[i] * x).Sum()).ToArray();
				Func<int, int, double> annual = (j, k) =>
				{
					double cov = Enumerable.Range(0, t).Sum(i => w[i] * (monthly[j][i] - mean[j]) * (monthly[k][i] - mean[k]));
					double growth = (1 + mean[j]) * (1 + mean[k]);
					return Math.Pow(cov + growth, 12) - Math.Pow(growth, 12);
				};
				double[] risks = Enumerable.Range(0, 3).Select(j => Math.Sqrt(annual(j, j))).ToArray();
				Assert.Equal(risks, shown[0], new Close(10));
				// The whole matrix, both sides of the diagonal.
				Assert.Equal(Enumerable.Range(0, 9).Select(c => annual(c / 3, c % 3) / (risks[c / 3] * risks[c % 3])), shown[1], new Close(10));
				// A turbulence threshold typed on one of its editors shows on the others; the blend
				// probability keeps its start value.
				Assert.Equal(new[] { 0.3, 0.3, 0.3, 0.5 }, shown[2]);
			});
		}

		[Fact]
		public void RiskPagesTurbulenceTabChartsEachMonthsTurbulenceOfTheAssetsAndTheTurbulentCutoffAndCopiesThem()
		{
			ElbeDexRunner.InTempFolder("ReturnRiskPageTests", folder =>
			{
				double[][] shown = ProgramDomain.Run((ReturnRiskPageRunner r) => r.TurbulenceChart(folder));
				// Each month's squared Mahalanobis distance: its returns less their means, under the
				// inverse of their sample covariance.
				double[][] monthly = Assets.Select(a => MonthlyReturns(folder, a)).ToArray();
				int t = monthly[0].Length;
				double[] mean = monthly.Select(r => r.Average()).ToArray();
				double[,] cov = new double[3, 3];
				for (int j = 0; j < 3; j++)
					for (int k = 0; k < 3; k++)
						cov[j, k] = Enumerable.Range(0, t).Sum(i => (monthly[j][i] - mean[j]) * (monthly[k][i] - mean[k])) / (t - 1);
				double[] distances = Enumerable.Range(0, t).Select(i =>
				{
					double[] d = Enumerable.Range(0, 3).Select(j => monthly[j][i] - mean[j]).ToArray();
					return d.Zip(Solve(cov, d), (a, b) => a * b).Sum();
				}).ToArray();
				// The months from January 2020 on, as year * 12 + month - 1, then their turbulence.
				Assert.Equal(Enumerable.Range(0, t).Select(i => 2020 * 12.0 + i), shown[0]);
				Assert.Equal(distances, shown[1], new Close(10));
				// The cutoff the calculation works out: the median of the distances (the quantile of
				// the blend probability, 0.5, that the calculation passes as its threshold).
				double[] sorted = distances.OrderBy(d => d).ToArray();
				Assert.Equal((sorted[t / 2 - 1] + sorted[t / 2]) / 2, shown[2].Single(), 10);
				// The chart's Copy puts each month and its turbulence on the clipboard.
				Assert.Equal(shown[0], shown[3]);
				Assert.Equal(distances, shown[4], new Close(10));
			});
		}

		[Fact]
		public void RiskPagesTurbulenceChartDrawsItsCutoffLine()
		{
			ElbeDexRunner.InTempFolder("ReturnRiskPageTests", folder =>
			{
				Assert.Equal("line drawn, quiet bars above it 0, turbulent bars above it True", ProgramDomain.Run((ReturnRiskPageRunner r) => r.TurbulenceCutoffDrawn(folder)));
			});
		}

		/// <summary>The solution x of a x = b (Gaussian elimination with partial pivoting).</summary>
		private static double[] Solve(double[,] a, double[] b)
		{
			int n = b.Length;
			double[,] m = (double[,])a.Clone();
			double[] x = (double[])b.Clone();
			for (int c = 0; c < n; c++)
			{
				int p = Enumerable.Range(c, n - c).OrderBy(r => -Math.Abs(m[r, c])).First();
				for (int k = 0; k < n; k++) { double tmp = m[c, k]; m[c, k] = m[p, k]; m[p, k] = tmp; }
				double tb = x[c]; x[c] = x[p]; x[p] = tb;
				for (int r = 0; r < n; r++)
					if (r != c)
					{
						double f = m[r, c] / m[c, c];
						for (int k = 0; k < n; k++)
							m[r, k] -= f * m[c, k];
						x[r] -= f * x[c];
					}
			}
			return Enumerable.Range(0, n).Select(i => x[i] / m[i, i]).ToArray();
		}

		private static double[] Quarters(double[] months)
		{
			return Enumerable.Range(0, months.Length / 3).Select(q => months.Skip(3 * q).Take(3).Aggregate(1.0, (g, r) => g * (1 + r)) - 1).ToArray();
		}

		/// <summary>The monthly returns of a series, read back from the file.</summary>
		private static double[] MonthlyReturns(string folder, string name)
		{
			return TimeSeriesFile.Read(Path.Combine(folder, "series.xml"), name)[0];
		}

		private class Close : IEqualityComparer<double>
		{
			private readonly int m_Digits;
			public Close(int digits) { m_Digits = digits; }
			public bool Equals(double x, double y) { return Math.Round(x - y, m_Digits) == 0; }
			public int GetHashCode(double x) { return 0; }
		}
	}

	public class ReturnRiskPageRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// The Return page opened from the navigation; Historical chosen in its list of return types,
		/// then the low-frequency estimation in its historical options. Returns the Historical column
		/// of its grid (assets A, B, C) after each.
		/// </summary>
		public double[][] ReturnPage(string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				Control page = Start(formMain, folder, "Return");
				double[] arithmetic = Historical(page);
				((RadioGroup)ElbeDexRunner.Field(page, "m_radioGroup_Historical")).SelectedIndex = 2;
				return new[] { arithmetic, Column((DataGridView)ElbeDexRunner.Field(page, "m_grid_ExpectedReturn"), "Historical") };
			}
		});

		/// <summary>The named series of a file selected as assets, then the Return page opened from the
		/// navigation and Historical chosen in its list of return types: the Historical column of its grid.</summary>
		public double[] HistoricalReturns(string xml, params string[] assets) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				ProgramInput.LoadAndSelect(formMain, xml, assets);
				return Historical(ElbeDexRunner.OpenNavigationPage(formMain, "Return"));
			}
		});

		/// <summary>Historical chosen in the Return page's list of return types: the Historical column of its grid.</summary>
		private static double[] Historical(Control page)
		{
			ListBoxControl types = (ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_ReturnTypes");
			types.SelectedItem = types.Items.Cast<DataRowView>().Single(row => (string)row["ReturnType"] == "Historical");
			page.GetType().GetMethod("m_listBox_ReturnTypes_OnSelectedValueChanged", Any).Invoke(page, new object[] { types, EventArgs.Empty });
			return Column((DataGridView)ElbeDexRunner.Field(page, "m_grid_ExpectedReturn"), "Historical");
		}

		/// <summary>
		/// The Risk page opened from the navigation; Exponential chosen in its list of risk types, a
		/// decay of 0.9 typed on its decay editor, a threshold of 0.3 on its first turbulence
		/// threshold editor. Returns the Exponential column of its risk grid and the cells of its
		/// correlation grid (assets A, B, C), and the values its three threshold editors and its
		/// blend probability editor show.
		/// </summary>
		public double[][] RiskPage(string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				Control page = Start(formMain, folder, "Risk");
				ListBoxControl types = (ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_RiskTypes");
				types.SelectedItem = types.Items.Cast<DataRowView>().Single(row => (string)row["RiskType"] == "Exponential");
				((SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_ExponentialDecay")).Value = 0.9m;
				((SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_TurbulenceThreshold")).Value = 0.3m;
				DataGridView correlations = (DataGridView)ElbeDexRunner.Field(page, "m_grid_AssetCorrelation");
				string[] ids = ElbeDexRunner.Rows(correlations).OrderBy(row => (string)row["DisplayName"]).Select(row => (string)row["AssetID"]).ToArray();
				double[] matrix = ids.SelectMany(id => Column(correlations, id)).ToArray();
				double[] editors = new[] { "m_spinEdit_TurbulenceThreshold", "m_spinEdit_TurbulenceThresholdForQuiet", "m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend", "m_spinEdit_QuietTurbulentBlendProbability" }
					.Select(editor => (double)((SpinEdit)ElbeDexRunner.Field(page, editor)).Value).ToArray();
				return new[] { Column((DataGridView)ElbeDexRunner.Field(page, "m_grid_ExpectedRisk"), "Exponential"), matrix, editors };
			}
		});

		/// <summary>
		/// The Risk page opened from the navigation and its Turbulence tab chosen in its bottom group.
		/// Returns the months its turbulence chart shows bars for (year * 12 + month - 1, in order), the
		/// bars' values in the same order, and the value of its threshold line; then the chart's Copy
		/// turbulence chart data clicked: the months and the turbulence of the clipboard's lines after
		/// its header.
		/// </summary>
		public double[][] TurbulenceChart(string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				Control page = Start(formMain, folder, "Risk");
				((Janus.Windows.UI.Dock.UIPanelGroup)ElbeDexRunner.Field(page, "m_panel_BottomContent")).SelectedPanel = (Janus.Windows.UI.Dock.UIPanelBase)ElbeDexRunner.Field(page, "m_panel_Turbulence");
				Application.DoEvents();
				Nevron.Chart.NChart chart = ((Nevron.Chart.WinForm.NChartControl)ElbeDexRunner.Field(page, "m_ChartControl")).Charts[0];
				// One bar series a year; its slot s holds month 12 - s.
				var bars = chart.Series.Cast<Nevron.Chart.NSeries>().SelectMany(series => Enumerable.Range(0, series.Values.Count)
					.Where(s => !double.IsNaN(series.Values[s])).Select(s => new { Month = int.Parse(series.Name) * 12.0 + 11 - s, Value = series.Values[s] }))
					.OrderBy(bar => bar.Month).ToArray();
				((DevExpress.XtraBars.BarButtonItem)ElbeDexRunner.Field(page, "m_barButtonItem_ExtractData")).PerformClick();
				string[] lines = Clipboard.GetText().TrimEnd('\n').Split('\n');
				Assert.Equal("Date\tTurbulence Index", lines[0]);
				var copied = lines.Skip(1).Select(line => line.Split('\t')).ToArray();
				return new[]
				{
					bars.Select(bar => bar.Month).ToArray(), bars.Select(bar => bar.Value).ToArray(),
					chart.Axis(Nevron.Chart.StandardAxis.PrimaryY).ConstLines.Select(line => line.Value).ToArray(),
					copied.Select(cells => DateTime.Parse(cells[0])).Select(date => date.Year * 12.0 + date.Month - 1).ToArray(),
					copied.Select(cells => double.Parse(cells[1])).ToArray(),
				};
			}
		});

		/// <summary>
		/// The Risk page's Turbulence tab chosen (as in TurbulenceChart) and its chart control drawn as it
		/// paints: where the threshold line's pale yellow (its plane's fill as the page sets it) runs across
		/// the plot (rows with at least 30 such pixels), and whether quiet (blue) and turbulent (dark red)
		/// bars reach above it.
		/// </summary>
		public string TurbulenceCutoffDrawn(string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				Control page = Start(formMain, folder, "Risk");
				((Janus.Windows.UI.Dock.UIPanelGroup)ElbeDexRunner.Field(page, "m_panel_BottomContent")).SelectedPanel = (Janus.Windows.UI.Dock.UIPanelBase)ElbeDexRunner.Field(page, "m_panel_Turbulence");
				Application.DoEvents();
				Control chart = (Control)ElbeDexRunner.Field(page, "m_ChartControl");
				using (System.Drawing.Bitmap drawn = new System.Drawing.Bitmap(chart.Width, chart.Height))
				{
					chart.DrawToBitmap(drawn, new System.Drawing.Rectangle(0, 0, chart.Width, chart.Height));
					Func<int, int, bool> pale = (x, y) =>
					{
						System.Drawing.Color c = drawn.GetPixel(x, y);
						return c.R >= 240 && Math.Abs(c.R - c.G) <= 2 && c.B <= c.R - 4;
					};
					int[] line = Enumerable.Range(0, drawn.Height).Where(y => Enumerable.Range(0, drawn.Width).Count(x => pale(x, y)) >= 30).ToArray();
					if (line.Length == 0)
						return "no line";
					// The bars' pixels above the line, in the columns the line runs across
					int[] across = Enumerable.Range(0, drawn.Width).Where(x => pale(x, line[0])).ToArray();
					Func<System.Drawing.Color, int> above = colour => Enumerable.Range(0, line.Min()).Sum(y => Enumerable.Range(across.Min(), across.Max() - across.Min() + 1).Count(x => drawn.GetPixel(x, y).ToArgb() == colour.ToArgb()));
					return (line.Max() - line.Min() < 3 ? "line drawn" : "line over " + (line.Max() - line.Min() + 1) + " rows") + ", quiet bars above it " + above(System.Drawing.Color.FromArgb(93, 125, 161))
						+ ", turbulent bars above it " + (above(System.Drawing.Color.FromArgb(162, 0, 0)) > 0);
				}
			}
		});

		/// <summary>Assets A, B and C selected from a file of monthly returns, a portfolio of them, then the page opened.</summary>
		private static Control Start(FormMain formMain, string folder, string key)
		{
			ProgramInput.LoadAndSelect(formMain, TimeSeriesFile.WriteReturns(folder, "A", "B", "C"), "A", "B", "C");
			ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 0.3), Tuple.Create("B", 0.5), Tuple.Create("C", 0.2));
			return ElbeDexRunner.OpenNavigationPage(formMain, key);
		}

		/// <summary>A column of the grid, in the order of its rows' display names.</summary>
		private static double[] Column(DataGridView grid, string column)
		{
			return ElbeDexRunner.Rows(grid).OrderBy(row => (string)row["DisplayName"]).Select(row => (double)row[column]).ToArray();
		}
	}
}
