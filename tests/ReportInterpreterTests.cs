using System;
using System.Collections.Generic;
using System.Drawing;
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
	/// A report page that the test writes, run through the report interpreter over a session created
	/// as ElbeDex's start creates it (behind the licence check), in a domain configured by ElbeDex's
	/// App.config. A portfolio list answers the page's table and chart requests, delivered to the views
	/// as the session delivers answers; the page is written out on its Report/Get answer.
	/// Paths are the program's own (backslashes): run with MONO_IOMAP=all, as .ci/run does.
	/// </summary>
	public class ReportInterpreterTests
	{
		private static ReportPageResult RunAllocationsPage()
		{
			return InProgramDomain(r => r.RunAllocationsPage());
		}

		private static T InProgramDomain<T>(Func<ReportInterpreterRunner, T> run)
		{
			string config = null;
			for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null && config == null; d = d.Parent)
			{
				string candidate = Path.Combine(d.FullName, "011_ElbeDex", "App.config");
				if (File.Exists(candidate))
					config = candidate;
			}
			Assert.NotNull(config);
			AppDomain domain = AppDomain.CreateDomain("ReportInterpreter", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
			try
			{
				ReportInterpreterRunner runner = (ReportInterpreterRunner)domain.CreateInstanceAndUnwrap(typeof(ReportInterpreterRunner).Assembly.FullName, typeof(ReportInterpreterRunner).FullName);
				return run(runner);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
		}

		[Fact]
		public void AllocationsTableNodeOfAPageBecomesATableOfThePortfoliosWeights()
		{
			Assert.Equal(new[] { "||Balanced", "|Bonds|40.0%", "|Stocks|60.0%", "|Total|100.0%", "" }, RunAllocationsPage().TableRows);
		}

		[Fact]
		public void AllocationsChartNodeOfAPageBecomesAPieOfThePortfoliosWeightsInThePagesColours()
		{
			ReportPageResult result = RunAllocationsPage();
			// The pie of the one featured portfolio: its asset slices drawn in the first two colours of the page's Colors.css.
			Assert.True(result.FirstColourPixels > 1000 && result.SecondColourPixels > 1000);
			Assert.InRange(result.FirstColourPixels / (double)(result.FirstColourPixels + result.SecondColourPixels), 0.37, 0.43);
		}

		[Fact]
		public void PagesThatCannotBeInterpretedStopTheReportNamingThePage()
		{
			string[] errors = InProgramDomain(r => r.RunFaultyPages());
			// What the report configuration shows: the WPAException's message, and the file name of an XmlException's SourceUri.
			Assert.Equal(new[] { "An error occurred on page \"Unknown.xml\". The value 'NoSuchTable' is not recognized.", "Broken.xml" }, errors);
		}
	}

	[Serializable]
	public class ReportPageResult
	{
		public string[] TableRows;
		public int FirstColourPixels;
		public int SecondColourPixels;
	}

	public class ReportInterpreterRunner : MarshalByRefObject
	{
		/// <summary>The answer handed to the views, as the session hands its answers on.</summary>
		private static void Deliver(Session session, Message answer, TGUIElementID callbackID, TMessageSubject subject, TMessageAction action)
		{
			answer.CallbackID = callbackID;
			answer.Subject = subject;
			answer.Action = action;
			answer.Code = TMessageResponseCode.Success;
			foreach (IMessagingCallback view in session.CallBackHandlers.ToList())
				view.HandleCallback(answer);
		}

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

		/// <summary>
		/// A page with an allocations table and an allocations pie chart, run for a portfolio of Bonds
		/// 40% and Stocks 60%; returns the written page's table rows (cell texts
		/// joined by '|') and the pixels of the chart image in the page's first two colours.
		/// </summary>
		public ReportPageResult RunAllocationsPage()
		{
			string templates = Path.Combine(Path.GetTempPath(), "ReportInterpreterTests-" + Guid.NewGuid().ToString("N"));
			string results = Path.Combine(templates, "Results");
			Directory.CreateDirectory(Path.Combine(templates, "CSS"));
			try
			{
				File.WriteAllText(Path.Combine(templates, "CSS", "Colors.css"), ".color1\n{\nbackground-color:#FF0000;\n}\n.color2\n{\nbackground-color:#0000FF;\n}\n");
				File.WriteAllText(Path.Combine(templates, "Allocations.xml"),
					"<page format=\"0.0%\"><h1>Allocations</h1>" +
					"<div type=\"Table\" element=\"PortfolioAllocations\" />" +
					"<div type=\"Chart\" element=\"PortfolioAllocations\" chartWidth=\"400\" chartHeight=\"300\" showLegend=\"false\" />" +
					"</page>");

				Session session = CreateSession(templates);

				const int portfolioID = 7;
				ReportInterpreter interpreter = new ReportInterpreter(session);
				interpreter.RunReport(new List<string> { "Allocations.xml" }, new List<int> { portfolioID }, new Dictionary<int, string> { { portfolioID, "Balanced" } }, 0,
					new Dictionary<string, string> { { "Bonds", "Bonds" }, { "Stocks", "Stocks" } }, false);

				// The portfolio list, as a PortfoliosMessage holds it, answering the table's and the chart's requests, then the page's Report/Get.
				PortfoliosMessage portfolios = new PortfoliosMessage();
				portfolios.AddData(TMessageData.PortfolioID, new List<int> { portfolioID });
				portfolios.AddData(TMessageData.Data, new List<string> { "Balanced" });
				portfolios.AddData(TMessageData.AssetID, new List<string> { "Bonds", "Stocks" });
				portfolios.AddData(TMessageData.Data4, new List<string> { "Bonds", "Stocks" });
				portfolios.AddData(TMessageData.Data3, new List<double[]> { new[] { 0.4, 0.6 } });
				Deliver(session, new PortfoliosMessage(portfolios), TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsTable, TMessageSubject.TPortfolios, TMessageAction.TMessageAction_List);
				Deliver(session, new PortfoliosMessage(portfolios), TGUIElementID.TGUIElementID_ReportPage_PortfoliosPieChart, TMessageSubject.TPortfolios, TMessageAction.TMessageAction_List);
				Deliver(session, new Message(), TGUIElementID.TGUIElementID_ReportPage, TMessageSubject.TMessageSubject_Report, TMessageAction.Get);
				interpreter.OnFormExit();

				XmlDocument page = new XmlDocument();
				page.Load(Path.Combine(results, "Allocations.html"));
				ReportPageResult result = new ReportPageResult();
				result.TableRows = page.SelectNodes("//table/tr | //table/thead/tr").Cast<XmlNode>()
					.Select(tr => string.Join("|", tr.SelectNodes("th|td").Cast<XmlNode>().Select(cell => cell.InnerText.Trim()))).ToArray();
				string image = page.SelectSingleNode("//img/@src").Value.Replace('\\', Path.DirectorySeparatorChar);
				using (Bitmap chart = new Bitmap(image))
				{
					for (int x = 0; x < chart.Width; x++)
						for (int y = 0; y < chart.Height; y++)
						{
							int argb = chart.GetPixel(x, y).ToArgb();
							if (argb == Color.FromArgb(255, 0, 0).ToArgb()) result.FirstColourPixels++;
							if (argb == Color.FromArgb(0, 0, 255).ToArgb()) result.SecondColourPixels++;
						}
				}
				return result;
			}
			finally
			{
				Directory.Delete(templates, true);
			}
		}
	}
}
