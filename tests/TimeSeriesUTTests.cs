using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TimeSeriesUT;
using WPA30Licensing;
using Xunit;
using YahooFinanceStandIn;

namespace Tests
{
    /// <summary>
    /// TimeSeriesUT behind its licence check: the main window (DlgSeriesList) and the dialogs it
    /// opens, on a time series file that each test makes. DataAccess keeps the open file in static
    /// state, so the tests of this class run one after the other, and apart from other tests, as
    /// they answer the message boxes their windows open.
    /// </summary>
    [CollectionDefinition("TimeSeriesUT", DisableParallelization = true)]
    [Collection("TimeSeriesUT")]
    public class TimeSeriesUTTests : IDisposable
    {
        private static readonly string s_BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string m_SavedFilePath;
        private readonly string m_File;
        private readonly List<string> m_MessageBoxCaptions = new List<string>();

        /// <summary>
        /// Under the test host Application.StartupPath is the host's folder, so the schema that
        /// TimeSeriesUT.exe finds beside itself is handed over through DataAccess's own field.
        /// </summary>
        private class Files : DataAccess
        {
            public static void UseSchemaBesideTests()
            {
                _SchemaFile = Path.Combine(s_BaseDir, "DataFiles", "tsdocument.xsd");
            }

            public static DataTable Table
            {
                get { return dt; }
            }
        }

        public TimeSeriesUTTests()
        {
            RegistryHelper.InitializeCurrentUserKey();
            m_SavedFilePath = RegistryHelper.GetValueAsString("TimeSeriesUtilityFilePath", null);
            Files.UseSchemaBesideTests();

            // A new, empty time series file as ElbeDex's time-series update writes it, at the
            // format version that DataAccess saves.
            m_File = Path.Combine(Path.GetTempPath(), "tsut-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(m_File, "<?xml version=\"1.0\" standalone=\"yes\"?>\n" +
                "<TSDocument xmlns=\"http://tempuri.org/TSDocument.xsd\" m_schema_version_number=\"3.00\">\n</TSDocument>\n");
        }

        public void Dispose()
        {
            RegistryHelper.SetValueAsString("TimeSeriesUtilityFilePath", m_SavedFilePath, null, false);
            File.Delete(m_File);
        }

        private TSDocument.SeriesRow NewSeries(string name, string frequency, string provider, string code)
        {
            TSDocument.SeriesRow row = DataAccess.GetSeries().NewSeriesRow();
            row.SeriesName = name;
            row.Frequency = frequency;
            row.AssetClass = "Stock";
            row.DenominatedCurrency = "USD";
            if (provider != null)
            {
                row.DataProvider = provider;
                row.DataProviderCode = code;
            }
            return row;
        }

        private TSDocument ReadFile()
        {
            TSDocument doc = new TSDocument();
            doc.ReadXml(m_File);
            return doc;
        }

        private static string[] Listed(DlgSeriesList list)
        {
            ListBox listBox = (ListBox)list.Controls.Find("m_listBox_Series", true)[0];
            return listBox.Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Runs action while every message box that it opens (on this thread) is answered with
        /// answer; the captions of the boxes are kept in m_MessageBoxCaptions.
        /// </summary>
        private void AnsweringMessageBoxes(DialogResult answer, Action action)
        {
            m_MessageBoxCaptions.AddRange(MessageBoxes.Answering(answer, action));
        }

        /// <summary>Closes the time data dialog the way Finish does, answering Yes to saving.</summary>
        private void FinishAndSave(DlgEnterTimeData dlg)
        {
            AnsweringMessageBoxes(DialogResult.Yes, () => dlg.Close());
            Assert.Equal(new[] { "Question" }, m_MessageBoxCaptions);
        }

        [Fact]
        public void SeriesStored_IsListedAndKeptInTheFile()
        {
            DlgSeriesList list = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File });
            Assert.Empty(Listed(list));

