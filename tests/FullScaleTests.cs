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
			string dir = AppDomain.CurrentDomain.BaseDirectory, config = null;
			for (DirectoryInfo d = new DirectoryInfo(dir); d != null && config == null; d = d.Parent)
				if (File.Exists(Path.Combine(d.FullName, "011_ElbeDex", "App.config")))
					config = Path.Combine(d.FullName, "011_ElbeDex", "App.config");
			Assert.NotNull(config);
			AppDomain domain = AppDomain.CreateDomain("FullScale", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = config });
			try
			{
				return run((FullScaleRunner)domain.CreateInstanceAndUnwrap(typeof(FullScaleRunner).Assembly.FullName, typeof(FullScaleRunner).FullName));
			}
			finally
			{
				AppDomain.Unload(domain);
			}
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
	}

	public class FullScaleRunner : MarshalByRefObject
	{
		/// <summary>
		/// The full-scale page's utility set to the power utility of the test's curvature (monthly), the run
		/// command sent; the weights (Bonds, Stocks) of the full-scale portfolio and of the
		/// mean-variance portfolio of the same return the model holds, then the series' monthly
		/// returns (Bonds, Stocks) row by row.
		/// </summary>
		public double[][] PowerUtility()
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			Session session = Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			try
			{
				Model model = session.ModelManager.Model;
				string xml = TimeSeriesFile.WriteReturns(folder, "Bonds", "Stocks");
				Message source = new Message(TMessageSubject.TimeSeriesModel, TMessageAction.Load);
				source.AddData(TMessageData.Object, TTimeSeriesSource.Custom);
				source.AddData(TMessageData.Value, xml + "|" + Path.Combine(folder, "tsdocument.xsd"));
				source.AddData(TMessageData.TIME_SERIES_SOURCE, TTimeSeriesSourceType.XML);
				source.ScenarioID = ObjectModelData.PrimaryScenarioID;
				Assert.True(session.ModelManager.HandleMessage(source).Successful);
				Func<string, string> id = name => model.TimeSeriesModel.TimeSeries.Collection.First(t => t.TimeSeriesModelID.StartsWith(name)).TimeSeriesModelID;
				EvdeNor.WFSelectAssetsViewController assets = new EvdeNor.WFSelectAssetsViewController(session);
				string custom = TTimeSeriesSource.Custom.ToString();
				assets.SelectMultipleAssets(new System.Collections.Generic.List<string> { id("Bonds"), id("Stocks") }, new System.Collections.Generic.List<string> { custom, custom });
				assets.OnFormExit();
				// The historical return and risk estimates, as the return and risk pages have them calculated
				Message returns = new Message(TMessageSubject.Asset, TMessageAction.Calculate);
				returns.AddData(TMessageData.AssetReturnEstimateType, TAssetReturnEstimates.Historical);
				Message risks = new Message(TMessageSubject.AssetCollection, TMessageAction.Calculate);
				risks.AddData(TMessageData.AssetRiskEstimates, TAssetRiskEstimates.Historical);
				foreach (Message estimate in new[] { returns, risks })
				{
					estimate.ScenarioID = ObjectModelData.PrimaryScenarioID;
					Assert.True(session.ModelManager.HandleMessage(estimate).Successful);
				}

				EvdeNor.WFFullScaleViewController page = new EvdeNor.WFFullScaleViewController(session);
				page.SetUtilityType(TUtilityType.Power.ToString(), TGUIElementID.WF_FullScale_UtilityType_ListBox);
				page.SetUtilityPeriodicity(TFrequency.Monthly.ToString(), TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit2);
				page.SetPowerCurvature(FullScaleTests.Curvature, TGUIElementID.WF_FullScale_UtilityType_ListBox);
				page.RunFullScaleOptimization();

				Func<TPortfolioType, double[]> weights = type => new[] { "Bonds", "Stocks" }.Select(name =>
					model.PortfolioModel.Portfolios.Collection.Single(p => p.EfficientFrontierPortfolio == type)
						.PortfolioAssets[new Asset.Key(id(name))].Weight.Value.Value).ToArray();
				TimeSeriesUT.TSDocument doc = new TimeSeriesUT.TSDocument();
				doc.ReadXml(xml);
				double[][] series = new[] { "Bonds", "Stocks" }.Select(name => doc.Observation.Where(o => o.ObservationsRow.SeriesRow.SeriesName == name).Select(o => o.Value).ToArray()).ToArray();
				return new[] { weights(TPortfolioType.FullScale), weights(TPortfolioType.FullScaleMV) }
					.Concat(Enumerable.Range(0, series[0].Length).Select(t => new[] { series[0][t], series[1][t] })).ToArray();
			}
			finally
			{
				try { Directory.Delete(folder, true); } catch (IOException) { }
			}
		}
	}
}
