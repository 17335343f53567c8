/*
 * Builds a docked Windows Forms view of portfolios, risk-measure choices, parameter editors,
 * summary grids and a return-distribution chart, and sends all of its data work through a
 * higher-moments view controller. The constructor creates that controller from the main form's
 * session, fills the risk-measure list through it, and registers each control under one or more
 * element IDs so the controller can reach those controls later. User edits go the other way: each
 * handler checks the control's Tag, converts the new value and calls a controller setter together
 * with a source element ID. OnFormStart hides the parameter tab headers and asks the controller to
 * repopulate, and OnFormExit hands cleanup to the controller. Right-click menus for copying grid
 * data or deleting a portfolio are built on demand through a client helper that wraps the same
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTroTypes;
using V = EvdeNor;

namespace ElbeDex
{
    /// <summary>
    /// Apart from the designer controls, its state is three fields: the weak main-form reference,
    /// the view controller and the client helper, all set in the constructor.
    /// </summary>
    public class FormHigherMoments : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        #region Container for Controls and Components

        /// <summary>
        /// Owns the panel manager and the bar manager, which InitializeComponent constructs with
        /// it, and is the only object that Dispose releases here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the portfolio list; the constructor gives this panel to the main form and then
        /// removes it from this control's Controls.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl m_panel_LeftNavigation;
        /// <summary>
        /// Bound with DisplayMember PortfolioDisplayName. Its selection handler needs each item to
        /// be a DataRowView whose row has an Int32 PortfolioID, and a right-click on it offers a
        /// delete entry.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        /// <summary>
        /// Manages every docked panel here, with panel dragging and dropping switched off; the
        /// constructor applies the colour theme to it through WFFormattingHelper.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_TopContent;
        /// <summary>
        /// Registered with the controller as the portfolio summary panel of the distribution view;
        /// the designer sets its minimum height to 100.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioSummary;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioSummaryContainer;
        /// <summary>
        /// One of the five grids whose right-click opens the copy popup through OnGridMouseClick.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_Summary;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Summary;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_BottomContent;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_SelectedPortfolio;
        private Janus.Windows.UI.Dock.UIPanel m_panel_RiskMeasure;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_RiskMeasureContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Parameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ParametersContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_AllPortfoliosSummary;
        private Janus.Windows.UI.Dock.UIPanel m_panel_HigherMoments;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_HigherMomentsContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_DistributionMetrics;
        /// <summary>
        /// Has no items in the designer; the controller fills it in the constructor.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_HigherMomentsMethods;
        /// <summary>
        /// Holds the Probability and Value at Risk pages. OnFormStart hides its headers, and it is
        /// registered with the controller under the utility-type ID.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl m_tabControl_Parameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Probability;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Its text editor is disabled, so a value can only be picked from the list. It is
        /// registered under two scenario IDs, and its value must parse as a TFrequency name.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit m_combo_UtilPeriodicityProb;
        /// <summary>
        /// Threshold on the probability page; each change made by the user goes to
        /// SetSamplePoLThreshold.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_SamplePoLThresh;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_ValueAtRisk;
        /// <summary>
        /// Sits at the same position as the probability combo, but on the other page. It is also
        /// registered under two scenario IDs and feeds the same SetUtilityPeriodicity.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit m_combo_UtilPeriodicityVaR;
        /// <summary>
        /// Threshold on the Value at Risk page, forwarded to SetSampleVaRThreshold.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_SampleVaRThresh;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Portfolio value on the Value at Risk page; each spin click changes it by 100.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_PortfolioValue;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_SelectedPortfolioMetrics;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioWeights;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioWeightsContainer;
        private DevExpress.XtraGrid.GridControl m_grid_SelectedPortfolioWeights;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_SelectedPortfolioWeights;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioRiskReturn;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioRiskReturnContainer;
        private DevExpress.XtraGrid.GridControl m_grid_SelectedPortfolioRiskReturn;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_SelectedPortfolioRiskReturn;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioWeightsChart;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioWeightsChartContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AllPortfoliosWeights;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AllPortfoliosWeightsContainer;
        /// <summary>
        /// Weights of all portfolios. A click on any column header other than the display-name
        /// column selects the portfolio whose ID is that column's field name.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_AllPortfolioWeights;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_AllPortfolioWeights;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        /// <summary>
        /// Parent of every popup menu the right-click handlers build, and MenuManager of several
        /// grids and of the bin-count editor. Its four dock controls are zero-sized strips along
        /// the edges.
        /// </summary>
        private DevExpress.XtraBars.BarManager m_barManager;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AllPortfoliosAttributes;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AllPortfoliosAttributesContainer;
        /// <summary>
        /// Attributes of all portfolios. The controller chooses its cell editors, and header clicks
        /// select a portfolio, as in the weights grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_AllPortfolioAttributes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_AllPortfolioAttributes;
        /// <summary>
        /// Registered under two IDs, portfolio summary assets and asset attributes, so both kinds
        /// of update reach this one grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_HigherMomentsAssetAttributes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_HigherMomentsAssetAttributes;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioDistributionMetrics;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioDistributionMetricsContainer;
        /// <summary>
        /// Distribution metrics of the selected portfolio; DistributionAttributesCustomRowCellEdit
        /// on the controller chooses its cell editors.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_SelectedPortfolioDistributionMetrics;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_SelectedPortfolioDistributionMetrics;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_SelectedPortfolioDistributionChart;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Chart;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ChartContainer;
        /// <summary>
        /// The designer gives it two numeric series, Empirical as bars and Analytical as a line,
        /// both formatted as percentages. The controller receives the chart under two series-point
        /// IDs and one scenario ID.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl m_chart_DistributionMetrics;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ChartParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ChartParametersContainer;
        /// <summary>
        /// Starts at zero in the designer; changes made by the user go to SetHistogramBinCount
        /// after conversion to an integer.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_HistogramBinCount;
        private DevExpress.XtraEditors.LabelControl m_label_BinCount;
        /// <summary>
        /// Shows its designer text until something else sets it; it is registered with the
        /// controller as the cash-flow frequency label of the bin input panel.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl m_label_HorizonFrequency;

        #endregion

        #region Construction, Destruction, Initialization

        /// <summary>
        /// Factory Method for creating the View.
        /// </summary>
        /// <param name="mainForm"></param>
        /// <returns></returns>
        public static FormHigherMoments Create(FormMain mainForm)
        {
            // Each call makes a new view with its own controller; nothing is cached.
            return new FormHigherMoments(mainForm);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainForm"></param>
        public FormHigherMoments(FormMain mainForm)
        {
            // Must come first, because every control field used in the rest of the constructor is
            // created here.
            InitializeComponent();

            // Initialize member variables that are recursive pointers back to this parent

            this.m_MainForm = mainForm;
            // The view controller is created before the helper, which takes it, and before
            // RegisterExternalObserverCallbacks, which registers the controls with it. Moving this
            // later leaves both working against a null controller.
            this.m_ViewController = new V.WFHigherMomentsViewController(mainForm.Session);
            // The helper builds the delete and copy popup entries for the right-click handlers and
            // works against the same controller instance.
            this.m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            // Setup the Left Navigation

            this.m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);
            // InitializeLeftNavigationPanel takes the left navigation panel first, so it is
            // removed from this control's own Controls only after the main form has it.
            this.Controls.Remove(m_panel_LeftNavigation);

            // Initialize the Side Note stuff (needed for Edit Assumptions form)

            this.m_MainForm.InitializeSideNotePanel(null);

            // Set the docking panel Color Theme

            V.WFFormattingHelper.FormatPanelManager(m_panelManager);

            // Initialize the list of High Moment Estimation Methods

            // The risk-measure list is filled here, before the callbacks are registered. This
            // method, not the designer, supplies its items, so
            // OnHigherMomentsMethodsListBoxSelectedIndexChanged only sees strings that this step
            // added.
            m_ViewController.InitializeHigherMomentsEstimationTypeListbox(m_listBox_HigherMomentsMethods);

            // Register any callback functions that notify the V of changes by other components

            RegisterExternalObserverCallbacks();
        }

        #endregion

        /// <summary>
        /// Custom method that sets up this view when the form comes into focus
        /// </summary>
        public void OnFormStart()
        {
            // With the tab headers hidden, the user cannot switch between the Probability and
            // Value at Risk pages directly. The page shown follows the controller, which holds
            // m_tabControl_Parameters under PanelVarParameters.
            this.m_tabControl_Parameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            // Filling the controls is left to the controller, which reaches them through the
            // registrations made in the constructor.
            m_ViewController.RepopulateForm();
        }

        /// <summary>
        /// Custom method that cleans up this view when the form goes out of focus
        /// </summary>
        public void OnFormExit()
        {
            // The controller does the cleanup when the form loses focus; this control holds no
            // state of its own to release.
            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// Registration of observer callback functions allows V.Controller to update GUI 
        /// elements that do not directly change under direct user control.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // RegisterComponent and RegisterScenarioComponent are separate lists. The same control
            // can appear under several IDs, such as m_grid_Summary three times and
            // m_listBox_HigherMomentsMethods as both PanelVarAnalysisType and
            // ParameterVarUtilityFunctionType. Each ID stands for a different kind of update the
            // controller can push to that control.
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsPortfoliosList, m_listBox_Portfolios);
            // The summary grid is registered a second time just below under a display-attributes
            // ID, and once more as a scenario component.
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsPortfoliosSummaryGrid, m_grid_Summary);
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsPortfoliosSummaryGridDisplayPortfolioAttributes, m_grid_Summary);
            // The weights grid also appears in the scenario list under its selected-portfolio ID.
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsAssetAttributesPortfoliosWeightsGrid, m_grid_AllPortfolioWeights);
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsPortfolioAttributesGrid, m_grid_AllPortfolioAttributes);
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsPortfolioAttributesGridDisplayPortfolioAttributes, m_grid_AllPortfolioAttributes);
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsPortfolioSummaryAssetsGrid, m_grid_HigherMomentsAssetAttributes);
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsAssetAttributesGrid, m_grid_HigherMomentsAssetAttributes);
            // Both chart IDs point at the same chart, one for each series that the designer
            // defines.
            m_ViewController.RegisterComponent(TGUIElementID.kDistribution_Chart_Histogram_Empirical_SeriesPoint, m_chart_DistributionMetrics);
            m_ViewController.RegisterComponent(TGUIElementID.kDistribution_Chart_Histogram_Analytical_SeriesPoint, m_chart_DistributionMetrics);

            // The bin-count editor is registered only in the scenario list; its change handler
            // passes this same ID as the source.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kDistribution_BinInputPanel_SpinEdit, m_spinEdit_HistogramBinCount);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kDistribution_BinInputPanel_CashFlowFrequencyLabel, m_label_HorizonFrequency);
            // The metrics grid goes into the component list, while the panel group that contains
            // it is added to the scenario list below.
            m_ViewController.RegisterComponent(TGUIElementID.kHigherMomentsPortfolioDistributionMetricsValues, m_grid_SelectedPortfolioDistributionMetrics);
            
            // The probability combo is registered here and again under the
            // highest-utility-frequency ID, which is the one its change handler passes.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsAssetAttributesComboboxEstimationFrequencies, m_combo_UtilPeriodicityProb);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsAssetAttributesEstimationFrequency, m_combo_UtilPeriodicityVaR);
            // The portfolio list is in both lists. Grid header clicks and the list's own handler
            // pass this ID as the source.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsPortfoliosListbox, m_listBox_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsPortfoliosSummaryGridSelectedPortfolio, m_grid_Summary);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kDistribution_PortfolioSummaryPanel, m_panel_SelectedPortfolioSummary);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsAssetAttributesPortfoliosWeightsGridSelectedPortfolio, m_grid_AllPortfolioWeights);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsPortfolioAttributesGridSelectedPortfolio, m_grid_AllPortfolioAttributes);
            // The chart is now in both lists: twice as a component and once here as a scenario
            // component.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kDistribution_Chart, m_chart_DistributionMetrics);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kDistribution_DistributionMetricsGrid, m_panel_DistributionMetrics);
            // The risk-measure list is registered twice in this list; its handler passes this ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsUtilityChoicesListbox, m_listBox_HigherMomentsMethods);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsUtilityType, m_tabControl_Parameters);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsAssetAttributesSpinEditLiabilityRiskSigmaTarget, m_spinEdit_SamplePoLThresh);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsAssetAttributesComboboxHighestUtilityFrequency, m_combo_UtilPeriodicityProb);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsAssetAttributesListboxLiabilityType, m_listBox_HigherMomentsMethods);
            // The source ID passed by the Value at Risk threshold handler.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsLibrarySpinEditMinimumUtility, m_spinEdit_SampleVaRThresh);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsAssetAttributesComboboxHighestUtilityPeriodicities, m_combo_UtilPeriodicityVaR);
            // The source ID passed by the portfolio value handler.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kHigherMomentsAssetAttributesSpinEditInputPeriodicCashflowPerFrequency, m_spinEdit_PortfolioValue);
        }

        /// <summary>
        /// This handler, like the other edit handlers below, treats a non-null Tag as meaning the
        /// change came from code. In that case the change is not sent back to the controller, which
        /// keeps updates made by the controller from looping back into it.
        /// </summary>
        private void OnHigherMomentsMethodsListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // don't set anything if the event is initiated by code
            if ((sender as DevExpress.XtraEditors.ListBoxControl).Tag == null)
            {
                // The item text must be one that StringToHigherMomentsAnalysisType recognises. If
                // the conversion fails, the change is dropped without a message.
                string est_type_str = ((sender as DevExpress.XtraEditors.ListBoxControl).SelectedItem).ToString();
                THigherMomentsAnalysisType est_type;
                // On success, est_type holds the parsed value. On failure, nothing is sent and the
                // selection stays as it is.
                if (V.Utility.StringToHigherMomentsAnalysisType(est_type_str, out est_type))
                {
                    // The source ID is the one the risk-measure list is registered under.
                    m_ViewController.SetHigherMomentsAnalysisType(est_type, TGUIElementID.kHigherMomentsUtilityChoicesListbox);
                }
            }
        }

        /// <summary>
        /// Right-click only. The item under the cursor is selected first, so the delete entry in
        /// the popup acts on the clicked portfolio rather than the one previously selected.
        /// </summary>
        private void OnPortfoliosListBoxMouseClick(object sender, MouseEventArgs e)
        {
            // Left and middle clicks do nothing here.
            if (e.Button.Equals(MouseButtons.Right))
            {
                DevExpress.XtraEditors.ListBoxControl listBox = sender as DevExpress.XtraEditors.ListBoxControl;
                // If the index changes, SelectedIndexChanged fires first; with a null Tag, the new
                // selection reaches the controller before the menu opens.
                listBox.SelectedIndex = listBox.IndexFromPoint(e.Location);
                // A new menu is created on every right-click, with the bar manager as its parent.
                DevExpress.XtraBars.PopupMenu pm = new DevExpress.XtraBars.PopupMenu(m_barManager);
                // the delete button allows the user to delete a portfolio
                m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListbox(m_barManager, pm, 0, listBox);
                // A new PopupMenu is built on each right-click and shown at the click point
                // converted to screen coordinates.
                pm.ShowPopup(listBox.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Tag marks changes made by code here too. A null sender or a SelectedValue that is not a
        /// DataRowView, such as when nothing is selected, is ignored.
        /// </summary>
        private void OnPortfoliosListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ListBoxControl listBox = sender as DevExpress.XtraEditors.ListBoxControl;
            // A null Tag stands for a user change; any other Tag means the change came from code.
            if (listBox != null && listBox.Tag == null)
            {
                DataRowView selectedPortfolio = listBox.SelectedValue as DataRowView;
                if (selectedPortfolio != null)
                {
                    // The bound rows must carry a "PortfolioID" column holding a boxed Int32. The
                    // unboxing cast throws if that column holds any other numeric type.
                    Int32 portfolioID = (Int32)selectedPortfolio.Row["PortfolioID"];
                    // Reported under the portfolio list's scenario ID, the same source that the
                    // grid header clicks use.
                    m_ViewController.SetSelectedPortfolioID(portfolioID, TGUIElementID.kHigherMomentsPortfoliosListbox);
                }
            }
        }

        /// <summary>
        /// SpinEdit.Value is a decimal and is converted to double for the controller.
        /// </summary>
        private void OnSamplePoLThreshSpinEditEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit spinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            if (spinEdit.Tag == null)
            {
                // Example: a spin value of 0.05m is sent as 0.05. The source ID matches this
                // editor's scenario registration.
                m_ViewController.SetSamplePoLThreshold((double)spinEdit.Value, TGUIElementID.kHigherMomentsAssetAttributesSpinEditLiabilityRiskSigmaTarget);
            }
        }
        /// <summary>
        /// The combo's EditValue text must match a TFrequency member name exactly, or Enum.Parse
        /// throws. Both periodicity combos call the same SetUtilityPeriodicity and differ only in
        /// the element ID passed as the source.
        /// </summary>
        private void OnUtilPeriodicityProbComboBoxEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as DevExpress.XtraEditors.ComboBoxEdit).Tag == null)
            {
                // EditValue must be non-null, because ToString is called on it directly. The
                // parsed enum and the frequency source ID go to SetUtilityPeriodicity.
                m_ViewController.SetUtilityPeriodicity((TFrequency)Enum.Parse(typeof(TFrequency), ((sender as DevExpress.XtraEditors.ComboBoxEdit).EditValue).ToString()), TGUIElementID.kHigherMomentsAssetAttributesComboboxHighestUtilityFrequency);
            }
        }
        /// <summary>
        /// Same rule as the probability threshold: a Tag set by code suppresses the call, and the
        /// decimal is converted to double.
        /// </summary>
        private void OnSampleVaRThreshSpinEditEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit spinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            if (spinEdit.Tag == null)
            {
                // Same decimal-to-double step as the probability threshold, reported under the
                // minimum-utility ID this editor is registered with.
                m_ViewController.SetSampleVaRThreshold((double)spinEdit.Value, TGUIElementID.kHigherMomentsLibrarySpinEditMinimumUtility);
            }
        }
        /// <summary>
        /// Same setter as the probability combo; only the source element ID differs.
        /// </summary>
        private void OnUtilPeriodicityVaRComboBoxEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as DevExpress.XtraEditors.ComboBoxEdit).Tag == null)
            {
                // Same parse as the probability combo; the only difference is the
                // highest-utility-periodicities source ID.
                m_ViewController.SetUtilityPeriodicity((TFrequency)Enum.Parse(typeof(TFrequency), ((sender as DevExpress.XtraEditors.ComboBoxEdit).EditValue).ToString()), TGUIElementID.kHigherMomentsAssetAttributesComboboxHighestUtilityPeriodicities);
            }
        }
        /// <summary>
        /// The portfolio value goes to the controller as a double taken from the spin edit's
        /// decimal value.
        /// </summary>
        private void OnPortfolioValueSpinEditEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit spinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            if (spinEdit.Tag == null)
            {
                // Example: 2500m is sent as 2500.0 under the periodic cash-flow ID.
                m_ViewController.SetPortfolioValue((double)spinEdit.Value, TGUIElementID.kHigherMomentsAssetAttributesSpinEditInputPeriodicCashflowPerFrequency);
            }
        }

        /// <summary>
        /// Cell editors for the all-portfolio attributes grid are chosen by the controller. This
        /// handler only forwards the event.
        /// </summary>
        private void OnAllPortfolioAttributesGridViewCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // The controller receives the view and the event args, and can set the editor on them
            // for each cell.
            m_ViewController.AllPortfolioAttributesCustomRowCellEdit(sender as DevExpress.XtraGrid.Views.Grid.GridView, e);
        }

        /// <summary>
        /// EditValue is converted with Convert.ToInt32, which rounds a decimal half to even. For
        /// example, 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private void OnHistogramBinCountSpinEditEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit spinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            if (spinEdit.Tag == null)
            {
                // Convert.ToInt32 on a null EditValue gives 0; a decimal such as 12.5 gives 12.
                m_ViewController.SetHistogramBinCount(Convert.ToInt32(spinEdit.EditValue), TGUIElementID.kDistribution_BinInputPanel_SpinEdit);
            }
        }

        /// <summary>
        /// Editors for the distribution metrics grid are likewise chosen by the controller.
        /// </summary>
        private void OnSelectedPortfolioDistributionMetricsGridViewCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Same forwarding pattern as the all-portfolio attributes grid.
            m_ViewController.DistributionAttributesCustomRowCellEdit(sender as DevExpress.XtraGrid.Views.Grid.GridView, e);
        }

        /// <summary>
        /// This shared right-click handler is attached to several grids. It offers a copy entry
        /// built for the grid's MainView, which must be a GridView.
        /// </summary>
        private void OnGridMouseClick(object sender, MouseEventArgs e)
        {
            // The designer attaches this handler to five grids. The selected-portfolio weights
            // grid and the risk/return grid have no click handler.
            if (e.Button.Equals(MouseButtons.Right))
            {
                DevExpress.XtraGrid.GridControl grid = sender as DevExpress.XtraGrid.GridControl;
                DevExpress.XtraBars.PopupMenu pm = new DevExpress.XtraBars.PopupMenu(m_barManager);
                // The copy entry is built for the grid's MainView cast to GridView; the index
                // argument is the same as in the portfolio list menu.
                m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, pm, 0, grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
                // Shown at the click point, converted from grid coordinates to screen coordinates.
                pm.ShowPopup(grid.PointToScreen(e.Location));
            }
        }

        #region Controls

        #region Grids

        /// <summary>
        /// A GridView Click event carries no position, so the cursor position is read from
        /// Control.MousePosition and converted to grid coordinates.
        /// </summary>
        private void OnAllPortfolioWeightsGridViewClick(object sender, EventArgs e)
        {
            // The mouse position is taken when the Click event is handled, then converted to this
            // grid's client coordinates for the hit test.
            System.Drawing.Point p = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GridControl.PointToClient(Control.MousePosition);
            // InColumn is set when the point falls on a column header.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(p);
            // if the user clicks on an allocation weighting on the portfolio weights panel, then the form highlight changes to that portfolio
            if (gridHitInfo.InColumn && gridHitInfo.Column.FieldName != m_ViewController.PortfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ColumnName)
            {
                // The field name is parsed as the portfolio ID. For example, a column named "17"
                // selects portfolio 17, and a name that is not numeric makes Convert.ToInt32
                // throw.
                m_ViewController.SetSelectedPortfolioID(Convert.ToInt32(gridHitInfo.Column.FieldName), TGUIElementID.kHigherMomentsPortfoliosListbox);
            }
        }

        /// <summary>
        /// Mirrors OnAllPortfolioWeightsGridViewClick, with the display-name column taken from the
        /// attributes data set instead.
        /// </summary>
        private void OnAllPortfolioAttributesGridViewClick(object sender, EventArgs e)
        {
            // Same hit-test steps as the weights grid.
            System.Drawing.Point p = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GridControl.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(p);
            // if the user clicks on a portfolio column on the portfolio attributes panel, then the form highlight changes to that portfolio
            if (gridHitInfo.InColumn && gridHitInfo.Column.FieldName != m_ViewController.PortfolioAttributesDataSet.AbsoluteAttributesDisplay.DisplayNameColumn.ColumnName)
            {
                // Reported under the portfolio list's ID, so this selection reaches the controller
                // the same way as a choice in the list.
                m_ViewController.SetSelectedPortfolioID(Convert.ToInt32(gridHitInfo.Column.FieldName), TGUIElementID.kHigherMomentsPortfoliosListbox);
            }
        }

        #endregion

        #endregion

        #region Define Convenience Accessors for the Serialized Member Variables

        /// <summary>
        /// The main form is held only through a WeakReference, so this control does not keep it
        /// alive. Once the form is collected, m_MainForm returns null.
        /// </summary>
        private WeakReference m_MainFormWeakReference = null;
        /// <summary>
        /// The constructor sets this right after InitializeComponent, so the weak reference exists
        /// before any read.
        /// </summary>
        private FormMain m_MainForm
        {
            // While the constructor runs, the local mainForm parameter keeps the form alive, so
            // the reads made there succeed.
            get
            {
                // Target is null after collection, and also if the stored value was null. Callers
                // get null in both cases.
                return m_MainFormWeakReference.Target as FormMain;
            }
            set
            {
                // Each assignment replaces the whole WeakReference instead of retargeting the old
                // one.
                m_MainFormWeakReference = new WeakReference(value);
            }
        }

        /// <summary>
        /// Only the designer container is disposed here. Objects referenced elsewhere, such as the
        /// view controller, are not disposed by this method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, so the base control's own cleanup still happens when components
            // is null.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Declared as the WF controller type, which derives from HigherMomentsViewController, so
        /// the handlers call that class's setters through it directly.
        /// </summary>
        private EvdeNor.WFHigherMomentsViewController m_ViewController;
        /// <summary>
        /// Set once in the constructor and used only by the two right-click handlers to build menu
        /// entries.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions1 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TopContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_RiskMeasure = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RiskMeasureContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_HigherMomentsMethods = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_tabControl_Parameters = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_Probability = new DevExpress.XtraTab.XtraTabPage();
            this.m_combo_UtilPeriodicityProb = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_spinEdit_SamplePoLThresh = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_tabPage_ValueAtRisk = new DevExpress.XtraTab.XtraTabPage();
            this.m_spinEdit_PortfolioValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.m_combo_UtilPeriodicityVaR = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_spinEdit_SampleVaRThresh = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.m_panel_SelectedPortfolioSummary = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioSummaryContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_Summary = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_Summary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_BottomContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolio = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolioMetrics = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolioWeights = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioWeightsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_SelectedPortfolioWeights = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_SelectedPortfolioWeights = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_SelectedPortfolioRiskReturn = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioRiskReturnContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_SelectedPortfolioRiskReturn = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_SelectedPortfolioRiskReturn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_SelectedPortfolioWeightsChart = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioWeightsChartContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_AllPortfoliosSummary = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_AllPortfoliosWeights = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AllPortfoliosWeightsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_AllPortfolioWeights = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AllPortfolioWeights = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_panel_AllPortfoliosAttributes = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AllPortfoliosAttributesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_AllPortfolioAttributes = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AllPortfolioAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_HigherMoments = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_HigherMomentsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_HigherMomentsAssetAttributes = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_HigherMomentsAssetAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_DistributionMetrics = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolioDistributionMetrics = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioDistributionMetricsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_SelectedPortfolioDistributionMetrics = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_SelectedPortfolioDistributionMetrics = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_SelectedPortfolioDistributionChart = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Chart = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ChartContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_chart_DistributionMetrics = new DevExpress.XtraCharts.ChartControl();
            this.m_panel_ChartParameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ChartParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_label_HorizonFrequency = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_HistogramBinCount = new DevExpress.XtraEditors.SpinEdit();
            this.m_label_BinCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).BeginInit();
            this.m_panel_TopContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskMeasure)).BeginInit();
            this.m_panel_RiskMeasure.SuspendLayout();
            this.m_panel_RiskMeasureContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_HigherMomentsMethods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            this.m_panel_ParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_Parameters)).BeginInit();
            this.m_tabControl_Parameters.SuspendLayout();
            this.m_tabPage_Probability.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_combo_UtilPeriodicityProb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SamplePoLThresh.Properties)).BeginInit();
            this.m_tabPage_ValueAtRisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PortfolioValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_combo_UtilPeriodicityVaR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SampleVaRThresh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioSummary)).BeginInit();
            this.m_panel_SelectedPortfolioSummary.SuspendLayout();
            this.m_panel_SelectedPortfolioSummaryContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Summary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Summary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).BeginInit();
            this.m_panel_BottomContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolio)).BeginInit();
            this.m_panel_SelectedPortfolio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioMetrics)).BeginInit();
            this.m_panel_SelectedPortfolioMetrics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioWeights)).BeginInit();
            this.m_panel_SelectedPortfolioWeights.SuspendLayout();
            this.m_panel_SelectedPortfolioWeightsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedPortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedPortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioRiskReturn)).BeginInit();
            this.m_panel_SelectedPortfolioRiskReturn.SuspendLayout();
            this.m_panel_SelectedPortfolioRiskReturnContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedPortfolioRiskReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedPortfolioRiskReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioWeightsChart)).BeginInit();
            this.m_panel_SelectedPortfolioWeightsChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfoliosSummary)).BeginInit();
            this.m_panel_AllPortfoliosSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfoliosWeights)).BeginInit();
            this.m_panel_AllPortfoliosWeights.SuspendLayout();
            this.m_panel_AllPortfoliosWeightsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AllPortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AllPortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfoliosAttributes)).BeginInit();
            this.m_panel_AllPortfoliosAttributes.SuspendLayout();
            this.m_panel_AllPortfoliosAttributesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AllPortfolioAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AllPortfolioAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_HigherMoments)).BeginInit();
            this.m_panel_HigherMoments.SuspendLayout();
            this.m_panel_HigherMomentsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_HigherMomentsAssetAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_HigherMomentsAssetAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DistributionMetrics)).BeginInit();
            this.m_panel_DistributionMetrics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioDistributionMetrics)).BeginInit();
            this.m_panel_SelectedPortfolioDistributionMetrics.SuspendLayout();
            this.m_panel_SelectedPortfolioDistributionMetricsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedPortfolioDistributionMetrics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedPortfolioDistributionMetrics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioDistributionChart)).BeginInit();
            this.m_panel_SelectedPortfolioDistributionChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Chart)).BeginInit();
            this.m_panel_Chart.SuspendLayout();
            this.m_panel_ChartContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chart_DistributionMetrics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ChartParameters)).BeginInit();
            this.m_panel_ChartParameters.SuspendLayout();
            this.m_panel_ChartParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_HistogramBinCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
            this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new System.Drawing.Size(104, 575);
            this.m_panel_LeftNavigation.TabIndex = 4;
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.Appearance.BackColor = global::ElbeDex.Properties.Resources.NavigationPanelColor;
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.DisplayMember = "PortfolioDisplayName";
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_Portfolios.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_listBox_Portfolios.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.Size = new System.Drawing.Size(104, 575);
            this.m_listBox_Portfolios.TabIndex = 0;
            this.m_listBox_Portfolios.SelectedIndexChanged += new System.EventHandler(this.OnPortfoliosListBoxSelectedIndexChanged);
            this.m_listBox_Portfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseClick);
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.None;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Flat;
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.Id = new System.Guid("a2c43c29-6543-495e-80e3-8ec89ce3788c");
            this.m_panel_Main.Location = new System.Drawing.Point(107, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Panels.AddRange(new Janus.Windows.UI.Dock.UIPanelBase[] {
            this.m_panel_TopContent,
            this.m_panel_SelectedPortfolioSummary,
            this.m_panel_BottomContent});
            this.m_panel_Main.Size = new System.Drawing.Size(601, 569);
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_TopContent
            // 
            this.m_panel_TopContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed;
            this.m_panel_TopContent.Id = new System.Guid("ea109ef3-b500-4096-bcde-faf96a6cad63");
            this.m_panel_TopContent.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopContent.Name = "m_panel_TopContent";
            this.m_panel_TopContent.Panels.AddRange(new Janus.Windows.UI.Dock.UIPanelBase[] {
            this.m_panel_RiskMeasure,
            this.m_panel_Parameters});
            this.m_panel_TopContent.Size = new System.Drawing.Size(601, 150);
            this.m_panel_TopContent.StaticGroup = true;
            this.m_panel_TopContent.TabIndex = 4;
            // 
            // m_panel_RiskMeasure
            // 
            this.m_panel_RiskMeasure.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RiskMeasure.Id = new System.Guid("6b43a55d-4c32-42dd-a1cf-951c87b95020");
            this.m_panel_RiskMeasure.InnerContainer = this.m_panel_RiskMeasureContainer;
            this.m_panel_RiskMeasure.Location = new System.Drawing.Point(0, 0);
            this.m_panel_RiskMeasure.Name = "m_panel_RiskMeasure";
            this.m_panel_RiskMeasure.Size = new System.Drawing.Size(200, 150);
            this.m_panel_RiskMeasure.TabIndex = 4;
            this.m_panel_RiskMeasure.Text = "Risk Measure";
            // 
            // m_panel_RiskMeasureContainer
            // 
            this.m_panel_RiskMeasureContainer.Controls.Add(this.m_listBox_HigherMomentsMethods);
            this.m_panel_RiskMeasureContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_RiskMeasureContainer.Name = "m_panel_RiskMeasureContainer";
            this.m_panel_RiskMeasureContainer.Size = new System.Drawing.Size(198, 126);
            this.m_panel_RiskMeasureContainer.TabIndex = 0;
            // 
            // m_listBox_HigherMomentsMethods
            // 
            this.m_listBox_HigherMomentsMethods.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_HigherMomentsMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_HigherMomentsMethods.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_HigherMomentsMethods.Name = "m_listBox_HigherMomentsMethods";
            this.m_listBox_HigherMomentsMethods.Size = new System.Drawing.Size(198, 126);
            this.m_listBox_HigherMomentsMethods.TabIndex = 1;
            this.m_listBox_HigherMomentsMethods.SelectedIndexChanged += new System.EventHandler(this.OnHigherMomentsMethodsListBoxSelectedIndexChanged);
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Parameters.Id = new System.Guid("6539694e-0276-4cbc-87ca-839320590fc2");
            this.m_panel_Parameters.InnerContainer = this.m_panel_ParametersContainer;
            this.m_panel_Parameters.Location = new System.Drawing.Point(204, 0);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Size = new System.Drawing.Size(397, 150);
            this.m_panel_Parameters.TabIndex = 4;
            this.m_panel_Parameters.Text = "Parameters";
            // 
            // m_panel_ParametersContainer
            // 
            this.m_panel_ParametersContainer.Controls.Add(this.m_tabControl_Parameters);
            this.m_panel_ParametersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_ParametersContainer.Name = "m_panel_ParametersContainer";
            this.m_panel_ParametersContainer.Size = new System.Drawing.Size(395, 126);
            this.m_panel_ParametersContainer.TabIndex = 0;
            // 
            // m_tabControl_Parameters
            // 
            this.m_tabControl_Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_Parameters.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_Parameters.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_Parameters.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_tabControl_Parameters.Name = "m_tabControl_Parameters";
            this.m_tabControl_Parameters.PaintStyleName = "PropertyView";
            this.m_tabControl_Parameters.SelectedTabPage = this.m_tabPage_Probability;
            this.m_tabControl_Parameters.Size = new System.Drawing.Size(395, 126);
            this.m_tabControl_Parameters.TabIndex = 2;
            this.m_tabControl_Parameters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_Probability,
            this.m_tabPage_ValueAtRisk});
            // 
            // m_tabPage_Probability
            // 
            this.m_tabPage_Probability.Controls.Add(this.m_combo_UtilPeriodicityProb);
            this.m_tabPage_Probability.Controls.Add(this.m_spinEdit_SamplePoLThresh);
            this.m_tabPage_Probability.Controls.Add(this.labelControl1);
            this.m_tabPage_Probability.Name = "m_tabPage_Probability";
            this.m_tabPage_Probability.Size = new System.Drawing.Size(395, 106);
            this.m_tabPage_Probability.Text = "Probability";
            // 
            // m_combo_UtilPeriodicityProb
            // 
            this.m_combo_UtilPeriodicityProb.Location = new System.Drawing.Point(210, 17);
            this.m_combo_UtilPeriodicityProb.Name = "m_combo_UtilPeriodicityProb";
            this.m_combo_UtilPeriodicityProb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_combo_UtilPeriodicityProb.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_combo_UtilPeriodicityProb.Size = new System.Drawing.Size(100, 20);
            this.m_combo_UtilPeriodicityProb.TabIndex = 2;
            this.m_combo_UtilPeriodicityProb.EditValueChanged += new System.EventHandler(this.OnUtilPeriodicityProbComboBoxEditValueChanged);
            // 
            // m_spinEdit_SamplePoLThresh
            // 
            this.m_spinEdit_SamplePoLThresh.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_SamplePoLThresh.Location = new System.Drawing.Point(143, 17);
            this.m_spinEdit_SamplePoLThresh.Name = "m_spinEdit_SamplePoLThresh";
            this.m_spinEdit_SamplePoLThresh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_SamplePoLThresh.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_SamplePoLThresh.Size = new System.Drawing.Size(60, 20);
            this.m_spinEdit_SamplePoLThresh.TabIndex = 1;
            this.m_spinEdit_SamplePoLThresh.EditValueChanged += new System.EventHandler(this.OnSamplePoLThreshSpinEditEditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Threshold:";
            // 
            // m_tabPage_ValueAtRisk
            // 
            this.m_tabPage_ValueAtRisk.Controls.Add(this.m_spinEdit_PortfolioValue);
            this.m_tabPage_ValueAtRisk.Controls.Add(this.labelControl3);
            this.m_tabPage_ValueAtRisk.Controls.Add(this.m_combo_UtilPeriodicityVaR);
            this.m_tabPage_ValueAtRisk.Controls.Add(this.m_spinEdit_SampleVaRThresh);
            this.m_tabPage_ValueAtRisk.Controls.Add(this.labelControl2);
            this.m_tabPage_ValueAtRisk.Name = "m_tabPage_ValueAtRisk";
            this.m_tabPage_ValueAtRisk.Size = new System.Drawing.Size(397, 130);
            this.m_tabPage_ValueAtRisk.Text = "Value at Risk";
            // 
            // m_spinEdit_PortfolioValue
            // 
            this.m_spinEdit_PortfolioValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_PortfolioValue.Location = new System.Drawing.Point(143, 45);
            this.m_spinEdit_PortfolioValue.Name = "m_spinEdit_PortfolioValue";
            this.m_spinEdit_PortfolioValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_PortfolioValue.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_spinEdit_PortfolioValue.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_PortfolioValue.TabIndex = 7;
            this.m_spinEdit_PortfolioValue.EditValueChanged += new System.EventHandler(this.OnPortfolioValueSpinEditEditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 48);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Portfolio Value:";
            // 
            // m_combo_UtilPeriodicityVaR
            // 
            this.m_combo_UtilPeriodicityVaR.Location = new System.Drawing.Point(210, 17);
            this.m_combo_UtilPeriodicityVaR.Name = "m_combo_UtilPeriodicityVaR";
            this.m_combo_UtilPeriodicityVaR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_combo_UtilPeriodicityVaR.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_combo_UtilPeriodicityVaR.Size = new System.Drawing.Size(100, 20);
            this.m_combo_UtilPeriodicityVaR.TabIndex = 5;
            this.m_combo_UtilPeriodicityVaR.EditValueChanged += new System.EventHandler(this.OnUtilPeriodicityVaRComboBoxEditValueChanged);
            // 
            // m_spinEdit_SampleVaRThresh
            // 
            this.m_spinEdit_SampleVaRThresh.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_SampleVaRThresh.Location = new System.Drawing.Point(143, 17);
            this.m_spinEdit_SampleVaRThresh.Name = "m_spinEdit_SampleVaRThresh";
            this.m_spinEdit_SampleVaRThresh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_SampleVaRThresh.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_SampleVaRThresh.Size = new System.Drawing.Size(60, 20);
            this.m_spinEdit_SampleVaRThresh.TabIndex = 4;
            this.m_spinEdit_SampleVaRThresh.EditValueChanged += new System.EventHandler(this.OnSampleVaRThreshSpinEditEditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 20);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Threshold:";
            // 
            // m_panel_SelectedPortfolioSummary
            // 
            this.m_panel_SelectedPortfolioSummary.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolioSummary.Id = new System.Guid("56a40251-9f68-4c1d-827a-94db15c44282");
            this.m_panel_SelectedPortfolioSummary.InnerContainer = this.m_panel_SelectedPortfolioSummaryContainer;
            this.m_panel_SelectedPortfolioSummary.Location = new System.Drawing.Point(0, 154);
            this.m_panel_SelectedPortfolioSummary.MinimumSize = new System.Drawing.Size(-1, 100);
            this.m_panel_SelectedPortfolioSummary.Name = "m_panel_SelectedPortfolioSummary";
            this.m_panel_SelectedPortfolioSummary.Size = new System.Drawing.Size(601, 100);
            this.m_panel_SelectedPortfolioSummary.TabIndex = 4;
            this.m_panel_SelectedPortfolioSummary.Text = "Summary - Selected Portfolio";
            // 
            // m_panel_SelectedPortfolioSummaryContainer
            // 
            this.m_panel_SelectedPortfolioSummaryContainer.Controls.Add(this.m_grid_Summary);
            this.m_panel_SelectedPortfolioSummaryContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_SelectedPortfolioSummaryContainer.Name = "m_panel_SelectedPortfolioSummaryContainer";
            this.m_panel_SelectedPortfolioSummaryContainer.Size = new System.Drawing.Size(599, 76);
            this.m_panel_SelectedPortfolioSummaryContainer.TabIndex = 0;
            // 
            // m_grid_Summary
            // 
            this.m_grid_Summary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_Summary.Location = new System.Drawing.Point(0, 0);
            this.m_grid_Summary.MainView = this.m_gridView_Summary;
            this.m_grid_Summary.Name = "m_grid_Summary";
            this.m_grid_Summary.Size = new System.Drawing.Size(599, 76);
            this.m_grid_Summary.TabIndex = 0;
            this.m_grid_Summary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Summary});
            this.m_grid_Summary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseClick);
            // 
            // m_gridView_Summary
            // 
            this.m_gridView_Summary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_Summary.GridControl = this.m_grid_Summary;
            this.m_gridView_Summary.Name = "m_gridView_Summary";
            this.m_gridView_Summary.OptionsView.ShowGroupPanel = false;
            // 
            // m_panel_BottomContent
            // 
            this.m_panel_BottomContent.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_BottomContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed;
            this.m_panel_BottomContent.Id = new System.Guid("21ec83cb-5204-4c3c-9580-93d3a2a9cbbb");
            this.m_panel_BottomContent.Location = new System.Drawing.Point(0, 258);
            this.m_panel_BottomContent.Name = "m_panel_BottomContent";
            this.m_panel_BottomContent.Panels.AddRange(new Janus.Windows.UI.Dock.UIPanelBase[] {
            this.m_panel_SelectedPortfolio,
            this.m_panel_AllPortfoliosSummary,
            this.m_panel_HigherMoments,
            this.m_panel_DistributionMetrics});
            this.m_panel_BottomContent.SelectedPanel = this.m_panel_AllPortfoliosSummary;
            this.m_panel_BottomContent.Size = new System.Drawing.Size(601, 311);
            this.m_panel_BottomContent.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolio
            // 
            this.m_panel_SelectedPortfolio.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolio.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolio.Closed = true;
            this.m_panel_SelectedPortfolio.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed;
            this.m_panel_SelectedPortfolio.Id = new System.Guid("b340bcb7-c35b-4d4c-a168-f3eb89fb4bc6");
            this.m_panel_SelectedPortfolio.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolio.Name = "m_panel_SelectedPortfolio";
            this.m_panel_SelectedPortfolio.Panels.AddRange(new Janus.Windows.UI.Dock.UIPanelBase[] {
            this.m_panel_SelectedPortfolioMetrics,
            this.m_panel_SelectedPortfolioWeightsChart});
            this.m_panel_SelectedPortfolio.Size = new System.Drawing.Size(601, 302);
            this.m_panel_SelectedPortfolio.TabIndex = 4;
            this.m_panel_SelectedPortfolio.Text = "Selected Portfolio";
            // 
            // m_panel_SelectedPortfolioMetrics
            // 
            this.m_panel_SelectedPortfolioMetrics.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPortfolioMetrics.Id = new System.Guid("16cfd6e8-6931-4286-8ade-12d37099ad24");
            this.m_panel_SelectedPortfolioMetrics.Location = new System.Drawing.Point(1, 24);
            this.m_panel_SelectedPortfolioMetrics.Name = "m_panel_SelectedPortfolioMetrics";
            this.m_panel_SelectedPortfolioMetrics.Panels.AddRange(new Janus.Windows.UI.Dock.UIPanelBase[] {
            this.m_panel_SelectedPortfolioWeights,
            this.m_panel_SelectedPortfolioRiskReturn});
            this.m_panel_SelectedPortfolioMetrics.Size = new System.Drawing.Size(298, 277);
            this.m_panel_SelectedPortfolioMetrics.StaticGroup = true;
            this.m_panel_SelectedPortfolioMetrics.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioWeights
            // 
            this.m_panel_SelectedPortfolioWeights.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPortfolioWeights.Id = new System.Guid("8de05234-24c7-4d69-b820-558084f10a0f");
            this.m_panel_SelectedPortfolioWeights.InnerContainer = this.m_panel_SelectedPortfolioWeightsContainer;
            this.m_panel_SelectedPortfolioWeights.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolioWeights.Name = "m_panel_SelectedPortfolioWeights";
            this.m_panel_SelectedPortfolioWeights.Size = new System.Drawing.Size(298, 137);
            this.m_panel_SelectedPortfolioWeights.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioWeightsContainer
            // 
            this.m_panel_SelectedPortfolioWeightsContainer.Controls.Add(this.m_grid_SelectedPortfolioWeights);
            this.m_panel_SelectedPortfolioWeightsContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolioWeightsContainer.Name = "m_panel_SelectedPortfolioWeightsContainer";
            this.m_panel_SelectedPortfolioWeightsContainer.Size = new System.Drawing.Size(298, 137);
            this.m_panel_SelectedPortfolioWeightsContainer.TabIndex = 0;
            // 
            // m_grid_SelectedPortfolioWeights
            // 
            this.m_grid_SelectedPortfolioWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_SelectedPortfolioWeights.Location = new System.Drawing.Point(0, 0);
            this.m_grid_SelectedPortfolioWeights.MainView = this.m_gridView_SelectedPortfolioWeights;
            this.m_grid_SelectedPortfolioWeights.Name = "m_grid_SelectedPortfolioWeights";
            this.m_grid_SelectedPortfolioWeights.Size = new System.Drawing.Size(298, 137);
            this.m_grid_SelectedPortfolioWeights.TabIndex = 0;
            this.m_grid_SelectedPortfolioWeights.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_SelectedPortfolioWeights});
            // 
            // m_gridView_SelectedPortfolioWeights
            // 
            this.m_gridView_SelectedPortfolioWeights.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_SelectedPortfolioWeights.GridControl = this.m_grid_SelectedPortfolioWeights;
            this.m_gridView_SelectedPortfolioWeights.Name = "m_gridView_SelectedPortfolioWeights";
            this.m_gridView_SelectedPortfolioWeights.OptionsView.ShowGroupPanel = false;
            // 
            // m_panel_SelectedPortfolioRiskReturn
            // 
            this.m_panel_SelectedPortfolioRiskReturn.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPortfolioRiskReturn.Id = new System.Guid("9d7dc76f-81e1-433c-9c2a-930844d518cb");
            this.m_panel_SelectedPortfolioRiskReturn.InnerContainer = this.m_panel_SelectedPortfolioRiskReturnContainer;
            this.m_panel_SelectedPortfolioRiskReturn.Location = new System.Drawing.Point(0, 141);
            this.m_panel_SelectedPortfolioRiskReturn.Name = "m_panel_SelectedPortfolioRiskReturn";
            this.m_panel_SelectedPortfolioRiskReturn.Size = new System.Drawing.Size(298, 136);
            this.m_panel_SelectedPortfolioRiskReturn.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioRiskReturnContainer
            // 
            this.m_panel_SelectedPortfolioRiskReturnContainer.Controls.Add(this.m_grid_SelectedPortfolioRiskReturn);
            this.m_panel_SelectedPortfolioRiskReturnContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolioRiskReturnContainer.Name = "m_panel_SelectedPortfolioRiskReturnContainer";
            this.m_panel_SelectedPortfolioRiskReturnContainer.Size = new System.Drawing.Size(298, 136);
            this.m_panel_SelectedPortfolioRiskReturnContainer.TabIndex = 0;
            // 
            // m_grid_SelectedPortfolioRiskReturn
            // 
            this.m_grid_SelectedPortfolioRiskReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_SelectedPortfolioRiskReturn.Location = new System.Drawing.Point(0, 0);
            this.m_grid_SelectedPortfolioRiskReturn.MainView = this.m_gridView_SelectedPortfolioRiskReturn;
            this.m_grid_SelectedPortfolioRiskReturn.Name = "m_grid_SelectedPortfolioRiskReturn";
            this.m_grid_SelectedPortfolioRiskReturn.Size = new System.Drawing.Size(298, 136);
            this.m_grid_SelectedPortfolioRiskReturn.TabIndex = 0;
            this.m_grid_SelectedPortfolioRiskReturn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_SelectedPortfolioRiskReturn});
            // 
            // m_gridView_SelectedPortfolioRiskReturn
            // 
            this.m_gridView_SelectedPortfolioRiskReturn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_SelectedPortfolioRiskReturn.GridControl = this.m_grid_SelectedPortfolioRiskReturn;
            this.m_gridView_SelectedPortfolioRiskReturn.Name = "m_gridView_SelectedPortfolioRiskReturn";
            this.m_gridView_SelectedPortfolioRiskReturn.OptionsView.ShowGroupPanel = false;
            // 
            // m_panel_SelectedPortfolioWeightsChart
            // 
            this.m_panel_SelectedPortfolioWeightsChart.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPortfolioWeightsChart.Id = new System.Guid("ae1415d0-3619-490c-a858-7ae1730bb624");
            this.m_panel_SelectedPortfolioWeightsChart.InnerContainer = this.m_panel_SelectedPortfolioWeightsChartContainer;
            this.m_panel_SelectedPortfolioWeightsChart.Location = new System.Drawing.Point(303, 24);
            this.m_panel_SelectedPortfolioWeightsChart.Name = "m_panel_SelectedPortfolioWeightsChart";
            this.m_panel_SelectedPortfolioWeightsChart.Size = new System.Drawing.Size(297, 277);
            this.m_panel_SelectedPortfolioWeightsChart.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioWeightsChartContainer
            // 
            this.m_panel_SelectedPortfolioWeightsChartContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolioWeightsChartContainer.Name = "m_panel_SelectedPortfolioWeightsChartContainer";
            this.m_panel_SelectedPortfolioWeightsChartContainer.Size = new System.Drawing.Size(297, 277);
            this.m_panel_SelectedPortfolioWeightsChartContainer.TabIndex = 0;
            // 
            // m_panel_AllPortfoliosSummary
            // 
            this.m_panel_AllPortfoliosSummary.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AllPortfoliosSummary.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllPortfoliosSummary.Id = new System.Guid("00cfb4c2-56cb-43a9-8fae-63f4755753b2");
            this.m_panel_AllPortfoliosSummary.Location = new System.Drawing.Point(0, 0);
            this.m_panel_AllPortfoliosSummary.Name = "m_panel_AllPortfoliosSummary";
            this.m_panel_AllPortfoliosSummary.Panels.AddRange(new Janus.Windows.UI.Dock.UIPanelBase[] {
            this.m_panel_AllPortfoliosWeights,
            this.m_panel_AllPortfoliosAttributes});
            this.m_panel_AllPortfoliosSummary.Size = new System.Drawing.Size(601, 292);
            this.m_panel_AllPortfoliosSummary.StaticGroup = true;
            this.m_panel_AllPortfoliosSummary.TabIndex = 4;
            this.m_panel_AllPortfoliosSummary.Text = "Summary of Portfolios";
            // 
            // m_panel_AllPortfoliosWeights
            // 
            this.m_panel_AllPortfoliosWeights.Id = new System.Guid("b39866dd-9856-4953-ad7d-b57ecdae5dea");
            this.m_panel_AllPortfoliosWeights.InnerContainer = this.m_panel_AllPortfoliosWeightsContainer;
            this.m_panel_AllPortfoliosWeights.Location = new System.Drawing.Point(0, 23);
            this.m_panel_AllPortfoliosWeights.Name = "m_panel_AllPortfoliosWeights";
            this.m_panel_AllPortfoliosWeights.Size = new System.Drawing.Size(601, 122);
            this.m_panel_AllPortfoliosWeights.TabIndex = 4;
            // 
            // m_panel_AllPortfoliosWeightsContainer
            // 
            this.m_panel_AllPortfoliosWeightsContainer.Controls.Add(this.m_grid_AllPortfolioWeights);
            this.m_panel_AllPortfoliosWeightsContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_AllPortfoliosWeightsContainer.Name = "m_panel_AllPortfoliosWeightsContainer";
            this.m_panel_AllPortfoliosWeightsContainer.Size = new System.Drawing.Size(599, 120);
            this.m_panel_AllPortfoliosWeightsContainer.TabIndex = 0;
            // 
            // m_grid_AllPortfolioWeights
            // 
            this.m_grid_AllPortfolioWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AllPortfolioWeights.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AllPortfolioWeights.MainView = this.m_gridView_AllPortfolioWeights;
            this.m_grid_AllPortfolioWeights.MenuManager = this.m_barManager;
            this.m_grid_AllPortfolioWeights.Name = "m_grid_AllPortfolioWeights";
            this.m_grid_AllPortfolioWeights.Size = new System.Drawing.Size(599, 120);
            this.m_grid_AllPortfolioWeights.TabIndex = 0;
            this.m_grid_AllPortfolioWeights.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_AllPortfolioWeights});
            this.m_grid_AllPortfolioWeights.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseClick);
            // 
            // m_gridView_AllPortfolioWeights
            // 
            this.m_gridView_AllPortfolioWeights.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_AllPortfolioWeights.GridControl = this.m_grid_AllPortfolioWeights;
            this.m_gridView_AllPortfolioWeights.Name = "m_gridView_AllPortfolioWeights";
            this.m_gridView_AllPortfolioWeights.OptionsView.ShowGroupPanel = false;
            this.m_gridView_AllPortfolioWeights.Click += new System.EventHandler(this.OnAllPortfolioWeightsGridViewClick);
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
            // m_panel_AllPortfoliosAttributes
            // 
            this.m_panel_AllPortfoliosAttributes.Id = new System.Guid("0e5e2dd7-02e3-432d-80f2-e983b8a4be1e");
            this.m_panel_AllPortfoliosAttributes.InnerContainer = this.m_panel_AllPortfoliosAttributesContainer;
            this.m_panel_AllPortfoliosAttributes.Location = new System.Drawing.Point(0, 149);
            this.m_panel_AllPortfoliosAttributes.Name = "m_panel_AllPortfoliosAttributes";
            this.m_panel_AllPortfoliosAttributes.Size = new System.Drawing.Size(601, 143);
            this.m_panel_AllPortfoliosAttributes.TabIndex = 4;
            // 
            // m_panel_AllPortfoliosAttributesContainer
            // 
            this.m_panel_AllPortfoliosAttributesContainer.Controls.Add(this.m_grid_AllPortfolioAttributes);
            this.m_panel_AllPortfoliosAttributesContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_AllPortfoliosAttributesContainer.Name = "m_panel_AllPortfoliosAttributesContainer";
            this.m_panel_AllPortfoliosAttributesContainer.Size = new System.Drawing.Size(599, 141);
            this.m_panel_AllPortfoliosAttributesContainer.TabIndex = 0;
            // 
            // m_grid_AllPortfolioAttributes
            // 
            this.m_grid_AllPortfolioAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AllPortfolioAttributes.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AllPortfolioAttributes.MainView = this.m_gridView_AllPortfolioAttributes;
            this.m_grid_AllPortfolioAttributes.MenuManager = this.m_barManager;
            this.m_grid_AllPortfolioAttributes.Name = "m_grid_AllPortfolioAttributes";
            this.m_grid_AllPortfolioAttributes.Size = new System.Drawing.Size(599, 141);
            this.m_grid_AllPortfolioAttributes.TabIndex = 0;
            this.m_grid_AllPortfolioAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_AllPortfolioAttributes});
            this.m_grid_AllPortfolioAttributes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseClick);
            // 
            // m_gridView_AllPortfolioAttributes
            // 
            this.m_gridView_AllPortfolioAttributes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_AllPortfolioAttributes.GridControl = this.m_grid_AllPortfolioAttributes;
            this.m_gridView_AllPortfolioAttributes.Name = "m_gridView_AllPortfolioAttributes";
            this.m_gridView_AllPortfolioAttributes.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnAllPortfolioAttributesGridViewCustomRowCellEdit);
            this.m_gridView_AllPortfolioAttributes.Click += new System.EventHandler(this.OnAllPortfolioAttributesGridViewClick);
            // 
            // m_panel_HigherMoments
            // 
            this.m_panel_HigherMoments.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_HigherMoments.Id = new System.Guid("622fd7cc-e4c8-41b9-aee4-07d21f5b0233");
            this.m_panel_HigherMoments.InnerContainer = this.m_panel_HigherMomentsContainer;
            this.m_panel_HigherMoments.Location = new System.Drawing.Point(0, 0);
            this.m_panel_HigherMoments.Name = "m_panel_HigherMoments";
            this.m_panel_HigherMoments.Size = new System.Drawing.Size(601, 292);
            this.m_panel_HigherMoments.TabIndex = 4;
            this.m_panel_HigherMoments.Text = "Higher Moments";
            // 
            // m_panel_HigherMomentsContainer
            // 
            this.m_panel_HigherMomentsContainer.Controls.Add(this.m_grid_HigherMomentsAssetAttributes);
            this.m_panel_HigherMomentsContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_HigherMomentsContainer.Name = "m_panel_HigherMomentsContainer";
            this.m_panel_HigherMomentsContainer.Size = new System.Drawing.Size(599, 268);
            this.m_panel_HigherMomentsContainer.TabIndex = 0;
            // 
            // m_grid_HigherMomentsAssetAttributes
            // 
            this.m_grid_HigherMomentsAssetAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_HigherMomentsAssetAttributes.Location = new System.Drawing.Point(0, 0);
            this.m_grid_HigherMomentsAssetAttributes.MainView = this.m_gridView_HigherMomentsAssetAttributes;
            this.m_grid_HigherMomentsAssetAttributes.MenuManager = this.m_barManager;
            this.m_grid_HigherMomentsAssetAttributes.Name = "m_grid_HigherMomentsAssetAttributes";
            this.m_grid_HigherMomentsAssetAttributes.Size = new System.Drawing.Size(599, 268);
            this.m_grid_HigherMomentsAssetAttributes.TabIndex = 0;
            this.m_grid_HigherMomentsAssetAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_HigherMomentsAssetAttributes});
            this.m_grid_HigherMomentsAssetAttributes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseClick);
            // 
            // m_gridView_HigherMomentsAssetAttributes
            // 
            this.m_gridView_HigherMomentsAssetAttributes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_HigherMomentsAssetAttributes.GridControl = this.m_grid_HigherMomentsAssetAttributes;
            this.m_gridView_HigherMomentsAssetAttributes.Name = "m_gridView_HigherMomentsAssetAttributes";
            this.m_gridView_HigherMomentsAssetAttributes.OptionsView.ShowGroupPanel = false;
            // 
            // m_panel_DistributionMetrics
            // 
            this.m_panel_DistributionMetrics.BorderCaption = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_DistributionMetrics.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_DistributionMetrics.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_DistributionMetrics.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed;
            this.m_panel_DistributionMetrics.Id = new System.Guid("eab4cce8-0d47-4ff6-87c7-0210af1cc50b");
            this.m_panel_DistributionMetrics.Location = new System.Drawing.Point(0, 0);
            this.m_panel_DistributionMetrics.Name = "m_panel_DistributionMetrics";
            this.m_panel_DistributionMetrics.Panels.AddRange(new Janus.Windows.UI.Dock.UIPanelBase[] {
            this.m_panel_SelectedPortfolioDistributionMetrics,
            this.m_panel_SelectedPortfolioDistributionChart});
            this.m_panel_DistributionMetrics.Size = new System.Drawing.Size(601, 292);
            this.m_panel_DistributionMetrics.TabIndex = 4;
            this.m_panel_DistributionMetrics.Text = "Distribution Metrics - Selected Portfolio";
            // 
            // m_panel_SelectedPortfolioDistributionMetrics
            // 
            this.m_panel_SelectedPortfolioDistributionMetrics.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPortfolioDistributionMetrics.Id = new System.Guid("d0d3eab4-7e4c-49c2-b6c6-00cd3e2c86e7");
            this.m_panel_SelectedPortfolioDistributionMetrics.InnerContainer = this.m_panel_SelectedPortfolioDistributionMetricsContainer;
            this.m_panel_SelectedPortfolioDistributionMetrics.Location = new System.Drawing.Point(1, 24);
            this.m_panel_SelectedPortfolioDistributionMetrics.Name = "m_panel_SelectedPortfolioDistributionMetrics";
            this.m_panel_SelectedPortfolioDistributionMetrics.Size = new System.Drawing.Size(253, 267);
            this.m_panel_SelectedPortfolioDistributionMetrics.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioDistributionMetricsContainer
            // 
            this.m_panel_SelectedPortfolioDistributionMetricsContainer.Controls.Add(this.m_grid_SelectedPortfolioDistributionMetrics);
            this.m_panel_SelectedPortfolioDistributionMetricsContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolioDistributionMetricsContainer.Name = "m_panel_SelectedPortfolioDistributionMetricsContainer";
            this.m_panel_SelectedPortfolioDistributionMetricsContainer.Size = new System.Drawing.Size(253, 267);
            this.m_panel_SelectedPortfolioDistributionMetricsContainer.TabIndex = 0;
            // 
            // m_grid_SelectedPortfolioDistributionMetrics
            // 
            this.m_grid_SelectedPortfolioDistributionMetrics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_SelectedPortfolioDistributionMetrics.Location = new System.Drawing.Point(0, 0);
            this.m_grid_SelectedPortfolioDistributionMetrics.MainView = this.m_gridView_SelectedPortfolioDistributionMetrics;
            this.m_grid_SelectedPortfolioDistributionMetrics.MenuManager = this.m_barManager;
            this.m_grid_SelectedPortfolioDistributionMetrics.Name = "m_grid_SelectedPortfolioDistributionMetrics";
            this.m_grid_SelectedPortfolioDistributionMetrics.Size = new System.Drawing.Size(253, 267);
            this.m_grid_SelectedPortfolioDistributionMetrics.TabIndex = 0;
            this.m_grid_SelectedPortfolioDistributionMetrics.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_SelectedPortfolioDistributionMetrics});
            this.m_grid_SelectedPortfolioDistributionMetrics.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseClick);
            // 
            // m_gridView_SelectedPortfolioDistributionMetrics
            // 
            this.m_gridView_SelectedPortfolioDistributionMetrics.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_SelectedPortfolioDistributionMetrics.GridControl = this.m_grid_SelectedPortfolioDistributionMetrics;
            this.m_gridView_SelectedPortfolioDistributionMetrics.Name = "m_gridView_SelectedPortfolioDistributionMetrics";
            this.m_gridView_SelectedPortfolioDistributionMetrics.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnSelectedPortfolioDistributionMetricsGridViewCustomRowCellEdit);
            // 
            // m_panel_SelectedPortfolioDistributionChart
            // 
            this.m_panel_SelectedPortfolioDistributionChart.Id = new System.Guid("bc833543-37b6-44c7-abe8-4dafb122f7e4");
            this.m_panel_SelectedPortfolioDistributionChart.Location = new System.Drawing.Point(258, 24);
            this.m_panel_SelectedPortfolioDistributionChart.Name = "m_panel_SelectedPortfolioDistributionChart";
            this.m_panel_SelectedPortfolioDistributionChart.Panels.AddRange(new Janus.Windows.UI.Dock.UIPanelBase[] {
            this.m_panel_Chart,
            this.m_panel_ChartParameters});
            this.m_panel_SelectedPortfolioDistributionChart.Size = new System.Drawing.Size(342, 267);
            this.m_panel_SelectedPortfolioDistributionChart.StaticGroup = true;
            this.m_panel_SelectedPortfolioDistributionChart.TabIndexGroup = 0;
            this.m_panel_SelectedPortfolioDistributionChart.TabIndex = 4;
            // 
            // m_panel_Chart
            // 
            this.m_panel_Chart.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Chart.Id = new System.Guid("deda2521-8116-4b58-915f-eb5fcf7ab629");
            this.m_panel_Chart.InnerContainer = this.m_panel_ChartContainer;
            this.m_panel_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Chart.Name = "m_panel_Chart";
            this.m_panel_Chart.Size = new System.Drawing.Size(342, 233);
            this.m_panel_Chart.TabIndex = 4;
            // 
            // m_panel_ChartContainer
            // 
            this.m_panel_ChartContainer.Controls.Add(this.m_chart_DistributionMetrics);
            this.m_panel_ChartContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_ChartContainer.Name = "m_panel_ChartContainer";
            this.m_panel_ChartContainer.Size = new System.Drawing.Size(342, 233);
            this.m_panel_ChartContainer.TabIndex = 0;
            // 
            // m_chart_DistributionMetrics
            // 
            this.m_chart_DistributionMetrics.BorderOptions.Visible = false;
            xyDiagram1.AxisX.Label.Angle = 315;
            xyDiagram1.AxisX.Label.Antialiasing = true;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.Title.Font = new System.Drawing.Font("Tahoma", 8F);
            xyDiagram1.AxisX.Title.Text = "Return";
            xyDiagram1.AxisX.Title.Visible = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Title.Font = new System.Drawing.Font("Tahoma", 8F);
            xyDiagram1.AxisY.Title.Text = "Frequency";
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.m_chart_DistributionMetrics.Diagram = xyDiagram1;
            this.m_chart_DistributionMetrics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_chart_DistributionMetrics.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Bottom;
            this.m_chart_DistributionMetrics.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.m_chart_DistributionMetrics.Location = new System.Drawing.Point(0, 0);
            this.m_chart_DistributionMetrics.Name = "m_chart_DistributionMetrics";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.Label.LineVisible = false;
            series1.Label.Visible = false;
            series1.Name = "Empirical";
            series1.PointOptions.ArgumentNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            series1.PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            sideBySideBarSeriesView1.BarWidth = 0.005D;
            sideBySideBarSeriesView1.Color = System.Drawing.Color.Blue;
            sideBySideBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions1.Color2 = System.Drawing.Color.Navy;
            sideBySideBarSeriesView1.FillStyle.Options = rectangleGradientFillOptions1;
            series1.View = sideBySideBarSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series2.Label.LineVisible = true;
            series2.Label.Visible = false;
            series2.Name = "Analytical";
            series2.PointOptions.ArgumentNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            series2.PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            lineSeriesView1.Color = System.Drawing.Color.Red;
            lineSeriesView1.LineMarkerOptions.Visible = false;
            series2.View = lineSeriesView1;
            this.m_chart_DistributionMetrics.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.m_chart_DistributionMetrics.SeriesTemplate.Label.LineVisible = true;
            this.m_chart_DistributionMetrics.Size = new System.Drawing.Size(342, 233);
            this.m_chart_DistributionMetrics.TabIndex = 1;
            chartTitle1.Antialiasing = false;
            chartTitle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle1.Text = "Portfolio Distribution";
            this.m_chart_DistributionMetrics.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // m_panel_ChartParameters
            // 
            this.m_panel_ChartParameters.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ChartParameters.Id = new System.Guid("473fd924-c292-429a-abfc-dda9f7642580");
            this.m_panel_ChartParameters.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Flat;
            this.m_panel_ChartParameters.InnerContainer = this.m_panel_ChartParametersContainer;
            this.m_panel_ChartParameters.Location = new System.Drawing.Point(0, 237);
            this.m_panel_ChartParameters.MaximumSize = new System.Drawing.Size(-1, 30);
            this.m_panel_ChartParameters.Name = "m_panel_ChartParameters";
            this.m_panel_ChartParameters.Size = new System.Drawing.Size(342, 30);
            this.m_panel_ChartParameters.TabIndex = 4;
            // 
            // m_panel_ChartParametersContainer
            // 
            this.m_panel_ChartParametersContainer.Controls.Add(this.m_label_HorizonFrequency);
            this.m_panel_ChartParametersContainer.Controls.Add(this.m_spinEdit_HistogramBinCount);
            this.m_panel_ChartParametersContainer.Controls.Add(this.m_label_BinCount);
            this.m_panel_ChartParametersContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_ChartParametersContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_ChartParametersContainer.Name = "m_panel_ChartParametersContainer";
            this.m_panel_ChartParametersContainer.Size = new System.Drawing.Size(342, 30);
            this.m_panel_ChartParametersContainer.TabIndex = 0;
            // 
            // m_label_HorizonFrequency
            // 
            this.m_label_HorizonFrequency.Location = new System.Drawing.Point(188, 8);
            this.m_label_HorizonFrequency.Name = "m_label_HorizonFrequency";
            this.m_label_HorizonFrequency.Size = new System.Drawing.Size(77, 13);
            this.m_label_HorizonFrequency.TabIndex = 2;
            this.m_label_HorizonFrequency.Text = "Monthly Horizon";
            // 
            // m_spinEdit_HistogramBinCount
            // 
            this.m_spinEdit_HistogramBinCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_HistogramBinCount.Location = new System.Drawing.Point(114, 5);
            this.m_spinEdit_HistogramBinCount.MenuManager = this.m_barManager;
            this.m_spinEdit_HistogramBinCount.Name = "m_spinEdit_HistogramBinCount";
            this.m_spinEdit_HistogramBinCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_HistogramBinCount.Size = new System.Drawing.Size(50, 20);
            this.m_spinEdit_HistogramBinCount.TabIndex = 1;
            this.m_spinEdit_HistogramBinCount.EditValueChanged += new System.EventHandler(this.OnHistogramBinCountSpinEditEditValueChanged);
            // 
            // m_label_BinCount
            // 
            this.m_label_BinCount.Location = new System.Drawing.Point(8, 8);
            this.m_label_BinCount.Name = "m_label_BinCount";
            this.m_label_BinCount.Size = new System.Drawing.Size(101, 13);
            this.m_label_BinCount.TabIndex = 0;
            this.m_label_BinCount.Text = "Histogram Bin Count:";
            // 
            // FormHigherMoments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.m_panel_LeftNavigation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormHigherMoments";
            this.Size = new System.Drawing.Size(711, 575);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).EndInit();
            this.m_panel_TopContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskMeasure)).EndInit();
            this.m_panel_RiskMeasure.ResumeLayout(false);
            this.m_panel_RiskMeasureContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_HigherMomentsMethods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            this.m_panel_ParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_Parameters)).EndInit();
            this.m_tabControl_Parameters.ResumeLayout(false);
            this.m_tabPage_Probability.ResumeLayout(false);
            this.m_tabPage_Probability.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_combo_UtilPeriodicityProb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SamplePoLThresh.Properties)).EndInit();
            this.m_tabPage_ValueAtRisk.ResumeLayout(false);
            this.m_tabPage_ValueAtRisk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PortfolioValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_combo_UtilPeriodicityVaR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SampleVaRThresh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioSummary)).EndInit();
            this.m_panel_SelectedPortfolioSummary.ResumeLayout(false);
            this.m_panel_SelectedPortfolioSummaryContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Summary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Summary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).EndInit();
            this.m_panel_BottomContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolio)).EndInit();
            this.m_panel_SelectedPortfolio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioMetrics)).EndInit();
            this.m_panel_SelectedPortfolioMetrics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioWeights)).EndInit();
            this.m_panel_SelectedPortfolioWeights.ResumeLayout(false);
            this.m_panel_SelectedPortfolioWeightsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedPortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedPortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioRiskReturn)).EndInit();
            this.m_panel_SelectedPortfolioRiskReturn.ResumeLayout(false);
            this.m_panel_SelectedPortfolioRiskReturnContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedPortfolioRiskReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedPortfolioRiskReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioWeightsChart)).EndInit();
            this.m_panel_SelectedPortfolioWeightsChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfoliosSummary)).EndInit();
            this.m_panel_AllPortfoliosSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfoliosWeights)).EndInit();
            this.m_panel_AllPortfoliosWeights.ResumeLayout(false);
            this.m_panel_AllPortfoliosWeightsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AllPortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AllPortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfoliosAttributes)).EndInit();
            this.m_panel_AllPortfoliosAttributes.ResumeLayout(false);
            this.m_panel_AllPortfoliosAttributesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AllPortfolioAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AllPortfolioAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_HigherMoments)).EndInit();
            this.m_panel_HigherMoments.ResumeLayout(false);
            this.m_panel_HigherMomentsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_HigherMomentsAssetAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_HigherMomentsAssetAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DistributionMetrics)).EndInit();
            this.m_panel_DistributionMetrics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioDistributionMetrics)).EndInit();
            this.m_panel_SelectedPortfolioDistributionMetrics.ResumeLayout(false);
            this.m_panel_SelectedPortfolioDistributionMetricsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedPortfolioDistributionMetrics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedPortfolioDistributionMetrics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioDistributionChart)).EndInit();
            this.m_panel_SelectedPortfolioDistributionChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Chart)).EndInit();
            this.m_panel_Chart.ResumeLayout(false);
            this.m_panel_ChartContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_chart_DistributionMetrics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ChartParameters)).EndInit();
            this.m_panel_ChartParameters.ResumeLayout(false);
            this.m_panel_ChartParametersContainer.ResumeLayout(false);
            this.m_panel_ChartParametersContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_HistogramBinCount.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
