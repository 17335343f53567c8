/*
 * Hosts the risk-estimation screen and turns control events into calls on a WFRiskViewController
 * built from the main form's session. The constructor builds the controls, creates the controller
 * and a GUIClientHelper around it, and registers each control with the controller under a
 * TGUIElementID. Most change handlers forward a value only while the sending control's Tag is
 * null, so a non-null Tag stops that control from reaching the controller. The grid and chart
 * handlers replace the built-in context menus with PopupMenu instances that share m_barManager and
 * are filled partly by the helper. OnFormStart and OnFormExit bracket each time the screen is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Janus.Windows.UI.Dock;
using log4net;
using Nevron.Chart.WinForm;
using BelteTro;
using BelteTroTypes;
using EvdeNor;
using EvdeNor.Datasets;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.Utils;

namespace ElbeDex
{
    public partial class FormRisk : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        /// <summary>
        /// One logger shared by all instances; each handler that logs writes a debug entry with its
        /// method, sender and event arguments.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(FormRisk));

        /// <summary>
        /// Owning main form; the constructor uses it for the session and to reset the left
        /// navigation and side-note panels.
        /// </summary>
        private FormMain m_MainForm;
        private bool m_ParametersHidden;
        /// <summary>
        /// Receives every value change, grid key, copy, visibility and rename request from this
        /// control; all registered controls are handed to it.
        /// </summary>
        private WFRiskViewController m_ViewController;
        /// <summary>
        /// Wraps the controller and adds the copy, paste and save entries to the grid and chart
        /// popup menus.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;

        /// <summary>
        /// Creates the specified main form.
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        /// <returns></returns>
        public static FormRisk Create(FormMain mainForm)
        {
            // Factory that returns a new FormRisk bound to the given main form.
            return new FormRisk(mainForm);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormRisk"/> class.
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        public FormRisk(FormMain mainForm)
        {
            // Runs first so every control field exists before the controller and the registrations
            // below refer to it.
            InitializeComponent();
            m_MainForm = mainForm;
            // The session comes from the main form, so the main form must already have one when
            // this control is built.
            m_ViewController = new WFRiskViewController(mainForm.Session);
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            // Both side panels of the main form are set up with null, so this screen supplies no
            // content for them.
            m_MainForm.InitializeLeftNavigationPanel(null);
            m_MainForm.InitializeSideNotePanel(null);

            // Fills the rolling-frequency combo; its handler later casts SelectedItem to
            // TRollingFrequency, so the items must be of that type.
            m_ViewController.InitializeRollingFrequencyComboBox(m_comboBox_RollingFrequency);

            // Registration runs last, after the controller, helper and combo contents are in
            // place.
            EvdeNor.WFFormattingHelper.FormatPanelManager(m_panelManager);
            RegisterExternalObserverCallbacks();
        }

        /// <summary>
        /// Called when [form exit].
        /// </summary>
        public void OnFormExit()
        {
            // The list-box handler forwards a selection only while Tag is null, so from here on
            // selection changes no longer reach the controller. Nothing in this control sets Tag
            // back to null.
            m_listBox_RiskTypes.Tag = new object();
            m_ViewController.OnFormExit();
        }


        /// <summary>
        /// Called when [form start].
        /// </summary>
        public void OnFormStart()
        {
            // Tab headers are hidden, so the user cannot switch parameter pages; the page is
            // chosen through the tab control registered as TAB_RISK_PARAMETERS.
            m_tabControl_Parameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            // Asks the controller to refill the registered controls for the current state.
            m_ViewController.RepopulateForm();
        }

        /// <summary>
        /// Registers the external observer callbacks.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // Registers each control under an element ID. There are two calls, RegisterComponent
            // and RegisterScenarioComponent, and some controls are registered under several IDs.
            m_ViewController.RegisterComponent(TGUIElementID.GRID_ASSETRISK, m_grid_ExpectedRisk);
            m_ViewController.RegisterComponent(TGUIElementID.GRID_CORRELATIONS, m_grid_AssetCorrelation);
            m_ViewController.RegisterComponent(TGUIElementID.DDL_SAMPLESERIES_ASSET_LIST, m_comboBox_SeriesAsset);
            m_ViewController.RegisterComponent(TGUIElementID.CHART_RISK_INDEX, m_grid_ExpectedRisk);
            m_ViewController.RegisterComponent(TGUIElementID.CHART_CORR_INDEX, m_grid_AssetCorrelation);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.GRID_RISK_VIEWS, m_grid_ExpectedRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.RLW_RISK_TYPE, m_listBox_RiskTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.TAB_RISK_PARAMETERS, m_tabControl_Parameters);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GRID_CORRELATION_VIEWS, m_grid_AssetCorrelation);
            // The feedback label and the error provider go in as one two-element array, so both
            // are registered under a single ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.LBL_CORR_FEEDBACK, new object[] { m_label_CorrelationPSD, m_ErrorProvider });
            m_ViewController.RegisterScenarioComponent(TGUIElementID.NUM_EXPONENTIAL_DECAY, m_spinEdit_ExponentialDecay);
            // Some IDs are registered with null and so get no control of their own.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.NUM_EXPONENTIAL_DECAY_HL, null);
            m_ViewController.RegisterComponent(TGUIElementID.LBL_EXPONENTIAL_DECAY_HL, m_label_ExponentialHalfLife);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.RADIO_HISTORICAL, m_radioGroup_Historical);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.RADIO_LOW_FREQUENCY, m_comboBox_RollingFrequency);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.COMBO_LOW_FREQUENCY, m_comboBox_RollingFrequency);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.NUM_TURBULENCE_THRESHOLD_FOR_QUIET, m_spinEdit_TurbulenceThresholdForQuiet);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.NUM_TURBULENCE_THRESHOLD_FOR_BLEND, m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.NUM_BLEND_PROBABILITY_THRESHOLD, m_spinEdit_QuietTurbulentBlendProbability);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.NUM_TURBULENCE_THRESHOLD_FOR_TURBULENT, m_spinEdit_TurbulenceThreshold);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.DDL_SAMPLESERIES_ASSET, m_comboBox_SeriesAsset);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.DDL_SAMPLESERIES_THRESHOLD_OPERATOR, m_comboBox_SeriesThresholdOperator);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.NUM_SAMPLESERIES_THRESHOLD_VALUE, m_spinEdit_SeriesThresholdValue);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.DDL_SAMPLESERIES_THRESHOLD_VALUE_UNIT, m_comboBox_SeriesThresholdValueType);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.NUM_SAMPLESERIES_THRESHOLD_STDDEV, m_spinEdit_SeriesThresholdValue);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.RISK_VIEWS_CUSTOM_LABELS, m_grid_ExpectedRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.RISK_VIEWS_VISIBILITY, m_listBox_RiskTypes);
            m_ViewController.RegisterComponent(TGUIElementID.CHART_TURBULENCE_INDEX, m_ChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.CHART_QUIET_REGIME, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.CHART_BLEND_REGIME, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.CHART_TURBULENT_REGIME, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.CHART_SERIES_FILTER, null);
            // The correct-correlation button is also paired with the shared error provider in an
            // array.
            m_ViewController.RegisterComponent(TGUIElementID.BTN_CORRECT_CORRELATION, new object[] { m_button_CorrectCorrelation, m_ErrorProvider });
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BTN_CORRECT_CORRELATION_RISKTYPES, m_listBox_RiskTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BTN_RESET_CORRELATION, m_grid_ExpectedRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BTN_RESET_CORRELATION_RISKTYPES, m_listBox_RiskTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BTN_COPY_RISK_TO_VIEWS, m_grid_ExpectedRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BTN_COPY_CORRELATIONS_TO_VIEWS, m_radioGroup_Historical);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BTN_SHOW_RISK_VIEWS, m_radioGroup_Historical);
        }

        #region CALLBACKS

        /// <summary>
        /// Ons the listBox_RiskTypes_ selected value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_listBox_RiskTypes_OnSelectedValueChanged(object sender, EventArgs e)
        {
            // Logs on entry, like the other handlers.
            log.DebugFormat("Entering: {0}.m_listBox_RiskTypes_OnSelectedValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            ListBoxControl owner = sender as ListBoxControl;
            // Forwards only when the list box is not suppressed (Tag null) and something is
            // selected; a cleared selection sends nothing.
            if (owner.Tag == null && owner.SelectedItem != null)
            {
                // Each list item is a DataRowView over a RiskTypesRow, and its RiskType string
                // names a TAssetRiskEstimates value.
                RiskDataSet.RiskTypesRow row = (RiskDataSet.RiskTypesRow)((DataRowView)owner.SelectedItem).Row;
                TAssetRiskEstimates riskType;
                // If the string does not parse to an enum member, the selection is ignored and the
                // controller is not called.
                if (Enum.TryParse(row.RiskType, out riskType))
                {
                    m_ViewController.SetActiveRiskType(riskType, TGUIElementID.RLW_RISK_TYPE);
                }
            }
        }

        /// <summary>
        /// Occurs the spinEdit_ExponentialDecay_ on edit value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_spinEdit_ExponentialDecay_OnEditValueChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_spinEdit_ExponentialDecay_OnEditValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // Value is decimal; it is cast to double for the controller. The designer limits the
            // editor to at most 1, starting at 0.95 with 0.01 steps.
            SpinEdit owner = sender as SpinEdit;
            if (owner.Tag == null)
            {
                // The element ID tells the controller which control the change came from.
                m_ViewController.SetExponentialDecayRate((double)owner.Value, TGUIElementID.NUM_EXPONENTIAL_DECAY);
            }
        }

        /// <summary>
        /// Ons the radioGroup_Historical_ on selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_radioGroup_Historical_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_radioGroup_Historical_OnSelectedIndexChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // SelectedIndex follows the designer's item order: 0 is longest common period, 1 is
            // MLE, 2 is Low-Frequency. The raw index is passed on, and the controller maps it.
            RadioGroup owner = sender as RadioGroup;
            if (owner.Tag == null)
            {
                m_ViewController.SetUseHistoricalMLE(owner.SelectedIndex, TGUIElementID.RADIO_HISTORICAL);
            }
        }

        private void m_spinEdit_TurbulentThresholdForQuiet_OnEditValueChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_spinEdit_TurbulentThresholdForQuiet_OnEditValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            SpinEdit owner = sender as SpinEdit;
            if (owner.Tag == null)
            {
                // EditValue holds a boxed decimal, so it is unboxed as decimal before the cast to
                // double; unboxing straight to double would throw. The
                // NUM_TURBULENCE_THRESHOLD_FOR_QUIET ID marks this as the quiet-regime threshold.
                m_ViewController.SetTurbulentThreshold((double)(decimal)owner.EditValue, TGUIElementID.NUM_TURBULENCE_THRESHOLD_FOR_QUIET);
            }
        }

        private void m_spinEdit_TurbulentThreshold_OnEditValueChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_spinEdit_TurbulentThreshold_OnEditValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            SpinEdit owner = sender as SpinEdit;
            if (owner.Tag == null)
            {
                // Same setter as the quiet-regime handler; only the element ID differs, and that
                // is how the controller tells the turbulent-regime threshold apart.
                m_ViewController.SetTurbulentThreshold((double)(decimal)owner.EditValue, TGUIElementID.NUM_TURBULENCE_THRESHOLD_FOR_TURBULENT);
            }
        }

        private void m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend_OnEditValueChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend_OnEditValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            SpinEdit owner = sender as SpinEdit;
            if (owner.Tag == null)
            {
                // The third caller of SetTurbulentThreshold, marked as coming from the blend page
                // by its element ID.
                m_ViewController.SetTurbulentThreshold((double)(decimal)owner.EditValue, TGUIElementID.NUM_TURBULENCE_THRESHOLD_FOR_BLEND);
            }
        }

        private void m_spinEdit_QuietTurbulentBlendProbability_OnEditValueChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_spinEdit_QuietTurbulentBlendProbability_OnEditValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            SpinEdit owner = sender as SpinEdit;
            if (owner.Tag == null)
            {
                // Blend probability; the designer starts it at 0.50 with a maximum of 1 and steps
                // of 0.01.
                m_ViewController.SetTurbulentBlendProbability((double)(decimal)owner.EditValue, TGUIElementID.NUM_BLEND_PROBABILITY_THRESHOLD);
            }
        }

        private void m_comboBox_SeriesAsset_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_comboBox_SeriesAsset_OnSelectedIndexChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            ComboBoxEdit owner = sender as ComboBoxEdit;
            if (owner.Tag == null)
            {
                // Passes the position of the asset in the combo, not its text, so the controller
                // must read the items in the order it filled them.
                m_ViewController.SetSeriesThresholdAsset(owner.SelectedIndex, TGUIElementID.DDL_SAMPLESERIES_ASSET);
            }
        }

        private void m_comboBox_SeriesThresholdOperator_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_comboBox_SeriesThresholdOperator_OnSelectedIndexChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            ComboBoxEdit owner = sender as ComboBoxEdit;
            if (owner.Tag == null)
            {
                // The selected item is one of the two strings "<=" or ">=" from the designer,
                // passed as text.
                m_ViewController.SetSeriesThresholdOperator((string)owner.SelectedItem, TGUIElementID.DDL_SAMPLESERIES_THRESHOLD_OPERATOR);
            }
        }

        private void m_spinEdit_SeriesThresholdValue_OnValueChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_spinEdit_SeriesThresholdValue_OnValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            SpinEdit owner = sender as SpinEdit;
            if (owner.Tag == null)
            {
                // Uses Value on the ValueChanged event, unlike the threshold spin edits, which
                // read EditValue on EditValueChanged.
                m_ViewController.SetSeriesThresholdValue((double)owner.Value, TGUIElementID.NUM_SAMPLESERIES_THRESHOLD_VALUE);
            }
        }

        private void m_comboBox_SeriesThresholdValueType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_comboBox_SeriesThresholdValueType_OnSelectedIndexChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            ComboBoxEdit owner = sender as ComboBoxEdit;
            if (owner.Tag == null)
            {
                // Passes the unit text, "Percent Returns" or "Standard Deviation", as shown in the
                // combo.
                m_ViewController.SetSeriesThresholdValueType((string)owner.SelectedItem, TGUIElementID.DDL_SAMPLESERIES_THRESHOLD_VALUE_UNIT);
            }
        }

        private void m_comboBox_RollingFrequency_SelectedValueChanged(object sender, EventArgs e)
        {
            // The local is named checkBox but holds the rolling-frequency combo.
            ComboBoxEdit checkBox = sender as ComboBoxEdit;
            if (checkBox.Tag == null)
            {
                // Casting SelectedItem to the enum depends on the items added in the constructor;
                // any other item type would throw here.
                m_ViewController.SetRollingFrequency((TRollingFrequency)checkBox.SelectedItem, TGUIElementID.COMBO_LOW_FREQUENCY);
            }
        }

        /// <summary>
        /// Views the correlations showing editor.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ViewCorrelationsShowingEditor(object sender, CancelEventArgs e)
        {
            // Cancels the cell editor unless the active risk type is editable and the cell lies
            // below the diagonal.
            GridView view = sender as GridView;

            // The check uses the risk type selected in the list box, not anything stored in the
            // grid.
            RiskDataSet.RiskTypesRow row = (RiskDataSet.RiskTypesRow)((DataRowView)m_listBox_RiskTypes.SelectedItem).Row;
            TAssetRiskEstimates riskType;
            // Only view risk types may be edited. If the string does not parse, this test is false
            // and the geometric check below still applies.
            if (Enum.TryParse(row.RiskType, out riskType) && !BelteTro.Utility.IsRiskTypeViews(riskType, true))
            {
                e.Cancel = true;
            }
            else
            {
                // Do not allow editing the title column, the diagonal and the 
                // upper-right half of the view
                if (view.FocusedColumn.VisibleIndex == 0 || view.FocusedColumn.VisibleIndex - 1 >= view.FocusedRowHandle)
                {
                    // For row handle 2, the column at visible index 1 gives 0 >= 2, which is
                    // false, so the cell is editable. Visible index 3 gives 2 >= 2, so the cell is
                    // blocked. Only cells with column index minus one below the row handle can be
                    // edited.
                    e.Cancel = true;
                }
            }
        }

        private void m_grid_AssetCorrelation_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Sends key presses in the correlation grid to the controller with the grid's main
            // view.
            m_ViewController.ProcessGridKey((sender as GridControl).MainView as GridView, e);
        }

        private void m_grid_ExpectedRisk_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Same routing for the expected-risk grid, so both grids share one key handler in the
            // controller.
            m_ViewController.ProcessGridKey((sender as GridControl).MainView as GridView, e);
        }

        private void m_gridView_ExpectedRisk_Click(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_gridView_ExpectedRisk_Click(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // Converts the screen mouse position to grid client coordinates, which CalcHitInfo
            // expects.
            Point mp = ((sender as GridView).GridControl).PointToClient(Control.MousePosition);
            GridHitInfo hi = (sender as GridView).CalcHitInfo(mp);

            // if click on a column that is not the Display Name column 
            if (hi.InColumn && hi.Column.FieldName != m_ViewController.RiskDataSource.AssetRisk.DisplayNameColumn.ColumnName)
            {
                // Clicking a column header other than the display-name column makes that column's
                // risk type active, as if it had been picked in the list box.
                TAssetRiskEstimates riskType = TAssetRiskEstimates.UNKNOWN;
                // Header field names that do not convert to a risk type are ignored.
                if (EvdeNor.Utility.EnumStringToRiskType(hi.Column.FieldName, out riskType))
                {
                    m_ViewController.SetActiveRiskType(riskType, TGUIElementID.RLW_RISK_TYPE);
                }
            }
        }

        /// <summary>
        /// Handles the m_gridView_ExpectedRisk_ popup menu showing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PopupMenuShowingEventArgs"/> instance containing the event data.</param>

        private void m_gridView_ExpectedRisk_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_gridView_ExpectedRisk_PopupMenuShowing(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // Turns off the grid's built-in menu; right-clicks outside a column show no menu at
            // all.
            e.Allow = false;
            if (e.HitInfo.Column != null)
            {
                GridView view = sender as GridView;

                // A new PopupMenu is built on the shared bar manager each time the menu opens.
                DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu(m_barManager);

                // Focuses the clicked column. On a header click it also moves to row 0, so the
                // focused cell is in that column at the first row.
                view.FocusedColumn = e.HitInfo.Column;
                if (e.HitInfo.InColumnPanel)
                {
                    view.FocusedRowHandle = 0;
                }

                TAssetRiskEstimates riskType;
                // The menu gets its items only when the column's field name parses as a risk type;
                // otherwise the empty menu is still shown.
                if (Enum.TryParse(e.HitInfo.Column.FieldName, out riskType))
                {
                    int addedMenuItemCount = 0;
                    int visibleViewsCount = 0;
                    string riskLabel = EvdeNor.Utility.RiskTypeToString(riskType);

                    // reset sub menus
                    m_barSubItem_ShowViewsColumn.Caption = "Show Views";
                    // The three submenus are fields reused on every opening, so their links are
                    // cleared here to stop items from building up.
                    m_barSubItem_ShowViewsColumn.ItemLinks.Clear();

                    m_barSubItem_CopyRiskColumnToViews.Caption = string.Format("Copy {0} Risk To", riskLabel);
                    m_barSubItem_CopyRiskColumnToViews.ItemLinks.Clear();

                    m_barSubItem_CopyRiskColumnAndCorrelationsToViews.Caption = string.Format("Copy {0} Risk and Correlations To", riskLabel);
                    m_barSubItem_CopyRiskColumnAndCorrelationsToViews.ItemLinks.Clear();

                    // loop over all risk views
                    foreach (TAssetRiskEstimates viewType in BelteTro.Utility.RiskViewsTypes)
                    {
                        // do not add selected RiskViewType to copy menus
                        if (riskType != viewType)
                        {
                            // create copy bar button item to copy from current risk type to selected RiskViewType
                            BarButtonItem copyRiskColumnToViewItem = new BarButtonItem(m_barManager, EvdeNor.Utility.RiskTypeToString(viewType));
                            // The tag holds [source, destination], which the copy handlers read
                            // back as index 0 and 1.
                            copyRiskColumnToViewItem.Tag = new TAssetRiskEstimates[] { riskType, viewType };
                            copyRiskColumnToViewItem.ItemClick += OnCopyRiskColumnToViewsButtonClick;
                            m_barSubItem_CopyRiskColumnToViews.ItemLinks.Add(copyRiskColumnToViewItem);

                            // create copy bar button item to copy risk and correlations from current risk type to selected RiskViewType
                            BarButtonItem copyRiskColumnAndCorrelationsToViewItem = new BarButtonItem(m_barManager, EvdeNor.Utility.RiskTypeToString(viewType));
                            copyRiskColumnAndCorrelationsToViewItem.Tag = new TAssetRiskEstimates[] { riskType, viewType };
                            copyRiskColumnAndCorrelationsToViewItem.ItemClick += OnCopyRiskColumnAndCorrelationsButtonClick;
                            m_barSubItem_CopyRiskColumnAndCorrelationsToViews.ItemLinks.Add(copyRiskColumnAndCorrelationsToViewItem);
                        }

                        // Every view type, including the clicked one, gets a check item whose
                        // initial state comes from the Visible flag of its RiskTypes row; a
                        // missing row counts as unchecked.
                        bool isChecked = false;
                        RiskDataSet.RiskTypesRow riskTypeRow = m_ViewController.RiskDataSource.RiskTypes.FindByRiskType(viewType.ToString());
                        if (riskTypeRow != null && riskTypeRow.Visible)
                        {
                            isChecked = true;
                            visibleViewsCount++;
                        }
                        BarCheckItem showInViewsItem = new BarCheckItem(m_barManager, isChecked);
                        showInViewsItem.Caption = EvdeNor.Utility.RiskTypeToString(viewType);
                        showInViewsItem.Tag = viewType;
                        showInViewsItem.ItemClick += OnShowViewsColumnCheckClick;

                        m_barSubItem_ShowViewsColumn.ItemLinks.Add(showInViewsItem);
                    }

                    // add commands to show or hide all views
                    {
                        BarButtonItem checkAllViewsItem = new BarButtonItem(m_barManager, "Show All");
                        checkAllViewsItem.ItemClick += OnShowAllViewsItemClick;

                        BarButtonItem uncheckAllViewsItem = new BarButtonItem(m_barManager, "Hide All");
                        uncheckAllViewsItem.ItemClick += OnHideAllViewsItemClick;

                        m_barSubItem_ShowViewsColumn.ItemLinks.Add(checkAllViewsItem);
                        m_barSubItem_ShowViewsColumn.ItemLinks.Add(uncheckAllViewsItem);

                        // Puts a separator above "Show All", which is second from last after the
                        // two commands are added.
                        m_barSubItem_ShowViewsColumn.ItemLinks[m_barSubItem_ShowViewsColumn.ItemLinks.Count - 2].BeginGroup = true;

                        // Add submenus to the pop up menu
                        if (visibleViewsCount < m_barSubItem_ShowViewsColumn.ItemLinks.Count)
                        {
                            popupMenu.AddItem(m_barSubItem_ShowViewsColumn);
                            ++addedMenuItemCount;
                        }
                        popupMenu.AddItem(m_barSubItem_CopyRiskColumnToViews);
                        ++addedMenuItemCount;
                        popupMenu.AddItem(m_barSubItem_CopyRiskColumnAndCorrelationsToViews);
                        ++addedMenuItemCount;
                    }

                    // if this is one of the customizable risk types (i.e., a view)
                    if (BelteTro.Utility.IsRiskTypeViews(riskType, true))
                    {
                        // The handler is detached while EditValue is set, so loading the current
                        // label does not fire a rename; it is attached again afterwards.
                        m_barEditItem_RenameViewsColumn.EditValueChanged -= OnRenameViewsColumnBarEditItemEditValueChanged;
                        m_barEditItem_RenameViewsColumn.EditValue = riskLabel;
                        // The rename and hide items keep the GetPreTaxRiskType form of the risk
                        // type; their click handlers read it from Tag.
                        m_barEditItem_RenameViewsColumn.Tag = BelteTro.Utility.GetPreTaxRiskType(riskType);
                        m_barEditItem_RenameViewsColumn.EditValueChanged += OnRenameViewsColumnBarEditItemEditValueChanged;
                        // Sizes the edit box to the label's rendered width plus 5 pixels.
                        SizeF size = CreateGraphics().MeasureString(riskLabel, m_barEditItem_RenameViewsColumn.Appearance.Font);
                        m_barEditItem_RenameViewsColumn.Width = (int)size.Width + 5;

                        m_barButtonItem_HideViewsColumn.Caption = String.Format("Hide {0}", riskLabel);
                        m_barButtonItem_HideViewsColumn.Tag = BelteTro.Utility.GetPreTaxRiskType(riskType);
                        popupMenu.AddItem(m_barButtonItem_HideViewsColumn);
                        ++addedMenuItemCount;

                        popupMenu.AddItem(m_barEditItem_RenameViewsColumn);
                        ++addedMenuItemCount;

                        // The second IsRiskTypeViews check, with false, decides whether copy and
                        // paste are added. Otherwise this views column gets only the hide and
                        // rename entries.
                        if (BelteTro.Utility.IsRiskTypeViews(riskType, false))
                        {
                            // addedMenuItemCount tells the helper how many entries the menu
                            // already holds.
                            m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, popupMenu, addedMenuItemCount, (view as GridView), "Paste " + riskLabel);
                        }
                    }
                    // if this is not a customizable column (even if viewable, e.g., NAS, ACV), add a simple copy
                    else
                    {
                        // Columns that are not views get a copy entry only.
                        m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, popupMenu, addedMenuItemCount, view);
                    }
                }

                // e.Point is in grid coordinates, so it is converted to screen coordinates to
                // place the menu.
                popupMenu.ShowPopup(((sender as GridView).GridControl).PointToScreen(e.Point));
            }
        }

        /// <summary>
        /// Ons the hide all views item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void OnHideAllViewsItemClick(object sender, ItemClickEventArgs e)
        {
            // Both show-all and hide-all go straight to the controller; the check items are
            // rebuilt the next time the menu opens.
            m_ViewController.HideAllRiskViews();
        }

        /// <summary>
        /// Ons the show all views item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void OnShowAllViewsItemClick(object sender, ItemClickEventArgs e)
        {
            m_ViewController.ShowAllRiskViews();
        }

        /// <summary>
        /// Ons the show views column check click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void OnShowViewsColumnCheckClick(object sender, ItemClickEventArgs e)
        {
            // The sender is the bar manager, so the clicked item comes from its PressedLink. Its
            // Tag holds the view type set when the menu was built.
            BarCheckItem checkItem = (sender as BarManager).PressedLink.Item as BarCheckItem;
            TAssetRiskEstimates riskType = (TAssetRiskEstimates)(checkItem.Tag);
            m_ViewController.SetRiskViewsVisibility(riskType, checkItem.Checked);
        }

        /// <summary>
        /// Ons the copy risk column and correlations button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void OnCopyRiskColumnAndCorrelationsButtonClick(object sender, ItemClickEventArgs e)
        {
            // Reads the [source, destination] pair stored in the button tag.
            BarButtonItem button = (sender as BarManager).PressedLink.Item as BarButtonItem;
            TAssetRiskEstimates sourceRiskType = ((TAssetRiskEstimates[])button.Tag)[0];
            TAssetRiskEstimates destinationRiskType = ((TAssetRiskEstimates[])button.Tag)[1];

            // copy risk views column from source to destination
            m_ViewController.CopyRiskColumnToViews(sourceRiskType, destinationRiskType);

            // copy the correlations table from source to destination
            m_ViewController.CopyCorrelationsTable(sourceRiskType, destinationRiskType);
        }

        /// <summary>
        /// Ons the copy risk column to view button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void OnCopyRiskColumnToViewsButtonClick(object sender, ItemClickEventArgs e)
        {
            // Copies only the risk column; the correlations are left as they are.
            BarButtonItem button = (sender as BarManager).PressedLink.Item as BarButtonItem;
            TAssetRiskEstimates sourceRiskType = ((TAssetRiskEstimates[])button.Tag)[0];
            TAssetRiskEstimates destinationRiskType = ((TAssetRiskEstimates[])button.Tag)[1];

            // copy risk views column from source to destination
            m_ViewController.CopyRiskColumnToViews(sourceRiskType, destinationRiskType);
        }

        private void m_gridView_Correlation_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_gridView_Correlation_PopupMenuShowing(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // Same pattern as the expected-risk menu: the built-in menu is suppressed and one is
            // built here, with focus moved to the clicked column and to row 0 on a header.
            e.Allow = false;
            if (e.HitInfo.Column != null)
            {
                GridView view = sender as GridView;

                DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu(m_barManager);

                view.FocusedColumn = e.HitInfo.Column;
                if (e.HitInfo.InColumnPanel)
                {
                    view.FocusedRowHandle = 0;
                }

                // As in ViewCorrelationsShowingEditor, this requires an item to be selected in the
                // list box.
                RiskDataSet.RiskTypesRow row = (RiskDataSet.RiskTypesRow)((DataRowView)m_listBox_RiskTypes.SelectedItem).Row;
                TAssetRiskEstimates riskType;
                // if this is one of the customizable risk types (i.e., a view)
                if (Enum.TryParse(row.RiskType, out riskType) && BelteTro.Utility.IsRiskTypeViews(riskType, true) && e.HitInfo.Column.FieldName != TAssetAttributeType.STITLE.ToString())
                {
                    // Paste is offered only for a view risk type and only off the STITLE title
                    // column; everything else gets copy only.
                    m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, popupMenu, 0, (view as GridView), "Paste Correlations");
                }
                else
                {
                    m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, popupMenu, 0, view);
                }

                popupMenu.ShowPopup(((sender as GridView).GridControl).PointToScreen(e.Point));
            }
        }

        private void DoOnChartMouseClick(object sender, MouseEventArgs e)
        {
            // Right-click only; builds a copy/save menu for a DevExpress ChartControl sender.
            if (e.Button.Equals(MouseButtons.Right))
            {
                ChartControl chartControl = sender as ChartControl;

                DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu(m_barManager);
                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, popupMenu, 0, chartControl);

                popupMenu.ShowPopup(chartControl.PointToScreen(e.Location));
            }
        }

        private void m_panel_BottomContent_SelectedPanelChanged(object sender, PanelActionEventArgs e)
        {
            log.DebugFormat("Entering: {0}.m_panel_BottomContent_SelectedPanelChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // Turbulence data is fetched only when its panel is selected. The null check matters
            // because the handler is wired inside InitializeComponent, which runs before the
            // constructor assigns the controller.
            if (e.Panel == m_panel_Turbulence && m_ViewController != null)
            {
                m_ViewController.GetTurbulenceChartData(false);
            }
        }


        private void OnResetCorrelationButtonClick(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.OnResetCorrelationButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // Both correlation buttons act on whatever correlations the controller holds as
            // active.
            m_ViewController.ResetActiveCorrelations();
        }

        private void OnCorrectCorrelationButtonClick(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.OnCorrectCorrelationButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            m_ViewController.CorrectActiveCorrelations();
        }

        private void OnHideViewsColumnBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            log.DebugFormat("Entering: {0}.OnHideViewsColumnBarButtonItemClick(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // Tag was set when the expected-risk menu opened, so this handler relies on that menu
            // having been shown first.
            m_ViewController.SetRiskViewsVisibility((TAssetRiskEstimates)m_barButtonItem_HideViewsColumn.Tag, false);
        }

        private void OnRenameViewsColumnBarEditItemEditValueChanged(object sender, EventArgs e)
        {
            log.DebugFormat("Entering: {0}.OnRenameViewsColumnBarEditItemEditValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})",
            MethodInfo.GetCurrentMethod().DeclaringType, this, sender, e);

            // The new label is trimmed before it is sent, so leading or trailing spaces are not
            // stored.
            m_ViewController.SetRiskViewsCustomLabels((TAssetRiskEstimates)m_barEditItem_RenameViewsColumn.Tag, m_barEditItem_RenameViewsColumn.EditValue.ToString().Trim());
        }

        private void m_ChartControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                NChartControl chartControl = sender as NChartControl;

                DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu(m_barManager);
                // The helper's copy/save entries come first. The extract item is then appended,
                // and index 2 is taken to be that item, which holds only if the helper added
                // exactly two links.
                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, popupMenu, 0, chartControl);
                popupMenu.AddItem(m_barButtonItem_ExtractData);
                popupMenu.ItemLinks[2].BeginGroup = true;
                popupMenu.ShowPopup(chartControl.PointToScreen(e.Location));
            }
        }

        private void m_barButtonItem_ExtractData_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copying the turbulence data to the clipboard is left entirely to the controller.
            m_ViewController.ExtractTurbulenceChartDataToClipboard();
        }

        #endregion
    }
}
