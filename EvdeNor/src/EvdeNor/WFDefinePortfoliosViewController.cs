/*
 * Runs a portfolio-definition screen: a list of portfolios, a weights grid with one column per
 * portfolio and one row per asset, and a time-series grid. The constructor pairs each GUI element
 * with a reply callback and an external-change handler. RepopulateForm sends the first requests,
 * and the Get...Callback methods fill the shared PortfoliosDataSet and TimeSeriesDataSet tables
 * from the replies and bind them to the controls. Change handlers send the same requests again.
 * Grid edits and pastes go back out as asset-weight, display-name or asset-type updates. Scenario
 * variables choose which columns are coloured and which time series is marked as a portfolio's
 * track record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using BelteTroTypes;
using WPA30Session;
using static WPA30Session.UserPreferences;
using WPA30Messaging;

using EvdeNor.Datasets;

using Janus.Windows.UI.Dock;

namespace EvdeNor
{
	public class WFDefinePortfoliosViewController : DefinePortfoliosViewController
	{
		private DevExpress.XtraGrid.Views.Grid.GridView m_DefinePortfoliosGridView;

		/// <summary>
		/// Background colours for the current portfolio and the two benchmark columns. The
		/// highlight callbacks find the previously marked column by comparing its background with
		/// these exact values, so the three must stay distinct or one role would clear another's
		/// column.
		/// </summary>
		private Color m_CurrentPortfolioColor = Color.LightBlue;
		private Color m_BenchmarkOnePortfolioColor = Color.Beige;
		private Color m_BenchmarkTwoPortfolioColor = Color.Coral;


		#region Constructors and Destructors

        /// <summary>
        /// Each registration ties a GUI element ID to a message subject and action, the external
        /// object it watches, the callback that handles the reply, and the handler run when that
        /// object changes elsewhere.
        /// </summary>
        public WFDefinePortfoliosViewController(Session session)
            : base(session)
        {
            #region Define Callbacks for Data Changes

            // The grid and the list both watch the Portfolios object, but each has its own element
            // ID, so one change refreshes both views on their own.
            PopulateCommonObserverDictionary(TGUIElementID.kDefinePortfolios_Grid,
                                                TMessageSubject.Portfolio,
                                                TMessageAction.Get,
                                                TExternalObserverObject.Portfolios,
                                                GetPortfoliosGridCallback,
                                                OnPortfoliosGridExternalObjectChange,
                                                true);

            PopulateCommonObserverDictionary(TGUIElementID.kDefinePortfolios_List,
                                                TMessageSubject.Portfolio,
                                                TMessageAction.Get,
                                                TExternalObserverObject.Portfolios,
                                                GetPortfoliosListCallback,
                                                OnPortfoliosListExternalObjectChange,
                                                true);

            // A Clear reply goes to GetPortfolioClearedGridCallback, which removes only the
            // destroyed portfolio's column instead of rebuilding the grid.
            PopulateCommonObserverDictionary(TGUIElementID.kDefinePortfolios_GridCleared,
                                                TMessageSubject.Portfolio,
                                                TMessageAction.Clear,
                                                TExternalObserverObject.Portfolios,
                                                GetPortfolioClearedGridCallback,
                                                OnExternalObserverObjectChange,
                                                true);

            PopulateCommonObserverDictionary(TGUIElementID.kTimeSeries_Grid,
                                               TMessageSubject.TimeSeries,
                                               TMessageAction.Get,
                                               TExternalObserverObject.AvailableTimeSeries,
                                               GetAvailableTimeSeriesGridCallback,
                                               OnExternalObserverObjectChange,
                                               true);

            // Setting and getting a track record use the dummy change handler, so outside changes
            // to track records do not trigger a refetch here.
            PopulateCommonObserverDictionary(TGUIElementID.kDefinePortfolios_SetTrackRecord,
                                               TMessageSubject.PortfolioTrackRecord,
                                               TMessageAction.Set,
                                               TExternalObserverObject.Portfolios,
                                               SetPortfolioTrackRecordCallback,
                                               DummyOnExternalObjectChange,
                                               true);

            PopulateCommonObserverDictionary(TGUIElementID.kDefinePortfolios_TrackRecord,
                                                TMessageSubject.PortfolioTrackRecord,
                                                TMessageAction.Get,
                                                TExternalObserverObject.Portfolios,
                                                GetPortfolioTrackRecordCallback,
                                                DummyOnExternalObjectChange,
                                                true);
            #endregion

            #region Define Callbacks for ScenarioVariables
            // The three highlight elements each re-request their scenario variable when it
            // changes, and the reply recolours one grid column.
            PopulateCommonScenarioDictionary(TGUIElementID.kDefinePortfolios_GridCurrentPortfolio,
                                                TScenarioParameterID.CurrentPortfolioID,
                                                GetCurrentPortfolioIDCallback,
                                                OnCurrentPortfolioIDExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kDefinePortfolios_GridBenchmarkOne,
                                                 TScenarioParameterID.BenchmarkOnePortfolioID,
                                                 GetBenchmarkOnePortfolioIDCallback,
                                                 OnBenchmarkOnePortfolioIDExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kDefinePortfolios_GridBenchmarkTwo,
                                                    TScenarioParameterID.BenchmarkTwoPortfolioID,
                                                    GetBenchmarkTwoPortfolioIDCallback,
                                                    OnBenchmarkTwoPortfolioIDExternalObjectChange);
            // The time-series grid reacts to the selected portfolio (track-record marking) and to
            // the active frequency (row filter).
            PopulateCommonScenarioDictionary(TGUIElementID.kTimeSeries_GridSelectedPortfolio,
                                                TScenarioParameterID.SelectedPortfolioID,
                                                GetSelectedPortfolioIDForTimeSeriesGridCallback,
                                                OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kTimeSeries_GridFrequency,
                                                TScenarioParameterID.ActiveFrequency,
                                                GetActiveFrequencyForTimeSeriesGrid,
                                                OnScenarioVariableExternalObjectChange);
            #endregion
        }

        ~WFDefinePortfoliosViewController()
        {
        }
        #endregion

		#region Initialization
		/// <summary>
		/// Hooks both edit paths of the weights grid: table ColumnChanged for clipboard pastes and
		/// view CellValueChanged for typed edits. The handlers route by flags, so each change is
		/// forwarded by only one of them.
		/// </summary>
		private void InitializeGridPastingEventHandlers()
		{
			PortfoliosDataSet.Portfolios.ColumnChanged += DoOnPortfolioAssetWeightsColumnChangedForPasteFromClipboard;
			DevExpress.XtraGrid.GridControl grid = m_GUIElementControlDictionary[TGUIElementID.kDefinePortfolios_Grid] as DevExpress.XtraGrid.GridControl;
			DevExpress.XtraGrid.Views.Grid.GridView gridView = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
			gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(AssetWeightsCellValueChanged);
		}
		#endregion

		#region Repopulation
        public void RepopulateForm()
        {
			// Runs on every repopulation, so the handlers are attached each time this method is
			// called.
			InitializeGridPastingEventHandlers();

            // The frequency filter is requested before the time-series grid. The highlight
            // requests follow the grid request, and the grid callback applies them again through
            // RecolorSpecialColumns once its columns exist.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kTimeSeries_GridFrequency);
            InitiateGUIElementAction(TGUIElementID.kDefinePortfolios_List);
            InitiateGUIElementAction(TGUIElementID.kDefinePortfolios_Grid);
            InitiateGUIElementAction(TGUIElementID.kTimeSeries_Grid);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridCurrentPortfolio);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridBenchmarkOne);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridBenchmarkTwo);
        }
        #endregion

		#region Callback Function Delegates
		/// <summary>
		/// Called when mediator receives the get portfolio list messagee from Portfolios
		/// </summary>
		/// <param name="control"></param>
		/// <param name="m"></param>
        public void GetPortfoliosListCallback(object control, IPortfoliosMessage m)
        {
            // An unsuccessful reply leaves the list and its table as they were.
            if (m.Successful)
            {
                PortfoliosDataSet.PortfoliosList.Clear();
                // PortfolioIDs, PortfolioNames, PortfolioDisplayOrders and EfficientFrontier are
                // parallel lists read with the same index i.
                for (int i = 0; i < m.PortfolioIDs.Count; i++)
                {
                    PortfoliosDataSet.PortfoliosListRow newPortfoliosRow = PortfoliosDataSet.PortfoliosList.NewPortfoliosListRow();
                    newPortfoliosRow.PortfolioID = m.PortfolioIDs[i];
                    newPortfoliosRow.PortfolioDisplayName = m.PortfolioNames[i];
					newPortfoliosRow.PortfolioDisplayOrder = m.PortfolioDisplayOrders[i];
                    newPortfoliosRow.EfficientFrontier = (m.EfficientFrontier[i] == TPortfolioType.kEffectiveFrontierPortfolio);
                    PortfoliosDataSet.PortfoliosList.Rows.Add(newPortfoliosRow);
                }
				// The list binds to the table, whose DefaultView drives the display. The view
				// sorts by display order ascending and hides rows flagged as efficient-frontier
				// portfolios.
				PortfoliosDataSet.PortfoliosList.DefaultView.Sort = PortfoliosDataSet.PortfoliosList.PortfolioDisplayOrderColumn.ColumnName + " ASC";
				PortfoliosDataSet.PortfoliosList.DefaultView.RowFilter = PortfoliosDataSet.PortfoliosList.EfficientFrontierColumn.ColumnName + " = FALSE";

                ListBoxControl listBoxControl = control as ListBoxControl;
                listBoxControl.BeginUpdate();
                listBoxControl.DataSource = PortfoliosDataSet.PortfoliosList;
                listBoxControl.DisplayMember = PortfoliosDataSet.PortfoliosList.PortfolioDisplayNameColumn.ColumnName;
                listBoxControl.EndUpdate();
                listBoxControl.Refresh();
				// Track records are rebuilt from scratch. One request goes out per portfolio that
				// is not on the efficient frontier, and each reply adds its row in
				// GetPortfolioTrackRecordCallback.
				PortfoliosDataSet.PortfolioTrackRecords.Clear();
				for (int i = 0; i < m.PortfolioIDs.Count; i++)
				{
					if (m.EfficientFrontier[i] != TPortfolioType.kEffectiveFrontierPortfolio) GetPortfolioTrackRecord(m.PortfolioIDs[i], TGUIElementID.kDefinePortfolios_TrackRecord);
				}
            }
        }


        public void GetPortfoliosGridCallback(object control, IPortfoliosMessage m)
        {
            if (m.Successful)
            {
                GridView gridView = (GridView)((GridControl)control).MainView;
				// The focused row is saved before the table is cleared and restored at the end, so
				// the user keeps their place after a rebuild.
				int rowHandle = gridView.FocusedRowHandle;
                PortfoliosDataSet.Portfolios.Clear();

                gridView.BeginUpdate();
                #region -- Columns

				// Data and grid columns are named by the portfolio ID as a string. A column is
				// created once per ID. Later replies only update its caption, so a renamed
				// portfolio keeps its column, editor and summary.
				for (int i = 0; i < m.PortfolioIDs.Count; i++)
				{
					if (!PortfoliosDataSet.Portfolios.Columns.Contains(m.PortfolioIDs[i].ToString()))
					{
						DataColumn column = new DataColumn(m.PortfolioIDs[i].ToString(), typeof(double));
						column.Caption = m.PortfolioNames[i];
						PortfoliosDataSet.Portfolios.Columns.Add(column);

						GridColumn gridColumn = gridView.Columns.Add();
						gridColumn.Caption = m.PortfolioNames[i];
						gridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
						gridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
						gridColumn.FieldName = m.PortfolioIDs[i].ToString();
						gridColumn.MinWidth = 125;

						DevExpress.XtraEditors.Repository.RepositoryItemTextEdit tbeColumnEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
						tbeColumnEditor.AutoHeight = false;
						tbeColumnEditor.Name = m.PortfolioIDs[i].ToString();
						gridColumn.ColumnEdit = tbeColumnEditor;

						// Each weight column shows a Sum footer. For weights 0.4, 0.35 and 0.25
						// the footer reads 1.0, and AssetWeightsCellValueChanged refreshes it
						// after an edit.
						gridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						gridColumn.SummaryItem.FieldName = m.PortfolioIDs[i].ToString();
					}
					else
					{
						gridView.Columns.ColumnByFieldName(m.PortfolioIDs[i].ToString()).Caption = m.PortfolioNames[i];
					}
				}

                #endregion -- Columns

                #region -- Data Rows
				// One row per asset, kept in reply order through Order = j. Weights is indexed
				// portfolio first: m.Weights[i][j] is the weight of asset j in portfolio i.
				for (int j = 0; j < m.AssetIDs.Count; j++)
				{
					PortfoliosDataSet.PortfoliosRow newPortfoliosRow = (PortfoliosDataSet.PortfoliosRow)PortfoliosDataSet.Portfolios.NewRow();
					newPortfoliosRow.SeriesName = m.AssetIDs[j];
					newPortfoliosRow.DisplayName = m.AssetDisplayNames[j];
					newPortfoliosRow.AssetType = m.AssetTypes[j].ToString();
					newPortfoliosRow.Order = j;
					for (int i = 0; i < m.PortfolioIDs.Count; i++)
					{
						newPortfoliosRow[m.PortfolioIDs[i].ToString()] = m.Weights[i][j];
					}
					PortfoliosDataSet.Portfolios.Rows.Add(newPortfoliosRow);
				}
                #endregion -- Data Rows

				gridView.EndUpdate();

                // refresh the grid to return the grid to the origin
                ((GridControl)control).BeginUpdate();
                ((GridControl)control).DataSource = PortfoliosDataSet;
                ((GridControl)control).DataMember = PortfoliosDataSet.Portfolios.ToString();
                ((GridControl)control).RefreshDataSource();
                ((GridControl)control).EndUpdate();
                // The display-name and asset-type column names are passed apart from the weight
                // columns in the formatting and negative-weight highlighting calls.
                WFFormattingHelper.FormatGridView((GridView)gridView,
                                                    m_Session.Preferences,
                                                    TDisplayMode.kRawWeights,
                                                    new List<string>(new string[] { PortfoliosDataSet.Portfolios.DisplayNameColumn.ColumnName, PortfoliosDataSet.Portfolios.AssetTypeColumn.ColumnName }),
                                                    false,
                                                    false,
                                                    120);
                WFFormattingHelper.HighlightNegativeWeightForGrid(gridView, new List<string>(new string[] { PortfoliosDataSet.Portfolios.DisplayNameColumn.ColumnName, PortfoliosDataSet.Portfolios.AssetTypeColumn.ColumnName }));

                // Only portfolio weight columns can be dragged. The display-name and asset-type
                // columns stay in place.
                foreach (GridColumn column in gridView.Columns)
                {
                    if (column.FieldName != PortfoliosDataSet.Portfolios.DisplayNameColumn.ColumnName &&
                        column.FieldName != PortfoliosDataSet.Portfolios.AssetTypeColumn.ColumnName)
                    {
                        column.OptionsColumn.AllowMove = true;
                    }
                }
				// Efficient-frontier portfolios are hidden. The others first get visible index
				// 1000 + display order, which places them after every other column in display
				// order. Setting the final small indexes straight away could collide with columns
				// still holding those positions.
				for (int i = 0; i < m.PortfolioIDs.Count; i++)
				{
					GridColumn thisColumn = gridView.Columns.ColumnByFieldName(m.PortfolioIDs[i].ToString());
					if (m.EfficientFrontier[i] != TPortfolioType.kEffectiveFrontierPortfolio)
					{
						thisColumn.Visible = true;
						thisColumn.VisibleIndex = m.PortfolioDisplayOrders[i] + 1000;
					}
					else
					{
						thisColumn.Visible = false;
					}
				}
				// now reset the visible index so that it isn't in 1000 + n
				for (int i = 0; i < m.PortfolioIDs.Count; i++)
				{
					GridColumn thisColumn = gridView.Columns.ColumnByFieldName(m.PortfolioIDs[i].ToString());
					if (m.EfficientFrontier[i] != TPortfolioType.kEffectiveFrontierPortfolio)
						thisColumn.VisibleIndex = (m.PortfolioDisplayOrders[i] + 2);
				}

				gridView.FocusedRowHandle = rowHandle;
				// The rebuild may add or remove columns, so the current and benchmark colours are
				// requested again.
				RecolorSpecialColumns();
            }
        }

        public void GetPortfolioClearedGridCallback(object control, IPortfoliosMessage m)
        {
            if (m.Successful)
            {
                // A clear reply without a destroyed ID changes nothing.
                if (m.DestroyedPortfolioID != null)
                {
                    GridView gridView = control as GridControl == null ? null : (control as GridControl).MainView as GridView;
                    // The grid column is looked up by field name, which is the portfolio ID as a
                    // string, and is removed only if the view still contains it.
                    GridColumn column = gridView.Columns[m.DestroyedPortfolioID.Value.ToString()];
                    if (gridView.Columns.Contains(column)) gridView.Columns.Remove(column);
                }
            }
        }



        public void GetAvailableTimeSeriesGridCallback(object control, ITimeSeriesMessage m)
        {
            if (m.Successful)
            {
                // A property cannot be passed by ref, so the data set is copied to a local, handed
                // to the shared helper, and written back, which may replace the property's value.
                TimeSeriesDataSet timeSeriesDataSet = TimeSeriesDataSet;
                WFViewController.GetAvailableTimeSeriesGridCallback(control as GridControl,
                                                                    ref timeSeriesDataSet,
                                                                    m,
                                                                    (bool)(Session.Preferences.GetSystemPreference(TSystemPreferences.ShowHiddenAssets)));
                TimeSeriesDataSet = timeSeriesDataSet;
            }
        }

        /// <summary>
        /// After a track record is stored, the new record is fetched again so the time-series
        /// selection updates, and the panel passed as control is closed.
        /// </summary>
        private void SetPortfolioTrackRecordCallback(object control, IBaseMessage m)
        {
            if (m.Successful)
            {
                int portfolioID = (int)m.GetData(TMessageData.PortfolioID);
                GetPortfolioTrackRecord(portfolioID, TGUIElementID.kDefinePortfolios_TrackRecord);
                (control as UIPanel).Closed = true;
            }
        }

        private void GetPortfolioTrackRecordCallback(object control, IBaseMessage m)
        {
            if (m.Successful)
            {
                // The reply carries the portfolio ID, the series ID and its source. Together they
                // identify one time-series row.
                int portfolioID = (int)m.GetData(TMessageData.PortfolioID);
                string tsID = (string)m.GetData(TMessageData.TimeSeriesID);
                TTimeSeriesSource tSource = (TTimeSeriesSource)m.GetData(TMessageData.TIME_SERIES_SOURCE);

                // Find needs a primary key, and the portfolio ID is that key. An existing row is
                // updated in place; otherwise a row is added with columns in order ID, series
                // name, source.
                PortfoliosDataSet.PortfolioTrackRecordsRow trackRecordRow = PortfoliosDataSet.PortfolioTrackRecords.Rows.Find(portfolioID) as PortfoliosDataSet.PortfolioTrackRecordsRow;
                if (trackRecordRow != null)
                {
                    trackRecordRow.SeriesName = tsID;
                    trackRecordRow.Source = tSource.ToString();
                }
                else
                {
                    PortfoliosDataSet.PortfolioTrackRecords.Rows.Add(new object[] { portfolioID, tsID, tSource.ToString() });
                }

                // Every selection is cleared first, so only the series of this latest reply stays
                // marked.
                EnumerableRowCollection<TimeSeriesDataSet.TimeSeriesRow> selectedRows = TimeSeriesDataSet.TimeSeries.Cast<TimeSeriesDataSet.TimeSeriesRow>().Where(tsRow => tsRow.Selected == true);
                foreach (TimeSeriesDataSet.TimeSeriesRow row in selectedRows)
                {
                    row.Selected = false;
                }

                // A row matches only when both series name and source agree. If no row matches,
                // nothing stays selected.
                EnumerableRowCollection<TimeSeriesDataSet.TimeSeriesRow> trackRecordRows = TimeSeriesDataSet.TimeSeries.Cast<TimeSeriesDataSet.TimeSeriesRow>().Where(tsRow => tsRow.SeriesName == tsID && tsRow.Source == tSource.ToString());
                foreach (TimeSeriesDataSet.TimeSeriesRow row in trackRecordRows)
                {
                    row.Selected = true;
                }
            }
        }

		#region Scenario Variables
        private void GetCurrentPortfolioIDCallback(object control, IScenarioVariableMessage m)
        {
			if (m.Successful)
			{
				// A null ID leaves the highlight as it is.
				int? id = m.IntValue;
				if (id != null)
				{
					DevExpress.XtraGrid.Views.Grid.GridView gridView = (control as GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
					foreach (GridColumn column in gridView.Columns)
					{						
						// Columns with visible index 0 or 1 and hidden columns are skipped. Only
						// the first column found with this colour is reset, since one column holds
						// each role's colour.
						if (column.VisibleIndex > 1)
						{
							if (column.AppearanceCell.BackColor == m_CurrentPortfolioColor)
							{
								column.AppearanceCell.BackColor = Color.Empty;
								column.AppearanceCell.Options.UseBackColor = false;
								break;
							}
						}						
					}

					// If the new portfolio has no grid column, the old highlight is removed and no
					// new one is set. A column has one background, so when two roles name the same
					// portfolio the last callback to run decides its colour.
					GridColumn newColumn = gridView.Columns.ColumnByFieldName(id.ToString());
					if (newColumn != null)
					{
						newColumn.AppearanceCell.BackColor = m_CurrentPortfolioColor;
						newColumn.AppearanceCell.Options.UseBackColor = true;
					}
				}
			}
        }

        /// <summary>
        /// Same steps as the current-portfolio callback, using the first benchmark's colour.
        /// </summary>
        private void GetBenchmarkOnePortfolioIDCallback(object control, IScenarioVariableMessage m)
        {
			if (m.Successful)
			{
				int? id = m.IntValue;
				if (id != null)
				{
					DevExpress.XtraGrid.Views.Grid.GridView gridView = (control as GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
					foreach (GridColumn column in gridView.Columns)
					{
						if (column.VisibleIndex > 1)
						{
							if (column.AppearanceCell.BackColor == m_BenchmarkOnePortfolioColor)
							{
								column.AppearanceCell.BackColor = Color.Empty;
								column.AppearanceCell.Options.UseBackColor = false;
								break;
							}
						}
					}
					GridColumn newColumn = gridView.Columns.ColumnByFieldName(id.ToString());
					if (newColumn != null)
					{
						newColumn.AppearanceCell.BackColor = m_BenchmarkOnePortfolioColor; // set the new benchmark
						newColumn.AppearanceCell.Options.UseBackColor = true;
					}
				}
			}
        }

        /// <summary>
        /// Same steps as the current-portfolio callback, using the second benchmark's colour.
        /// </summary>
        private void GetBenchmarkTwoPortfolioIDCallback(object control, IScenarioVariableMessage m)
        {
			if (m.Successful)
			{
				int? id = m.IntValue;
				if (id != null)
				{
					DevExpress.XtraGrid.Views.Grid.GridView gridView = (control as GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
					foreach (GridColumn column in gridView.Columns)
					{
						if (column.VisibleIndex > 1)
						{
							if (column.AppearanceCell.BackColor == m_BenchmarkTwoPortfolioColor)
							{
								column.AppearanceCell.BackColor = Color.Empty;
								column.AppearanceCell.Options.UseBackColor = false;
								break;
							}
						}
					}
					GridColumn newColumn = gridView.Columns.ColumnByFieldName(id.ToString());
					if (newColumn != null)
					{
						newColumn.AppearanceCell.BackColor = m_BenchmarkTwoPortfolioColor; // set the new benchmark                    
						newColumn.AppearanceCell.Options.UseBackColor = true;
					}
				}
			}
        }

        private void GetSelectedPortfolioIDForTimeSeriesGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
				if (m.IntValue != null)
				{
					// m_PortfolioID is kept for later track-record work. Selections are cleared
					// now, and the reply to the request below marks the portfolio's series.
					m_PortfolioID = m.IntValue.Value;
					EnumerableRowCollection<TimeSeriesDataSet.TimeSeriesRow> selectedRows = TimeSeriesDataSet.TimeSeries.Cast<TimeSeriesDataSet.TimeSeriesRow>().Where(tsRow => tsRow.Selected == true);
					foreach (TimeSeriesDataSet.TimeSeriesRow row in selectedRows)
					{
						row.Selected = false;
					}
					GetPortfolioTrackRecord(m_PortfolioID, TGUIElementID.kDefinePortfolios_TrackRecord);
				}
            }
        }

		private void GetActiveFrequencyForTimeSeriesGrid(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
				// The grid keeps only rows whose frequency column text equals the enum name. For
				// frequency F the filter is [<frequency column>] == 'F'.
				TFrequency newFrequency = (TFrequency)m.EnumIntValue;
				((control as GridControl).MainView as GridView).ActiveFilterString = "[" + TimeSeriesDataSet.TimeSeries.FrequencyColumn.ColumnName.ToString() + "]" + " == " + "'" + newFrequency.ToString() + "'";
            }
        }
		#endregion
		
		/// <summary>
		/// Collects series names from the grid's visible row order, including any sort or drag, and
		/// passes them to the base class. The column is looked up by the time-series table's
		/// series-name column name, so the grid must have a column with that same field name.
		/// </summary>
		public void ReorderAssets(DevExpress.XtraGrid.Views.Grid.GridView view)
		{
			string[] originalOrder = new string[view.DataRowCount];
			for (int i = 0; i < view.DataRowCount; i++)
			{
				originalOrder[i] = view.GetRowCellDisplayText(i, view.Columns[TimeSeriesDataSet.TimeSeries.SeriesNameColumn.ColumnName]);
			}
			base.ReorderAssets(originalOrder);
		}

		public void GetPortfolioNameBarItemCallback(object control, IPortfolioAttributeMessage m)
		{
		}
		#endregion

		#region Callback Change Function Delegates

        private void OnPortfoliosGridExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
			OnPortfolioCollectionExternalObjectChangeMessage message = m as OnPortfolioCollectionExternalObjectChangeMessage;
			// On critical loss the portfolio's data column is dropped before the grid is rebuilt.
			// This keeps a stale column from outliving the portfolio. A weight still in the grid's
			// editor (one the column could not take, such as text) is dropped first: the edit would
			// otherwise outlive its column.
			if (message.CriticalLoss)
			{
				((GridView)((GridControl)control).MainView).HideEditor();
				// The column is removed only if it exists, so a repeated notification for the same
				// portfolio does nothing.
				if (PortfoliosDataSet.Portfolios.Columns.Contains(message.PortfolioID.ToString()))
				{
					PortfoliosDataSet.Portfolios.Columns.Remove(message.PortfolioID.ToString());
				}
			}
			// Critical loss or not, the grid is requested again and rebuilt by
			// GetPortfoliosGridCallback.
			InitiateGUIElementAction(TGUIElementID.kDefinePortfolios_Grid);
        }


        private void OnPortfoliosListExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            InitiateGUIElementAction(TGUIElementID.kDefinePortfolios_List);
        }

        private void OnCurrentPortfolioIDExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
			InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridCurrentPortfolio);
        }


        private void OnBenchmarkOnePortfolioIDExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridBenchmarkOne);
        }


        private void OnBenchmarkTwoPortfolioIDExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridBenchmarkTwo);
        }
		#endregion

		#region Event Handlers

		/// <summary>
		/// ColumnChanged fires for every change to the Portfolios table, including rows built from
		/// replies, so nothing is forwarded unless a paste is in progress.
		/// </summary>
		private void DoOnPortfolioAssetWeightsColumnChangedForPasteFromClipboard(object sender, DataColumnChangeEventArgs e)
		{
			if (isPasteFromClipboard)
			{
				// Each cell is routed by its column. Display name becomes an asset attribute
				// update, asset type is ignored, and weight columns (double typed, named by
				// portfolio ID) become a weight update.
				if (e.Column.ColumnName.CompareTo(PortfoliosDataSet.Portfolios.DisplayNameColumn.ColumnName) == 0)
				{
					SetAssetAttribute(TAssetAttributeType.kAssetDisplayNames,
						TGUIElementID.kDefinePortfolios_Grid,
						e.Row.Field<string>(PortfoliosDataSet.Portfolios.SeriesNameColumn.ColumnName),
						e.ProposedValue.ToString());
				}
				else if (e.Column.ColumnName.CompareTo(TAssetAttributeType.kAssetTypes.ToString()) == 0)
				{ } // Asset Types are not editable, cannot paste in to this cell. 
				else if (PortfoliosDataSet.Portfolios.Columns.Contains(e.Column.ColumnName) && e.Column.DataType == typeof(double))
				{
					// On this paste path an empty or null cell is forwarded as NaN, and the column
					// name is parsed back to the portfolio ID.
					double weight = double.NaN;
					if ((e.ProposedValue != null) && e.ProposedValue != DBNull.Value) weight = Convert.ToDouble(e.ProposedValue);
					SetPortfolioAssetWeight(e.Row.Field<string>(PortfoliosDataSet.Portfolios.SeriesNameColumn.ColumnName), int.Parse(e.Column.ColumnName), weight);
				}
			}
		}

		private void AssetWeightsCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			// Edits are forwarded only when the view's Tag is null and no paste is running, which
			// keeps paste changes on the ColumnChanged path alone.
			if (gridView.Tag == null&& !isPasteFromClipboard)
			{
				// The edited row is taken to be the focused row, whose series name identifies the
				// asset.
				PortfoliosDataSet.PortfoliosRow currentRow = gridView.GetFocusedDataRow() as PortfoliosDataSet.PortfoliosRow;
				// The asset-type column is recognised by a field name equal to the kAssetTypes
				// enum name.
				if (e.Column.FieldName.CompareTo(TAssetAttributeType.kAssetTypes.ToString()) == 0)
				{
					SetAssetType(currentRow.Field<string>(PortfoliosDataSet.Portfolios.SeriesNameColumn.ColumnName),
						e.Value.ToString());
				}
				else if (e.Column.FieldName.CompareTo(PortfoliosDataSet.Portfolios.DisplayNameColumn.ColumnName) == 0)
				{
					SetAssetAttribute(TAssetAttributeType.kAssetDisplayNames,
						TGUIElementID.kDefinePortfolios_Grid,
						currentRow.Field<string>(PortfoliosDataSet.Portfolios.SeriesNameColumn.ColumnName),
						e.Value.ToString());	
				}
				else if (PortfoliosDataSet.Portfolios.Columns.Contains(e.Column.FieldName) && e.Column.ColumnType == typeof(double))
				{
					// On this typed-edit path a cleared cell is forwarded as weight 0, not NaN.
					// The footer sums are then recomputed.
					double weight = double.NaN;
					if(e.Value != null && e.Value != DBNull.Value) weight = Convert.ToDouble(e.Value);
					else weight = 0;
					SetPortfolioAssetWeight(currentRow.Field<string>(PortfoliosDataSet.Portfolios.SeriesNameColumn.ColumnName), int.Parse(e.Column.FieldName), weight);
					gridView.UpdateSummary();
				}
			}
		}
		#endregion

		#region Private Helper Methods
        /// <summary>
        /// The common controller is called directly with the stored controls of the three highlight
        /// elements, so the current and benchmark colours are applied again to the newly built grid
        /// columns.
        /// </summary>
        private void RecolorSpecialColumns()
        {
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridCurrentPortfolio,
																				m_GUIElementControlDictionary[TGUIElementID.kDefinePortfolios_GridCurrentPortfolio]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridBenchmarkOne,
																				m_GUIElementControlDictionary[TGUIElementID.kDefinePortfolios_GridBenchmarkOne]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.kDefinePortfolios_GridBenchmarkTwo,
																				m_GUIElementControlDictionary[TGUIElementID.kDefinePortfolios_GridBenchmarkTwo]);
        }
		#endregion

		#region Properties
		/// <summary>
		/// Exposes the shared data set and the three highlight colours read-only. The grid view
		/// reference is a plain get/set slot.
		/// </summary>
		public PortfoliosDataSet PortfoliosDataSource { get { return PortfoliosDataSet; } }
		public System.Drawing.Color CurrentPortfolioColor { get { return m_CurrentPortfolioColor; } }
		public System.Drawing.Color BenchmarkOnePortfolioColor { get { return m_BenchmarkOnePortfolioColor; } }
		public System.Drawing.Color BenchmarkTwoPortfolioColor { get { return m_BenchmarkTwoPortfolioColor; } }

		public DevExpress.XtraGrid.Views.Grid.GridView DefinePortfoliosGridView
        {
            get { return m_DefinePortfoliosGridView; }
            set { m_DefinePortfoliosGridView = value; }
        }
        #endregion
    }
}
