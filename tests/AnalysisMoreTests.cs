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
	/// Rules the higher-moments and exposure-to-loss figures rest on, asked of the ModelManager of a
	/// session created as ElbeDex's start creates it (behind the licence check), over two assets of a
	/// time-series file selected through the select-assets page's controller and a 40/60 portfolio
	/// defined by messages: a figure written again without recalculation keeps its value, and a
	/// figure of a portfolio the model does not hold is an error. Each test runs in a domain
	/// configured by ElbeDex's App.config.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class AnalysisMoreTests
	{
		private static void AssertFigure(Func<AnalysisMoreRunner, double[]> run)
		{
			double[] figures = ProgramDomain.Run<AnalysisMoreRunner, double[]>(run);
			Assert.Equal(figures[1], figures[0], 12);
		}

		[Fact]
		public void HigherMomentsKeptWhenRewrittenWithoutRecalculation()
		{
			AssertFigure(r => r.HigherMomentsKept());
		}

		[Fact]
		public void ExposureToLossOfAPortfolioTheModelDoesNotHoldIsAnError()
		{
			AssertFigure(r => r.ExposureToLossOfAMissingPortfolio());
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
		private void Start()
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			m_Session = Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
			m_Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			Send(TimeSeriesFile.LoadMessage(TimeSeriesFile.WriteReturns(m_Folder, "Bonds", "Stocks")));
			m_Assets = new[] { "Bonds", "Stocks" }.Select(name => Model.TimeSeriesModel.TimeSeries.Collection.First(t => t.TimeSeriesModelID.StartsWith(name)).TimeSeriesModelID).ToArray();
			EvdeNor.WFSelectAssetsViewController assets = new EvdeNor.WFSelectAssetsViewController(m_Session);
			string custom = TTimeSeriesSource.Custom.ToString();
			assets.SelectMultipleAssets(m_Assets.ToList(), new System.Collections.Generic.List<string> { custom, custom });
			assets.OnFormExit();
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
	}
}
