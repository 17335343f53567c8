using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid;

using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.Ribbon;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;

using Nevron.Chart;
using Nevron.Chart.WinForm;

using Oli.Controls;

using WPA30Licensing;

using WPA30Messaging;
using Message = WPA30Messaging.Message;

using BelteTroTypes;

using WPA30Session;

using EvdeNor;
using EvdeNor.Datasets;

namespace EvdeNor
{
	/// <summary>
	/// Stateless helpers that push scenario values into UI controls. Most of them set Tag to a
	/// non-null object for the length of the write and back to null afterwards. While the write is
	/// in progress, Tag is non-null only for that span, so anything reading Tag can tell a value
	/// set here from a user edit.
	/// </summary>
	public static partial class WFViewController
	{
		/// <summary>
		/// Callback for BarStaticItem objects on the Ribbon
		/// </summary>
		public static void BarStaticItemCallback(object control, Message m)
		{
			if(m.HasData(TMessageData.DisplayName))
			{
				(control as BarStaticItem).Caption = (string)m.GetData(TMessageData.DisplayName);
			}
		}

		/// <summary>
		/// Callback for BarItems to show status
		/// </summary>
		public static void BarStatusCallback(object control, IBaseMessage m)
		{
			// Builds "<Action> <Subject> - <Code>". An ErrorMessage adds " - <ErrorDetail>" to the
			// end.
			StringBuilder status = new StringBuilder();
			status.Append(m.Action.ToString());
			status.Append(" ");
			status.Append(m.Subject);
			status.Append(" - ");
			status.Append(m.Code);
			// if there is an error message attached, add it to the status
			if (m is ErrorMessage)
			{
				ErrorMessage errMsg = m as ErrorMessage;
				status.Append(" - ");
				status.Append(errMsg.ErrorDetail);
			}

            // Only BarStaticItem and BarEditItem get the text. Any other control is left
            // unchanged.
            if (control is BarStaticItem)
            {
                (control as BarStaticItem).Tag = new object();
                (control as BarStaticItem).Caption = status.ToString();
                (control as BarStaticItem).Tag = null;
            }
            else if (control is BarEditItem)
            {
                (control as BarEditItem).Tag = new object();
				(control as BarEditItem).Caption = status.ToString();
				(control as BarEditItem).Tag = null;
            }
		}

		/// <summary>
		/// Callback for CalendarCombo controls
		/// </summary>
		public static void CalendarComboCallback(object control, IScenarioVariableMessage m)
		{
			if (control is CalendarCombo)
			{
				// A null date shows the combo as empty. On a BarEditItem it shows the text "n/a"
				// instead.
				if (m.DateValue != null)
				{
					(control as CalendarCombo).Tag = new object();
					(control as CalendarCombo).IsNullDate = false;
					(control as CalendarCombo).Value = (DateTime)m.DateValue;
					(control as CalendarCombo).Tag = null;
				}
				else
				{
					(control as CalendarCombo).Tag = new object();
					(control as CalendarCombo).IsNullDate = true;
					(control as CalendarCombo).Tag = null;
				}
			}
            else if (control is BarEditItem)
            {
                if (m.DateValue != null)
                {
                    (control as BarEditItem).Tag = new object();
                    (control as BarEditItem).EditValue = m.DateValue.Value;
                    (control as BarEditItem).Tag = null;
                }
                else
                {
                    (control as BarEditItem).Tag = new object();
                    (control as BarEditItem).EditValue = "n/a";
                    (control as BarEditItem).Tag = null;
                }
            }
		}

		/// <summary>
		/// Callback for ComboBoxEdit controls
		/// </summary>
		public static void ComboBoxStringCallback(object control, IScenarioVariableMessage m)
		{
			if (control is ComboBoxEdit)
			{
				(control as ComboBoxEdit).Tag = new object();
				(control as ComboBoxEdit).EditValue = m.StringValue;
				(control as ComboBoxEdit).Tag = null;
			}
			else if (control is UIComboBox)
			{
				(control as UIComboBox).Tag = new object();
				// find the row with the density ID - and set that as the SelectedValue (not SelectedIndex, as the index does not at all correspond to the density ID)
				(control as UIComboBox).SelectedValue = m.StringValue;
				(control as UIComboBox).Refresh();
				(control as UIComboBox).Tag = null;
			}
		}

