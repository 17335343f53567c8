/*
 * Builds the wealth analysis screen and keeps it in step with one WFWealthAnalysisViewController
 * per form instance. The constructor creates the controls, the controller and a GUIClientHelper,
 * applies spinner limits, and registers controls under TGUIElementID values so the controller can
 * write back into them. OnFormStart then binds the portfolio lists, the analysis type list, the
 * inflation combo, the chart set, the chart data grids and the rules grid before asking the
 * controller to repopulate. After that, the input handlers turn list picks, spinner values, combo
 * choices and drag-and-drop between the two portfolio lists into controller calls, and they skip
 * any control whose Tag is set. Right-click handlers build short-lived popups on the shared bar
 * manager for copy, save, add, remove and delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.GraphicsCore;
using BelteTroTypes;
using EvdeNor;
using EvdeNor.Datasets;
using WPA30Licensing;

namespace ElbeDex
{
    /// <summary>
    /// Wealth analysis sub-form. It binds portfolio lists, the analysis type, parameters, charts
    /// and grids to a WFWealthAnalysisViewController. User edits go to the controller, and the
    /// controller pushes values back into the registered controls. A non-null Tag on a control
    /// marks that the change is being made by code, so its change handler does not echo it back to
    /// the controller.
    /// </summary>
    public class FormWealthAnalysis : DevExpress.XtraEditors.XtraUserControl, ElbeDex.ISubForm
    {
        /// <summary>
        /// Shared by every instance. Each handler tests IsDebugEnabled before DebugFormat, so the
        /// entry message is formatted only when debug logging is on. That message places this, the
        /// sender and the event args inside literal braces.
        /// </summary>
        private static readonly log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(FormWealthAnalysis));

        /// <summary>
        /// Only the constructor reads this field. The controller takes the session straight from
        /// the constructor parameter, not through this field.
        /// </summary>
        private ElbeDex.FormMain m_MainForm = null;
        /// <summary>
        /// Every user-input handler forwards to this controller, and it writes back into the
        /// controls registered with it. It therefore has to exist before registration runs.
        /// </summary>
        private EvdeNor.WFWealthAnalysisViewController m_ViewController = null;

        /// <summary>
        /// Supplies the copy, save and delete-portfolio entries used by the chart, grid and
        /// portfolio list right-click handlers.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper = null;

        /// <summary>
        /// Point.Empty means no drag is armed. MouseDown sets this only when the press lands on an
        /// item, and MouseMove starts a drag only while it is not Empty. Both list boxes share this
        /// field.
        /// </summary>
        private System.Drawing.Point m_PortfoliosDragDropPoint = System.Drawing.Point.Empty;
        /// <summary>
        /// Declared but not read by any handler in this class. Drop handlers read the selection
        /// from the drag source instead.
        /// </summary>
        DevExpress.XtraEditors.BaseListBoxControl.SelectedItemCollection
                                    m_selectedPortfoliosDragDrop = null;

        // Static Creator 
        #region Static Creator
        public static FormWealthAnalysis Create(ElbeDex.FormMain mainForm)
        {
            // Factory used by the main form; it is equivalent to calling the constructor.
            return new FormWealthAnalysis(mainForm);
        }
        #endregion

        // Constructors 
        #region Constructors
        public FormWealthAnalysis(ElbeDex.FormMain mainForm)
        {
            // Must run first, because every line below reads controls that InitializeComponent
            // creates.
            InitializeComponent();

            // Assigned before any other use so the main form can be reached in the next few calls.
            this.m_MainForm = mainForm;
            // The controller is created from the main form's session. The helper at the next step
            // wraps this controller, so the order matters.
            this.m_ViewController = new WFWealthAnalysisViewController(mainForm.Session);

            // The helper is built from this same controller instance, so the popup entries it adds
            // work against the data this form shows.
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            // Initialize left navigation and side note panels
            m_MainForm.InitializeLeftNavigationPanel(m_listBox_Portfolios);
            // Passing null leaves the side note panel without content for this form.
            m_MainForm.InitializeSideNotePanel(null);

            // Spin limits are applied before any observer is registered, so the controller never
            // sees out-of-range initial values.
            InitializeSpinEditProperties();

            // Show the distribution data grid by default
            m_grid_ChartDistributionData.Dock = DockStyle.Fill;
            // The distribution grid starts filled and visible. The probability and potential grids
            // below are hidden, and the tulip grid keeps its designer placement in the same
            // container.
            m_grid_ChartDistributionData.Visible = true;

            // Dock and Visible are cleared together. To show one of these grids later, both have
            // to be set again, as is done for the distribution grid above.
            m_grid_ChartProbabilityData.Dock = DockStyle.None;
            m_grid_ChartProbabilityData.Visible = false;

            m_grid_ChartPotentialData.Dock = DockStyle.None;
            m_grid_ChartPotentialData.Visible = false;

            // Registration needs both the controls and the controller, so it comes last in the
            // constructor.
            RegisterExternalObserverCallbacks();
        }
        #endregion

        #region ISubForm Members

        /// <summary>
        /// Called by the main form when this sub-form is shown. The data sources must be bound
        /// before RepopulateForm, because the controller fills the controls through those bindings.
        /// </summary>
        public void OnFormStart()
        {
            // The full portfolio list binds first, then the selected list. Both hold a non-null
            // Tag while DataSource is assigned, so binding does not reach the controller as a user
            // action.
            InitializePortfoliosDataSet();
            InitializeSelectedPortfoliosDataSet();
            // The analysis type list is bound to WealthAnalysisTypes, and a single column supplies
            // both its display text and its SelectedValue.
            InitializeWealthAnalysisTypeList();
            // The combo items are rebuilt here. Because a license feature can remove one entry,
            // the item count can differ from one session to the next.
            InitializeInflationAdjustmentTypeComboEdit();
            // Charts are rebuilt at every form start rather than in the constructor, so each visit
            // starts from four freshly named charts.
            InitializeChartControls();
            // Grid bindings run after the charts and before the rules grid. Each grid is refreshed
            // and formatted right after its DataMember is set.
            InitializeChartDataGridDataTableBindings();
            InitializeDefinedWealthRules();

            // Runs after every binding above, so the first populate reaches fully wired controls.
            this.m_ViewController.RepopulateForm();
        }

        /// <summary>
        /// Lets the controller save or release its per-form state when the user leaves this form.
        /// </summary>
        public void OnFormExit()
        {
            // This only delegates to the controller. The bindings and registrations stay in place,
            // and the next OnFormStart assigns data sources and rebuilds the charts over them.
            m_ViewController.OnFormExit();
        }
        #endregion

        #region Registration
        /// <summary>
        /// Maps GUI element IDs to controls so the controller can update them. One control may
        /// serve several IDs; for example, the inflation instrument combo is registered under three
        /// IDs. Some IDs are registered with null, with no control behind them.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // RegisterComponent is used here, but scenario parameters below use
            // RegisterScenarioComponent. Keep each ID with the same method when editing.
            m_ViewController.RegisterComponent(TGUIElementID.kguiWealthAnalysisPortfolios, m_listBox_Portfolios);
            // The inflation instrument combo is registered here under a plain ID and again below
            // under two scenario IDs, so one combo answers to three IDs.
            m_ViewController.RegisterComponent(TGUIElementID.kguiInflationAdjustmentInstrument, m_comboBox_InflationInstrument);

            // This is the tabbed parameter group. Its child tabs carry the Tag strings None,
            // WealthDistribution, TargetWealthProbability and WealthPotential; the last three
            // match TWealthAnalysisType member names used further down.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisParameters, m_panel_Parameters);
            // Each horizon spinner gets its own ID here, so the controller can write them one by
            // one. User edits from all three still come back through a single handler.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisTargetHorizon, m_spinEdit_TargetHorizon);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisPotentialTargetHorizon, m_spinEdit_PotentialTargetHorizon);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisTargetWealthProbabilityHorizon, m_spinEdit_ProbabilityTargetHorizon);
            // InitializeSpinEditProperties has already run by the time this registration happens,
            // so the target wealth limits are in place.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisTargetWealth, m_spinEdit_TargetWealth);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisWealthConfidence, m_spinEdit_WealthConfidence);
            // The check button starts with Visible set to false, but it is still registered so the
            // controller can reach it by this ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisShowReaResults, m_checkButton_ShowRealResults);
            // This combo is handed over before it has its runtime items; OnFormStart clears and
            // refills it from the enum later.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisInflationAdjustmentType, m_comboBox_ShowRealResults);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisInflationAdjustmentInstrument, m_comboBox_InflationInstrument);
            // The inflation rate spinner is registered here and again under
            // kguiWealthAnalysisInflationRate below. Its change handler reports user edits under
            // the latter ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisInflationAdjustmentRate, m_spinEdit_InflationRate);
            // Each label is registered next to its editor, which gives the controller a handle on
            // the captions beside the rate spinner and the instrument combo.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisInflationAdjustmentRateLabel, m_label_InflationRate);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisInflationAdjustmentInstrumentLabel, m_label_InflationInstrument);
            // This is the third ID for the instrument combo, and the one its SelectedIndexChanged
            // handler uses when it reports a user pick.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisInflationInstrument, m_comboBox_InflationInstrument);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisInflationRate, m_spinEdit_InflationRate);

            // OnRemovePortfoliosBarButtonClick, the double-click path and the drop path all pass
            // this same ID to RemoveSelectedPortfolios.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisSelectedPortfolios, m_listBox_SelectedPortfolios);
            // OnAnalysisTypeSelectedIndexChanged passes this same ID together with the selected
            // value.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisType, m_listBox_AnalysisType);

            // The chart, data grid and cash flow registrations are split out into helpers, but
            // they run in this same registration pass.
            RegisterChartControlCallbacks();
            RegisterChartDataGridCallbacks();
            RegisterCashFlowScheduleGridCallbacks();

            // The rules grid gets its data source only later, in InitializeDefinedWealthRules
            // during OnFormStart.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDefinedWealthRules, m_grid_DefinedWealthRules);
            // Registered with null on purpose: the controller knows these IDs, but this form has
            // no control for them.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDefinedWealthRuleHeader, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDefinedWealthRuleDeleteButton, null);
            // The results tab group answers to this rule panel ID as well as the two results IDs
            // below, so it is registered three times in this method.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDefinedWealthRulePanel, m_panel_Results);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisPanel, m_panel_Results);
            // The results panel's overlay follows whether the current simulation matrix is valid and clean
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WFWealthAnalysis_IsCurrentSimulationMatrixValidAndClean, m_panel_Results);


            // This ID also has no control on this form, so like the two rule IDs above it is
            // passed null.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDefinedWealthHideRulesButton, null);
        }

        /// <summary>
        /// All four chart kinds share the one NChartControl. The controller tells them apart
        /// through the named charts and legends built in InitializeChartControls.
        /// </summary>
        private void RegisterChartControlCallbacks()
        {
            // Ten scenario IDs, for chart panels and chart controls alike, all resolve to this one
            // NChartControl.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDistributionChartControl, nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisLowerBounds,  nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisUpperBounds, nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDistributionChartPanel, nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisProbabilityChartPanel, nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisWealthPotentialChartPanel, nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisTulipChartPanel, nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisProbabilityChartControl, nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisPotentialChartControl, nChartControl);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisTulipChartControl, nChartControl);
        }

        private void RegisterChartDataGridCallbacks()
        {
            // These chart IDs use RegisterComponent rather than the scenario variant used for the
            // panels above.
            m_ViewController.RegisterComponent(TGUIElementID.kguiWealthAnalysisDistributionChart, nChartControl);
            // Four more IDs point at the same chart control, here through RegisterComponent. With
            // the ten above, the control answers to fourteen IDs.
            m_ViewController.RegisterComponent(TGUIElementID.kguiWealthAnalysisProbabilityChart, nChartControl);
            m_ViewController.RegisterComponent(TGUIElementID.kguiWealthAnalysisWealthPotentialChart, nChartControl);
            m_ViewController.RegisterComponent(TGUIElementID.kguiWealthAnalysisTulipChart, nChartControl);

            // The grids are registered in the order distribution, probability, potential, tulip.
            // This matches the order InitializeChartControls adds the charts.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDistributionDataGrid, m_grid_ChartDistributionData);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisProbabilityDataGrid, m_grid_ChartProbabilityData);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisPotentialDataGrid, m_grid_ChartPotentialData);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisTulipDataGrid, m_grid_ChartDistributionTulipData);

            // Each grid is registered under both its DataGrid ID and its DataTable ID, so either
            // ID reaches the same control.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDistributionDataTable, m_grid_ChartDistributionData);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisProbabilityDataTable, m_grid_ChartProbabilityData);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisPotentialDataTable, m_grid_ChartPotentialData);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisTulipDataTable, m_grid_ChartDistributionTulipData);
            // This ID maps to the Chart Data tab, the UIPanel whose container holds all four chart
            // grids.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDataTablePanel, m_panel_ChartData);

            // The probability, potential and tulip grids each get a third ID here, while the
            // distribution grid keeps only the two above.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisProbabilityData, m_grid_ChartProbabilityData);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisPotentialData, m_grid_ChartPotentialData);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisTulipData, m_grid_ChartDistributionTulipData);
        }

        private void RegisterCashFlowScheduleGridCallbacks()
        {
            // Across this method the cash flow grid answers to four IDs under both registration
            // methods, while its panel takes the cumulative impact ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisCashFlowSchedulePanel, m_gridControl_CashFlowSchedule);
            // The gain display ID is the only one here registered through the plain method.
            m_ViewController.RegisterComponent(TGUIElementID.kguiWealthAnalysisGainDisplay, m_gridControl_CashFlowSchedule);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisValues, m_gridControl_CashFlowSchedule);
            // For the cumulative impact ID the controller receives the panel, not the grid inside
            // it.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisCummulativeImpactPanel, m_panel_CashFlowSchedule);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kguiWealthAnalysisDetailValues, m_gridControl_CashFlowSchedule);

        }

        /// <summary>
        /// Binds the rules grid to the WealthRules table of the controller's config data set.
        /// DataMember is set from the table object's ToString().
        /// </summary>
        private void InitializeDefinedWealthRules()
        {
            // DataSource is the whole data set and DataMember picks one table, the same pattern
            // the chart grids use.
            m_grid_DefinedWealthRules.DataSource = m_ViewController.WealthConfigDataSet;
            // DataTable.ToString returns the table name when no display expression is set, so this
            // normally matches the TableName form used for the chart grids.
            m_grid_DefinedWealthRules.DataMember = m_ViewController.WealthConfigDataSet.WealthRules.ToString();
        }

        #endregion

        #region Initialization
        /// <summary>
        /// The Tag is non-null only while the bindings are set. Binding raises
        /// SelectedIndexChanged, and the handler ignores those programmatic events.
        /// </summary>
        private void InitializeWealthAnalysisTypeList()
        {
            // The Tag is set before DataSource because assigning a source can move the selection
            // and raise SelectedIndexChanged.
            m_listBox_AnalysisType.Tag = new object();

            m_listBox_AnalysisType.DataSource = m_ViewController.WealthDataSet.WealthAnalysisTypes;
            // Display and value use the same column, so the SelectedValue sent to
            // SetSelectedAnalysisType is the same text the user sees in the list.
            m_listBox_AnalysisType.DisplayMember = 
                m_ViewController.WealthDataSet.WealthAnalysisTypes.WealthAnalysisTypeColumn.ColumnName;
            m_listBox_AnalysisType.ValueMember = 
                m_ViewController.WealthDataSet.WealthAnalysisTypes.WealthAnalysisTypeColumn.ColumnName;
            // Single selection matches OnAnalysisTypeMouseDown, which forces the same mode again
            // on every click.
            m_listBox_AnalysisType.SelectionMode = SelectionMode.One;

            // The Tag is cleared last, so only selection changes made after this point reach the
            // controller.
            m_listBox_AnalysisType.Tag = null;
        }

        /// <summary>
        /// Rebuilds the inflation adjustment combo from the enum at runtime. This replaces the
        /// items added in the designer.
        /// </summary>
        private void InitializeInflationAdjustmentTypeComboEdit()
        {
            // This guards OnInflationAdjustmentTypeSelectedIndexChanged while the items are
            // cleared and refilled, because both steps can change the selection.
            m_comboBox_ShowRealResults.Tag = new object();
            
            // Clear first, so the designer's fixed item list is never mixed with the
            // enum-generated one.
            m_comboBox_ShowRealResults.Properties.Items.Clear();
            // Enum.GetValues returns members sorted by their underlying values, so the combo order
            // follows the enum, with at most the stochastic member skipped.
            foreach (TInflationAdjustmentType currTInflationAdjustmentType in 
                                                    Enum.GetValues(typeof(TInflationAdjustmentType)))
            {
                // The combo holds display strings, not enum values.
                // OnInflationAdjustmentTypeSelectedIndexChanged converts them back with
                // Utility.StringToInflationAdjustmentType, so the two conversions must stay
                // inverse.
                string sCurrInflationAdjustmentType = Utility.InflationAdjustmentTypeToString(currTInflationAdjustmentType);
                // The stochastic option is left out when the kfGroupFinancialPlanning license
                // feature is enabled. Every other enum value is always added.
                if (currTInflationAdjustmentType == TInflationAdjustmentType.kiaStochastic && 
                    LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.kfGroupFinancialPlanning))
                {
                    // Do nothing, e.g., omit this - don't add kiaStochastic option
                }
                else
                {
                    // Items are plain strings, so SelectedItem later yields the display text and
                    // not the enum member.
                    m_comboBox_ShowRealResults.Properties.Items.Add(sCurrInflationAdjustmentType);
                }
            }

            // The combo takes no focus and accepts no drop. With the hidden text editor set below,
            // the dropdown is the only way to change it.
            m_comboBox_ShowRealResults.Properties.AllowFocused = false;
            m_comboBox_ShowRealResults.AllowDrop = false;
            // HideTextEditor makes the combo pick-only, so SelectedItem is always one of the
            // strings added above.
            m_comboBox_ShowRealResults.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

            m_comboBox_ShowRealResults.Tag = null;
        }
        
        /// <summary>
        /// Binds the full portfolio list. MultiExtended lets several portfolios be added at once by
        /// menu, double-click or drag.
        /// </summary>
        private void InitializePortfoliosDataSet()
        {
            // This guards OnSelectedPortfolioChanged while the list is bound.
            m_listBox_Portfolios.Tag = new object();

            // Replaces the designer's sample items with the controller's PortfoliosList table.
            m_listBox_Portfolios.DataSource = m_ViewController.PortfoliosDataSet.PortfoliosList;
            // Only DisplayMember is set. Each item is a DataRowView over a table row, and the add
            // handlers read PortfolioID from that row.
            m_listBox_Portfolios.DisplayMember = m_ViewController.PortfoliosDataSet.PortfoliosList.PortfolioDisplayNameColumn.ColumnName;
            // Multi-select is set here as well as in the designer, so the add paths can send
            // several portfolio IDs in one call.
            m_listBox_Portfolios.SelectionMode = SelectionMode.MultiExtended;

            m_listBox_Portfolios.Tag = null;
        }

        /// <summary>
        /// Same pattern for the selected portfolios. Its rows are SelectedPortfoliosRow, not
        /// PortfoliosListRow; the remove handlers cast to that type.
        /// </summary>
        private void InitializeSelectedPortfoliosDataSet()
        {
            m_listBox_SelectedPortfolios.Tag = new object();

            // The items come from SelectedPortfolios, a separate table of the same data set, so
            // this list shows whatever rows that table holds.
            m_listBox_SelectedPortfolios.DataSource = m_ViewController.PortfoliosDataSet.SelectedPortfolios;
            m_listBox_SelectedPortfolios.DisplayMember = m_ViewController.PortfoliosDataSet.SelectedPortfolios.PortfolioDisplayNameColumn.ColumnName;
            m_listBox_SelectedPortfolios.SelectionMode = SelectionMode.MultiExtended;

            m_listBox_SelectedPortfolios.Tag = null;
        }

        /// <summary>
        /// Each grid is bound to a table of the same WealthDataSet. The grid is refreshed before
        /// FormatChartDataGrid, so formatting runs against the bound columns. The analysis type
        /// passed in selects the formatting.
        /// </summary>
        private void InitializeChartDataGridDataTableBindings()
        {
            // Distribution Data grid control
            m_grid_ChartDistributionData.DataSource = m_ViewController.WealthDataSet;
            // Using the typed table's TableName keeps DataMember in step with the name the data
            // set itself uses.
            m_grid_ChartDistributionData.DataMember = m_ViewController.WealthDataSet.WealthDistribution.TableName;
            m_grid_ChartDistributionData.RefreshDataSource();
            m_ViewController.FormatChartDataGrid(m_grid_ChartDistributionData, TWealthAnalysisType.WealthDistribution);

            // Probability Data grid control
            m_grid_ChartProbabilityData.DataSource = m_ViewController.WealthDataSet;
            // The probability grid goes through the same three steps of member, refresh and
            // format.
            m_grid_ChartProbabilityData.DataMember = m_ViewController.WealthDataSet.TargetWealthProbability.TableName;
            m_grid_ChartProbabilityData.RefreshDataSource();
            m_ViewController.FormatChartDataGrid(m_grid_ChartProbabilityData, TWealthAnalysisType.TargetWealthProbability);

            // Potential Data grid control
            m_grid_ChartPotentialData.DataSource = m_ViewController.WealthDataSet;
            m_grid_ChartPotentialData.DataMember = m_ViewController.WealthDataSet.WealthPotential.TableName;
            m_grid_ChartPotentialData.RefreshDataSource();
            m_ViewController.FormatChartDataGrid(m_grid_ChartPotentialData, TWealthAnalysisType.WealthPotential);

            // Tulip Data grid control
            m_grid_ChartDistributionTulipData.DataSource = m_ViewController.WealthDataSet;
            m_grid_ChartDistributionTulipData.DataMember = m_ViewController.WealthDataSet.WealthDistributionTulip.TableName;
            m_grid_ChartDistributionTulipData.RefreshDataSource();
            m_ViewController.FormatChartDataGrid(m_grid_ChartDistributionTulipData, TWealthAnalysisType.WealthPotential);
        }

        /// <summary>
        /// Rebuilds the chart set from scratch on each form start. Clearing first stops a second
        /// start from adding duplicate charts and legends. Four Cartesian charts are added in the
        /// order Distribution, Probability, Potential, Tulip, each with a legend of the same name.
        /// </summary>
        private void InitializeChartControls()
        {
            // Clear the charts and legends
            nChartControl.Charts.Clear();
            nChartControl.Legends.Clear();

            // Distribution Chart
            NChart DistributionChart = new NCartesianChart();
            // Four charts share one control, so these names are what tell them apart. Keep each
            // one unique.
            DistributionChart.Name = "Distribution";
            nChartControl.Charts.Add(DistributionChart);
            // Unlike the other three, this chart is not given DisplayOnLegend here. Its visual key
            // is the watermark image docked on its right.
            NLegend dstLegend = nChartControl.Legends.Add();
            dstLegend.Name = "Distribution";
            // The bitmap returned by Utility.GetBoxAndWhiskersLegend becomes the watermark fill
            // below.
            Bitmap distributionLegend = Utility.GetBoxAndWhiskersLegend();
            NDockPanel NDockedPanel = new NDockPanel();
            // The panel is docked right inside the distribution chart, so the plot area gives up
            // that width to it.
            NDockedPanel.Dock = DockStyle.Right;
            // The panel is 132 x 250 px. The watermark is 130 x 200 px with 3 px padding on each
            // side, so the image fits inside the panel width.
            NDockedPanel.Size = new NSizeL(new NLength(132f, NGraphicsUnit.Pixel),
            new NLength(250f, NGraphicsUnit.Pixel));
            NWatermark watermark = new NWatermark();
            watermark.FillStyle = new NImageFillStyle(distributionLegend);
            // The watermark is not docked. Its fixed size and its padding place it inside the
            // docked panel instead.
            watermark.Dock = DockStyle.None;
            watermark.Padding = new NMarginsL(new NLength(3f, NGraphicsUnit.Pixel), new NLength(3f, NGraphicsUnit.Pixel),
            new NLength(3f, NGraphicsUnit.Pixel), new NLength(3f, NGraphicsUnit.Pixel));
            // Automatic sizing is turned off so the explicit size on the next line wins over the
            // bitmap's own dimensions.
            watermark.UseAutomaticSize = false;
            watermark.Size = new NSizeL(new NLength(130f, NGraphicsUnit.Pixel), new NLength(200f, NGraphicsUnit.Pixel));
            // The watermark belongs to the dock panel, and the dock panel to the distribution
            // chart on the next line, so only that chart shows the image.
            NDockedPanel.ChildPanels.Add(watermark);
            DistributionChart.ChildPanels.Add(NDockedPanel);

            // Probability Chart
            NChart ProbabilityChart = new NCartesianChart();
            ProbabilityChart.Name = "Probability";
            nChartControl.Charts.Add(ProbabilityChart);
            NLegend prbLegend = nChartControl.Legends.Add();
            prbLegend.Name = "Probability";
            // Probability, Potential and Tulip each bind their series to their own named legend.
            ProbabilityChart.DisplayOnLegend = prbLegend;

            // WealthPotential Chart
            NChart PotentialChart = new NCartesianChart();
            PotentialChart.Name = "Potential";
            nChartControl.Charts.Add(PotentialChart);
            NLegend potLegend = nChartControl.Legends.Add();
            potLegend.Name = "Potential";
            PotentialChart.DisplayOnLegend = potLegend;

            // Tulip Chart
            NChart TulipChart = new NCartesianChart();
            // Tulip is added last, so it is the fourth entry in Charts and in Legends.
            TulipChart.Name = "Tulip";
            nChartControl.Charts.Add(TulipChart);
            NLegend tulLegend = nChartControl.Legends.Add();
            tulLegend.Name = "Tulip";
            TulipChart.DisplayOnLegend = tulLegend;
        }


        /// <summary>
        /// Horizon is limited to whole values from 1 up to int.MaxValue, and confidence from .01 to
        /// 1. Only the horizon spinner bound to TargetHorizon gets limits here; the probability and
        /// potential horizon spinners keep their designer settings.
        /// </summary>
        private void InitializeSpinEditProperties()
        {
            // Horizon spinners
            EvdeNor.WFFormattingHelper.SetSpinEditLimits(m_spinEdit_TargetHorizon, 1, int.MaxValue, 0);
            
            // Wealth Target spinners
            EvdeNor.WFFormattingHelper.SetSpinEditLimits(m_spinEdit_TargetWealth, 1000000, long.MaxValue, long.MinValue);

            // Certainty of Wealth spinners
            EvdeNor.WFFormattingHelper.SetSpinEditLimits(m_spinEdit_WealthConfidence, .01, 1, 0);
        }

        #endregion

        #region - UI Event Handlers -
        #region Analysis Type
        /// <summary>
        /// Double-clicking the current type re-runs RepopulateForm even when the selection did not
        /// change.
        /// </summary>
        private void OnAnalysisTypeDoubleClick(object sender, System.EventArgs e)
        {
            // This only logs and repopulates. It never reads the selection, so it behaves the same
            // whichever item was double-clicked.
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnAnalysisTypeDoubleClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // force a refresh of the current view
            m_ViewController.RepopulateForm();
        }

        /// <summary>
        /// Forwards the selected type value to the controller, but only for user changes. A
        /// non-null Tag means the change came from code.
        /// </summary>
        private void OnAnalysisTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnAnalysisTypeSelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // The sender is the analysis type list, the only control wired to this handler in
            // InitializeComponent.
            ListBoxControl c = sender as ListBoxControl;
            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                // SelectedValue is the WealthAnalysisTypeColumn value of the chosen row, because
                // ValueMember was set to that column.
                m_ViewController.SetSelectedAnalysisType(TGUIElementID.kguiWealthAnalysisType, c.SelectedValue);

            }
        }

        /// <summary>
        /// Reasserts single selection on every mouse press. This keeps one analysis type active
        /// even if something else changed the mode.
        /// </summary>
        private void OnAnalysisTypeMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListBoxControl c = sender as ListBoxControl;
            c.SelectionMode = SelectionMode.One;
        }

        #endregion

        #region Portfolios
        /// <summary>
        /// Only DataRowView values backed by a PortfoliosListRow are forwarded. Other values, or
        /// null, are ignored.
        /// </summary>
        private void OnSelectedPortfolioChanged(object sender, System.EventArgs e)
        {
            // This logs entry before the Tag check, so programmatic changes are logged too even
            // though they are not forwarded.
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnSelectedPortfolioChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            ListBoxControl c = sender as ListBoxControl;

            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                // The as casts at each level mean any unexpected value is dropped with no
                // controller call, rather than throwing.
                DataRowView selectedRowView = c.SelectedValue as DataRowView;
                if (selectedRowView != null)
                {
                    PortfoliosDataSet.PortfoliosListRow row =
                                    (selectedRowView.Row as PortfoliosDataSet.PortfoliosListRow);
                    if (row != null)
                    {
                        // One ID is sent per change, taken from SelectedValue, even though the
                        // list allows several selections.
                        int portfolioID = row.PortfolioID;

                        m_ViewController.SetSelectedPortfolioID(TGUIElementID.kguiWealthAnalysisPortfolioSelector, portfolioID);
                    }
                }
            }
        }
        #endregion

        #region Parameters
        /// <summary>
        /// Three spinners share this handler: target, probability and potential horizon. All of
        /// them report under the kguiWealthAnalysisTargetHorizon ID.
        /// </summary>
        void OnTargetHorizonEditValueChanged(object sender, EventArgs e)
        {
            // Entry is logged for each of the three spinners that share this handler.
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnTargetHorizonEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            SpinEdit c = sender as SpinEdit;

            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                // SpinEdit.Value is decimal, and the controller takes double.
                m_ViewController.SetTargetHorizon(TGUIElementID.kguiWealthAnalysisTargetHorizon, (double)c.Value);
            }
        }

        void OnTargetWealthEditValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnTargetWealthEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            SpinEdit c = sender as SpinEdit;

            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                // A decimal-to-double cast keeps about 15 to 17 significant digits, so very large
                // target wealth values reach the controller rounded.
                m_ViewController.SetTargetWealth(TGUIElementID.kguiWealthAnalysisTargetWealth, (double)c.Value);
            }
        }

        void OnWealthConfidenceEditValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnWealthConfidenceEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            SpinEdit c = sender as SpinEdit;

            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                // The value is passed as the spinner shows it, a fraction such as 0.95, and this
                // form does no scaling to percent.
                m_ViewController.SetWealthConfidence(TGUIElementID.kguiWealthAnalysisWealthConfidence, (double)c.Value);
            }
        }

        void OnInflationRateEditValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnInflationRateEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            SpinEdit c = sender as SpinEdit;

            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                // The inflation rate is sent as the raw spinner value. A spinner showing 0.03
                // sends 0.03, with no percent conversion here.
                m_ViewController.SetInflationRate(TGUIElementID.kguiWealthAnalysisInflationRate, (double)c.Value);
            }
        }
        #endregion

        #region Charts
        /// <summary>
        /// Right-click only: it builds a fresh copy/save popup for the chart under the cursor each
        /// time.
        /// </summary>
        private void DoOnChartMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens a menu; every other button falls through with no effect.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                ChartControl chart = sender as ChartControl;

                PopupMenu popupMenu = new PopupMenu(m_barManager);

                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, popupMenu, 0, chart);

                // PointToScreen converts the click's client coordinates, so the menu opens at the
                // cursor position.
                popupMenu.ShowPopup(chart.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// The handler wired to the Nevron chart. It shows the same copy/save popup as
        /// DoOnChartMouseClick, but for NChartControl.
        /// </summary>
        private void nChartControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                // This is cast to NChartControl, the type of the only control InitializeComponent
                // wires to this handler.
                NChartControl chart = sender as NChartControl;

                PopupMenu popupMenu = new PopupMenu(m_barManager);

                // The helper receives the Nevron control itself, so copy and save act on whatever
                // the shared chart control currently draws.
                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, popupMenu, 0, chart);

                popupMenu.ShowPopup(chart.PointToScreen(e.Location));
            }
        }

        #endregion

        #region Chart Data Grids
        /// <summary>
        /// Shared by every data grid and the cash flow grid. The copy menu works on the grid's
        /// MainView cast to GridView.
        /// </summary>
        private void DoOnGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                // The sender is whichever of the five wired grids was clicked: four chart grids
                // and the cash flow grid. The copy entries therefore act on that grid's own view.
                DevExpress.XtraGrid.GridControl dataGrid = sender as DevExpress.XtraGrid.GridControl;

                PopupMenu popupMenu = new PopupMenu(m_barManager);
                // For the cash flow grid, MainView is the plain GridView. The banded view also
                // derives from GridView, so the cast would still succeed if it became MainView.
                m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, popupMenu, 0, dataGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
                popupMenu.ShowPopup(dataGrid.PointToScreen(e.Location));
            }
        }
        #endregion

        #region Wealth Distribution
        /// <summary>
        /// Axis labels are drawn with the user's graph font family preference.
        /// </summary>
        private void OnDistributionChartCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // The third argument is the session's currency symbol appearance preference, cast to
            // string, and passed to DrawCustomChartLabel with the sender and event args.
            WFFormattingHelper.DrawCustomChartLabel(sender, e, (string)m_ViewController.Session.Preferences.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.CurrencySymbol));
        }
        
        #endregion

        #region Wealth Potential
        private void OnPotentialChartCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // This makes the same call as the distribution handler, with the same currency symbol
            // preference.
            WFFormattingHelper.DrawCustomChartLabel(sender, e, (string)m_ViewController.Session.Preferences.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.CurrencySymbol));
        }
        #endregion

        #region Panel Group
        /// <summary>
        /// Guarded because the panel group can raise this event before the constructor has assigned
        /// the controller.
        /// </summary>
        private void OnResultsPanelSelectedPanelChanged(object sender, PanelActionEventArgs e)
        {
            if (m_ViewController != null)
            {
                // The sender is cast to UIPanelGroup. Here that is the results group, whose tabs
                // are Chart, Chart Data, Cash Flow Schedule and Defined Wealth Rules.
                m_ViewController.FeedbackOverlayHelper(sender as UIPanelGroup);
            }
        }
        #endregion

        #region Portfolios List Box (drag and drop)
        /// <summary>
        /// Handle MouseClick events on the portfolios list box - this should provide a popup to delete the 
        ///     selected portfolio
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPortfoliosListBoxMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                ListBoxControl listBoxPortfolios = sender as ListBoxControl;
                // IndexFromPoint returns -1 when no item is under the cursor. In that case no menu
                // is shown.
                int portfolioIndex = listBoxPortfolios.IndexFromPoint(e.Location);
                if (portfolioIndex > -1)
                {
                    PopupMenu popupMenu = new PopupMenu(m_barManager);
                    // The bar item is owned by m_barManager and is added to each new popup, so the
                    // same Add Portfolio(s) item appears every time.
                    popupMenu.AddItem(this.m_barButton_AddPortfolios);

                    // The index found above only decides whether a menu opens; it is not passed to
                    // the helper.
                    m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListbox(m_barManager, popupMenu, 0, listBoxPortfolios);

                    popupMenu.ShowPopup(listBoxPortfolios.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Adds every selected portfolio in the full list. It does nothing when nothing is
        /// selected.
        /// </summary>
        private void OnAddPortfoliosBarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnAddPortfoliosBarButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // This reads the field rather than the sender, because the sender here is the bar
            // item, not the list box.
            ListBoxControl c = m_listBox_Portfolios;

            // The count check means an empty selection makes no controller call.
            if (c.SelectedIndices.Count > 0)
            {
                List<int> portfolioIDsToAdd = new List<int>();

                // Each selected item is a DataRowView over a PortfoliosListRow. Its PortfolioID is
                // what the controller takes.
                foreach (DataRowView dr in c.SelectedItems)
                {
                    // For example, selecting three portfolios builds a three-element array that
                    // goes to the controller in one AddSelectedPortfolios call.
                    portfolioIDsToAdd.Add((dr.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                }
                // The add ID is the same one m_listBox_Portfolios is registered under.
                m_ViewController.AddSelectedPortfolios(TGUIElementID.kguiWealthAnalysisPortfolios, portfolioIDsToAdd.ToArray());
            }
        }

        /// <summary>
        /// Double-click adds the selection, the same as the Add Portfolio(s) menu item.
        /// </summary>
        private void OnPortfoliosListBoxMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnPortfoliosListBoxMouseDoubleClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // This runs the same loop as the menu handler but reads the sender instead of the
            // field. Keep the two in step if either changes.
            ListBoxControl c = sender as ListBoxControl;

            if (c.SelectedIndices.Count > 0)
            {
                List<int> portfolioIDsToAdd = new List<int>();

                foreach (DataRowView dr in c.SelectedItems)
                {
                    portfolioIDsToAdd.Add((dr.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                }
                m_ViewController.AddSelectedPortfolios(TGUIElementID.kguiWealthAnalysisPortfolios, portfolioIDsToAdd.ToArray());
            }

        }

        private void OnPortfoliosListBoxMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListBoxControl thisPortfoliosListBox = sender as ListBoxControl;

            // The press point is kept only when it lands on an item. A press on empty space clears
            // it, so no drag can start there.
            m_PortfoliosDragDropPoint = new System.Drawing.Point(e.X, e.Y);

            // IndexFromPoint works in client coordinates, which are what MouseEventArgs carries,
            // so no conversion is needed.
            int index = thisPortfoliosListBox.IndexFromPoint(m_PortfoliosDragDropPoint);

            if (index == -1)
            {
                // Point.Empty equals the point 0,0, so a press exactly on the top-left pixel
                // cannot arm a drag either.
                m_PortfoliosDragDropPoint = System.Drawing.Point.Empty;
            }
        }


        private void OnPortfoliosListBoxMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListBoxControl thisPortfoliosListBox = sender as ListBoxControl;

            // The button test keeps plain hover moves from starting a drag. Only MouseDown resets
            // the armed point, so it stays set until the next press.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && m_PortfoliosDragDropPoint != System.Drawing.Point.Empty)
            {
                // The list box itself is the drag payload. The drop target reads that box's
                // SelectedItems, so the ids come from the selection at drop time. The Copy effect
                // must match the effect OnSelectedPortfoliosListBoxDragOver allows.
                thisPortfoliosListBox.DoDragDrop(thisPortfoliosListBox, System.Windows.Forms.DragDropEffects.Copy);

                // Marks the DevExpress mouse event as handled after the drag, so the list box does
                // not also treat the move as a selection drag.
                DevExpress.Utils.DXMouseEventArgs mArgs = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
                mArgs.Handled = true;
            }
        }

        /// <summary>
        /// A drop is accepted only when a ListBoxControl comes from another control. Dragging a
        /// list onto itself shows no effect.
        /// </summary>
        private void OnSelectedPortfoliosListBoxDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // GetData returns the dragged list box. Comparing it with the sender turns a drop back
            // onto the source list into None.
            if (e.Data.GetDataPresent(typeof(ListBoxControl)) && e.Data.GetData(typeof(ListBoxControl)) != sender)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else
            {
                // None also covers outside data, such as text or files, that carries no
                // ListBoxControl.
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Drop on the selected list: the source is the full portfolio list, so its rows are cast
        /// to PortfoliosListRow.
        /// </summary>
        private void OnSelectedPortfoliosListBoxDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnSelectedPortfoliosListBoxDragDrop(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            if (e.Data.GetDataPresent(typeof(ListBoxControl)))
            {
                // This is the dragged control. Its SelectedItems at drop time supply the IDs.
                ListBoxControl selectedPortfoliosListBox = e.Data.GetData(typeof(ListBoxControl)) as ListBoxControl;

                List<int> portfolioIDsToAdd = new List<int>();

                foreach (DataRowView dr in selectedPortfoliosListBox.SelectedItems)
                {
                    portfolioIDsToAdd.Add((dr.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                }

                // Unlike the menu and double-click paths, there is no count check here, so an
                // empty selection sends an empty array.
                m_ViewController.AddSelectedPortfolios(TGUIElementID.kguiWealthAnalysisPortfolios, portfolioIDsToAdd.ToArray());
            }
        }

        #endregion

        #region Selected Portfolios List Box (remove)
        /// <summary>
        /// Handle MouseClick events on the selected portfolios list box - this should provide a popup to delete the 
        ///     selected portfolio
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedPortfoliosListBoxMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                ListBoxControl listBoxSelectedPortfolios = sender as ListBoxControl;
                int portfolioIndex = listBoxSelectedPortfolios.IndexFromPoint(e.Location);
                if (portfolioIndex > -1)
                {
                    PopupMenu popupMenu = new PopupMenu(m_barManager);
                    // Only Remove Portfolio(s) is offered here; no helper entries are added,
                    // unlike on the full list.
                    popupMenu.AddItem(this.m_barButton_RemovePortfolios);
                    popupMenu.ShowPopup(listBoxSelectedPortfolios.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Removes every selected entry from the selected portfolio list. It does nothing when
        /// nothing is selected.
        /// </summary>
        private void OnRemovePortfoliosBarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnRemovePortfoliosBarButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // This reads the field rather than the sender, because the sender is the bar item.
            ListBoxControl c = m_listBox_SelectedPortfolios;

            if (c.SelectedIndices.Count > 0)
            {
                List<int> portfolioIDsToRemove = new List<int>();

                foreach (DataRowView dr in c.SelectedItems)
                {
                    // Rows here are SelectedPortfoliosRow, the type of the selected list's table.
                    portfolioIDsToRemove.Add((dr.Row as PortfoliosDataSet.SelectedPortfoliosRow).PortfolioID);
                }
                // Removal is keyed by the same PortfolioID used when adding, and it is sent under
                // the selected list's ID.
                m_ViewController.RemoveSelectedPortfolios(TGUIElementID.kguiWealthAnalysisSelectedPortfolios, portfolioIDsToRemove.ToArray());
            }
        }

        private void OnSelectedPortfoliosListBoxMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnSelectedPortfoliosListBoxMouseDoubleClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            ListBoxControl c = sender as ListBoxControl;

            // The count check mirrors the add side, so a double-click on an empty selection sends
            // nothing.
            if (c.SelectedIndices.Count > 0)
            {
                List<int> portfolioIDsToRemove = new List<int>();

                foreach (DataRowView dr in c.SelectedItems)
                {
                    portfolioIDsToRemove.Add((dr.Row as PortfoliosDataSet.SelectedPortfoliosRow).PortfolioID);
                }
                m_ViewController.RemoveSelectedPortfolios(TGUIElementID.kguiWealthAnalysisSelectedPortfolios, portfolioIDsToRemove.ToArray());
            }

        }

        private void OnSelectedPortfoliosListBoxMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListBoxControl thisPortfoliosListBox = sender as ListBoxControl;

            // Same drag arming as the full list, and it writes the same shared field.
            m_PortfoliosDragDropPoint = new System.Drawing.Point(e.X, e.Y);

            // Client coordinates from the event match what IndexFromPoint expects, as in the full
            // list.
            int index = thisPortfoliosListBox.IndexFromPoint(m_PortfoliosDragDropPoint);

            if (index == -1)
            {
                m_PortfoliosDragDropPoint = System.Drawing.Point.Empty;
            }
        }

        private void OnSelectedPortfoliosListBoxMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListBoxControl thisPortfoliosListBox = sender as ListBoxControl;

            if (e.Button == System.Windows.Forms.MouseButtons.Left && m_PortfoliosDragDropPoint != System.Drawing.Point.Empty)
            {
                // Dragging out of the selected list uses Move, which must match the effect allowed
                // in OnPortfoliosListBoxDragOver.
                thisPortfoliosListBox.DoDragDrop(thisPortfoliosListBox, System.Windows.Forms.DragDropEffects.Move);

                DevExpress.Utils.DXMouseEventArgs mArgs = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
                mArgs.Handled = true;
            }
        }

        private void OnPortfoliosListBoxDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListBoxControl)) && e.Data.GetData(typeof(ListBoxControl)) != sender)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Drop on the full list means remove from the selection. The source is the selected list,
        /// so its rows are cast to SelectedPortfoliosRow.
        /// </summary>
        private void OnPortfoliosListBoxDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnPortfoliosListBoxDragDrop(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            if (e.Data.GetDataPresent(typeof(ListBoxControl)))
            {
                ListBoxControl portfolioListBox = e.Data.GetData(typeof(ListBoxControl)) as ListBoxControl;

                List<int> portfolioIDsToRemove = new List<int>();

                foreach (DataRowView dr in portfolioListBox.SelectedItems)
                {
                    portfolioIDsToRemove.Add((dr.Row as PortfoliosDataSet.SelectedPortfoliosRow).PortfolioID);
                }

                // All selected entries go in one RemoveSelectedPortfolios call, the same call the
                // menu and double-click paths make.
                m_ViewController.RemoveSelectedPortfolios(TGUIElementID.kguiWealthAnalysisSelectedPortfolios, portfolioIDsToRemove.ToArray());
            }
        }

        #endregion

        #region Wealth Analysis
        private void OnShowRealWealthResultsEditValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormWealthAnalysis.OnShowRealWealthResultsEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // The check button is the sender, and its Checked state, not a value, is what gets
            // sent.
            CheckButton c = sender as CheckButton;

            // Forwards the check state only for user clicks.
            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                // The ID is used as declared, the same one the check button was registered under.
                m_ViewController.SetShowRealWealthResults(TGUIElementID.kguiWealthAnalysisShowReaResults, c.Checked);
            }
        }

        private void OnInflationAdjustmentTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The sender is the inflation adjustment combo, whose items were rebuilt from the enum
            // at form start.
            ComboBoxEdit c = sender as ComboBoxEdit;

            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                TInflationAdjustmentType inflationAdjustmentType;
                // Maps the display string back to the enum. This relies on the strings added in
                // InitializeInflationAdjustmentTypeComboEdit.
                Utility.StringToInflationAdjustmentType(c.SelectedItem.ToString(), out inflationAdjustmentType);
                // The enum value filled in by the conversion goes to the controller together with
                // the adjustment type ID.
                m_ViewController.SetInflationAdjustmentType(TGUIElementID.kguiWealthAnalysisInflationAdjustmentType, inflationAdjustmentType);
            }
        }
        private void m_comboBox_InflationInstrument_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The sender is the instrument combo. Its items are not filled anywhere in this class,
            // so whatever fills them decides what each index means.
            ComboBoxEdit c = sender as ComboBoxEdit;
            if (c.Tag == null) // if c.Tag IS null then setting the value was a user action, if not the value is being set programmatically
            {
                // The instrument is sent as a combo index, so the combo's item order must match
                // the order the controller expects.
                m_ViewController.SetInflationInstrument(TGUIElementID.kguiWealthAnalysisInflationInstrument, c.SelectedIndex);
            }
        }
        #endregion

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases the designer container's components only when called from Dispose, not from
            // a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Runs whether disposing is true or false, so the base control always releases its own
            // resources.
            base.Dispose(disposing);
        }

        #region UI Initialization
        #region Initalize Control
/// <summary>
/// Creates every control, builds the Janus panel tree whose GUIDs tie each panel to its dock
/// information, and subscribes the handlers above to control events. Portfolio list items and
/// inflation combo items set here are replaced at OnFormStart by data binding and the enum-built
/// list.
/// </summary>
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWealthAnalysis));
this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
this.m_panel_Manager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
this.m_panel_Top = new Janus.Windows.UI.Dock.UIPanelGroup();
this.m_panel_selectedPortfolios = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_selectedPortfoliosContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_listBox_SelectedPortfolios = new DevExpress.XtraEditors.ListBoxControl();
this.m_panel_AnalysisType_Legacy = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_AnalysisTypeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_PanelGroup_Parameters = new Janus.Windows.UI.Dock.UIPanelGroup();
this.m_panelGroup_AnalysisTypeAndParameters = new Janus.Windows.UI.Dock.UIPanelGroup();
this.m_Panel_AnalysisType = new Janus.Windows.UI.Dock.UIPanel();
this.uiPanel0Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_listBox_AnalysisType = new DevExpress.XtraEditors.ListBoxControl();
this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanelGroup();
this.m_panel_NoneParameters = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_NoneParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_panel_WealthDistributionParameters = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_WealthDistributionParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_label_TargetHorizon = new DevExpress.XtraEditors.LabelControl();
this.m_spinEdit_TargetHorizon = new DevExpress.XtraEditors.SpinEdit();
this.m_panel_TargetWealthProbabilityParameters = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_TargetWealthParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_label_ProbabilityTargetHorizon = new DevExpress.XtraEditors.LabelControl();
this.m_spinEdit_ProbabilityTargetHorizon = new DevExpress.XtraEditors.SpinEdit();
this.m_label_TargetWealth = new DevExpress.XtraEditors.LabelControl();
this.m_spinEdit_TargetWealth = new DevExpress.XtraEditors.SpinEdit();
this.m_panel_WealthPotentialParameters = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_WealthPotentialParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_label_PotentialTargetHorizon = new DevExpress.XtraEditors.LabelControl();
this.m_spinEdit_PotentialTargetHorizon = new DevExpress.XtraEditors.SpinEdit();
this.m_label_Confidence = new DevExpress.XtraEditors.LabelControl();
this.m_checkButton_ShowRealResults = new DevExpress.XtraEditors.CheckButton();
this.m_spinEdit_WealthConfidence = new DevExpress.XtraEditors.SpinEdit();
this.m_panel_ShowRealResults = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_ShowRealResultsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_comboBox_ShowRealResults = new DevExpress.XtraEditors.ComboBoxEdit();
this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
this.m_barButton_AddPortfolios = new DevExpress.XtraBars.BarButtonItem();
this.m_barButton_RemovePortfolios = new DevExpress.XtraBars.BarButtonItem();
this.m_label_InflationRate = new DevExpress.XtraEditors.LabelControl();
this.m_spinEdit_InflationRate = new DevExpress.XtraEditors.SpinEdit();
this.m_label_InflationInstrument = new DevExpress.XtraEditors.LabelControl();
this.m_comboBox_InflationInstrument = new DevExpress.XtraEditors.ComboBoxEdit();
this.m_panel_Results = new Janus.Windows.UI.Dock.UIPanelGroup();
this.m_panel_Chart = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_ChartContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.nChartControl = new Nevron.Chart.WinForm.NChartControl();
this.m_panel_ChartData = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_ChartDataContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_grid_ChartDistributionTulipData = new DevExpress.XtraGrid.GridControl();
this.m_gridView_ChartDistributionTulipData = new DevExpress.XtraGrid.Views.Grid.GridView();
this.m_grid_ChartPotentialData = new DevExpress.XtraGrid.GridControl();
this.m_gridView_ChartPotentialData = new DevExpress.XtraGrid.Views.Grid.GridView();
this.m_grid_ChartProbabilityData = new DevExpress.XtraGrid.GridControl();
this.m_gridView_ChartProbabilityData = new DevExpress.XtraGrid.Views.Grid.GridView();
this.m_grid_ChartDistributionData = new DevExpress.XtraGrid.GridControl();
this.m_gridView_ChartDistributionData = new DevExpress.XtraGrid.Views.Grid.GridView();
this.m_panel_CashFlowSchedule = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_CashFlowScheduleContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_gridControl_CashFlowSchedule = new DevExpress.XtraGrid.GridControl();
this.m_gridView_CashFlowSchedule = new DevExpress.XtraGrid.Views.Grid.GridView();
this.m_bandedGridView_CashFlowSchedule = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
this.m_gridBand_Date = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
this.m_gridBand_Contribution = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
this.m_gridBand_Disbursement = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
this.m_gridBand_NetCashFlow = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
this.m_panel_WealthRules = new Janus.Windows.UI.Dock.UIPanel();
this.m_panel_WealthRulesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_grid_DefinedWealthRules = new DevExpress.XtraGrid.GridControl();
this.m_gridView_DefinedWealthRules = new DevExpress.XtraGrid.Views.Grid.GridView();
this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
this.colCashFlowRuleType = new DevExpress.XtraGrid.Columns.GridColumn();
this.m_repositoryItem_DeleteRule = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
this.m_panel_MiddleContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
this.m_panel_Middle = new Janus.Windows.UI.Dock.UIPanel();
((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Manager)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
this.m_panel_Main.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Top)).BeginInit();
this.m_panel_Top.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_panel_selectedPortfolios)).BeginInit();
this.m_panel_selectedPortfolios.SuspendLayout();
this.m_panel_selectedPortfoliosContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_listBox_SelectedPortfolios)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_AnalysisType_Legacy)).BeginInit();
this.m_panel_AnalysisType_Legacy.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_PanelGroup_Parameters)).BeginInit();
this.m_PanelGroup_Parameters.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_panelGroup_AnalysisTypeAndParameters)).BeginInit();
this.m_panelGroup_AnalysisTypeAndParameters.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_Panel_AnalysisType)).BeginInit();
this.m_Panel_AnalysisType.SuspendLayout();
this.uiPanel0Container.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_listBox_AnalysisType)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
this.m_panel_Parameters.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_panel_NoneParameters)).BeginInit();
this.m_panel_NoneParameters.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_panel_WealthDistributionParameters)).BeginInit();
this.m_panel_WealthDistributionParameters.SuspendLayout();
this.m_panel_WealthDistributionParametersContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TargetHorizon.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_TargetWealthProbabilityParameters)).BeginInit();
this.m_panel_TargetWealthProbabilityParameters.SuspendLayout();
this.m_panel_TargetWealthParametersContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_ProbabilityTargetHorizon.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TargetWealth.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_WealthPotentialParameters)).BeginInit();
this.m_panel_WealthPotentialParameters.SuspendLayout();
this.m_panel_WealthPotentialParametersContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PotentialTargetHorizon.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_WealthConfidence.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_ShowRealResults)).BeginInit();
this.m_panel_ShowRealResults.SuspendLayout();
this.m_panel_ShowRealResultsContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ShowRealResults.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_InflationRate.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_comboBox_InflationInstrument.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Results)).BeginInit();
this.m_panel_Results.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Chart)).BeginInit();
this.m_panel_Chart.SuspendLayout();
this.m_panel_ChartContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_panel_ChartData)).BeginInit();
this.m_panel_ChartData.SuspendLayout();
this.m_panel_ChartDataContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_grid_ChartDistributionTulipData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_ChartDistributionTulipData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_grid_ChartPotentialData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_ChartPotentialData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_grid_ChartProbabilityData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_ChartProbabilityData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_grid_ChartDistributionData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_ChartDistributionData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_CashFlowSchedule)).BeginInit();
this.m_panel_CashFlowSchedule.SuspendLayout();
this.m_panel_CashFlowScheduleContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_gridControl_CashFlowSchedule)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_CashFlowSchedule)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_bandedGridView_CashFlowSchedule)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_WealthRules)).BeginInit();
this.m_panel_WealthRules.SuspendLayout();
this.m_panel_WealthRulesContainer.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.m_grid_DefinedWealthRules)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_DefinedWealthRules)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_DeleteRule)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Middle)).BeginInit();
this.m_panel_Middle.SuspendLayout();
this.SuspendLayout();
//
// m_listBox_Portfolios
//
this.m_listBox_Portfolios.AllowDrop = true;
this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(229)))));
this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
this.m_listBox_Portfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Left;
this.m_listBox_Portfolios.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
this.m_listBox_Portfolios.Items.AddRange(new object[] {
"Current",
"Benchmark",
"Benchmark 2"});
this.m_listBox_Portfolios.Location = new System.Drawing.Point(0, 0);
this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
this.m_listBox_Portfolios.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
this.m_listBox_Portfolios.Size = new System.Drawing.Size(164, 650);
this.m_listBox_Portfolios.TabIndex = 1;
this.m_listBox_Portfolios.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnPortfoliosListBoxDragDrop);
this.m_listBox_Portfolios.DragOver += new System.Windows.Forms.DragEventHandler(this.OnPortfoliosListBoxDragOver);
this.m_listBox_Portfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseClick);
this.m_listBox_Portfolios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseDoubleClick);
this.m_listBox_Portfolios.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseDown);
this.m_listBox_Portfolios.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseMove);
//
// m_panel_Manager
//
this.m_panel_Manager.AllowPanelDrag = false;
this.m_panel_Manager.AllowPanelDrop = false;
this.m_panel_Manager.ContainerControl = this;
this.m_panel_Manager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Both;
this.m_panel_Manager.DefaultPanelSettings.AutoHideButtonVisible = false;
this.m_panel_Manager.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.AutoHide;
this.m_panel_Manager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Small;
this.m_panel_Manager.DefaultPanelSettings.CloseButtonVisible = false;
this.m_panel_Manager.DefaultPanelSettings.TabAlignment = Janus.Windows.UI.Dock.TabAlignment.Bottom;
this.m_panel_Manager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
this.m_panel_Main.Id = new System.Guid("fe7be7f2-54e0-4791-9f71-70714ff95d90");
this.m_panel_Main.StaticGroup = true;
this.m_panel_Top.Id = new System.Guid("2c071f26-bd4a-46be-a82c-771a19cf112f");
this.m_panel_Top.StaticGroup = true;
this.m_panel_selectedPortfolios.Id = new System.Guid("b984795b-2921-4764-9bfa-b4733b172e88");
this.m_panel_Top.Panels.Add(this.m_panel_selectedPortfolios);
this.m_panel_AnalysisType_Legacy.Id = new System.Guid("ab8eec92-fcfa-4723-902d-6567b8a77363");
this.m_panel_Top.Panels.Add(this.m_panel_AnalysisType_Legacy);
this.m_PanelGroup_Parameters.Id = new System.Guid("de4938b9-8ba5-420d-8622-e5f3154d5ad7");
this.m_PanelGroup_Parameters.StaticGroup = true;
this.m_panelGroup_AnalysisTypeAndParameters.Id = new System.Guid("d4aaf3f4-47ac-4bdc-b5c3-1313bc777fc3");
this.m_Panel_AnalysisType.Id = new System.Guid("bca6ee4b-06cc-45d8-86e0-432cd9be28ba");
this.m_panelGroup_AnalysisTypeAndParameters.Panels.Add(this.m_Panel_AnalysisType);
this.m_panel_Parameters.Id = new System.Guid("e4f33678-703d-400a-b1df-ad476b2d2456");
this.m_panel_Parameters.StaticGroup = true;
this.m_panel_NoneParameters.Id = new System.Guid("a09c2872-0f91-44d8-ba27-c1e4e2d9ed5a");
this.m_panel_Parameters.Panels.Add(this.m_panel_NoneParameters);
this.m_panel_WealthDistributionParameters.Id = new System.Guid("65d1b4bb-a37e-4c9d-8809-706ee3d822e3");
this.m_panel_Parameters.Panels.Add(this.m_panel_WealthDistributionParameters);
this.m_panel_TargetWealthProbabilityParameters.Id = new System.Guid("2de3d7ab-413e-40f9-9d46-60dd9935409d");
this.m_panel_Parameters.Panels.Add(this.m_panel_TargetWealthProbabilityParameters);
this.m_panel_WealthPotentialParameters.Id = new System.Guid("f30ca568-5fba-44c3-bcea-2bba63022a66");
this.m_panel_Parameters.Panels.Add(this.m_panel_WealthPotentialParameters);
this.m_panelGroup_AnalysisTypeAndParameters.Panels.Add(this.m_panel_Parameters);
this.m_PanelGroup_Parameters.Panels.Add(this.m_panelGroup_AnalysisTypeAndParameters);
this.m_panel_ShowRealResults.Id = new System.Guid("99141611-51ae-4699-a83e-55898e3a8994");
this.m_PanelGroup_Parameters.Panels.Add(this.m_panel_ShowRealResults);
this.m_panel_Top.Panels.Add(this.m_PanelGroup_Parameters);
this.m_panel_Main.Panels.Add(this.m_panel_Top);
this.m_panel_Results.Id = new System.Guid("bc435012-6664-4368-98b5-fca4a1e7301d");
this.m_panel_Results.StaticGroup = true;
this.m_panel_Chart.Id = new System.Guid("a488a6bf-296f-4f2c-81b1-fa53d60a8e09");
this.m_panel_Results.Panels.Add(this.m_panel_Chart);
this.m_panel_ChartData.Id = new System.Guid("32681299-0552-4306-a2f5-9c2cb1de5718");
this.m_panel_Results.Panels.Add(this.m_panel_ChartData);
this.m_panel_CashFlowSchedule.Id = new System.Guid("8dd75e5c-1352-48a7-ab30-00fcd09d0615");
this.m_panel_Results.Panels.Add(this.m_panel_CashFlowSchedule);
this.m_panel_WealthRules.Id = new System.Guid("b87c2782-4104-46d1-b026-10d0ed4aca36");
this.m_panel_Results.Panels.Add(this.m_panel_WealthRules);
this.m_panel_Main.Panels.Add(this.m_panel_Results);
this.m_panel_Manager.Panels.Add(this.m_panel_Main);
this.m_panel_Manager.BeginPanelInfo();
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("fe7be7f2-54e0-4791-9f71-70714ff95d90"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(730, 644), true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("2c071f26-bd4a-46be-a82c-771a19cf112f"), new System.Guid("fe7be7f2-54e0-4791-9f71-70714ff95d90"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 200, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("b984795b-2921-4764-9bfa-b4733b172e88"), new System.Guid("2c071f26-bd4a-46be-a82c-771a19cf112f"), 200, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("ab8eec92-fcfa-4723-902d-6567b8a77363"), new System.Guid("2c071f26-bd4a-46be-a82c-771a19cf112f"), 200, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("de4938b9-8ba5-420d-8622-e5f3154d5ad7"), new System.Guid("2c071f26-bd4a-46be-a82c-771a19cf112f"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, false, 440, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("d4aaf3f4-47ac-4bdc-b5c3-1313bc777fc3"), new System.Guid("de4938b9-8ba5-420d-8622-e5f3154d5ad7"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, false, 168, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("bca6ee4b-06cc-45d8-86e0-432cd9be28ba"), new System.Guid("d4aaf3f4-47ac-4bdc-b5c3-1313bc777fc3"), 200, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("e4f33678-703d-400a-b1df-ad476b2d2456"), new System.Guid("d4aaf3f4-47ac-4bdc-b5c3-1313bc777fc3"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 296, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("a09c2872-0f91-44d8-ba27-c1e4e2d9ed5a"), new System.Guid("e4f33678-703d-400a-b1df-ad476b2d2456"), -1, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("65d1b4bb-a37e-4c9d-8809-706ee3d822e3"), new System.Guid("e4f33678-703d-400a-b1df-ad476b2d2456"), -1, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("2de3d7ab-413e-40f9-9d46-60dd9935409d"), new System.Guid("e4f33678-703d-400a-b1df-ad476b2d2456"), -1, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("f30ca568-5fba-44c3-bcea-2bba63022a66"), new System.Guid("e4f33678-703d-400a-b1df-ad476b2d2456"), -1, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("99141611-51ae-4699-a83e-55898e3a8994"), new System.Guid("de4938b9-8ba5-420d-8622-e5f3154d5ad7"), 28, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("bc435012-6664-4368-98b5-fca4a1e7301d"), new System.Guid("fe7be7f2-54e0-4791-9f71-70714ff95d90"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 440, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("a488a6bf-296f-4f2c-81b1-fa53d60a8e09"), new System.Guid("bc435012-6664-4368-98b5-fca4a1e7301d"), -1, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("32681299-0552-4306-a2f5-9c2cb1de5718"), new System.Guid("bc435012-6664-4368-98b5-fca4a1e7301d"), -1, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("8dd75e5c-1352-48a7-ab30-00fcd09d0615"), new System.Guid("bc435012-6664-4368-98b5-fca4a1e7301d"), -1, true);
this.m_panel_Manager.AddDockPanelInfo(new System.Guid("b87c2782-4104-46d1-b026-10d0ed4aca36"), new System.Guid("bc435012-6664-4368-98b5-fca4a1e7301d"), -1, true);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("fe7be7f2-54e0-4791-9f71-70714ff95d90"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("2c071f26-bd4a-46be-a82c-771a19cf112f"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("ab8eec92-fcfa-4723-902d-6567b8a77363"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("e4f33678-703d-400a-b1df-ad476b2d2456"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("65d1b4bb-a37e-4c9d-8809-706ee3d822e3"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("78976991-d60d-4e60-9d77-170879bde0b2"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("bc435012-6664-4368-98b5-fca4a1e7301d"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("a488a6bf-296f-4f2c-81b1-fa53d60a8e09"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("32681299-0552-4306-a2f5-9c2cb1de5718"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("8dd75e5c-1352-48a7-ab30-00fcd09d0615"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("b984795b-2921-4764-9bfa-b4733b172e88"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("a09c2872-0f91-44d8-ba27-c1e4e2d9ed5a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("2de3d7ab-413e-40f9-9d46-60dd9935409d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("f30ca568-5fba-44c3-bcea-2bba63022a66"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("61ed5273-8b45-4963-8556-acdfb041ac8a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("9e7ffc1f-c5ce-40ef-9147-7eea8c9ac93b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("b87c2782-4104-46d1-b026-10d0ed4aca36"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("99141611-51ae-4699-a83e-55898e3a8994"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("bca6ee4b-06cc-45d8-86e0-432cd9be28ba"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.m_panel_Manager.EndPanelInfo();
//
// m_panel_Main
//
this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
this.m_panel_Main.Location = new System.Drawing.Point(167, 3);
this.m_panel_Main.Name = "m_panel_Main";
this.m_panel_Main.Size = new System.Drawing.Size(730, 644);
this.m_panel_Main.TabIndex = 4;
this.m_panel_Main.Text = "Main";
//
// m_panel_Top
//
this.m_panel_Top.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
this.m_panel_Top.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
this.m_panel_Top.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
this.m_panel_Top.Location = new System.Drawing.Point(0, 0);
this.m_panel_Top.MaximumSize = new System.Drawing.Size(800, 200);
this.m_panel_Top.MinimumSize = new System.Drawing.Size(800, 200);
this.m_panel_Top.Name = "m_panel_Top";
this.m_panel_Top.Size = new System.Drawing.Size(730, 200);
this.m_panel_Top.TabIndex = 4;
this.m_panel_Top.Text = "Top";
//
// m_panel_selectedPortfolios
//
this.m_panel_selectedPortfolios.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
this.m_panel_selectedPortfolios.InnerContainer = this.m_panel_selectedPortfoliosContainer;
this.m_panel_selectedPortfolios.Location = new System.Drawing.Point(0, 0);
this.m_panel_selectedPortfolios.Name = "m_panel_selectedPortfolios";
this.m_panel_selectedPortfolios.Size = new System.Drawing.Size(226, 200);
this.m_panel_selectedPortfolios.TabIndex = 4;
this.m_panel_selectedPortfolios.Text = "Select Portfolios (up to 5)";
//
// m_panel_selectedPortfoliosContainer
//
this.m_panel_selectedPortfoliosContainer.Controls.Add(this.m_listBox_SelectedPortfolios);
this.m_panel_selectedPortfoliosContainer.Location = new System.Drawing.Point(1, 23);
this.m_panel_selectedPortfoliosContainer.Name = "m_panel_selectedPortfoliosContainer";
this.m_panel_selectedPortfoliosContainer.Size = new System.Drawing.Size(224, 176);
this.m_panel_selectedPortfoliosContainer.TabIndex = 0;
//
// m_listBox_SelectedPortfolios
//
this.m_listBox_SelectedPortfolios.AllowDrop = true;
this.m_listBox_SelectedPortfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.m_listBox_SelectedPortfolios.Dock = System.Windows.Forms.DockStyle.Fill;
this.m_listBox_SelectedPortfolios.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
this.m_listBox_SelectedPortfolios.Location = new System.Drawing.Point(0, 0);
this.m_listBox_SelectedPortfolios.Name = "m_listBox_SelectedPortfolios";
this.m_listBox_SelectedPortfolios.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
this.m_listBox_SelectedPortfolios.Size = new System.Drawing.Size(224, 176);
this.m_listBox_SelectedPortfolios.TabIndex = 2;
this.m_listBox_SelectedPortfolios.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnSelectedPortfoliosListBoxDragDrop);
this.m_listBox_SelectedPortfolios.DragOver += new System.Windows.Forms.DragEventHandler(this.OnSelectedPortfoliosListBoxDragOver);
this.m_listBox_SelectedPortfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnSelectedPortfoliosListBoxMouseClick);
this.m_listBox_SelectedPortfolios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnSelectedPortfoliosListBoxMouseDoubleClick);
this.m_listBox_SelectedPortfolios.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSelectedPortfoliosListBoxMouseDown);
this.m_listBox_SelectedPortfolios.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnSelectedPortfoliosListBoxMouseMove);
//
// m_panel_AnalysisType_Legacy
//
this.m_panel_AnalysisType_Legacy.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
this.m_panel_AnalysisType_Legacy.Closed = true;
this.m_panel_AnalysisType_Legacy.InnerContainer = this.m_panel_AnalysisTypeContainer;
this.m_panel_AnalysisType_Legacy.Location = new System.Drawing.Point(175, 0);
this.m_panel_AnalysisType_Legacy.Name = "m_panel_AnalysisType_Legacy";
this.m_panel_AnalysisType_Legacy.Size = new System.Drawing.Size(171, 200);
this.m_panel_AnalysisType_Legacy.TabIndex = 4;
this.m_panel_AnalysisType_Legacy.Text = "Wealth Analysis Type";
//
// m_panel_AnalysisTypeContainer
//
this.m_panel_AnalysisTypeContainer.Location = new System.Drawing.Point(0, 0);
this.m_panel_AnalysisTypeContainer.Name = "m_panel_AnalysisTypeContainer";
this.m_panel_AnalysisTypeContainer.Size = new System.Drawing.Size(171, 200);
this.m_panel_AnalysisTypeContainer.TabIndex = 0;
//
// m_PanelGroup_Parameters
//
this.m_PanelGroup_Parameters.Location = new System.Drawing.Point(230, 0);
this.m_PanelGroup_Parameters.Name = "m_PanelGroup_Parameters";
this.m_PanelGroup_Parameters.Size = new System.Drawing.Size(500, 200);
this.m_PanelGroup_Parameters.TabIndex = 5;
//
// m_panelGroup_AnalysisTypeAndParameters
//
this.m_panelGroup_AnalysisTypeAndParameters.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
this.m_panelGroup_AnalysisTypeAndParameters.Location = new System.Drawing.Point(0, 0);
this.m_panelGroup_AnalysisTypeAndParameters.Name = "m_panelGroup_AnalysisTypeAndParameters";
this.m_panelGroup_AnalysisTypeAndParameters.Size = new System.Drawing.Size(500, 168);
this.m_panelGroup_AnalysisTypeAndParameters.TabIndex = 5;
//
// m_Panel_AnalysisType
//
this.m_Panel_AnalysisType.InnerContainer = this.uiPanel0Container;
this.m_Panel_AnalysisType.Location = new System.Drawing.Point(0, 0);
this.m_Panel_AnalysisType.Name = "m_Panel_AnalysisType";
this.m_Panel_AnalysisType.Size = new System.Drawing.Size(200, 168);
this.m_Panel_AnalysisType.TabIndex = 4;
this.m_Panel_AnalysisType.Text = "Wealth Analysis Type";
//
// uiPanel0Container
//
this.uiPanel0Container.Controls.Add(this.m_listBox_AnalysisType);
this.uiPanel0Container.Location = new System.Drawing.Point(1, 23);
this.uiPanel0Container.Name = "uiPanel0Container";
this.uiPanel0Container.Size = new System.Drawing.Size(198, 144);
this.uiPanel0Container.TabIndex = 0;
//
// m_listBox_AnalysisType
//
this.m_listBox_AnalysisType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.m_listBox_AnalysisType.Dock = System.Windows.Forms.DockStyle.Fill;
this.m_listBox_AnalysisType.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
this.m_listBox_AnalysisType.Location = new System.Drawing.Point(0, 0);
this.m_listBox_AnalysisType.Name = "m_listBox_AnalysisType";
this.m_listBox_AnalysisType.Size = new System.Drawing.Size(198, 144);
this.m_listBox_AnalysisType.TabIndex = 1;
this.m_listBox_AnalysisType.SelectedIndexChanged += new System.EventHandler(this.OnAnalysisTypeSelectedIndexChanged);
this.m_listBox_AnalysisType.DoubleClick += new System.EventHandler(this.OnAnalysisTypeDoubleClick);
this.m_listBox_AnalysisType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnAnalysisTypeMouseDown);
//
// m_panel_Parameters
//
this.m_panel_Parameters.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
this.m_panel_Parameters.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
this.m_panel_Parameters.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
this.m_panel_Parameters.Location = new System.Drawing.Point(204, 0);
this.m_panel_Parameters.Name = "m_panel_Parameters";
this.m_panel_Parameters.SelectedPanel = this.m_panel_WealthPotentialParameters;
this.m_panel_Parameters.Size = new System.Drawing.Size(296, 168);
this.m_panel_Parameters.TabIndex = 4;
this.m_panel_Parameters.Text = "Parameters";
//
// m_panel_NoneParameters
//
this.m_panel_NoneParameters.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ControlContainerNoBorder;
this.m_panel_NoneParameters.InnerContainer = this.m_panel_NoneParametersContainer;
this.m_panel_NoneParameters.Location = new System.Drawing.Point(0, 21);
this.m_panel_NoneParameters.Name = "m_panel_NoneParameters";
this.m_panel_NoneParameters.Size = new System.Drawing.Size(296, 147);
this.m_panel_NoneParameters.TabIndex = 4;
this.m_panel_NoneParameters.Tag = "None";
//
// m_panel_NoneParametersContainer
//
this.m_panel_NoneParametersContainer.Location = new System.Drawing.Point(1, 23);
this.m_panel_NoneParametersContainer.Name = "m_panel_NoneParametersContainer";
this.m_panel_NoneParametersContainer.Size = new System.Drawing.Size(294, 123);
this.m_panel_NoneParametersContainer.TabIndex = 0;
//
// m_panel_WealthDistributionParameters
//
this.m_panel_WealthDistributionParameters.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ControlContainerNoBorder;
this.m_panel_WealthDistributionParameters.InnerContainer = this.m_panel_WealthDistributionParametersContainer;
this.m_panel_WealthDistributionParameters.Location = new System.Drawing.Point(0, 21);
this.m_panel_WealthDistributionParameters.Name = "m_panel_WealthDistributionParameters";
this.m_panel_WealthDistributionParameters.Size = new System.Drawing.Size(296, 147);
this.m_panel_WealthDistributionParameters.TabIndex = 4;
this.m_panel_WealthDistributionParameters.Tag = "WealthDistribution";
this.m_panel_WealthDistributionParameters.Text = "Wealth Distribution Parameters";
//
// m_panel_WealthDistributionParametersContainer
//
this.m_panel_WealthDistributionParametersContainer.Controls.Add(this.m_label_TargetHorizon);
this.m_panel_WealthDistributionParametersContainer.Controls.Add(this.m_spinEdit_TargetHorizon);
this.m_panel_WealthDistributionParametersContainer.Location = new System.Drawing.Point(1, 23);
this.m_panel_WealthDistributionParametersContainer.Name = "m_panel_WealthDistributionParametersContainer";
this.m_panel_WealthDistributionParametersContainer.Size = new System.Drawing.Size(294, 123);
this.m_panel_WealthDistributionParametersContainer.TabIndex = 0;
//
// m_label_TargetHorizon
//
this.m_label_TargetHorizon.Location = new System.Drawing.Point(23, 15);
this.m_label_TargetHorizon.Name = "m_label_TargetHorizon";
this.m_label_TargetHorizon.Size = new System.Drawing.Size(75, 13);
this.m_label_TargetHorizon.TabIndex = 3;
this.m_label_TargetHorizon.Text = "Target Horizon:";
//
// m_spinEdit_TargetHorizon
//
this.m_spinEdit_TargetHorizon.EditValue = new decimal(new int[] {
10,
0,
0,
0});
this.m_spinEdit_TargetHorizon.Location = new System.Drawing.Point(127, 12);
this.m_spinEdit_TargetHorizon.Name = "m_spinEdit_TargetHorizon";
this.m_spinEdit_TargetHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()});
this.m_spinEdit_TargetHorizon.Size = new System.Drawing.Size(100, 20);
this.m_spinEdit_TargetHorizon.TabIndex = 1;
this.m_spinEdit_TargetHorizon.EditValueChanged += new System.EventHandler(this.OnTargetHorizonEditValueChanged);
//
// m_panel_TargetWealthProbabilityParameters
//
this.m_panel_TargetWealthProbabilityParameters.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ControlContainerNoBorder;
this.m_panel_TargetWealthProbabilityParameters.InnerContainer = this.m_panel_TargetWealthParametersContainer;
this.m_panel_TargetWealthProbabilityParameters.Location = new System.Drawing.Point(0, 21);
this.m_panel_TargetWealthProbabilityParameters.Name = "m_panel_TargetWealthProbabilityParameters";
this.m_panel_TargetWealthProbabilityParameters.Size = new System.Drawing.Size(296, 147);
this.m_panel_TargetWealthProbabilityParameters.TabIndex = 4;
this.m_panel_TargetWealthProbabilityParameters.Tag = "TargetWealthProbability";
this.m_panel_TargetWealthProbabilityParameters.Text = "Target Wealth Probability Parameters";
//
// m_panel_TargetWealthParametersContainer
//
this.m_panel_TargetWealthParametersContainer.Controls.Add(this.m_label_ProbabilityTargetHorizon);
this.m_panel_TargetWealthParametersContainer.Controls.Add(this.m_spinEdit_ProbabilityTargetHorizon);
this.m_panel_TargetWealthParametersContainer.Controls.Add(this.m_label_TargetWealth);
this.m_panel_TargetWealthParametersContainer.Controls.Add(this.m_spinEdit_TargetWealth);
this.m_panel_TargetWealthParametersContainer.Location = new System.Drawing.Point(1, 23);
this.m_panel_TargetWealthParametersContainer.Name = "m_panel_TargetWealthParametersContainer";
this.m_panel_TargetWealthParametersContainer.Size = new System.Drawing.Size(294, 123);
this.m_panel_TargetWealthParametersContainer.TabIndex = 0;
//
// m_label_ProbabilityTargetHorizon
//
this.m_label_ProbabilityTargetHorizon.Location = new System.Drawing.Point(23, 15);
this.m_label_ProbabilityTargetHorizon.Name = "m_label_ProbabilityTargetHorizon";
this.m_label_ProbabilityTargetHorizon.Size = new System.Drawing.Size(75, 13);
this.m_label_ProbabilityTargetHorizon.TabIndex = 12;
this.m_label_ProbabilityTargetHorizon.Text = "Target Horizon:";
//
// m_spinEdit_ProbabilityTargetHorizon
//
this.m_spinEdit_ProbabilityTargetHorizon.EditValue = new decimal(new int[] {
10,
0,
0,
0});
this.m_spinEdit_ProbabilityTargetHorizon.Location = new System.Drawing.Point(127, 12);
this.m_spinEdit_ProbabilityTargetHorizon.Name = "m_spinEdit_ProbabilityTargetHorizon";
this.m_spinEdit_ProbabilityTargetHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()});
this.m_spinEdit_ProbabilityTargetHorizon.Size = new System.Drawing.Size(100, 20);
this.m_spinEdit_ProbabilityTargetHorizon.TabIndex = 11;
this.m_spinEdit_ProbabilityTargetHorizon.EditValueChanged += new System.EventHandler(this.OnTargetHorizonEditValueChanged);
//
// m_label_TargetWealth
//
this.m_label_TargetWealth.Location = new System.Drawing.Point(23, 47);
this.m_label_TargetWealth.Name = "m_label_TargetWealth";
this.m_label_TargetWealth.Size = new System.Drawing.Size(73, 13);
this.m_label_TargetWealth.TabIndex = 5;
this.m_label_TargetWealth.Text = "Target Wealth:";
//
// m_spinEdit_TargetWealth
//
this.m_spinEdit_TargetWealth.EditValue = new decimal(new int[] {
1,
0,
0,
0});
this.m_spinEdit_TargetWealth.Location = new System.Drawing.Point(127, 44);
this.m_spinEdit_TargetWealth.Name = "m_spinEdit_TargetWealth";
this.m_spinEdit_TargetWealth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()});
this.m_spinEdit_TargetWealth.Size = new System.Drawing.Size(100, 20);
this.m_spinEdit_TargetWealth.TabIndex = 4;
this.m_spinEdit_TargetWealth.EditValueChanged += new System.EventHandler(this.OnTargetWealthEditValueChanged);
//
// m_panel_WealthPotentialParameters
//
this.m_panel_WealthPotentialParameters.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ControlContainerNoBorder;
this.m_panel_WealthPotentialParameters.InnerContainer = this.m_panel_WealthPotentialParametersContainer;
this.m_panel_WealthPotentialParameters.Location = new System.Drawing.Point(0, 21);
this.m_panel_WealthPotentialParameters.Name = "m_panel_WealthPotentialParameters";
this.m_panel_WealthPotentialParameters.Size = new System.Drawing.Size(296, 147);
this.m_panel_WealthPotentialParameters.TabIndex = 4;
this.m_panel_WealthPotentialParameters.Tag = "WealthPotential";
this.m_panel_WealthPotentialParameters.Text = "Wealth Potential Parameters";
//
// m_panel_WealthPotentialParametersContainer
//
this.m_panel_WealthPotentialParametersContainer.Controls.Add(this.m_label_PotentialTargetHorizon);
this.m_panel_WealthPotentialParametersContainer.Controls.Add(this.m_spinEdit_PotentialTargetHorizon);
this.m_panel_WealthPotentialParametersContainer.Controls.Add(this.m_label_Confidence);
this.m_panel_WealthPotentialParametersContainer.Controls.Add(this.m_checkButton_ShowRealResults);
this.m_panel_WealthPotentialParametersContainer.Controls.Add(this.m_spinEdit_WealthConfidence);
this.m_panel_WealthPotentialParametersContainer.Location = new System.Drawing.Point(1, 23);
this.m_panel_WealthPotentialParametersContainer.Name = "m_panel_WealthPotentialParametersContainer";
this.m_panel_WealthPotentialParametersContainer.Size = new System.Drawing.Size(294, 123);
this.m_panel_WealthPotentialParametersContainer.TabIndex = 0;
//
// m_label_PotentialTargetHorizon
//
this.m_label_PotentialTargetHorizon.Location = new System.Drawing.Point(23, 15);
this.m_label_PotentialTargetHorizon.Name = "m_label_PotentialTargetHorizon";
this.m_label_PotentialTargetHorizon.Size = new System.Drawing.Size(75, 13);
this.m_label_PotentialTargetHorizon.TabIndex = 10;
this.m_label_PotentialTargetHorizon.Text = "Target Horizon:";
//
// m_spinEdit_PotentialTargetHorizon
//
this.m_spinEdit_PotentialTargetHorizon.EditValue = new decimal(new int[] {
10,
0,
0,
0});
this.m_spinEdit_PotentialTargetHorizon.Location = new System.Drawing.Point(127, 12);
this.m_spinEdit_PotentialTargetHorizon.Name = "m_spinEdit_PotentialTargetHorizon";
this.m_spinEdit_PotentialTargetHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()});
this.m_spinEdit_PotentialTargetHorizon.Size = new System.Drawing.Size(100, 20);
this.m_spinEdit_PotentialTargetHorizon.TabIndex = 9;
this.m_spinEdit_PotentialTargetHorizon.EditValueChanged += new System.EventHandler(this.OnTargetHorizonEditValueChanged);
//
// m_label_Confidence
//
this.m_label_Confidence.Location = new System.Drawing.Point(23, 47);
this.m_label_Confidence.Name = "m_label_Confidence";
this.m_label_Confidence.Size = new System.Drawing.Size(58, 13);
this.m_label_Confidence.TabIndex = 7;
this.m_label_Confidence.Text = "Confidence:";
//
// m_checkButton_ShowRealResults
//
this.m_checkButton_ShowRealResults.AllowFocus = false;
this.m_checkButton_ShowRealResults.Location = new System.Drawing.Point(23, 84);
this.m_checkButton_ShowRealResults.Name = "m_checkButton_ShowRealResults";
this.m_checkButton_ShowRealResults.Size = new System.Drawing.Size(175, 23);
this.m_checkButton_ShowRealResults.TabIndex = 12;
this.m_checkButton_ShowRealResults.Text = "Show Inflation-Adjusted Results";
this.m_checkButton_ShowRealResults.Visible = false;
this.m_checkButton_ShowRealResults.CheckedChanged += new System.EventHandler(this.OnShowRealWealthResultsEditValueChanged);
//
// m_spinEdit_WealthConfidence
//
this.m_spinEdit_WealthConfidence.EditValue = new decimal(new int[] {
5,
0,
0,
65536});
this.m_spinEdit_WealthConfidence.Location = new System.Drawing.Point(127, 44);
this.m_spinEdit_WealthConfidence.Name = "m_spinEdit_WealthConfidence";
this.m_spinEdit_WealthConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()});
this.m_spinEdit_WealthConfidence.Size = new System.Drawing.Size(100, 20);
this.m_spinEdit_WealthConfidence.TabIndex = 6;
this.m_spinEdit_WealthConfidence.EditValueChanged += new System.EventHandler(this.OnWealthConfidenceEditValueChanged);
//
// m_panel_ShowRealResults
//
this.m_panel_ShowRealResults.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
this.m_panel_ShowRealResults.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
this.m_panel_ShowRealResults.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
this.m_panel_ShowRealResults.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ControlContainerNoShadow;
this.m_panel_ShowRealResults.InnerContainer = this.m_panel_ShowRealResultsContainer;
this.m_panel_ShowRealResults.Location = new System.Drawing.Point(0, 172);
this.m_panel_ShowRealResults.MinimumSize = new System.Drawing.Size(300, 20);
this.m_panel_ShowRealResults.Name = "m_panel_ShowRealResults";
this.m_panel_ShowRealResults.Size = new System.Drawing.Size(500, 28);
this.m_panel_ShowRealResults.TabIndex = 4;
this.m_panel_ShowRealResults.Text = "Show Real Results";
//
// m_panel_ShowRealResultsContainer
//
this.m_panel_ShowRealResultsContainer.Controls.Add(this.m_comboBox_ShowRealResults);
this.m_panel_ShowRealResultsContainer.Controls.Add(this.m_label_InflationRate);
this.m_panel_ShowRealResultsContainer.Controls.Add(this.m_spinEdit_InflationRate);
this.m_panel_ShowRealResultsContainer.Controls.Add(this.m_label_InflationInstrument);
this.m_panel_ShowRealResultsContainer.Controls.Add(this.m_comboBox_InflationInstrument);
this.m_panel_ShowRealResultsContainer.Location = new System.Drawing.Point(0, 0);
this.m_panel_ShowRealResultsContainer.Name = "m_panel_ShowRealResultsContainer";
this.m_panel_ShowRealResultsContainer.Size = new System.Drawing.Size(500, 28);
this.m_panel_ShowRealResultsContainer.TabIndex = 0;
//
// m_comboBox_ShowRealResults
//
this.m_comboBox_ShowRealResults.Location = new System.Drawing.Point(0, 4);
this.m_comboBox_ShowRealResults.MenuManager = this.m_barManager;
this.m_comboBox_ShowRealResults.Name = "m_comboBox_ShowRealResults";
this.m_comboBox_ShowRealResults.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.m_comboBox_ShowRealResults.Properties.Items.AddRange(new object[] {
"Nominal Results",
"Inflation-Adjusted (Constant) Results",
"Inflation-Adjusted (Stochastic) Results"});
this.m_comboBox_ShowRealResults.Size = new System.Drawing.Size(210, 20);
this.m_comboBox_ShowRealResults.TabIndex = 16;
this.m_comboBox_ShowRealResults.SelectedIndexChanged += new System.EventHandler(this.OnInflationAdjustmentTypeSelectedIndexChanged);
//
// m_barManager
//
this.m_barManager.DockControls.Add(this.barDockControlTop);
this.m_barManager.DockControls.Add(this.barDockControlBottom);
this.m_barManager.DockControls.Add(this.barDockControlLeft);
this.m_barManager.DockControls.Add(this.barDockControlRight);
this.m_barManager.Form = this;
this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
this.m_barButton_AddPortfolios,
this.m_barButton_RemovePortfolios});
this.m_barManager.MaxItemId = 2;
//
// barDockControlTop
//
this.barDockControlTop.CausesValidation = false;
this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
this.barDockControlTop.Size = new System.Drawing.Size(900, 0);
//
// barDockControlBottom
//
this.barDockControlBottom.CausesValidation = false;
this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
this.barDockControlBottom.Location = new System.Drawing.Point(0, 650);
this.barDockControlBottom.Size = new System.Drawing.Size(900, 0);
//
// barDockControlLeft
//
this.barDockControlLeft.CausesValidation = false;
this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
this.barDockControlLeft.Size = new System.Drawing.Size(0, 650);
//
// barDockControlRight
//
this.barDockControlRight.CausesValidation = false;
this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
this.barDockControlRight.Location = new System.Drawing.Point(900, 0);
this.barDockControlRight.Size = new System.Drawing.Size(0, 650);
//
// m_barButton_AddPortfolios
//
this.m_barButton_AddPortfolios.Caption = "Add Portfolio(s)";
this.m_barButton_AddPortfolios.Id = 0;
this.m_barButton_AddPortfolios.Name = "m_barButton_AddPortfolios";
this.m_barButton_AddPortfolios.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddPortfoliosBarButtonClick);
//
// m_barButton_RemovePortfolios
//
this.m_barButton_RemovePortfolios.Caption = "Remove Portfolio(s)";
this.m_barButton_RemovePortfolios.Id = 1;
this.m_barButton_RemovePortfolios.Name = "m_barButton_RemovePortfolios";
this.m_barButton_RemovePortfolios.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRemovePortfoliosBarButtonClick);
//
// m_label_InflationRate
//
this.m_label_InflationRate.Location = new System.Drawing.Point(257, 8);
this.m_label_InflationRate.Name = "m_label_InflationRate";
this.m_label_InflationRate.Size = new System.Drawing.Size(71, 13);
this.m_label_InflationRate.TabIndex = 11;
this.m_label_InflationRate.Text = "Inflation-Rate:";
//
// m_spinEdit_InflationRate
//
this.m_spinEdit_InflationRate.EditValue = new decimal(new int[] {
3,
0,
0,
131072});
this.m_spinEdit_InflationRate.Location = new System.Drawing.Point(332, 4);
this.m_spinEdit_InflationRate.Name = "m_spinEdit_InflationRate";
this.m_spinEdit_InflationRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()});
this.m_spinEdit_InflationRate.Size = new System.Drawing.Size(100, 20);
this.m_spinEdit_InflationRate.TabIndex = 10;
this.m_spinEdit_InflationRate.EditValueChanged += new System.EventHandler(this.OnInflationRateEditValueChanged);
//
// m_label_InflationInstrument
//
this.m_label_InflationInstrument.Location = new System.Drawing.Point(229, 8);
this.m_label_InflationInstrument.Name = "m_label_InflationInstrument";
this.m_label_InflationInstrument.Size = new System.Drawing.Size(100, 13);
this.m_label_InflationInstrument.TabIndex = 15;
this.m_label_InflationInstrument.Text = "Inflation Instrument:";
//
// m_comboBox_InflationInstrument
//
this.m_comboBox_InflationInstrument.EditValue = "Select inflation instrument...";
this.m_comboBox_InflationInstrument.Location = new System.Drawing.Point(332, 4);
this.m_comboBox_InflationInstrument.MenuManager = this.m_barManager;
this.m_comboBox_InflationInstrument.Name = "m_comboBox_InflationInstrument";
this.m_comboBox_InflationInstrument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.m_comboBox_InflationInstrument.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
this.m_comboBox_InflationInstrument.Size = new System.Drawing.Size(165, 20);
this.m_comboBox_InflationInstrument.TabIndex = 14;
this.m_comboBox_InflationInstrument.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_InflationInstrument_SelectedIndexChanged);
//
// m_panel_Results
//
this.m_panel_Results.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
this.m_panel_Results.Location = new System.Drawing.Point(0, 204);
this.m_panel_Results.Name = "m_panel_Results";
this.m_panel_Results.SelectedPanel = this.m_panel_Chart;
this.m_panel_Results.Size = new System.Drawing.Size(730, 440);
this.m_panel_Results.TabAlignment = Janus.Windows.UI.Dock.TabAlignment.Right;
this.m_panel_Results.TabIndex = 4;
this.m_panel_Results.Text = "Results";
this.m_panel_Results.SelectedPanelChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.OnResultsPanelSelectedPanelChanged);
//
// m_panel_Chart
//
this.m_panel_Chart.InnerContainer = this.m_panel_ChartContainer;
this.m_panel_Chart.Location = new System.Drawing.Point(0, 0);
this.m_panel_Chart.Name = "m_panel_Chart";
this.m_panel_Chart.Size = new System.Drawing.Size(730, 421);
this.m_panel_Chart.TabIndex = 4;
this.m_panel_Chart.Tag = "";
this.m_panel_Chart.Text = "Chart";
//
// m_panel_ChartContainer
//
this.m_panel_ChartContainer.Controls.Add(this.nChartControl);
this.m_panel_ChartContainer.Location = new System.Drawing.Point(1, 24);
this.m_panel_ChartContainer.Name = "m_panel_ChartContainer";
this.m_panel_ChartContainer.Size = new System.Drawing.Size(728, 397);
this.m_panel_ChartContainer.TabIndex = 0;
//
// nChartControl
//
this.nChartControl.AutoRefresh = false;
this.nChartControl.BackColor = System.Drawing.SystemColors.Control;
this.nChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
this.nChartControl.InputKeys = new System.Windows.Forms.Keys[0];
this.nChartControl.Location = new System.Drawing.Point(0, 0);
this.nChartControl.Name = "nChartControl";
this.nChartControl.Size = new System.Drawing.Size(728, 397);
this.nChartControl.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl.State")));
this.nChartControl.TabIndex = 3;
this.nChartControl.Text = "nChartControl";
this.nChartControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nChartControl_MouseClick);
//
// m_panel_ChartData
//
this.m_panel_ChartData.InnerContainer = this.m_panel_ChartDataContainer;
this.m_panel_ChartData.Location = new System.Drawing.Point(0, 0);
this.m_panel_ChartData.Name = "m_panel_ChartData";
this.m_panel_ChartData.Size = new System.Drawing.Size(730, 421);
this.m_panel_ChartData.TabIndex = 4;
this.m_panel_ChartData.Text = "Chart Data";
//
// m_panel_ChartDataContainer
//
this.m_panel_ChartDataContainer.Controls.Add(this.m_grid_ChartDistributionTulipData);
this.m_panel_ChartDataContainer.Controls.Add(this.m_grid_ChartPotentialData);
this.m_panel_ChartDataContainer.Controls.Add(this.m_grid_ChartProbabilityData);
this.m_panel_ChartDataContainer.Controls.Add(this.m_grid_ChartDistributionData);
this.m_panel_ChartDataContainer.Location = new System.Drawing.Point(1, 24);
this.m_panel_ChartDataContainer.Name = "m_panel_ChartDataContainer";
this.m_panel_ChartDataContainer.Size = new System.Drawing.Size(728, 397);
this.m_panel_ChartDataContainer.TabIndex = 0;
//
// m_grid_ChartDistributionTulipData
//
this.m_grid_ChartDistributionTulipData.Location = new System.Drawing.Point(23, 193);
this.m_grid_ChartDistributionTulipData.MainView = this.m_gridView_ChartDistributionTulipData;
this.m_grid_ChartDistributionTulipData.MenuManager = this.m_barManager;
this.m_grid_ChartDistributionTulipData.Name = "m_grid_ChartDistributionTulipData";
this.m_grid_ChartDistributionTulipData.Size = new System.Drawing.Size(400, 200);
this.m_grid_ChartDistributionTulipData.TabIndex = 3;
this.m_grid_ChartDistributionTulipData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.m_gridView_ChartDistributionTulipData});
this.m_grid_ChartDistributionTulipData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
//
// m_gridView_ChartDistributionTulipData
//
this.m_gridView_ChartDistributionTulipData.GridControl = this.m_grid_ChartDistributionTulipData;
this.m_gridView_ChartDistributionTulipData.Name = "m_gridView_ChartDistributionTulipData";
//
// m_grid_ChartPotentialData
//
this.m_grid_ChartPotentialData.Location = new System.Drawing.Point(227, 139);
this.m_grid_ChartPotentialData.MainView = this.m_gridView_ChartPotentialData;
this.m_grid_ChartPotentialData.Name = "m_grid_ChartPotentialData";
this.m_grid_ChartPotentialData.Size = new System.Drawing.Size(456, 215);
this.m_grid_ChartPotentialData.TabIndex = 2;
this.m_grid_ChartPotentialData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.m_gridView_ChartPotentialData});
this.m_grid_ChartPotentialData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
//
// m_gridView_ChartPotentialData
//
this.m_gridView_ChartPotentialData.GridControl = this.m_grid_ChartPotentialData;
this.m_gridView_ChartPotentialData.Name = "m_gridView_ChartPotentialData";
//
// m_grid_ChartProbabilityData
//
this.m_grid_ChartProbabilityData.Location = new System.Drawing.Point(127, 91);
this.m_grid_ChartProbabilityData.MainView = this.m_gridView_ChartProbabilityData;
this.m_grid_ChartProbabilityData.Name = "m_grid_ChartProbabilityData";
this.m_grid_ChartProbabilityData.Size = new System.Drawing.Size(456, 215);
this.m_grid_ChartProbabilityData.TabIndex = 1;
this.m_grid_ChartProbabilityData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.m_gridView_ChartProbabilityData});
this.m_grid_ChartProbabilityData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
//
// m_gridView_ChartProbabilityData
//
this.m_gridView_ChartProbabilityData.GridControl = this.m_grid_ChartProbabilityData;
this.m_gridView_ChartProbabilityData.Name = "m_gridView_ChartProbabilityData";
//
// m_grid_ChartDistributionData
//
this.m_grid_ChartDistributionData.Location = new System.Drawing.Point(0, 0);
this.m_grid_ChartDistributionData.MainView = this.m_gridView_ChartDistributionData;
this.m_grid_ChartDistributionData.Name = "m_grid_ChartDistributionData";
this.m_grid_ChartDistributionData.Size = new System.Drawing.Size(456, 215);
this.m_grid_ChartDistributionData.TabIndex = 0;
this.m_grid_ChartDistributionData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.m_gridView_ChartDistributionData});
this.m_grid_ChartDistributionData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
//
// m_gridView_ChartDistributionData
//
this.m_gridView_ChartDistributionData.GridControl = this.m_grid_ChartDistributionData;
this.m_gridView_ChartDistributionData.Name = "m_gridView_ChartDistributionData";
//
// m_panel_CashFlowSchedule
//
this.m_panel_CashFlowSchedule.InnerContainer = this.m_panel_CashFlowScheduleContainer;
this.m_panel_CashFlowSchedule.Location = new System.Drawing.Point(0, 0);
this.m_panel_CashFlowSchedule.Name = "m_panel_CashFlowSchedule";
this.m_panel_CashFlowSchedule.Size = new System.Drawing.Size(730, 421);
this.m_panel_CashFlowSchedule.TabIndex = 4;
this.m_panel_CashFlowSchedule.Text = "Cash Flow Schedule";
//
// m_panel_CashFlowScheduleContainer
//
this.m_panel_CashFlowScheduleContainer.Controls.Add(this.m_gridControl_CashFlowSchedule);
this.m_panel_CashFlowScheduleContainer.Location = new System.Drawing.Point(1, 24);
this.m_panel_CashFlowScheduleContainer.Name = "m_panel_CashFlowScheduleContainer";
this.m_panel_CashFlowScheduleContainer.Size = new System.Drawing.Size(728, 397);
this.m_panel_CashFlowScheduleContainer.TabIndex = 0;
//
// m_gridControl_CashFlowSchedule
//
this.m_gridControl_CashFlowSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
this.m_gridControl_CashFlowSchedule.Location = new System.Drawing.Point(0, 0);
this.m_gridControl_CashFlowSchedule.MainView = this.m_gridView_CashFlowSchedule;
this.m_gridControl_CashFlowSchedule.Name = "m_gridControl_CashFlowSchedule";
this.m_gridControl_CashFlowSchedule.Size = new System.Drawing.Size(728, 397);
this.m_gridControl_CashFlowSchedule.TabIndex = 1;
this.m_gridControl_CashFlowSchedule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.m_gridView_CashFlowSchedule,
this.m_bandedGridView_CashFlowSchedule});
this.m_gridControl_CashFlowSchedule.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
//
// m_gridView_CashFlowSchedule
//
this.m_gridView_CashFlowSchedule.GridControl = this.m_gridControl_CashFlowSchedule;
this.m_gridView_CashFlowSchedule.Name = "m_gridView_CashFlowSchedule";
//
// m_bandedGridView_CashFlowSchedule
//
this.m_bandedGridView_CashFlowSchedule.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
this.m_gridBand_Date,
this.m_gridBand_Contribution,
this.m_gridBand_Disbursement,
this.m_gridBand_NetCashFlow});
this.m_bandedGridView_CashFlowSchedule.GridControl = this.m_gridControl_CashFlowSchedule;
this.m_bandedGridView_CashFlowSchedule.Name = "m_bandedGridView_CashFlowSchedule";
//
// m_gridBand_Date
//
this.m_gridBand_Date.Caption = "Date";
this.m_gridBand_Date.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
this.m_gridBand_Date.MinWidth = 80;
this.m_gridBand_Date.Name = "m_gridBand_Date";
this.m_gridBand_Date.OptionsBand.AllowMove = false;
this.m_gridBand_Date.OptionsBand.AllowPress = false;
this.m_gridBand_Date.OptionsBand.AllowSize = false;
this.m_gridBand_Date.Width = 80;
//
// m_gridBand_Contribution
//
this.m_gridBand_Contribution.AppearanceHeader.Options.UseTextOptions = true;
this.m_gridBand_Contribution.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
this.m_gridBand_Contribution.Caption = "Contribution";
this.m_gridBand_Contribution.Name = "m_gridBand_Contribution";
this.m_gridBand_Contribution.OptionsBand.AllowMove = false;
this.m_gridBand_Contribution.OptionsBand.AllowPress = false;
this.m_gridBand_Contribution.Width = 271;
//
// m_gridBand_Disbursement
//
this.m_gridBand_Disbursement.AppearanceHeader.Options.UseTextOptions = true;
this.m_gridBand_Disbursement.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
this.m_gridBand_Disbursement.Caption = "Disbursement";
this.m_gridBand_Disbursement.Name = "m_gridBand_Disbursement";
this.m_gridBand_Disbursement.OptionsBand.AllowMove = false;
this.m_gridBand_Disbursement.OptionsBand.AllowPress = false;
this.m_gridBand_Disbursement.Width = 271;
//
// m_gridBand_NetCashFlow
//
this.m_gridBand_NetCashFlow.AppearanceHeader.Options.UseTextOptions = true;
this.m_gridBand_NetCashFlow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
this.m_gridBand_NetCashFlow.Caption = "Net Cash Flow";
this.m_gridBand_NetCashFlow.Name = "m_gridBand_NetCashFlow";
this.m_gridBand_NetCashFlow.OptionsBand.AllowMove = false;
this.m_gridBand_NetCashFlow.OptionsBand.AllowPress = false;
this.m_gridBand_NetCashFlow.Width = 275;
//
// m_panel_WealthRules
//
this.m_panel_WealthRules.InnerContainer = this.m_panel_WealthRulesContainer;
this.m_panel_WealthRules.Location = new System.Drawing.Point(0, 0);
this.m_panel_WealthRules.Name = "m_panel_WealthRules";
this.m_panel_WealthRules.Size = new System.Drawing.Size(730, 421);
this.m_panel_WealthRules.TabIndex = 4;
this.m_panel_WealthRules.Text = "Defined Wealth Rules";
//
// m_panel_WealthRulesContainer
//
this.m_panel_WealthRulesContainer.Controls.Add(this.m_grid_DefinedWealthRules);
this.m_panel_WealthRulesContainer.Location = new System.Drawing.Point(1, 24);
this.m_panel_WealthRulesContainer.Name = "m_panel_WealthRulesContainer";
this.m_panel_WealthRulesContainer.Size = new System.Drawing.Size(728, 397);
this.m_panel_WealthRulesContainer.TabIndex = 0;
//
// m_grid_DefinedWealthRules
//
this.m_grid_DefinedWealthRules.Dock = System.Windows.Forms.DockStyle.Fill;
this.m_grid_DefinedWealthRules.Location = new System.Drawing.Point(0, 0);
this.m_grid_DefinedWealthRules.MainView = this.m_gridView_DefinedWealthRules;
this.m_grid_DefinedWealthRules.Name = "m_grid_DefinedWealthRules";
this.m_grid_DefinedWealthRules.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
this.m_repositoryItem_DeleteRule});
this.m_grid_DefinedWealthRules.Size = new System.Drawing.Size(728, 397);
this.m_grid_DefinedWealthRules.TabIndex = 1;
this.m_grid_DefinedWealthRules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.m_gridView_DefinedWealthRules});
//
// m_gridView_DefinedWealthRules
//
this.m_gridView_DefinedWealthRules.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.m_gridView_DefinedWealthRules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
this.colID,
this.colOrder,
this.colDescription,
this.colCashFlowRuleType});
this.m_gridView_DefinedWealthRules.GridControl = this.m_grid_DefinedWealthRules;
this.m_gridView_DefinedWealthRules.Name = "m_gridView_DefinedWealthRules";
this.m_gridView_DefinedWealthRules.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
this.m_gridView_DefinedWealthRules.OptionsBehavior.Editable = false;
this.m_gridView_DefinedWealthRules.OptionsCustomization.AllowColumnMoving = false;
this.m_gridView_DefinedWealthRules.OptionsCustomization.AllowColumnResizing = false;
this.m_gridView_DefinedWealthRules.OptionsCustomization.AllowFilter = false;
this.m_gridView_DefinedWealthRules.OptionsCustomization.AllowGroup = false;
this.m_gridView_DefinedWealthRules.OptionsCustomization.AllowQuickHideColumns = false;
this.m_gridView_DefinedWealthRules.OptionsCustomization.AllowSort = false;
this.m_gridView_DefinedWealthRules.OptionsSelection.EnableAppearanceFocusedCell = false;
this.m_gridView_DefinedWealthRules.OptionsSelection.MultiSelect = true;
this.m_gridView_DefinedWealthRules.OptionsView.EnableAppearanceEvenRow = true;
this.m_gridView_DefinedWealthRules.OptionsView.ShowColumnHeaders = false;
this.m_gridView_DefinedWealthRules.OptionsView.ShowGroupPanel = false;
this.m_gridView_DefinedWealthRules.OptionsView.ShowHorzLines = false;
this.m_gridView_DefinedWealthRules.OptionsView.ShowIndicator = false;
this.m_gridView_DefinedWealthRules.OptionsView.ShowVertLines = false;
//
// colID
//
this.colID.AppearanceCell.Options.UseTextOptions = true;
this.colID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
this.colID.AppearanceHeader.Options.UseTextOptions = true;
this.colID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
this.colID.Caption = "Rule #";
this.colID.DisplayFormat.FormatString = "0.";
this.colID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
this.colID.FieldName = "ID";
this.colID.Name = "colID";
this.colID.OptionsColumn.AllowFocus = false;
this.colID.OptionsColumn.FixedWidth = true;
this.colID.Visible = true;
this.colID.VisibleIndex = 0;
this.colID.Width = 40;
//
// colOrder
//
this.colOrder.FieldName = "Order";
this.colOrder.Name = "colOrder";
//
// colDescription
//
this.colDescription.FieldName = "Description";
this.colDescription.Name = "colDescription";
this.colDescription.OptionsColumn.AllowEdit = false;
this.colDescription.OptionsColumn.AllowFocus = false;
this.colDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
this.colDescription.OptionsColumn.AllowMove = false;
this.colDescription.OptionsColumn.AllowShowHide = false;
this.colDescription.Visible = true;
this.colDescription.VisibleIndex = 1;
this.colDescription.Width = 810;
//
// colCashFlowRuleType
//
this.colCashFlowRuleType.FieldName = "CashFlowRuleType";
this.colCashFlowRuleType.Name = "colCashFlowRuleType";
//
// m_repositoryItem_DeleteRule
//
this.m_repositoryItem_DeleteRule.AutoHeight = false;
this.m_repositoryItem_DeleteRule.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()});
this.m_repositoryItem_DeleteRule.Name = "m_repositoryItem_DeleteRule";
//
// m_panel_MiddleContainer
//
this.m_panel_MiddleContainer.Location = new System.Drawing.Point(0, 0);
this.m_panel_MiddleContainer.Name = "m_panel_MiddleContainer";
this.m_panel_MiddleContainer.Size = new System.Drawing.Size(730, 129);
this.m_panel_MiddleContainer.TabIndex = 0;
//
// m_panel_Middle
//
this.m_panel_Middle.Closed = true;
this.m_panel_Middle.InnerContainer = this.m_panel_MiddleContainer;
this.m_panel_Middle.Location = new System.Drawing.Point(0, 204);
this.m_panel_Middle.Name = "m_panel_Middle";
this.m_panel_Middle.Size = new System.Drawing.Size(730, 129);
this.m_panel_Middle.TabIndex = 4;
this.m_panel_Middle.Text = "Middle";
//
// FormWealthAnalysis
//
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.m_panel_Main);
this.Controls.Add(this.m_listBox_Portfolios);
this.Controls.Add(this.barDockControlLeft);
this.Controls.Add(this.barDockControlRight);
this.Controls.Add(this.barDockControlBottom);
this.Controls.Add(this.barDockControlTop);
this.Name = "FormWealthAnalysis";
this.Size = new System.Drawing.Size(900, 650);
((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Manager)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
this.m_panel_Main.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_panel_Top)).EndInit();
this.m_panel_Top.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_panel_selectedPortfolios)).EndInit();
this.m_panel_selectedPortfolios.ResumeLayout(false);
this.m_panel_selectedPortfoliosContainer.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_listBox_SelectedPortfolios)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_AnalysisType_Legacy)).EndInit();
this.m_panel_AnalysisType_Legacy.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_PanelGroup_Parameters)).EndInit();
this.m_PanelGroup_Parameters.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_panelGroup_AnalysisTypeAndParameters)).EndInit();
this.m_panelGroup_AnalysisTypeAndParameters.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_Panel_AnalysisType)).EndInit();
this.m_Panel_AnalysisType.ResumeLayout(false);
this.uiPanel0Container.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_listBox_AnalysisType)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
this.m_panel_Parameters.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_panel_NoneParameters)).EndInit();
this.m_panel_NoneParameters.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_panel_WealthDistributionParameters)).EndInit();
this.m_panel_WealthDistributionParameters.ResumeLayout(false);
this.m_panel_WealthDistributionParametersContainer.ResumeLayout(false);
this.m_panel_WealthDistributionParametersContainer.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TargetHorizon.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_TargetWealthProbabilityParameters)).EndInit();
this.m_panel_TargetWealthProbabilityParameters.ResumeLayout(false);
this.m_panel_TargetWealthParametersContainer.ResumeLayout(false);
this.m_panel_TargetWealthParametersContainer.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_ProbabilityTargetHorizon.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TargetWealth.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_WealthPotentialParameters)).EndInit();
this.m_panel_WealthPotentialParameters.ResumeLayout(false);
this.m_panel_WealthPotentialParametersContainer.ResumeLayout(false);
this.m_panel_WealthPotentialParametersContainer.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PotentialTargetHorizon.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_WealthConfidence.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_ShowRealResults)).EndInit();
this.m_panel_ShowRealResults.ResumeLayout(false);
this.m_panel_ShowRealResultsContainer.ResumeLayout(false);
this.m_panel_ShowRealResultsContainer.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ShowRealResults.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_InflationRate.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_comboBox_InflationInstrument.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Results)).EndInit();
this.m_panel_Results.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_panel_Chart)).EndInit();
this.m_panel_Chart.ResumeLayout(false);
this.m_panel_ChartContainer.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_panel_ChartData)).EndInit();
this.m_panel_ChartData.ResumeLayout(false);
this.m_panel_ChartDataContainer.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_grid_ChartDistributionTulipData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_ChartDistributionTulipData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_grid_ChartPotentialData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_ChartPotentialData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_grid_ChartProbabilityData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_ChartProbabilityData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_grid_ChartDistributionData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_ChartDistributionData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_CashFlowSchedule)).EndInit();
this.m_panel_CashFlowSchedule.ResumeLayout(false);
this.m_panel_CashFlowScheduleContainer.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_gridControl_CashFlowSchedule)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_CashFlowSchedule)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_bandedGridView_CashFlowSchedule)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_WealthRules)).EndInit();
this.m_panel_WealthRules.ResumeLayout(false);
this.m_panel_WealthRulesContainer.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.m_grid_DefinedWealthRules)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_gridView_DefinedWealthRules)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_DeleteRule)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.m_panel_Middle)).EndInit();
this.m_panel_Middle.ResumeLayout(false);
this.ResumeLayout(false);

}
        #endregion
        #endregion
        #endregion

        #region UI Elements
        /// <summary>
        /// Dispose releases this container. The panel manager and the bar manager are created with
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The full portfolio list, docked left. The constructor also passes it to the main form's
        /// left navigation panel.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        /// <summary>
        /// Owns the dock layout. Panel drag and drop are turned off, so users cannot rearrange the
        /// panels.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelManager m_panel_Manager;
        /// <summary>
        /// Root group that tiles the top parameter area above the results tabs.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        /// <summary>
        /// Tabbed results group. A change of tab raises OnResultsPanelSelectedPanelChanged, and
        /// three controller IDs map to it.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Results;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Chart;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ChartContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Top;
        /// <summary>
        /// Created closed. The visible analysis type list lives in m_Panel_AnalysisType instead.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel m_panel_AnalysisType_Legacy;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AnalysisTypeContainer;
        /// <summary>
        /// Tabbed group of parameter panels: one tab per analysis type plus a None tab.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Parameters;
        private Janus.Windows.UI.Dock.UIPanel m_panel_WealthDistributionParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_WealthDistributionParametersContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ChartData;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ChartDataContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_CashFlowSchedule;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_CashFlowScheduleContainer;
        /// <summary>
        /// Single-selection list of analysis types, bound at form start to WealthAnalysisTypes.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_AnalysisType;
        /// <summary>
        /// Distribution horizon spinner, the only horizon spinner given limits in code.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_TargetHorizon;
        private DevExpress.XtraEditors.LabelControl m_label_TargetHorizon;
        /// <summary>
        /// Distribution chart grid, the one docked fill and visible after construction.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_ChartDistributionData;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ChartDistributionData;
        private Janus.Windows.UI.Dock.UIPanel m_panel_selectedPortfolios;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_selectedPortfoliosContainer;
        /// <summary>
        /// Drop target for adds and drag source for removes between the two portfolio lists.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_SelectedPortfolios;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        /// <summary>
        /// Owns the popups built by the right-click handlers and the add and remove bar items.
        /// </summary>
        private DevExpress.XtraBars.BarManager m_barManager;
        /// <summary>
        /// Shared item placed into each new popup on the full portfolio list.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem m_barButton_AddPortfolios;
        /// <summary>
        /// Shared item placed into each new popup on the selected portfolio list.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem m_barButton_RemovePortfolios;
        /// <summary>
        /// Cash flow grid. Its view collection holds a plain view as MainView and a banded view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_gridControl_CashFlowSchedule;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_CashFlowSchedule;
        /// <summary>
        /// Banded view with Date, Contribution, Disbursement and Net Cash Flow bands. It is in the
        /// grid's view collection but is not its MainView.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView m_bandedGridView_CashFlowSchedule;
        private Janus.Windows.UI.Dock.UIPanel m_panel_TargetWealthProbabilityParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_TargetWealthParametersContainer;
        private DevExpress.XtraEditors.LabelControl m_label_TargetWealth;
        /// <summary>
        /// Target wealth spinner. Its limits are applied in code before registration.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_TargetWealth;
        private Janus.Windows.UI.Dock.UIPanel m_panel_WealthPotentialParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_WealthPotentialParametersContainer;
        private DevExpress.XtraEditors.LabelControl m_label_Confidence;
        /// <summary>
        /// Confidence spinner, limited in code before registration.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_WealthConfidence;
        private Janus.Windows.UI.Dock.UIPanel m_panel_NoneParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_NoneParametersContainer;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand m_gridBand_Date;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand m_gridBand_Contribution;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand m_gridBand_Disbursement;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand m_gridBand_NetCashFlow;
        private DevExpress.XtraGrid.GridControl m_grid_ChartPotentialData;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ChartPotentialData;
        private DevExpress.XtraGrid.GridControl m_grid_ChartProbabilityData;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ChartProbabilityData;
        private Janus.Windows.UI.Dock.UIPanel m_panel_WealthRules;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_WealthRulesContainer;
        /// <summary>
        /// Rules grid. Its view is read-only, with column headers, lines and the indicator hidden.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_DefinedWealthRules;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_DefinedWealthRules;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colCashFlowRuleType;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit m_repositoryItem_DeleteRule;
        private DevExpress.XtraEditors.LabelControl m_label_InflationRate;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_InflationRate;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ShowRealResults;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ShowRealResultsContainer;
        /// <summary>
        /// Hidden at start. Its CheckedChanged event goes to
        /// OnShowRealWealthResultsEditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton m_checkButton_ShowRealResults;
        private Janus.Windows.UI.Dock.UIPanelGroup m_PanelGroup_Parameters;
        private DevExpress.XtraEditors.LabelControl m_label_PotentialTargetHorizon;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_PotentialTargetHorizon;
        private DevExpress.XtraEditors.LabelControl m_label_ProbabilityTargetHorizon;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_ProbabilityTargetHorizon;
        /// <summary>
        /// The single Nevron control that hosts all four named charts and their legends.
        /// </summary>
        private Nevron.Chart.WinForm.NChartControl nChartControl;
        /// <summary>
        /// Tulip chart grid, bound at form start to the WealthDistributionTulip table.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_ChartDistributionTulipData;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ChartDistributionTulipData;
        /// <summary>
        /// Instrument combo with a hidden text editor. The controller receives its SelectedIndex.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_InflationInstrument;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_MiddleContainer;
        /// <summary>
        /// Created closed, sized like the results area, and holds no controls.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel m_panel_Middle;
        /// <summary>
        /// The visible analysis type panel, which hosts m_listBox_AnalysisType.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel m_Panel_AnalysisType;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel0Container;
        /// <summary>
        /// Tiles the analysis type panel beside the tabbed parameter group.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelGroup m_panelGroup_AnalysisTypeAndParameters;
        private DevExpress.XtraEditors.LabelControl m_label_InflationInstrument;
        /// <summary>
        /// Inflation adjustment combo, cleared and refilled from the enum at each form start.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_ShowRealResults;
        #endregion
    }
}
