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
	public class SessionTests
	{
		private static T InProgramDomain<T>(Func<SessionRunner, T> run)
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
			AppDomain domain = AppDomain.CreateDomain("Session", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = config });
			try
			{
				SessionRunner runner = (SessionRunner)domain.CreateInstanceAndUnwrap(typeof(SessionRunner).Assembly.FullName, typeof(SessionRunner).FullName);
				return run(runner);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
		}

		[Fact]
		public void SessionCreatedAsTheProgramCreatesItHasItsModelCalculatorsLogAndPreferences()
		{
			string[] seen = InProgramDomain(r => r.CreateAsTheProgramDoes());
			Assert.Equal(new[] { "TDesktopSession", "model", "calculator", "preferences", "recording" }, seen);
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
