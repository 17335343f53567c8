using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BelteTroTypes;
using WPA30Messaging;
using WPA30ReportInterpreter;
using SoldaNor;
using WPA30Session;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Report pages that the test writes, run through the report interpreter over a session created
	/// as ElbeDex's start creates it (behind the licence check), in a domain configured by ElbeDex's
	/// App.config. (A page's tables and charts answered by the model: ReportTests.)
	/// Paths are the program's own (backslashes): run with MONO_IOMAP=all, as .ci/run does.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class ReportInterpreterTests
	{
		private static T InProgramDomain<T>(Func<ReportInterpreterRunner, T> run)
		{
			return ProgramDomain.Run<ReportInterpreterRunner, T>(run);
		}

		[Fact]
		public void PagesThatCannotBeInterpretedStopTheReportNamingThePage()
		{
			string[] errors = InProgramDomain(r => r.RunFaultyPages());
			// What the report configuration shows: the WPAException's message, and the file name of an XmlException's SourceUri.
			Assert.Equal(new[] { "An error occurred on page \"Unknown.xml\". The value 'NoSuchTable' is not recognized.", "Broken.xml" }, errors);
		}
	}

	public class ReportInterpreterRunner : MarshalByRefObject
	{
		/// <summary>The session as the program creates it, reading report pages from the templates folder and writing results below it.</summary>
		private static Session CreateSession(string templates)
		{
			Session session = Session.CreateSession(Session.TSessionType.TDesktopSession, Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]));
			session.Preferences.SetSystemPreference(UserPreferences.TSystemPreferences.CustomReportTemplateLocation, templates + Path.DirectorySeparatorChar);
			session.Preferences.SetSystemPreference(UserPreferences.TSystemPreferences.UseReportDefaults, true);
			session.Preferences.SetSystemPreference(UserPreferences.TSystemPreferences.ReportResultsLocation, Path.Combine(templates, "Results") + Path.DirectorySeparatorChar);
			// The chart layouts ship in the program folder (a stored preference may name another one).
			session.Preferences.SetSystemPreference(UserPreferences.TSystemPreferences.RootPath, AppDomain.CurrentDomain.BaseDirectory);
			return session;
		}

		/// <summary>A page naming a table type that does not exist, and a page that is not well-formed XML, each run as a report.</summary>
		public string[] RunFaultyPages()
		{
			string templates = Path.Combine(Path.GetTempPath(), "ReportInterpreterTests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(templates);
			try
			{
				File.WriteAllText(Path.Combine(templates, "Unknown.xml"), "<page><div type=\"Table\" element=\"NoSuchTable\" /></page>");
				File.WriteAllText(Path.Combine(templates, "Broken.xml"), "<page><div type=\"Table\" element=\"PortfolioAllocations\"></page>");
				ReportInterpreter interpreter = new ReportInterpreter(CreateSession(templates));
				List<string> errors = new List<string>();
				try { interpreter.RunReport(new List<string> { "Unknown.xml" }, new List<int> { 7 }, new Dictionary<int, string> { { 7, "Balanced" } }, 0, new Dictionary<string, string>(), false); }
				catch (WPAException e) { errors.Add(e.Message); }
				try { interpreter.RunReport(new List<string> { "Broken.xml" }, new List<int> { 7 }, new Dictionary<int, string> { { 7, "Balanced" } }, 0, new Dictionary<string, string>(), false); }
				catch (XmlException e) { errors.Add(Path.GetFileName(e.SourceUri)); }
				return errors.ToArray();
			}
			finally
			{
				Directory.Delete(templates, true);
			}
		}
	}
}
