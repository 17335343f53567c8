using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTroTypes;
using ElbeDex;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The Higher Moments page of ElbeDex's main window, behind the licence check: three assets
	/// selected from a file of monthly returns and a portfolio weighted, the page opened from the
	/// navigation, its thresholds, portfolio value and bin count set in its spin editors and a
	/// portfolio chosen in its list; the figures read from its attributes grid and its chart.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class HigherMomentsTests
	{
		private static readonly double[] Weights = { 0.3, 0.5, 0.2 };

		[Fact]
		public void PageShowsThePortfoliosSkewnessExcessKurtosisSampleValueAtRiskProbabilityOfLossAndHistogram()
		{
			double[] r;
			HigherMomentsPage page = Run("P", out r);
			double mean = r.Average();
			Func<int, double> moment = k => r.Average(x => Math.Pow(x - mean, k));
			// The 10% quantile of the 36 returns, between the 3rd and 4th least (position 0.1 * 36 - 0.5).
			double[] sorted = r.OrderBy(x => x).ToArray();
			double quantile = sorted[3] + 0.1 * (sorted[4] - sorted[3]);

			Assert.Equal(moment(3) / Math.Pow(moment(2), 1.5), page.Skewness, 2);
			Assert.Equal(moment(4) / Math.Pow(moment(2), 2) - 3, page.ExcessKurtosis, 2);
			Assert.Equal(-1000000 * quantile, page.SampleValueAtRisk, 0);
			// The distribution grid's Sample VaR row shows the same dollar figure in currency.
			Assert.DoesNotContain("%", page.DistributionValueAtRiskText);
			Assert.Equal(-1000000 * quantile, double.Parse(page.DistributionValueAtRiskText, NumberStyles.Currency, CultureInfo.GetCultureInfo("en-US")), 1);
			Assert.Equal(r.Count(x => x < 0) / 36.0, page.ProbabilityOfLoss, 4);
			// Four equal bins from the least to the greatest return: their centres and densities.
			double low = sorted[0], width = (sorted[35] - low) / 4;
			Assert.Equal(Enumerable.Range(0, 4).Select(k => low + (k + 0.5) * width), page.HistogramX, new Tolerance(1e-12));
			Assert.Equal(Enumerable.Range(0, 4).Select(k => r.Count(x => Math.Min(3, (int)((x - low) / width)) == k) / (36 * width)), page.HistogramY, new Tolerance(1e-9));
		}

		[Fact]
		public void PortfolioOfEqualReturnsShowsItsHistogram()
		{
			// "Current" has no weights: every return is 0, all in the first of four bins of width 1.
			double[] r;
			HigherMomentsPage page = Run("Current", out r);
			Assert.Equal(new[] { 0.5, 1.5, 2.5, 3.5 }, page.HistogramX);
			Assert.Equal(new[] { 1.0, 0, 0, 0 }, page.HistogramY, new Tolerance(1e-12));
		}

		/// <summary>The page's figures for the portfolio, and the monthly returns of P read from the series file.</summary>
		private static HigherMomentsPage Run(string portfolio, out double[] returns)
		{
			double[] read = null;
			HigherMomentsPage shown = ElbeDexRunner.InTempFolder("HigherMomentsTests", folder =>
			{
				HigherMomentsPage page = ProgramDomain.Run((HigherMomentsRunner runner) => runner.ShowPortfolio(folder, portfolio));
				double[][] assets = TimeSeriesFile.Read(Path.Combine(folder, "series.xml"), "A", "B", "C");
				read = assets[0].Select((x, t) => Enumerable.Range(0, 3).Sum(i => Weights[i] * assets[i][t])).ToArray();
				return page;
			});
			returns = read;
			return shown;
		}
	}

	[Serializable]
	public class HigherMomentsPage
	{
		public double Skewness, ExcessKurtosis, SampleValueAtRisk, ProbabilityOfLoss;
		/// <summary>The shown text of the distribution grid's Sample VaR row.</summary>
		public string DistributionValueAtRiskText;
		public double[] HistogramX, HistogramY;
	}

	public class HigherMomentsRunner : MarshalByRefObject
	{
		/// <summary>
		/// The page opened after A, B and C are selected from a file of monthly returns and P weighted
		/// 30/50/20; its probability-of-loss threshold set to 0, its VaR threshold to 10%, its portfolio
		/// value to 1,000,000 and its bins to 4, then the portfolio chosen in its list. Returns the
		/// portfolio's figures in the attributes grid, the shown text of the distribution grid's
		/// Sample VaR row and the empirical series of the chart.
		/// </summary>
		public HigherMomentsPage ShowPortfolio(string folder, string portfolio) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				string file = TimeSeriesFile.WriteReturns(folder, "A", "B", "C");
				ProgramInput.LoadAndSelect(formMain, file, "A", "B", "C");
				int portfolioID = ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 0.3), Tuple.Create("B", 0.5), Tuple.Create("C", 0.2));
				object page = ElbeDexRunner.OpenNavigationPage(formMain, "Higher Moments");
				((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_SamplePoLThresh")).EditValue = 0m;
				((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_SampleVaRThresh")).EditValue = 0.1m;
				((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_PortfolioValue")).EditValue = 1000000m;
				((DevExpress.XtraEditors.SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_HistogramBinCount")).EditValue = 4m;
				ListBox list = (ListBox)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
				list.SelectedIndex = Enumerable.Range(0, list.Items.Count).Single(i => (string)((DataRowView)list.Items[i])["PortfolioDisplayName"] == portfolio);
				Application.DoEvents();

				DevExpress.XtraGrid.Views.Grid.GridView attributes = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_grid_AllPortfolioAttributes")).MainView;
				Func<TPortfolioAttributeType, double> figure = attribute =>
				{
					int row = ElbeDexRunner.Row(attributes, "Attribute", (int)attribute);
					string text = ((string)attributes.GetRowCellValue(row, portfolioID.ToString())).Replace(" %", "%");
					return text.EndsWith("%") ? double.Parse(text.TrimEnd('%'), CultureInfo.InvariantCulture) / 100 : double.Parse(text, NumberStyles.Currency, CultureInfo.GetCultureInfo("en-US"));
				};
				DevExpress.XtraGrid.GridControl distribution = (DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_grid_SelectedPortfolioDistributionMetrics");
				int varRow = ElbeDexRunner.Row((DevExpress.XtraGrid.Views.Grid.GridView)distribution.MainView, "Attribute", TPortfolioAttributeType.SampleValueAtRisk.ToString());
				DevExpress.XtraCharts.ChartControl chart = (DevExpress.XtraCharts.ChartControl)ElbeDexRunner.Field(page, "m_chart_DistributionMetrics");
				DataTable empirical = (DataTable)chart.Series.Cast<DevExpress.XtraCharts.Series>().Single(s => s.Name == "Empirical").DataSource;
				return new HigherMomentsPage
				{
					Skewness = portfolio == "P" ? figure(TPortfolioAttributeType.HigherMomentsSkewness) : double.NaN,
					ExcessKurtosis = portfolio == "P" ? figure(TPortfolioAttributeType.HigherMomentsExcessKurtosis) : double.NaN,
					SampleValueAtRisk = portfolio == "P" ? figure(TPortfolioAttributeType.SampleValueAtRisk) : double.NaN,
					ProbabilityOfLoss = portfolio == "P" ? figure(TPortfolioAttributeType.SampleProbabilityOfLoss) : double.NaN,
					DistributionValueAtRiskText = (string)distribution.Rows[varRow].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "Value").FormattedValue,
					HistogramX = empirical.Rows.Cast<DataRow>().Select(row => (double)row["EmpiricalX"]).ToArray(),
					HistogramY = empirical.Rows.Cast<DataRow>().Select(row => (double)row["EmpiricalY"]).ToArray()
				};
			}
		});
	}
}
