/*
 * Hosts the risk estimation screen as a DevExpress user control that keeps no risk data of its
 * own. The constructor builds the designer controls, creates a WFRiskViewController from the main
 * form's session and registers each control under one or more GUI element IDs. OnFormStart
 * repopulates through the controller, and OnFormExit stops list selections from reaching it. In
 * between, each change handler checks the sender's Tag, reads the edited value and calls one
 * controller setter with its own element ID. Right-click menus on both grids and the chart are
 * rebuilt on each click from shared bar items plus GUIClientHelper entries. Turbulence chart data
 * is requested only when its tab is selected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using Janus.Windows.UI.Dock;
using log4net;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using ElbeDex.Properties;
using BelteTroTypes;
using EvdeNor.Datasets;
using BelteTro;
using EvdeNor;

using Array = System.Array;

namespace ElbeDex
{
    /// <summary>
    /// Screen for choosing how asset risk is estimated, tuning its parameters, and viewing or
    /// editing the expected-risk and correlation tables. The form only forwards user input to
    /// WFRiskViewController. The controller fills and updates the controls registered in
    /// RegisterExternalObserverCallbacks.
    /// </summary>
    public class FormRisk : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        /// <summary>
        /// One logger shared by every instance. Each handler tests IsDebugEnabled before calling
        /// DebugFormat, so the arguments are not formatted while debug logging is off.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(FormRisk));

        /// <summary>
        /// Set in the constructor. In this class it is read only by the two panel-setup calls
        /// there.
        /// </summary>
        private FormMain m_MainForm;
        private bool m_ParametersHidden;
        /// <summary>
        /// Created once per form in the constructor and used by every handler. It receives each
        /// user edit together with the element ID of the control that made it.
        /// </summary>
        private WFRiskViewController m_ViewController;
        /// <summary>
        /// Wraps the same controller. The grid and chart popup menus use it to add their copy,
        /// paste and save entries.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;

        /// <summary>
        /// Passed to the constructors of the bar manager, panel manager and error provider in
        /// InitializeComponent, and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl m_TabControl;
        private DevExpress.XtraTab.XtraTabPage m_TabExpectedRisk;
        private DevExpress.XtraGrid.GridControl m_grid_ExpectedRisk;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ExpectedRisk;
        private DevExpress.XtraTab.XtraTabPage m_TabCorrelation;
        private DevExpress.XtraGrid.GridControl m_grid_AssetCorrelation;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Correlation;
        private DevExpress.XtraTab.XtraTabPage m_TabQuietTurbulent;
        private DevExpress.XtraEditors.RadioGroup m_radioGroup_Historical;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_TurbulenceThresholdForQuiet;
        private DevExpress.XtraEditors.LabelControl m_label_QuietThreshold;
        private DevExpress.XtraEditors.LabelControl m_label_QuietTurbulentThreshold;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend;
        private DevExpress.XtraEditors.LabelControl m_label_TurbulentThreshold;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_TurbulenceThreshold;
        private DevExpress.XtraEditors.LabelControl m_label_BlendThreshold;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_QuietTurbulentBlendProbability;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_SeriesThresholdValueType;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_SeriesThresholdValue;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_SeriesThresholdOperator;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_SeriesAsset;
        /// <summary>
        /// Repository item registered with the correlation grid's RepositoryItems.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_CorrelationTextEdit;
        private DevExpress.XtraTab.XtraTabControl m_tabControl_Parameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Exponential;
        private DevExpress.XtraEditors.LabelControl m_label_ExponentialHalfLife;
        private DevExpress.XtraEditors.LabelControl m_label_ExponentialDecay;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_ExponentialDecay;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Historical;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_QuietRegime;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_QuietTurbulentBlendRegime;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_SeriesThreshold;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_TurbulentRegime;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Views;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Its selected row sets the active risk type. Its Tag doubles as the guard that OnFormExit
        /// sets, which silences the selection handler.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_RiskTypes;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_TopContent;
        private Janus.Windows.UI.Dock.UIPanel m_panel_EstimationType;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_EstimationTypeContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_BottomContent;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Turbulence;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_TurbulenceContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ExpectedRisk;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ExpectedRiskContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Correlation;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_CorrelationContainer;
        /// <summary>
        /// Nevron chart on the turbulence tab. Its right-click menu is built in
        /// m_ChartControl_MouseClick.
        /// </summary>
        private Nevron.Chart.WinForm.NChartControl m_ChartControl;
        private DevExpress.XtraEditors.LabelControl m_label_correctCorrelation;
        private DevExpress.XtraEditors.SimpleButton m_button_CorrectCorrelation;
        private DevExpress.XtraEditors.LabelControl m_label_InitViews;
        private DevExpress.XtraEditors.SimpleButton m_button_ResetCorrelation;
        /// <summary>
        /// Handed to the controller twice, once with the PSD label and once with the
        /// correct-correlation button.
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_ErrorProvider;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Parameters;
        private Janus.Windows.UI.Dock.UIPanel m_panel_EstimationParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_EstimationParametersContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_CorrelationFeedback;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_CorrelationFeedbackContainer;
        private DevExpress.XtraEditors.LabelControl m_label_CorrelationPSD;
        /// <summary>
        /// Shared menu item. Its Tag is rewritten with a pre-tax risk type each time the
        /// expected-risk grid's menu is built for a views column.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem m_barButtonItem_HideViewsColumn;
        /// <summary>
        /// Shared rename box. Its EditValue, Width and Tag are reset on each right click over a
        /// views column.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem m_barEditItem_RenameViewsColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// This submenu and the next two are shared across right clicks. Their item links are
        /// cleared and rebuilt each time the menu opens.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem m_barSubItem_CopyRiskColumnToViews;
        private DevExpress.XtraBars.BarSubItem m_barSubItem_CopyRiskColumnAndCorrelationsToViews;
        private DevExpress.XtraBars.BarSubItem m_barSubItem_ShowViewsColumn;
        /// <summary>
        /// Its items come from the controller in the constructor. Two historical element IDs are
        /// registered to this one combo.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_RollingFrequency;
        /// <summary>
        /// Extract entry appended to the chart's right-click menu below the helper's items.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem m_barButtonItem_ExtractData;

        #region Static Methods

        /// <summary>
        /// Factory that builds the form for the given main form. It does the same as calling the
        /// constructor directly.
        /// </summary>
        public static FormRisk Create(FormMain mainForm)
        {
            return new FormRisk(mainForm);
        }

        #endregion Static Methods

        #region Constructors

        /// <summary>
        /// The order matters. The controls must exist before the controller gets them, and observer
        /// registration runs last, once the controller and helper are built.
        /// </summary>
        public FormRisk(FormMain mainForm)
        {
            // Creates every control and wires all designer event handlers. The controller calls
            // and registrations below need these controls to exist.
            InitializeComponent();
            m_MainForm = mainForm;

            // The controller is built from the main form's session. Every handler in this class
            // depends on this field.
            m_ViewController = new WFRiskViewController(mainForm.Session);
            // The helper takes the controller, so menu actions it adds work on the same data the
            // handlers edit.
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);
            
            // Both main-form side panels are set up with null before the controller fills this
            // form's own controls.
            m_MainForm.InitializeLeftNavigationPanel(null);
            m_MainForm.InitializeSideNotePanel(null);

            // The rolling-frequency items come from the controller. The handler for this combo
            // casts SelectedItem to TRollingFrequency, so the items must be values of that enum.
            m_ViewController.InitializeRollingFrequencyComboBox(m_comboBox_RollingFrequency);

            // Panel formatting is applied after the designer layout, so it overrides the
            // designer's panel settings.
            WFFormattingHelper.FormatPanelManager(m_panelManager);

            // Registration runs last. Every control and the controller must already exist before
            // their pairing is handed over.
            RegisterExternalObserverCallbacks();
        }

        #endregion Constructors

        #region ISubForm Implementation

        /// <summary>
        /// A non-null Tag makes the risk-type list handler return at once. After exit, selection
        /// changes on the list are therefore not sent to the controller.
        /// </summary>
        public void OnFormExit()
        {
            // The Tag is set before the controller's exit call. Any selection change raised from
            // here on, including one raised during that call, stops at the list handler's guard.
            this.m_listBox_RiskTypes.Tag = new Object();
            this.m_ViewController.OnFormExit();
        }

        /// <summary>
        /// Parameter pages are still switched in code, through the kUIElementRiskMethodology
        /// registration, but the user never sees tab headers to pick one.
        /// </summary>
        public void OnFormStart()
        {
            this.m_tabControl_Parameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            // Refills the registered controls from the controller each time the form is shown,
            // after the header change above.
            m_ViewController.RepopulateForm();
        }

        #endregion ISubForm Implementation

        #region Observer Registration

        /// <summary>
        /// Maps each GUI element ID to the control the controller updates for it. One control can
        /// stand for several IDs, and some IDs register null because no control on this form
        /// matches them. Each ID a handler below passes must be registered here.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // These first calls use RegisterComponent, and most later ones use
            // RegisterScenarioComponent. Both only pair an element ID with a control here.
            m_ViewController.RegisterComponent(TGUIElementID.GUIElementIdRiskViewAssetsGrid, m_grid_ExpectedRisk);
            m_ViewController.RegisterComponent(TGUIElementID.GUIElementIdRiskViewCorrelationsAssetsGrid, m_grid_AssetCorrelation);
            m_ViewController.RegisterComponent(TGUIElementID.GUIElementIdRiskViewOBAssetCombo, m_comboBox_SeriesAsset);

            // The expected-risk grid is registered again under another ID. Several IDs below map
            // to this same grid as well.
            m_ViewController.RegisterComponent(TGUIElementID.GUIElementIdRiskAssetRiskEstimateGrid, m_grid_ExpectedRisk);
            m_ViewController.RegisterComponent(TGUIElementID.GUIElementIdRiskIBCorrelationsGrid, m_grid_AssetCorrelation);

            // The scenario group starts with the same grid, list and correlation grid. This lets
            // the controller address them by scenario-specific IDs.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewRiskType, m_grid_ExpectedRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewRiskTypeList, m_listBox_RiskTypes);
            // The controller receives the parameter tab control itself, so it can switch pages
            // even though OnFormStart hides the headers.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewRiskTypeTab, m_tabControl_Parameters);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewCorrelationsGrid, m_grid_AssetCorrelation);
            // Both the label and the error provider are handed over so the controller can show
            // matrix-validity text and an error icon together.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewCorrelationsPSDLabel, new Object[] {m_label_CorrelationPSD, m_ErrorProvider});

            // The decay spin edit's handler reports under this same ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskDecayFactorSpinEditor, m_spinEdit_ExponentialDecay);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskHalfLifeFrequencyCombo, null);
            // The half-life label is registered with RegisterComponent even though it sits among
            // scenario registrations. The designer gives it placeholder text until the controller
            // updates it.
            m_ViewController.RegisterComponent(TGUIElementID.GUIElementIdRiskDecayFactorHalflifeLabel, m_label_ExponentialHalfLife);

            // The historical radio group is registered here and again under the two stat-test-date
            // IDs at the end.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskVolHistMLERadioGroup, m_radioGroup_Historical);
            // Both historical IDs share the rolling-frequency combo. Its change handler reports
            // under the Nondurable ID only.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskVolRollingFrequencyCombo, m_comboBox_RollingFrequency);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskVolHistMLERollingFrequencyCombo, m_comboBox_RollingFrequency);

            // The three threshold spin edits and the blend-probability editor are each paired with
            // the exact ID their handlers pass. Example: the quiet-regime spin edit pairs with the
            // rolling-time ID, and its handler sends that same ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskVolRollingTimeSpinEditor, m_spinEdit_TurbulenceThresholdForQuiet);
            // The blend page's threshold editor pairs with the half-life-time ID, which its
            // handler also sends.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskHalfLifeTimeSpinEditor, m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend);
            // The blend-probability editor pairs with the pre-EWMA-time ID used by its handler.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskVolHistPreEWMATimeSpinEditor, m_spinEdit_QuietTurbulentBlendProbability);
            // The turbulent-regime threshold editor pairs with the hist-time ID used by its
            // handler.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskVolHistTimeSpinEditor, m_spinEdit_TurbulenceThreshold);

            // The series-asset combo is registered again here, after its earlier RegisterComponent
            // call under the view ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskOBAssetCombo, m_comboBox_SeriesAsset);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskOBOperatorCombo, m_comboBox_SeriesThresholdOperator);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskOBThresholdSpinEditor, m_spinEdit_SeriesThresholdValue);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskOBRecessionsCombo, m_comboBox_SeriesThresholdValueType);
            // The threshold spin edit is registered a second time, under this combo-named ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskOBCombo, m_spinEdit_SeriesThresholdValue);

            // The after-tax IDs reuse the expected-risk grid and the risk-type list.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskShowAfterTaxGrid, m_grid_ExpectedRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskShowAfterTaxList, m_listBox_RiskTypes);
            
            // The chart goes through RegisterComponent. The four turbulence editor IDs that follow
            // register null.
            m_ViewController.RegisterComponent(TGUIElementID.GUIElementIdRiskTurbulenceChart, m_ChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskTurbulencePercentileSpinEditor, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskTurbulenceConsecutiveSpinEditor, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskTurbulenceMinPerSpinEditor, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskTurbulenceFrequencyCombo, null);

            // The asset-correlations ID receives the correct-correlation button and the error
            // provider together as an object array.
            m_ViewController.RegisterComponent(TGUIElementID.GUIElementIdRiskAssetCorrelationsGrid, new object[] { m_button_CorrectCorrelation, m_ErrorProvider});
            // The custom-label and visibility IDs each map to both the list and the expected-risk
            // grid, so a rename or show/hide made from the grid's menu can be reflected in both.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewsCustomLabelsListBox, m_listBox_RiskTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewsCustomLabelsGrid, m_grid_ExpectedRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewsVisibilityListBox, m_listBox_RiskTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskViewsVisibilityGrid, m_grid_ExpectedRisk);
            // Both stat-test-date IDs point at the historical radio group.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskStatTestDateRadioButtonGroup, m_radioGroup_Historical);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUIElementIdRiskStatTestDateMaxDateEditor, m_radioGroup_Historical);
        }

        #endregion Observer Registration

        #region Event Callbacks

        /// <summary>
        /// Every change handler below follows the same rule: a non-null Tag on the sender means
        /// "ignore this change", so nothing is forwarded to the controller.
        /// </summary>
        private void m_listBox_RiskTypes_OnSelectedValueChanged(object sender, EventArgs e)
        {
            // Doubled braces are literal in the format string, so each logged value appears
            // wrapped in braces. A sender whose ToString gives S is logged as {S}.
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_listBox_RiskTypes_OnSelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // The designer attaches this handler only to m_listBox_RiskTypes, so the sender is
            // that list.
            ListBoxControl tempListBox = (sender as ListBoxControl);
            if (tempListBox.Tag != null) return;
            // The list can fire with nothing selected, for example while it is being refilled.
            // There is no row to read then.
            if (tempListBox.SelectedItem == null) return;

            // The items are DataRowView objects, so the list is bound to a view over the typed
            // RiskTypes table. The typed row exposes the RiskType text parsed below.
            RiskDataSet.RiskTypesRow activeRow = (RiskDataSet.RiskTypesRow)(tempListBox.SelectedItem as DataRowView).Row;

            TAssetRiskEstimates activeRiskType;
            // The row stores the risk type as text. Text that does not parse as
            // TAssetRiskEstimates is silently ignored.
            if (Enum.TryParse(activeRow.RiskType, out activeRiskType))
            {
                // The list's own element ID goes with the value, the same pattern every handler
                // here follows with its control's ID.
                m_ViewController.SetActiveRiskType(activeRiskType, TGUIElementID.GUIElementIdRiskViewRiskTypeList);    
            }
        }

        /// <summary>
        /// Sends the decay factor. The designer limits this spin edit to at most 1 and shows two
        /// decimals.
        /// </summary>
        private void m_spinEdit_ExponentialDecay_OnEditValueChanged(object sender, EventArgs e)
        {

            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_spinEdit_ExponentialDecay_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // The designer wires this handler only to m_spinEdit_ExponentialDecay.
            SpinEdit tempSpinEdit = (sender as SpinEdit);
            if (tempSpinEdit.Tag != null) return;

            // Spin edits hold decimals. The value is narrowed to double for the controller.
            m_ViewController.SetExponentialDecayRate((double)tempSpinEdit.Value, TGUIElementID.GUIElementIdRiskDecayFactorSpinEditor);
        }

        /// <summary>
        /// Sends the chosen historical estimation method as a bare index.
        /// </summary>
        private void m_radioGroup_Historical_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_radioGroup_Historical_OnSelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            RadioGroup tempRadioGroup = (sender as RadioGroup);
            if (tempRadioGroup.Tag != null) return;


            // The index is passed as is, so it follows the item order in the radio group: 0
            // longest common period, 1 MLE, 2 low-frequency. Reordering those items changes what
            // is sent.
            m_ViewController.SetUseHistoricalMLE(tempRadioGroup.SelectedIndex, TGUIElementID.GUIElementIdRiskVolHistMLERadioGroup);
        }

        /// <summary>
        /// Handler for the quiet-regime page's threshold. It shares SetTurbulentThreshold with the
        /// turbulent-regime and blend pages, so only the element ID passed tells the three editors
        /// apart.
        /// </summary>
        private void m_spinEdit_TurbulentThresholdForQuiet_OnEditValueChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_spinEdit_TurbulentThresholdForQuiet_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            SpinEdit tempSpinEdit = (sender as SpinEdit);
            if (tempSpinEdit.Tag != null) return;

            // EditValue is a boxed decimal. It must be unboxed as decimal before converting to
            // double, because a direct (double) unbox of a boxed decimal throws
            // InvalidCastException.
            m_ViewController.SetTurbulentThreshold((double)(decimal)(tempSpinEdit.EditValue), TGUIElementID.GUIElementIdRiskVolRollingTimeSpinEditor);

        }

        /// <summary>
        /// Handler for the turbulent-regime page's threshold editor. It uses the same conversion
        /// and setter as the quiet-regime handler, with the hist-time ID.
        /// </summary>
        private void m_spinEdit_TurbulentThreshold_OnEditValueChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_spinEdit_TurbulentThreshold_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            SpinEdit tempSpinEdit = (sender as SpinEdit);
            if (tempSpinEdit.Tag != null) return;

            // Example: a display of 0.20 arrives as a boxed decimal 0.20 and reaches the
            // controller as the double 0.2.
            m_ViewController.SetTurbulentThreshold((double)(decimal)(tempSpinEdit.EditValue), TGUIElementID.GUIElementIdRiskVolHistTimeSpinEditor);

        }

        /// <summary>
        /// Handler for the blend page's threshold editor. It reports under the half-life-time ID
        /// registered for this same spin edit.
        /// </summary>
        private void m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend_OnEditValueChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            SpinEdit tempSpinEdit = (sender as SpinEdit);
            if (tempSpinEdit.Tag != null) return;

            m_ViewController.SetTurbulentThreshold((double)(decimal)(tempSpinEdit.EditValue), TGUIElementID.GUIElementIdRiskHalfLifeTimeSpinEditor);

        }

        /// <summary>
        /// Sends the blend probability through its own setter, not the shared threshold setter.
        /// </summary>
        private void m_spinEdit_QuietTurbulentBlendProbability_OnEditValueChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_spinEdit_QuietTurbulentBlendProbability_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            SpinEdit tempSpinEdit = (sender as SpinEdit);
            if (tempSpinEdit.Tag != null) return;

            // The spin edit's MaxValue caps the probability at 1. Each step changes it by 0.01.
            m_ViewController.SetTurbulentBlendProbability((double)(decimal)(tempSpinEdit.EditValue), TGUIElementID.GUIElementIdRiskVolHistPreEWMATimeSpinEditor);

        }

        /// <summary>
        /// Sends the position of the chosen asset in the combo.
        /// </summary>
        private void m_comboBox_SeriesAsset_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_comboBox_SeriesAsset_OnSelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            ComboBoxEdit tempComboBoxEdit = (sender as ComboBoxEdit);
            if (tempComboBoxEdit.Tag != null) return;

            // An index, not a name, is sent. It must line up with the asset list the controller
            // put into this combo.
            m_ViewController.SetSeriesThresholdAsset(tempComboBoxEdit.SelectedIndex, TGUIElementID.GUIElementIdRiskOBAssetCombo);
        }

        /// <summary>
        /// Sends the comparison operator chosen for the series filter.
        /// </summary>
        private void m_comboBox_SeriesThresholdOperator_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_comboBox_SeriesThresholdOperator_OnSelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            ComboBoxEdit tempComboBoxEdit = (sender as ComboBoxEdit);
            if (tempComboBoxEdit.Tag != null) return;

            // SelectedItem is one of the designer strings "<=" or ">=". The controller receives
            // the symbol text itself.
            m_ViewController.SetSeriesThresholdOperator((string)tempComboBoxEdit.SelectedItem, TGUIElementID.GUIElementIdRiskOBOperatorCombo);
        }

        /// <summary>
        /// This spin edit has no MaxValue in the designer, unlike the other parameter spin edits.
        /// It is also wired to ValueChanged rather than EditValueChanged, and it reads Value
        /// directly.
        /// </summary>
        private void m_spinEdit_SeriesThresholdValue_OnValueChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_spinEdit_SeriesThresholdValue_OnValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            SpinEdit tempSpinEdit = (sender as SpinEdit);
            if (tempSpinEdit.Tag != null) return;

            // Value is a decimal, so a plain cast to double works here without the unboxing step
            // the other handlers need.
            m_ViewController.SetSeriesThresholdValue((double)tempSpinEdit.Value, TGUIElementID.GUIElementIdRiskOBThresholdSpinEditor);
        }

        /// <summary>
        /// Sends whether the series threshold is read as returns or as standard deviations.
        /// </summary>
        private void m_comboBox_SeriesThresholdValueType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_comboBox_SeriesThresholdValueType_OnSelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            ComboBoxEdit tempComboBoxEdit = (sender as ComboBoxEdit);
            if (tempComboBoxEdit.Tag != null) return;

            // The value type is sent as its display text, "Percent Returns" or "Standard
            // Deviation".
            m_ViewController.SetSeriesThresholdValueType((string)tempComboBoxEdit.SelectedItem, TGUIElementID.GUIElementIdRiskOBRecessionsCombo);
        }

        /// <summary>
        /// This handler is wired to SelectedValueChanged, unlike the other combos'
        /// SelectedIndexChanged handlers, and it writes no debug log. The Tag guard is the same.
        /// </summary>
        private void m_comboBox_RollingFrequency_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit tempComboBoxEdit = (sender as ComboBoxEdit);
            if (tempComboBoxEdit.Tag != null)
            {
                return;
            }

            // The cast assumes every item in this combo is a TRollingFrequency.
            m_ViewController.SetRollingFrequency((TRollingFrequency)tempComboBoxEdit.SelectedItem, TGUIElementID.GUIElementIdRiskVolHistMLERollingFrequencyCombo);
        }

        /// <summary>
        /// Cells can be edited only while a views risk type is active, and then only strictly below
        /// the diagonal. Visible column 0 is skipped. Data column k sits at visible index k, and a
        /// cell is editable only when k - 1 &lt; row handle. Example: in row handle 2, visible
        /// column 2 is editable (1 &lt; 2), but visible column 3 is not (2 &gt;= 2).
        /// </summary>
        private void ViewCorrelationsShowingEditor(object sender, CancelEventArgs e)
        {
            // The designer attaches this to m_gridView_Correlation's ShowingEditor event, so the
            // sender is the correlation view.
            GridView tempView = sender as GridView;
            // This assumes the risk-type list has a selected row whenever an editor is about to
            // open.
            RiskDataSet.RiskTypesRow activeRow = (RiskDataSet.RiskTypesRow)(m_listBox_RiskTypes.SelectedItem as DataRowView).Row;
            TAssetRiskEstimates riskType;
            // The views test uses true as its second argument, the same broader test the
            // expected-risk menu uses for its views-only entries.
            if (Enum.TryParse(activeRow.RiskType, out riskType) && !BelteTro.Utility.IsRiskTypeViews(riskType, true))
            {
                // If the RiskType text does not parse, this branch is skipped and only the
                // diagonal rule below decides.
                e.Cancel = true;
                return;
            }

            // Column 0 and the cells on or above the diagonal are refused, so only one triangle of
            // the matrix can be edited.
            if (tempView.FocusedColumn.VisibleIndex == 0 ||
                tempView.FocusedColumn.VisibleIndex - 1 >= tempView.FocusedRowHandle)
            {
                e.Cancel = true;
            }
        }

        private void m_grid_AssetCorrelation_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Both grids send their keystrokes through the same controller routine.
            m_ViewController.ProcessGridKey((sender as GridControl).MainView as GridView, e);
        }

        private void m_grid_ExpectedRisk_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Same routing as the correlation grid: the key event and the grid's main view go to
            // the controller.
            m_ViewController.ProcessGridKey((sender as GridControl).MainView as GridView, e);
        }

        /// <summary>
        /// A click on a header selects that column's risk type. The display-name column is skipped,
        /// and so are field names that do not map to a risk type.
        /// </summary>
        private void m_gridView_ExpectedRisk_Click(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_gridView_ExpectedRisk_Click(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Click has no position argument, so the current mouse position is converted to grid
            // coordinates for hit testing.
            System.Drawing.Point p = (sender as GridView).GridControl.PointToClient(Control.MousePosition);
            // Hit testing tells a header click apart from a cell click. Only InColumn hits go
            // further.
            GridHitInfo hitInfo = (sender as GridView).CalcHitInfo(p);
            // The display-name column is found by the controller data source's column name, not by
            // its position.
            if (hitInfo.InColumn && hitInfo.Column.FieldName != m_ViewController.RiskDataSource.AssetRisk.DisplayNameColumn.ColumnName)
            {
                // Starts as the undefined type so the variable is set even if parsing fails. The
                // call below decides whether it is used.
                TAssetRiskEstimates activeRiskType = TAssetRiskEstimates.kAssetRiskEstimateTypeUndef;
                // This path parses the field name with EvdeNor.Utility.EnumStringToRiskType, while
                // the other handlers use Enum.TryParse.
                if (EvdeNor.Utility.EnumStringToRiskType(hitInfo.Column.FieldName, out activeRiskType))
                {
                    // The list's element ID is reused, so a header click reaches the controller
                    // exactly like a list selection.
                    m_ViewController.SetActiveRiskType(activeRiskType, TGUIElementID.GUIElementIdRiskViewRiskTypeList);    
                }
            }
        }

        /// <summary>
        /// Builds a context menu from scratch on each right click, based on the column under the
        /// cursor.
        /// </summary>
        private void m_gridView_ExpectedRisk_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            //We don't want this showing, because we want to make it ourselves.
            e.Allow = false;

            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_gridView_ExpectedRisk_PopupMenuShowing(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // A right click outside any column opens no menu at all, because the grid's own menu
            // was already refused above.
            if (e.HitInfo.Column != null)
            {
                GridView view = sender as GridView;
                // A new PopupMenu is made on each click. Only the submenus and the hide and rename
                // items are shared fields reused across clicks.
                PopupMenu rightClickMenu = new PopupMenu(m_barManager);

                // Focus moves to the clicked column before the menu is built. The copy and paste
                // helpers read the focused column of the view.
                view.FocusedColumn = e.HitInfo.Column;
                if (e.HitInfo.InColumnPanel)
                {
                    // A header click has no row, so row 0 is focused to give copy and paste a
                    // valid cell.
                    view.FocusedRowHandle = 0;
                }

                // The clicked column's field name is expected to be the enum name of a risk type.
                TAssetRiskEstimates riskType;
                // Only columns whose field name parses as a risk type get the copy, show and
                // rename entries. Other columns, such as the display name, get an empty menu.
                if (Enum.TryParse(e.HitInfo.Column.FieldName, out riskType))
                {
                    // count is the next insert position for the helper, so it must be incremented
                    // for every item added above the helper's entries.
                    int count = 0;
                    // Counts view types whose RiskTypes row is marked Visible.
                    int visibleColumns = 0;

                    //Set naming for our new popup menu items for visibility and copy/ paste risk columns to the custom columns
                    string preTaxRiskText = EvdeNor.Utility.RiskTypeToString(riskType);
                    // The designer caption is replaced on each build, just like the two copy
                    // submenu captions.
                    m_barSubItem_ShowViewsColumn.Caption = "Show Views";
                    // The submenus are shared fields. Clearing their links stops entries from
                    // piling up across right clicks.
                    m_barSubItem_ShowViewsColumn.ItemLinks.Clear();
                    m_barSubItem_CopyRiskColumnToViews.Caption = String.Format("Copy {0} Risk To", preTaxRiskText);
                    m_barSubItem_CopyRiskColumnToViews.ItemLinks.Clear();
                    m_barSubItem_CopyRiskColumnAndCorrelationsToViews.Caption = String.Format("Copy {0} Risk and Correlations To", preTaxRiskText);
                    m_barSubItem_CopyRiskColumnAndCorrelationsToViews.ItemLinks.Clear();

                    //Add rows for each of our new popup menu items for visibility and copy/ paste risk columns to the custom columns
                    foreach (TAssetRiskEstimates view_type in BelteTro.Utility.RiskViewsTypes)
                    {
                        // A column is never offered as a copy target for itself.
                        if (riskType != view_type)
                        {
                            // New button items are created on each right click. Each one is
                            // captioned with a destination view type's display text.
                            BarButtonItem copy_risk = new BarButtonItem(m_barManager, EvdeNor.Utility.RiskTypeToString(view_type));
                            // The tag carries [source, destination]. The copy handlers read index
                            // 0 and index 1 in that order.
                            copy_risk.Tag = new[] { riskType, view_type };
                            // Each new item gets its own subscription. The handler reads the
                            // clicked item through PressedLink, not through a captured variable.
                            copy_risk.ItemClick += OnCopyRiskColumnToViewsButtonClick;
                            m_barSubItem_CopyRiskColumnToViews.ItemLinks.Add(copy_risk);

                            BarButtonItem copy_risk_and_correlations = new BarButtonItem(m_barManager, EvdeNor.Utility.RiskTypeToString(view_type));
                            // The second submenu gets an identical [source, destination] tag, so
                            // both copy handlers read the pair the same way.
                            copy_risk_and_correlations.Tag = new[] { riskType, view_type };
                            copy_risk_and_correlations.ItemClick += OnCopyRiskColumnAndCorrelationsButtonClick;

                            m_barSubItem_CopyRiskColumnAndCorrelationsToViews.ItemLinks.Add(copy_risk_and_correlations);
                        }

                        // Every view type gets a check item, including the clicked column's own
                        // type, which the copy entries skip.
                        bool isChecked = false;
                        // Rows are looked up by the enum name, the same text the list handler
                        // parses back into a TAssetRiskEstimates.
                        RiskDataSet.RiskTypesRow row = m_ViewController.RiskDataSource.RiskTypes.FindByRiskType(view_type.ToString());
                        // A view type with no row in RiskTypes is shown unchecked.
                        if (row != null && row.Visible)
                        {
                            isChecked = true;
                            ++visibleColumns;
                        }

                        // The initial check state mirrors the row's Visible flag. The click flips
                        // it before OnShowViewsColumnCheckClick reads Checked.
                        BarCheckItem hide_view = new BarCheckItem(m_barManager, isChecked);
                        hide_view.Caption = EvdeNor.Utility.RiskTypeToString(view_type);
                        // Unlike the copy items, the tag holds one risk type, not an array. The
                        // check handler casts it straight to TAssetRiskEstimates.
                        hide_view.Tag = view_type;
                        hide_view.ItemClick += OnShowViewsColumnCheckClick;
                        m_barSubItem_ShowViewsColumn.ItemLinks.Add(hide_view);
                    }

                    //Add/ hide controls to show/ hide all custom columns
                    BarButtonItem show_all = new BarButtonItem(m_barManager, "Show All");
                    show_all.ItemClick += OnShowAllViewsItemClick;
                    m_barSubItem_ShowViewsColumn.ItemLinks.Add(show_all);
                    BarButtonItem hide_all = new BarButtonItem(m_barManager, "Hide All");
                    hide_all.ItemClick += OnHideAllViewsItemClick;
                    m_barSubItem_ShowViewsColumn.ItemLinks.Add(hide_all);
                    // Count - 2 is the "Show All" link, so a separator is drawn above the Show All
                    // and Hide All pair.
                    m_barSubItem_ShowViewsColumn.ItemLinks[m_barSubItem_ShowViewsColumn.ItemLinks.Count - 2].BeginGroup = true;

                    //Add our new popup menu items to the list
                    if (visibleColumns < m_barSubItem_ShowViewsColumn.ItemLinks.Count)
                    {
                        rightClickMenu.AddItem(m_barSubItem_ShowViewsColumn);
                        // count tracks how many items are in the menu. The helpers use it as the
                        // position for inserting their own items.
                        count++;
                    }

                    // Both copy submenus are added for any column whose field name parses as a
                    // risk type.
                    rightClickMenu.AddItem(m_barSubItem_CopyRiskColumnToViews);
                    count++;
                    rightClickMenu.AddItem(m_barSubItem_CopyRiskColumnAndCorrelationsToViews);
                    // Worked count: a views column with the Show Views submenu reaches 3 here and
                    // 5 after hide and rename, so paste is inserted at 5. A non-views column stays
                    // at 3, and copy is inserted there.
                    count++;

                    // The rename and hide entries, and possibly paste, appear only for views
                    // columns. Other columns get copy only.
                    if (BelteTro.Utility.IsRiskTypeViews(riskType, true))
                    {
                        //Set top label text for our new popup menu item for renaming custom columns
                        m_barEditItem_RenameViewsColumn.EditValueChanged -= OnRenameViewsColumnBarEditItemEditValueChanged;
                        // The rename handler was detached just above, so this assignment does not
                        // send the current name to the controller as a new label. The handler is
                        // reattached once the tag is set.
                        m_barEditItem_RenameViewsColumn.EditValue = preTaxRiskText;
                        // The tag holds the pre-tax type, so hide and rename always act on the
                        // pre-tax views column.
                        m_barEditItem_RenameViewsColumn.Tag = BelteTro.Utility.GetPreTaxRiskType(riskType);
                        m_barEditItem_RenameViewsColumn.EditValueChanged += OnRenameViewsColumnBarEditItemEditValueChanged;
                        // Measures the current name in the edit item's font, using a Graphics from
                        // this control.
                        SizeF size = CreateGraphics().MeasureString(preTaxRiskText, m_barEditItem_RenameViewsColumn.Appearance.Font);
                        // The edit box is made as wide as the current name, plus 5 px of slack.
                        m_barEditItem_RenameViewsColumn.Width = (int)(size.Width + 5);

                        //Set naming and tag for our new popup menu item for hiding custom columns
                        m_barButtonItem_HideViewsColumn.Caption = String.Format("Hide {0}", preTaxRiskText);
                        m_barButtonItem_HideViewsColumn.Tag = BelteTro.Utility.GetPreTaxRiskType(riskType);

                        //Add our new popup menu items to the list
                        rightClickMenu.AddItem(m_barButtonItem_HideViewsColumn);
                        // The hide and rename items are the shared fields whose captions and tags
                        // were set just above.
                        count++;
                        rightClickMenu.AddItem(m_barEditItem_RenameViewsColumn);
                        count++;

                        // Paste is offered only when IsRiskTypeViews returns true with false as
                        // its second argument, a narrower test than the one with true above.
                        if (BelteTro.Utility.IsRiskTypeViews(riskType, false))
                        {
                            //Add menu item to allow pasting of risk data into a custom columns
                            m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, rightClickMenu, count, view, "Paste " + preTaxRiskText);
                        }
                    }
                    else
                    {
                        //Add menu item to allow copying and saving of data column
                        m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, rightClickMenu, count, view);
                    }
                }
                // e.Point is in grid client coordinates and is converted to screen coordinates so
                // the menu opens at the cursor. A column that did not parse gets an empty menu
                // here.
                rightClickMenu.ShowPopup(view.GridControl.PointToScreen(e.Point));
            }
        }

        /// <summary>
        /// Show All and Hide All carry no tag. The controller acts on every views column at once.
        /// </summary>
        private void OnHideAllViewsItemClick(object sender, ItemClickEventArgs e)
        {
            m_ViewController.HideAllRiskViews();
        }

        private void OnShowAllViewsItemClick(object sender, ItemClickEventArgs e)
        {
            m_ViewController.ShowAllRiskViews();
        }

        private void OnShowViewsColumnCheckClick(object sender, ItemClickEventArgs e)
        {
            // DevExpress raises ItemClick with the BarManager as sender. The clicked item is
            // therefore read from PressedLink, not from sender.
            BarCheckItem tempBarItem = sender as BarManager != null ? (sender as BarManager).PressedLink.Item as BarCheckItem : null;

            // Reads back the single risk type stored as the Tag when this check item was built.
            TAssetRiskEstimates viewToToggle = (TAssetRiskEstimates)tempBarItem.Tag;
            // Checked is read after the click, so it holds the visibility the user just chose.
            m_ViewController.SetRiskViewsVisibility(viewToToggle, tempBarItem.Checked);
        }

        /// <summary>
        /// Handles items from the risk-and-correlations copy submenu. The item is read from
        /// PressedLink, as in the visibility handler.
        /// </summary>
        private void OnCopyRiskColumnAndCorrelationsButtonClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItem tempBarItem = sender as BarManager != null ? (sender as BarManager).PressedLink.Item as BarButtonItem : null;
            // Index 0 is the column that was right-clicked. Index 1 is the view type picked from
            // the submenu.
            TAssetRiskEstimates originalType = ((TAssetRiskEstimates[])tempBarItem.Tag)[0];
            TAssetRiskEstimates destType = ((TAssetRiskEstimates[])tempBarItem.Tag)[1];

            // The risk column is copied first, and then the correlation table for the same source
            // and destination.
            m_ViewController.CopyRiskColumnToViews(originalType, destType);
            m_ViewController.CopyCorrelationsTable(originalType, destType);
        }

        /// <summary>
        /// Handles items from the risk-only copy submenu. It is the same as the handler above minus
        /// the correlation copy.
        /// </summary>
        private void OnCopyRiskColumnToViewsButtonClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItem tempBarItem = sender as BarManager != null ? (sender as BarManager).PressedLink.Item as BarButtonItem : null;
            TAssetRiskEstimates originalType = ((TAssetRiskEstimates[]) tempBarItem.Tag)[0];
            TAssetRiskEstimates destType = ((TAssetRiskEstimates[]) tempBarItem.Tag)[1];
            m_ViewController.CopyRiskColumnToViews(originalType, destType);
        }

        /// <summary>
        /// Paste is offered only when a views risk type is active and the column is not market cap.
        /// Every other case gets copy only.
        /// </summary>
        private void m_gridView_Correlation_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            //We don't want this showing, because we want to make it ourselves.
            e.Allow = false;

            // The correlation grid's menu is built fresh on each right click, as the expected-risk
            // grid's menu is.
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_gridView_Correlation_PopupMenuShowing(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            if (e.HitInfo.Column != null)
            {
                // The designer wires this handler to m_gridView_Correlation, so the sender is the
                // correlation view.
                GridView view = sender as GridView;
                PopupMenu rightClickMenu = new PopupMenu(m_barManager);

                // Same focus steps as the expected-risk menu, so the helper works on the clicked
                // column and a valid row.
                view.FocusedColumn = e.HitInfo.Column;
                if (e.HitInfo.InColumnPanel)
                {
                    view.FocusedRowHandle = 0;
                }

                //add columns to right click menu
                RiskDataSet.RiskTypesRow activeRow = (RiskDataSet.RiskTypesRow)(m_listBox_RiskTypes.SelectedItem as DataRowView).Row;
                // The paste decision depends on the list's active risk type, not on the clicked
                // column, apart from the market-cap check.
                TAssetRiskEstimates riskType;

                // The market-cap column is recognised by comparing its field name with the
                // kAssetMktCapType enum name.
                if (Enum.TryParse(activeRow.RiskType, out riskType) &&
                        BelteTro.Utility.IsRiskTypeViews(riskType, true) && e.HitInfo.Column.FieldName != TAssetAttributeType.kAssetMktCapType.ToString())
                {
                    // Position 0 because nothing has been added to this menu yet.
                    m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, rightClickMenu, 0, view, "Paste Correlations");
                }
                else
                {
                    m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, rightClickMenu, 0, view);
                }

                rightClickMenu.ShowPopup(view.GridControl.PointToScreen(e.Point));
            }
        }

        /// <summary>
        /// This handler expects a DevExpress ChartControl as sender. Nothing in this form attaches
        /// it; the Nevron chart uses m_ChartControl_MouseClick.
        /// </summary>
        private void DoOnChartMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                var chart = sender as ChartControl;

                var rightClickMenu = new PopupMenu(m_barManager);

                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, rightClickMenu, 0, chart);

                rightClickMenu.ShowPopup(chart.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Turbulence data is requested only when its tab comes into view, not while the form
        /// loads.
        /// </summary>
        private void m_panel_BottomContent_SelectedPanelChanged(object sender, PanelActionEventArgs e)
        {
            // The controller is assigned only after InitializeComponent returns, so a panel event
            // raised during designer setup would find it null. The check below covers that case.
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.m_panel_BottomContent_SelectedPanelChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            //If the panel that just came into view is the turbulence panel, and if we have a viewcontroller,
            if (e.Panel == m_panel_Turbulence && m_ViewController != null)
            {
                //get some graphs.
                m_ViewController.GetTurbulenceChartData(false);
            }
        }

        /// <summary>
        /// Sits on the Views parameter page. Resetting restores the active correlations through the
        /// controller.
        /// </summary>
        private void OnResetCorrelationButtonClick(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.OnResetCorrelationButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            m_ViewController.ResetActiveCorrelations();
        }

        /// <summary>
        /// Sits on the Views parameter page next to the reset button. Correcting the active
        /// correlations is done entirely in the controller.
        /// </summary>
        private void OnCorrectCorrelationButtonClick(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.OnCorrectCorrelationButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            m_ViewController.CorrectActiveCorrelations();
        }

        /// <summary>
        /// Wired in the designer to the shared hide item, which the expected-risk menu adds only
        /// for views columns.
        /// </summary>
        private void OnHideViewsColumnBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.OnHideViewsColumnBarButtonItemClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Hides the column whose pre-tax type was stored in the tag when the menu was built.
            m_ViewController.SetRiskViewsVisibility((TAssetRiskEstimates)m_barButtonItem_HideViewsColumn.Tag, false);
        }

        /// <summary>
        /// Runs on every change of the rename box while it is subscribed. The Tag is the pre-tax
        /// type stored when the menu was built.
        /// </summary>
        private void OnRenameViewsColumnBarEditItemEditValueChanged(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled) log.DebugFormat("Entering: FormRisk.OnRenameViewsColumnBarEditItemEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Surrounding spaces are stripped before the new name is stored.
            m_ViewController.SetRiskViewsCustomLabels((TAssetRiskEstimates)m_barEditItem_RenameViewsColumn.Tag, this.m_barEditItem_RenameViewsColumn.EditValue.ToString().Trim());
        }

        /// <summary>
        /// Right click only. It shows the helper's copy and save items, then the data-to-clipboard
        /// entry.
        /// </summary>
        private void m_ChartControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Left and middle clicks are ignored, so only a right click opens a menu.
            if (e.Button == MouseButtons.Right)
            {
                // The designer attaches this handler only to m_ChartControl, so the cast gives the
                // Nevron chart.
                var chart = sender as NChartControl;
                var rightClickMenu = new PopupMenu(m_barManager);

                // The helper's copy and save entries go in at position 0, ahead of the extract
                // entry.
                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, rightClickMenu, 0, chart);

                // The shared extract item is linked into each new menu rather than recreated.
                rightClickMenu.AddItem(m_barButtonItem_ExtractData);
                // This relies on the helper having added exactly two items. Index 2 is then the
                // extract entry, which starts its own group under a separator.
                rightClickMenu.ItemLinks[2].BeginGroup = true;

                // e.Location is in chart client coordinates, so it is converted to screen
                // coordinates to place the menu at the cursor.
                rightClickMenu.ShowPopup(chart.PointToScreen(e.Location));
            }
        }
        
        /// <summary>
        /// Clipboard export of the turbulence index data is done entirely by the controller.
        /// </summary>
        private void m_barButtonItem_ExtractData_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_ViewController.ExtractTurbulenceChartDataToClipboard();
        }

        #endregion Event Callbacks

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components, such as the bar manager, panel manager and error provider, are
            // owned by the container and disposed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not the container exists, so the UserControl's own
            // cleanup always happens.
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition = new DevExpress.XtraGrid.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRisk));
            this.m_listBox_RiskTypes = new DevExpress.XtraEditors.ListBoxControl();
            this.m_TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.m_TabExpectedRisk = new DevExpress.XtraTab.XtraTabPage();
            this.m_TabCorrelation = new DevExpress.XtraTab.XtraTabPage();
            this.m_TabQuietTurbulent = new DevExpress.XtraTab.XtraTabPage();
            this.m_grid_ExpectedRisk = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_ExpectedRisk = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_grid_AssetCorrelation = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_Correlation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_CorrelationTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_tabControl_Parameters = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_Exponential = new DevExpress.XtraTab.XtraTabPage();
            this.m_label_ExponentialHalfLife = new DevExpress.XtraEditors.LabelControl();
            this.m_label_ExponentialDecay = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_ExponentialDecay = new DevExpress.XtraEditors.SpinEdit();
            this.m_tabPage_Historical = new DevExpress.XtraTab.XtraTabPage();
            this.m_comboBox_RollingFrequency = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_barButtonItem_HideViewsColumn = new DevExpress.XtraBars.BarButtonItem();
            this.m_barEditItem_RenameViewsColumn = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_barSubItem_CopyRiskColumnToViews = new DevExpress.XtraBars.BarSubItem();
            this.m_barSubItem_CopyRiskColumnAndCorrelationsToViews = new DevExpress.XtraBars.BarSubItem();
            this.m_barSubItem_ShowViewsColumn = new DevExpress.XtraBars.BarSubItem();
            this.m_radioGroup_Historical = new DevExpress.XtraEditors.RadioGroup();
            this.m_tabPage_QuietRegime = new DevExpress.XtraTab.XtraTabPage();
            this.m_label_QuietThreshold = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_TurbulenceThresholdForQuiet = new DevExpress.XtraEditors.SpinEdit();
            this.m_tabPage_QuietTurbulentBlendRegime = new DevExpress.XtraTab.XtraTabPage();
            this.m_label_BlendThreshold = new DevExpress.XtraEditors.LabelControl();
            this.m_label_QuietTurbulentThreshold = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_QuietTurbulentBlendProbability = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend = new DevExpress.XtraEditors.SpinEdit();
            this.m_tabPage_SeriesThreshold = new DevExpress.XtraTab.XtraTabPage();
            this.m_comboBox_SeriesThresholdValueType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_spinEdit_SeriesThresholdValue = new DevExpress.XtraEditors.SpinEdit();
            this.m_comboBox_SeriesAsset = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_comboBox_SeriesThresholdOperator = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_tabPage_TurbulentRegime = new DevExpress.XtraTab.XtraTabPage();
            this.m_label_TurbulentThreshold = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_TurbulenceThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.m_tabPage_Views = new DevExpress.XtraTab.XtraTabPage();
            this.m_label_correctCorrelation = new DevExpress.XtraEditors.LabelControl();
            this.m_button_CorrectCorrelation = new DevExpress.XtraEditors.SimpleButton();
            this.m_label_InitViews = new DevExpress.XtraEditors.LabelControl();
            this.m_button_ResetCorrelation = new DevExpress.XtraEditors.SimpleButton();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TopContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_EstimationType = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_EstimationTypeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_EstimationParameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_EstimationParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_CorrelationFeedback = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_CorrelationFeedbackContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_label_CorrelationPSD = new DevExpress.XtraEditors.LabelControl();
            this.m_panel_BottomContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_ExpectedRisk = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ExpectedRiskContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Correlation = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_CorrelationContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Turbulence = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_TurbulenceContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_ChartControl = new Nevron.Chart.WinForm.NChartControl();
            this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_barButtonItem_ExtractData = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_RiskTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TabControl)).BeginInit();
            this.m_TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_ExpectedRisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ExpectedRisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AssetCorrelation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Correlation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_CorrelationTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_Parameters)).BeginInit();
            this.m_tabControl_Parameters.SuspendLayout();
            this.m_tabPage_Exponential.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_ExponentialDecay.Properties)).BeginInit();
            this.m_tabPage_Historical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_RollingFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radioGroup_Historical.Properties)).BeginInit();
            this.m_tabPage_QuietRegime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TurbulenceThresholdForQuiet.Properties)).BeginInit();
            this.m_tabPage_QuietTurbulentBlendRegime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_QuietTurbulentBlendProbability.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties)).BeginInit();
            this.m_tabPage_SeriesThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_SeriesThresholdValueType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SeriesThresholdValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_SeriesAsset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_SeriesThresholdOperator.Properties)).BeginInit();
            this.m_tabPage_TurbulentRegime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TurbulenceThreshold.Properties)).BeginInit();
            this.m_tabPage_Views.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).BeginInit();
            this.m_panel_TopContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_EstimationType)).BeginInit();
            this.m_panel_EstimationType.SuspendLayout();
            this.m_panel_EstimationTypeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_EstimationParameters)).BeginInit();
            this.m_panel_EstimationParameters.SuspendLayout();
            this.m_panel_EstimationParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_CorrelationFeedback)).BeginInit();
            this.m_panel_CorrelationFeedback.SuspendLayout();
            this.m_panel_CorrelationFeedbackContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).BeginInit();
            this.m_panel_BottomContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ExpectedRisk)).BeginInit();
            this.m_panel_ExpectedRisk.SuspendLayout();
            this.m_panel_ExpectedRiskContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Correlation)).BeginInit();
            this.m_panel_Correlation.SuspendLayout();
            this.m_panel_CorrelationContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Turbulence)).BeginInit();
            this.m_panel_Turbulence.SuspendLayout();
            this.m_panel_TurbulenceContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listBox_RiskTypes
            // 
            this.m_listBox_RiskTypes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_RiskTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_RiskTypes.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_RiskTypes.Name = "m_listBox_RiskTypes";
            this.m_listBox_RiskTypes.Size = new System.Drawing.Size(248, 176);
            this.m_listBox_RiskTypes.TabIndex = 0;
            this.m_listBox_RiskTypes.SelectedValueChanged += new System.EventHandler(this.m_listBox_RiskTypes_OnSelectedValueChanged);
            // 
            // m_TabControl
            // 
            this.m_TabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_TabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControl.Location = new System.Drawing.Point(0, 0);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.SelectedTabPage = this.m_TabExpectedRisk;
            this.m_TabControl.Size = new System.Drawing.Size(685, 247);
            this.m_TabControl.TabIndex = 2;
            this.m_TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_TabExpectedRisk,
            this.m_TabCorrelation,
            this.m_TabQuietTurbulent});
            // 
            // m_TabExpectedRisk
            // 
            this.m_TabExpectedRisk.Name = "m_TabExpectedRisk";
            this.m_TabExpectedRisk.Size = new System.Drawing.Size(677, 197);
            this.m_TabExpectedRisk.Text = "Expected Risk";
            // 
            // m_TabCorrelation
            // 
            this.m_TabCorrelation.Name = "m_TabCorrelation";
            this.m_TabCorrelation.Size = new System.Drawing.Size(677, 197);
            this.m_TabCorrelation.Text = "Correlation";
            // 
            // m_TabQuietTurbulent
            // 
            this.m_TabQuietTurbulent.Name = "m_TabQuietTurbulent";
            this.m_TabQuietTurbulent.PageVisible = false;
            this.m_TabQuietTurbulent.Size = new System.Drawing.Size(679, 221);
            this.m_TabQuietTurbulent.Text = "Turbulence";
            // 
            // m_grid_ExpectedRisk
            // 
            this.m_grid_ExpectedRisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_ExpectedRisk.Location = new System.Drawing.Point(0, 0);
            this.m_grid_ExpectedRisk.MainView = this.m_gridView_ExpectedRisk;
            this.m_grid_ExpectedRisk.Name = "m_grid_ExpectedRisk";
            this.m_grid_ExpectedRisk.Size = new System.Drawing.Size(683, 279);
            this.m_grid_ExpectedRisk.TabIndex = 0;
            this.m_grid_ExpectedRisk.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_ExpectedRisk});
            this.m_grid_ExpectedRisk.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_grid_ExpectedRisk_ProcessGridKey);
            // 
            // m_gridView_ExpectedRisk
            // 
            this.m_gridView_ExpectedRisk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_ExpectedRisk.GridControl = this.m_grid_ExpectedRisk;
            this.m_gridView_ExpectedRisk.Name = "m_gridView_ExpectedRisk";
            this.m_gridView_ExpectedRisk.OptionsCustomization.AllowFilter = false;
            this.m_gridView_ExpectedRisk.OptionsCustomization.AllowGroup = false;
            this.m_gridView_ExpectedRisk.OptionsMenu.EnableFooterMenu = false;
            this.m_gridView_ExpectedRisk.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gridView_ExpectedRisk.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.m_gridView_ExpectedRisk.OptionsView.ShowGroupPanel = false;
            this.m_gridView_ExpectedRisk.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_ExpectedRisk_PopupMenuShowing);
            this.m_gridView_ExpectedRisk.Click += new System.EventHandler(this.m_gridView_ExpectedRisk_Click);
            // 
            // m_grid_AssetCorrelation
            // 
            this.m_grid_AssetCorrelation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AssetCorrelation.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AssetCorrelation.MainView = this.m_gridView_Correlation;
            this.m_grid_AssetCorrelation.Name = "m_grid_AssetCorrelation";
            this.m_grid_AssetCorrelation.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_CorrelationTextEdit});
            this.m_grid_AssetCorrelation.Size = new System.Drawing.Size(683, 279);
            this.m_grid_AssetCorrelation.TabIndex = 0;
            this.m_grid_AssetCorrelation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Correlation});
            this.m_grid_AssetCorrelation.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_grid_AssetCorrelation_ProcessGridKey);
            // 
            // m_gridView_Correlation
            // 
            this.m_gridView_Correlation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            styleFormatCondition.Appearance.ForeColor = System.Drawing.Color.Silver;
            styleFormatCondition.Appearance.Options.HighPriority = true;
            styleFormatCondition.Appearance.Options.UseForeColor = true;
            styleFormatCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition.Value1 = 1D;
            this.m_gridView_Correlation.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition});
            this.m_gridView_Correlation.GridControl = this.m_grid_AssetCorrelation;
            this.m_gridView_Correlation.Name = "m_gridView_Correlation";
            this.m_gridView_Correlation.OptionsView.ColumnAutoWidth = false;
            this.m_gridView_Correlation.OptionsView.ShowGroupPanel = false;
            this.m_gridView_Correlation.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_Correlation_PopupMenuShowing);
            this.m_gridView_Correlation.ShowingEditor += ViewCorrelationsShowingEditor;
            // 
            // m_CorrelationTextEdit
            // 
            this.m_CorrelationTextEdit.Name = "m_CorrelationTextEdit";
            // 
            // m_tabControl_Parameters
            // 
            this.m_tabControl_Parameters.Appearance.BackColor = System.Drawing.Color.White;
            this.m_tabControl_Parameters.Appearance.Options.UseBackColor = true;
            this.m_tabControl_Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_Parameters.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_Parameters.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_Parameters.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_tabControl_Parameters.Name = "m_tabControl_Parameters";
            this.m_tabControl_Parameters.PaintStyleName = "PropertyView";
            this.m_tabControl_Parameters.SelectedTabPage = this.m_tabPage_Exponential;
            this.m_tabControl_Parameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.m_tabControl_Parameters.Size = new System.Drawing.Size(429, 142);
            this.m_tabControl_Parameters.TabIndex = 1;
            this.m_tabControl_Parameters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_Exponential,
            this.m_tabPage_Historical,
            this.m_tabPage_QuietRegime,
            this.m_tabPage_QuietTurbulentBlendRegime,
            this.m_tabPage_SeriesThreshold,
            this.m_tabPage_TurbulentRegime,
            this.m_tabPage_Views});
            // 
            // m_tabPage_Exponential
            // 
            this.m_tabPage_Exponential.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_Exponential.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_Exponential.Controls.Add(this.m_label_ExponentialHalfLife);
            this.m_tabPage_Exponential.Controls.Add(this.m_label_ExponentialDecay);
            this.m_tabPage_Exponential.Controls.Add(this.m_spinEdit_ExponentialDecay);
            this.m_tabPage_Exponential.Name = "m_tabPage_Exponential";
            this.m_tabPage_Exponential.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPage_Exponential.Size = new System.Drawing.Size(429, 122);
            this.m_tabPage_Exponential.Text = "Exponential";
            // 
            // m_label_ExponentialHalfLife
            // 
            this.m_label_ExponentialHalfLife.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.m_label_ExponentialHalfLife.Location = new System.Drawing.Point(69, 41);
            this.m_label_ExponentialHalfLife.Name = "m_label_ExponentialHalfLife";
            this.m_label_ExponentialHalfLife.Size = new System.Drawing.Size(124, 13);
            this.m_label_ExponentialHalfLife.TabIndex = 5;
            this.m_label_ExponentialHalfLife.Text = "(Half-life is 13.51 months)";
            // 
            // m_label_ExponentialDecay
            // 
            this.m_label_ExponentialDecay.Location = new System.Drawing.Point(20, 20);
            this.m_label_ExponentialDecay.Name = "m_label_ExponentialDecay";
            this.m_label_ExponentialDecay.Size = new System.Drawing.Size(127, 13);
            this.m_label_ExponentialDecay.TabIndex = 4;
            this.m_label_ExponentialDecay.Text = "Exponential Decay Factor:";
            // 
            // m_spinEdit_ExponentialDecay
            // 
            this.m_spinEdit_ExponentialDecay.EditValue = new decimal(new int[] {
            95,
            0,
            0,
            131072});
            this.m_spinEdit_ExponentialDecay.Location = new System.Drawing.Point(152, 17);
            this.m_spinEdit_ExponentialDecay.Name = "m_spinEdit_ExponentialDecay";
            this.m_spinEdit_ExponentialDecay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_ExponentialDecay.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_ExponentialDecay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_ExponentialDecay.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_ExponentialDecay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_ExponentialDecay.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_ExponentialDecay.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_ExponentialDecay.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_ExponentialDecay.TabIndex = 3;
            this.m_spinEdit_ExponentialDecay.EditValueChanged += new System.EventHandler(this.m_spinEdit_ExponentialDecay_OnEditValueChanged);
            // 
            // m_tabPage_Historical
            // 
            this.m_tabPage_Historical.Controls.Add(this.m_comboBox_RollingFrequency);
            this.m_tabPage_Historical.Controls.Add(this.m_radioGroup_Historical);
            this.m_tabPage_Historical.Name = "m_tabPage_Historical";
            this.m_tabPage_Historical.Size = new System.Drawing.Size(429, 122);
            this.m_tabPage_Historical.Text = "Historical";
            // 
            // m_comboBox_RollingFrequency
            // 
            this.m_comboBox_RollingFrequency.Location = new System.Drawing.Point(126, 77);
            this.m_comboBox_RollingFrequency.MenuManager = this.m_barManager;
            this.m_comboBox_RollingFrequency.Name = "m_comboBox_RollingFrequency";
            this.m_comboBox_RollingFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_RollingFrequency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboBox_RollingFrequency.Size = new System.Drawing.Size(100, 20);
            this.m_comboBox_RollingFrequency.TabIndex = 1;
            this.m_comboBox_RollingFrequency.SelectedValueChanged += m_comboBox_RollingFrequency_SelectedValueChanged;
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_barButtonItem_HideViewsColumn,
            this.m_barEditItem_RenameViewsColumn,
            this.m_barSubItem_CopyRiskColumnToViews,
            this.m_barSubItem_CopyRiskColumnAndCorrelationsToViews,
            this.m_barSubItem_ShowViewsColumn,
            this.m_barButtonItem_ExtractData});
            this.m_barManager.MaxItemId = 12;
            this.m_barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(691, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 532);
            this.barDockControlBottom.Size = new System.Drawing.Size(691, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 532);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(691, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 532);
            // 
            // m_barButtonItem_HideViewsColumn
            // 
            this.m_barButtonItem_HideViewsColumn.Caption = "Hide Views Column";
            this.m_barButtonItem_HideViewsColumn.Id = 5;
            this.m_barButtonItem_HideViewsColumn.Name = "m_barButtonItem_HideViewsColumn";
            this.m_barButtonItem_HideViewsColumn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHideViewsColumnBarButtonItemClick);
            // 
            // m_barEditItem_RenameViewsColumn
            // 
            this.m_barEditItem_RenameViewsColumn.Caption = "Rename";
            this.m_barEditItem_RenameViewsColumn.Edit = this.repositoryItemTextEdit1;
            this.m_barEditItem_RenameViewsColumn.Id = 6;
            this.m_barEditItem_RenameViewsColumn.Name = "m_barEditItem_RenameViewsColumn";
            this.m_barEditItem_RenameViewsColumn.EditValueChanged += new System.EventHandler(this.OnRenameViewsColumnBarEditItemEditValueChanged);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // m_barSubItem_CopyRiskColumnToViews
            // 
            this.m_barSubItem_CopyRiskColumnToViews.Caption = "Copy To";
            this.m_barSubItem_CopyRiskColumnToViews.Id = 8;
            this.m_barSubItem_CopyRiskColumnToViews.Name = "m_barSubItem_CopyRiskColumnToViews";
            // 
            // m_barSubItem_CopyRiskColumnAndCorrelationsToViews
            // 
            this.m_barSubItem_CopyRiskColumnAndCorrelationsToViews.Caption = "Copy Risk And Correlations To";
            this.m_barSubItem_CopyRiskColumnAndCorrelationsToViews.Id = 9;
            this.m_barSubItem_CopyRiskColumnAndCorrelationsToViews.Name = "m_barSubItem_CopyRiskColumnAndCorrelationsToViews";
            // 
            // m_barSubItem_ShowViewsColumn
            // 
            this.m_barSubItem_ShowViewsColumn.Caption = "Show Views Column";
            this.m_barSubItem_ShowViewsColumn.Id = 10;
            this.m_barSubItem_ShowViewsColumn.Name = "m_barSubItem_ShowViewsColumn";
            // 
            // m_radioGroup_Historical
            // 
            this.m_radioGroup_Historical.Location = new System.Drawing.Point(20, 20);
            this.m_radioGroup_Historical.Name = "m_radioGroup_Historical";
            this.m_radioGroup_Historical.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_radioGroup_Historical.Properties.Appearance.Options.UseBackColor = true;
            this.m_radioGroup_Historical.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radioGroup_Historical.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Use longest common period"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Use Maximum Likelihood Estimators (MLE)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Low-Frequency")});
            this.m_radioGroup_Historical.Size = new System.Drawing.Size(347, 85);
            this.m_radioGroup_Historical.TabIndex = 0;
            this.m_radioGroup_Historical.SelectedIndexChanged += new System.EventHandler(this.m_radioGroup_Historical_OnSelectedIndexChanged);
            // 
            // m_tabPage_QuietRegime
            // 
            this.m_tabPage_QuietRegime.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_QuietRegime.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_QuietRegime.Controls.Add(this.m_label_QuietThreshold);
            this.m_tabPage_QuietRegime.Controls.Add(this.m_spinEdit_TurbulenceThresholdForQuiet);
            this.m_tabPage_QuietRegime.Name = "m_tabPage_QuietRegime";
            this.m_tabPage_QuietRegime.Size = new System.Drawing.Size(431, 146);
            this.m_tabPage_QuietRegime.Text = "Quiet Regime";
            // 
            // m_label_QuietThreshold
            // 
            this.m_label_QuietThreshold.Location = new System.Drawing.Point(20, 20);
            this.m_label_QuietThreshold.Name = "m_label_QuietThreshold";
            this.m_label_QuietThreshold.Size = new System.Drawing.Size(100, 13);
            this.m_label_QuietThreshold.TabIndex = 1;
            this.m_label_QuietThreshold.Text = "Turbulent Threshold:";
            // 
            // m_spinEdit_TurbulenceThresholdForQuiet
            // 
            this.m_spinEdit_TurbulenceThresholdForQuiet.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            this.m_spinEdit_TurbulenceThresholdForQuiet.Location = new System.Drawing.Point(125, 17);
            this.m_spinEdit_TurbulenceThresholdForQuiet.Name = "m_spinEdit_TurbulenceThresholdForQuiet";
            this.m_spinEdit_TurbulenceThresholdForQuiet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_TurbulenceThresholdForQuiet.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_TurbulenceThresholdForQuiet.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_TurbulenceThresholdForQuiet.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_TurbulenceThresholdForQuiet.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_TurbulenceThresholdForQuiet.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_TurbulenceThresholdForQuiet.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_TurbulenceThresholdForQuiet.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_TurbulenceThresholdForQuiet.TabIndex = 0;
            this.m_spinEdit_TurbulenceThresholdForQuiet.EditValueChanged += new System.EventHandler(this.m_spinEdit_TurbulentThresholdForQuiet_OnEditValueChanged);
            // 
            // m_tabPage_QuietTurbulentBlendRegime
            // 
            this.m_tabPage_QuietTurbulentBlendRegime.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_QuietTurbulentBlendRegime.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_QuietTurbulentBlendRegime.Controls.Add(this.m_label_BlendThreshold);
            this.m_tabPage_QuietTurbulentBlendRegime.Controls.Add(this.m_label_QuietTurbulentThreshold);
            this.m_tabPage_QuietTurbulentBlendRegime.Controls.Add(this.m_spinEdit_QuietTurbulentBlendProbability);
            this.m_tabPage_QuietTurbulentBlendRegime.Controls.Add(this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend);
            this.m_tabPage_QuietTurbulentBlendRegime.Name = "m_tabPage_QuietTurbulentBlendRegime";
            this.m_tabPage_QuietTurbulentBlendRegime.Size = new System.Drawing.Size(431, 146);
            this.m_tabPage_QuietTurbulentBlendRegime.Text = "Quiet-Turbulent Blend";
            // 
            // m_label_BlendThreshold
            // 
            this.m_label_BlendThreshold.Location = new System.Drawing.Point(20, 45);
            this.m_label_BlendThreshold.Name = "m_label_BlendThreshold";
            this.m_label_BlendThreshold.Size = new System.Drawing.Size(83, 13);
            this.m_label_BlendThreshold.TabIndex = 5;
            this.m_label_BlendThreshold.Text = "Blend Probability:";
            // 
            // m_label_QuietTurbulentThreshold
            // 
            this.m_label_QuietTurbulentThreshold.Location = new System.Drawing.Point(20, 20);
            this.m_label_QuietTurbulentThreshold.Name = "m_label_QuietTurbulentThreshold";
            this.m_label_QuietTurbulentThreshold.Size = new System.Drawing.Size(100, 13);
            this.m_label_QuietTurbulentThreshold.TabIndex = 3;
            this.m_label_QuietTurbulentThreshold.Text = "Turbulent Threshold:";
            // 
            // m_spinEdit_QuietTurbulentBlendProbability
            // 
            this.m_spinEdit_QuietTurbulentBlendProbability.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this.m_spinEdit_QuietTurbulentBlendProbability.Location = new System.Drawing.Point(125, 42);
            this.m_spinEdit_QuietTurbulentBlendProbability.Name = "m_spinEdit_QuietTurbulentBlendProbability";
            this.m_spinEdit_QuietTurbulentBlendProbability.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_QuietTurbulentBlendProbability.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_QuietTurbulentBlendProbability.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_QuietTurbulentBlendProbability.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_QuietTurbulentBlendProbability.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_QuietTurbulentBlendProbability.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_QuietTurbulentBlendProbability.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_QuietTurbulentBlendProbability.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_QuietTurbulentBlendProbability.TabIndex = 4;
            this.m_spinEdit_QuietTurbulentBlendProbability.EditValueChanged += new System.EventHandler(this.m_spinEdit_QuietTurbulentBlendProbability_OnEditValueChanged);
            // 
            // m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend
            // 
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Location = new System.Drawing.Point(125, 17);
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Name = "m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend";
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.TabIndex = 2;
            this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.EditValueChanged += new System.EventHandler(this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend_OnEditValueChanged);
            // 
            // m_tabPage_SeriesThreshold
            // 
            this.m_tabPage_SeriesThreshold.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_SeriesThreshold.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_SeriesThreshold.Controls.Add(this.m_comboBox_SeriesThresholdValueType);
            this.m_tabPage_SeriesThreshold.Controls.Add(this.m_spinEdit_SeriesThresholdValue);
            this.m_tabPage_SeriesThreshold.Controls.Add(this.m_comboBox_SeriesAsset);
            this.m_tabPage_SeriesThreshold.Controls.Add(this.m_comboBox_SeriesThresholdOperator);
            this.m_tabPage_SeriesThreshold.Name = "m_tabPage_SeriesThreshold";
            this.m_tabPage_SeriesThreshold.Size = new System.Drawing.Size(431, 146);
            this.m_tabPage_SeriesThreshold.Text = "Series Filter";
            // 
            // m_comboBox_SeriesThresholdValueType
            // 
            this.m_comboBox_SeriesThresholdValueType.EditValue = "Percent Returns";
            this.m_comboBox_SeriesThresholdValueType.Location = new System.Drawing.Point(285, 20);
            this.m_comboBox_SeriesThresholdValueType.Name = "m_comboBox_SeriesThresholdValueType";
            this.m_comboBox_SeriesThresholdValueType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_SeriesThresholdValueType.Properties.Items.AddRange(new object[] {
            "Percent Returns",
            "Standard Deviation"});
            this.m_comboBox_SeriesThresholdValueType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboBox_SeriesThresholdValueType.Size = new System.Drawing.Size(130, 20);
            this.m_comboBox_SeriesThresholdValueType.TabIndex = 3;
            this.m_comboBox_SeriesThresholdValueType.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_SeriesThresholdValueType_OnSelectedIndexChanged);
            // 
            // m_spinEdit_SeriesThresholdValue
            // 
            this.m_spinEdit_SeriesThresholdValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_SeriesThresholdValue.Location = new System.Drawing.Point(200, 20);
            this.m_spinEdit_SeriesThresholdValue.Name = "m_spinEdit_SeriesThresholdValue";
            this.m_spinEdit_SeriesThresholdValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_SeriesThresholdValue.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_SeriesThresholdValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_SeriesThresholdValue.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_SeriesThresholdValue.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_SeriesThresholdValue.TabIndex = 2;
            this.m_spinEdit_SeriesThresholdValue.ValueChanged += new System.EventHandler(this.m_spinEdit_SeriesThresholdValue_OnValueChanged);
            // 
            // m_comboBox_SeriesAsset
            // 
            this.m_comboBox_SeriesAsset.EditValue = "";
            this.m_comboBox_SeriesAsset.Location = new System.Drawing.Point(20, 20);
            this.m_comboBox_SeriesAsset.Name = "m_comboBox_SeriesAsset";
            this.m_comboBox_SeriesAsset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_SeriesAsset.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboBox_SeriesAsset.Size = new System.Drawing.Size(130, 20);
            this.m_comboBox_SeriesAsset.TabIndex = 0;
            this.m_comboBox_SeriesAsset.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_SeriesAsset_OnSelectedIndexChanged);
            // 
            // m_comboBox_SeriesThresholdOperator
            // 
            this.m_comboBox_SeriesThresholdOperator.EditValue = "<=";
            this.m_comboBox_SeriesThresholdOperator.Location = new System.Drawing.Point(155, 20);
            this.m_comboBox_SeriesThresholdOperator.Name = "m_comboBox_SeriesThresholdOperator";
            this.m_comboBox_SeriesThresholdOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_SeriesThresholdOperator.Properties.Items.AddRange(new object[] {
            "<=",
            ">="});
            this.m_comboBox_SeriesThresholdOperator.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboBox_SeriesThresholdOperator.Size = new System.Drawing.Size(40, 20);
            this.m_comboBox_SeriesThresholdOperator.TabIndex = 1;
            this.m_comboBox_SeriesThresholdOperator.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_SeriesThresholdOperator_OnSelectedIndexChanged);
            // 
            // m_tabPage_TurbulentRegime
            // 
            this.m_tabPage_TurbulentRegime.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_TurbulentRegime.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_TurbulentRegime.Controls.Add(this.m_label_TurbulentThreshold);
            this.m_tabPage_TurbulentRegime.Controls.Add(this.m_spinEdit_TurbulenceThreshold);
            this.m_tabPage_TurbulentRegime.Name = "m_tabPage_TurbulentRegime";
            this.m_tabPage_TurbulentRegime.Size = new System.Drawing.Size(431, 146);
            this.m_tabPage_TurbulentRegime.Text = "Turbulent Regime";
            // 
            // m_label_TurbulentThreshold
            // 
            this.m_label_TurbulentThreshold.Location = new System.Drawing.Point(20, 20);
            this.m_label_TurbulentThreshold.Name = "m_label_TurbulentThreshold";
            this.m_label_TurbulentThreshold.Size = new System.Drawing.Size(100, 13);
            this.m_label_TurbulentThreshold.TabIndex = 5;
            this.m_label_TurbulentThreshold.Text = "Turbulent Threshold:";
            // 
            // m_spinEdit_TurbulenceThreshold
            // 
            this.m_spinEdit_TurbulenceThreshold.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            this.m_spinEdit_TurbulenceThreshold.Location = new System.Drawing.Point(125, 17);
            this.m_spinEdit_TurbulenceThreshold.Name = "m_spinEdit_TurbulenceThreshold";
            this.m_spinEdit_TurbulenceThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_TurbulenceThreshold.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_TurbulenceThreshold.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_TurbulenceThreshold.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_TurbulenceThreshold.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_TurbulenceThreshold.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_TurbulenceThreshold.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_TurbulenceThreshold.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_TurbulenceThreshold.TabIndex = 4;
            this.m_spinEdit_TurbulenceThreshold.EditValueChanged += new System.EventHandler(this.m_spinEdit_TurbulentThreshold_OnEditValueChanged);
            // 
            // m_tabPage_Views
            // 
            this.m_tabPage_Views.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_Views.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_Views.Controls.Add(this.m_label_correctCorrelation);
            this.m_tabPage_Views.Controls.Add(this.m_button_CorrectCorrelation);
            this.m_tabPage_Views.Controls.Add(this.m_label_InitViews);
            this.m_tabPage_Views.Controls.Add(this.m_button_ResetCorrelation);
            this.m_tabPage_Views.Name = "m_tabPage_Views";
            this.m_tabPage_Views.Size = new System.Drawing.Size(431, 146);
            this.m_tabPage_Views.Text = "Views";
            // 
            // m_label_correctCorrelation
            // 
            this.m_label_correctCorrelation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_label_correctCorrelation.Location = new System.Drawing.Point(20, 69);
            this.m_label_correctCorrelation.Name = "m_label_correctCorrelation";
            this.m_label_correctCorrelation.Size = new System.Drawing.Size(285, 26);
            this.m_label_correctCorrelation.TabIndex = 3;
            this.m_label_correctCorrelation.Text = "Correct a non positive semi-definite correlation matrix to the nearest positive se" +
    "mi-definite matrix.";
            // 
            // m_button_CorrectCorrelation
            // 
            this.m_button_CorrectCorrelation.AllowFocus = false;
            this.m_button_CorrectCorrelation.Location = new System.Drawing.Point(20, 98);
            this.m_button_CorrectCorrelation.Name = "m_button_CorrectCorrelation";
            this.m_button_CorrectCorrelation.Size = new System.Drawing.Size(110, 23);
            this.m_button_CorrectCorrelation.TabIndex = 2;
            this.m_button_CorrectCorrelation.Text = "Correct Correlation";
            this.m_button_CorrectCorrelation.Click += new System.EventHandler(this.OnCorrectCorrelationButtonClick);
            // 
            // m_label_InitViews
            // 
            this.m_label_InitViews.Location = new System.Drawing.Point(20, 20);
            this.m_label_InitViews.Name = "m_label_InitViews";
            this.m_label_InitViews.Size = new System.Drawing.Size(285, 13);
            this.m_label_InitViews.TabIndex = 1;
            this.m_label_InitViews.Text = "Initialize or reset correlation views with historical estimates.";
            // 
            // m_button_ResetCorrelation
            // 
            this.m_button_ResetCorrelation.AllowFocus = false;
            this.m_button_ResetCorrelation.Location = new System.Drawing.Point(20, 36);
            this.m_button_ResetCorrelation.Name = "m_button_ResetCorrelation";
            this.m_button_ResetCorrelation.Size = new System.Drawing.Size(110, 23);
            this.m_button_ResetCorrelation.TabIndex = 0;
            this.m_button_ResetCorrelation.Text = "Reset Correlation";
            this.m_button_ResetCorrelation.Click += new System.EventHandler(this.OnResetCorrelationButtonClick);
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.AllowPanelResize = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.None;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.VS2005;
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.m_panel_Main.Id = new System.Guid("73de8908-2001-419d-9972-ee61bae0b441");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_TopContent.Id = new System.Guid("f8c0b94d-480f-4987-aa15-79d9b814eede");
            this.m_panel_TopContent.StaticGroup = true;
            this.m_panel_EstimationType.Id = new System.Guid("036fc968-ceb9-465e-8b34-721fc90a3fdb");
            this.m_panel_TopContent.Panels.Add(this.m_panel_EstimationType);
            this.m_panel_Parameters.Id = new System.Guid("1e0bde37-5974-4369-a6a8-3b0ffec59931");
            this.m_panel_Parameters.StaticGroup = true;
            this.m_panel_EstimationParameters.Id = new System.Guid("af6f5027-98a9-4984-b005-e053e6512666");
            this.m_panel_Parameters.Panels.Add(this.m_panel_EstimationParameters);
            this.m_panel_CorrelationFeedback.Id = new System.Guid("635f73ff-de72-42d6-a868-6b13e9361f45");
            this.m_panel_Parameters.Panels.Add(this.m_panel_CorrelationFeedback);
            this.m_panel_TopContent.Panels.Add(this.m_panel_Parameters);
            this.m_panel_Main.Panels.Add(this.m_panel_TopContent);
            this.m_panel_BottomContent.Id = new System.Guid("6d2b1ebb-3bbe-4528-b50b-13bd9293d179");
            this.m_panel_BottomContent.StaticGroup = true;
            this.m_panel_ExpectedRisk.Id = new System.Guid("291a22e6-238c-4eb5-a440-ec9241d5049d");
            this.m_panel_BottomContent.Panels.Add(this.m_panel_ExpectedRisk);
            this.m_panel_Correlation.Id = new System.Guid("455700ca-82ea-4948-be38-c6727666c121");
            this.m_panel_BottomContent.Panels.Add(this.m_panel_Correlation);
            this.m_panel_Turbulence.Id = new System.Guid("a1595b38-7f1a-4a2e-928b-5b78dc5e7e09");
            this.m_panel_BottomContent.Panels.Add(this.m_panel_Turbulence);
            this.m_panel_Main.Panels.Add(this.m_panel_BottomContent);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("73de8908-2001-419d-9972-ee61bae0b441"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(685, 526), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("f8c0b94d-480f-4987-aa15-79d9b814eede"), new System.Guid("73de8908-2001-419d-9972-ee61bae0b441"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 200, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("036fc968-ceb9-465e-8b34-721fc90a3fdb"), new System.Guid("f8c0b94d-480f-4987-aa15-79d9b814eede"), 132, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("1e0bde37-5974-4369-a6a8-3b0ffec59931"), new System.Guid("f8c0b94d-480f-4987-aa15-79d9b814eede"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 227, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("af6f5027-98a9-4984-b005-e053e6512666"), new System.Guid("1e0bde37-5974-4369-a6a8-3b0ffec59931"), 166, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("635f73ff-de72-42d6-a868-6b13e9361f45"), new System.Guid("1e0bde37-5974-4369-a6a8-3b0ffec59931"), 30, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("6d2b1ebb-3bbe-4528-b50b-13bd9293d179"), new System.Guid("73de8908-2001-419d-9972-ee61bae0b441"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 322, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("291a22e6-238c-4eb5-a440-ec9241d5049d"), new System.Guid("6d2b1ebb-3bbe-4528-b50b-13bd9293d179"), -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("455700ca-82ea-4948-be38-c6727666c121"), new System.Guid("6d2b1ebb-3bbe-4528-b50b-13bd9293d179"), -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("a1595b38-7f1a-4a2e-928b-5b78dc5e7e09"), new System.Guid("6d2b1ebb-3bbe-4528-b50b-13bd9293d179"), -1, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("73de8908-2001-419d-9972-ee61bae0b441"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("f8c0b94d-480f-4987-aa15-79d9b814eede"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("036fc968-ceb9-465e-8b34-721fc90a3fdb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("59752d3c-fd85-4e75-b545-997341b35ed6"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("6d2b1ebb-3bbe-4528-b50b-13bd9293d179"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("291a22e6-238c-4eb5-a440-ec9241d5049d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("455700ca-82ea-4948-be38-c6727666c121"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("a1595b38-7f1a-4a2e-928b-5b78dc5e7e09"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("1e0bde37-5974-4369-a6a8-3b0ffec59931"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("af6f5027-98a9-4984-b005-e053e6512666"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("635f73ff-de72-42d6-a868-6b13e9361f45"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(685, 526);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_TopContent
            // 
            this.m_panel_TopContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_TopContent.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopContent.MaximumSize = new System.Drawing.Size(0, 200);
            this.m_panel_TopContent.MinimumSize = new System.Drawing.Size(-1, 200);
            this.m_panel_TopContent.Name = "m_panel_TopContent";
            this.m_panel_TopContent.Size = new System.Drawing.Size(685, 200);
            this.m_panel_TopContent.TabIndex = 4;
            // 
            // m_panel_EstimationType
            // 
            this.m_panel_EstimationType.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_EstimationType.InnerContainer = this.m_panel_EstimationTypeContainer;
            this.m_panel_EstimationType.Location = new System.Drawing.Point(0, 0);
            this.m_panel_EstimationType.Name = "m_panel_EstimationType";
            this.m_panel_EstimationType.Size = new System.Drawing.Size(250, 200);
            this.m_panel_EstimationType.TabIndex = 4;
            this.m_panel_EstimationType.Text = "Estimation Type";
            // 
            // m_panel_EstimationTypeContainer
            // 
            this.m_panel_EstimationTypeContainer.Controls.Add(this.m_listBox_RiskTypes);
            this.m_panel_EstimationTypeContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_EstimationTypeContainer.Name = "m_panel_EstimationTypeContainer";
            this.m_panel_EstimationTypeContainer.Size = new System.Drawing.Size(248, 176);
            this.m_panel_EstimationTypeContainer.TabIndex = 0;
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.Location = new System.Drawing.Point(254, 0);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Size = new System.Drawing.Size(431, 200);
            this.m_panel_Parameters.TabIndex = 4;
            // 
            // m_panel_EstimationParameters
            // 
            this.m_panel_EstimationParameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_EstimationParameters.InnerContainer = this.m_panel_EstimationParametersContainer;
            this.m_panel_EstimationParameters.Location = new System.Drawing.Point(0, 0);
            this.m_panel_EstimationParameters.Name = "m_panel_EstimationParameters";
            this.m_panel_EstimationParameters.Size = new System.Drawing.Size(431, 166);
            this.m_panel_EstimationParameters.TabIndex = 4;
            this.m_panel_EstimationParameters.Text = "Risk Parameters";
            // 
            // m_panel_EstimationParametersContainer
            // 
            this.m_panel_EstimationParametersContainer.Controls.Add(this.m_tabControl_Parameters);
            this.m_panel_EstimationParametersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_EstimationParametersContainer.Name = "m_panel_EstimationParametersContainer";
            this.m_panel_EstimationParametersContainer.Size = new System.Drawing.Size(429, 142);
            this.m_panel_EstimationParametersContainer.TabIndex = 0;
            // 
            // m_panel_CorrelationFeedback
            // 
            this.m_panel_CorrelationFeedback.InnerContainer = this.m_panel_CorrelationFeedbackContainer;
            this.m_panel_CorrelationFeedback.Location = new System.Drawing.Point(0, 170);
            this.m_panel_CorrelationFeedback.MaximumSize = new System.Drawing.Size(-1, 30);
            this.m_panel_CorrelationFeedback.MinimumSize = new System.Drawing.Size(-1, 30);
            this.m_panel_CorrelationFeedback.Name = "m_panel_CorrelationFeedback";
            this.m_panel_CorrelationFeedback.Size = new System.Drawing.Size(431, 30);
            this.m_panel_CorrelationFeedback.TabIndex = 4;
            // 
            // m_panel_CorrelationFeedbackContainer
            // 
            this.m_panel_CorrelationFeedbackContainer.Controls.Add(this.m_label_CorrelationPSD);
            this.m_panel_CorrelationFeedbackContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_CorrelationFeedbackContainer.Name = "m_panel_CorrelationFeedbackContainer";
            this.m_panel_CorrelationFeedbackContainer.Size = new System.Drawing.Size(429, 28);
            this.m_panel_CorrelationFeedbackContainer.TabIndex = 0;
            // 
            // m_label_CorrelationPSD
            // 
            this.m_label_CorrelationPSD.Location = new System.Drawing.Point(20, 7);
            this.m_label_CorrelationPSD.Name = "m_label_CorrelationPSD";
            this.m_label_CorrelationPSD.Size = new System.Drawing.Size(129, 13);
            this.m_label_CorrelationPSD.TabIndex = 0;
            this.m_label_CorrelationPSD.Text = "No valid correlation matrix.";
            // 
            // m_panel_BottomContent
            // 
            this.m_panel_BottomContent.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_BottomContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.m_panel_BottomContent.Location = new System.Drawing.Point(0, 204);
            this.m_panel_BottomContent.Name = "m_panel_BottomContent";
            this.m_panel_BottomContent.SelectedPanel = this.m_panel_ExpectedRisk;
            this.m_panel_BottomContent.Size = new System.Drawing.Size(685, 322);
            this.m_panel_BottomContent.TabIndex = 4;
            this.m_panel_BottomContent.Text = "Expected Risk";
            this.m_panel_BottomContent.SelectedPanelChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.m_panel_BottomContent_SelectedPanelChanged);
            // 
            // m_panel_ExpectedRisk
            // 
            this.m_panel_ExpectedRisk.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_ExpectedRisk.InnerContainer = this.m_panel_ExpectedRiskContainer;
            this.m_panel_ExpectedRisk.Location = new System.Drawing.Point(0, 0);
            this.m_panel_ExpectedRisk.Name = "m_panel_ExpectedRisk";
            this.m_panel_ExpectedRisk.Size = new System.Drawing.Size(685, 303);
            this.m_panel_ExpectedRisk.TabIndex = 4;
            this.m_panel_ExpectedRisk.Text = "Expected Risk";
            // 
            // m_panel_ExpectedRiskContainer
            // 
            this.m_panel_ExpectedRiskContainer.Controls.Add(this.m_grid_ExpectedRisk);
            this.m_panel_ExpectedRiskContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_ExpectedRiskContainer.Name = "m_panel_ExpectedRiskContainer";
            this.m_panel_ExpectedRiskContainer.Size = new System.Drawing.Size(683, 279);
            this.m_panel_ExpectedRiskContainer.TabIndex = 0;
            // 
            // m_panel_Correlation
            // 
            this.m_panel_Correlation.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Correlation.InnerContainer = this.m_panel_CorrelationContainer;
            this.m_panel_Correlation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Correlation.Name = "m_panel_Correlation";
            this.m_panel_Correlation.Size = new System.Drawing.Size(685, 303);
            this.m_panel_Correlation.TabIndex = 4;
            this.m_panel_Correlation.Text = "Correlation";
            // 
            // m_panel_CorrelationContainer
            // 
            this.m_panel_CorrelationContainer.Controls.Add(this.m_grid_AssetCorrelation);
            this.m_panel_CorrelationContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_CorrelationContainer.Name = "m_panel_CorrelationContainer";
            this.m_panel_CorrelationContainer.Size = new System.Drawing.Size(683, 279);
            this.m_panel_CorrelationContainer.TabIndex = 0;
            // 
            // m_panel_Turbulence
            // 
            this.m_panel_Turbulence.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Turbulence.InnerContainer = this.m_panel_TurbulenceContainer;
            this.m_panel_Turbulence.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Turbulence.Name = "m_panel_Turbulence";
            this.m_panel_Turbulence.Size = new System.Drawing.Size(685, 303);
            this.m_panel_Turbulence.TabIndex = 4;
            this.m_panel_Turbulence.Text = "Turbulence";
            // 
            // m_panel_TurbulenceContainer
            // 
            this.m_panel_TurbulenceContainer.Controls.Add(this.m_ChartControl);
            this.m_panel_TurbulenceContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_TurbulenceContainer.Name = "m_panel_TurbulenceContainer";
            this.m_panel_TurbulenceContainer.Size = new System.Drawing.Size(683, 279);
            this.m_panel_TurbulenceContainer.TabIndex = 0;
            // 
            // m_ChartControl
            // 
            this.m_ChartControl.AutoRefresh = false;
            this.m_ChartControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_ChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ChartControl.InputKeys = new System.Windows.Forms.Keys[0];
            this.m_ChartControl.Location = new System.Drawing.Point(0, 0);
            this.m_ChartControl.Name = "m_ChartControl";
            this.m_ChartControl.Size = new System.Drawing.Size(683, 279);
            this.m_ChartControl.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("m_ChartControl.State")));
            this.m_ChartControl.TabIndex = 0;
            this.m_ChartControl.Text = "nChartControl1";
            this.m_ChartControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ChartControl_MouseClick);
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // m_barButtonItem_ExtractData
            // 
            this.m_barButtonItem_ExtractData.Caption = "Copy Turbulence Index Data to Clipboard";
            this.m_barButtonItem_ExtractData.Id = 11;
            this.m_barButtonItem_ExtractData.Name = "m_barButtonItem_ExtractData";
            this.m_barButtonItem_ExtractData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_barButtonItem_ExtractData_ItemClick);
            // 
            // FormRisk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormRisk";
            this.Size = new System.Drawing.Size(691, 532);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_RiskTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TabControl)).EndInit();
            this.m_TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_ExpectedRisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ExpectedRisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AssetCorrelation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Correlation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_CorrelationTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_Parameters)).EndInit();
            this.m_tabControl_Parameters.ResumeLayout(false);
            this.m_tabPage_Exponential.ResumeLayout(false);
            this.m_tabPage_Exponential.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_ExponentialDecay.Properties)).EndInit();
            this.m_tabPage_Historical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_RollingFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radioGroup_Historical.Properties)).EndInit();
            this.m_tabPage_QuietRegime.ResumeLayout(false);
            this.m_tabPage_QuietRegime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TurbulenceThresholdForQuiet.Properties)).EndInit();
            this.m_tabPage_QuietTurbulentBlendRegime.ResumeLayout(false);
            this.m_tabPage_QuietTurbulentBlendRegime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_QuietTurbulentBlendProbability.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TurbulenceThresholdForQuietTurbulentBlend.Properties)).EndInit();
            this.m_tabPage_SeriesThreshold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_SeriesThresholdValueType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SeriesThresholdValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_SeriesAsset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_SeriesThresholdOperator.Properties)).EndInit();
            this.m_tabPage_TurbulentRegime.ResumeLayout(false);
            this.m_tabPage_TurbulentRegime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TurbulenceThreshold.Properties)).EndInit();
            this.m_tabPage_Views.ResumeLayout(false);
            this.m_tabPage_Views.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).EndInit();
            this.m_panel_TopContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_EstimationType)).EndInit();
            this.m_panel_EstimationType.ResumeLayout(false);
            this.m_panel_EstimationTypeContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_EstimationParameters)).EndInit();
            this.m_panel_EstimationParameters.ResumeLayout(false);
            this.m_panel_EstimationParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_CorrelationFeedback)).EndInit();
            this.m_panel_CorrelationFeedback.ResumeLayout(false);
            this.m_panel_CorrelationFeedbackContainer.ResumeLayout(false);
            this.m_panel_CorrelationFeedbackContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).EndInit();
            this.m_panel_BottomContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ExpectedRisk)).EndInit();
            this.m_panel_ExpectedRisk.ResumeLayout(false);
            this.m_panel_ExpectedRiskContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Correlation)).EndInit();
            this.m_panel_Correlation.ResumeLayout(false);
            this.m_panel_CorrelationContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Turbulence)).EndInit();
            this.m_panel_Turbulence.ResumeLayout(false);
            this.m_panel_TurbulenceContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
