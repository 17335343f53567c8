using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using BelteTroTypes;
using EvdeNor;

namespace ElbeDex
{
    public partial class FormFactorAnalysis : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        #region Private Members

        private static readonly ILog Log = LogManager.GetLogger(typeof(FormFactorAnalysis));

        private WeakReference m_MainFormWeakReference;
        private WFFactorAnalysisViewController m_ViewController;
        GUIClientHelper m_GUIClientHelper;

        #endregion

        #region ISubForm Implementation

        // We use this pattern for child->parent references to break up cyclic references that impact GC.
        private FormMain m_MainForm
        {
            // Target is null once the main form has been collected, so m_MainForm can return null.
            get { return m_MainFormWeakReference.Target as FormMain; }
            set { m_MainFormWeakReference = new WeakReference(value); }
        }

        public void OnFormStart()
        {
            // On each start the form is refilled from the view controller instead of keeping what
            // it showed before.
            m_ViewController.RepopulateForm();
        }

        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        #endregion

        #region Constructors

        public static FormFactorAnalysis Create(FormMain mainForm)
        {
            return new FormFactorAnalysis(mainForm);
        }

        public FormFactorAnalysis(FormMain mainForm)
        {
            InitializeComponent();
            // m_MainForm is used below only within the constructor, while mainForm is still
            // strongly referenced by the caller.
            m_MainForm = mainForm;
            m_ViewController = new WFFactorAnalysisViewController(mainForm.Session);
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);
            // The left navigation panel is handed to the main form and then removed from this
            // control, so it no longer takes part in this control's layout.
            this.Controls.Remove(m_panel_LeftNavigation);
            m_MainForm.InitializeSideNotePanel(null);

            WFFormattingHelper.FormatPanelManager(m_panelManager);

            m_ViewController.InitializeRegressionTypeListBox(m_listBox_RegressionType);
            m_ViewController.InitializeFactorAnalysisTypeListBox(m_listBox_FactorAnalysisType);

