using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ElbeDex;
using EvdeNor;
using EvdeNor.Datasets;
using WPA30ReportInterpreter;
using WPA30Session;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The report job from ElbeDex's main window, behind the licence check: an analysis made and saved
	/// to a case file through the main window, the case file opened again, then the report page of
	/// the main window, where the portfolio is featured and the page selected through the page's own
	/// handlers, and the report run by the page's interpreter with what its Run button gathers. Runs
	/// in a domain configured by ElbeDex's App.config. Paths are the program's own (backslashes): run
	/// with MONO_IOMAP=all, as .ci/run does.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class ReportTests
	{
		[Fact]
		public void ReportRunForAnOpenedCaseFileWritesItsPageWithThePortfolioWeightsAssetCorrelationsAndPie()
		{
			ReportPageResult page = ProgramDomain.Run((ReportRunner runner) => runner.RunAllocationsReport());
			// The allocations table, then the correlations of the assets (A and B, in the page's format):
			// the historical correlation of their monthly returns compounded over a year.
			double[,] covariance = Annual.Covariances(page.Series);
			string correlation = (covariance[0, 1] / Math.Sqrt(covariance[0, 0] * covariance[1, 1])).ToString("0.0%");
			Assert.Equal(new[] { "||Balanced", "|Bonds|40.0%", "|Stocks|60.0%", "|Total|100.0%", "Name|A|B", "A|100.0%|", "B|" + correlation + "|100.0%" },
				page.TableRows.Where(r => r.Length > 0));
			// The pie of the featured portfolio: its asset slices in the first two colours of the page's Colors.css.
			Assert.True(page.FirstColourPixels > 1000 && page.SecondColourPixels > 1000);
			Assert.InRange(page.FirstColourPixels / (double)(page.FirstColourPixels + page.SecondColourPixels), 0.37, 0.43);
		}

		[Fact]
		public void PortfolioAttributeColumnsAreFilledForANameWithAnAmpersandAndTakeWealthNamesOfEitherSpelling()
		{
			ReportPageResult page = ProgramDomain.Run((ReportRunner runner) => runner.RunAttributeColumnsReport());
			double[] returns = Annual.Returns(page.Series);
			// The portfolio's expected return; no calculator fills the wealth columns (no wealth configured).
			Assert.Equal(new[] { "|Return||", "Stocks & Bonds|" + (0.4 * returns[0] + 0.6 * returns[1]).ToString("0.00%") + "||" },
				page.TableRows.Where(r => r.Length > 0));
		}
	}

	[Serializable]
	public class ReportPageResult
	{
		public string[] TableRows;
		/// <summary>The monthly returns of Bonds and Stocks read back from the series file.</summary>
		public double[][] Series;
		public int FirstColourPixels;
		public int SecondColourPixels;
	}

	public class ReportRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;

		/// <summary>
		/// In ElbeDex's main window: Bonds and Stocks selected from a time-series file, a portfolio
		/// "Balanced" of 40% and 60%, the case saved to a case file and opened again after New. A report page holding the allocations table, the correlations
		/// table and the allocations pie chart written to the custom templates folder, with its colours;
		/// the main window's report page, where the portfolio is featured and the page added with the
		/// page's handlers, then the report run as its Run button runs it. Returns the written page's
		/// table rows (cell texts joined by '|'), the pixels of the chart image in the page's first two
		/// colours and the series' monthly returns.
		/// </summary>
		public ReportPageResult RunAllocationsReport() => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("ReportTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				string xml = TimeSeriesFile.WriteReturns(folder, "Bonds", "Stocks");
				ProgramInput.LoadAndSelect(formMain, xml, "Bonds", "Stocks");
				ProgramInput.DefinePortfolio(formMain, "Balanced", Tuple.Create("Bonds", 0.4), Tuple.Create("Stocks", 0.6));

				// The case file saved, a new case, and the case file opened again.
				ElbeDexRunner.SaveNewOpen(formMain, Path.Combine(folder, "Analysis.wpax"));

				XmlDocument written = RunReportPage(formMain, folder, "Allocations.xml",
					"<page descriptiveName=\"Allocations\" format=\"0.0%\"><h1>Allocations</h1><div type=\"Table\" element=\"PortfolioAllocations\" />" +
					"<div type=\"Table\" element=\"AssetCorrelations\" />" +
					"<div type=\"Chart\" element=\"PortfolioAllocations\" chartWidth=\"400\" chartHeight=\"300\" showLegend=\"false\" /></page>",
					".color1\n{\nbackground-color:#FF0000;\n}\n.color2\n{\nbackground-color:#0000FF;\n}\n", "Balanced");
				ReportPageResult result = new ReportPageResult();
				result.Series = TimeSeriesFile.Read(xml, "Bonds", "Stocks");
				result.TableRows = TableRows(written);
				// The page names its chart image by the program's (Windows) path.
				using (Bitmap chart = new Bitmap(written.SelectSingleNode("//img/@src").Value.Replace('\\', Path.DirectorySeparatorChar)))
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
		}));

		/// <summary>
		/// In ElbeDex's main window: the portfolio "Stocks &amp; Bonds" of Bonds and Stocks; a report page
		/// of its row with attribute columns of its return and of wealth names with and without the
		/// e_ prefix (Wealth, Contributions). Returns the page's table rows and the series' monthly returns.
		/// </summary>
		public ReportPageResult RunAttributeColumnsReport() => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("ReportTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				string xml = TimeSeriesFile.WriteReturns(folder, "Bonds", "Stocks");
				ProgramInput.LoadAndSelect(formMain, xml, "Bonds", "Stocks");
				ProgramInput.DefinePortfolio(formMain, "Stocks & Bonds", Tuple.Create("Bonds", 0.4), Tuple.Create("Stocks", 0.6));
				XmlDocument written = RunReportPage(formMain, folder, "Rows.xml",
					"<page descriptiveName=\"Rows\" format=\"0.00%\"><div type=\"Table\" element=\"PortfolioRows\">" +
					"<attributeColumn type=\"PortfolioAttributeTableInsert\" element=\"PortfolioReturn\" caption=\"Return\" />" +
					"<attributeColumn type=\"PortfolioAttributeTableInsert\" element=\"Wealth\" caption=\"Wealth\" />" +
					"<attributeColumn type=\"PortfolioAttributeTableInsert\" element=\"Contributions\" caption=\"Contributions\" /></div></page>",
					"", "Stocks & Bonds");
				return new ReportPageResult { TableRows = TableRows(written), Series = TimeSeriesFile.Read(xml, "Bonds", "Stocks") };
			}
		}));

		/// <summary>
		/// A report page (pageName, its XML) and its colours (Colors.css) written to a custom templates
		/// folder under folder; the main window's report page (licensed, so created by the constructor the
		/// window registers for it), where the named portfolios are featured and the page added with the
		/// page's bar buttons, then the report run as its Run button runs it. Returns the written page.
		/// </summary>
		internal static XmlDocument RunReportPage(FormMain formMain, string folder, string pageName, string page, string colors, params string[] portfolioNames)
		{
			string templates = Directory.CreateDirectory(Path.Combine(folder, "Templates")).FullName;
			string results = Path.Combine(folder, "Results");
			File.WriteAllText(Path.Combine(templates, pageName), page);
			Directory.CreateDirectory(Path.Combine(templates, "CSS"));
			File.WriteAllText(Path.Combine(templates, "CSS", "Colors.css"), colors);
			UserPreferences preferences = formMain.Session.Preferences;
			preferences.SetSystemPreference(UserPreferences.TSystemPreferences.CustomReportTemplateLocation, templates + Path.DirectorySeparatorChar);
			preferences.SetSystemPreference(UserPreferences.TSystemPreferences.UseReportDefaults, true);
			preferences.SetSystemPreference(UserPreferences.TSystemPreferences.ReportResultsLocation, results + Path.DirectorySeparatorChar);
			// The chart layouts ship in the program folder (a stored preference may name another one).
			preferences.SetSystemPreference(UserPreferences.TSystemPreferences.RootPath, AppDomain.CurrentDomain.BaseDirectory);

			FormReportConfig form = ElbeDexRunner.OpenLicensedPage<FormReportConfig>(formMain, WFFlowControl.TWPA30GUIForms.ReportConfig);
			DevExpress.XtraEditors.ListBoxControl portfolios = (DevExpress.XtraEditors.ListBoxControl)ElbeDexRunner.Field(form, "m_listBox_Portfolios");
			portfolios.ClearSelected(); // Mono's list box selects its first row when bound
			foreach (System.Data.DataRowView row in portfolios.Items.Cast<System.Data.DataRowView>().Where(row => portfolioNames.Contains((string)row["PortfolioDisplayName"])).ToArray())
				portfolios.SetSelected(portfolios.Items.IndexOf(row), true);
			typeof(FormReportConfig).GetMethod("OnAddPortfoliosBarButtonClick", Any).Invoke(form, new object[] { null, null });
			ListBox available = (ListBox)ElbeDexRunner.Field(form, "m_listBox_AvailablePages");
			available.SelectedItem = available.Items.Cast<ReportConfigDataSet.ReportPagesRow>().Single(row => row.PageName == pageName);
			typeof(FormReportConfig).GetMethod("DoOnAddPageBarButtonClick", Any).Invoke(form, new object[] { null, null });

			// What the Run button gathers after the PDF viewer check, then the run by the page's interpreter.
			WFReportConfigViewController configuration = (WFReportConfigViewController)ElbeDexRunner.Field(form, "m_ViewController");
			Dictionary<string, string> assetNames;
			List<int> portfolioIDs;
			Dictionary<int, string> portfolioLabels;
			List<string> pages;
			string client2Name;
			// GetAssets fills the assets from the model's list before its licence limit check, which an
			// unlicensed run fails: the run goes on behind that check with the assets it read.
			configuration.GetAssets(out assetNames);
			string refusal = configuration.GetFeaturedPortfoliosIDs(out portfolioIDs, out portfolioLabels)
				+ configuration.GetReportPages(out pages) + configuration.GetSecondClientName(out client2Name);
			if (refusal.Length > 0)
				throw new Exception(refusal);
			((ReportInterpreter)ElbeDexRunner.Field(form, "m_ReportInterpreter")).RunReport(pages, portfolioIDs, portfolioLabels, 0, assetNames, client2Name.Length > 0);
			form.OnFormExit();

			XmlDocument written = new XmlDocument();
			written.Load(Path.Combine(results, Path.ChangeExtension(pageName, ".html")));
			return written;
		}

		/// <summary>The rows of a written page's tables, their cell texts joined by '|'.</summary>
		internal static string[] TableRows(XmlDocument written)
		{
			return written.SelectNodes("//table/tr | //table/thead/tr").Cast<XmlNode>()
				.Select(tr => string.Join("|", tr.SelectNodes("th|td").Cast<XmlNode>().Select(cell => cell.InnerText.Trim()))).ToArray();
		}
	}
}
