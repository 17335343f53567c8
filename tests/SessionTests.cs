using System;
using System.Linq;
using BelteTroTypes;
using WPA30Messaging;
using WPA30Session;
using Xunit;

namespace Tests
{
	/// <summary>
	/// WPA30Session over BelteTroManager: the session as ElbeDex's start creates it, a message sent
	/// through it and logged, its user preferences, and the validator's answer to a request without
	/// its portfolio. Each test runs in a domain configured by ElbeDex's App.config, which the
	/// session's preferences read.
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
		public void AViewsScenarioSelectsItsViewsEstimates()
		{
			Assert.Equal(new[] { "Views3", "Views3" }, InProgramDomain(r => r.ViewsScenarioEstimateSelections()));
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

		/// <summary>A view registered with the session: the answers that reach it.</summary>
		internal class View : IMessagingCallback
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

		/// <summary>The return and risk estimates that the third views scenario (310) selects, asked of the ModelManager.</summary>
		public string[] ViewsScenarioEstimateSelections()
		{
			Session session = CreateSessionAsTheProgramDoes();
			Func<TScenarioParameterID, ScenarioVariableMessage> get = p => new ScenarioVariableMessage(session.ModelManager.HandleMessage(
				new ScenarioVariableMessage { Action = TMessageAction.Get, ScenarioID = TScenarioID.RiskReturnViews3, ParameterID = p }));
			return new[]
			{
				((TAssetReturnEstimates)get(TScenarioParameterID.ActiveReturnEstimationType).EnumIntValue).ToString(),
				((TAssetRiskEstimates)get(TScenarioParameterID.ActiveRiskEstimationType).EnumIntValue).ToString(),
			};
		}
	}
}
