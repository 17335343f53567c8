/*
 * User control for the exposure-to-loss view. It forwards user edits to a
 * WFExposureToLossViewController, and that controller is given the form's controls so it can
 * refresh them. The constructor builds the controller from the main form's session and wraps it in
 * a GUIClientHelper that fills the right-click menus. It then registers each control under one or
 * more element IDs, and the change handlers report those same IDs back with the new values. Each
 * handler forwards only while the control's Tag is null. OnFormStart repopulates through the
 * controller, and OnFormExit hands exit handling to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using Janus.Windows.UI.Dock;
using EvdeNor;
using BelteTroTypes;

namespace ElbeDex
{
    public partial class FormExposureToLoss : XtraUserControl , ISubForm
    {
        /// <summary>
        /// One logger is shared by all instances; each handler builds its entry message only when
        /// debug logging is enabled, so the format call costs nothing otherwise.
        /// </summary>
        private static readonly ILog m_oLogger = LogManager.GetLogger(typeof(FormExposureToLoss));

        /// <summary>
        /// Set once in the constructor; the navigation panel setup calls on it right after
        /// assignment.
        /// </summary>
        private FormMain m_MainForm = null;
        /// <summary>
        /// Owns the data behind every registered control; created from the main form's Session in
        /// the constructor.
        /// </summary>
        private WFExposureToLossViewController m_ViewController = null;
        private ElbeDex.GUIClientHelper m_GUIClientHelper = null;

        /// <summary>
        /// Factory that simply calls the constructor with the main form.
        /// </summary>
        public static FormExposureToLoss Create(FormMain mainForm)
        {
            return new FormExposureToLoss(mainForm);
        }

        public FormExposureToLoss(FormMain mainForm)
        {
            // Must run first: every control passed to the main form, the controller and the helper
            // below is created here.
            InitializeComponent();

            m_MainForm = mainForm;
            m_ViewController = new WFExposureToLossViewController(mainForm.Session);
            // The helper is bound to this controller, and the popup menu builders in the mouse
            // handlers go through it.
            m_GUIClientHelper = new ElbeDex.GUIClientHelper(m_ViewController);

            // The left navigation panel is handed to the main form and then removed from this
            // control's own Controls, so it no longer docks at the left edge of this view.
            m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);
            this.Controls.Remove(m_panel_LeftNavigation);

            m_MainForm.InitializeSideNotePanel(null);
            m_ViewController.InitializeExposureToLossAnalysisTypeListbox(m_listBox_ExposureToLossMethods);

            // Registration needs the controller created above, so it cannot move before the
            // controller's construction.
            this.RegisterExternalObserverCallbacks();

            //
            // Format the panel container using code contained in a helper class
            //
            WFFormattingHelper.FormatPanelManager(m_panelManager);
        }

        // IMPLEMENT INTERFACE

        public void OnFormStart()
        {
            // Called when the view is shown; all refilling of the registered controls is left to
            // the controller.
            m_ViewController.RepopulateForm();
        }

        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// RegisterComponent and RegisterScenarioComponent are both used, and several controls are
        /// registered more than once. m_grid_ExposureToLoss, m_grid_SelectedExposureToLoss and the
        /// chart each appear under three IDs, and the portfolio list under two.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // Specifies how the graphical fields are to be updated following changes in the data 
            // set owned by the view controller (within the scope of this form panel).  
            //  
            // For each graphical field for which the updating mechanism does not directly access 
            // the data, a custom updating function is defined and registered.  Not all graphical 
            // elements require updating following changes in the view controller's data sets.  Such 
            // elements are not registered here.
            m_ViewController.RegisterComponent(TGUIElementID.ListOfPortfolios_ControllableItem         , m_listBox_Portfolios);
            // A control may appear under several element IDs. The weights grid, for example, is
            // also registered as PortfolioAssetWeightsETLDetailsGridSelectedPortfolio_ControllableItem,
            // so it reacts to each of them.
            m_ViewController.RegisterComponent(TGUIElementID.PortfolioAssetWeightsETLDetailsGrid_ControllableItem                  , m_grid_PortfolioWeights);
            m_ViewController.RegisterComponent(TGUIElementID.SelectedPortfolioExposureToLossGrid_ControllableItem              , m_grid_SelectedExposureToLoss);  
            m_ViewController.RegisterComponent(TGUIElementID.AllPortfolioExposureToLossGrid_ControllableItem                   , m_grid_ExposureToLoss);          
            m_ViewController.RegisterComponent(TGUIElementID.AllPortfolioExposureToLossGridAttributes_ControllableItem   , m_grid_ExposureToLoss);          
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ExposureToLossAnalysisType_Chart_ControllableItem     , m_chart_ExposureToLoss); 
            m_ViewController.RegisterComponent(TGUIElementID.SelectedPortfolioExposureToLossChart_ControllableItem                   , m_chart_ExposureToLoss);         
            m_ViewController.RegisterScenarioComponent(TGUIElementID.SelectedPortfolioExposureToLossChartSelectedPortfolio_ControllableItem        , m_chart_ExposureToLoss);         
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ExposureToLossAnalysisType_ListBox_ControllableItem          , m_listBox_ExposureToLossMethods);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ExposureToLossAnalysisType_TabControl_ControllableItem, m_tabControl_parameters);        
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ExposureToLossAnalysisType_Grid_ControllableItem , m_grid_SelectedExposureToLoss);   
            // Each spin edit is registered under the same ID that its change handler below passes
            // back with its value: PortfolioValue with Wealth, VaRThreshold with
            // VaRConfidenceLevel, AbsoluteLossThreshold with PBigLoss, RelativeLossThreshold with
            // CVaRConfidenceLevel. If an ID changes, keep both places in step.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WealthSpinEdit_ControllableItem  , m_spinEdit_PortfolioValue);      
            m_ViewController.RegisterScenarioComponent(TGUIElementID.HorizonSpinEdit_ControllableItem        , m_spinEdit_HorizonVaR);          
            m_ViewController.RegisterScenarioComponent(TGUIElementID.EndpointHorizonSpinEdit_ControllableItem        , m_spinEdit_HorizonPoL);          
            m_ViewController.RegisterScenarioComponent(TGUIElementID.VaRConfidenceLevelSpinEdit_ControllableItem      , m_spinEdit_VaRThreshold);        
            m_ViewController.RegisterScenarioComponent(TGUIElementID.PBigLossSpinEdit_ControllableItem      , m_spinEdit_AbsoluteLossThreshold);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.CVaRConfidenceLevelSpinEdit_ControllableItem      , m_spinEdit_RelativeLossThreshold);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ListOfPortfoliosForEvaluation_ControllableItem      , m_listBox_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.SelectedPortfolioExposureToLossGridSelectedPortfolio_ControllableItem       , m_grid_SelectedExposureToLoss);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.PortfolioAssetWeightsETLDetailsGridSelectedPortfolio_ControllableItem   , m_grid_PortfolioWeights);     
            m_ViewController.RegisterScenarioComponent(TGUIElementID.AllPortfolioExposureToLossGridSelectedPortfolio_ControllableItem , m_grid_ExposureToLoss);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.PortfolioExposureToLossMainPanel_ControllableItem, m_panel_SelectedPortfolio);   
        }

        //
        // EVENT HANDLERS
        //

        private void m_grid_ExposureToLoss_OnProcessGridKey(object sender, KeyEventArgs e)
        {
            // Wired only to m_grid_SelectedExposureToLoss in the designer. The grid's main view
            // and the key arguments go to the controller.
            m_ViewController.ProcessGridKey((sender as GridControl).MainView as GridView, e);   
        }

        /// <summary>
        /// Both horizon spin edits feed the same SetInvestmentHorizon call and differ only in the
        /// element ID they report. The decimal Value is converted to double.
        /// </summary>
        private void m_spinEdit_HorizonVaR_OnEditValueChanged(object sender, EventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_spinEdit_HorizonVaR_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            SpinEdit spinEdit = sender as SpinEdit;

            // A non-null Tag suppresses forwarding; every handler in this class applies the same
            // check.
            if (spinEdit.Tag == null)
            {
                m_ViewController.SetInvestmentHorizon(Convert.ToDouble(spinEdit.Value), TGUIElementID.HorizonSpinEdit_ControllableItem);
            }
        }

        /// <summary>
        /// Partner of the VaR horizon handler for the PoL tab; it reports EndpointHorizonSpinEdit
        /// instead of HorizonSpinEdit.
        /// </summary>
        private void m_spinEdit_HorizonPoL_EditValueChanged(object sender, EventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_spinEdit_HorizonPoL_EditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            SpinEdit spinEdit = sender as SpinEdit;

            if (spinEdit.Tag == null)
            {
                m_ViewController.SetInvestmentHorizon(Convert.ToDouble(spinEdit.Value), TGUIElementID.EndpointHorizonSpinEdit_ControllableItem);
            }
        }

        /// <summary>
        /// Reads the field rather than the sender. The designer default is 0.3142 (3142 with scale
        /// 4), and the spin step is 0.01.
        /// </summary>
        private void m_spinEdit_VaRThreshold_OnEditValueChanged(object sender, EventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_spinEdit_VaRThreshold_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            if (m_spinEdit_VaRThreshold.Tag == null)
            {
                m_ViewController.SetValueAtRiskThreshold((double)m_spinEdit_VaRThreshold.Value, TGUIElementID.VaRConfidenceLevelSpinEdit_ControllableItem);
            }
        }

        /// <summary>
        /// The designer default is 1,000,000 with a spin step of 100; the value is passed as a
        /// double.
        /// </summary>
        private void m_spinEdit_PortfolioValue_OnEditValueChanged(object sender, EventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_spinEdit_PortfolioValue_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            if (m_spinEdit_PortfolioValue.Tag == null)
            {
                m_ViewController.SetPortfolioValue((double)m_spinEdit_PortfolioValue.Value, TGUIElementID.WealthSpinEdit_ControllableItem);
            }
        }

        /// <summary>
        /// The designer default is 0.3142, shown with two decimals, with a step of 0.01. It is
        /// reported under the PBigLoss ID.
        /// </summary>
        private void m_spinEdit_AbsoluteLossThreshold_OnEditValueChanged(object sender, EventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_spinEdit_AbsoluteLossThreshold_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            if (m_spinEdit_AbsoluteLossThreshold.Tag == null)
            {
                m_ViewController.SetAbsoluteLossThreshold((double)m_spinEdit_AbsoluteLossThreshold.Value, TGUIElementID.PBigLossSpinEdit_ControllableItem);
            }
        }

        /// <summary>
        /// Same defaults as the absolute threshold. It is reported under the CVaRConfidenceLevel
        /// ID.
        /// </summary>
        private void m_spinEdit_RelativeLossThreshold_OnEditValueChanged(object sender, EventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_spinEdit_RelativeLossThreshold_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            if (m_spinEdit_RelativeLossThreshold.Tag == null)
            {
                m_ViewController.SetRelativeLossThreshold((double)m_spinEdit_RelativeLossThreshold.Value, TGUIElementID.CVaRConfidenceLevelSpinEdit_ControllableItem);
            }
        }

        /// <summary>
        /// Wired to SelectedIndexChanged. The selected item's text is converted to an analysis type
        /// before it is sent.
        /// </summary>
        private void m_listBox_ExposureToLossMethods_OnSelectedValueChanged(object sender, EventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_listBox_ExposureToLossMethods_OnSelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            if ((sender as ListBoxControl).Tag == null)
            {
                string stSelectedLabelText = (sender as ListBoxControl).SelectedItem.ToString();

                TExposureToLossAnalysisType type;

                // If the text does not parse to a TExposureToLossAnalysisType, the change is
                // dropped and the controller is not called.
                if (Utility.StringToExposureToLossAnalysisType(stSelectedLabelText, out type))
                {
                    m_ViewController.SetExposureToLossAnalysisType(type, TGUIElementID.ExposureToLossAnalysisType_ListBox_ControllableItem);
                }
            }
        }

        /// <summary>
        /// The list's items are expected to be DataRowView rows. For plain items such as the
        /// designer's strings, the cast gives null and nothing is sent.
        /// </summary>
        private void m_listBox_Portfolios_OnSelectedValueChanged(object sender, EventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_listBox_Portfolios_OnSelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            ListBoxControl listBox = (sender as ListBoxControl);

            if (listBox.Tag == null)
            {
                DataRowView oView = listBox.SelectedValue as DataRowView;

                if (oView != null)
                {
                    // The row's PortfolioID column is unboxed straight to int.
                    int iPortfolioID = (int)oView.Row["PortfolioID"];

                    m_ViewController.SetSelectedPortfolioID(iPortfolioID, TGUIElementID.ListOfPortfolios_ControllableItem);
                }
            }
        }

        //
        // Grid Events
        //
        private void DoOnGridMouseClick(object sender, MouseEventArgs e)
        {
            // Shared by the weights grid, the selected-portfolio grid and the all-portfolio grid.
            // Only a right click opens a menu, and a new PopupMenu is built on each click.
            if (e.Button.Equals(MouseButtons.Right))
            {
                GridControl grid = (sender as GridControl);

                PopupMenu oPopup = new PopupMenu(m_barManager);

                // The copy entry is inserted at index 0 and acts on the clicked grid's main view.
                m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, oPopup, 0, grid.MainView as GridView);

                // e.Location is relative to the grid, so it is converted to screen coordinates for
                // ShowPopup.
                oPopup.ShowPopup(grid.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Chart counterpart of the grid menu; the helper adds copy and save entries for the
        /// clicked chart.
        /// </summary>
        private void DoOnChartMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                ChartControl chart = (sender as ChartControl);

                PopupMenu oPopup = new PopupMenu(m_barManager);

                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, oPopup, 0, chart);

                oPopup.ShowPopup(chart.PointToScreen(e.Location));
            }
        }

        private void m_listBox_Portfolios_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_listBox_Portfolios_MouseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // Right click only; a left click just changes the selection in the usual way.
            if (e.Button.Equals(MouseButtons.Right))
            {
                ListBoxControl listBox = (sender as ListBoxControl);

                // Select the item before the popup menu is drawn
                listBox.SelectedIndex = listBox.IndexFromPoint(e.Location);

                // When the assignment above changes the index, SelectedValueChanged fires first,
                // so the controller already has the new portfolio before the delete menu is built.
                PopupMenu oPopup = new PopupMenu(m_barManager);

                // Add items to the popup menu
                m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListbox(m_barManager, oPopup, 0, listBox);
               
                // Show the Popup
                oPopup.ShowPopup(listBox.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Tracks which tab of the bottom group is showing: AllPortfoliosSelected is true only when
        /// the All Portfolios tab is chosen.
        /// </summary>
        private void m_panel_BottomContent_SelectedPanelChanged(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
        {
            if (m_oLogger.IsDebugEnabled)
                m_oLogger.DebugFormat("Entering: FormExposureToLoss.m_panel_BottomContent_SelectedPanelChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // The controller is created only after InitializeComponent, so a call made while the
            // designer code runs finds it null and is skipped.
            if (m_ViewController != null)
            {
                if (e.Panel.Equals(m_panel_AllPortfolioETL))
                {
                    m_ViewController.AllPortfoliosSelected = true;
                }
                else
                {
                    m_ViewController.AllPortfoliosSelected = false;
                }
            }
        }

        /// <summary>
        /// Shortens x-axis labels to a keyword. Tests run in the order Absolute, Relative, Joint,
        /// Single, and the first match wins; for example, "Joint Relative Loss" is shown as
        /// "Relative". A label with none of the keywords keeps its text.
        /// </summary>
        private void OnExposureToLossChartCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            if (e.Item.Axis is AxisX)
            {
                // Assumes the x-axis arguments are strings.
                string stLabel = (string)e.Item.AxisValue;

                if (stLabel.Contains("Absolute") == true)
                {
                    e.Item.Text = "Absolute";
                }
                else if (stLabel.Contains("Relative") == true)
                {
                    e.Item.Text = "Relative";
                }
                else if (stLabel.Contains("Joint") == true)
                {
                    e.Item.Text = "Joint";
                }
                else if (stLabel.Contains("Single") == true)
                {
                    e.Item.Text = "Single";
                }
            }
        }


        /// <summary>
        /// Handles clicks on the all-portfolio grid view. The mouse position is mapped into the
        /// grid's client coordinates and hit-tested against the view.
        /// </summary>
        private void OnExposureToLossGridViewClick(object sender, EventArgs e)
        {
            GridControl control = (sender as GridView).GridControl;

            Point pt = control.PointToClient(Control.MousePosition);

            GridHitInfo info = (sender as GridView).CalcHitInfo(pt);

            // Only clicks that land on a column are handled; clicks elsewhere do nothing.
            if (info.InColumn == true)
            {
                // Every column other than the row-name column is treated as one portfolio, and its
                // FieldName is the portfolio ID as text. For example, clicking column "12" selects
                // portfolio 12, reported under the ListOfPortfoliosForEvaluation ID.
                if (info.Column.FieldName != m_ViewController.ExposureToLossDataSet.PortfoliosExposureToLossDisplay.RowNameColumn.ColumnName)
                {
                    m_ViewController.SetSelectedPortfolioID(Convert.ToInt32(info.Column.FieldName), TGUIElementID.ListOfPortfoliosForEvaluation_ControllableItem);
                }
            }
        }
    }
}
