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
	/// WPA30Session over BelteTroManager and BelteTroCalculator: the session as ElbeDex's start
	/// creates it, messages sent through it, its user preferences, and a calculation reached
	/// through the ModelManager. Each test runs in a domain configured by ElbeDex's App.config,
	/// which the session's preferences read.
	/// </summary>
	[CollectionDefinition("SessionUserFiles", DisableParallelization = true)]
	public class SessionUserFilesCollection { }

	/// <remarks>
	/// The session's preferences and message log live in the user's files folder, so these tests
	/// run apart from the others that create sessions.
	/// </remarks>
	[Collection("SessionUserFiles")]
	public class SessionTests
	{
		private static T InProgramDomain<T>(Func<SessionRunner, T> run)
		{
			return ProgramDomain.Run<SessionRunner, T>(run);
		}

		[Fact]
		public void SessionCreatedAsTheProgramCreatesItHasItsModelCalculatorsLogAndPreferences()
		{
			string[] seen = InProgramDomain(r => r.CreateAsTheProgramDoes());
			Assert.Equal(new[] { "TDesktopSession", "model", "calculator", "preferences", "recording" }, seen);
		}

		[Fact]
		public void PortfolioReturnCalculatedThroughTheModelManagerIsTheWeightedAssetReturn()
		{
			Assert.Equal(0.4 * 0.04 + 0.6 * 0.09, InProgramDomain(r => r.CalculatePortfolioReturnThroughTheModelManager()), 12);
		}

		[Fact]
		public void CalculateRequestWithoutItsPortfolioIsAnsweredWithTheValidatorsError()
		{
			Assert.Equal("Error ValidationError", InProgramDomain(r => r.CalculateWithoutAPortfolio()));
		}

		[Fact]
		public void UserPreferenceWrittenIsReadBackFromItsStore()
		{
			Assert.Equal(new object[] { 5, true }, InProgramDomain(r => r.WriteAndReadBackPreferences()));
		}

		[Fact]
		public void MessageSentThroughTheSessionComesBackAnsweredToTheViewsAndIsLogged()
		{
			Assert.Equal(new[] { "Success", "Portfolio", "I", "O" }, InProgramDomain(r => r.SendThroughTheSessionWhileRecording()));
		}

		[Fact]
		public void AssetsAddedAndAPortfolioDefinedThroughTheSessionStandInTheModel()
		{
			string[] model = InProgramDomain(r => r.AddAssetsAndDefineAPortfolio());
			Assert.Equal(new[] { "Bonds", "Stocks", "Bonds=0.4", "Stocks=0.6" }, model);
		}
	}

	public class SessionRunner : MarshalByRefObject
	{
		/// <summary>The session as ElbeDex's Program.Main creates it, after the licence check.</summary>
		private static Session CreateSessionAsTheProgramDoes()
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			return Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
		}

		/// <summary>A monthly series of the library with the given returns, as the XML browser builds one.</summary>
		private static void AddLibrarySeries(Model model, string name, TAssetClasses assetClass, double[] values)
		{
			TimeSeriesUT.TSDocument document = new TimeSeriesUT.TSDocument();
			TimeSeriesUT.TSDocument.SeriesRow series = document.Series.NewSeriesRow();
			series.SeriesName = name;
			series.Frequency = "Monthly";
			series.AssetClass = assetClass.ToString();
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
			timeSeries.AssetClass = assetClass;
			model.TimeSeriesModel.TimeSeries.Add(timeSeries, timeSeries, false);
		}

		private static Message Send(Session session, Message m)
		{
			Message answer = session.HandleSynchronousMessage(m);
			if (!answer.Successful)
				throw new Exception(m.Subject + "/" + m.Action + ": " + answer.Code + " " + (answer is ErrorMessage ? ((ErrorMessage)answer).ErrorDetail : ""));
			return answer;
		}

		/// <summary>Assets selected from two library series and a portfolio of them defined, by messages sent through the session.</summary>
		public string[] AddAssetsAndDefineAPortfolio()
		{
			Session session = CreateSessionAsTheProgramDoes();
			Model model = session.ModelManager.Model;
			Portfolio portfolio = model.PortfolioModel.Portfolios[new Portfolio.Key(DefineBalancedPortfolio(session))];
			return model.AssetModel.SelectedAssets.Collection.Select(a => a.AssetModelID).OrderBy(n => n)
				.Concat(portfolio.PortfolioAssets.Collection.OrderBy(pa => pa.Asset.AssetModelID).Select(pa => pa.Asset.AssetModelID + "=" + pa.Weight.Value.Value))
				.ToArray();
		}

		/// <summary>Bonds and Stocks selected as assets and a portfolio of 40% and 60% defined, through the session; returns its ID.</summary>
		private static int DefineBalancedPortfolio(Session session)
		{
			Model model = session.ModelManager.Model;
			AddLibrarySeries(model, "Bonds", TAssetClasses.Bond, new[] { 100.0, 101, 102, 101.5, 103, 104 });
			AddLibrarySeries(model, "Stocks", TAssetClasses.Stock, new[] { 100.0, 104, 99, 106, 110, 108 });
			foreach (string name in new[] { "Bonds", "Stocks" })
			{
				Message add = new Message(TMessageSubject.CreateAssetFromTimeSeries, TMessageAction.Load);
				add.AddData(TMessageData.TSourceIDList, name);
				add.AddData(TMessageData.TSourcesList, TTimeSeriesSource.Zenrifen);
				add.AddData(TMessageData.RequestedFrequency, TFrequency.Monthly);
				Send(session, add);
			}
			return PortfolioMessages.Create(m => Send(session, m), "Balanced", Tuple.Create("Bonds", 0.4), Tuple.Create("Stocks", 0.6));
		}

		/// <summary>
		/// The expected return of the balanced portfolio, asked of the ModelManager as a calculate
		/// request, from historical return estimates of 4% and 9% that the model holds for its assets.
		/// </summary>
		public double CalculatePortfolioReturnThroughTheModelManager()
		{
			Session session = CreateSessionAsTheProgramDoes();
			Model model = session.ModelManager.Model;
			int portfolioID = DefineBalancedPortfolio(session);
			TScenarioID scenario = ObjectModelData.PrimaryScenarioID;
			model.ScenarioModel.AddScenarioVariable(scenario, TScenarioParameterID.ActiveFrequency, new EnumData(typeof(TFrequency), TFrequency.Monthly));
			model.ScenarioModel.AddScenarioVariable(scenario, TScenarioParameterID.ActiveReturnEstimationType, new EnumData(typeof(TAssetReturnEstimates), TAssetReturnEstimates.Historical));
			AssetReturnEstimates.Key historical = new AssetReturnEstimates.Key(scenario, TFrequency.Monthly, TAssetReturnEstimates.Historical);
			model.AssetModel.SelectedAssets[new Asset.Key("Bonds", 0)].ReturnEstimates[historical] = new DoubleData(0.04);
			model.AssetModel.SelectedAssets[new Asset.Key("Stocks", 0)].ReturnEstimates[historical] = new DoubleData(0.09);

			Message calculate = new Message(TMessageSubject.Portfolio, TMessageAction.Calculate);
			calculate.AddData(TMessageData.PortfolioAttributeType, TPortfolioAttributeType.PortfolioReturn);
			calculate.AddData(TMessageData.PortfolioID, portfolioID);
			calculate.AddData(TMessageData.ExecutionFrequency, TFrequency.Monthly);
			calculate.ScenarioID = scenario;
			Message answer = session.ModelManager.HandleMessage(calculate);
			if (!answer.Successful)
				throw new Exception("Calculate: " + answer.Code + " " + (answer is ErrorMessage ? ((ErrorMessage)answer).ErrorDetail : ""));
			Portfolio portfolio = model.PortfolioModel.Portfolios[new Portfolio.Key(portfolioID)];
			return ((DoubleData)portfolio.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(scenario, TPortfolioAttributeType.PortfolioReturn)]).Value.Value;
		}

		/// <summary>
		/// Two preferences set on the session's preferences and saved; a new UserPreferences reads
		/// them from the preferences file. The values held before are saved back afterwards.
		/// </summary>
		public object[] WriteAndReadBackPreferences()
		{
			Session session = CreateSessionAsTheProgramDoes();
			UserPreferences preferences = session.Preferences;
			object decimals = preferences.GetAppearancePreference(UserPreferences.TAppearancePreferences.DecimalPlaces);
			object saveLog = preferences.GetSystemPreference(UserPreferences.TSystemPreferences.SaveMessageLog);
			try
			{
				preferences.SetAppearancePreference(UserPreferences.TAppearancePreferences.DecimalPlaces, 5);
				preferences.SetSystemPreference(UserPreferences.TSystemPreferences.SaveMessageLog, true);
				preferences.SaveToDatabase();
				using (UserPreferences readBack = new UserPreferences(false))
				{
					return new[]
					{
						readBack.GetAppearancePreference(UserPreferences.TAppearancePreferences.DecimalPlaces),
						readBack.GetSystemPreference(UserPreferences.TSystemPreferences.SaveMessageLog),
					};
				}
			}
			finally
			{
				preferences.SetAppearancePreference(UserPreferences.TAppearancePreferences.DecimalPlaces, decimals);
				preferences.SetSystemPreference(UserPreferences.TSystemPreferences.SaveMessageLog, saveLog);
				preferences.SaveToDatabase();
			}
		}

		/// <summary>A portfolio calculate request that names no portfolio, asked of the ModelManager.</summary>
		public string CalculateWithoutAPortfolio()
		{
			Session session = CreateSessionAsTheProgramDoes();
			Message calculate = new Message(TMessageSubject.Portfolio, TMessageAction.Calculate);
			calculate.AddData(TMessageData.PortfolioAttributeType, TPortfolioAttributeType.PortfolioReturn);
			ErrorMessage answer = (ErrorMessage)session.ModelManager.HandleMessage(calculate);
			return answer.Code + " " + answer.ErrorCode;
		}

		private class View : IMessagingCallback
		{
			public readonly System.Collections.Generic.List<Message> Answers = new System.Collections.Generic.List<Message>();
			public void HandleCallback(Message m) { Answers.Add(m); }
		}

		/// <summary>
		/// A portfolio created by a message sent through the session while the message log
		/// records: the answer that reaches the registered view, and the directions of the
		/// messages that the log's SQLite file holds afterwards.
		/// </summary>
		public string[] SendThroughTheSessionWhileRecording()
		{
			Session session = CreateSessionAsTheProgramDoes();
			View view = new View();
			session.CallBackHandlers.Add(view);
			session.StartRecording();
			Message create = new Message(TMessageSubject.Portfolio, TMessageAction.Create);
			create.AddData(TMessageData.PORTFOLIO_NAME, "Logged");
			session.HandleMessage(create);
			MessageLogDataSet logged = null;
			for (int i = 0; i < 100 && (logged == null || logged.AllMessages.Rows.Count < 2); i++)
			{
				System.Threading.Thread.Sleep(50);
				int total, calculations;
				logged = session.MessageLog.BuildDataSet(10, out total, out calculations);
			}
			session.StopRecording();
			return new[] { view.Answers.Single().Code.ToString(), view.Answers.Single().Subject.ToString() }
				.Concat(logged.AllMessages.Rows.Cast<MessageLogDataSet.AllMessagesRow>().Select(r => r.Direction).OrderBy(d => d))
				.ToArray();
		}

		public string[] CreateAsTheProgramDoes()
		{
			Session session = CreateSessionAsTheProgramDoes();
			session.StartRecording();
			return new[]
			{
				session.SessionType.ToString(),
				session.ModelManager.Model != null ? "model" : "",
				session.ModelManager.ModelCalculator.ReturnModelCalculator != null ? "calculator" : "",
				session.Preferences != null ? "preferences" : "",
				session.MessageLog.IsRecording ? "recording" : "",
			};
		}
	}
}