            list.AddSeries(NewSeries("Bond Index", "Monthly", "Manual", ""));
            list.AddSeries(NewSeries("Oil", "Quarterly", null, null));
            Assert.Equal(new[] { "Bond Index (Monthly)", "Oil (Quarterly)" }, Listed(list));
            list.Close();

            // Saving fills the attributes that the schema added later: the short name from the
            // name, the provider with Manual.
            TSDocument doc = ReadFile();
            Assert.Equal("Bond Index", doc.Series[0].SeriesName);
            Assert.Equal("Bond Index", doc.Series[0].SeriesShortName);
            Assert.Equal("Manual", doc.Series[1].DataProvider);

            DlgSeriesList reopened = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File });
            Assert.Equal(new[] { "Bond Index (Monthly)", "Oil (Quarterly)" }, Listed(reopened));
            Assert.Equal(m_File, DataAccess.Filename);
            reopened.Close();
        }

        [Fact]
        public void TimeDataEntered_IsReadBackFromTheFile()
        {
            DlgSeriesList list = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File });
            list.AddSeries(NewSeries("Fund A", "Monthly", "Manual", ""));
            list.AddSeries(NewSeries("Fund B", "Monthly", "Manual", ""));
            DlgEnterTimeData dlg = list.ShowEnterTimeData("Monthly");

            // As the Go button does for a date, then typing into the cells of its row; the second
            // date lies before the first, so its rows come in front.
            int index;
            DataTable table = DataAccess.UpdateDataTable(Files.Table, DataAccess.FreqType.Monthly, new DateTime(2025, 3, 17), out index);
            table.Rows[index]["Fund A"] = "1.5%";
            table.Rows[index]["Fund B"] = "-0.25";
            table = DataAccess.UpdateDataTable(table, DataAccess.FreqType.Monthly, new DateTime(2025, 1, 31), out index);
            Assert.Equal(0, index);
            table.Rows[index]["Fund A"] = "2";
            Assert.True(DataAccess.IsModified());
            FinishAndSave(dlg);

            TSDocument.ObservationRow[] fundA = ReadFile().Series[0].GetObservationsRows()[0].GetObservationRows();
            Assert.Equal(new[] { "01/2025", "03/2025" }, fundA.Select(o => o.Time));
            Assert.Equal(new[] { 2.0, 0.015 }, fundA.Select(o => Math.Round(o.Value, 10)));

            // The program reads it back into the grid it shows for that frequency.
            new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File }).Close();
            DataTable shown = DataAccess.GetData(DataAccess.FreqType.Monthly);
            Assert.Equal(new[] { "01/2025", "02/2025", "03/2025" }, shown.Rows.Cast<DataRow>().Select(r => (string)r["Date"]));
            Assert.Equal("", Convert.ToString(shown.Rows[1]["Fund A"]));
            Assert.Equal(0.015m, decimal.Parse((string)shown.Rows[2]["Fund A"], CultureInfo.CurrentCulture));
            Assert.Equal(-0.25m, decimal.Parse((string)shown.Rows[2]["Fund B"], CultureInfo.CurrentCulture));
        }

        [Fact]
        public void TickerResolved_FromTickerOrWords()
        {
            TickerNameResolver resolver = new TickerNameResolver(Path.Combine(s_BaseDir, "DataFiles", "TickerList-Tabbed.txt"));

            DataView exact = resolver.SearchTickerExact("msft");
            Assert.Equal(1, exact.Count);
            Assert.Equal("Microsoft Corporation", exact[0]["Description"]);

            DataView words = resolver.SearchDescription("bank  america");
            Assert.Equal("BAC", words.Cast<DataRowView>().Single()["Ticker"]);

            Assert.Equal("VOD.L", resolver.SearchTicker("od.").Cast<DataRowView>().Single()["Ticker"]);
            // Wildcard and quote characters are searched for as themselves.
            Assert.Equal(0, resolver.Search("*").Count);
            Assert.Equal(0, resolver.Search("[o'").Count);
        }

        [Fact]
        public void ReturnsDownloaded_FromTheStandIn_IntoTheYahooSeries_AreElbeDexsHistoricalReturn()
        {
            string address = ConfigurationManager.OpenExeConfiguration(Path.Combine(s_BaseDir, "TimeSeriesUT.exe"))
                .AppSettings.Settings["YahooFinanceAddress"].Value;
            using (YahooFinanceServer server = new YahooFinanceServer(address, Path.Combine(s_BaseDir, "prices.txt")))
            {
                server.Start();
                DlgSeriesList list = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File });
                list.AddSeries(NewSeries("Microsoft Corporation", "Monthly", "Yahoo", "MSFT"));
                list.AddSeries(NewSeries("Unknown", "Monthly", "Yahoo", "NOSUCH"));
                // Added and never filled: the monthly download leaves a quarterly series as it was.
                list.AddSeries(NewSeries("Oil", "Quarterly", null, null));

                DlgEnterTimeData dlg = null;
                AnsweringMessageBoxes(DialogResult.OK, () => dlg = list.ShowEnterTimeData("Monthly"));
                // The ticker without prices is reported; the other series is still filled.
                Assert.Equal(new[] { "Error" }, m_MessageBoxCaptions);
                m_MessageBoxCaptions.Clear();
                FinishAndSave(dlg);
            }

            TSDocument doc = ReadFile();
            TSDocument.ObservationRow[] msft = doc.Series[0].GetObservationsRows()[0].GetObservationRows();
            // A month holds its return: the close of its last trading day in the stand-in's file over
            // the month before's, less 1 (January, the first month, has none), kept to the seven decimals
            // the program keeps.
            Assert.Equal(Enumerable.Range(2, 11).Select(m => string.Format("{0:00}/2025", m)), msft.Select(o => o.Time));
            double[] closes = Enumerable.Range(1, 12).Select(m => double.Parse(File.ReadLines(Path.Combine(s_BaseDir, "prices.txt"))
                .Where(l => l.StartsWith(string.Format("MSFT\t2025-{0:00}-", m))).Last().Split('\t')[2], CultureInfo.InvariantCulture)).ToArray();
            double[] returns = closes.Skip(1).Select((close, m) => close / closes[m] - 1).ToArray();
            Assert.Equal(returns.Select(r => Math.Round(r, 7)), msft.Select(o => Math.Round(o.Value, 10)));
            Assert.Empty(doc.Series[1].GetObservationsRows().SelectMany(o => o.GetObservationRows()));

            // The file loaded in ElbeDex (Select Assets lists the filled series): its Return page's historical return is the months' mean compounded over the year.
            double shown = ProgramDomain.Run((ReturnRiskPageRunner r) => r.HistoricalReturns(m_File, "Microsoft Corporation")).Single();
            Assert.Equal(Math.Pow(1 + msft.Average(o => o.Value), 12) - 1, shown, 10);
        }

        [Fact]
        public void DownloadFailing_OnAYahooSeriesWithoutTicker_LeavesTheGridShowingTheTable()
        {
            File.WriteAllText(m_File, "<?xml version=\"1.0\" standalone=\"yes\"?>\n" +
                "<TSDocument xmlns=\"http://tempuri.org/TSDocument.xsd\" m_schema_version_number=\"3.00\">" +
                "<Series SeriesName=\"Fund A\" Frequency=\"Monthly\"><Observations><Observation Time=\"03/2025\" Value=\"0.01\" />" +
                "<Observation Time=\"04/2025\" Value=\"0.02\" /></Observations></Series>" +
                "<Series SeriesName=\"Fund B\" Frequency=\"Monthly\" DataProvider=\"Yahoo\" /></TSDocument>");
            DlgSeriesList list = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File });
            // The pull reads the series' ticker, which it lacks, and throws (the program shows it and ends).
            Assert.Throws<InvalidCastException>(() => list.ShowEnterTimeData("Monthly"));
            DlgEnterTimeData dlg = (DlgEnterTimeData)typeof(DlgSeriesList).GetField("m_dlg_enter_time_data",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(list);
            Janus.Windows.GridEX.GridEX grid = (Janus.Windows.GridEX.GridEX)dlg.Controls.Find("m_data_grid", true)[0];
            Assert.Equal(new[] { "03/2025", "04/2025" },
                Enumerable.Range(0, grid.RowCount).Select(i => (string)((DataRowView)grid.Rows[i].DataBoundItem)["Date"]));
            AnsweringMessageBoxes(DialogResult.No, () => dlg.Close());
        }

        [Fact]
        public void SeriesMovedDown_KeepsItsObservations()
        {
            File.WriteAllText(m_File, "<?xml version=\"1.0\" standalone=\"yes\"?>\n" +
                "<TSDocument xmlns=\"http://tempuri.org/TSDocument.xsd\" m_schema_version_number=\"3.00\">" +
                "<Series SeriesName=\"A\" Frequency=\"Monthly\"><Observations><Observation Time=\"01/2025\" Value=\"1\" /></Observations></Series>" +
                "<Series SeriesName=\"B\" Frequency=\"Monthly\"><Observations><Observation Time=\"01/2025\" Value=\"2\" /></Observations></Series>" +
                "</TSDocument>");
            DlgSeriesList list = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File });
            list.Show();
            ((ListBox)list.Controls.Find("m_listBox_Series", true)[0]).SelectedIndex = 0;
            ((Button)list.Controls.Find("m_button_MoveDown", true)[0]).PerformClick();
            Assert.Equal(new[] { "B (Monthly)", "A (Monthly)" }, Listed(list));
            list.Close();

            TSDocument doc = ReadFile();
            Assert.Equal(new[] { "B", "A" }, doc.Series.Select(s => s.SeriesName));
            Assert.Equal(new[] { 2.0, 1.0 }, doc.Series.Select(s => s.GetObservationsRows()[0].GetObservationRows().Single().Value));
        }

        [Fact]
        public void FileOfAnotherVersion_IsRefused()
        {
            File.WriteAllText(m_File, "<?xml version=\"1.0\" standalone=\"yes\"?>\n" +
                "<TSDocument xmlns=\"http://tempuri.org/TSDocument.xsd\" m_schema_version_number=\"2.50\"></TSDocument>");
            DlgSeriesList list = null;
            AnsweringMessageBoxes(DialogResult.OK, () => list = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File }));
            list.Close();
            Assert.Equal(new[] { "Incorrect version of data file" }, m_MessageBoxCaptions);
            Assert.NotEqual(m_File, DataAccess.Filename);
        }

        [Fact]
        public void PeriodLabelsAndRowPositions_FollowTheFrequency()
        {
            Assert.Equal("Q3/2020", DataAccess.ConvertToString(new DateTime(2020, 8, 14), DataAccess.FreqType.Quarterly));
            Assert.Equal(new DateTime(2020, 7, 1), DataAccess.ConvertToDateTime("q3-2020", DataAccess.FreqType.Quarterly));
            Assert.Equal(new DateTime(2020, 7, 1), DataAccess.ConvertToDateTime("07-2020", DataAccess.FreqType.Monthly));
            Assert.Throws<Exception>(() => DataAccess.ConvertToDateTime("2020/Q3", DataAccess.FreqType.Quarterly));

            // Daily rows are weekdays: Friday is followed by Monday, and Monday 2 June to
            // Wednesday 11 June 2025 is seven rows on.
            Assert.Equal("06/02/2025", DataAccess.GetNextDate("05/30/2025", DataAccess.FreqType.Daily));
            Assert.Equal(7, DataAccess.GetIndexFromDate(new DateTime(2025, 6, 2), new DateTime(2025, 6, 11), DataAccess.FreqType.Daily));
            Assert.Equal(1, DataAccess.GetIndexFromDate(new DateTime(2019, 10, 1), new DateTime(2020, 2, 1), DataAccess.FreqType.Quarterly));
        }
    }
}
