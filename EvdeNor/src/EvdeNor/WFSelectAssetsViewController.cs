using System;
using System.Linq;
using System.Data;
using WPA30Session;

using WPA30Messaging;

using BelteTroTypes;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

using Janus.Windows.UI.Dock;
using DevExpress.XtraGrid.Views.Base;


namespace EvdeNor
{
    public class
        WFSelectAssetsViewController
            : EvdeNor.SelectAssetsViewController
    {
        #region CONSTRUCTORS

        //----------------
        // CONSTRUCTORS
        //----------------
        /// <summary>
        /// Constructor for the new session, this will be a brand new session
        /// </summary>
        /// <param name="session">The sesson object for all of the database transactions</param>
        public WFSelectAssetsViewController(Session session)
            : base(session)
        {
            m_CommonViewController = new WFCommonViewController(this);

            m_CommonViewController.PopulateInitiateActionDictionary(BelteTroTypes.TGUIElementID.SelectAssetsAvailableTimeSeries,
                                                                      WPA30Messaging.TMessageSubject.TimeSeries,
                                                                        WPA30Messaging.TMessageAction.Get,
                                                                         new TimeSeriesCallbackDelegate(GetAvailableTimeSeriesGridCallback),
                                                                                                                               true);

            m_CommonViewController.PopulateInitiateActionDictionary(BelteTroTypes.TGUIElementID.SelectAssetsSelectAssetsGrid,
                                                                      WPA30Messaging.TMessageSubject.Asset,
                                                                        WPA30Messaging.TMessageAction.Get,
                                                                         new AssetsCallbackDelegate(GetSelectedAssetsGridCallback),
                                                                                                                               true);

            m_CommonViewController.PopulateObserverDictionary(BelteTroTypes.TGUIElementID.SelectAssetsAvailableTimeSeries, BelteTroTypes.TExternalObserverObject.AvailableTimeSeries,
                                                                                                               new OnExternalObjectChangeCallbackDelegate(OnAvailableTimeSeriesExternalObjectChange), true);

            m_CommonViewController.PopulateObserverDictionary(BelteTroTypes.TGUIElementID.SelectAssetsSelectAssetsGrid, BelteTroTypes.TExternalObserverObject.SelectedAssets,
                                                                                                               new OnExternalObjectChangeCallbackDelegate(OnSelectedAssetsGridExternalObjectChange), true);

            //Add active frequency list
            PopulateCommonScenarioDictionary(BelteTroTypes.TGUIElementID.GetDataActiveFrequencyListBox, BelteTroTypes.TScenarioParameterID.ActiveFrequency,
                                              new ScenarioCallbackDelegate(GetActiveFrequencyListBoxCallback),
                                               new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            //Add active frequency time series grid
            PopulateCommonScenarioDictionary(BelteTroTypes.TGUIElementID.GetDataActiveFrequencyAvailableTimeSeriesGrid, BelteTroTypes.TScenarioParameterID.ActiveFrequency,
                                              new ScenarioCallbackDelegate(GetActiveFrequencyTimeSeriesGridCallback),
                                               new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            //Add active frequency selected assets grid
            PopulateCommonScenarioDictionary(BelteTroTypes.TGUIElementID.GetDataActiveFrequencySelectedAssetsGrid, BelteTroTypes.TScenarioParameterID.ActiveFrequency,
                                              new ScenarioCallbackDelegate(GetActiveFrequencySelectedAssetsGridCallback),
                                               new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            //Add selected assets panel
            PopulateCommonObserverDictionary(BelteTroTypes.TGUIElementID.SelectDataSelectedAssetsPanel, WPA30Messaging.TMessageSubject.Asset,
                                               WPA30Messaging.TMessageAction.Get,
                                                BelteTroTypes.TExternalObserverObject.SelectedAssets,
                                                    new AssetsCallbackDelegate(GetSelectedAssetsPanelCallback),
                                                     new OnExternalObjectChangeCallbackDelegate(OnSelectedAssetsPanelExternalObjectChange),
                                                                                                                                              true);

            //Add available frequencies
            PopulateCommonScenarioDictionary(BelteTroTypes.TGUIElementID.GetDataAvailableFrequencyListBox, BelteTroTypes.TScenarioParameterID.AvailableFrequencies,
                                              new ScenarioCallbackDelegate(GetAvailableFrequenciesListBoxCallback),
                                               new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            // The time series dataset is set up after all registrations have been made.
            InitializeTimeSeriesDataSet();
        }

        /// <summary>
        /// Implementation for OnFormExit
        /// Set dates to maximum
        /// </summary>
        public void OnFormExit()
        {
            // Dates are set to their maximum before the base exit logic runs.
            SetDatesToMaximum();
            base.OnFormExit();
        }
        /// <summary>
        /// Reorders the selected assets data table.
        /// </summary>
        /// <param name="view">The view.</param>
        public void ReorderAssets(GridView view)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: WFSelectAssetsViewController.ReorderAssets(this = {{{0}}}, {{{1}}})", this, view);
            }

            // The array is sized to the view's data row count, with one entry per row in view
            // order.
            string[] definedAssetNames = new string[view.DataRowCount];
            for (int rowHandle = 0; rowHandle < view.DataRowCount; rowHandle++)
            {
                // Names are read in the view's current row order, so any sorting the user did in
                // the grid becomes the new asset order.
                definedAssetNames[rowHandle] = view.GetRowCellDisplayText(rowHandle, view.Columns[TimeSeriesDataSet.TimeSeries.SeriesNameColumn.ColumnName]);
            }
            base.ReorderAssets(definedAssetNames);
        }
        
        private void InitializeGridPastingEventHandlers()
        {
            //Add change of row display name for new time series paste from Clipboard
            this.SelectedAssetsDataSet.TimeSeries.ColumnChanged += new DataColumnChangeEventHandler(DoOnSelectAssetsColumnChangedForPasteFromClipboard);

            //Add change of row display name for new time series
            DevExpress.XtraGrid.GridControl selectedAssetsGrid = m_GUIElementControlDictionary[BelteTroTypes.TGUIElementID.SelectAssetsSelectAssetsGrid] as DevExpress.XtraGrid.GridControl;
            DevExpress.XtraGrid.Views.Grid.GridView selectedAssetsView = selectedAssetsGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            selectedAssetsView.CellValueChanged += new CellValueChangedEventHandler(SelectAssetsCellValueChanged);
        }

        #endregion

        #region PUBLICS

        //--------
        // PUBLIC
        //--------
         /// <summary>
        /// REpopulateForm refresh on select datas by excuting the action each GUIElement
        /// 
        /// </summary>
        public void RepopulateForm()
        {
            // Add change of row display name for new time series paste from Clipboard
            // Once delegate for subject
            InitializeGridPastingEventHandlers();

            // The available time series go first. The selected grid callback looks up rows in
            // TimeSeriesDataSet to fill country, dates and frequency.
            m_CommonViewController.InitiateGUIElementAction(BelteTroTypes.TGUIElementID.SelectAssetsAvailableTimeSeries,
                                                                        m_GUIElementControlDictionary[BelteTroTypes.TGUIElementID.SelectAssetsAvailableTimeSeries]);

            m_CommonViewController.InitiateGUIElementAction(BelteTroTypes.TGUIElementID.SelectAssetsSelectAssetsGrid,
                                                                        m_GUIElementControlDictionary[BelteTroTypes.TGUIElementID.SelectAssetsSelectAssetsGrid]);

            // Add list of available frequencies
            InitiateScenarioVariableGUIElementAction(BelteTroTypes.TGUIElementID.GetDataAvailableFrequencyListBox);

            //Add active frequency
            InitiateScenarioVariableGUIElementAction(BelteTroTypes.TGUIElementID.GetDataActiveFrequencyListBox);

            //Add active frequency time series grid
            InitiateScenarioVariableGUIElementAction(BelteTroTypes.TGUIElementID.GetDataActiveFrequencyAvailableTimeSeriesGrid);

            //Add active frequency selected assets grid
            InitiateScenarioVariableGUIElementAction(BelteTroTypes.TGUIElementID.GetDataActiveFrequencySelectedAssetsGrid);

            //Add selected assets panel
            InitiateGUIElementAction(BelteTroTypes.TGUIElementID.SelectDataSelectedAssetsPanel);
        }

        public int 
            GetNumRows()
        {
            // This counts every row in the available time series table, whatever the grid filters
            // hide.
            return TimeSeriesDataSet.TimeSeries.Rows.Count;
        }

        #endregion

        #region CALLBACKS
        #region ++ Subject Callbacks ++

        /// <summary>
        /// GetAvailableTimeSeriesGridCallback
        /// 
        /// This callback get all time series and if there is none then it will be an empty set
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public void GetAvailableTimeSeriesGridCallback(
            object control,
            ITimeSeriesMessage m)
        {
            if (m.Successful)
            {
                // A property cannot be passed by ref. The dataset goes through a local, and the
                // result is written back so that any replacement made by the helper is kept.
                EvdeNor.Datasets.TimeSeriesDataSet timeSeriesDataSet = TimeSeriesDataSet;
                string alert = WFViewController.GetAvailableTimeSeriesGridCallback(control as GridControl,
                                                                                    ref timeSeriesDataSet,
                                                                                     m,
                                                                                     (bool)Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.AllowCrossSourceSelection));
                TimeSeriesDataSet = timeSeriesDataSet;
                // An empty alert string means there is nothing to report. Any other text is raised
                // as an error, but the grid update done by the helper stands.
                if (alert.Length > 0)
                {
                    Session.AlertHandler(TAlertTypes.ERROR, new string[] { alert });
                }
            }
        }

        public void GetSelectedAssetsGridCallback(
            object control,
            IAssetsMessage m)
        {
            GridControl grid = control as GridControl;

            //Initialize the data table to blank
            SelectedAssetsDataSet.Clear();

            // Read the preference once so that every row in the reset loop uses the same setting.
            bool allowMultiSourceSelection = (bool)Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.AllowCrossSourceSelection);

            // Make sure the datasource does not include the selected checkbox
            foreach (DataRow row in TimeSeriesDataSet.TimeSeries.Rows)
            {
                if (allowMultiSourceSelection == true)
                {
                    if (row[TimeSeriesDataSet.TimeSeries.SourceColumn.ColumnName].ToString() != TTimeSeriesSource.Macroware.ToString())
                    {
                        row[TimeSeriesDataSet.TimeSeries.SelectedColumn.ColumnName] = false;
                    }
                }
                else
                {
                    row[TimeSeriesDataSet.TimeSeries.SelectedColumn.ColumnName] = false;
                }
            }


            for (int index = 0; index < m.AssetNames.Count; index++)
            {
                // Each message position can match several rows in the available set, and each
                // match adds its own asset row. Those rows then share the same Order value.
                var drs = GetTimeSeriesRows(m.TimeSeriesNames[index], m.TimeSeriesSources[index].ToString());
                foreach(DataRow row in drs )
                {
                    var assetRow = (EvdeNor.Datasets.TimeSeriesDataSet.TimeSeriesRow)SelectedAssetsDataSet.TimeSeries.NewRow();
                    assetRow.SeriesName = m.AssetNames[index];
                    assetRow.DefaultDisplayName = m.DefaultAssetDisplayNames[index];
                    assetRow.DisplayName = m.AssetDisplayNames[index];
                    assetRow.Country = (string)row[TimeSeriesDataSet.TimeSeries.CountryColumn.ColumnName];
                    assetRow.StartDate = (DateTime)row[TimeSeriesDataSet.TimeSeries.StartDateColumn.ColumnName];
                    assetRow.EndDate = (DateTime)row[TimeSeriesDataSet.TimeSeries.EndDateColumn.ColumnName];
                    assetRow.Source = m.TimeSeriesSources[index].ToString();
                    assetRow.Frequency = (string)row[TimeSeriesDataSet.TimeSeries.FrequencyColumn.ColumnName];
                    assetRow.Selected = true;
                    // Order is the asset's position in the message, not a count of rows added. For
                    // example, if asset 0 matches two series rows and asset 1 matches one, the
                    // orders are 0, 0 and 1.
                    assetRow.Order = (decimal)index;

                    // With duplicates disallowed, the source row is flagged Selected. The
                    // available grid filter ([Selected] = false) then hides it, so it cannot be
                    // picked twice.
                    if ((bool)m_Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.AllowDuplicateAssets) == false)
                    {
                        row[TimeSeriesDataSet.TimeSeries.SelectedColumn.ColumnName] = true;
                    }
                    SelectedAssetsDataSet.TimeSeries.Rows.Add(assetRow);
                }
            }
            // The data source is rebound inside Begin/EndUpdate so that the grid repaints once
            // instead of on each property change.
            grid.BeginUpdate();
            grid.DataSource = SelectedAssetsDataSet;
            grid.DataMember = SelectedAssetsDataSet.TimeSeries.ToString();
            grid.EndUpdate();
            // This refresh makes the grid pick up rows added to a table that was already bound.
            grid.RefreshDataSource();
            WFFormattingHelper.FormatGridViewAppearance(grid.MainView as GridView, true, true, false);
        }

