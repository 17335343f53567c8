using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElbeDex;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The market portfolio and the Black-Litterman views from ElbeDex's main window, behind the
	/// licence check: three assets selected from a file of monthly returns, the Return page's
	/// risk-free rate (1%) and market return (6%) set in its spin editors, the market portfolio
	/// entered on the main window's custom market portfolio form and views on the views form the
	/// Return page opens; the equilibrium and Black-Litterman returns chosen in the Return page's
	/// list of return types and read from its grid.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class BlackLittermanTests
	{
		/// <summary>The market portfolio's weights of A, B and C, typed into the market form.</summary>
		internal static readonly double[] Market = { 0.2, 0.5, 0.3 };

		[Fact]
		public void MarketPortfolioEnteredOnTheMarketFormGivesTheEquilibriumReturnsOnTheReturnPage()
		{
			double[][] returns;
			double[][] page = Run((r, folder) => r.Returns(folder, true, 0), out returns);
			double[] marketCovariances = Enumerable.Range(0, 3).Select(i => Enumerable.Range(0, 3).Sum(j => Market[j] * Annual.Covariance(returns[i], returns[j]))).ToArray();
			double marketVariance = Enumerable.Range(0, 3).Sum(i => Market[i] * marketCovariances[i]);
			// rf + beta (rm - rf), beta the asset's covariance with the market over the market's variance.
			Assert.Equal(marketCovariances.Select(c => 0.01 + c / marketVariance * 0.05), page[0], new Tolerance(1e-9));
			Assert.Equal(Market, page[1]);
		}

		[Fact]
		public void ViewEnteredOnTheViewsFormGivesTheBlackLittermanReturnsOnTheReturnPage()
		{
			double[][] returns;
			double[][] page = Run((r, folder) => r.Returns(folder, true, 1), out returns);
			double[] equilibrium = page[0];
			// One view, A returns 5% held with 50% confidence: each asset moves by the confidence
			// times its covariance with A over A's variance towards the view.
			Assert.Equal(Enumerable.Range(0, 3).Select(i => equilibrium[i] + 0.5 * Annual.Covariance(returns[i], returns[0]) / Annual.Covariance(returns[0], returns[0]) * (0.05 - equilibrium[0])), page[1], new Tolerance(1e-9));
		}

		[Fact]
		public void OpenMarketFormShowsTheMarketPortfoliosWeightsTypedOnDefinePortfolios()
		{
			double[] typed = { 0.1, 0.6, 0.3 };
			double[][] returns;
			Assert.Equal(typed, Run((r, folder) => r.MarketFormAfterDefinePortfolios(folder, typed), out returns));
		}

		[Fact]
		public void SecondViewEnteredOnTheViewsFormGivesThePosteriorOfBothOnTheReturnPage()
		{
			double[][] returns;
			double[][] page = Run((r, folder) => r.Returns(folder, true, 2), out returns);
			double[] equilibrium = page[0];
			double[,] sigma = Annual.Covariances(returns);
			// A long 5% with 50% confidence, B long and C short 2% with 40%: the equilibrium plus S P' (P S P' + O)^-1 (q - P pi), the
			// views' variances O their p S p' times (1 - c) / c, so P S P' + O has p S p' / c on its diagonal.
			double[][] p = { new[] { 1.0, 0, 0 }, new[] { 0, 1.0, -1 } };
			double[] q = { 0.05, 0.02 }, c = { 0.5, 0.4 };
			Func<double[], double[], double> s = (x, y) => Enumerable.Range(0, 3).Sum(i => Enumerable.Range(0, 3).Sum(j => x[i] * sigma[i, j] * y[j]));
			double a = s(p[0], p[0]) / c[0], b = s(p[0], p[1]), d = s(p[1], p[1]) / c[1];
			double[] gap = Enumerable.Range(0, 2).Select(k => q[k] - p[k].Zip(equilibrium, (x, y) => x * y).Sum()).ToArray();
			double[] solved = { (d * gap[0] - b * gap[1]) / (a * d - b * b), (a * gap[1] - b * gap[0]) / (a * d - b * b) };
			Assert.Equal(Enumerable.Range(0, 3).Select(i => equilibrium[i] + Enumerable.Range(0, 2).Sum(k => Enumerable.Range(0, 3).Sum(j => sigma[i, j] * p[k][j]) * solved[k])), page[1], new Tolerance(1e-9));
		}

		[Fact]
		public void EquilibriumChosenWithoutAMarketPortfolioLeavesItsColumnEmpty()
		{
			// The calculator answers that the market portfolio does not exist; the page shows no figure.
			double[][] returns;
			Assert.All(Run((r, folder) => r.EquilibriumWithoutMarket(folder), out returns), x => Assert.True(double.IsNaN(x)));
		}

		/// <summary>Runs the runner in the program's domain; returns its result and the monthly returns of A, B and C read from the series file.</summary>
		private static T Run<T>(Func<BlackLittermanRunner, string, T> run, out double[][] returns)
		{
			double[][] read = null;
			T result = ElbeDexRunner.InTempFolder("BlackLittermanTests", folder =>
			{
				T shown = ProgramDomain.Run((BlackLittermanRunner runner) => run(runner, folder));
				read = TimeSeriesFile.Read(Path.Combine(folder, "series.xml"), "A", "B", "C");
				return shown;
			});
			returns = read;
			return result;
		}
	}

	public class BlackLittermanRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
		private FormMain m_FormMain;

		/// <summary>
		/// The equilibrium returns of A, B and C on the Return page after the market portfolio is
		/// entered on the market form (when market), and their Black-Litterman returns after the
		/// first views are entered on the views form (when views: A long 5% held with 50%
		/// confidence; B long, C short 2% with 40%).
		/// </summary>
		public double[][] Returns(string folder, bool market, int views) => ElbeDexRunner.OnStaThread(() =>
		{
			using (m_FormMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				object page = Start(folder);
				double[] shown = null;
				if (market)
				{
					// The form opened again shows the market portfolio's weights.
					FormMarketPortfolio form = EnterMarket();
					shown = Shown(form);
					form.Close();
				}
				Choose(page, "Equilibrium");
				if (views > 0)
				{
					typeof(FormReturn).GetMethod("m_button_ShowBlackLittermanViews_Click", Any).Invoke(page, new object[] { null, EventArgs.Empty });
					FormBlackLittermanViews form = Application.OpenForms.OfType<FormBlackLittermanViews>().Single();
					DataGridView grid = (DataGridView)ElbeDexRunner.Field(form, "m_vGrid_BlackLittermanViews");
					Func<string, int, DataGridViewCell> cell = (field, view) => grid.Rows.Cast<DataGridViewRow>().Single(r => ((DevExpress.XtraVerticalGrid.Rows.BaseRow)r.Tag).Properties.FieldName == field).Cells[view];
					Func<string, string> asset = name => m_FormMain.Session.ModelManager.Model.AssetModel.SelectedAssets.Collection.Single(a => a.AssetModelDisplayName == name).AssetModelID;
					for (int view = 0; view < views; view++)
					{
						typeof(FormBlackLittermanViews).GetMethod("OnAddViewButtonClick", Any).Invoke(form, new object[] { null, null });
						cell(asset(view == 0 ? "A" : "B"), view).Value = BelteTro.BlackLittermanView.ViewIndicator.Long;
						if (view == 1)
							cell(asset("C"), view).Value = BelteTro.BlackLittermanView.ViewIndicator.Short;
						cell("Views", view).Value = view == 0 ? 0.05 : 0.02;
						cell("Confidence", view).Value = view == 0 ? 0.5 : 0.4;
					}
					// The page's Black-Litterman column follows the views, the page left open.
					form.Close();
				}
				DevExpress.XtraGrid.Views.Grid.GridView returns = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_grid_ExpectedReturn")).MainView;
				Func<string, double[]> column = type => new[] { "A", "B", "C" }.Select(name => (double)returns.GetRowCellValue(ElbeDexRunner.Row(returns, "DisplayName", name), type)).ToArray();
				return views > 0 ? new[] { column("Equilibrium"), column("BlackLitterman") } : new[] { column("Equilibrium"), shown };
			}
		});

		/// <summary>
		/// The market portfolio entered on the market form and the form opened again; then, the form
		/// left open, the market portfolio's weights of A, B and C typed on Define Portfolios. Returns
		/// the weights the open form shows.
		/// </summary>
		public double[] MarketFormAfterDefinePortfolios(string folder, double[] weights) => ElbeDexRunner.OnStaThread(() =>
		{
			using (m_FormMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				Start(folder);
				FormMarketPortfolio form = EnterMarket();
				Control page = ElbeDexRunner.OpenNavigationPage(m_FormMain, "Define Portfolios");
				var list = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
				int market = (int)list.Items.Cast<System.Data.DataRowView>().Single(row => (string)row["PortfolioDisplayName"] == "Market")["PortfolioID"];
				ProgramInput.TypeWeights(page, market, new[] { "A", "B", "C" }.Select((name, i) => Tuple.Create(name, weights[i])).ToArray());
				return Shown(form);
			}
		});

		/// <summary>
		/// The market portfolio's weights typed into the custom market portfolio form (opened from the
		/// main window's ribbon) and its OK; returns the form opened again.
		/// </summary>
		private FormMarketPortfolio EnterMarket()
		{
			((Janus.Windows.Ribbon.ButtonCommand)ElbeDexRunner.Field(m_FormMain, "m_button_CustomMarketPortfolio")).PerformClick();
			FormMarketPortfolio form = Application.OpenForms.OfType<FormMarketPortfolio>().Single();
			DataGridView grid = (DataGridView)ElbeDexRunner.Field(form, "m_grid_portfolioWeights");
			for (int i = 0; i < 3; i++)
				grid.Rows[i].Cells[WeightColumn(grid)].Value = BlackLittermanTests.Market[i];
			typeof(FormMarketPortfolio).GetMethod("m_button_OkButton_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
			((Janus.Windows.Ribbon.ButtonCommand)ElbeDexRunner.Field(m_FormMain, "m_button_CustomMarketPortfolio")).PerformClick();
			return Application.OpenForms.OfType<FormMarketPortfolio>().Single();
		}

		/// <summary>The weights the market form's grid shows, row by row.</summary>
		private static double[] Shown(FormMarketPortfolio form)
		{
			DataGridView grid = (DataGridView)ElbeDexRunner.Field(form, "m_grid_portfolioWeights");
			return grid.Rows.Cast<DataGridViewRow>().Select(r => (double)r.Cells[WeightColumn(grid)].Value).ToArray();
		}

		/// <summary>The Return page's equilibrium returns of A, B and C when Equilibrium is chosen without a market portfolio.</summary>
		public double[] EquilibriumWithoutMarket(string folder) => ElbeDexRunner.OnStaThread(() =>
		{
			using (m_FormMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				object page = Start(folder);
				Choose(page, "Equilibrium");
				DevExpress.XtraGrid.Views.Grid.GridView returns = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_grid_ExpectedReturn")).MainView;
				return ElbeDexRunner.Column(returns, "Equilibrium").Cast<double>().ToArray();
			}
		});

		/// <summary>
		/// A, B and C selected from a file of monthly returns, and on the Return page the risk-free
		/// rate and the market return set; returns the Return page.
		/// </summary>
		private object Start(string folder)
		{
			ProgramInput.LoadAndSelect(m_FormMain, TimeSeriesFile.WriteReturns(folder, "A", "B", "C"), "A", "B", "C");
			object page = ElbeDexRunner.OpenNavigationPage(m_FormMain, "Return");
			((NumericUpDown)ElbeDexRunner.Field(page, "m_spinEdit_RiskFreeRate")).Value = 0.01m;
			((NumericUpDown)ElbeDexRunner.Field(page, "m_spinEdit_MarketReturn")).Value = 0.06m;
			return page;
		}

		/// <summary>The market form's weight column (named after the market portfolio's ID).</summary>
		private static int WeightColumn(DataGridView grid)
		{
			return grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Visible && c.DataPropertyName != "DisplayName").Index;
		}

		/// <summary>The return type chosen in the Return page's list of return types.</summary>
		private static void Choose(object page, string type)
		{
			DevExpress.XtraEditors.ListBoxControl types = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_ReturnTypes");
			types.SelectedItem = types.Items.Cast<System.Data.DataRowView>().Single(row => (string)row["ReturnType"] == type);
			typeof(FormReturn).GetMethod("m_listBox_ReturnTypes_OnSelectedValueChanged", Any).Invoke(page, new object[] { types, EventArgs.Empty });
		}
	}
}
