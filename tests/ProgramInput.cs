using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElbeDex;

namespace Tests
{
	/// <summary>
	/// What a user puts into the main window before any analysis, through the window's own controls:
	/// a time-series file named as the custom time-series location (Options), the named series added
	/// on the Select Assets page with its Add button, and portfolios made on the Define Portfolios
	/// page (New Portfolio, the name box, weights typed into its grid). The analysis tests start
	/// from here.
	/// </summary>
	static class ProgramInput
	{
		private static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Loads the series of a file written by TimeSeriesFile and selects the named ones as
		/// assets; returns each name's asset ID.</summary>
		public static Dictionary<string, string> LoadAndSelect(FormMain formMain, string xml, params string[] names)
		{
			// Options > Custom time-series location: the file typed into its box loads.
			((Control)Field(formMain, "m_comboBox_CustomTimeSeriesLocation")).Text = xml;
			Application.DoEvents();

			// Select Assets: the named series marked in the available grid, then Add.
			Control page = ElbeDexRunner.OpenNavigationPage(formMain, "Select Assets");
			var available = (DevExpress.XtraGrid.Views.Grid.GridView)Field(page, "m_gridView_AvailableTimeSeries");
			available.GridControl.ClearSelection();
			for (int row = 0; row < available.DataRowCount; row++)
			{
				if (names.Contains((string)available.GetDataRow(row)["SeriesName"]))
					available.SelectRow(row);
			}
			Invoke(page, "OnAddClick", null, EventArgs.Empty);
			var selected = (DevExpress.XtraGrid.Views.Grid.GridView)Field(page, "m_gridView_SelectedAssets");
			Dictionary<string, string> ids = Enumerable.Range(0, selected.DataRowCount).Select(selected.GetDataRow)
				.Where(row => names.Contains((string)row["DisplayName"])).ToDictionary(row => (string)row["DisplayName"], row => (string)row["SeriesName"]);
			if (ids.Count != names.Length)
				throw new Exception("Select Assets lists " + string.Join(", ", ids.Keys) + " of " + string.Join(", ", names));

			// Leaving the page (Next) sets the case's dates to the range the assets share. The click
			// goes to the handler the button's Click calls: PerformClick is ignored on a button that
			// cannot be selected (Next has AllowFocus false).
			Invoke(formMain, "OnNavigationNextClick", Field(formMain, "m_button_NavigationNext"), EventArgs.Empty);
			Application.DoEvents();
			if (((WFFlowControl)Field(formMain, "m_flowControl")).CurrentSubForm == page)
				throw new Exception("Next stays on Select Assets");
			return ids;
		}

		/// <summary>A new portfolio of the given name and (asset name, weight) pairs; returns its ID.</summary>
		public static int DefinePortfolio(FormMain formMain, string name, params Tuple<string, double>[] weights)
		{
			Control page = ElbeDexRunner.OpenNavigationPage(formMain, "Define Portfolios");
			var list = (DevExpress.XtraEditors.ListBoxControl)Field(page, "m_listBox_Portfolios");
			Func<IEnumerable<DataRowView>> listed = () => ((DataTable)list.DataSource).DefaultView.Cast<DataRowView>();
			List<int> before = listed().Select(row => (int)row["PortfolioID"]).ToList();

			// New Portfolio, then its name typed into the name box over the list.
			Invoke(page, "OnNewPortfolioClick", null, EventArgs.Empty);
			Application.DoEvents();
			DataRowView added = listed().Single(row => !before.Contains((int)row["PortfolioID"]));
			int portfolioID = (int)added["PortfolioID"];
			list.SelectedIndex = listed().ToList().IndexOf(added);
			Control nameBox = (Control)Field(page, "m_textEdit_PortfolioName");
			nameBox.Text = name;
			Invoke(page, "OnPortfolioNameKeyDown", nameBox, new KeyEventArgs(Keys.Enter));
			TypeWeights(page, portfolioID, weights);
			return portfolioID;
		}

		/// <summary>Weights typed for the named portfolio the case already has (as Benchmark).</summary>
		public static void WeighPortfolio(FormMain formMain, string name, params Tuple<string, double>[] weights)
		{
			Control page = ElbeDexRunner.OpenNavigationPage(formMain, "Define Portfolios");
			var list = (DevExpress.XtraEditors.ListBoxControl)Field(page, "m_listBox_Portfolios");
			TypeWeights(page, (int)((DataTable)list.DataSource).DefaultView.Cast<DataRowView>().Single(row => (string)row["PortfolioDisplayName"] == name)["PortfolioID"], weights);
		}

		/// <summary>On the Define Portfolios page, each weight typed into the portfolio's column on its asset's row.</summary>
		public static void TypeWeights(Control page, int portfolioID, params Tuple<string, double>[] weights)
		{
			foreach (Tuple<string, double> weight in weights)
				TypeWeight(page, portfolioID, weight.Item1, weight.Item2.ToString(CultureInfo.CurrentCulture));
		}

		/// <summary>Text typed into the Define Portfolios grid's cell of a portfolio and an asset (by
		/// name), then the edit ended as leaving the cell ends it.</summary>
		public static void TypeWeight(Control page, int portfolioID, string asset, string text)
		{
			var grid = (DevExpress.XtraGrid.GridControl)Field(page, "m_grid_Portfolios");
			var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
			int row = Enumerable.Range(0, view.DataRowCount).Single(r => (string)view.GetDataRow(r)["DisplayName"] == asset);
			DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == portfolioID.ToString());
			grid.CurrentCell = grid.Rows[row].Cells[column.Index];
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.EndEdit();
			Application.DoEvents();
		}

		private static object Field(object target, string name) => target.GetType().GetField(name, Any).GetValue(target);

		private static void Invoke(object target, string handler, params object[] args)
		{
			try
			{
				target.GetType().GetMethod(handler, Any).Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				throw new Exception(handler + ": " + e.InnerException, e.InnerException);
			}
		}
	}
}