        /// <summary>
        /// Callback to display the number of selecte assets in this dock pabel
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
		    GetSelectedAssetsPanelCallback(
		        object					control,
		        IAssetsMessage	m)
        {
            if (m.Successful)
            {
                string text = "Selected Assets";
                // With no assets the title stays plain. For example, three assets give "Selected
                // Assets (3)".
                if (m.AssetNames.Count > 0)
                {
                    text += string.Format(" ({0})", m.AssetNames.Count);
                }
                (control as UIPanel).Text = text;
            }
        }



        #endregion
        #region ++ Scenario Variable Callbacks ++
        /// <summary>
        /// GetAvailableFrequenciesListBoxCallback
        /// 
        /// This callback get all available frequencies
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
                GetAvailableFrequenciesListBoxCallback(
                    object control,
                    IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ListBoxControl listbox = control as ListBoxControl;

                //Set the tag to a new object to avoid event being invoked by the clear command
                listbox.Tag = new object();
                listbox.Items.Clear();

                CollectionData<StringKey, EnumData> frequencies = m.GetData(TMessageData.Data) as CollectionData<StringKey, EnumData>;
                foreach (EnumData item in frequencies.Collection)
                {
                    listbox.Items.Add((TFrequency)item.Value.Value);
                }

                //Remove the tag
                listbox.Tag = null;
            }
        }

        /// <summary>
        /// GetActiveFrequencyListBoxCallback
        /// 
        /// This callback get active frequency
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
                GetActiveFrequencyListBoxCallback(
                    object control,
                    IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ListBoxControl listbox = control as ListBoxControl;

                //Set the tag to a new object to avoid event being invoked by the clear command
                listbox.Tag = new object();

                // The active frequency arrives as an integer and is cast to TFrequency. It must
                // match one of the items added by the available-frequencies callback for the
                // selection to land on an item.
                listbox.SelectedItem = (TFrequency)m.EnumIntValue;

                //Remove the tag
                listbox.Tag = null;
            }
        }

        /// <summary>
        /// GetActiveFrequencyTimeSeriesGridCallback
        /// 
        /// This callback refreshes the available time series gridview whenever the active frequency changes
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
                GetActiveFrequencyTimeSeriesGridCallback(
                    object control,
                    IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridView grid = ((control as GridControl).MainView as GridView);
                // This filter complements the one on the selected grid. Available shows unselected
                // rows and selected shows selected rows, and both show only the active frequency.
                // For example, with Monthly active, only rows whose Frequency is 'Monthly' appear.
                grid.ActiveFilterString = "[Selected] = false AND [Frequency] == '" + ((TFrequency)m.EnumIntValue).ToString() + "'";
                grid.RefreshData();
            }
        }

        /// <summary>
        /// GetActiveFrequencySelectedAssetsGridCallback
        /// 
        /// This callback refreshes the selected assets gridview whenever the active frequency changes
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
                GetActiveFrequencySelectedAssetsGridCallback(
                    object control,
                    IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridView grid = ((control as GridControl).MainView as GridView);
                // This mirrors the available grid filter with Selected = true. Together the two
                // grids never show the same source row while duplicates are disallowed.
                grid.ActiveFilterString = "[Selected] = true AND [Frequency] == '" + ((TFrequency)m.EnumIntValue).ToString() + "'";
                grid.RefreshData();
            }
        }


        #endregion
        #region ++ Observer Callbacks ++
        /// <summary>
        /// OnAvailableTimeSeriesExternalObjectChange
        /// 
        /// This callback is initiated when the External Object used to fill the 
        ///    Available Time Series gridcontrol is changed
        /// For this GUI element, we re-initiate the GUI Element Action "GetAvailableTimeSeriesGrid"
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
                OnAvailableTimeSeriesExternalObjectChange(
                    object control,
                    OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateGUIElementAction(
                                                            BelteTroTypes.TGUIElementID.SelectAssetsAvailableTimeSeries,
                                                            m_GUIElementControlDictionary[BelteTroTypes.TGUIElementID.SelectAssetsAvailableTimeSeries]);
        }

        /// <summary>
        /// OnAllowDuplicateAssetsExternalObjectCallback
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
                OnAllowDuplicateAssetsExternalObjectCallback(
                    object control,
                    OnExternalObjectChangeMessage m)
        {
            // This re-runs the scenario variable action named by the message for the given
            // control.
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(m.CallbackID, control);
        }

        /// <summary>
        /// OnAllowDuplicateAssetsCallback
        /// 
        /// This is empty because the view doesn't need to know about the changed scenario variable
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public void OnAllowDuplicateAssetsCallback(
            object control,
            IScenarioVariableMessage m)
        {
        }

        /// <summary>
        /// OnSelectedAssetsGridExternalObjectChange
        /// 
        /// This callback is initiated when the External Object used to fill the 
        ///    Selected Assets gridcontrol is changed
        /// For this GUI element, we re-initiate the following GUI Element Actions:
        ///   "GetSelectedAssetsGrid"
        ///   "GetSelectedAssetsPanel"
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
                OnSelectedAssetsGridExternalObjectChange(
                    object control,
                    OnExternalObjectChangeMessage m)
        {
            // A change to the project assets affects both the grid contents and the count in the
            // panel title, so both are refreshed.
            InitiateGUIElementAction(BelteTroTypes.TGUIElementID.SelectAssetsSelectAssetsGrid);
            InitiateGUIElementAction(BelteTroTypes.TGUIElementID.SelectDataSelectedAssetsPanel);
        }

        /// <summary>
        /// OnSelectedAssetsPanelExternalObjectChange
        /// 
        /// This callback is initiated when the External Object used to fill the 
        ///    Selected Assets dock panel is changed
        /// For this GUI element, we re-initiate the following GUI Element Actions:
        ///     "GetSelectedAssetsPanel"
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public
            void
                OnSelectedAssetsPanelExternalObjectChange(
                    object control,
                    OnExternalObjectChangeMessage m)
        {
            InitiateGUIElementAction(BelteTroTypes.TGUIElementID.SelectDataSelectedAssetsPanel);
        }



        #endregion
        #region ++ Grid Event Callbacks ++
        /// <summary>
        /// DoOnSelectAssetsColumnChangedForPasteFromClipboard
        /// 
        /// This function allows the user to change the display name 
        ///  and records it in the database. It's only active when the user
        ///  pastes new time series in from Clipboard
        /// </summary>
        /// <param name="e"></param>
        private void DoOnSelectAssetsColumnChangedForPasteFromClipboard(object sender, DataColumnChangeEventArgs e)
        {
            if (isPasteFromClipboard)
            {
                // Only edits to the display name column are saved. Changes to any other column are
                // ignored.
                if (e.Column.ColumnName.CompareTo(TimeSeriesDataSet.TimeSeries.DisplayNameColumn.ColumnName) == 0)
                {
                    // The proposed value is saved here because the column change has not been
                    // committed yet in this event.
                    string seriesName = e.Row.Field<string>(TimeSeriesDataSet.TimeSeries.SeriesNameColumn.ColumnName);
                    SetAssetAttribute(TAssetAttributeType.DisplayName, TGUIElementID.SelectAssetsSelectAssetsGrid, seriesName, e.ProposedValue.ToString());
                }
            }
        }

        private void SelectAssetsCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // A non-null view Tag marks a change made by code. Those changes are not saved as
            // display names.
            if (view.Tag == null)   // Not calling set Find
            {
                // Display names changed by a clipboard paste are saved by the DataTable
                // ColumnChanged handler instead. This path skips them so that no change is saved
                // twice.
                if (!isPasteFromClipboard)  // right now assuming that either everything is allowed on paste or it's the default name being called
                {
                    if (e.Column.FieldName.CompareTo(TimeSeriesDataSet.TimeSeries.DisplayNameColumn.ColumnName) == 0)
                    {
                        if (e.Column.FieldName.CompareTo(TimeSeriesDataSet.TimeSeries.DisplayNameColumn.ColumnName) == 0)
                        {
                            // The series name is the key for the asset whose display name is being
                            // saved.
                            string seriesName = view.GetDataRow(e.RowHandle).Field<string>(TimeSeriesDataSet.TimeSeries.SeriesNameColumn.ColumnName);
                            SetAssetAttribute(TAssetAttributeType.DisplayName, TGUIElementID.SelectAssetsSelectAssetsGrid, seriesName, e.Value.ToString());
                        }
                    }
                }
            }
        }

        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// This exposes the same dataset instance as TimeSeriesDataSet, not a copy.
        /// </summary>
        public Datasets.TimeSeriesDataSet TimeSeriesDataSource{
            get
            {
                return TimeSeriesDataSet;
            }
        }
        /// <summary>
        /// This exposes the same dataset instance that the selected assets grid is bound to.
        /// </summary>
        public Datasets.TimeSeriesDataSet SelectedAssetsDataSource{
            get
            {
                return SelectedAssetsDataSet;
            }
        }
        #endregion Properties
    }
}
