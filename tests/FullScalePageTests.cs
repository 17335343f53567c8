using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTroTypes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ElbeDex;
using EvdeNor;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The full-scale optimization page of ElbeDex's main window, behind the licence check: four assets
	/// of monthly returns loaded and selected, the loss threshold set on the Higher Moments page, the page
	/// created by the constructor the main window registers, its utility chosen in its list, its
	/// parameters entered in its spin editors and its Run button's handler run; the full-scale portfolio
	/// then chosen in the page's portfolio list, the page opened again (its figures read from its
	/// attributes grid) and its return read on the Exposure to Loss page. Figures are checked against
	/// the series.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class FullScalePageTests
	{
		/// <summary>Checks what the page shows against the utility u of a period's return, worked out by hand.</summary>
		private static void Check(FullScalePageResult page, Func<double, double> u)
		{
			Assert.False(page.StatusWindowOpen);
			Assert.Contains("Full-Scale: Optimal", page.Portfolios);
			Assert.Contains("Full-Scale: MV Same-Return", page.Portfolios);
			// The chart plots the utility from -100% to 100% (rounded as the chart shows it).
			Assert.Equal(201, page.Plot[0].Length);
			for (int k = 1; k < 201; k += 25)
				Assert.Equal(Math.Round(u(page.Plot[0][k]), 4), page.Plot[1][k], 10);
			double[] w = page.Weights, returns = Annual.Returns(page.Series);
			Assert.Equal(1, w.Sum(), 8);
			Assert.All(w, x => Assert.InRange(x, -1e-8, 1 + 1e-8));
			Func<double[], double> average = v => Enumerable.Range(0, page.Series[0].Length).Average(t => u(Enumerable.Range(0, 4).Sum(i => v[i] * page.Series[i][t])));
			double best = average(w);
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					if (i != j && w[i] >= 0.02)
					{
						double[] shifted = (double[])w.Clone();
						shifted[i] -= 0.02;
						shifted[j] += 0.02;
						Assert.True(average(shifted) <= best + 1e-9, "moving 2% from asset " + i + " to " + j + " does better");
					}
			Assert.True(best > average(new[] { 0.25, 0.25, 0.25, 0.25 }));
			// The stored return is the mean return of its weights, the same as the mean-variance portfolio's beside it.
			double mean = w.Zip(returns, (a, b) => a * b).Sum();
			Assert.Equal(mean, page.Return, 4);
			Assert.Equal(1, page.SameReturnWeights.Sum(), 6);
			Assert.Equal(mean, page.SameReturnWeights.Zip(returns, (a, b) => a * b).Sum(), 6);
			// Its loss figures: the share of its monthly returns below the loss threshold 0, and the value at risk at the model's 95% of
			// the portfolio value (2,097,879), its 5% quantile (position 0.05 n - 0.5 among the sorted returns) lost.
			double[] monthly = Enumerable.Range(0, page.Series[0].Length).Select(t => Enumerable.Range(0, 4).Sum(i => w[i] * page.Series[i][t])).OrderBy(x => x).ToArray();
			double position = 0.05 * monthly.Length - 0.5;
			int below = (int)position;
			double quantile = monthly[below] + (position - below) * (monthly[below + 1] - monthly[below]);
			Func<string, double> shown = name => double.Parse(new string(page.Attributes[name].Where(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()), CultureInfo.InvariantCulture);
			Assert.Equal(monthly.Count(x => x < 0) / (double)monthly.Length, shown("Sample Probability Of Loss") / 100, 4);
			Assert.InRange(shown("Sample Value At Risk"), -2097879 * quantile - 0.5, -2097879 * quantile + 0.5);
		}

		private static double Power(double r, double curvature) => curvature == 1 ? Math.Log(1 + r) : (Math.Pow(1 + r, 1 - curvature) - 1) / (1 - curvature);

		[Fact]
		public void PowerUtilityChosenOnThePageGivesTheFullyInvestedPortfolioOfGreatestAverageUtility()
		{
			Check(ProgramDomain.Run((FullScalePageRunner r) => r.Run("Power", "m_spinEdit_PowerCurvature", 10m)), r => Power(r, 10));
		}

		[Fact]
		public void KinkUtilityIsThePowerUtilityAboveItsThresholdAndALineOfTheLeftSlopeBelow()
		{
			// Threshold -2%, right curvature 1 (the logarithm), left slope 10.
			Check(ProgramDomain.Run((FullScalePageRunner r) => r.Run("Kink", "m_spinEdit_KinkThreshold", -0.02m, "m_spinEdit_KinkRightCurvature", 1m, "m_spinEdit_KinkLeftSlope", 10m)),
				r => r >= -0.02 ? Power(r, 1) : Power(-0.02, 1) + 10 * (r + 0.02));
		}

		[Fact]
		public void SShapedUtilityIsAPowerOfTheGainsAndTheShiftedPowerOfTheLossesAboutItsThreshold()
		{
			// Threshold 1%, right curvature 0.5, left curvature 0.8, shift (the losses' scale) 2.5.
			Check(ProgramDomain.Run((FullScalePageRunner r) => r.Run("S Shape", "m_spinEdit_SShapedThreshold", 0.01m, "m_spinEdit_SShapedRightCurvature", 0.5m,
					"m_spinEdit_SShapedLeftCurvature", 0.8m, "m_spinEdit_SShapedShiftParameter", 2.5m)),
				r => r >= 0.01 ? Math.Pow(r - 0.01, 0.5) : -2.5 * Math.Pow(0.01 - r, 0.8));
		}

		[Theory]
		[InlineData("Prospect CRRA")]
		[InlineData("Kim Sharpe Optimization")]
		[InlineData("semi sigmoidal")]
		[InlineData("exp sigmoidal")]
		public void UtilitiesPastSShapeChosenOnThePageGiveTheFullyInvestedPortfolioOfGreatestAverageUtility(string utility)
		{
			// Curvature 3 entered; the model's minimum returns and transition points 0, the sigmoidal rates and scales 1. Prospect CRRA:
			// the power utility over the minimum return; Kim-Sharpe: the return less 3 times the shortfall below it; the sigmoidals:
			// exponential gains and losses about the transition point.
			Func<double, double> u = utility == "Prospect CRRA" ? r => Power(r, 3)
				: utility == "Kim Sharpe Optimization" ? r => r - 3 * Math.Max(-r, 0)
				: (Func<double, double>)(r => r >= 0 ? 1 - Math.Exp(-r) : Math.Exp(r) - 1);
			Check(ProgramDomain.Run((FullScalePageRunner r) => r.Run(utility, "m_spinEdit_PowerCurvature", 3m)), u);
		}
	}

	[Serializable]
	public class FullScalePageResult
	{
		public string[] Portfolios;
		/// <summary>The chart's returns and utilities; the series' monthly returns, asset by asset.</summary>
		public double[][] Plot, Series;
		/// <summary>The weights grid's weights of the full-scale portfolio (chosen in the list) and of the same-return one.</summary>
		public double[] Weights, SameReturnWeights;
		/// <summary>The full-scale portfolio's return the Exposure to Loss page shows.</summary>
		public double Return;
		/// <summary>Whether Run's status window was still open after it.</summary>
		public bool StatusWindowOpen;
		/// <summary>The full-scale portfolio's figures as the page's attributes grid shows them, by name.</summary>
		public System.Collections.Generic.Dictionary<string, string> Attributes;
	}

	public class FullScalePageRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>The page's utility chosen, each (spin editor, value) entered, its Run, the full-scale
		/// portfolio chosen in its list; then the page left and opened again, and what it shows read, and
		/// the portfolio's return on the Exposure to Loss page.</summary>
		public FullScalePageResult Run(string utility, params object[] spinValues) => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("FullScalePageTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				FullScalePageResult result = new FullScalePageResult { Series = OptimizationPageRunner.StartCase(formMain, folder) };
				// The loss threshold of the probability of loss, set on the Higher Moments page: 0.
				((SpinEdit)ElbeDexRunner.Field(ElbeDexRunner.OpenNavigationPage(formMain, "Higher Moments"), "m_spinEdit_SamplePoLThresh")).EditValue = 0m;
				FormFullScaleOptimization page = ElbeDexRunner.OpenLicensedPage<FormFullScaleOptimization>(formMain, WFFlowControl.TWPA30GUIForms.FullScaleOptimization);
				((ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_UtilityType")).SelectedItem = utility;
				for (int k = 0; k < spinValues.Length; k += 2)
					((SpinEdit)ElbeDexRunner.Field(page, (string)spinValues[k])).EditValue = spinValues[k + 1];
				typeof(FormFullScaleOptimization).GetMethod("OnRunOptimizationButtonClick", Any).Invoke(page, new object[] { null, EventArgs.Empty });
				result.StatusWindowOpen = Application.OpenForms.OfType<WPA30FormStatus.FormFullScaleFeedback>().Any();
				ListBoxControl list = (ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
				list.SelectedItem = list.Items.Cast<DataRowView>().Single(row => (string)row["PortfolioDisplayName"] == "Full-Scale: Optimal");
				page.OnFormExit();

				page = ElbeDexRunner.OpenLicensedPage<FormFullScaleOptimization>(formMain, WFFlowControl.TWPA30GUIForms.FullScaleOptimization);
				list = (ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
				result.Portfolios = list.Items.Cast<DataRowView>().Select(row => (string)row["PortfolioDisplayName"]).ToArray();
				int optimal = (int)((DataRowView)list.SelectedItem)["PortfolioID"];
				int sameReturn = (int)list.Items.Cast<DataRowView>().Single(row => (string)row["PortfolioDisplayName"] == "Full-Scale: MV Same-Return")["PortfolioID"];
				GridControl grid = (GridControl)ElbeDexRunner.Field(page, "m_grid_PortfolioWeights");
				DataRow[] assets = ((DataSet)grid.DataSource).Tables[grid.DataMember].Rows.Cast<DataRow>().OrderBy(row => (string)row["DisplayName"]).ToArray();
				result.Weights = assets.Select(row => (double)row["Weight"]).ToArray();
				result.SameReturnWeights = assets.Select(row => (double)row[sameReturn.ToString()]).ToArray();
				var chart = (Nevron.Chart.NLineSeries)((Nevron.Chart.WinForm.NChartControl)ElbeDexRunner.Field(page, "m_ChartControl")).Charts[0].Series[0];
				result.Plot = new[] { chart.XValues.Cast<double>().ToArray(), chart.Values.Cast<double>().ToArray() };
				GridControl attributes = (GridControl)ElbeDexRunner.Field(page, "m_grid_PortfolioAttributes");
				result.Attributes = ((DataSet)attributes.DataSource).Tables[attributes.DataMember].Rows.Cast<DataRow>().ToDictionary(row => (string)row["DisplayName"], row => (string)row["Value"]);
				page.OnFormExit();
				object loss = ElbeDexRunner.OpenNavigationPage(formMain, "Exposure to Loss");
				// The Exposure to Loss page's grid of all portfolios shows each one's return (as a percentage of two decimals).
				DataGridView exposures = (DataGridView)ElbeDexRunner.Field(loss, "m_grid_ExposureToLoss");
				DataRowView returns = ElbeDexRunner.Rows(exposures).Single(r => (string)r["TAttributeType"] == TPortfolioAttributeType.PortfolioReturn.ToString());
				result.Return = double.Parse(((string)returns[optimal.ToString()]).TrimEnd('%', ' '), System.Globalization.CultureInfo.InvariantCulture) / 100;
				return result;
			}
		}));
	}
}
