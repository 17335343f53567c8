/*
 * Builds the risk budgets screen: a portfolio list on the left and a docked layout holding a risk
 * measure list, four parameter spin edits, a summary grid, a risk budget grid and a bar chart. The
 * constructor creates a view controller from the main form's session, wraps it in a
 * GUIClientHelper, and registers the controls under element IDs so the controller can refresh
 * them. User edits flow from the event handlers into controller setters, each tagged with the
 * element ID of the control it came from. Right clicks on the grids and the chart build copy or
 * save popup menus through the helper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;

using Janus.Windows.UI;
using Janus.Windows.UI.Dock;

using log4net;

using BelteTroTypes;
using SoldaNor;
using WPA30FormStatus;
using EvdeNor;
using EvdeNor.Datasets;
using WPA30ReportInterpreter;
using Oli.Controls;

namespace ElbeDex
{
    /// <summary>
    /// Risk budgets screen hosted by the main form; user edits go to the view controller, which
    /// pushes results back into the registered controls.
    /// </summary>
    public class FormRiskBudgets : XtraUserControl, ISubForm
    {
        /// <summary>
        /// Used only by the debug trace lines at the top of each control handler.
        /// </summary>
        private static readonly ILog s_log = LogManager.GetLogger(typeof(FormRiskBudgets));

        /// <summary>
        /// Set in the constructor and used there to set up the navigation and side note panels.
        /// </summary>
        private FormMain m_MainForm;
        /// <summary>
        /// Created once per form instance; every handler below reports user changes to it, and
        /// every control registration is made with it.
        /// </summary>
        private WFRiskBudgetsViewController m_ViewController;
        /// <summary>
        /// Wraps the view controller; used only to fill the right-click popup menus for the grids
        /// and the chart.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;

        /// <summary>
        /// Designer container; the panel manager and the bar manager are created with it, so
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl m_panel_LeftNavigation;
        /// <summary>
        /// Shows the PortfolioDisplayName column; its handler expects each selected value to be a
        /// DataRowView over a portfolio list row.
        /// </summary>
        private ListBoxControl m_listBox_Portfolios;
        /// <summary>
        /// Hosts the Janus docked panel tree built in InitializeComponent; the formatting helper
        /// styles it in the constructor.
        /// </summary>
        private UIPanelManager m_panelManager;
        private UIPanelGroup m_panel_Content;
        private UIPanelGroup m_panel_Top;
        private UIPanel m_panel_Summary;
        private UIPanelInnerContainer m_panel_SummaryContainer;
        private UIPanelGroup m_panel_RiskBudg;
        private UIPanel m_panel_RiskMeasure;
        private UIPanelInnerContainer m_panel_RiskMeasureContainer;
        private UIPanel m_panel_Parameters;
        private UIPanelInnerContainer m_panel_ParametersContainer;
        private UIPanel m_panel_RiskBudgetsGrid;
        private UIPanelInnerContainer m_panel_RiskBudgetsGridContainer;
        private UIPanel m_panel_RiskBudgetsChart;
        private UIPanelInnerContainer m_panel_RiskBudgetsChartContainer;
        /// <summary>
        /// Items are filled by the view controller; the selected item's text is parsed back into a
        /// risk budget type.
        /// </summary>
        private ListBoxControl m_listBox_RiskBudgetMethod;
        private GroupControl m_group_Parameters;
        private LabelControl m_label_timeHorizon;
        private SpinEdit m_spinEdit_TimeHorizon;
        private GroupControl m_group_Increment;
        private LabelControl m_label_Increment;
        private SpinEdit m_spinEdit_Increment;
        private GridControl m_grid_AttributeSummary;
        private GridView m_gridView_AttributeSummary;
        private GridControl m_grid_RiskBudgets;
        private GridView m_gridView_RiskBudgets;
        /// <summary>
        /// Bar chart that the controller initializes after the registrations and refreshes through
        /// them.
        /// </summary>
        private ChartControl m_chart_RiskBudgets;
        private LabelControl m_label_PortfolioValue;
        private SpinEdit m_spinEdit_PortfolioValue;
        private LabelControl m_label_ProbabilityThreshold;
        private SpinEdit m_spinEdit_ProbabilityThreshold;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        /// <summary>
        /// Owns the popup menus built on right click; it has no bars of its own (MaxItemId is 0).
        /// </summary>
        private BarManager m_barManager;

        #region Constructors

        /// <summary>
        /// Factory that only forwards to the constructor.
        /// </summary>
        public static FormRiskBudgets Create(FormMain mainForm)
        {
            return new FormRiskBudgets(mainForm);
        }

        public FormRiskBudgets(FormMain mainForm)
        {
            // Must run first, because every control passed to the main form and the controller
            // below is created here, along with its event handler wiring.
            InitializeComponent();
            // Assigned before the navigation panel call below, which goes through this field.
            m_MainForm = mainForm;
            // The view controller is bound to the main form's session; it and the helper must
            // exist before the setup calls below use them.
            m_ViewController = new WFRiskBudgetsViewController(mainForm.Session);
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            //Initialize the left navigation panel
            m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);

            //Initialize the side note panel
            m_MainForm.InitializeSideNotePanel(null);

            //Initialize the riskbudget method listbox
            m_ViewController.InitializeRiskBudgetTypeListBox(m_listBox_RiskBudgetMethod);

            //Formatting
            WFFormattingHelper.FormatPanelManager(m_panelManager);

            //Register Observer Callbacks with ViewController
            RegisterExternalObserverCallbacks();

            // Initialize chart
            m_ViewController.InitializeRiskBudgetsChart(m_chart_RiskBudgets);
        }
        #endregion

        #region Callbacks to MainForm

        /// <summary>
        /// Called by the main form when this screen is left, so the view controller can release its
        /// state.
        /// </summary>
        public void OnFormExit()
        {
            // Only forwards to the controller; this form keeps no state of its own to release.
            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// Called by the main form each time this screen is shown; the controller refills every
        /// registered control.
        /// </summary>
        public void OnFormStart()
        {
            // Which controls get refilled depends on the registrations made in the constructor.
            m_ViewController.RepopulateForm();
        }
        #endregion

        // Register the component for receiving update messages 
        private void RegisterExternalObserverCallbacks()
        {
            //General
            m_ViewController.RegisterComponent(TGUIElementID.eWPARBPortfolioList, m_listBox_Portfolios);
            // Scenario components receive per-scenario updates, unlike the general
            // RegisterComponent entries; each control may be registered under several element IDs
            // so it reacts to each of those update messages.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBReportTypeList,		m_listBox_RiskBudgetMethod);
            // The increment group is registered as a whole, separate from the increment spin edit
            // registered further down.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBReportTypeGroup, m_group_Increment);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBRiskGrid, m_grid_RiskBudgets);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBChart, m_chart_RiskBudgets);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBSummaryGrid, m_grid_AttributeSummary);

            #region External Callbacks
            // The same grids, chart and list box are registered again under the IDs other forms
            // send, so changes made elsewhere refresh this screen.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBSelectedPortfolioList, m_listBox_Portfolios);
            // The summary grid now sits under three IDs: this one, the scenario summary ID above
            // and the general attribute ID below.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBSelectedPortfolioSummaryGrid, m_grid_AttributeSummary);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBSelectedPortfolioRiskGrid, m_grid_RiskBudgets);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBSelectedPortfolioChart, m_chart_RiskBudgets);

            // General registrations, so these controls also react to the non-scenario messages for
            // the attribute grid, risk budget grid and chart.
            m_ViewController.RegisterComponent(TGUIElementID.eWPAAttribGrid, m_grid_AttributeSummary);
            m_ViewController.RegisterComponent(TGUIElementID.eWPARiskBudgetGrid, m_grid_RiskBudgets);
            m_ViewController.RegisterComponent(TGUIElementID.eWPAChart, m_chart_RiskBudgets);
            #endregion

            // Register parameter components
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBThresholdTimeHorizon, m_spinEdit_TimeHorizon);
            // Registering the parameter spin edits lets the controller write values back into
            // them, which is why their handlers check Tag.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBThresholdProbability, m_spinEdit_ProbabilityThreshold);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBPortfolioValue, m_spinEdit_PortfolioValue);
            // With all four parameter editors registered, controller updates to any of them reach
            // the screen without going through their handlers.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eWPARBIncrement, m_spinEdit_Increment);
        }

        #region Control Callbacks
        /// <summary>
        /// User picks a portfolio; the handler forwards its ID to the controller along with the
        /// portfolio list element ID.
        /// </summary>
        private void m_listBox_Portfolios_SelectedValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormRiskBudgets.m_listBox_Portfolios_SelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            var listBoxControl = sender as ListBoxControl;
            // A non-null Tag marks the list box as being filled by the view controller, so the
            // selection change is ignored rather than echoed back as a user pick.
            if (listBoxControl.Tag == null)
            {
                // SelectedValue is a DataRowView only when the list is bound to portfolio rows;
                // otherwise the event is skipped.
                if (listBoxControl.SelectedValue is DataRowView)
                {
                    // The bound row is cast to the typed portfolio list row to read PortfolioID.
                    var selectedPortfolio = (listBoxControl.SelectedValue as DataRowView).Row as PortfoliosDataSet.PortfoliosListRow;
                    // Passing eWPARBPortfolioList tells the controller which control the change
                    // came from.
                    m_ViewController.SetSelectedPortfolioID(selectedPortfolio.PortfolioID, TGUIElementID.eWPARBPortfolioList);
                }
            }
        }

        /// <summary>
        /// User picks a risk measure; the handler turns the item text into a TRiskBudgetsType and
        /// makes it the active type.
        /// </summary>
        private void m_listBox_RiskBudgetMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormRiskBudgets.m_listBox_RiskBudgetMethod_SelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            ListBoxControl listBoxControl = sender as ListBoxControl;
            // Tag set by the view controller suppresses this handler during programmatic updates;
            // only user changes reach SetActiveRiskBudgetsType.
            if (listBoxControl.Tag == null)
            {
                // Filled by the out parameter of the string conversion below.
                TRiskBudgetsType type;
                // The displayed item text is the key used to look up the risk budget type, so list
                // entries must match the strings that StringToRiskBudgetsType accepts.
                EvdeNor.Utility.StringToRiskBudgetsType(listBoxControl.SelectedItem.ToString(), out type);
                // The parsed type is sent with the report type list element ID as its source.
                m_ViewController.SetActiveRiskBudgetsType(type, TGUIElementID.eWPARBReportTypeList);
            }
        }

        /// <summary>
        /// Time horizon handler; the spin edit keeps the default step because InitializeComponent
        /// sets no Increment for it.
        /// </summary>
        private void m_spinEdit_TimeHorizon_EditValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormRiskBudgets.m_spinEdit_TimeHorizon_EditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            var spinEdit = sender as SpinEdit;
            // Tag non-null means the value was pushed in by the view controller; forwarding it
            // would loop the change back to the controller.
            if (spinEdit.Tag == null)
            {
                m_ViewController.SetTimeHorizon(Convert.ToDouble(spinEdit.EditValue), TGUIElementID.eWPARBThresholdTimeHorizon);
            }
        }

        private void m_spinEdit_ProbabilityThreshold_EditValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormRiskBudgets.m_spinEdit_ProbabilityThreshold_EditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            var spinEdit = sender as SpinEdit;
            // Same Tag guard as the other parameters so controller-driven refreshes do not
            // re-enter SetProbabilityThreshold.
            if (spinEdit.Tag == null)
            {
                // Step is 0.01: decimal bits {1,0,0,131072} hold 1 with scale 2 (131072 >> 16).
                // One click up from 0 sends 0.01.
                m_ViewController.SetProbabilityThreshold(Convert.ToDouble(spinEdit.EditValue), TGUIElementID.eWPARBThresholdProbability);
            }
        }

        private void m_spinEdit_PortfolioValue_EditValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormRiskBudgets.m_spinEdit_PortfolioValue_EditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            var spinEdit = sender as SpinEdit;
            // Same Tag guard; only edits made by the user are passed on as the new portfolio
            // value.
            if (spinEdit.Tag == null)
            {
                // Step is 1000, so two clicks up from the initial 0 send 2000.0 as the portfolio
                // value.
                m_ViewController.SetPortfolioValue(Convert.ToDouble(spinEdit.EditValue), TGUIElementID.eWPARBPortfolioValue);
            }

        }

        private void m_spinEdit_Increment_EditValueChanged(object sender, EventArgs e)
        {
            if (s_log.IsDebugEnabled) s_log.DebugFormat("Entering: FormRiskBudgets.m_spinEdit_Increment_EditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            var spinEdit = sender as SpinEdit;
            // Same Tag guard; the increment is forwarded only when the user changes it.
            if (spinEdit.Tag == null)
            {
                // Same 0.01 step as the probability threshold; the value goes out with the
                // eWPARBIncrement ID.
                m_ViewController.SetIncrement(Convert.ToDouble(spinEdit.EditValue), TGUIElementID.eWPARBIncrement);
            }
        }

        /// <summary>
        /// Wired only to the risk budgets chart in InitializeComponent.
        /// </summary>
        private void OnRiskBudgetsChartMouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click opens the copy and save menu; left clicks fall through to the
            // chart.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                // The sender is used rather than the field so the menu and its position follow
                // whichever chart raised the event.
                var chart = sender as ChartControl;
                // A new popup menu is built on each right click, tied to this form's bar manager
                // so it can be shown.
                PopupMenu menu = new PopupMenu(m_barManager);


                // The chart menu offers copy and save, starting at item position 0.
                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, menu, 0, chart);

                // e.Location is in chart coordinates, so it is converted to screen coordinates for
                // the popup.
                menu.ShowPopup(chart.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Editors for summary grid cells are chosen by the view controller so the choice stays in
        /// one place.
        /// </summary>
        private void OnAttributeSummaryGridViewCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            m_ViewController.OnSummaryGridViewCustomRowCellEdit(sender, e);
        }

        /// <summary>
        /// Shared by both grids; the sender identifies which grid's main view is offered for
        /// copying.
        /// </summary>
        private void OnGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Left clicks are ignored, leaving normal grid selection untouched.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                // Both the summary grid and the risk budget grid route their MouseClick events
                // here.
                var gridControl = sender as GridControl;
                // A fresh menu is built on each right click, owned by this form's bar manager.
                PopupMenu menu = new PopupMenu(m_barManager);


                // Only a grid whose MainView is a GridView gets copy items; the cast yields null
                // for any other view type.
                m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, menu, 0, gridControl.MainView as GridView);

                // The click point is given in grid coordinates and is converted to screen
                // coordinates for the popup.
                menu.ShowPopup(gridControl.PointToScreen(e.Location));
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns the panel manager and bar manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null after InitializeComponent has run, so it is checked
            // before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes the child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the left panel holds the portfolio list, and the panel manager nests a
        /// top group (risk measure and parameters), the summary panel and a risk budgets group
        /// (grid and chart). Each BeginInit or SuspendLayout near the start is paired with an
        /// EndInit or ResumeLayout at the end. The chart uses a rotated XY diagram with a reversed
        /// X axis, one bar color per point and two stacked titles. Handlers are attached only after
        /// each initial EditValue is set, so the zero defaults raise no change events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Content = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Top = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_RiskMeasure = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RiskMeasureContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_RiskBudgetMethod = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_group_Parameters = new DevExpress.XtraEditors.GroupControl();
            this.m_label_ProbabilityThreshold = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_ProbabilityThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.m_label_PortfolioValue = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_PortfolioValue = new DevExpress.XtraEditors.SpinEdit();
            this.m_group_Increment = new DevExpress.XtraEditors.GroupControl();
            this.m_label_Increment = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_Increment = new DevExpress.XtraEditors.SpinEdit();
            this.m_label_timeHorizon = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_TimeHorizon = new DevExpress.XtraEditors.SpinEdit();
            this.m_panel_Summary = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SummaryContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_AttributeSummary = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AttributeSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_RiskBudg = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_RiskBudgetsGrid = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RiskBudgetsGridContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_RiskBudgets = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_RiskBudgets = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_RiskBudgetsChart = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RiskBudgetsChartContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_chart_RiskBudgets = new DevExpress.XtraCharts.ChartControl();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).BeginInit();
            this.m_panel_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Top)).BeginInit();
            this.m_panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskMeasure)).BeginInit();
            this.m_panel_RiskMeasure.SuspendLayout();
            this.m_panel_RiskMeasureContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_RiskBudgetMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            this.m_panel_ParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Parameters)).BeginInit();
            this.m_group_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_ProbabilityThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PortfolioValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Increment)).BeginInit();
            this.m_group_Increment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_Increment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TimeHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Summary)).BeginInit();
            this.m_panel_Summary.SuspendLayout();
            this.m_panel_SummaryContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AttributeSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AttributeSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskBudg)).BeginInit();
            this.m_panel_RiskBudg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskBudgetsGrid)).BeginInit();
            this.m_panel_RiskBudgetsGrid.SuspendLayout();
            this.m_panel_RiskBudgetsGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_RiskBudgets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_RiskBudgets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskBudgetsChart)).BeginInit();
            this.m_panel_RiskBudgetsChart.SuspendLayout();
            this.m_panel_RiskBudgetsChartContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chart_RiskBudgets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
            this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new System.Drawing.Size(144, 575);
            this.m_panel_LeftNavigation.TabIndex = 5;
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb(222, 239, 229);
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_Portfolios.DisplayMember = "PortfolioDisplayName";
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.Location = new System.Drawing.Point(2, 2);
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.Size = new System.Drawing.Size(140, 571);
            this.m_listBox_Portfolios.TabIndex = 0;
            this.m_listBox_Portfolios.SelectedValueChanged += new System.EventHandler(this.m_listBox_Portfolios_SelectedValueChanged);
            // 
            // m_panelManager
            // 
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = ((Janus.Windows.UI.Dock.ActiveCaptionMode)(3));
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = ((Janus.Windows.UI.Dock.PanelCaptionStyle)(2));
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.VisualStyle = ((Janus.Windows.UI.Dock.PanelVisualStyle)(6));
            this.m_panel_Content.Id = new System.Guid("c4dc15bb-74ad-416d-afff-7104492d04f4");
            this.m_panel_Content.StaticGroup = true;
            this.m_panel_Top.Id = new System.Guid("cb6783e1-2079-45fb-a80e-006d0020b8b4");
            this.m_panel_Top.StaticGroup = true;
            this.m_panel_RiskMeasure.Id = new System.Guid("bb784d35-3c6c-4782-a405-a24278b1a10e");
            this.m_panel_Top.Panels.Add(this.m_panel_RiskMeasure);
            this.m_panel_Parameters.Id = new System.Guid("1e659c0c-0b28-4584-b0ff-951e1a2cb152");
            this.m_panel_Top.Panels.Add(this.m_panel_Parameters);
            this.m_panel_Content.Panels.Add(this.m_panel_Top);
            this.m_panel_Summary.Id = new System.Guid("3e797a05-c8e4-4054-af63-19a7b2f6948f");
            this.m_panel_Content.Panels.Add(this.m_panel_Summary);
            this.m_panel_RiskBudg.Id = new System.Guid("bd6058c0-1e15-45a7-ac2c-08303a8baa27");
            this.m_panel_RiskBudg.StaticGroup = true;
            this.m_panel_RiskBudgetsGrid.Id = new System.Guid("a783b6ce-07a4-49d7-8936-d0702328541c");
            this.m_panel_RiskBudg.Panels.Add(this.m_panel_RiskBudgetsGrid);
            this.m_panel_RiskBudgetsChart.Id = new System.Guid("cc5d8ec3-6925-49ed-93f2-9339d0833bca");
            this.m_panel_RiskBudg.Panels.Add(this.m_panel_RiskBudgetsChart);
            this.m_panel_Content.Panels.Add(this.m_panel_RiskBudg);
            this.m_panelManager.Panels.Add(this.m_panel_Content);
            // 
            // Design Time Panel Info
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("c4dc15bb-74ad-416d-afff-7104492d04f4"), ((Janus.Windows.UI.Dock.PanelGroupStyle)(0)), ((Janus.Windows.UI.Dock.PanelDockStyle)(4)), true, new System.Drawing.Size(561, 569), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("cb6783e1-2079-45fb-a80e-006d0020b8b4"), new System.Guid("c4dc15bb-74ad-416d-afff-7104492d04f4"), ((Janus.Windows.UI.Dock.PanelGroupStyle)(1)), true, 150, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("bb784d35-3c6c-4782-a405-a24278b1a10e"), new System.Guid("cb6783e1-2079-45fb-a80e-006d0020b8b4"), 192, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("1e659c0c-0b28-4584-b0ff-951e1a2cb152"), new System.Guid("cb6783e1-2079-45fb-a80e-006d0020b8b4"), 365, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("3e797a05-c8e4-4054-af63-19a7b2f6948f"), new System.Guid("c4dc15bb-74ad-416d-afff-7104492d04f4"), 106, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("bd6058c0-1e15-45a7-ac2c-08303a8baa27"), new System.Guid("c4dc15bb-74ad-416d-afff-7104492d04f4"), ((Janus.Windows.UI.Dock.PanelGroupStyle)(1)), true, 305, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("a783b6ce-07a4-49d7-8936-d0702328541c"), new System.Guid("bd6058c0-1e15-45a7-ac2c-08303a8baa27"), 300, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("cc5d8ec3-6925-49ed-93f2-9339d0833bca"), new System.Guid("bd6058c0-1e15-45a7-ac2c-08303a8baa27"), 257, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("c4dc15bb-74ad-416d-afff-7104492d04f4"), ((Janus.Windows.UI.Dock.PanelGroupStyle)(0)), true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("cb6783e1-2079-45fb-a80e-006d0020b8b4"), ((Janus.Windows.UI.Dock.PanelGroupStyle)(1)), true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("bb784d35-3c6c-4782-a405-a24278b1a10e"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("1e659c0c-0b28-4584-b0ff-951e1a2cb152"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("3e797a05-c8e4-4054-af63-19a7b2f6948f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("bd6058c0-1e15-45a7-ac2c-08303a8baa27"), ((Janus.Windows.UI.Dock.PanelGroupStyle)(1)), true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("a783b6ce-07a4-49d7-8936-d0702328541c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("cc5d8ec3-6925-49ed-93f2-9339d0833bca"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Content
            // 
            this.m_panel_Content.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Content.Location = new System.Drawing.Point(147, 3);
            this.m_panel_Content.Name = "m_panel_Content";
            this.m_panel_Content.Size = new System.Drawing.Size(561, 569);
            this.m_panel_Content.TabIndex = 4;
            // 
            // m_panel_Top
            // 
            this.m_panel_Top.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Top.GroupStyle = ((Janus.Windows.UI.Dock.PanelGroupStyle)(1));
            this.m_panel_Top.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Top.MaximumSize = new System.Drawing.Size(-1, 150);
            this.m_panel_Top.Name = "m_panel_Top";
            this.m_panel_Top.Size = new System.Drawing.Size(561, 150);
            this.m_panel_Top.TabIndex = 4;
            // 
            // m_panel_RiskMeasure
            // 
            this.m_panel_RiskMeasure.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RiskMeasure.InnerContainer = this.m_panel_RiskMeasureContainer;
            this.m_panel_RiskMeasure.Location = new System.Drawing.Point(0, 0);
            this.m_panel_RiskMeasure.Name = "m_panel_RiskMeasure";
            this.m_panel_RiskMeasure.Size = new System.Drawing.Size(192, 150);
            this.m_panel_RiskMeasure.TabIndex = 4;
            this.m_panel_RiskMeasure.Text = "Risk Measure";
            // 
            // m_panel_RiskMeasureContainer
            // 
            this.m_panel_RiskMeasureContainer.Controls.Add(this.m_listBox_RiskBudgetMethod);
            this.m_panel_RiskMeasureContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_RiskMeasureContainer.Name = "m_panel_RiskMeasureContainer";
            this.m_panel_RiskMeasureContainer.Size = new System.Drawing.Size(190, 126);
            this.m_panel_RiskMeasureContainer.TabIndex = 0;
            // 
            // m_listBox_RiskBudgetMethod
            // 
            this.m_listBox_RiskBudgetMethod.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_RiskBudgetMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_RiskBudgetMethod.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_RiskBudgetMethod.Name = "m_listBox_RiskBudgetMethod";
            this.m_listBox_RiskBudgetMethod.Size = new System.Drawing.Size(190, 126);
            this.m_listBox_RiskBudgetMethod.TabIndex = 0;
            this.m_listBox_RiskBudgetMethod.SelectedValueChanged += new System.EventHandler(this.m_listBox_RiskBudgetMethod_SelectedValueChanged);
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.BackColor = System.Drawing.Color.White;
            this.m_panel_Parameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Parameters.InnerContainer = this.m_panel_ParametersContainer;
            this.m_panel_Parameters.Location = new System.Drawing.Point(196, 0);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Size = new System.Drawing.Size(365, 150);
            this.m_panel_Parameters.TabIndex = 4;
            this.m_panel_Parameters.Text = "Parameters";
            // 
            // m_panel_ParametersContainer
            // 
            this.m_panel_ParametersContainer.BackColor = System.Drawing.Color.White;
            this.m_panel_ParametersContainer.Controls.Add(this.m_group_Parameters);
            this.m_panel_ParametersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_ParametersContainer.Name = "m_panel_ParametersContainer";
            this.m_panel_ParametersContainer.Size = new System.Drawing.Size(363, 126);
            this.m_panel_ParametersContainer.TabIndex = 0;
            // 
            // m_group_Parameters
            // 
            this.m_group_Parameters.Appearance.BackColor = System.Drawing.Color.White;
            this.m_group_Parameters.Appearance.Options.UseBackColor = true;
            this.m_group_Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_group_Parameters.Controls.Add(this.m_label_ProbabilityThreshold);
            this.m_group_Parameters.Controls.Add(this.m_spinEdit_ProbabilityThreshold);
            this.m_group_Parameters.Controls.Add(this.m_label_PortfolioValue);
            this.m_group_Parameters.Controls.Add(this.m_spinEdit_PortfolioValue);
            this.m_group_Parameters.Controls.Add(this.m_group_Increment);
            this.m_group_Parameters.Controls.Add(this.m_label_timeHorizon);
            this.m_group_Parameters.Controls.Add(this.m_spinEdit_TimeHorizon);
            this.m_group_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_group_Parameters.Location = new System.Drawing.Point(0, 0);
            this.m_group_Parameters.Name = "m_group_Parameters";
            this.m_group_Parameters.Size = new System.Drawing.Size(363, 126);
            this.m_group_Parameters.TabIndex = 1;
            this.m_group_Parameters.Text = "groupControl1";
            // 
            // m_label_ProbabilityThreshold
            // 
            this.m_label_ProbabilityThreshold.Location = new System.Drawing.Point(20, 44);
            this.m_label_ProbabilityThreshold.Name = "m_label_ProbabilityThreshold";
            this.m_label_ProbabilityThreshold.Size = new System.Drawing.Size(104, 13);
            this.m_label_ProbabilityThreshold.TabIndex = 19;
            this.m_label_ProbabilityThreshold.Text = "Probability Threshold:";
            // 
            // m_spinEdit_ProbabilityThreshold
            // 
            this.m_spinEdit_ProbabilityThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_ProbabilityThreshold.Location = new System.Drawing.Point(150, 40);
            this.m_spinEdit_ProbabilityThreshold.Name = "m_spinEdit_ProbabilityThreshold";
            this.m_spinEdit_ProbabilityThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_ProbabilityThreshold.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_ProbabilityThreshold.Size = new System.Drawing.Size(79, 20);
            this.m_spinEdit_ProbabilityThreshold.TabIndex = 18;
            this.m_spinEdit_ProbabilityThreshold.EditValueChanged += new System.EventHandler(this.m_spinEdit_ProbabilityThreshold_EditValueChanged);
            // 
            // m_label_PortfolioValue
            // 
            this.m_label_PortfolioValue.Location = new System.Drawing.Point(20, 19);
            this.m_label_PortfolioValue.Name = "m_label_PortfolioValue";
            this.m_label_PortfolioValue.Size = new System.Drawing.Size(73, 13);
            this.m_label_PortfolioValue.TabIndex = 17;
            this.m_label_PortfolioValue.Text = "Portfolio Value:";
            // 
            // m_spinEdit_PortfolioValue
            // 
            this.m_spinEdit_PortfolioValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_PortfolioValue.Location = new System.Drawing.Point(135, 15);
            this.m_spinEdit_PortfolioValue.Name = "m_spinEdit_PortfolioValue";
            this.m_spinEdit_PortfolioValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_PortfolioValue.Properties.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_spinEdit_PortfolioValue.Size = new System.Drawing.Size(94, 20);
            this.m_spinEdit_PortfolioValue.TabIndex = 16;
            this.m_spinEdit_PortfolioValue.EditValueChanged += new System.EventHandler(this.m_spinEdit_PortfolioValue_EditValueChanged);
            // 
            // m_group_Increment
            // 
            this.m_group_Increment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_group_Increment.Controls.Add(this.m_label_Increment);
            this.m_group_Increment.Controls.Add(this.m_spinEdit_Increment);
            this.m_group_Increment.Location = new System.Drawing.Point(12, 87);
            this.m_group_Increment.Name = "m_group_Increment";
            this.m_group_Increment.Size = new System.Drawing.Size(220, 29);
            this.m_group_Increment.TabIndex = 15;
            this.m_group_Increment.Text = "groupControl1";
            // 
            // m_label_Increment
            // 
            this.m_label_Increment.Location = new System.Drawing.Point(8, 7);
            this.m_label_Increment.Name = "m_label_Increment";
            this.m_label_Increment.Size = new System.Drawing.Size(53, 13);
            this.m_label_Increment.TabIndex = 17;
            this.m_label_Increment.Text = "Increment:";
            // 
            // m_spinEdit_Increment
            // 
            this.m_spinEdit_Increment.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_Increment.Location = new System.Drawing.Point(155, 3);
            this.m_spinEdit_Increment.Name = "m_spinEdit_Increment";
            this.m_spinEdit_Increment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_Increment.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_Increment.Size = new System.Drawing.Size(62, 20);
            this.m_spinEdit_Increment.TabIndex = 16;
            this.m_spinEdit_Increment.EditValueChanged += new System.EventHandler(this.m_spinEdit_Increment_EditValueChanged);
            // 
            // m_label_timeHorizon
            // 
            this.m_label_timeHorizon.Location = new System.Drawing.Point(20, 69);
            this.m_label_timeHorizon.Name = "m_label_timeHorizon";
            this.m_label_timeHorizon.Size = new System.Drawing.Size(103, 13);
            this.m_label_timeHorizon.TabIndex = 12;
            this.m_label_timeHorizon.Text = "Time Horizon (Years):";
            // 
            // m_spinEdit_TimeHorizon
            // 
            this.m_spinEdit_TimeHorizon.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_TimeHorizon.Location = new System.Drawing.Point(167, 65);
            this.m_spinEdit_TimeHorizon.Name = "m_spinEdit_TimeHorizon";
            this.m_spinEdit_TimeHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_TimeHorizon.Size = new System.Drawing.Size(62, 20);
            this.m_spinEdit_TimeHorizon.TabIndex = 8;
            this.m_spinEdit_TimeHorizon.EditValueChanged += new System.EventHandler(this.m_spinEdit_TimeHorizon_EditValueChanged);
            // 
            // m_panel_Summary
            // 
            this.m_panel_Summary.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Summary.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Summary.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Summary.InnerContainer = this.m_panel_SummaryContainer;
            this.m_panel_Summary.Location = new System.Drawing.Point(0, 154);
            this.m_panel_Summary.MaximumSize = new System.Drawing.Size(-1, 125);
            this.m_panel_Summary.Name = "m_panel_Summary";
            this.m_panel_Summary.Size = new System.Drawing.Size(561, 106);
            this.m_panel_Summary.TabIndex = 4;
            this.m_panel_Summary.Text = "Summary";
            // 
            // m_panel_SummaryContainer
            // 
            this.m_panel_SummaryContainer.Controls.Add(this.m_grid_AttributeSummary);
            this.m_panel_SummaryContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_SummaryContainer.Name = "m_panel_SummaryContainer";
            this.m_panel_SummaryContainer.Size = new System.Drawing.Size(559, 82);
            this.m_panel_SummaryContainer.TabIndex = 0;
            // 
            // m_grid_AttributeSummary
            // 
            this.m_grid_AttributeSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AttributeSummary.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AttributeSummary.MainView = this.m_gridView_AttributeSummary;
            this.m_grid_AttributeSummary.Name = "m_grid_AttributeSummary";
            this.m_grid_AttributeSummary.Size = new System.Drawing.Size(559, 82);
            this.m_grid_AttributeSummary.TabIndex = 0;
            this.m_grid_AttributeSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_AttributeSummary});
            this.m_grid_AttributeSummary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseClick);
            // 
            // m_gridView_AttributeSummary
            // 
            this.m_gridView_AttributeSummary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_AttributeSummary.GridControl = this.m_grid_AttributeSummary;
            this.m_gridView_AttributeSummary.Name = "m_gridView_AttributeSummary";
            this.m_gridView_AttributeSummary.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_AttributeSummary.OptionsView.ShowGroupPanel = false;
            this.m_gridView_AttributeSummary.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnAttributeSummaryGridViewCustomRowCellEdit);
            // 
            // m_panel_RiskBudg
            // 
            this.m_panel_RiskBudg.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_RiskBudg.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RiskBudg.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_RiskBudg.GroupStyle = ((Janus.Windows.UI.Dock.PanelGroupStyle)(1));
            this.m_panel_RiskBudg.Location = new System.Drawing.Point(0, 264);
            this.m_panel_RiskBudg.Name = "m_panel_RiskBudg";
            this.m_panel_RiskBudg.Size = new System.Drawing.Size(561, 305);
            this.m_panel_RiskBudg.TabIndex = 4;
            this.m_panel_RiskBudg.Text = "Risk Budgets";
            // 
            // m_panel_RiskBudgetsGrid
            // 
            this.m_panel_RiskBudgetsGrid.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_RiskBudgetsGrid.InnerContainer = this.m_panel_RiskBudgetsGridContainer;
            this.m_panel_RiskBudgetsGrid.Location = new System.Drawing.Point(0, 22);
            this.m_panel_RiskBudgetsGrid.Name = "m_panel_RiskBudgetsGrid";
            this.m_panel_RiskBudgetsGrid.Size = new System.Drawing.Size(300, 283);
            this.m_panel_RiskBudgetsGrid.TabIndex = 4;
            this.m_panel_RiskBudgetsGrid.Text = "Panel 0";
            // 
            // m_panel_RiskBudgetsGridContainer
            // 
            this.m_panel_RiskBudgetsGridContainer.Controls.Add(this.m_grid_RiskBudgets);
            this.m_panel_RiskBudgetsGridContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_RiskBudgetsGridContainer.Name = "m_panel_RiskBudgetsGridContainer";
            this.m_panel_RiskBudgetsGridContainer.Size = new System.Drawing.Size(298, 281);
            this.m_panel_RiskBudgetsGridContainer.TabIndex = 0;
            // 
            // m_grid_RiskBudgets
            // 
            this.m_grid_RiskBudgets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_RiskBudgets.Location = new System.Drawing.Point(0, 0);
            this.m_grid_RiskBudgets.MainView = this.m_gridView_RiskBudgets;
            this.m_grid_RiskBudgets.Name = "m_grid_RiskBudgets";
            this.m_grid_RiskBudgets.Size = new System.Drawing.Size(298, 281);
            this.m_grid_RiskBudgets.TabIndex = 0;
            this.m_grid_RiskBudgets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_RiskBudgets});
            this.m_grid_RiskBudgets.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseClick);
            // 
            // m_gridView_RiskBudgets
            // 
            this.m_gridView_RiskBudgets.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.m_gridView_RiskBudgets.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_gridView_RiskBudgets.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_RiskBudgets.GridControl = this.m_grid_RiskBudgets;
            this.m_gridView_RiskBudgets.Name = "m_gridView_RiskBudgets";
            this.m_gridView_RiskBudgets.OptionsBehavior.SummariesIgnoreNullValues = true;
            this.m_gridView_RiskBudgets.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_RiskBudgets.OptionsView.ShowFooter = true;
            // 
            // m_panel_RiskBudgetsChart
            // 
            this.m_panel_RiskBudgetsChart.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_RiskBudgetsChart.InnerContainer = this.m_panel_RiskBudgetsChartContainer;
            this.m_panel_RiskBudgetsChart.Location = new System.Drawing.Point(304, 22);
            this.m_panel_RiskBudgetsChart.Name = "m_panel_RiskBudgetsChart";
            this.m_panel_RiskBudgetsChart.Size = new System.Drawing.Size(257, 283);
            this.m_panel_RiskBudgetsChart.TabIndex = 4;
            // 
            // m_panel_RiskBudgetsChartContainer
            // 
            this.m_panel_RiskBudgetsChartContainer.Controls.Add(this.m_chart_RiskBudgets);
            this.m_panel_RiskBudgetsChartContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_RiskBudgetsChartContainer.Name = "m_panel_RiskBudgetsChartContainer";
            this.m_panel_RiskBudgetsChartContainer.Size = new System.Drawing.Size(255, 281);
            this.m_panel_RiskBudgetsChartContainer.TabIndex = 0;
            // 
            // m_chart_RiskBudgets
            // 
            this.m_chart_RiskBudgets.BorderOptions.Visible = false;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.Angle = 45;
            xyDiagram1.AxisY.Label.Antialiasing = true;
            xyDiagram1.AxisY.NumericOptions.Format = ((DevExpress.XtraCharts.NumericFormat)(3));
            xyDiagram1.AxisY.NumericOptions.Precision = 0;
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.Rotated = true;
            this.m_chart_RiskBudgets.Diagram = xyDiagram1;
            this.m_chart_RiskBudgets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_chart_RiskBudgets.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.m_chart_RiskBudgets.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.m_chart_RiskBudgets.Legend.Visible = false;
            this.m_chart_RiskBudgets.Location = new System.Drawing.Point(0, 0);
            this.m_chart_RiskBudgets.Name = "m_chart_RiskBudgets";
            this.m_chart_RiskBudgets.PaletteName = "Mixed";
            sideBySideBarSeriesLabel1.LineVisible = true;
            sideBySideBarSeriesLabel1.Visible = false;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.Name = "Series 1";
            sideBySideBarSeriesView1.ColorEach = true;
            sideBySideBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series1.View = sideBySideBarSeriesView1;
            this.m_chart_RiskBudgets.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            sideBySideBarSeriesLabel2.LineVisible = true;
            sideBySideBarSeriesLabel2.Visible = false;
            this.m_chart_RiskBudgets.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            sideBySideBarSeriesView2.ColorEach = true;
            sideBySideBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            this.m_chart_RiskBudgets.SeriesTemplate.View = sideBySideBarSeriesView2;
            this.m_chart_RiskBudgets.SideBySideEqualBarWidth = true;
            this.m_chart_RiskBudgets.Size = new System.Drawing.Size(255, 281);
            this.m_chart_RiskBudgets.TabIndex = 0;
            chartTitle1.Antialiasing = false;
            chartTitle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            chartTitle1.Text = "Selected Portfolio";
            chartTitle2.Antialiasing = false;
            chartTitle2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            chartTitle2.Text = " Risk Budget";
            this.m_chart_RiskBudgets.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1,
            chartTitle2});
            this.m_chart_RiskBudgets.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnRiskBudgetsChartMouseClick);
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(711, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 575);
            this.barDockControlBottom.Size = new System.Drawing.Size(711, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 575);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(711, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 575);
            // 
            // FormRiskBudgets
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Content);
            this.Controls.Add(this.m_panel_LeftNavigation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormRiskBudgets";
            this.Size = new System.Drawing.Size(711, 575);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).EndInit();
            this.m_panel_Content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Top)).EndInit();
            this.m_panel_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskMeasure)).EndInit();
            this.m_panel_RiskMeasure.ResumeLayout(false);
            this.m_panel_RiskMeasureContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_RiskBudgetMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            this.m_panel_ParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Parameters)).EndInit();
            this.m_group_Parameters.ResumeLayout(false);
            this.m_group_Parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_ProbabilityThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PortfolioValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Increment)).EndInit();
            this.m_group_Increment.ResumeLayout(false);
            this.m_group_Increment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_Increment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TimeHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Summary)).EndInit();
            this.m_panel_Summary.ResumeLayout(false);
            this.m_panel_SummaryContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AttributeSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AttributeSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskBudg)).EndInit();
            this.m_panel_RiskBudg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskBudgetsGrid)).EndInit();
            this.m_panel_RiskBudgetsGrid.ResumeLayout(false);
            this.m_panel_RiskBudgetsGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_RiskBudgets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_RiskBudgets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskBudgetsChart)).EndInit();
            this.m_panel_RiskBudgetsChart.ResumeLayout(false);
            this.m_panel_RiskBudgetsChartContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chart_RiskBudgets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
