using System;
using System.IO;
using System.Linq;
using BelteTro;
using BelteTroTypes;
using WPA30Messaging;
using WPA30Session;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The core analysis jobs (return estimation, risk and correlations, mean-variance optimization,
	/// Black-Litterman views, the market portfolio) asked of the ModelManager of a session created as
	/// ElbeDex's start creates it (behind the licence check), over assets selected from a time-series
	/// file and a portfolio defined by messages. Each test runs in a domain configured by ElbeDex's
	/// App.config, which the session's preferences read.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class AnalysisTests
	{
		private static T InProgramDomain<T>(Func<AnalysisRunner, T> run)
		{
			return ProgramDomain.Run<AnalysisRunner, T>(run);
		}

		[Fact]
		public void HistoricalReturnsOfTheAssetsAndThePortfolioReturnAreComputedFromTheSeries()
		{
			double[] figures = InProgramDomain(r => r.ReturnEstimation());
			Assert.Equal(figures[1], figures[0], 10);
			Assert.Equal(figures[3], figures[2], 10);
		}

		[Fact]
		public void RisksCorrelationsOfTheAssetsAndThePortfolioRiskAreComputedFromTheSeries()
		{
			double[] figures = InProgramDomain(r => r.RiskEstimation());
			Assert.Equal(figures[1], figures[0], 10);
			Assert.Equal(figures[3], figures[2], 10);
			Assert.Equal(figures[5], figures[4], 10);
		}

		[Fact]
		public void EfficientFrontierPortfoliosAreFullyInvestedAndReturnTheirWeightedAssetReturns()
		{
			double[][] frontier = InProgramDomain(r => r.EfficientFrontier());
			Assert.NotEmpty(frontier);
			foreach (double[] point in frontier)
			{
				Assert.Equal(1, point[0], 8);
				Assert.Equal(point[2], point[1], 8);
			}
			// The frontier starts at the minimum-variance portfolio.
			Assert.Equal(frontier[0][4], frontier[0][3], 6);
		}

		[Fact]
		public void OptimizeOnTheParametricOptimizationPageAnswersItsCallbackWithFullyInvestedFrontierPortfolios()
		{
			double[][] answer = InProgramDomain(r => r.OptimizeOnThePage());
			double[] figures = answer[0];
			// The page's callback took the answer: it ends the calculation the request began.
			Assert.Equal(0, figures[0]);
			Assert.True(figures.Length > 2);
			// The model's notice of the new portfolios reached the define-portfolios page open beside
			// it, which listed the portfolios again: the first portfolio and the frontier's.
			Assert.Equal(figures.Length - 1, figures[1]);
			foreach (double sum in figures.Skip(2))
				Assert.Equal(1, sum, 8);
			// The page's frontier table holds a row per portfolio listed, each fully invested.
			Assert.Equal(figures[1], answer[1].Length);
			foreach (double sum in answer[1])
				Assert.Equal(1, sum, 8);
		}

		[Fact]
		public void FrontierThatNoWeightsCanMeetIsReportedInfeasible()
		{
			Assert.Equal(new[] { "Error", TOptimizationFlag.Infeasible.ToString() }, InProgramDomain(r => r.InfeasibleFrontier()));
		}

		[Fact]
		public void EquilibriumReturnsOverTheMarketPortfolioAreTheCapitalAssetPricingReturns()
		{
			double[] figures = InProgramDomain(r => r.MarketPortfolio());
			Assert.Equal(figures[1], figures[0], 10);
			Assert.Equal(figures[3], figures[2], 10);
		}

		[Fact]
		public void BlackLittermanReturnsMoveTheEquilibriumTowardsAViewByItsConfidence()
		{
			double[] figures = InProgramDomain(r => r.BlackLittermanViews());
			Assert.Equal(figures[1], figures[0], 8);
			Assert.Equal(figures[3], figures[2], 8);
		}
	}

	public class AnalysisRunner : MarshalByRefObject
	{
		private Session m_Session;
		private string m_Folder;
		private int m_PortfolioID;

		private Model Model { get { return m_Session.ModelManager.Model; } }

		private Message Send(Message m)
		{
			if (!m.HasData(TMessageData.ScenarioID))
				m.ScenarioID = ObjectModelData.PrimaryScenarioID;
			Message answer = m_Session.ModelManager.HandleMessage(m);
			if (!answer.Successful)
				throw new Exception(m.Subject + "/" + m.Action + ": " + answer.Code + " " + (answer is ErrorMessage ? ((ErrorMessage)answer).ErrorCode + " " + ((ErrorMessage)answer).ErrorDetail : ""));
			return answer;
		}

		/// <summary>
		/// A session as ElbeDex's Program.Main creates it; the series of a time-series file loaded,
		/// Bonds and Stocks selected as assets and a portfolio of 40% and 60% defined, by messages.
		/// </summary>
		private void Start()
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			m_Session = Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
			m_Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			string xml = TimeSeriesFile.WriteReturns(m_Folder, "Bonds", "Stocks");
			Send(TimeSeriesFile.LoadMessage(xml));
			// The select-assets page adds the series as assets, and on leaving sets the scenario's dates
			// to the range the assets share.
			EvdeNor.WFSelectAssetsViewController assets = new EvdeNor.WFSelectAssetsViewController(m_Session);
			string custom = TTimeSeriesSource.Custom.ToString();
			assets.SelectMultipleAssets(new System.Collections.Generic.List<string> { SeriesID("Bonds"), SeriesID("Stocks") }, new System.Collections.Generic.List<string> { custom, custom });
			assets.OnFormExit();
			m_PortfolioID = PortfolioMessages.Create(Send, "Balanced", Tuple.Create(SeriesID("Bonds"), 0.4), Tuple.Create(SeriesID("Stocks"), 0.6));
		}

		private string SeriesID(string name)
		{
			return Model.TimeSeriesModel.TimeSeries.Collection.First(t => t.TimeSeriesModelID.StartsWith(name)).TimeSeriesModelID;
		}

		/// <summary>The monthly returns of a series, read back from the file.</summary>
		private double[] MonthlyReturns(string name)
		{
			TimeSeriesUT.TSDocument doc = new TimeSeriesUT.TSDocument();
			doc.ReadXml(Path.Combine(m_Folder, "series.xml"));
			return doc.Observation.Where(o => o.ObservationsRow.SeriesRow.SeriesName == name).Select(o => o.Value).ToArray();
		}

		/// <summary>The historical return and risk estimates of the assets, calculated.</summary>
		private void CalculateEstimates()
		{
			Message returns = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
			returns.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Historical);
			Send(returns);
			Message risks = new Message(TMessageSubject.AssetCollection, TMessageAction.Calculate);
			risks.AddData(TMessageData.AssetRiskEstimates, TAssetRiskEstimates.Historical);
			Send(risks);
		}

		/// <summary>
		/// The parametric optimization page's controls registered as its form registers them and its
		/// Optimize button's request sent (behind the button's licensed asset count): whether the
		/// page is still calculating (1) or not (0), then the sum of the weights of each portfolio
		/// the optimization added; and per row of the page's frontier table its portfolio's weights' sum.
		/// </summary>
		public double[][] OptimizeOnThePage()
		{
			Start();
			try
			{
				CalculateEstimates();
				EvdeNor.WFPOptimizationViewController page = new EvdeNor.WFPOptimizationViewController(m_Session);
				DevExpress.XtraCharts.ChartControl chart = new DevExpress.XtraCharts.ChartControl();
				DevExpress.XtraGrid.GridControl grid = new DevExpress.XtraGrid.GridControl();
				page.RegisterComponent(TGUIElementID.geePortfolioOptimization, new DevExpress.XtraEditors.ListBoxControl());
				page.RegisterScenarioComponent(TGUIElementID.geeOptimizationConstraintsSelectedPortfolio, grid);
				page.RegisterComponent(TGUIElementID.geeOptimizationConstraints, grid);
				page.RegisterComponent(TGUIElementID.geeOptimizationWeights, grid);
				page.RegisterComponent(TGUIElementID.geeOptimalPortfolioCalculate, new DevExpress.XtraEditors.SimpleButton());
				page.RegisterComponent(TGUIElementID.geOptimalPortfolioChart, chart);
				page.RegisterComponent(TGUIElementID.geOptimalPortfolioAttributes, chart);
				DevExpress.XtraEditors.ListBoxControl portfolioList = new DevExpress.XtraEditors.ListBoxControl();
				new EvdeNor.WFDefinePortfoliosViewController(m_Session).RegisterComponent(TGUIElementID.kDefinePortfolios_List, portfolioList);
				int before = Model.PortfolioModel.Portfolios.Collection.Count();
				page.CalculateOptimalPortfolio(TGUIElementID.geeOptimalPortfolioCalculate);
				int listed = portfolioList.DataSource == null ? 0 : ((System.Data.DataTable)portfolioList.DataSource).Rows.Count;
				double[] figures = new double[] { page.OptimizationIsCalculating ? 1 : 0, listed }.Concat(Model.PortfolioModel.Portfolios.Collection.Skip(before).Select(p => p.PortfolioAssets.Collection.Sum(pa => pa.Weight.Value.Value))).ToArray();
				// The page's frontier table: per row the weights' sum of its portfolio.
				return new[] { figures, page.PortfolioOptimizationDataSet.EfficientFrontier.Select(row => Model.PortfolioModel.Portfolios[new Portfolio.Key(row.PortfolioID)].PortfolioAssets.Collection.Sum(pa => pa.Weight.Value.Value)).ToArray() };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The frontier optimized with each asset's weight limited to 30%, which no fully invested
		/// portfolio meets: the answer's code and the optimization flag the scenario keeps.
		/// </summary>
		public string[] InfeasibleFrontier()
		{
			Start();
			try
			{
				CalculateEstimates();
				foreach (string name in new[] { "Bonds", "Stocks" })
				{
					Message limit = new Message(TMessageSubject.MinMaxConstraint, TMessageAction.Set);
					limit.AddData(TMessageData.AssetID, SeriesID(name));
					limit.AddData(TMessageData.Max, 0.3);
					Send(limit);
				}
				Message optimize = new Message(TMessageSubject.OptimalPortfolio, TMessageAction.Calculate);
				optimize.ScenarioID = ObjectModelData.PrimaryScenarioID;
				Message answer = m_Session.ModelManager.HandleMessage(optimize);
				EnumData flag;
				Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.LastOptFlag, out flag);
				return new[] { answer.Code.ToString(), ((TOptimizationFlag)flag.Value.Value).ToString() };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// A market portfolio of Bonds and Stocks (30% and 70%) as the market page defines one, the
		/// equilibrium's risk-free rate and market return as the return page sets them (1% and 6%),
		/// and the equilibrium returns calculated.
		/// </summary>
		private void DefineTheMarket()
		{
			CalculateEstimates();
			int market = PortfolioMessages.Create(Send, "Market", Tuple.Create(SeriesID("Bonds"), 0.3), Tuple.Create(SeriesID("Stocks"), 0.7));
			EvdeNor.WFMarketPortfolioViewController page = new EvdeNor.WFMarketPortfolioViewController(m_Session);
			page.SetScenarioVariable(TScenarioParameterID.MarketPortfolioID, TGUIElementID.Form_MainForm, market);
			page.SetScenarioVariable(TScenarioParameterID.UseZenrifenMarketPortfolio, TGUIElementID.Form_MainForm, false);
			EvdeNor.WFReturnViewController returns = new EvdeNor.WFReturnViewController(m_Session);
			returns.SetEquilibriumRiskFreeRate(0.01, TGUIElementID.ReturnViewsTable);
			returns.SetEquilibriumMarketReturn(0.06, TGUIElementID.ReturnViewsTable);
			Message equilibrium = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
			equilibrium.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Equilibrium);
			Send(equilibrium);
		}

		private double Estimate(string name, TAssetReturnEstimates type)
		{
			return Model.AssetModel.SelectedAssets[new Asset.Key(SeriesID(name), 0)].ReturnEstimates[new AssetReturnEstimates.Key(ObjectModelData.PrimaryScenarioID, TFrequency.Monthly, type)].Value.Value;
		}

		/// <summary>
		/// The equilibrium returns of the assets over the market portfolio, against the capital asset
		/// pricing returns worked out from the series: rf + beta (rm - rf), beta = (Sigma w)_i / w' Sigma w.
		/// </summary>
		public double[] MarketPortfolio()
		{
			Start();
			try
			{
				DefineTheMarket();
				double[] b = MonthlyReturns("Bonds"), s = MonthlyReturns("Stocks");
				double bb = AnnualCovariance(b, b), ss = AnnualCovariance(s, s), bs = AnnualCovariance(b, s);
				double bondsMarket = 0.3 * bb + 0.7 * bs, stocksMarket = 0.3 * bs + 0.7 * ss;
				double marketVariance = 0.3 * bondsMarket + 0.7 * stocksMarket;
				return new[]
				{
					Estimate("Bonds", TAssetReturnEstimates.Equilibrium), 0.01 + bondsMarket / marketVariance * 0.05,
					Estimate("Stocks", TAssetReturnEstimates.Equilibrium), 0.01 + stocksMarket / marketVariance * 0.05,
				};
			}
			finally { Stop(); }
		}

		/// <summary>
		/// A view that Bonds return 5%, held with 50% confidence, added and set as the views page
		/// sends them; the Black-Litterman returns against the posterior worked out by hand for one
		/// view on one asset: Bonds move by the confidence towards the view, Stocks by the confidence
		/// times their covariance with Bonds over the Bonds variance.
		/// </summary>
		public double[] BlackLittermanViews()
		{
			Start();
			try
			{
				DefineTheMarket();
				Message add = new Message(TMessageSubject.BlackLittermanViews, TMessageAction.Create);
				BelteTro.BlackLittermanViewCollection views = (BelteTro.BlackLittermanViewCollection)Send(add).GetData(TMessageData.Data);
				long id = views.Dictionary.Keys.Single().m_Value;
				BelteTro.BlackLittermanView view = new BelteTro.BlackLittermanView();
				view.View.Modify(0.05);
				view.Confidence.Modify(0.5);
				view.SetAssetViewIndicator(SeriesID("Bonds"), BelteTro.BlackLittermanView.ViewIndicator.Long);
				Message set = new Message(TMessageSubject.BlackLittermanViews, TMessageAction.Set);
				set.AddData(TMessageData.Data, id);
				set.AddData(TMessageData.BlackLittermanView, view);
				Send(set);
				Message calculate = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
				calculate.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.BlackLitterman);
				Send(calculate);
				double[] b = MonthlyReturns("Bonds"), s = MonthlyReturns("Stocks");
				double bb = AnnualCovariance(b, b), bs = AnnualCovariance(b, s);
				double bonds = Estimate("Bonds", TAssetReturnEstimates.Equilibrium), stocks = Estimate("Stocks", TAssetReturnEstimates.Equilibrium);
				return new[]
				{
					Estimate("Bonds", TAssetReturnEstimates.BlackLitterman), bonds + 0.5 * (0.05 - bonds),
					Estimate("Stocks", TAssetReturnEstimates.BlackLitterman), stocks + 0.5 * bs / bb * (0.05 - bonds),
				};
			}
			finally { Stop(); }
		}

		private void Stop()
		{
			try { Directory.Delete(m_Folder, true); } catch (IOException) { }
		}

		/// <summary>
		/// Historical return estimates of the assets calculated, then the portfolio's return: the
		/// Bonds estimate against the mean monthly return of its series times 12, the portfolio's
		/// return against the weighted estimates.
		/// </summary>
		public double[] ReturnEstimation()
		{
			Start();
			try
			{
				Message calculate = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
				calculate.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Historical);
				Send(calculate);
				AssetReturnEstimates.Key key = new AssetReturnEstimates.Key(ObjectModelData.PrimaryScenarioID, TFrequency.Monthly, TAssetReturnEstimates.Historical);
				// The Bonds estimate as the return page asks for it (ViewController.GetReturnEstimate's message)
				ReturnEstimateMessage get = new ReturnEstimateMessage();
				get.Action = TMessageAction.Get;
				get.ReturnType = TAssetReturnEstimates.Historical;
				get.AssetName = SeriesID("Bonds");
				double bonds = new ReturnEstimateMessage(m_Session.HandleSynchronousMessage(get)).ReturnEstimate;
				double stocks = Model.AssetModel.SelectedAssets[new Asset.Key(SeriesID("Stocks"), 0)].ReturnEstimates[key].Value.Value;
				Message portfolio = new Message(TMessageSubject.Portfolio, TMessageAction.Calculate);
				portfolio.AddData(TMessageData.PortfolioAttributeType, TPortfolioAttributeType.PortfolioReturn);
				portfolio.AddData(TMessageData.PortfolioID, m_PortfolioID);
				portfolio.AddData(TMessageData.ExecutionFrequency, TFrequency.Monthly);
				Send(portfolio);
				double portfolioReturn = ((DoubleData)Model.PortfolioModel.Portfolios[new Portfolio.Key(m_PortfolioID)].Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.PortfolioReturn)]).Value.Value;
				return new[] { bonds, Math.Pow(1 + MonthlyReturns("Bonds").Average(), 12) - 1, portfolioReturn, 0.4 * bonds + 0.6 * stocks };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The periodic mean and covariance of two columns of monthly returns compounded over a year,
		/// the periods independent: 1 + mu_a = (1 + mu)^12, cov_a = (cov + (1 + mu_i)(1 + mu_j))^12 - ((1 + mu_i)(1 + mu_j))^12.
		/// </summary>
		private static double AnnualCovariance(double[] x, double[] y)
		{
			double mx = x.Average(), my = y.Average();
			double cov = x.Zip(y, (a, b) => (a - mx) * (b - my)).Sum() / (x.Length - 1);
			return Math.Pow(cov + (1 + mx) * (1 + my), 12) - Math.Pow((1 + mx) * (1 + my), 12);
		}

		/// <summary>
		/// Historical risks and correlations of the assets calculated, then the portfolio's risk: the
		/// Bonds risk and the correlation against the annual covariances of the series, the
		/// portfolio's risk against the weights, risks and correlation the model holds.
		/// </summary>
		public double[] RiskEstimation()
		{
			Start();
			try
			{
				Message calculate = new Message(TMessageSubject.AssetCollection, TMessageAction.Calculate);
				calculate.AddData(TMessageData.AssetRiskEstimates, TAssetRiskEstimates.Historical);
				Send(calculate);
				AssetRiskEstimates.Key key = new AssetRiskEstimates.Key(ObjectModelData.PrimaryScenarioID, TFrequency.Monthly, TAssetRiskEstimates.Historical);
				double bonds = Model.AssetModel.SelectedAssets[new Asset.Key(SeriesID("Bonds"), 0)].RiskEstimates[key].Value.Value;
				double stocks = Model.AssetModel.SelectedAssets[new Asset.Key(SeriesID("Stocks"), 0)].RiskEstimates[key].Value.Value;
				// The correlations as the risk page asks for them (RiskViewController.GetCorrelations' message)
				CorrelationMessage get = new CorrelationMessage();
				get.Action = TMessageAction.Get;
				get.RiskType = TAssetRiskEstimates.Historical;
				double[,] correlations = (double[,])new CorrelationMessage(m_Session.HandleSynchronousMessage(get)).Correlation2D.Value;
				Message portfolio = new Message(TMessageSubject.Portfolio, TMessageAction.Calculate);
				portfolio.AddData(TMessageData.PortfolioAttributeType, TPortfolioAttributeType.PortfolioRisk);
				portfolio.AddData(TMessageData.PortfolioID, m_PortfolioID);
				portfolio.AddData(TMessageData.ExecutionFrequency, TFrequency.Monthly);
				Send(portfolio);
				double portfolioRisk = ((DoubleData)Model.PortfolioModel.Portfolios[new Portfolio.Key(m_PortfolioID)].Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.PortfolioRisk)]).Value.Value;
				double[] b = MonthlyReturns("Bonds"), s = MonthlyReturns("Stocks");
				return new[]
				{
					bonds, Math.Sqrt(AnnualCovariance(b, b)),
					correlations[0, 1], AnnualCovariance(b, s) / Math.Sqrt(AnnualCovariance(b, b) * AnnualCovariance(s, s)),
					portfolioRisk, Math.Sqrt(0.16 * bonds * bonds + 0.36 * stocks * stocks + 2 * 0.24 * bonds * stocks * correlations[0, 1]),
				};
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The efficient frontier of the assets optimized (mean-variance, on the historical return
		/// and risk estimates): for each optimal portfolio the model gains, the sum of its weights,
		/// its return, the return its weights give the assets' estimates, its Bonds weight, and the
		/// Bonds weight of the two assets' minimum-variance portfolio worked out from the series.
		/// </summary>
		public double[][] EfficientFrontier()
		{
			Start();
			try
			{
				// Each asset's weight limits (0 to 1) come from the business rule that sets them when the asset is added.
				CalculateEstimates();
				int before = Model.PortfolioModel.Portfolios.Collection.Count();
				Send(new Message(TMessageSubject.OptimalPortfolio, TMessageAction.Calculate));
				double[] b = MonthlyReturns("Bonds"), s = MonthlyReturns("Stocks");
				double bb = AnnualCovariance(b, b), ss = AnnualCovariance(s, s), bs = AnnualCovariance(b, s);
				double minimumVariance = (ss - bs) / (bb + ss - 2 * bs);
				AssetReturnEstimates.Key key = new AssetReturnEstimates.Key(ObjectModelData.PrimaryScenarioID, TFrequency.Monthly, TAssetReturnEstimates.Historical);
				return Model.PortfolioModel.Portfolios.Collection.Skip(before).Select(p => new[]
				{
					p.PortfolioAssets.Collection.Sum(pa => pa.Weight.Value.Value),
					((DoubleData)p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.PortfolioReturn)]).Value.Value,
					p.PortfolioAssets.Collection.Sum(pa => pa.Weight.Value.Value * pa.Asset.ReturnEstimates[key].Value.Value),
					p.PortfolioAssets.Collection.OrderBy(pa => pa.Asset.AssetModelID).First().Weight.Value.Value,
					minimumVariance,
				}).ToArray();
			}
			finally { Stop(); }
		}
	}
}
