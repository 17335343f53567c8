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
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string config = null;
			for (DirectoryInfo d = new DirectoryInfo(dir); d != null && config == null; d = d.Parent)
			{
				string candidate = Path.Combine(d.FullName, "011_ElbeDex", "App.config");
				if (File.Exists(candidate))
					config = candidate;
			}
			Assert.NotNull(config);
			AppDomain domain = AppDomain.CreateDomain("Analysis", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = config });
			try
			{
				AnalysisRunner runner = (AnalysisRunner)domain.CreateInstanceAndUnwrap(typeof(AnalysisRunner).Assembly.FullName, typeof(AnalysisRunner).FullName);
				return run(runner);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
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
			Message source = new Message(TMessageSubject.TimeSeriesModel, TMessageAction.Load);
			source.AddData(TMessageData.Object, TTimeSeriesSource.Custom);
			source.AddData(TMessageData.Value, xml + "|" + Path.Combine(m_Folder, "tsdocument.xsd"));
			source.AddData(TMessageData.TIME_SERIES_SOURCE, TTimeSeriesSourceType.XML);
			Send(source);
			// The select-assets page adds the series as assets, and on leaving sets the scenario's dates
			// to the range the assets share.
			EvdeNor.WFSelectAssetsViewController assets = new EvdeNor.WFSelectAssetsViewController(m_Session);
			string custom = TTimeSeriesSource.Custom.ToString();
			assets.SelectMultipleAssets(new System.Collections.Generic.List<string> { SeriesID("Bonds"), SeriesID("Stocks") }, new System.Collections.Generic.List<string> { custom, custom });
			assets.OnFormExit();
			Message create = new Message(TMessageSubject.Portfolio, TMessageAction.Create);
			create.AddData(TMessageData.PORTFOLIO_NAME, "Balanced");
			m_PortfolioID = (int)Send(create).GetData(TMessageData.PortfolioID);
			foreach (var weight in new[] { Tuple.Create("Bonds", 0.4), Tuple.Create("Stocks", 0.6) })
			{
				Message set = new Message(TMessageSubject.PortfolioAsset, TMessageAction.MODIFY);
				set.AddData(TMessageData.PortfolioID, m_PortfolioID);
				set.AddData(TMessageData.PortfolioAssetID, SeriesID(weight.Item1));
				set.AddData(TMessageData.PortfolioAssetWeight, weight.Item2);
				Send(set);
			}
			// The portfolio the optimizer starts from
			assets.SetScenarioVariable(TScenarioParameterID.CurrentPortfolioID, m_PortfolioID, ObjectModelData.PrimaryScenarioID);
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
			Message returns = new Message(TMessageSubject.TAssets, TMessageAction.Calculate);
			returns.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Historical);
			Send(returns);
			Message risks = new Message(TMessageSubject.AssetCollection, TMessageAction.Calculate);
			risks.AddData(TMessageData.AssetRiskEstimates, TAssetRiskEstimates.Historical);
			Send(risks);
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
				Message calculate = new Message(TMessageSubject.TAssets, TMessageAction.Calculate);
				calculate.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Historical);
				Send(calculate);
				AssetReturnEstimates.Key key = new AssetReturnEstimates.Key(ObjectModelData.PrimaryScenarioID, TFrequency.Monthly, TAssetReturnEstimates.Historical);
				double bonds = Model.AssetModel.SelectedAssets[new Asset.Key(SeriesID("Bonds"), 0)].ReturnEstimates[key].Value.Value;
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
				Message get = new Message(TMessageSubject.AssetCorrelations, TMessageAction.Get);
				get.AddData(TMessageData.Type, TAssetRiskEstimates.Historical);
				double[,] correlations = (double[,])((MatrixData)Send(get).GetData(TMessageData.Data)).Value;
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
				CalculateEstimates();
				foreach (string name in new[] { "Bonds", "Stocks" })
				{
					Message limits = new Message(TMessageSubject.MinMaxConstraint, TMessageAction.Create);
					limits.AddData(TMessageData.AssetID, SeriesID(name));
					limits.AddData(TMessageData.Min, 0.0);
					limits.AddData(TMessageData.Max, 1.0);
					Send(limits);
				}
				int before = Model.PortfolioModel.Portfolios.Collection.Count();
				Send(new Message(TMessageSubject.ParametricOptimization, TMessageAction.Calculate));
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
