/*
 * Hosts the wealth analysis screen as a user control inside FormMain. The user moves portfolios
 * between a source list and a selected list, picks an analysis type and its parameters, and views
 * results in a Nevron chart, data grids, a cash-flow schedule and a rules grid. The constructor
 * builds the controls, creates the view controller from the main form's session and registers each
 * control with it under TGUIElementID keys; OnFormStart later binds the lists and grids to the
 * controller's data sets, builds the charts and calls RepopulateForm. User edits flow back through
 * handlers that pass an element ID and the new value to controller setters, but only while the
 * control's Tag is null. The Initialize methods hold Tag at a placeholder object during loading,
 * so loading does not echo changes back to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using EvdeNor;
using WPA30Licensing;
using WPA30Session;
using ElbeDex;
using BelteTroTypes;
using EvdeNor.Datasets;

namespace ElbeDex
{
    public partial class FormWealthAnalysis : XtraUserControl, ISubForm
    {
        #region Private Fields

        // Parent Form
        private FormMain m_MainForm;

        // View Controller
        private WFWealthAnalysisViewController m_ViewController;

        // Classes for assisting GUI form startup steps.
        private GUIClientHelper m_GUIClientHelper;

        private DevExpress.XtraEditors.BaseListBoxControl.SelectedItemCollection m_selectedPortfoliosDragDrop;
        /// <summary>
        /// Client-area point of the last mouse press on either portfolio list, or Point.Empty when
        /// the press missed every item. MouseMove starts a drag only when this is non-empty, so a
        /// press on blank space never drags. A press exactly at (0,0) on an item also reads as
        /// Point.Empty. Both lists share this field, so each MouseDown overwrites the other list's
        /// value.
        /// </summary>
        private Point m_PortfoliosDragDropPoint = Point.Empty;
        
        #endregion

        #region Public Methods

        /// <summary>
        /// Only forwards to the public constructor and adds no setup of its own, so callers still
        /// have to call OnFormStart before the form shows any data.
        /// </summary>
        public static FormWealthAnalysis Create(FormMain mainForm)
        {
            FormWealthAnalysis alloc = new FormWealthAnalysis(
                mainForm);
            return alloc;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainForm">The parent form.</param>
        public FormWealthAnalysis(FormMain mainForm)
        {
            // Initializes the overridden form.
            InitializeComponent();

            // Set parent and view controller classes.
            m_MainForm = mainForm;
            // The controller is built from the main form's session, so mainForm must be non-null
            // and carry a session here. It is stored before any registration or binding, because
            // all of them go through it.
            m_ViewController = new WFWealthAnalysisViewController(mainForm.Session);

            // Create form utility classes.
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            // Initialize the Form.
            m_MainForm.InitializeLeftNavigationPanel(m_listBox_Portfolios);
            // Null is passed here, so this view supplies no side-note content of its own.
            m_MainForm.InitializeSideNotePanel(null);

            // Runs after InitializeComponent, so the designer's spin editors exist. It also runs
            // before any model data arrives, so the limits are already in place when the
            // controller pushes values in later.
            InitializeSpinEditProperties();

            // Set the chart Data display (show the first chart's data only).
            m_grid_ChartDistributionData.Dock = DockStyle.Fill;
            // Only the distribution grid starts docked to fill the Chart Data tab. The probability
            // and potential grids are undocked and hidden so they don't overlap it. This
            // constructor leaves the tulip grid's dock and visibility as the designer set them.
            m_grid_ChartDistributionData.Visible = true;
            m_grid_ChartProbabilityData.Dock = DockStyle.None;
            m_grid_ChartProbabilityData.Visible = false;
            m_grid_ChartPotentialData.Dock = DockStyle.None;
            m_grid_ChartPotentialData.Visible = false;       
        
            // Register external observer objects for GUI Form Model Data manipulations.
            RegisterExternalObserverCallbacks();
            
            // When the constructor returns, every control is registered with the controller, but
            // no list or grid is bound yet. Binding and the first RepopulateForm wait for
            // OnFormStart.
            return;
        } // FormWealthAnalysis

        /// <summary>
        /// ISubForm interface to be called by parent form on load.
        /// </summary>        
        public void OnFormStart()
        {
            // Order matters here. The portfolio lists, analysis type list and inflation combo are
            // bound first, then the four charts are created, then the chart grids and rules grid
            // are bound. Only then does RepopulateForm push model data into the registered
            // controls, so each target exists and is bound when it is filled.
            InitializePortfoliosDataSet();
            InitializeSelectedPortfoliosDataSet();     
            InitializeWealthAnalysisTypeList();
            // The adjustment-type combo is rebuilt from the enum here, which replaces the three
            // items the designer put into it.
            InitializeInflationAdjustmentTypeComboEdit();
            // Charts must exist before the chart grids are bound and before RepopulateForm runs.
            // InitializeChartControls clears nChartControl first, so running OnFormStart again
            // rebuilds the charts rather than duplicating them.
            InitializeChartControls();

            // Set the chart data sources and make any special formatting.
            InitializeChartDataGridDataTableBindings();
            
            // The rules grid binds to the controller's WealthConfigDataSet, while the chart grids
            // bind to WealthDataSet.
            InitializeDefinedWealthRules();

            // Populate this form initially with model data.
            m_ViewController.RepopulateForm();
            return;
        }

        /// <summary>
        /// ISubForm interface to be called by parent form on exit.
        /// </summary>
        public void OnFormExit()
        {
            // Let the base handle this because it saves the preferences.
            m_ViewController.OnFormExit();
            // The form does no cleanup of its own on exit; everything is handed to the controller.
            return;
        } // OnFormExit

        #endregion

        #region Private Methods

        /// <summary>
        /// Register this class's components for change observation.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // UI functional component observations.
            m_ViewController.RegisterComponent(
                TGUIElementID.GuiElementID_SelectedPortfoliosListbox, m_listBox_Portfolios);
            // The inflation instrument combo is registered once here through RegisterComponent and
            // twice more below as a scenario component, so the controller can reach that one
            // control through three element IDs.
            m_ViewController.RegisterComponent(
                TGUIElementID.GuiElementID_InflationAdjustmentInstrument, m_comboBox_InflationInstrument);

            // UI direct data.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_ParametersSection, m_panel_Parameters);
            // The parameters tab group is registered as a whole, in addition to the editors inside
            // its tabs.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthContributionTargetHorizon, m_spinEdit_TargetHorizon);
            // Each of the three target-horizon editors gets its own ID here. Their shared change
            // handler, however, reports under the WealthContribution horizon ID only.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthPotentialTargetHorizon, m_spinEdit_PotentialTargetHorizon);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_TargetWealthProbabilityTargetHorizon, m_spinEdit_ProbabilityTargetHorizon);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthDistributionTargetWealth, m_spinEdit_TargetWealth);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_TargetWealthProbabilityConfidence, m_spinEdit_WealthConfidence);
            // The show-real-results check button is registered even though the designer sets it
            // invisible.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthPotentialShowRealResults, m_checkButton_ShowRealResults);
            // The combo listing the nominal and inflation-adjusted result modes is registered
            // under the WealthPotentialInflationRateInstrument ID. Its change handler reports
            // under that same ID.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthPotentialInflationRateInstrument, m_comboBox_ShowRealResults);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_InflationAdjustmentType, m_comboBox_InflationInstrument);
            // The inflation rate editor is registered here and again under
            // WealthPotentialInflationRate below. Its change handler reports under the second of
            // these IDs.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_InflationAdjustmentRate, m_spinEdit_InflationRate);
            // The rate and instrument captions are registered too, so the controller can address
            // each label alongside its editor.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_InflationAdjustmentRateLabel, m_label_InflationRate);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_InflationAdjustmentInstrumentLabel, m_label_InflationInstrument);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthPotentialInflationInstrument, m_comboBox_InflationInstrument);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthPotentialInflationRate, m_spinEdit_InflationRate);
            // The selected list is registered under the WealthContribution ID, which the removal
            // handlers report with. The add handlers instead use
            // GuiElementID_SelectedPortfoliosListbox, which is registered to the source list
            // m_listBox_Portfolios at the top of this method.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthContributionSelectedPortfoliosListBox, m_listBox_SelectedPortfolios);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthAnalysisTypeListBox, m_listBox_AnalysisType);

            // UI forwarded data.
            RegisterChartControlCallbacks();
            // Charts, chart grids and the cash flow grid are registered in their own methods. Like
            // the rest of this method, they run from the constructor.
            RegisterChartDataGridCallbacks();
            RegisterCashFlowScheduleGridCallbacks();
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DefinedWealthRules, m_grid_DefinedWealthRules);
            // This ID and the next one, like the error-state ID further down, are registered with
            // a null component, so no control of this form stands behind them.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DefinedWealthRuleDescheduledCashFlows, null);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DefinedWealthRuleScheduledCashFlows, null);

            // Masked data.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_WealthAnalysisDateRange, m_panel_Results);
            // Both date-range IDs map to the Results tab group. That is the same control whose tab
            // change calls FeedbackOverlayHelper.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_StochasticStartDateRange, m_panel_Results);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_SpecialOperationErrorState, null);
            
        }

        /// <summary>
        /// Register the chart controls.
        /// </summary>
        private void RegisterChartControlCallbacks()
        {           
            // Every ID in this method maps to the single nChartControl, ten IDs in all. They cover
            // results and sample dates for the distribution, probability, potential and tulip
            // analyses, plus the horizon date range and the potential chart's historical wealth.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PortfolioWealthDistributionResults, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DistributionChartSampleDate, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PortfolioTargetWealthProbabilityResults, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_ProbabilityChartSampleDate, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_TimeHorizonDateRange, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PortfolioWealthPotentialResults, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PotentialChartSampleDate, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PotentialChartHistoricalWealth, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PortfolioWealthDistributionTulipResults, nChartControl);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DistributionTulipChartSampleDate, nChartControl);
        }
        
        /// <summary>
        /// Register the chart data grids.
        /// </summary>
        private void RegisterChartDataGridCallbacks()
        {
            // The four chart IDs go through RegisterComponent and all name nChartControl. That
            // control holds one NCartesianChart per analysis, as built in InitializeChartControls.
            m_ViewController.RegisterComponent(
                TGUIElementID.kDistribution_Chart, nChartControl);
            m_ViewController.RegisterComponent(
                TGUIElementID.GuiElementID_ProbabilityChart, nChartControl);
            m_ViewController.RegisterComponent(
                TGUIElementID.GuiElementID_PotentialChart, nChartControl);
            m_ViewController.RegisterComponent(
                TGUIElementID.GuiElementID_DistributionTulipChart, nChartControl);
            // Each chart data grid is registered twice, once under its data ID and once under its
            // formatting ID.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DistributionChart_DataGrid, m_grid_ChartDistributionData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_ProbabilityChart_DataGrid, m_grid_ChartProbabilityData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PotentialChart_DataGrid, m_grid_ChartPotentialData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DistributionTulipChart_DataGrid, m_grid_ChartDistributionTulipData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DistributionChart_DataGridFormatting, m_grid_ChartDistributionData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_ProbabilityChart_DataGridFormatting, m_grid_ChartProbabilityData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PotentialChart_DataGridFormatting, m_grid_ChartPotentialData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DistributionTulipChart_DataGridFormatting, m_grid_ChartDistributionTulipData);

            // The whole Chart Data tab panel is registered under one ID that covers all four
            // grids.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_Chart_All_DataGrid, m_panel_ChartData);
            // The potential chart's X, Y and Z axis data IDs map to the probability, potential and
            // tulip grids respectively.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PotentialChart_XAxis_Data, m_grid_ChartProbabilityData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PotentialChart_YAxis_Data, m_grid_ChartPotentialData);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_PotentialChart_ZAxis_Data, m_grid_ChartDistributionTulipData);
            
        }

        /// <summary>
        /// Cash flow schedule callbacks.
        /// </summary>
        private void RegisterCashFlowScheduleGridCallbacks()
        {
            // Masked
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_CashflowScheduleGrid, m_gridControl_CashFlowSchedule);
            // Directed.
            m_ViewController.RegisterComponent(
                TGUIElementID.GuiElementID_DefinedWealthRuleCashFlowSchedule, m_gridControl_CashFlowSchedule);
            // Together with the IDs on either side, the cash flow grid is registered under four
            // IDs: one through RegisterComponent and three as scenario components. Only the
            // results ID names the enclosing panel instead.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_DefinedWealthRuleType, m_gridControl_CashFlowSchedule);
            // Forwarded.
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_CashFlowScheduleResults, m_panel_CashFlowSchedule);
            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.GuiElementID_CashflowScheduleGridFormatting, m_gridControl_CashFlowSchedule);
        }

        /// <summary>
        /// Initialize the defined wealth rules list.
        /// </summary>
        private void InitializeDefinedWealthRules()
        {
            // Set the table data source.
            m_grid_DefinedWealthRules.DataSource = (m_ViewController as WealthAnalysisViewController).WealthConfigDataSet;
            // Each as-cast assumes the controller is a WealthAnalysisViewController; otherwise the
            // cast yields null and the member access throws NullReferenceException. For a
            // DataTable with no display expression, ToString gives its TableName, which the chart
            // grids use directly.
            m_grid_DefinedWealthRules.DataMember = (m_ViewController as WealthAnalysisViewController).WealthConfigDataSet.WealthRules.ToString();
        }

        /// <summary>
        /// Initialize the wealth analysis type list.
        /// </summary>
        private void InitializeWealthAnalysisTypeList()
        {
            // Tag goes non-null before binding, so OnAnalysisTypeSelectedIndexChanged ignores any
            // SelectedIndexChanged raised by setting DataSource and members. It returns to null at
            // the end so that user clicks reach the controller again.
            m_listBox_AnalysisType.Tag = new object();
            m_listBox_AnalysisType.DataSource = (m_ViewController as WealthAnalysisViewController).WealthDataSet.WealthAnalysisTypes;
            m_listBox_AnalysisType.DisplayMember = (
                (m_ViewController as WealthAnalysisViewController).WealthDataSet.WealthAnalysisTypes.WealthAnalysisTypeColumn.ColumnName);
            // DisplayMember and ValueMember name the same column, so the SelectedValue sent to
            // SetSelectedAnalysisType is the displayed analysis type text.
            m_listBox_AnalysisType.ValueMember = (
                (m_ViewController as WealthAnalysisViewController).WealthDataSet.WealthAnalysisTypes.WealthAnalysisTypeColumn.ColumnName);
            // The mouse-down handler also reimposes single selection on every press.
            m_listBox_AnalysisType.SelectionMode = SelectionMode.One;
            m_listBox_AnalysisType.Tag = null;
        } // InitializeWealthAnalysisTypeList

        /// <summary>
        /// Initialize the real results combo box.
        /// </summary>
        private void InitializeInflationAdjustmentTypeComboEdit()
        {
            m_comboBox_ShowRealResults.Tag = new object();
            m_comboBox_ShowRealResults.Properties.Items.Clear();
            // Items are built from the enum in declaration order, so an item's index matches its
            // enum position only up to a skipped value. For example, if
            // ConstantWithStochasticSequencing is skipped, every value after it sits one index
            // lower than its enum position. The change handler therefore maps back through the
            // text rather than the index.
            foreach (TInflationAdjustmentType e in Enum.GetValues(typeof(TInflationAdjustmentType)))
            {
                // The text comes from InflationAdjustmentTypeToString. The change handler converts
                // it back with StringToInflationAdjustmentType, so the two must round-trip for a
                // selection to reach the controller.
                string s = EvdeNor.Utility.InflationAdjustmentTypeToString(e);
                
                // Skip stochastic inflation when the license feature is enabled.
                if ((e == TInflationAdjustmentType.ConstantWithStochasticSequencing) && 
                    (WPA30Licensing.LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.InflationAdjustStochasticSequencingCalculations)))
                {
                    // A skipped value adds no item, so that option cannot be chosen from the list.
                    continue;
                }

                // Add to the combo box.
                m_comboBox_ShowRealResults.Properties.Items.Add(s);
            }
            // Focus, dropping and typing are all disabled, so the value can change only by picking
            // a list item.
            m_comboBox_ShowRealResults.Properties.AllowFocused = false;
            m_comboBox_ShowRealResults.AllowDrop = false;
            m_comboBox_ShowRealResults.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            m_comboBox_ShowRealResults.Tag = null;
        }

        /// <summary>
        /// Initialize the portfolios list.
        /// </summary>
        private void InitializePortfoliosDataSet()
        {
            // Tag is held non-null while binding, the same guard the other bound lists use.
            m_listBox_Portfolios.Tag = new object();
            // The source list shows PortfoliosList rows with no ValueMember. The add and drag
            // handlers read each selected DataRowView's row directly for its PortfolioID.
            m_listBox_Portfolios.DataSource = (m_ViewController as WealthAnalysisViewController).PortfoliosDataSet.PortfoliosList;
            m_listBox_Portfolios.DisplayMember = (
                (m_ViewController as WealthAnalysisViewController).PortfoliosDataSet.PortfoliosList.PortfolioDisplayNameColumn.ColumnName);
            // Extended multi-selection lets shift and ctrl clicks pick several portfolios. The
            // add, double-click and drop handlers then send them as one ID array.
            m_listBox_Portfolios.SelectionMode = SelectionMode.MultiExtended;
            m_listBox_Portfolios.Tag = null;
        }

        /// <summary>
        /// Initialize the selected portfolio list.
        /// </summary>
        private void InitializeSelectedPortfoliosDataSet()
        {
            m_listBox_SelectedPortfolios.Tag = new object();
            // The selected list binds to the SelectedPortfolios table. The removal handlers cast
            // its rows to SelectedPortfoliosRow, including when they arrive by drag.
            m_listBox_SelectedPortfolios.DataSource = (m_ViewController as WealthAnalysisViewController).PortfoliosDataSet.SelectedPortfolios;
            m_listBox_SelectedPortfolios.DisplayMember = (
                (m_ViewController as WealthAnalysisViewController).PortfoliosDataSet.SelectedPortfolios.PortfolioDisplayNameColumn.ColumnName);
            m_listBox_SelectedPortfolios.SelectionMode = SelectionMode.MultiExtended;
            m_listBox_SelectedPortfolios.Tag = null;
        }
        
        /// <summary>
        /// Initialize the chart data Grid Data Tables.
        /// </summary>
        private void InitializeChartDataGridDataTableBindings()
        {   
            // Distribution.
            m_grid_ChartDistributionData.DataSource =
                (m_ViewController as WealthAnalysisViewController).WealthDataSet;
            // Each chart grid gets the same WealthDataSet with a different table as DataMember. It
            // is refreshed and then handed to FormatChartDataGrid with an analysis type for column
            // setup.
            m_grid_ChartDistributionData.DataMember =
                (m_ViewController as WealthAnalysisViewController).WealthDataSet.WealthDistribution.TableName;
            m_grid_ChartDistributionData.RefreshDataSource();            
            // Set the column properties and special formatting.
            (m_ViewController as WealthAnalysisViewController).FormatChartDataGrid(
                m_grid_ChartDistributionData, TWealthAnalysisType.WealthDistribution);

            // Target Wealth Probability.
            m_grid_ChartProbabilityData.DataSource =
                    (m_ViewController as WealthAnalysisViewController).WealthDataSet;
            m_grid_ChartProbabilityData.DataMember =
                (m_ViewController as WealthAnalysisViewController).WealthDataSet.TargetWealthProbability.TableName;
            m_grid_ChartProbabilityData.RefreshDataSource();
            // Set the column properties and special formatting.
            (m_ViewController as WealthAnalysisViewController).FormatChartDataGrid(
                m_grid_ChartProbabilityData, TWealthAnalysisType.TargetWealthProbability);

            // Wealth Potential.
            m_grid_ChartPotentialData.DataSource =
                (m_ViewController as WealthAnalysisViewController).WealthDataSet;
            m_grid_ChartPotentialData.DataMember =
                (m_ViewController as WealthAnalysisViewController).WealthDataSet.WealthPotential.TableName;
            m_grid_ChartPotentialData.RefreshDataSource();           
            // Set the column properties and special formatting.
            (m_ViewController as WealthAnalysisViewController).FormatChartDataGrid(
                m_grid_ChartPotentialData, TWealthAnalysisType.WealthPotential);

            // The tulip grid binds to the WealthDistributionTulip table and is formatted with the
            // WealthPotential analysis type, the same type passed for the potential grid.
            m_grid_ChartDistributionTulipData.DataSource =                    
                (m_ViewController as WealthAnalysisViewController).WealthDataSet;
            m_grid_ChartDistributionTulipData.DataMember =
                (m_ViewController as WealthAnalysisViewController).WealthDataSet.WealthDistributionTulip.TableName;
            m_grid_ChartDistributionTulipData.RefreshDataSource();
            (m_ViewController as WealthAnalysisViewController).FormatChartDataGrid(
                m_grid_ChartDistributionTulipData, TWealthAnalysisType.WealthPotential);
        }
        
        /// <summary>
        /// Initialize variable size chart control.
        /// </summary>
        private void InitializeChartControls()
        {
            // Clear out charts.
            this.nChartControl.Charts.Clear();
            // Clearing first removes whatever the designer's saved State resource put into
            // nChartControl. Afterwards the collections hold exactly the four charts and four
            // legends added below.
            this.nChartControl.Legends.Clear();
            
            // Create the distribution chart and corresponding legend.
            NChart chartDistribution = new NCartesianChart();
            // Each chart and its legend share a name: Distribution, Probability, Potential or
            // Tulip.
            chartDistribution.Name = "Distribution";
            this.nChartControl.Charts.Add(chartDistribution);
            // The distribution legend is created and named, but unlike the other three charts this
            // chart is not assigned to it through DisplayOnLegend. Its key is the box-and-whiskers
            // image placed in the chart's own child panel below.
            NLegend legendDistribution = this.nChartControl.Legends.Add();
            legendDistribution.Name = "Distribution";           
            Bitmap legendDistributionBitmap = EvdeNor.Utility.GetBoxAndWhiskersLegend();
            
            NDockPanel legendDockPanel = new Nevron.Chart.NDockPanel();
            // The image panel docks to the right edge of the distribution chart and is 132 by 250
            // pixels by default.
            legendDockPanel.Dock = DockStyle.Right;
            // Default size.
            legendDockPanel.Size = new Nevron.GraphicsCore.NSizeL(
                new Nevron.GraphicsCore.NLength(132.0f, Nevron.GraphicsCore.NGraphicsUnit.Pixel), 
                new Nevron.GraphicsCore.NLength(250.0f, Nevron.GraphicsCore.NGraphicsUnit.Pixel));

            Nevron.Chart.NWatermark legendBitmap = new Nevron.Chart.NWatermark();
            // The image becomes the fill of a watermark sized 130 by 200 pixels with 3 pixels of
            // padding on each side, two pixels narrower than the dock panel holding it.
            legendBitmap.FillStyle = new Nevron.GraphicsCore.NImageFillStyle(legendDistributionBitmap);
            legendBitmap.Dock = System.Windows.Forms.DockStyle.None;
            legendBitmap.Padding = new Nevron.GraphicsCore.NMarginsL(
                new Nevron.GraphicsCore.NLength(3, Nevron.GraphicsCore.NGraphicsUnit.Pixel), 
                new Nevron.GraphicsCore.NLength(3, Nevron.GraphicsCore.NGraphicsUnit.Pixel), 
                new Nevron.GraphicsCore.NLength(3, Nevron.GraphicsCore.NGraphicsUnit.Pixel), 
                new Nevron.GraphicsCore.NLength(3, Nevron.GraphicsCore.NGraphicsUnit.Pixel));
            // Automatic sizing is off, so the fixed size set next is used instead of one taken
            // from the image.
            legendBitmap.UseAutomaticSize = false;
            // Default size.
            legendBitmap.Size = new Nevron.GraphicsCore.NSizeL(
                new Nevron.GraphicsCore.NLength(130.0f, Nevron.GraphicsCore.NGraphicsUnit.Pixel), 
                new Nevron.GraphicsCore.NLength(200.0f, Nevron.GraphicsCore.NGraphicsUnit.Pixel));
            legendDockPanel.ChildPanels.Add(legendBitmap);

            // Adding the dock panel as a child of the distribution chart keeps the image with that
            // chart alone.
            chartDistribution.ChildPanels.Add(legendDockPanel);

            // Probability.
            NChart chartProbability = new NCartesianChart();
            chartProbability.Name = "Probability";
            this.nChartControl.Charts.Add(chartProbability);
            NLegend legendProbability = this.nChartControl.Legends.Add();
            legendProbability.Name = "Probability";
            // Each remaining chart is tied to its own legend through DisplayOnLegend.
            chartProbability.DisplayOnLegend = legendProbability;            
            
            // Potential.
            NChart chartPotential = new NCartesianChart();
            chartPotential.Name = "Potential";
            this.nChartControl.Charts.Add(chartPotential);
            NLegend legendPotential = this.nChartControl.Legends.Add();
            legendPotential.Name = "Potential";
            chartPotential.DisplayOnLegend = legendPotential;
            
            // Distribution Tulip.
            NChart chartTulip = new NCartesianChart();
            chartTulip.Name = "Tulip";
            this.nChartControl.Charts.Add(chartTulip);
            NLegend legendTulip = this.nChartControl.Legends.Add();
            legendTulip.Name = "Tulip";
            chartTulip.DisplayOnLegend = legendTulip;            
        }
        
        /// <summary>
        /// Initialize the spin edit controls.
        /// </summary>
        private void InitializeSpinEditProperties()
        {
            // Only these three editors get limits in this method. The horizon editor gets 1 and
            // Int32.MaxValue, target wealth gets 1000000 and the Int64 extremes, and confidence
            // gets 0.01 and 1. The role of each argument is defined by WFFormattingHelper.
            WFFormattingHelper.SetSpinEditLimits(m_spinEdit_TargetHorizon, 1, Int32.MaxValue, 0);
            WFFormattingHelper.SetSpinEditLimits(m_spinEdit_TargetWealth, 1000000, Int64.MaxValue, Int64.MinValue);
            WFFormattingHelper.SetSpinEditLimits(m_spinEdit_WealthConfidence, 0.01, 1, 0);
        } // InitializeSpinEditProperties
        
        /// <summary>
        /// The handler for the analysis type list double click.
        /// </summary>
        /// <param name="sender">The listbox control.</param>
        /// <param name="e">The event data.</param>
        private void OnAnalysisTypeDoubleClick(Object sender, EventArgs e)
        {
            // Repopulate the form.
            m_ViewController.RepopulateForm();
        } // OnAnalysisTypeDoubleClick

        /// <summary>
        /// The handler for the analysis type list change of selection.
        /// </summary>
        /// <param name="sender">The listbox control.</param>
        /// <param name="e">The event data.</param>
        private void OnAnalysisTypeSelectedIndexChanged(Object sender, EventArgs e)
        {
            // Changes made while Tag is set during binding are dropped. Otherwise the bound
            // SelectedValue goes to the controller under the analysis type list's ID.
            ListBoxControl listbox = (sender as ListBoxControl);
            if (listbox.Tag == null)
            {
                (m_ViewController as WealthAnalysisViewController).SetSelectedAnalysisType(
                    TGUIElementID.GuiElementID_WealthAnalysisTypeListBox,
                    listbox.SelectedValue);
            }
        } // OnAnalysisTypeSelectedIndexChanged

        /// <summary>
        /// The handler for the analysis type list mouse down.
        /// </summary>
        /// <param name="sender">The listbox control.</param>
        /// <param name="e">The event data.</param>
        private void OnAnalysisTypeMouseDown(Object sender, MouseEventArgs e)
        {
            ((sender as ListBoxControl)).SelectionMode = System.Windows.Forms.SelectionMode.One;
        } // OnAnalysisTypeMouseDown

        /// <summary>
        /// The handler for the portfolio list changing of selection.
        /// </summary>
        /// <param name="sender">The listbox.</param>
        /// <param name="e">The event data.</param>
        private void OnSelectedPortfolioChanged(Object sender, EventArgs e)
        {
            ListBoxControl listbox = (sender as ListBoxControl);
            if (listbox.Tag == null)
            {
                // The value must be a DataRowView over a PortfoliosListRow. Anything else fails
                // one of the null checks, and nothing is sent.
                DataRowView rowView = listbox.SelectedValue as DataRowView;
                if (rowView != null)
                {
                    PortfoliosDataSet.PortfoliosListRow portfoliosListRow =
                        (rowView.Row as PortfoliosDataSet.PortfoliosListRow);
                    if (portfoliosListRow != null)
                    {
                        // Only the integer PortfolioID reaches the controller, under the
                        // gEPortfoliosListBox ID.
                        int portfolioID = portfoliosListRow.PortfolioID;
                        (m_ViewController as WealthAnalysisViewController).SetSelectedPortfolioID(
                            TGUIElementID.gEPortfoliosListBox, portfolioID);
                    }
                }
            }
        } // OnSelectedPortfolioChanged

        /// <summary>
        /// The handler for the target horizon changing of value.
        /// </summary>
        /// <param name="sender">The spinedit.</param>
        /// <param name="e">The event data.</param>
        private void OnTargetHorizonEditValueChanged(Object sender, EventArgs e)
        {
            // All three target-horizon editors route here. Whichever one changed, its decimal
            // value is converted to double and sent under the WealthContribution target horizon
            // ID.
            SpinEdit spinEdit = (sender as SpinEdit);
            if (spinEdit.Tag == null)
            {
                (m_ViewController as WealthAnalysisViewController).SetTargetHorizon(
                    TGUIElementID.GuiElementID_WealthContributionTargetHorizon, (double)spinEdit.Value);
            }
        } // OnTargetHorizonEditValueChanged

        /// <summary>
        /// The handler for the target wealth changing of value.
        /// </summary>
        /// <param name="sender">The spinedit.</param>
        /// <param name="e">The event data.</param>
        private void OnTargetWealthEditValueChanged(Object sender, EventArgs e)
        {
            // The decimal value is converted to double before sending; for example, 1000000 goes
            // over as 1000000.0 under the target wealth ID.
            SpinEdit spinEdit = (sender as SpinEdit);
            if (spinEdit.Tag == null)
            {
                (m_ViewController as WealthAnalysisViewController).SetTargetWealth(
                    TGUIElementID.GuiElementID_WealthDistributionTargetWealth, (double)spinEdit.Value);
            }
        } // OnTargetWealthEditValueChanged

        /// <summary>
        /// The handler for the wealth confidence changing of value.
        /// </summary>
        /// <param name="sender">The spinedit.</param>
        /// <param name="e">The event data.</param>
        private void OnWealthConfidenceEditValueChanged(Object sender, EventArgs e)
        {
            // Sent as a double under the confidence ID. InitializeSpinEditProperties gave this
            // editor the bounds 0.01 and 1.
            SpinEdit spinEdit = (sender as SpinEdit);
            if (spinEdit.Tag == null)
            {
                (m_ViewController as WealthAnalysisViewController).SetWealthConfidence(
                    TGUIElementID.GuiElementID_TargetWealthProbabilityConfidence, (double)spinEdit.Value);
            }
        } // OnWealthConfidenceEditValueChanged

        /// <summary>
        /// The handler for the inflation rate changing of value.
        /// </summary>
        /// <param name="sender">The spinedit.</param>
        /// <param name="e">The event data.</param>
        private void OnInflationRateEditValueChanged(Object sender, EventArgs e)
        {
            // Reported under the WealthPotential inflation rate ID, one of the two IDs this editor
            // is registered with.
            SpinEdit spinEdit = (sender as SpinEdit);
            if (spinEdit.Tag == null)
            {
                // Update the model.
                (m_ViewController as WealthAnalysisViewController).SetInflationRate(
                    TGUIElementID.GuiElementID_WealthPotentialInflationRate, (double)spinEdit.Value);
            }
        } // OnInflationRateEditValueChanged
        
        /// <summary>
        /// The dev express charting control.
        /// </summary>
        /// <param name="sender">The caller.</param>
        /// <param name="e">The args.</param>
        private void DoOnChartMouseClick(Object sender, MouseEventArgs e)
        {
            // Acts on right clicks only. It builds a fresh popup on the shared bar manager, adds
            // copy and save entries at position 0, and shows the menu at the click point converted
            // to screen coordinates.
            if (e.Button.Equals(MouseButtons.Right))
            {                    
                DevExpress.XtraCharts.ChartControl chartControl = (sender as DevExpress.XtraCharts.ChartControl);
                PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(this.m_barManager, popupMenu, 0, chartControl);                
                popupMenu.ShowPopup(chartControl.PointToScreen(e.Location));
            }
        } // DoOnChartMouseClick

        /// <summary>
        /// Nevron.NET charting control.
        /// </summary>
        /// <param name="sender">The caller.</param>
        /// <param name="e">The args.</param>
        private void nChartControl_MouseClick(Object sender, MouseEventArgs e)
        {
            // The same right-click copy/save menu, for the Nevron chart control that the designer
            // wires to this handler.
            if (e.Button.Equals(MouseButtons.Right))
            {                   
                Nevron.Chart.WinForm.NChartControl chartControl = (sender as Nevron.Chart.WinForm.NChartControl);
                PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(
                    this.m_barManager, popupMenu, 0, chartControl);
                popupMenu.ShowPopup(chartControl.PointToScreen(e.Location));
            }
        } // nChartControl_MouseClick

        /// <summary>
        /// The dev express grid control.
        /// </summary>
        /// <param name="sender">The caller.</param>
        /// <param name="e">The args.</param>
        private void DoOnGridMouseClick(Object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                // Shared by the four chart data grids and the cash flow grid. The copy entry works
                // on the grid's MainView cast to GridView.
                DevExpress.XtraGrid.GridControl gridControl = (sender as DevExpress.XtraGrid.GridControl);
                PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                m_GUIClientHelper.AddCopyToPopupMenuForGrid(
                    this.m_barManager,
                    popupMenu,
                    0,                  
                    gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
                popupMenu.ShowPopup(gridControl.PointToScreen(e.Location));
            }
        } // DoOnGridMouseClick

        /// <summary>
        /// Custom chart data label draw hanlder.
        /// </summary>
        /// <param name="sender">The caller.</param>
        /// <param name="e">The arguments.</param>
        private void OnDistributionChartCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // The currency preference is read from the session on every label draw, and the cast
            // assumes the stored value is a string.
            string networthCurrency = (string)m_ViewController.Session.Preferences.GetAppearancePreference(
                WPA30Session.UserPreferences.TAppearancePreferences.NetWorthCurrency);
            WFFormattingHelper.DrawCustomChartLabel(sender, e, networthCurrency);
        } // OnDistributionChartCustomDrawAxisLabel

        /// <summary>
        /// OnChartCustomDrawAxisLabel
        /// </summary>
        /// <param name="sender">The caller.</param>
        /// <param name="e">The arguments.</param>
        private void OnPotentialChartCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            string networthCurrency = (string)m_ViewController.Session.Preferences.GetAppearancePreference(
                WPA30Session.UserPreferences.TAppearancePreferences.NetWorthCurrency);
            WFFormattingHelper.DrawCustomChartLabel(sender, e, networthCurrency);
        } // OnPotentialChartCustomDrawAxisLabel

        /// <summary>
        /// OnResultsPanelSelectedPanelChanged
        /// 
        /// The handler to update the UIPanelGroup to deal w/its Tag property having message 
        /// feedback data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnResultsPanelSelectedPanelChanged(object sender, PanelActionEventArgs e)
        {
            // The event is wired inside InitializeComponent, which runs before the constructor
            // assigns m_ViewController. A tab change in that window finds it null and is skipped.
            if (m_ViewController != null)
            {
                // The sender is the Results tab group, passed on as a UIPanelGroup along with its
                // newly selected tab.
                m_ViewController.FeedbackOverlayHelper((sender as UIPanelGroup));
            }
        } // OnResultsPanelSelectedPanelChanged

        #endregion

        #region Drag/Drop Handlers

        private void OnPortfoliosListBoxMouseClick(object sender, MouseEventArgs e)
        {
            // Acts on right clicks only. IndexFromPoint returns -1 off every item, and then no
            // menu appears.
            if (e.Button.Equals(MouseButtons.Right))
            {
                ListBoxControl listBox = (sender as ListBoxControl);
                int itemIndex = listBox.IndexFromPoint(e.Location);

                // Check that we have a valid index.
                if (itemIndex > -1)
                {
                    PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                    // The menu offers the shared Add Portfolio(s) button plus the delete-portfolio
                    // entry that GUIClientHelper adds for this list.
                    popupMenu.AddItem(this.m_barButton_AddPortfolios);
                    m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListbox(
                        this.m_barManager, popupMenu, 0, listBox);
                    popupMenu.ShowPopup(listBox.PointToScreen(e.Location));
                }
            } // Right Click
        } // OnPortfoliosListBoxMouseClick

        private void OnAddPortfoliosBarButtonClick(object sender, ItemClickEventArgs e)
        {
            ListBoxControl listBox = m_listBox_Portfolios;
            // Works on the source list's current selection whatever was clicked, and does nothing
            // when nothing is selected.
            if (listBox.SelectedIndices.Count > 0)
            {
                // This is to mark the current selection for adds for the message queue - not to use UI controls.
                List<int> portfoliosToAdd = new List<int>();
                foreach (DataRowView row in listBox.SelectedItems)
                {
                    // Collects each selected row's PortfolioID. For example, rows with IDs 4, 7
                    // and 9 become the array {4, 7, 9}, sent in one call under the source list's
                    // element ID.
                    portfoliosToAdd.Add((row.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                }
                (m_ViewController as WealthAnalysisViewController).AddSelectedPortfolios(
                    TGUIElementID.GuiElementID_SelectedPortfoliosListbox, portfoliosToAdd.ToArray());
            }
        } // OnAddPortfoliosBarButtonClick

        private void OnPortfoliosListBoxMouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListBoxControl listBox = (sender as ListBoxControl);
            // A double click adds the whole current selection, not only the item under the
            // pointer, through the same ID collection as the Add button.
            if (listBox.SelectedIndices.Count > 0)
            {
                // This is to mark the current selection for adds for the message queue - not to use UI controls.
                List<int> portfoliosToAdd = new List<int>();
                foreach (DataRowView row in listBox.SelectedItems)
                {
                    portfoliosToAdd.Add((row.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                }
                (m_ViewController as WealthAnalysisViewController).AddSelectedPortfolios(
                    TGUIElementID.GuiElementID_SelectedPortfoliosListbox, portfoliosToAdd.ToArray());                    
            }
        } // OnPortfoliosListBoxMouseDoubleClick

        private void OnPortfoliosListBoxMouseDown(object sender, MouseEventArgs e)
        {
            ListBoxControl listBox = (sender as ListBoxControl);

            // Store the mouse position.
            m_PortfoliosDragDropPoint = new Point(e.X, e.Y);

            // If the press misses every item, the stored point is cleared so that MouseMove will
            // not start a drag.
            int itemIndex = listBox.IndexFromPoint(m_PortfoliosDragDropPoint);

            // Check that we have a valid index.
            if (itemIndex == -1)
            {
                m_PortfoliosDragDropPoint = Point.Empty;
            } // if
        } // OnPortfoliosListBoxMouseDown

        private void OnPortfoliosListBoxMouseMove(object sender, MouseEventArgs e)
        {
            ListBoxControl listBox = (sender as ListBoxControl);
            // A drag starts on the first move with the left button held after a press on an item.
            // The list control itself is the drag data, so the drop handler reads its
            // SelectedItems.
            if (e.Button == MouseButtons.Left && m_PortfoliosDragDropPoint != Point.Empty)
            {
                // Move the item to the selected instead.
                listBox.DoDragDrop(listBox, DragDropEffects.Copy);

                // Indicate to the barmanager that the mouse down event has been
                // handled.  (This is needed so that other controls don't display a 
                // drag image).
                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            } // if
        } // OnPortfoliosListBoxMouseMove

        private void OnSelectedPortfoliosListBoxDragOver(object sender, DragEventArgs e)
        {
            // Accepts only a ListBoxControl other than this list. Dragging within the selected
            // list shows no drop effect, and a drag from the source list is accepted as Copy.
            if (e.Data.GetDataPresent(typeof(ListBoxControl)) && e.Data.GetData(typeof(ListBoxControl)) != sender)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            } // if        
        } // OnSelectedPortfoliosListBoxDragOver

        private void OnSelectedPortfoliosListBoxDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListBoxControl)))
            {
                // The source list's selected rows are read at drop time. Their IDs go through the
                // same add call used by the button and the double click.
                ListBoxControl theListBox = e.Data.GetData(typeof(ListBoxControl)) as ListBoxControl;
                // This is to mark the current selection for adds for the message queue - not to use UI controls.
                List<int> portfoliosToAdd = new List<int>();
                foreach (DataRowView row in theListBox.SelectedItems)
                {
                    portfoliosToAdd.Add((row.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                }
                (m_ViewController as WealthAnalysisViewController).AddSelectedPortfolios(
                    TGUIElementID.GuiElementID_SelectedPortfoliosListbox, portfoliosToAdd.ToArray());
            }
        } // OnSelectedPortfoliosListBoxDragDrop

        private void OnSelectedPortfoliosListBoxMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                ListBoxControl listBox = (sender as ListBoxControl);
                // Right-clicking an item offers only the Remove Portfolio(s) button. A click off
                // every item shows nothing.
                int itemIndex = listBox.IndexFromPoint(e.Location);

                // Check that we have a valid index.
                if (itemIndex > -1)
                {
                    PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                    popupMenu.AddItem(this.m_barButton_RemovePortfolios);
                    popupMenu.ShowPopup(listBox.PointToScreen(e.Location));
                }
            }
        } // OnSelectedPortfoliosListBoxMouseClick

        private void OnRemovePortfoliosBarButtonClick(object sender, ItemClickEventArgs e)
        {
            // Reads the selected list's current selection, whose rows are SelectedPortfoliosRow.
            // It sends their IDs in one removal call, and an empty selection does nothing.
            ListBoxControl listBox = m_listBox_SelectedPortfolios;
            if (listBox.SelectedIndices.Count > 0)
            {
                // This is to mark the current selection for adds for the message queue - not to use UI controls.
                List<int> portfoliosToRemove = new List<int>();
                foreach (DataRowView row in listBox.SelectedItems)
                {
                    portfoliosToRemove.Add((row.Row as PortfoliosDataSet.SelectedPortfoliosRow).PortfolioID);
                }
                (m_ViewController as WealthAnalysisViewController).RemoveSelectedPortfolios(
                    TGUIElementID.GuiElementID_WealthContributionSelectedPortfoliosListBox, portfoliosToRemove.ToArray());
            }
        } // OnRemovePortfoliosBarButtonClick

        private void OnSelectedPortfoliosListBoxMouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListBoxControl listBox = (sender as ListBoxControl);
            // A double click removes the whole current selection, not only the item under the
            // pointer.
            if (listBox.SelectedIndices.Count > 0)
            {
                // This is to mark the current selection for adds for the message queue - not to use UI controls.
                List<int> portfoliosToRemove = new List<int>();
                foreach (DataRowView row in listBox.SelectedItems)
                {
                    portfoliosToRemove.Add((row.Row as PortfoliosDataSet.SelectedPortfoliosRow).PortfolioID);
                }
                (m_ViewController as WealthAnalysisViewController).RemoveSelectedPortfolios(
                    TGUIElementID.GuiElementID_WealthContributionSelectedPortfoliosListBox, portfoliosToRemove.ToArray());
            }
        } // OnSelectedPortfoliosListBoxMouseDoubleClick

        private void OnSelectedPortfoliosListBoxMouseDown(object sender, MouseEventArgs e)
        {
            ListBoxControl listBox = (sender as ListBoxControl);

            // Store the mouse position.
            m_PortfoliosDragDropPoint = new Point(e.X, e.Y);

            // Uses the same press tracking as the source list and writes the same shared field.
            int itemIndex = listBox.IndexFromPoint(m_PortfoliosDragDropPoint);

            // Check that we have a valid index.
            if (itemIndex == -1)
            {
                m_PortfoliosDragDropPoint = Point.Empty;
            } // if
        } // OnSelectedPortfoliosListBoxMouseDown

        private void OnSelectedPortfoliosListBoxMouseMove(object sender, MouseEventArgs e)
        {
            ListBoxControl listBox = (sender as ListBoxControl);
            // A drag from the selected list uses Move, the effect the source list's DragOver sets.
            if (e.Button == MouseButtons.Left && m_PortfoliosDragDropPoint != Point.Empty)
            {
                // Move the item to the selected instead.
                listBox.DoDragDrop(listBox, DragDropEffects.Move);

                // Indicate to the barmanager that the mouse down event has been
                // handled.  (This is needed so that other controls don't display a 
                // drag image).
                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            } // if
        } // OnSelectedPortfoliosListBoxMouseMove

        private void OnPortfoliosListBoxDragOver(object sender, DragEventArgs e)
        {
            // Rejects drags that start in this list and accepts the other list's drag as Move.
            if (e.Data.GetDataPresent(typeof(ListBoxControl)) && e.Data.GetData(typeof(ListBoxControl)) != sender)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            } // if        
        } // OnPortfoliosListBoxDragOver

        private void OnPortfoliosListBoxDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListBoxControl)))
            {
                // DragOver has already refused drags from this list, so within this form the
                // source is the selected list and its rows are SelectedPortfoliosRow. Their IDs
                // are removed, not added.
                ListBoxControl theListBox = e.Data.GetData(typeof(ListBoxControl)) as ListBoxControl;
                // This is to mark the current selection for adds for the message queue - not to use UI controls.
                List<int> portfoliosToRemove = new List<int>();
                foreach (DataRowView row in theListBox.SelectedItems)
                {
                    portfoliosToRemove.Add((row.Row as PortfoliosDataSet.SelectedPortfoliosRow).PortfolioID);
                }
                (m_ViewController as WealthAnalysisViewController).RemoveSelectedPortfolios(
                    TGUIElementID.GuiElementID_WealthContributionSelectedPortfoliosListBox,
                    portfoliosToRemove.ToArray());
            }
        } // OnPortfoliosListBoxDragDrop

        #endregion

        #region Privates

        private void OnShowRealWealthResultsEditValueChanged(object sender, EventArgs e)
        {
            CheckButton checkbutton = (sender as CheckButton);
            // The checked state reaches the controller only while Tag is null, under the
            // show-real-results ID.
            if (checkbutton.Tag == null)
            {
                m_ViewController.SetShowRealWealthResults(
                    TGUIElementID.GuiElementID_WealthPotentialShowRealResults, checkbutton.Checked);
            }
        } // OnShowRealWealthResultsEditValueChanged

        private void OnInflationAdjustmentTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit comboBox = (sender as ComboBoxEdit);
            if (comboBox.Tag == null)
            {
                TInflationAdjustmentType eventArg;
                // The selected text is converted back to the enum because a skipped option makes
                // list positions differ from enum positions.
                EvdeNor.Utility.StringToInflationAdjustmentType(comboBox.SelectedItem.ToString(),
                    out eventArg);
                // Reported under WealthPotentialInflationRateInstrument, the ID this combo is
                // registered with.
                m_ViewController.SetInflationAdjustmentType(
                    TGUIElementID.GuiElementID_WealthPotentialInflationRateInstrument, eventArg);
            }
        }

        private void m_comboBox_InflationInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit comboBox = (sender as ComboBoxEdit);
            if (comboBox.Tag == null)
            {
                // Only the position is sent, not the text, so its meaning depends on the order in
                // which the instrument items were filled. A SelectedIndex of -1, meaning no item,
                // is passed through unchanged.
                m_ViewController.SetInflationInstrument(
                    TGUIElementID.GuiElementID_WealthPotentialInflationInstrument,
                    comboBox.SelectedIndex);
            }
        }

        #endregion
    } // class FormWealthAnalysis
} // namespace ElbeDex
