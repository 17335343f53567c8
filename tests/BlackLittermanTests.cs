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
	/// entered on the main window's custom market portfolio form and a view on the views form the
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
			double[][] page = Run((r, folder) => r.Returns(folder, true, false), out returns);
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
			double[][] page = Run((r, folder) => r.Returns(folder, true, true), out returns);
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
		/// entered on the market form (when market), and their Black-Litterman returns after a view
		/// is entered on the views form (when views).
		/// </summary>
		public double[][] Returns(string folder, bool market, bool views) => ElbeDexRunner.OnStaThread(() =>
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
				if (views)
				{
					typeof(FormReturn).GetMethod("m_button_ShowBlackLittermanViews_Click", Any).Invoke(page, new object[] { null, EventArgs.Empty });
					FormBlackLittermanViews form = Application.OpenForms.OfType<FormBlackLittermanViews>().Single();
					typeof(FormBlackLittermanViews).GetMethod("OnAddViewButtonClick", Any).Invoke(form, new object[] { null, null });
					DataGridView grid = (DataGridView)ElbeDexRunner.Field(form, "m_vGrid_BlackLittermanViews");
					Func<string, DataGridViewCell> cell = field => grid.Rows.Cast<DataGridViewRow>().Single(r => ((DevExpress.XtraVerticalGrid.Rows.BaseRow)r.Tag).Properties.FieldName == field).Cells[0];
					cell(m_FormMain.Session.ModelManager.Model.AssetModel.SelectedAssets.Collection.Single(a => a.AssetModelDisplayName == "A").AssetModelID).Value = BelteTro.BlackLittermanView.ViewIndicator.Long;
					cell("Views").Value = 0.05;
					cell("Confidence").Value = 0.5;
					// The page's Black-Litterman column follows the view, the page left open.
					form.Close();
				}
				DevExpress.XtraGrid.Views.Grid.GridView returns = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)ElbeDexRunner.Field(page, "m_grid_ExpectedReturn")).MainView;
				Func<string, double[]> column = type => new[] { "A", "B", "C" }.Select(name => (double)returns.GetRowCellValue(ElbeDexRunner.Row(returns, "DisplayName", name), type)).ToArray();
				return views ? new[] { column("Equilibrium"), column("BlackLitterman") } : new[] { column("Equilibrium"), shown };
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
