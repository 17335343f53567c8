using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TimeSeriesUT;
using WPA30Licensing;
using Xunit;

namespace Tests
{
	/// <summary>
	/// TimeSeriesUT's time data dialog behind the licence check, beside TimeSeriesUTTests (whose
	/// collection it joins): Go to a date before the grid's first row; Paste on the date column; its
	/// utilities' paste of a copied row into several columns.
	/// </summary>
	[Collection("TimeSeriesUT")]
	public class TimeSeriesUTTimeDataTests : IDisposable
	{
		private readonly string m_SavedFilePath;
		private readonly string m_File;

		/// <summary>The schema TimeSeriesUT.exe finds beside itself, handed over as TimeSeriesUTTests does.</summary>
		private class Files : DataAccess
		{
			public static void UseSchemaBesideTests()
			{
				_SchemaFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataFiles", "tsdocument.xsd");
			}
		}

		public TimeSeriesUTTimeDataTests()
		{
			RegistryHelper.InitializeCurrentUserKey();
			m_SavedFilePath = RegistryHelper.GetValueAsString("TimeSeriesUtilityFilePath", null);
			Files.UseSchemaBesideTests();
			m_File = Path.Combine(Path.GetTempPath(), "tsut-" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(m_File, "<?xml version=\"1.0\" standalone=\"yes\"?>\n" +
				"<TSDocument xmlns=\"http://tempuri.org/TSDocument.xsd\" m_schema_version_number=\"3.00\">" +
				"<Series SeriesName=\"Fund A\" Frequency=\"Monthly\"><Observations><Observation Time=\"03/2025\" Value=\"0.01\" />" +
				"<Observation Time=\"04/2025\" Value=\"0.02\" /></Observations></Series></TSDocument>");
		}

		public void Dispose()
		{
			RegistryHelper.SetValueAsString("TimeSeriesUtilityFilePath", m_SavedFilePath, null, false);
			File.Delete(m_File);
		}

		[Fact]
		public void GoToADateBeforeTheFirstRowAddsTheRowsUpToIt()
		{
			DlgSeriesList list = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File });
			DlgEnterTimeData dlg = list.ShowEnterTimeData("Monthly");
			((Janus.Windows.CalendarCombo.CalendarCombo)dlg.Controls.Find("m_calendarCombo_SelectDate", true)[0]).Value = new DateTime(2024, 12, 10);
			// The Go button (its designer sets AllowFocus off, so a click runs its handler, not PerformClick).
			typeof(DlgEnterTimeData).GetMethod("OnSelectDateGoClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });

			// December to April: two rows added in front of the two there, the grid on the first.
			Janus.Windows.GridEX.GridEX grid = (Janus.Windows.GridEX.GridEX)dlg.Controls.Find("m_data_grid", true)[0];
			Assert.Equal(new[] { "12/2024", "01/2025", "02/2025", "03/2025", "04/2025" },
				Enumerable.Range(0, grid.RowCount).Select(i => (string)((DataRowView)grid.Rows[i].DataBoundItem)["Date"]));
			Assert.Equal(0, grid.Row);
			// The new rows empty, the old ones with their values.
			Assert.Equal(new decimal?[] { null, null, null, 0.01m, 0.02m }, Enumerable.Range(0, grid.RowCount)
				.Select(i => Convert.ToString(((DataRowView)grid.Rows[i].DataBoundItem)["Fund A"])).Select(v => v == "" ? (decimal?)null : decimal.Parse(v, CultureInfo.CurrentCulture)));
			MessageBoxes.Answering(DialogResult.No, () => dlg.Close());
			list.Close();
		}

		[Fact]
		public void PastingValuesWithTheDateColumnSelectedKeepsTheDates()
		{
			DlgSeriesList list = new DlgSeriesList(new[] { "TimeSeriesUT.exe", m_File });
			DlgEnterTimeData dlg = list.ShowEnterTimeData("Monthly");
			Janus.Windows.GridEX.GridEX grid = (Janus.Windows.GridEX.GridEX)dlg.Controls.Find("m_data_grid", true)[0];
			// The first row's date cell selected.
			grid.CurrentCell = grid.Rows[0].Cells[0];
			Thread clipboard = new Thread(() => Clipboard.SetText("0.05\r\n0.06\r\n"));
			clipboard.SetApartmentState(ApartmentState.STA);
			clipboard.Start();
			clipboard.Join();
			string[] dates = null;
			MessageBoxes.Answering(DialogResult.No, () =>
			{
				typeof(DlgEnterTimeData).GetMethod("OnPasteClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
				dates = Enumerable.Range(0, 2).Select(i => (string)((DataRowView)grid.Rows[i].DataBoundItem)["Date"]).ToArray();
				dlg.Close();
			});
			list.Close();
			Assert.Equal(new[] { "03/2025", "04/2025" }, dates);
		}

		[Fact]
		public void PastingOneCopiedRowWithoutANewlineFillsItsColumns()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Date");
			table.Columns.Add("Fund A", typeof(decimal));
			table.Columns.Add("Fund B", typeof(decimal));
			table.Rows.Add("03/2025", null, null);
			Thread clipboard = new Thread(() => Clipboard.SetText("0.05\t0.06"));
			clipboard.SetApartmentState(ApartmentState.STA);
			clipboard.Start();
			clipboard.Join();
			Assert.True(new JanusUtils().HandlePasteClick(table, 1, 2));
			Assert.Equal(new object[] { "03/2025", 0.05m, 0.06m }, table.Rows[0].ItemArray);
		}
	}
}