            RegisterExternalObserverCallbacks();
        }

        #endregion

        #region Component Registration

        private void RegisterExternalObserverCallbacks()
        {
            // Note: seems looking at scenario components is the way to get the current portfolio for factor analysis.

            //updates the shared value; all other WPA applications should rely on this view
            m_ViewController.RegisterScenarioComponent(TGUIElementID.factorAnalysisSelectedPortfolio_ListBox, m_listBox_Portfolios);
            // The same control may be registered under several IDs, both as a scenario component
            // and as a plain component. Each registration is a separate binding, so a control
            // keeps every role it is registered for.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioSavePanelCaption, m_panel_SelectedPortfolio);

            // no updates to the shared value; the portfolios listbox should only look at the current portfolio
            m_ViewController.RegisterComponent(TGUIElementID.portfolioSave_ListBox, m_listBox_Portfolios);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.factorAnalysisRegressionTypes_ListBox, m_listBox_RegressionType);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.factorAnalysisAnalysisTypes_ListBox, m_listBox_FactorAnalysisType);

            m_ViewController.RegisterComponent(TGUIElementID.riskFactorsGrid, m_grid_RiskFactors);
            // The risk factors grid shows the available factors as a plain component and also
            // carries the selected factors as a scenario component.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.riskFactorsGrid_SelectedFactors, m_grid_RiskFactors);

            m_ViewController.RegisterComponent(TGUIElementID.portfolioAnalysisAllPortfoliesGrid, m_grid_AllPortfolios);
            m_ViewController.RegisterComponent(TGUIElementID.factorAnalysisPortfoliosGrid, m_grid_AllPortfolios);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid_RegressionType, m_grid_AllPortfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid_AnalysisType, m_grid_AllPortfolios);

            // The All Portfolios grid panel needs to be a scenario component too so that selecting the
            // grid forces the current tab to change, which enables the full popup menu.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid, m_grid_AllPortfolios);

            m_ViewController.RegisterComponent(TGUIElementID.factorAnalysisAssetsGrid, m_grid_AllAssets);
            m_ViewController.RegisterComponent(TGUIElementID.factorAnalysisAssetsGrid_Attributes, m_grid_AllAssets);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanelGrid_RegressionType, m_grid_AllAssets);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanelGrid_AnalysisType, m_grid_AllAssets);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioSavePanel, m_grid_SelectedPortfolio);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioFactorAnalysisPanelHost_PortfolioPanelGrid_RegressionType, m_grid_SelectedPortfolio);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioFactorAnalysisPanelHost_PortfolioPanelGrid_AnalysisType, m_grid_SelectedPortfolio);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioFactorAnalysisSelectedPortfolioPanel, m_panel_SelectedPortfolio);

            // not a GUI command being registered: binds the control's panel to the state diagram so that when the grid has focus we can emulate the right behavior for the picking the proper right-click menu
            m_ViewController.RegisterScenarioComponent(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosPanel, m_panel_AllPortfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanel, m_panel_AllAssets);
        }

        #endregion

        #region ViewController Event Handlers

        private void OnPortfoliosListBoxSelectedValueChanged(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: FormFactorAnalysis.OnPortfoliosListBoxSelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            ListBoxControl listBox = sender as ListBoxControl;

            // Prevent state machine from re-firing event.
            if (listBox.Tag == null)
            {
                DataRowView listItem = listBox.SelectedValue as DataRowView;
                // The list can raise the event with nothing selected, or with an item that is not
                // a DataRowView; in both cases nothing is sent to the view controller.
                if (listItem != null)
                {
                    EvdeNor.Datasets.PortfoliosDataSet.PortfoliosListRow row = listItem.Row as EvdeNor.Datasets.PortfoliosDataSet.PortfoliosListRow;
                    m_ViewController.SetSelectedPortfolioID(row.PortfolioID, TGUIElementID.factorAnalysisSelectedPortfolio_ListBox);
                }
            }
        }

        private void OnRegressionTypeListBoxSelectedValueChanged(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: FormFactorAnalysis.OnRegressionTypeListBoxSelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            ListBoxControl listBox = sender as ListBoxControl;

            // Prevent state machine from re-firing event.
            if (listBox.Tag == null)
            {
                // SelectedItem is not null-checked here, so clearing the selection while Tag is
                // null throws.
                m_ViewController.SetRegressionType(listBox.SelectedItem.ToString(), TGUIElementID.factorAnalysisRegressionTypes_ListBox);
            }
        }

        private void OnFactorAnalysisTypeListBoxSelectedValueChanged(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: FormFactorAnalysis.OnFactorAnalysisTypeListBoxSelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            ListBoxControl listBox = sender as ListBoxControl;

            // Prevent state machine from re-firing event.
            if (listBox.Tag == null)
            {
                m_ViewController.SetFactorAnalysisType(listBox.SelectedItem.ToString(), TGUIElementID.factorAnalysisAnalysisTypes_ListBox);
            }
        }

        private void OnRiskFactorsGridViewCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: FormFactorAnalysis.OnRiskFactorsGridViewCellValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            GridView gridView = sender as GridView;

            // Prevent state machine from re-firing event.
            if (gridView.Tag == null)
            {
                m_ViewController.OnRiskFactorsGridViewCellValueChanged(sender, e);
            }
        }

        private void OnRiskFactorsGridViewCellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: FormFactorAnalysis.OnRiskFactorsGridViewCellValueChanging(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // NOTE: we need to do this so that the state machine responds to a click, not just a revert of focus.
            GridView gridView = sender as GridView;
            // Writing the edited value into the focused row here, during CellValueChanging,
            // commits it at once, so a checkbox click reaches CellValueChanged and the view
            // controller without waiting for the cell to lose focus.
            gridView.SetFocusedRowCellValue(e.Column, e.Value);
        }

        private void OnMasterGridViewCustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = (sender as GridView);

            // The check is limited to column 0, which carries the master row expander. Rows that
            // have no detail rows lose that button.
            if (e.Column.VisibleIndex == 0 && view.IsMasterRowEmpty(e.RowHandle))
            {
                // No risk factors; hide expander button.
                (e.Cell as GridCellInfo).CellButtonRect = Rectangle.Empty;
            }
        }

        private void OnGridViewCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            m_ViewController.GridViewCustomRowCellEdit(sender as GridView, e);
        }

        private void OnGridViewPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Suppress the control's automatic handling of the popup menu so that we can roll our own.
            e.Allow = false;

            // Create a custom PopupMenu, and add some items to it.
            // This list is mostly subset of a copy of the main menu.
            PopupMenu popupMenu = new PopupMenu(m_barManager);
            // Pass the grid with the right-click to the bar button so that after showing the menu, we can always access the proper grid.
            m_barButton_ExpandVisibleRows.Tag = sender;
            // The menu items are shared by all three result grids. Each right-click overwrites Tag
            // with the grid under the pointer, and the click handlers read the target grid back
            // from it.
            m_barButton_CollapseVisibleRows.Tag = sender;
            popupMenu.AddItem(m_barButton_ExpandVisibleRows);
            popupMenu.AddItem(m_barButton_CollapseVisibleRows);

            // Add the Copy Selected Cells and Copy All Cells commands
            m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, popupMenu, 2, sender as GridView);

            // Show the menu at the pointer position.
            popupMenu.ShowPopup((sender as GridView).GridControl.PointToScreen(e.Point));
        }

        private void OnRiskFactorsGridViewPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Suppress the control's automatic handling of the popup menu so that we can roll our own.
            e.Allow = false;

            // Create a custom PopupMenu, and add some items to it.
            PopupMenu popupMenu = new PopupMenu(m_barManager);
            popupMenu.AddItem(m_barButton_SelectAllFactors);

            // Show the menu at the pointer position.
            popupMenu.ShowPopup((sender as GridView).GridControl.PointToScreen(e.Point));
        }

        private void OnCollapseVisibleRowsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // When the user clicks our custom context menu, collapse all visible rows
            GridView container = (sender as BarManager).PressedLink.Item.Tag as GridView;

            // Batch the SetMasterRowExpanded calls in one update to boost performance.
            container.BeginUpdate();
            try
            {
                // Rows are indexed by data row handles 0 to DataRowCount - 1, so every data row in
                // the view is expanded or collapsed, not only those on screen. DataRowCount is
                // read once before the loop starts.
                for (int i = 0, rowCount = container.DataRowCount; i < rowCount; i++)
                {
                    container.SetMasterRowExpanded(i, false);
                }
            }
            finally
            {
                // EndUpdate sits in finally so the grid is repainted even if one
                // SetMasterRowExpanded call throws.
                container.EndUpdate();
            }
        }

        private void OnExpandVisibleRowsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // When the user clicks our custom context menu, expand all visible rows
            GridView container = (sender as BarManager).PressedLink.Item.Tag as GridView;

            // Batch the SetMasterRowExpanded calls in one update to boost performance.
            container.BeginUpdate();
            try
            {
                for (int i = 0, rowCount = container.DataRowCount; i < rowCount; i++)
                {
                    container.SetMasterRowExpanded(i, true);
                }
            }
            finally
            {
                // The detail views are aligned only after EndUpdate, once the expanded layout has
                // been applied. It also runs in finally, so it happens even if expanding fails
                // partway.
                container.EndUpdate();

                // Make sure all detail gridviews are aligned.
                WFFormattingHelper.AlignDetailRowPosition(container);
            }
        }

        private void OnSelectAllFactorsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // All risk factors are selected through the view controller under the selected-factors
            // ID, the same ID the risk factors grid is registered with as a scenario component.
            m_ViewController.SelectAllRiskFactors(TGUIElementID.riskFactorsGrid_SelectedFactors);
        }

        private void OnAllPorfoliosGridViewClick(object sender, EventArgs e)
        {
            // Select portfolio from All Portfolios view.
            Point gridPoint = (sender as GridView).GridControl.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = (sender as GridView).CalcHitInfo(gridPoint);

            int selectedPortfolio;
            // Only a click on a column header whose FieldName parses as an integer selects a
            // portfolio; that integer is taken as the portfolio ID. Clicks on cells, or on headers
            // with non-numeric field names, are ignored.
            if (hitInfo.InColumn && int.TryParse(hitInfo.Column.FieldName, out selectedPortfolio))
            {
                m_ViewController.SetSelectedPortfolioID(selectedPortfolio, TGUIElementID.factorAnalysisSelectedPortfolio_ListBox);
            }
        }

        #endregion
    }
}
