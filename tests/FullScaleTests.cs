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
	/// Full-scale optimization as the full-scale page drives it (its view controller sets the utility
	/// and sends the run command) through a session created as ElbeDex's start creates it (behind the
	/// licence check), over Bonds and Stocks selected from a file of monthly returns.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class FullScaleTests
	{
		private static T InProgramDomain<T>(Func<FullScaleRunner, T> run)
		{
			return ProgramDomain.Run<FullScaleRunner, T>(run);
		}

		/// <summary>The power utility's curvature (relative risk aversion) the page sets.</summary>
		internal const double Curvature = 10;

		/// <summary>The average power utility ((1 + R)^(1 - curvature) - 1) / (1 - curvature) of the monthly portfolio returns R.</summary>
		private static double AverageUtility(double[][] returns, double bonds)
		{
			return returns.Average(r => (Math.Pow(1 + bonds * r[0] + (1 - bonds) * r[1], 1 - Curvature) - 1) / (1 - Curvature));
		}

		[Fact]
		public void FullScalePortfolioIsFullyInvestedAndBeatsThePortfoliosNextToItInAverageUtility()
		{
			double[][] figures = InProgramDomain(r => r.PowerUtility());
			double[] optimal = figures[0], sameReturn = figures[1];
			double[][] returns = figures.Skip(2).ToArray();
			Assert.Equal(1, optimal.Sum(), 8);
			Assert.Equal(1, sameReturn.Sum(), 6);
			double best = AverageUtility(returns, optimal[0]);
			foreach (double step in new[] { -0.02, 0.02 })
				if (optimal[0] + step >= 0 && optimal[0] + step <= 1)
					Assert.True(best >= AverageUtility(returns, optimal[0] + step), "the Bonds weight " + (optimal[0] + step) + " does better");
			Assert.True(best > AverageUtility(returns, 0.5));
		}

		[Fact]
		public void UtilityPlotIsThePowerUtilityOfTheReturnsFromMinusOneToOne()
		{
			double[][] plot = InProgramDomain(r => r.UtilityPlot());
			Assert.Equal(201, plot[0].Length);
			Assert.Equal(-1, plot[0][0], 10);
			Assert.Equal(1, plot[0][200], 10);
			for (int k = 1; k < 201; k += 50)
				Assert.Equal((Math.Pow(1 + plot[0][k], 1 - Curvature) - 1) / (1 - Curvature), plot[1][k], 8);
		}

		[Fact]
		public void FullScaleOptimizationThatNoWeightsCanMeetStoresNoPortfolio()
		{
			Assert.Equal(0, InProgramDomain(r => r.Infeasible()));
		}
	}

	public class FullScaleRunner : MarshalByRefObject
	{
		private Session m_Session;
		private string m_Folder, m_Xml;

		private Model Model { get { return m_Session.ModelManager.Model; } }

		private string SeriesID(string name)
		{
			return Model.TimeSeriesModel.TimeSeries.Collection.First(t => t.TimeSeriesModelID.StartsWith(name)).TimeSeriesModelID;
		}

		private void Send(Message m)
		{
			m.ScenarioID = ObjectModelData.PrimaryScenarioID;
			Assert.True(m_Session.ModelManager.HandleMessage(m).Successful);
		}

		/// <summary>
		/// A session as ElbeDex's Program.Main creates it, the series of a time-series file loaded,
		/// Bonds and Stocks selected as assets and their historical return and risk estimates
		/// calculated (as the return and risk pages have them calculated); then the full-scale page's
		/// utility set to the power utility of the test's curvature (monthly) and its run command sent.
		/// </summary>
		private void Run(Action beforeRun)
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			m_Session = Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
			m_Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			m_Xml = TimeSeriesFile.WriteReturns(m_Folder, "Bonds", "Stocks");
			Send(TimeSeriesFile.LoadMessage(m_Xml));
			EvdeNor.WFSelectAssetsViewController assets = new EvdeNor.WFSelectAssetsViewController(m_Session);
			string custom = TTimeSeriesSource.Custom.ToString();
			assets.SelectMultipleAssets(new System.Collections.Generic.List<string> { SeriesID("Bonds"), SeriesID("Stocks") }, new System.Collections.Generic.List<string> { custom, custom });
			assets.OnFormExit();
			Message returns = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
			returns.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Historical);
			Send(returns);
			Message risks = new Message(TMessageSubject.AssetCollection, TMessageAction.Calculate);
			risks.AddData(TMessageData.AssetRiskEstimates, TAssetRiskEstimates.Historical);
			Send(risks);
			beforeRun();

			EvdeNor.WFFullScaleViewController page = new EvdeNor.WFFullScaleViewController(m_Session);
			page.SetUtilityType(TUtilityType.Power.ToString(), TGUIElementID.WF_FullScale_UtilityType_ListBox);
			page.SetUtilityPeriodicity(TFrequency.Monthly.ToString(), TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit2);
			page.SetPowerCurvature(FullScaleTests.Curvature, TGUIElementID.WF_FullScale_UtilityType_ListBox);
			page.RunFullScaleOptimization();
		}

		private void Stop()
		{
			try { Directory.Delete(m_Folder, true); } catch (IOException) { }
		}

		/// <summary>
		/// The weights (Bonds, Stocks) of the full-scale portfolio and of the mean-variance portfolio
		/// of the same return the model holds after the run, then the series' monthly returns
		/// (Bonds, Stocks) row by row.
		/// </summary>
		public double[][] PowerUtility()
		{
			try
			{
				Run(() => { });
				Func<TPortfolioType, double[]> weights = type => new[] { "Bonds", "Stocks" }.Select(name =>
					Model.PortfolioModel.Portfolios.Collection.Single(p => p.EfficientFrontierPortfolio == type)
						.PortfolioAssets[new Asset.Key(SeriesID(name))].Weight.Value.Value).ToArray();
				TimeSeriesUT.TSDocument doc = new TimeSeriesUT.TSDocument();
				doc.ReadXml(m_Xml);
				double[][] series = new[] { "Bonds", "Stocks" }.Select(name => doc.Observation.Where(o => o.ObservationsRow.SeriesRow.SeriesName == name).Select(o => o.Value).ToArray()).ToArray();
				return new[] { weights(TPortfolioType.FullScale), weights(TPortfolioType.FullScaleMV) }
					.Concat(Enumerable.Range(0, series[0].Length).Select(t => new[] { series[0][t], series[1][t] })).ToArray();
			}
			finally { Stop(); }
		}

		/// <summary>
		/// The utility function's plot as the full-scale page asks for it (its chart's scenario
		/// variable, read with the Get its callback is registered under): returns and utilities.
		/// </summary>
		public double[][] UtilityPlot()
		{
			try
			{
				Run(() => { });
				ScenarioVariableMessage get = new ScenarioVariableMessage();
				get.Action = TMessageAction.Get;
				get.ParameterID = TScenarioParameterID.UtilityPlotDataFunction;
				double[,] plot = (double[,])((MatrixData)m_Session.HandleSynchronousMessage(get).GetData(TMessageData.Data)).Value;
				return Enumerable.Range(0, 2).Select(row => Enumerable.Range(0, plot.GetLength(1)).Select(k => plot[row, k]).ToArray()).ToArray();
			}
			finally { Stop(); }
		}

		/// <summary>
		/// Each asset's weight limited to 30% (as the constraints page sets a maximum), which no fully
		/// invested portfolio meets: the number of full-scale portfolios the model holds after the run.
		/// </summary>
		public int Infeasible()
		{
			try
			{
				Run(() =>
				{
					foreach (string name in new[] { "Bonds", "Stocks" })
					{
						Message limit = new Message(TMessageSubject.MinMaxConstraint, TMessageAction.Set);
						limit.AddData(TMessageData.AssetID, SeriesID(name));
						limit.AddData(TMessageData.Max, 0.3);
						Send(limit);
					}
				});
				return Model.PortfolioModel.Portfolios.Collection.Count(p => p.EfficientFrontierPortfolio == TPortfolioType.FullScale || p.EfficientFrontierPortfolio == TPortfolioType.FullScaleMV);
			}
			finally { Stop(); }
		}
	}
}