		/// <summary>
		/// Callback for ComboBoxEdit controls
		/// </summary>
		public static void ComboEditEnumCallback(object control, IScenarioVariableMessage m)
		{
			if (control is ComboBoxEdit)
			{
				ComboBoxEdit combo = control as ComboBoxEdit;
				combo.Tag = new object();
				// m.EnumIntValue is the way TScenarioParameterID enumerates
				combo.SelectedIndex = m.EnumIntValue;
				combo.Tag = null;
			}
            else if (control is LookUpEdit)
            {
                LookUpEdit luEdit = control as LookUpEdit;
                luEdit.Tag = new object();
                luEdit.ItemIndex = m.EnumIntValue;
                luEdit.Tag = null;
            }
		}

		/// <summary>
		/// Callback for DataRow controls
		/// </summary>
		public static void DataRowCallbackForString(object control, IScenarioVariableMessage m)
		{
			IEnumerable<DataRow> filteredRows = (control as DataTable).Rows.Cast<DataRow>().Where(row => row.Field<string>("TGUIElementID") == m.CallbackID.ToString());
			foreach (DataRow row in filteredRows)
			{
			}
		}

		/// <summary>
		/// Copies a data column from one column to another of the same source and target data table
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="sourceColumnFieldName"></param>
		/// <param name="targetColumnFieldName"></param>
		public static void CopyDataColumn(DataTable dt, string sourceColumnFieldName, string targetColumnFieldName)
		{
			// If the table is null or either column is missing, nothing is copied. Otherwise
			// values are copied row by row.
			if (dt != null && dt.Columns.Contains(sourceColumnFieldName) && dt.Columns.Contains(targetColumnFieldName))
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					dt.Rows[i][targetColumnFieldName] = dt.Rows[i][sourceColumnFieldName];
				}
			}
		}

        /// <summary>
        /// Sorts the passed view by display order.
        /// </summary>
        /// <param name="view">grid view whose content should be sorted</param>
        public static void SortByDisplayOrder(GridView view)
        {
            // The Order column must exist on the view. Clearing first makes Order the only sort
            // key, and BeginSort/EndSort make the whole change re-sort just once.
            view.BeginSort();
            try
            {
                view.ClearSorting();
                view.Columns["Order"].SortOrder = ColumnSortOrder.Ascending;
            }
            finally
            {
                view.EndSort();
            }
        }

        /// <summary>
        /// Sets the order of the rows in a data view based on reordering in the view.
        /// </summary>
        /// <param name="sourceRow">Source row index in the data view</param>
        /// <param name="targetRow">Target row index in the data view</param>
        /// <param name="view">View from which target and source row indices come</param>
        public static void MoveRow(int sourceRow, int targetRow, DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            // do nothing if target row and source row are the same or if target equals source plus one
            // (the permutation between rows remains the same in these cases)
            if (sourceRow != targetRow && sourceRow != targetRow + 1)
            {
                // downward reorderings are special:
                // since the target row displayed is one before where the cursor is, the draggedRow will never actually get to the bottom (the cursor will never reach the bottom)
                // if a data row is not found at the cursor target -1 row index, then this is the last row - and 1 should just be added to the order, just as in the upward case if no data row is 1 before.
                if (sourceRow < targetRow)
                {
                    // GetDataRow returns null past the last row. That null is what signals a drop
                    // at the bottom.
                    DataRow targetDataRow = view.GetDataRow(targetRow);
                    DataRow targetDataRowPlus1 = view.GetDataRow(targetRow + 1);
                    DataRow sourceDataRow = view.GetDataRow(sourceRow); // the source data row is taken directly from the view, that is, it should be equal to the grid control view row handle 

                    decimal newOrder = (decimal)targetDataRow["Order"];
                    if (targetDataRowPlus1 != null)
                    {
                        decimal nextOrder = (decimal)targetDataRowPlus1["Order"];
                        // Halving keeps the new value strictly between the two neighbours as long
                        // as they differ. Repeated drags into the same gap make the fractions
                        // finer: 3.5, then 3.25, and so on.
                        sourceDataRow["Order"] = (newOrder + nextOrder) / 2m;
                    }
                    else // dragging to the bottom of the list - in this case, the order is one more than the row we are hovering over
                    {
                        // With the last order at 4 this gives 5, which places the row after every
                        // other row.
                        sourceDataRow["Order"] = ++newOrder;
                    }
                }
                else
                {
                    //moving the rows upwards
                    DataRow targetDataRow = view.GetDataRow(targetRow);
                    // At target 0 this asks for position -1, which has no data row. That null
                    // selects the top-of-list branch.
                    DataRow targetDataRowMinus1 = view.GetDataRow(targetRow - 1);
                    DataRow sourceDataRow = view.GetDataRow(sourceRow); // the source data row is taken directly from the view, that is, it should be equal to the grid control view row handle

                    decimal currentOrder = (decimal)targetDataRow["Order"];
                    if (targetDataRowMinus1 != null) // this might actually never be null if moving upwards, as the dragged row is inserted before the row the cursor is over
                    {
                        decimal previousOrder = (decimal)targetDataRowMinus1["Order"];
                        // Worked example: a row dropped between orders 1 and 2 gets 1.5.
                        sourceDataRow["Order"] = (previousOrder + currentOrder) / 2m;
                    }
                    else // dragging to the top of list
                    {
                        // With the first order at 1 this gives 0. Orders may go to zero or below.
                        sourceDataRow["Order"] = --currentOrder;
                    }
                }
            }
            // in the case where they are the same, no reordering is needed, and the clicked row is just brought back to its original position
            // however, if you drag one row just one position up (that is, target = source - 1), then the positions need to be swapped
            else if (sourceRow == targetRow + 1)
            {
                DataRow targetDataRow = view.GetDataRow(targetRow);
                DataRow sourceDataRow = view.GetDataRow(sourceRow); // the source data row is taken directly from the view, that is, it should be equal to the grid control view row handle
                decimal currentOrder = (decimal)targetDataRow["Order"];
                // Dragging one place up exchanges the two Order values outright instead of taking
                // a midpoint. Two rows with the same Order would therefore stay tied.
                targetDataRow["Order"] = sourceDataRow["Order"];
                sourceDataRow["Order"] = currentOrder;
            }
        }

		/// <summary>
		/// Creates a new (numeric, by default) column for the data grid view control
		/// </summary>
		/// <param name="view"></param>
		/// <param name="columnName"></param>
		/// <param name="fieldName"></param>
		/// <param name="caption"></param>
		/// <param name="visible"></param>
		/// <param name="minWidth"></param>
		/// <param name="maxWidth"></param>
		/// <param name="formatString"></param>
		/// <param name="isNumeric"></param>
		/// <param name="allowEdit"></param>
		public static void CreatePortfolioGridColumn(ColumnView view, string columnName, string fieldName, string caption, bool visible, int minWidth = 0, int maxWidth = 0, string formatString = null, HorzAlignment textAlignment = HorzAlignment.Center, bool isNumeric = true, bool allowEdit = false)
		{
			// if column is being added for the first time - very important as the FieldNames and ColumnNames must be unique
			if (view.Columns[columnName] == null)
			{
				// The new column is created through the view, so it belongs to that view's column
				// collection.
				GridColumn gridColumn = view.Columns.Add();
				gridColumn.Name = columnName;
				gridColumn.FieldName = fieldName;
				gridColumn.Caption = caption;
				gridColumn.MinWidth = minWidth;
				// A MaxWidth of 0, the default, leaves the column without an upper width limit.
				gridColumn.MaxWidth = maxWidth;
				gridColumn.Visible = visible;
				if (isNumeric)
				{
					gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
					gridColumn.DisplayFormat.FormatString = formatString;
				}
				else { gridColumn.DisplayFormat.FormatType = FormatType.None;}
				gridColumn.AppearanceHeader.TextOptions.HAlignment = textAlignment;
				gridColumn.AppearanceCell.TextOptions.HAlignment = textAlignment;
				gridColumn.OptionsColumn.AllowEdit = allowEdit;
			}
			// otherwise, just change the properties
			else
			{
				// On this path FieldName, alignment and the edit flag keep their earlier values,
				// and the format type is set to Numeric whatever isNumeric says.
				GridColumn gridColumn = view.Columns[columnName];
				gridColumn.Caption = caption;
				gridColumn.MinWidth = minWidth;
				gridColumn.MaxWidth = maxWidth;
				gridColumn.Visible = visible;
				gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
				gridColumn.DisplayFormat.FormatString = formatString;
			}
		}

		/// <summary>
		/// Replaces the captions of the grid columns whose field name is a portfolio ID
		/// with the portfolio name for that portfolio ID
		/// </summary>
		/// <param name="gridControl">the grid control whose columns need to be set (display names)</param>
		/// <param name="m">IPortfoliosMessage containing the portfolios for which to create (or replace) the display names for the grid control</param>
		public static void GridPortfolioColumnsFromIDToName(ref GridControl gridControl, IPortfoliosMessage m)
		{
			Dictionary<string, string> columnNameMapping = new Dictionary<string, string>();
			for (int k = 0; k < m.PortfolioIDs.Count; k++)
			{
				// Both lists are read by the same index, so PortfolioNames must have at least as
				// many entries as PortfolioIDs. A repeated ID makes Dictionary.Add throw before
				// any caption changes.
				columnNameMapping.Add(m.PortfolioIDs[k].ToString(), m.PortfolioNames[k]);
			}

			GridView view = gridControl.MainView as GridView;
			foreach (GridColumn gridColumn in view.Columns)
			{
				// Keys are the IDs' ToString forms. A column is renamed only when its FieldName is
				// exactly that text; all other columns keep their captions.
				if (columnNameMapping.ContainsKey(gridColumn.FieldName))
				{
					gridColumn.Caption = columnNameMapping[gridColumn.FieldName];
				}
			}
		}

		/// <summary>
		/// Gets the available time series callback. This method takes an ITimeSeriesMessage and sets up a TimeSeriesDataSet with the info contained in the message
		/// </summary>
		/// <param name="gridControl">the grid control whose DataSource needs to be set to a TimeSeriesDataSet</param>
		/// <param name="tsDataSet">the TimeSeriesDataSet</param>
		/// <param name="m">the message containing the available time series for this scenario</param>
		/// <param name="stateStreet">whether to set state street indicies as selected (default in the TimeSeriesDataSet) or to mark all as nonselected</param>
		public static string GetAvailableTimeSeriesGridCallback(GridControl gridControl, ref TimeSeriesDataSet tsDataSet, ITimeSeriesMessage m, bool stateStreet)
		{
			if (tsDataSet == null)
			{
				tsDataSet = new TimeSeriesDataSet();
			}

			// Rows from any earlier call are removed, so the grid shows only this message's
			// series.
			tsDataSet.Clear();

			// this string holds No Data messages for any of the time series passed in the message that cannot be loaded into the TimeSeriesDataSet
			string dsError = string.Empty;

			// AssetNames sets the count. Every other list in the message is indexed in parallel
			// and must be at least as long.
			for (int i = 0; i < m.AssetNames.Count; i++)
			{
				TimeSeriesDataSet.TimeSeriesRow currentRow = tsDataSet.TimeSeries.FindBySourceFrequencySeriesName(m.TimeSeriesSources[i].ToString(), m.Frequencies[i].ToString(), m.AssetNames[i]);

				// Source, frequency and name together identify a series. A repeat is not added; it
				// is reported in the returned text, one line per duplicate in the form "name,
				// frequency (source)".
				if (currentRow != null)
				{
                    dsError += string.Format("{0}, {1} ({2}) \n", m.AssetNames[i], m.Frequencies[i].ToString(), m.TimeSeriesSources[i].ToString());
				}
				else
				{
					currentRow = tsDataSet.TimeSeries.NewTimeSeriesRow();
					currentRow.SeriesName = m.AssetNames[i];
					currentRow.Country = m.Countries[i];
					currentRow.AssetClass = m.AssetClasses[i];
					currentRow.StartDate = m.FirstTimes[i];
					currentRow.EndDate = m.LastTimes[i];
					currentRow.DefaultDisplayName = m.AssetDisplayNames[i];
					currentRow.DisplayName = m.AssetDisplayNames[i];
					currentRow.Source = m.TimeSeriesSources[i].ToString();
					currentRow.Frequency = m.Frequencies[i].ToString();
					// Only series from the StateStreet source are preselected, and only when the
					// flag is set. Every other row starts unselected.
					if (m.TimeSeriesSources[i] == TTimeSeriesSource.StateStreet && stateStreet)
					{
						currentRow.Selected = true;
					}
					else
					{
						currentRow.Selected = false;
					}
					// Every new row starts with Order 0, so the initial order among equal values
					// is left to the grid.
					currentRow.Order = 0m;
					tsDataSet.TimeSeries.Rows.Add(currentRow);
				}
			}

			// DataSource and DataMember are changed inside one Begin/EndUpdate pair, so the grid
			// does not rebind halfway through.
			gridControl.BeginUpdate();
			gridControl.DataSource = tsDataSet;
			gridControl.DataMember = tsDataSet.TimeSeries.ToString();
			gridControl.EndUpdate();
			gridControl.RefreshDataSource();

			// format the grid view after the data source has been updated
			WFFormattingHelper.FormatGridViewAppearance(gridControl.MainView as GridView, true, true, true);
			
			// Empty when every series was added.
			return dsError;
		}

		/// <summary>
		/// Callback for LabelControl
		/// </summary>
		public static void LabelControlCallback(object control, Message m)
		{
			if (m.HasData(TMessageData.DisplayName))
			{
				(control as LabelControl).Text = (string)m.GetData(TMessageData.DisplayName);
			}
		}

		/// <summary>
		/// Initializes the portfolios listbox with information coming from the profolios dataset
		/// </summary>
		/// <param name="listBox">the listbox to initialize</param>
		/// <param name="sourceTable">the portfolios dataset - f.ex. from the designated view controller</param>
		/// <param name="showEfficientPortfolios">whether to include efficient portfolios in the visible content</param>
		public static void InitializePortfoliosListbox(ListBoxControl listBox, PortfoliosDataSet.PortfoliosListDataTable sourceTable, bool showEfficientPortfolios = false)
		{
			listBox.Tag = new object();

			// Sort and filter are applied to the table's shared DefaultView, so every other
			// binding to that view sees them too. When showEfficientPortfolios is true, any filter
			// already on the view stays as it is.
			sourceTable.DefaultView.Sort = "PortfolioDisplayOrder ASC";
            if (!showEfficientPortfolios)
            {
                sourceTable.DefaultView.RowFilter = "EfficientFrontier = FALSE";
            }

			listBox.DataSource = sourceTable;
			listBox.DisplayMember = sourceTable.PortfolioDisplayNameColumn.ColumnName;

			listBox.Refresh();

			listBox.Tag = null;
		}

		/// <summary>
		/// Callback for the list box of the portfolios in the portfolio control.
		/// </summary>
		/// <param name="control">Control that is referenced</param>
		/// <param name="m">IScenarioVariableMessage that is sent back</param>
		/// <param name="portfoliosTable">Portfolios Dataset Table</param>
		/// <param name="viewController">The view controller of the Portfoltio Control</param>
		public static void SelectedPortfolioListboxCallback(object control, IScenarioVariableMessage m, PortfoliosDataSet.PortfoliosListDataTable portfoliosTable, ViewController viewController)
		{
			if (m.Code == TMessageResponseCode.Success)
			{
				// A null IntValue means there is no current portfolio. The else branch then makes
				// the first row that is not on the efficient frontier the current one. If every
				// row is on the frontier, nothing is set.
				if (m.IntValue != null)
				{
					ListBoxControl listBox = control as ListBoxControl;

					// the edit control listbox may already have the appropriate value selected.
					// thisObject returns the object associated with an integer ID in the lookup table
					object key = portfoliosTable.FindByPortfolioID((int)m.IntValue);

					listBox.Tag = new object();

					// Selecting index 0 first makes SelectedItem non-null, so the underlying
					// DataView can be reached through it.
					if (listBox.SelectedItem == null)
					{
						listBox.SelectedIndex = 0;
					}

					// form the portfolios listbox items, take out the current item (which triggers the callback), and put it in again
					DataRowView member = (DataRowView)listBox.SelectedItem;
					// The loop walks the listbox's whole bound view, not only the selected item.
					// The row whose PortfolioID matches is selected.
					foreach (DataRowView view in member.DataView)
					{
						PortfoliosDataSet.PortfoliosListRow portfolioRow = (PortfoliosDataSet.PortfoliosListRow)view.Row;
						if (portfolioRow.PortfolioID == (int)m.IntValue)
						{
							listBox.SelectedItem = view;
						}
					}
					listBox.Tag = null;
				}
				else
				{
					foreach (PortfoliosDataSet.PortfoliosListRow currentPortfolioListRow in portfoliosTable.Rows)
					{
						if (!currentPortfolioListRow.EfficientFrontier)
						{
							viewController.SetScenarioVariable(TScenarioParameterID.SelectedPortfolioID, currentPortfolioListRow.PortfolioID, TScenarioID.Default);
							break;
						}
					}
				}
			}
		}

		public static void ListBoxIntCallback(object control, IScenarioVariableMessage m)
		{
			(control as ListBoxControl).Tag = new object();
			if (m.IntValue != null)
			{
				// An index at or past the item count clears the selection. A null IntValue leaves
				// the selection unchanged.
				if (m.IntValue < (control as ListBoxControl).Items.Count)
				{
					(control as ListBoxControl).SetSelected((int)m.IntValue, true);
				}
				else
				{
					(control as ListBoxControl).SelectedIndex = -1;
				}
			}
			(control as ListBoxControl).Tag = null;
		}


		/// <summary>
		/// Callback for the list box of the portfolios in the portfolio control.
		/// </summary>
		/// <param name="control">Control that is referenced</param>
		/// <param name="dataSet">Portfolios Dataset</param>
		/// <param name="m">IScenarioVariableMessage that is sent back</param>
		public static void GetSelectedPortfolioIDForListBox(object control, PortfoliosDataSet dataSet, IScenarioVariableMessage m)
		{
			if (m.Code == TMessageResponseCode.Success)
			{
				ListBoxControl listBox = (ListBoxControl)control;
				// Rows.Find looks the ID up by the table's primary key. An unknown ID leaves the
				// listbox untouched.
				DataRow selectedRow = dataSet.PortfoliosList.Rows.Find(m.IntValue);
				if (selectedRow != null)
				{
					listBox.Tag = true;
					// This index is the row's position in the table's sorted and filtered default view.
					listBox.SelectedIndex = dataSet.PortfoliosList.DefaultView.Cast<DataRowView>().ToList().FindIndex(v => v.Row == selectedRow);
					listBox.Tag = null;
				}
			}
		}

		/// <summary>
		/// Callback to close window panels, to make sure only one is open at a time, per the callbacking panel
		/// </summary>
		/// <param name="panelGroup">the panel group to control</param>
		public static void CloseAllPanelsExcept(UIPanelGroup panelGroup, string tag)
		{
			foreach (UIPanel panel in panelGroup.Panels)
			{
				// A panel is open only if its Tag equals the given string. A panel with a null Tag
				// compares as greater and is closed. Exactly one panel stays open when the tags
				// are unique.
				if (tag.CompareTo(panel.Tag) == 0)
				{
					panel.Closed = false;
				}
				else
				{
					panel.Closed = true;
				}
			}
		}

		/// <summary>
		/// Rounds toward negative infinity at the given number of decimal places. Worked example:
		/// 1.237 at 2 places rounds to 1.24, which is above the value, so 0.01 is subtracted to
		/// give 1.23. A value already on the grid, such as 1.23, is returned as it is.
		/// </summary>
		private static double RoundDownForRangeControl(double value, int controlDecimalPlaces)
		{
			double roundValue = Math.Round(value, controlDecimalPlaces, MidpointRounding.AwayFromZero);
			if (roundValue > value)
			{
				double roundingOffset = 1 / Math.Pow(10, controlDecimalPlaces);
				roundValue = roundValue - roundingOffset;
			}
			// The final Math.Round removes binary noise left by the subtraction, for example
			// 1.2299999 becomes 1.23.
			return Math.Round(roundValue, controlDecimalPlaces);
		}

		/// <summary>
		/// Mirror of the routine above, rounding toward positive infinity. Worked example: 1.231 at
		/// 2 places rounds to 1.23, which is below the value, so the result becomes 1.24.
		/// </summary>
		private static double RoundUpForRangeControl(double value, int controlDecimalPlaces)
		{
			double roundValue = Math.Round(value, controlDecimalPlaces, MidpointRounding.AwayFromZero);
			if (roundValue < value)
			{
				double roundingOffset = 1 / Math.Pow(10, controlDecimalPlaces);
				roundValue = roundValue + roundingOffset;
			}
			return Math.Round(roundValue, controlDecimalPlaces);
		}

		/// <summary>
		/// Initializes the range control, enabling and disabling control based on values passed in
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="min">The min.</param>
		/// <param name="max">The max.</param>
		public static void InitializeRangeControl(RangeTrackBarControl control, int min, int max)
		{
			control.Tag = new object();
			control.Properties.BeginUpdate();
			// aware that this code makes no sense - hardwiring maximum as the min and minimum as the max is because the control is inverted,
			// so it looks more natural on the left side than the right
			control.Properties.Maximum = min;
			// The bounds are set swapped on purpose, so Minimum ends up larger than Maximum.
			control.Properties.Minimum = max;
			control.Properties.AllowFocused = false;
			control.Properties.HighlightSelectedRange = true;
			control.Properties.EndUpdate();
			// The selected range starts out covering the whole track, from one bound to the other.
			control.Value = new TrackBarRange((int)control.Properties.Minimum, (int)control.Properties.Maximum);
			control.Refresh();
			control.Tag = null;
		}

		/// <summary>
		/// Callback for Ribbon drop down controls to prevent unecessary callbacks with string values
		/// </summary>
		public static void RibbonDropDownCallback(object control, IScenarioVariableMessage m)
		{
			RibbonDropDownCallback(control, m.StringValue);
		}

		/// <summary>
		/// Callback for Ribbon drop down controls
		/// </summary>
		public static void RibbonDropDownCallback(object control, object editValue)
		{
			(control as BarEditItem).Tag = new object();
			(control as BarEditItem).EditValue = editValue;
			(control as BarEditItem).Tag = null;
		}

		/// <summary>
		/// Callback for Ribbon spin boxes with no decimals
		/// </summary>
		public static void RibbonSpinBoxCallback(object control, IScenarioVariableMessage m, Type valueType)
		{
			(control as BarEditItem).Tag = new object();
			(control as BarEditItem).Edit.Tag = new object();
			// Any valueType other than double or an integer type leaves EditValue as it was.
			if (valueType == typeof(double))
			{
				(control as BarEditItem).EditValue = m.DoubleValue;
			}
			else
			{
				// taking into account RepositorySpinEditInt to DisplayNone, EmptyToMin, BeginsWith, NotEmpty
				if (valueType == typeof(short) || valueType == typeof(int) || valueType == typeof(long))
				{
					(control as BarEditItem).EditValue = m.IntValue;
				}
			}
			(control as BarEditItem).Tag = null;
			(control as BarEditItem).Edit.Tag = null;
		}

        /// <summary>
        /// Callback for spinedit controls which are expecting doubles to be returned
        /// </summary>
        public static void SpinEditDoubleCallback(object control, IScenarioVariableMessage m, UserPreferences p, TDisplayMode displayMode = TDisplayMode.Decimal)
        {
            SpinEditCallback(control, m, typeof(double), p, displayMode);
        }

        /// <summary>
        /// Callback for spinedit controls which are expecting ints to be returned
        /// </summary>
        public static void SpinEditIntCallback(object control, IScenarioVariableMessage m, UserPreferences p, TDisplayMode displayMode = TDisplayMode.Decimal)
        {
            SpinEditCallback(control, m, typeof(int), p, displayMode);
        }

		/// <summary>
		/// Callback for spinedit controls
		/// </summary>
		public static void SpinEditCallback(object control, IScenarioVariableMessage m, Type valueType, UserPreferences p, TDisplayMode displayMode)
		{
			SpinEdit spinEdit = control as SpinEdit;
			spinEdit.Tag = new object();
			if (valueType == typeof(double))
			{
				// NaN cannot be converted to decimal, so it is shown as 0. DoubleValue must not be
				// null here, because the cast to double would throw.
				if (Double.IsNaN((double)m.DoubleValue))
				{
					spinEdit.Value = 0m;
				}
				else
				{
					// A double beyond decimal's range, infinity included, makes this conversion
					// throw.
					spinEdit.Value = (decimal)(double)m.DoubleValue;
				}
			}
			else
			{
				// taking into account RepositorySpinEditInt to DisplayNone, EmptyToMin, BeginsWith, NotEmpty
				if (valueType == typeof(short) || valueType == typeof(int) || valueType == typeof(long))
				{
					spinEdit.Value = (decimal)m.IntValue;
				}
			}
			// Master Ticket 40
			// we need to set the spinedit independent from the central formatting function, because we now allow the individual spinedit to 
            // control the display mode. Previously, this was done in the central function. Now, each spinedit can optionally choose a display mode
            // if it is not specified (or if it is TDisplayMode.None), then the central function is expected to format appropriately
            WFFormattingHelper.FormatSpinEdit(spinEdit, p, displayMode);
			spinEdit.Tag = null;
		}

		/// <summary>
		/// Sets the common dates label on the radio group that indicates the longest common period available.
		/// </summary>
		/// <param name="control"></param>
		/// <param name="minDate"></param>
		/// <param name="maxDate"></param>
		public static void SetRadioGroupLabelForCommonDates(RadioGroup control, DateTime? minDate, DateTime? maxDate)
		{
			if (minDate != null && maxDate != null)
			{
				// The radio group must already have at least one item. The range is shown only
				// when both dates are known.
				control.Properties.Items[0].Description = "Use longest common period (" + ((DateTime)minDate).ToShortDateString() + " - " + ((DateTime)maxDate).ToShortDateString() + ")";
			}
			else
			{
				control.Properties.Items[0].Description = "Use longest common period";
			}
		}

		/// <summary>
		/// Callback for the radio group control wich toggles between simple vs. maximum likellihood estimation
		/// </summary>
		/// <param name="control"></param>
		/// <param name="m"></param>
		public static void GetUseMLERadioGroupCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				RadioGroup radioGroup = (RadioGroup)control;
				radioGroup.Tag = new object();
				// The enum's integer value is used as the item index. Nothing changes when the
				// message was not successful.
				radioGroup.SelectedIndex = m.EnumIntValue;
				radioGroup.Tag = null;
			}
		}
	}
}
