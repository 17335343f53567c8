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
	/// Higher moments, factor analysis, exposure to loss, risk budgets, taxes and wealth, over a
	/// session created as ElbeDex's start creates it (behind the licence check) and a small model built
	/// from a time-series file (two assets selected through the select-assets page's controller, a
	/// 40/60 portfolio defined): each job's inputs set by its pages' view controllers, its figure asked
	/// of the ModelManager as a calculate request (or by the page's own request where the page reads
	/// that figure) and computed through the MATLAB stand-in. Each test runs in a domain configured by
	/// ElbeDex's App.config.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class AnalysisMoreTests
	{
		private static double[] InProgramDomain(Func<AnalysisMoreRunner, double[]> run)
		{
			return ProgramDomain.Run<AnalysisMoreRunner, double[]>(run);
		}

		/// <summary>The figure computed by the model against the one computed here by the formula.</summary>
		private static void AssertFigure(Func<AnalysisMoreRunner, double[]> run, int digits)
		{
			double[] figures = InProgramDomain(run);
			for (int i = 0; i < figures.Length; i += 2)
				Assert.Equal(figures[i + 1], figures[i], digits);
		}

		[Fact]
		public void HigherMomentsGiveThePortfolioReturnsSkewness()
		{
			AssertFigure(r => r.HigherMoments(), 6);
		}

		[Fact]
		public void HigherMomentsKeptWhenRewrittenWithoutRecalculation()
		{
			AssertFigure(r => r.HigherMomentsKept(), 12);
		}

		[Fact]
		public void ExposureToLossOfAPortfolioTheModelDoesNotHoldIsAnError()
		{
			AssertFigure(r => r.ExposureToLossOfAMissingPortfolio(), 12);
		}

		[Fact]
		public void FactorAnalysisGivesThePortfoliosLoadingOnAFactor()
		{
			AssertFigure(r => r.FactorAnalysis(), 9);
		}

		[Fact]
		public void ExposureToLossGivesThePortfoliosValueAtRisk()
		{
			AssertFigure(r => r.ExposureToLoss(), 4);
		}

		[Fact]
		public void RiskBudgetsGiveEachAssetsValueAtRisk()
		{
			AssertFigure(r => r.RiskBudgets(), 4);
		}

		[Fact]
		public void WealthConfigurationSetsTheCashFlowRulesInTheModel()
		{
			AssertFigure(r => r.WealthConfiguration(), 12);
		}

		[Fact]
		public void WealthAnalysisGivesTheWealthTheCashFlowRulesLeave()
		{
			AssertFigure(r => r.WealthAnalysis(), 6);
		}

		[Fact]
		public void WealthAnalysisCalculateRequestGivesTheWealthMatrix()
		{
			AssertFigure(r => r.WealthMatrixFromThePage(), 6);
		}

		[Fact]
		public void WealthAnalysisPortfoliosAddedOnThePageAreTheModelsSelection()
		{
			AssertFigure(r => r.WealthAnalysisSelectedPortfolios(), 12);
		}

		[Fact]
		public void TaxesGiveEachAssetsEffectiveTaxRate()
		{
			AssertFigure(r => r.Taxes(), 12);
		}
	}

	public class AnalysisMoreRunner : MarshalByRefObject
	{
		private Session m_Session;
		private string m_Folder;
		private string[] m_Assets;
		private int m_PortfolioID;
		private TScenarioID m_Scenario { get { return ObjectModelData.PrimaryScenarioID; } }

		/// <summary>
		/// A session as ElbeDex's Program.Main creates it; the series of a time-series file of monthly returns loaded,
		/// Bonds and Stocks selected as assets through the select-assets page's controller and a
		/// portfolio of 40% and 60% defined, by messages.
		/// </summary>
		private void Start(double[] constantReturns = null)
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			m_Session = Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
			m_Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			string xml = TimeSeriesFile.WriteReturns(m_Folder, "Bonds", "Stocks", "Market");
			if (constantReturns != null)
			{
				// The same return every month, so that any path drawn from the series is the series itself.
				TimeSeriesUT.TSDocument document = new TimeSeriesUT.TSDocument();
				document.ReadXml(xml);
				foreach (TimeSeriesUT.TSDocument.ObservationRow row in document.Observation)
					row.Value = constantReturns[row.ObservationsRow.SeriesRow.SeriesName == "Bonds" ? 0 : 1];
				document.WriteXml(xml);
			}
			Send(TimeSeriesFile.LoadMessage(xml));
			m_Assets = new[] { "Bonds", "Stocks" }.Select(name => Model.TimeSeriesModel.TimeSeries.Collection.First(t => t.TimeSeriesModelID.StartsWith(name)).TimeSeriesModelID).ToArray();
			EvdeNor.WFSelectAssetsViewController assets = new EvdeNor.WFSelectAssetsViewController(m_Session);
			string custom = TTimeSeriesSource.Custom.ToString();
			assets.SelectMultipleAssets(m_Assets.ToList(), new System.Collections.Generic.List<string> { custom, custom });
			assets.OnFormExit();
			// Historical return and risk estimates of the assets, as the return and risk pages have them calculated.
			Message returns = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
			returns.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Historical);
			Send(returns);
			Message risks = new Message(TMessageSubject.AssetCollection, TMessageAction.Calculate);
			risks.AddData(TMessageData.AssetRiskEstimates, TAssetRiskEstimates.Historical);
			Send(risks);
			m_PortfolioID = PortfolioMessages.Create(Send, "Balanced", Tuple.Create(m_Assets[0], 0.4), Tuple.Create(m_Assets[1], 0.6));
		}

		private void Stop()
		{
			try { Directory.Delete(m_Folder, true); } catch (IOException) { }
		}

		private Model Model { get { return m_Session.ModelManager.Model; } }

		private Message Send(Message m)
		{
			if (!m.HasData(TMessageData.ScenarioID))
				m.ScenarioID = m_Scenario;
			Message answer = m_Session.ModelManager.HandleMessage(m);
			if (!answer.Successful)
				throw new Exception(m.Subject + "/" + m.Action + ": " + answer.Code + " " + (answer is ErrorMessage ? ((ErrorMessage)answer).ErrorDetail : "")
					+ (answer.HasData(TMessageData.Message) ? " " + answer.GetData(TMessageData.Message) : ""));
			return answer;
		}

		/// <summary>A portfolio attribute calculated through the ModelManager and read from the portfolio.</summary>
		private ObjectModelData CalculatePortfolioAttribute(TPortfolioAttributeType attribute)
		{
			Message calculate = new Message(TMessageSubject.Portfolio, TMessageAction.Calculate);
			calculate.AddData(TMessageData.PortfolioAttributeType, attribute);
			calculate.AddData(TMessageData.PortfolioID, m_PortfolioID);
			calculate.AddData(TMessageData.ExecutionFrequency, TFrequency.Monthly);
			Send(calculate);
			return Model.PortfolioModel.Portfolios[new Portfolio.Key(m_PortfolioID)].Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(m_Scenario, attribute)];
		}

		/// <summary>The monthly returns of the portfolio's assets, read back from the file.</summary>
		private double[][] AssetReturns()
		{
			TimeSeriesUT.TSDocument document = new TimeSeriesUT.TSDocument();
			document.ReadXml(Path.Combine(m_Folder, "series.xml"));
			return new[] { "Bonds", "Stocks" }.Select(name => document.Series.First(s => s.SeriesName == name).GetObservationsRows()[0].GetObservationRows().Select(o => o.Value).ToArray()).ToArray();
		}

		/// <summary>The monthly returns of the 40/60 portfolio.</summary>
		private double[] PortfolioReturns()
		{
			double[][] returns = AssetReturns();
			return returns[0].Select((r, i) => 0.4 * r + 0.6 * returns[1][i]).ToArray();
		}

		/// <summary>The taxes page with its asset grid's data set made, as its asset list fills it.</summary>
		private class TaxesPage : EvdeNor.WFTaxesViewController
		{
			public TaxesPage(Session session) : base(session) { m_taxesDataSet = new EvdeNor.Datasets.TaxesDataSet(); }
		}

		/// <summary>Takes the answers the session hands to the views.</summary>
		private class View : IMessagingCallback
		{
			public readonly System.Collections.Generic.List<Message> Answers = new System.Collections.Generic.List<Message>();
			public void HandleCallback(Message m) { Answers.Add(m); }
		}

		/// <summary>
		/// The skewness of the portfolio's monthly returns, asked by the higher-moments page's attribute
		/// request (calculated as the model answers it), against their third standardized moment.
		/// </summary>
		public double[] HigherMoments()
		{
			Start();
			try
			{
				View view = new View();
				m_Session.CallBackHandlers.Add(view);
				new EvdeNor.HigherMomentsViewController(m_Session).GetPortfolioAttribute(TPortfolioAttributeType.HigherMomentsSkewness, TGUIElementID.kHigherMomentsPortfolioAttributesGridDisplayPortfolioAttributes, m_PortfolioID);
				PortfolioAttributeMessage answer = (PortfolioAttributeMessage)view.Answers.Single(a => a.Subject == TMessageSubject.PortfolioAttribute);
				double skewness = answer.DoubleValue.Value;
				double[] portfolio = PortfolioReturns();
				double mean = portfolio.Average();
				double m2 = portfolio.Average(r => Math.Pow(r - mean, 2)), m3 = portfolio.Average(r => Math.Pow(r - mean, 3));
				return new[] { skewness, m3 / Math.Pow(m2, 1.5) };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The skewness calculated, the asset weights changed, then the attribute written again (a
		/// write keeps the value and rebuilds its dependants): the value stays the one calculated.
		/// </summary>
		public double[] HigherMomentsKept()
		{
			Start();
			try
			{
				double calculated = ((DoubleData)CalculatePortfolioAttribute(TPortfolioAttributeType.HigherMomentsSkewness)).Value.Value;
				Message set = new Message(TMessageSubject.PortfolioAsset, TMessageAction.MODIFY);
				set.AddData(TMessageData.PortfolioID, m_PortfolioID);
				set.AddData(TMessageData.PortfolioAssetID, m_Assets[0]);
				set.AddData(TMessageData.PortfolioAssetWeight, 0.9);
				Send(set);
				Message write = new Message(TMessageSubject.Portfolio, TMessageAction.Write);
				write.AddData(TMessageData.PortfolioAttributeType, TPortfolioAttributeType.HigherMomentsSkewness);
				write.AddData(TMessageData.PortfolioID, m_PortfolioID);
				write.AddData(TMessageData.ExecutionFrequency, TFrequency.Monthly);
				Send(write);
				Portfolio portfolio = Model.PortfolioModel.Portfolios[new Portfolio.Key(m_PortfolioID)];
				return new[] { ((DoubleData)portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(m_Scenario, TPortfolioAttributeType.HigherMomentsSkewness)]).Value.Value, calculated };
			}
			finally { Stop(); }
		}

		/// <summary>The value at risk asked for a portfolio ID the model holds none under: the error code.</summary>
		public double[] ExposureToLossOfAMissingPortfolio()
		{
			Start();
			try
			{
				Message calculate = new Message(TMessageSubject.Portfolio, TMessageAction.Calculate);
				calculate.AddData(TMessageData.PortfolioAttributeType, TPortfolioAttributeType.ValueAtRiskPortfolioProportional);
				calculate.AddData(TMessageData.PortfolioID, m_PortfolioID + 100);
				calculate.AddData(TMessageData.ExecutionFrequency, TFrequency.Monthly);
				calculate.ScenarioID = m_Scenario;
				ErrorMessage answer = (ErrorMessage)m_Session.ModelManager.HandleMessage(calculate);
				return new double[] { (int)answer.ErrorCode, (int)TMessageErrorCode.NoObject };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The portfolio regressed on the Market series chosen as risk factor on the factor analysis
		/// page (multiple regression): its loading, cov(y, x) / var(x) of the portfolio's and the
		/// factor's monthly returns, as the calculator stores the regression's first output.
		/// </summary>
		public double[] FactorAnalysis()
		{
			Start();
			try
			{
				string market = Model.TimeSeriesModel.TimeSeries.Collection.First(t => t.TimeSeriesModelID.StartsWith("Market")).TimeSeriesModelID;
				CollectionData<LongKey, StringData> factors = new CollectionData<LongKey, StringData>();
				factors.Add(new LongKey(0), new StringData(market + "^^" + TTimeSeriesSource.Custom), false);
				new EvdeNor.FactorAnalysisViewController(m_Session).SetSelectedRiskFactors(factors, TGUIElementID.riskFactorsGrid_SelectedFactors);
				CollectionData<StringKey, DoubleData> loadings = (CollectionData<StringKey, DoubleData>)CalculatePortfolioAttribute(TPortfolioAttributeType.eMultipleR2);
				TimeSeriesUT.TSDocument document = new TimeSeriesUT.TSDocument();
				document.ReadXml(Path.Combine(m_Folder, "series.xml"));
				double[] x = document.Series.First(r => r.SeriesName == "Market").GetObservationsRows()[0].GetObservationRows().Select(o => o.Value).ToArray();
				double[] y = PortfolioReturns();
				double mx = x.Average(), my = y.Average();
				double beta = x.Select((v, i) => (v - mx) * (y[i] - my)).Sum() / x.Sum(v => (v - mx) * (v - mx));
				return new[] { loadings[new StringKey(market + "^^" + TTimeSeriesSource.Custom)].Value.Value, beta };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The value at risk of the portfolio, analytic, over 2 years at 95% for a portfolio of 1000, as
		/// the exposure-to-loss page sets them: V (z sigma sqrt(H) - mu H) with the portfolio's return
		/// and risk, which the calculation reads (and has calculated) through the ModelManager.
		/// </summary>
		public double[] ExposureToLoss()
		{
			Start();
			try
			{
				// The main page's calculation choice, then the exposure-to-loss page's figures
				new EvdeNor.MainViewController(m_Session).SetCalculationType(TCalculationType.Analytic.ToString(), TGUIElementID.None);
				EvdeNor.ExposureToLossViewController page = new EvdeNor.ExposureToLossViewController(m_Session);
				page.SetPortfolioValue(1000, TGUIElementID.None);
				page.SetInvestmentHorizon(2, TGUIElementID.None);
				page.SetValueAtRiskThreshold(0.95, TGUIElementID.None);
				double valueAtRisk = ((DoubleData)CalculatePortfolioAttribute(TPortfolioAttributeType.ValueAtRiskPortfolioProportional)).Value.Value;
				Portfolio portfolio = Model.PortfolioModel.Portfolios[new Portfolio.Key(m_PortfolioID)];
				double mu = ((DoubleData)portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(m_Scenario, TPortfolioAttributeType.PortfolioReturn)]).Value.Value;
				double sigma = ((DoubleData)portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(m_Scenario, TPortfolioAttributeType.PortfolioRisk)]).Value.Value;
				return new[] { valueAtRisk, 1000 * (1.6448536269514722 * sigma * Math.Sqrt(2) - mu * 2) };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The risk budget of Stocks in the portfolio, analytic, over a horizon of 2 years at 95%, for a
		/// portfolio of 1000: V w (z sigma sqrt(H) - mu H) with its historical return and risk estimates.
		/// </summary>
		public double[] RiskBudgets()
		{
			Start();
			try
			{
				// The main page's calculation choice, then the risk-budgets page's figures
				new EvdeNor.MainViewController(m_Session).SetCalculationType(TCalculationType.Analytic.ToString(), TGUIElementID.None);
				EvdeNor.RiskBudgetsViewController page = new EvdeNor.RiskBudgetsViewController(m_Session);
				page.SetPortfolioValue(1000, TGUIElementID.None);
				page.SetTimeHorizon(2, TGUIElementID.None);
				page.SetProbabilityThreshold(0.95, TGUIElementID.None);
				CollectionData<Asset.Key, DoubleData> budgets = (CollectionData<Asset.Key, DoubleData>)CalculatePortfolioAttribute(TPortfolioAttributeType.RiskBudget);
				Asset stocks = Model.AssetModel.SelectedAssets[new Asset.Key(m_Assets[1], 0)];
				double mu = stocks.ReturnEstimates[new AssetReturnEstimates.Key(m_Scenario, TFrequency.Monthly, TAssetReturnEstimates.Historical)].Value.Value;
				double sigma = stocks.RiskEstimates[new AssetRiskEstimates.Key(m_Scenario, TFrequency.Monthly, TAssetRiskEstimates.Historical)].Value.Value;
				return new[] { budgets[new Asset.Key(m_Assets[1], 0)].Value.Value, 1000 * 0.6 * (1.6448536269514722 * sigma * Math.Sqrt(2) - mu * 2) };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// A yearly contribution of 250 from the start date set on the wealth configuration page, saved to
		/// the scenario as the page saves its rules: the amount and start date the model's rules XML holds.
		/// </summary>
		public double[] WealthConfiguration()
		{
			Start();
			try
			{
				EvdeNor.WealthConfigurationViewController page = new EvdeNor.WealthConfigurationViewController(m_Session);
				DateTime start = new DateTime(2021, 1, 31);
				page.SetEffectiveStartDate(TGUIElementID.eDateTimePickerDateSelector, start);
				page.WealthRules.Items = new EvdeNor.CashFlowRuleType[]
				{
					new EvdeNor.FixedNominalDollarType { ID = 1, StartDate = start, EndDate = start.AddYears(2), CashFlowDirection = CashFlowDirectionType.Contribution, CashFlowPeriodicity = CashFlowPeriodicityType.Yearly, Amount = 250 },
				};
				page.SaveCashFlowRulesToScenarioModel(TGUIElementID.eGridControlDefinedRules);
				// The page sets its variables in the scenario it names (the active one).
				StringData xml = (StringData)Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(TScenarioID.Default, TScenarioParameterID.CashFlowRules)];
				EvdeNor.CashFlowRules rules = (EvdeNor.CashFlowRules)new System.Xml.Serialization.XmlSerializer(typeof(EvdeNor.CashFlowRules)).Deserialize(new StringReader(xml.Value));
				DateData startDate = (DateData)Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(TScenarioID.Default, TScenarioParameterID.CashFlowStartDate)];
				EvdeNor.FixedNominalDollarType rule = (EvdeNor.FixedNominalDollarType)rules.Items.Single();
				return new[] { rule.Amount, 250, ((DateTime)startDate).ToOADate(), start.ToOADate() };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// Assets returning 0.5% and 1% every month, bootstrapped as the main page's simulation button
		/// asks, the 40/60 portfolio rebalanced monthly, 1000 at the start and 250 contributed at the end
		/// of each year by the rules the wealth configuration page saves: the median wealth after two
		/// years, 1000 g^24 + 250 g^12 + 250 with g = 1 + 0.4 * 0.005 + 0.6 * 0.01.
		/// </summary>
		public double[] WealthAnalysis()
		{
			Start(new[] { 0.005, 0.01 });
			try
			{
				DateTime start = new DateTime(2023, 1, 31);
				// The main page's simulation settings and its simulation button's request
				EvdeNor.MainViewController main = new EvdeNor.MainViewController(m_Session);
				main.SetSimulationType(TSimulationType.Bootstrap, TGUIElementID.None);
				main.SetNumberOfPaths(5, TGUIElementID.None);
				main.SetTimeHorizon(2, TGUIElementID.None);
				main.SetPortfolioValue(1000, TGUIElementID.None);
				new EvdeNor.WealthAnalysisViewController(m_Session).SetTargetHorizon(TGUIElementID.None, 2);
				Send(new Message(TMessageSubject.ScenarioSimulationMatrix, TMessageAction.Calculate));
				EvdeNor.WealthConfigurationViewController page = new EvdeNor.WealthConfigurationViewController(m_Session);
				page.SetEffectiveStartDate(TGUIElementID.eDateTimePickerDateSelector, start);
				page.WealthRules.Items = new EvdeNor.CashFlowRuleType[]
				{
					new EvdeNor.FixedNominalDollarType { ID = 1, StartDate = start, EndDate = start.AddYears(5), CashFlowDirection = CashFlowDirectionType.Contribution, CashFlowPeriodicity = CashFlowPeriodicityType.Yearly, Amount = 250 },
				};
				page.SaveCashFlowRulesToScenarioModel(TGUIElementID.eGridControlDefinedRules);
				double[,] distribution = (double[,])((MatrixData)CalculatePortfolioAttribute(TPortfolioAttributeType.WealthDistribution)).Value;
				double g = 1 + 0.4 * 0.005 + 0.6 * 0.01;
				return new[] { distribution[0, 2], 1000 * Math.Pow(g, 24) + 250 * Math.Pow(g, 12) + 250 };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The wealth analysis page's Calculate Wealth request, sent through the session as the page
		/// sends it, has the portfolio's wealth matrix calculated: with the settings and rules of
		/// WealthAnalysis(), the wealth it ends at after the two years.
		/// </summary>
		public double[] WealthMatrixFromThePage()
		{
			Start(new[] { 0.005, 0.01 });
			try
			{
				DateTime start = new DateTime(2023, 1, 31);
				EvdeNor.MainViewController main = new EvdeNor.MainViewController(m_Session);
				main.SetSimulationType(TSimulationType.Bootstrap, TGUIElementID.None);
				main.SetNumberOfPaths(5, TGUIElementID.None);
				main.SetTimeHorizon(2, TGUIElementID.None);
				main.SetPortfolioValue(1000, TGUIElementID.None);
				Send(new Message(TMessageSubject.ScenarioSimulationMatrix, TMessageAction.Calculate));
				EvdeNor.WealthConfigurationViewController page = new EvdeNor.WealthConfigurationViewController(m_Session);
				page.SetEffectiveStartDate(TGUIElementID.eDateTimePickerDateSelector, start);
				page.WealthRules.Items = new EvdeNor.CashFlowRuleType[]
				{
					new EvdeNor.FixedNominalDollarType { ID = 1, StartDate = start, EndDate = start.AddYears(5), CashFlowDirection = CashFlowDirectionType.Contribution, CashFlowPeriodicity = CashFlowPeriodicityType.Yearly, Amount = 250 },
				};
				page.SaveCashFlowRulesToScenarioModel(TGUIElementID.eGridControlDefinedRules);
				new EvdeNor.WealthAnalysisViewController(m_Session).CalculateWealthMatrix(TGUIElementID.None, m_PortfolioID);
				// The matrix is kept in a file of doubles; the wealth grows to its end value on every path
				MatrixData wealth = (MatrixData)Model.PortfolioModel.Portfolios[new Portfolio.Key(m_PortfolioID)].Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(m_Scenario, TPortfolioAttributeType.e_NominalWealth)];
				byte[] bytes = File.ReadAllBytes(wealth.MatrixBinaryFile.FileName.Path);
				double end = Enumerable.Range(0, bytes.Length / 8).Max(i => BitConverter.ToDouble(bytes, 8 * i));
				double g = 1 + 0.4 * 0.005 + 0.6 * 0.01;
				return new[] { end, 1000 * Math.Pow(g, 24) + 250 * Math.Pow(g, 12) + 250 };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The portfolio the wealth analysis page adds to its selection, as the model holds it: one
		/// portfolio, the one added.
		/// </summary>
		public double[] WealthAnalysisSelectedPortfolios()
		{
			Start();
			try
			{
				new EvdeNor.WealthAnalysisViewController(m_Session).AddSelectedPortfolios(TGUIElementID.None, new[] { m_PortfolioID });
				ObjectModelData selected;
				Model.ScenarioModel.ScenarioLookup(m_Scenario, TScenarioParameterID.WealthAnalysisSelectedPortfolios, out selected);
				IntData[] portfolios = ((CollectionData<LongKey, IntData>)selected).Collection.ToArray();
				return new double[] { portfolios.Length, 1, portfolios[0].Value.Value, m_PortfolioID };
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The effective tax rate of Stocks from its federal and state rates and the shares of its
		/// return taxed as income, qualified dividends and long-term gains, at the scenario's rates for
		/// dividends and long-term gains: o (f + s) + q (qf + s) + g (cg + s).
		/// </summary>
		public double[] Taxes()
		{
			Start();
			try
			{
				// The taxes page: the scenario's rates, then each asset's imported figures sent per column
				TaxesPage page = new TaxesPage(m_Session);
				page.SetQualifiedDividendsTaxRate(0.15);
				page.SetLongTermCapitalGainsTaxRate(0.2);
				double[][] figures = { new[] { 0.35, 0.05, 0.5, 0.3, 0.1 }, new[] { 0.35, 0.05, 0.1, 0.3, 0.4 } };
				for (int i = 0; i < 2; i++)
				{
					EvdeNor.Datasets.TaxesDataSet.AssetTaxRow row = page.TaxesDataSource.AssetTax.NewAssetTaxRow();
					row.SeriesName = m_Assets[i];
					row.FederalTaxRates = figures[i][0];
					row.StateTaxRates = figures[i][1];
					row.UnrealizedShortTermGains = figures[i][2];
					row.QualifiedDividends = figures[i][3];
					row.UnrealizedLongTermGains = figures[i][4];
					page.TaxesDataSource.AssetTax.AddAssetTaxRow(row);
				}
				page.SetFederalTaxRates();
				page.SetStateTaxRates();
				page.SetRealizedShortTermGains();
				page.SetQualifiedDividends();
				page.SetRealizedLongTermGains();
				Message calculate = new Message(TMessageSubject.AssetModelData, TMessageAction.Calculate);
				calculate.AddData(TMessageData.kAttribute, TAssetAttributeType.TaxEffective);
				Send(calculate);
				Asset stocks = Model.AssetModel.SelectedAssets[new Asset.Key(m_Assets[1], 0)];
				double effective = ((DoubleData)stocks.Attributes[new AttributesCollection<TAssetAttributeType>.Key(m_Scenario, TAssetAttributeType.TaxEffective)]).Value.Value;
				// The share of the return no tax figure covers
				double other = ((DoubleData)stocks.Attributes[new AttributesCollection<TAssetAttributeType>.Key(m_Scenario, TAssetAttributeType.OtherTax)]).Value.Value;
				return new[] { effective, 0.1 * (0.35 + 0.05) + 0.3 * (0.15 + 0.05) + 0.4 * (0.2 + 0.05), other, 1 - 0.1 - 0.3 - 0.4 };
			}
			finally { Stop(); }
		}
	}
}
