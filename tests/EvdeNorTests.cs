using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelteTro;
using BelteTroTypes;
using EvdeNor;
using WPA30Session;
using Xunit;

namespace Tests
{
	/// <summary>
	/// EvdeNor's view controllers driven as their forms drive them, without the forms, over a session
	/// created as ElbeDex's start creates it (behind the licence check). Each test runs in a domain
	/// configured by ElbeDex's App.config, which the session's preferences read.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class EvdeNorTests
	{
		private static T InProgramDomain<T>(Func<EvdeNorRunner, T> run)
		{
			return ProgramDomain.Run<EvdeNorRunner, T>(run);
		}

		[Fact]
		public void AssetsSelectedThroughTheSelectAssetsControllerStandInTheModel()
		{
			Assert.Equal(new[] { "Bonds", "Stocks" }, InProgramDomain(r => r.SelectAssets()));
		}

		[Fact]
		public void PortfolioAddedThroughTheDefinePortfoliosControllerStandsInTheModel()
		{
			Assert.Equal(1, InProgramDomain(r => r.AddPortfolio()));
		}

		[Fact]
		public void ReturnEstimatesRollingFrequencySetThroughTheReturnControllerIsTheModelsScenarioVariable()
		{
			Assert.Contains((int)TRollingFrequency.Triennial, InProgramDomain(r => r.SetReturnEstimatesRollingFrequency(TRollingFrequency.Triennial)));
		}
	}

	public class EvdeNorRunner : MarshalByRefObject
	{
		private static Session CreateSessionAsTheProgramDoes()
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			return Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
		}

		/// <summary>A monthly series of the library, as the time-series browser lists it.</summary>
		private static void AddLibrarySeries(Model model, string name, double[] values)
		{
			TimeSeriesUT.TSDocument document = new TimeSeriesUT.TSDocument();
			TimeSeriesUT.TSDocument.SeriesRow series = document.Series.NewSeriesRow();
			series.SeriesName = name;
			series.Frequency = "Monthly";
			series.AssetClass = TAssetClasses.Bond.ToString();
			series.DenominatedCurrency = "USD";
			document.Series.AddSeriesRow(series);
			TimeSeriesUT.TSDocument.ObservationsRow observations = document.Observations.NewObservationsRow();
			observations.SeriesRow = series;
			document.Observations.AddObservationsRow(observations);
			for (int i = 0; i < values.Length; i++)
			{
				TimeSeriesUT.TSDocument.ObservationRow observation = document.Observation.NewObservationRow();
				observation.Time = new DateTime(2010, 1, 31).AddMonths(i).ToString("yyyy-MM-dd");
				observation.Value = values[i];
				observation.ObservationsRow = observations;
				document.Observation.AddObservationRow(observation);
			}
			TimeSeries timeSeries = new TimeSeries(TTimeSeriesSource.Zenrifen, name);
			timeSeries.SetData(TFrequency.Monthly, new XMLTimeSeries(series, name, TFrequency.Monthly));
			model.TimeSeriesModel.TimeSeries.Add(timeSeries, timeSeries, false);
		}

		/// <summary>Two library series selected as the asset page's grid selects them.</summary>
		public string[] SelectAssets()
		{
			Session session = CreateSessionAsTheProgramDoes();
			Model model = session.ModelManager.Model;
			AddLibrarySeries(model, "Bonds", new[] { 100.0, 101, 102, 101.5, 103, 104 });
			AddLibrarySeries(model, "Stocks", new[] { 100.0, 104, 99, 106, 110, 108 });
			// The model reads the data frequency of new assets from its scenario (DataFreq), which
			// its initial catalogue does not hold.
			model.ScenarioModel.AddScenarioVariable(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.ActiveFrequency, new EnumData(typeof(TFrequency), TFrequency.Monthly));
			WFSelectAssetsViewController controller = new WFSelectAssetsViewController(session);
			string source = TTimeSeriesSource.Zenrifen.ToString();
			controller.SelectMultipleAssets(new List<string> { "Bonds", "Stocks" }, new List<string> { source, source });
			return model.AssetModel.SelectedAssets.Collection.Select(a => a.AssetModelID).OrderBy(n => n).ToArray();
		}

		/// <summary>The define-portfolios page's New command; returns how many portfolios the model gained.</summary>
		public int AddPortfolio()
		{
			Session session = CreateSessionAsTheProgramDoes();
			Model model = session.ModelManager.Model;
			int before = model.PortfolioModel.Portfolios.Collection.Count();
			new WFDefinePortfoliosViewController(session).AddPortfolio();
			return model.PortfolioModel.Portfolios.Collection.Count() - before;
		}

		/// <summary>The return page's rolling-frequency combo chooses the window of the rolling return
		/// estimates; returns the values the model holds for it.</summary>
		public int[] SetReturnEstimatesRollingFrequency(TRollingFrequency frequency)
		{
			Session session = CreateSessionAsTheProgramDoes();
			new WFReturnViewController(session).SetRollingFrequency(frequency, TGUIElementID.RollingFrequencyComboBox);
			return session.ModelManager.Model.ScenarioModel.ScenarioVariables
				.Where(kv => kv.Key.m_ParameterID == TScenarioParameterID.RollingFrequency)
				.Select(kv => ((EnumData)kv.Value).Value.Value).ToArray();
		}
	}
}
