/*
 * Tax assumption screen that hands every user edit to a view controller and has no tax logic of
 * its own. The constructor builds the controls, creates the view controller from the main form's
 * session, wraps it in a client helper, clears the main form's side panels, fills the tax type
 * list and then registers each control under its element ID. OnFormStart and OnFormExit, the
 * ISubForm entry points, pass showing and leaving on to the view controller. Spin edit and list
 * handlers forward a change only while the control's Tag is null. Grid editors push their whole
 * column when focus leaves them, and right-clicking a column builds a custom copy or
 * copy-and-paste menu.
 */
#region Using statements

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Janus.Windows.UI.Dock;
using log4net;
using BelteTroTypes;
using EvdeNor;

#endregion

namespace ElbeDex
{
    /// <summary>
    /// Tax assumptions screen. The spin edits hold the qualified dividend and long-term gains
    /// rates, the list picks how effective rates are worked out, and the grid holds per-asset rates
    /// and weights. All edits are forwarded to WFTaxesViewController.
    /// </summary>
    public class FormTaxes : XtraUserControl, ISubForm
    {
        #region Private Members

        /// <summary>
        /// Static, so every instance shares one logger. Each use sits behind an IsDebugEnabled
        /// check, so the format string and its arguments are not built when debug logging is off.
        /// </summary>
        private static readonly ILog m_log = LogManager.GetLogger(typeof(FormTaxes));

        // MainForm
        private FormMain m_MainForm;

        // ViewController
        private WFTaxesViewController m_ViewController;

        /// <summary>
        /// In the code here the helper is used only to add copy and paste items to the grid's
        /// right-click menu.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;

        #endregion

        #region Event Functions

        /// <summary>
        /// Factory that matches the constructor, so callers can create the screen from the main
        /// form alone.
        /// </summary>
        public static FormTaxes Create(FormMain mainForm)
        {
            return new FormTaxes(mainForm);
        }

        /// <summary>
        /// InitializeComponent has to run first, because every control passed to the view
        /// controller below is created there and is still null before it returns.
        /// </summary>
        public FormTaxes(FormMain mainForm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_MainForm = mainForm;
            // The view controller is created from the main form's session before the helper,
            // because the helper is built around it.
            m_ViewController = new WFTaxesViewController(mainForm.Session);
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            // This screen passes null to both side panels, so it shows no navigation or side-note
            // content.
            m_MainForm.InitializeLeftNavigationPanel(null);
            m_MainForm.InitializeSideNotePanel(null);

            // The list box is filled before the observer callbacks are registered.
            m_ViewController.InitializeEffectiveTaxRateListBox(m_listBox_TaxTypes);

            // Styles the panel manager that InitializeComponent has already filled with the main,
            // top, tax type, parameter and grid panels.
            WFFormattingHelper.FormatPanelManager(m_panelManager);

            // Runs last because it needs both the designer controls and the view controller built
            // above.
            RegisterExternalObserverCallbacks();
        }

        /// <summary>
        /// Repopulates on each showing rather than once in the constructor, so values changed
        /// elsewhere in the session appear when the screen comes back.
        /// </summary>
        public void OnFormStart()
        {
            // Fills every registered control from the current session data each time the screen is
            // shown.
            m_ViewController.RepopulateForm();
        }

        public void OnFormExit()
        {
            // Only forwards; this control does no cleanup of its own on exit.
            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// Binds each element ID to a control so the view controller can write to that control when
        /// repopulating or refreshing. Plain components and scenario components are registered
        /// through two separate calls.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // Both the unrealized gains and effective tax rate elements map to the one grid, so
            // updates for either of them refresh this same control.
            m_ViewController.RegisterComponent(TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID, m_grid_Taxes);
            // With the scenario registration below, the single m_grid_Taxes object is registered
            // under three element IDs in total.
            m_ViewController.RegisterComponent(TGUIElementID.GID_TAXES_GRID_SELECTED_ASSETS, m_grid_Taxes);

            // These are registered as scenario components, apart from the two result columns
            // above.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GID_TAXES_CUSTOM_QUALIFIED_DIVIDENDS_TAX_RATE_SPINEDIT, m_spinEdit_QualifiedDividendsTaxRate);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GID_TAXES_CUSTOM_LONG_TERM_CAPITAL_GAINS_TAX_RATE_SPINEDIT, m_spinEdit_LongTermGainsTaxRate);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GID_TAXES_TAX_RATE_TYPE_SELECTOR, m_listBox_TaxTypes);
            // The same grid again, now as a scenario component under the worksheet grid ID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GID_TAXES_TAXWORKSHEET_GRID, m_grid_Taxes);
        }

        /// <summary>
        /// EditValueChanged fires on typing, on spin button clicks and on code that sets EditValue,
        /// which is why the Tag check below exists.
        /// </summary>
        private void m_SpnQualifiedDividendsTaxRate_OnEditValueChanged(object sender, EventArgs e)
        {
            // Logs entry with the sender and event args only when debug logging is enabled.
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.m_SpnQualifiedDividendsTaxRate_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // A non-null Tag stops the value from being sent to the view controller. Setting Tag
            // before changing the spin edit in code keeps that change from being written back as a
            // user edit.
            if (m_spinEdit_QualifiedDividendsTaxRate.Tag == null)
            {
                // SpinEdit.Value is a decimal, so it is cast to double for the view controller. At
                // the 0.01 increment and "0.00" format set in the designer, a value such as 0.15
                // passes unchanged.
                m_ViewController.SetQualifiedDividendsTaxRate((double)m_spinEdit_QualifiedDividendsTaxRate.Value);
            }
        }

        private void m_SpnLongTermGainsTaxRate_OnEditValueChanged(object sender, EventArgs e)
        {
            // Same debug entry log as the other handlers.
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.m_SpnLongTermGainsTaxRate_OnEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
   
            // Same Tag rule as the dividend spin edit: only a change made while Tag is null
            // reaches the view controller.
            if (m_spinEdit_LongTermGainsTaxRate.Tag == null)
            {
                // Same decimal to double cast as the dividend rate.
                m_ViewController.SetLongTermCapitalGainsTaxRate((double)m_spinEdit_LongTermGainsTaxRate.Value);
            }
        }

        /// <summary>
        /// Wired only to m_grid_Taxes, whose MainView is m_gridView_Taxes, so the casts yield that
        /// grid and view.
        /// </summary>
        private void m_GrdTaxes_OnProcessGridKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Grid key presses go to the view controller together with the grid's main view.
            m_ViewController.ProcessGridKey((sender as GridControl).MainView as GridView, e);
        }

        /// <summary>
        /// Leave fires when the in-cell editor loses focus. The view controller then reads the
        /// edited column from the grid, not just the single value typed.
        /// </summary>
        private void colFederalTaxRateEditor_OnLeave(object sender, EventArgs e)
        {
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.colFederalTaxRateEditor_OnLeave(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // Takes no argument, so the view controller reads the Federal rates from the grid it
            // has registered, not from the editor that lost focus.
            m_ViewController.SetFederalTaxRates();
        }

        private void colStateTaxRateEditor_OnLeave(object sender, EventArgs e)
        {
            // Same debug entry log as the other handlers.
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.colStateTaxRateEditor_OnLeave(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // As with the Federal column, the State rates are read from the registered grid.
            m_ViewController.SetStateTaxRates();
        }

        private void colIncomeTaxWeightEditor_OnLeave(object sender, EventArgs e)
        {
            // Same debug entry log as the other handlers.
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.colIncomeTaxWeightEditor_OnLeave(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // The income weight column (caption "Income (Realized Short-Term)") is stored through
            // SetRealizedShortTermGains.
            m_ViewController.SetRealizedShortTermGains();
        }

        /// <summary>
        /// Handles the editor bound to the QualifiedDividends field, the weight column shown next
        /// to the short-term income column.
        /// </summary>
        private void colDividendsWeightEditor_OnLeave(object sender, EventArgs e)
        {
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.colDividendsWeightEditor_OnLeave(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // No value is passed; the dividend weights are read from the registered grid.
            m_ViewController.SetQualifiedDividends();
        }

        private void colLongTermWeightEditor_OnLeave(object sender, EventArgs e)
        {
            // Same debug entry log as the other handlers.
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.colLongTermWeightEditor_OnLeave(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // The long-term weight column is stored through SetRealizedLongTermGains.
            m_ViewController.SetRealizedLongTermGains();
        }

        private void colCustomEffectiveTaxRateEditor_OnLeave(object sender, EventArgs e)
        {
            // Same debug entry log as the other handlers.
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.colCustomEffectiveTaxRateEditor_OnLeave(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // The custom effective rate column starts hidden in the designer, so this handler runs
            // only once that column has been made visible.
            m_ViewController.SetCustomEffectiveTaxRate();
        }

        /// <summary>
        /// Fires on every change of SelectedIndex, both from a user click and from the view
        /// controller filling or selecting the list, which the Tag check separates.
        /// </summary>
        private void m_listBox_TaxTypes_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.m_listBox_TaxTypes_OnSelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // Wired only to m_listBox_TaxTypes, so this is that list box.
            ListBoxControl listTaxTypes = sender as ListBoxControl;
            // Same Tag rule as the spin edits: a selection made while Tag is null switches the
            // active effective tax rate type.
            if (listTaxTypes.Tag == null)
            {
                // Filled by the string parse below; the return value of that call is not checked
                // here.
                TEffectiveTaxRate taxType;
                // The list shows tax types as text, so the selected item is parsed back into a
                // TEffectiveTaxRate before it is passed on.
                Utility.StringToTaxType(listTaxTypes.SelectedItem.ToString(), out taxType);
                // The selector's element ID travels with the type, so the view controller knows
                // which registered control made the change.
                m_ViewController.SetActiveEffectiveTaxRateType(TGUIElementID.GID_TAXES_TAX_RATE_TYPE_SELECTOR, taxType);
            }
        }

        /// <summary>
        /// Replaces the grid's standard context menu with one built by the client helper for the
        /// column under the pointer.
        /// </summary>
        private void m_gridView_Taxes_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (m_log.IsDebugEnabled)
                m_log.DebugFormat("Entering: FormTaxes.m_gridView_Taxes_PopupMenuShowing(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // Cancelling the grid's built-in menu means only the menu built here is ever shown,
            // and a right-click that hits no column shows nothing.
            e.Allow = false;
            // Column is null when the click lands outside any column, for example on empty grid
            // space, and then no menu is built.
            if (e.HitInfo.Column != null)
            {
                // The event is wired on m_gridView_Taxes, so sender is that view.
                GridView gridView2 = sender as GridView;
                // A new menu is built on each right-click and attached to m_barManager, the bar
                // manager the helper also receives for its items.
                PopupMenu m = new PopupMenu(m_barManager);
                // The copy and paste helpers act on the focused cell, so the clicked column is
                // focused first.
                gridView2.FocusedColumn = e.HitInfo.Column;
                // A header click has no row under it, so row 0 is focused to give copy and paste a
                // starting row.
                if (e.HitInfo.InColumnPanel)
                    gridView2.FocusedRowHandle = 0;
                // Columns with an editor get both copy and paste; the rest get copy only. So
                // Federal, State, the three weight columns and Custom can be pasted into, while
                // DisplayName, UnrealizedGains and EffectiveTaxRates can only be copied from.
                if (e.HitInfo.Column.ColumnEdit != null)
                    m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, m, TGridRightClickContextOption.gridRightClickOver, gridView2, "Paste Taxes");
                else
                    m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, m, TGridRightClickContextOption.gridRightClickOver, gridView2);

                // e.Point is relative to the grid control, so it is converted to screen
                // coordinates for the popup.
                m.ShowPopup(gridView2.GridControl.PointToScreen(e.Point));
            }
        }

        #endregion

        #region Windows Forms Designer
        
        /// <summary>
        /// Releases the designer container, which owns the bar manager and panel manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base control frees its own resources whether or not the
            // container existed.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        // Windows Form Designer required declaration
        private System.ComponentModel.IContainer components;

        // Windows Form Controls
        private DevExpress.XtraTab.XtraTabControl m_tabControl_parameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_parameters;
        /// <summary>
        /// The one grid for per-asset rates and weights; its MainView is m_gridView_Taxes, and its
        /// repository holds the nine text editors declared below.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_Taxes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Taxes;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colSelectedDisplayNameEditor;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_SeriesName;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_DisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_FederalTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_StateTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_UnrealizedShortTermGains;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_QualifiedDividends;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_UnrealizedLongTermGains;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_UnrealizedGains;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_EffectiveTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_CustomEffectiveTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_Order;
        /// <summary>
        /// Qualified dividend rate input, shown with the "0.00" format and stepped by the
        /// designer's Increment on each spin.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_QualifiedDividendsTaxRate;
        /// <summary>
        /// Long-term gains rate input, with the same format and increment as the dividend rate.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_LongTermGainsTaxRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_gridColumn_FederalTaxRate_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_gridColumn_StateTaxRate_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colIncomeTaxWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colDividendsWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colLongTermWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colUnrealizedGainsEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colEffectiveTaxRateEditor;
        private DevExpress.XtraEditors.LabelControl m_label_LongTermCapitalGainsTaxRate;
        private DevExpress.XtraEditors.LabelControl m_label_QualifiedDividends;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_SeriesName_RepositoryItem;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn colFederalTaxRates;
        /// <summary>
        /// Federal rate cell editor; its Leave event pushes the Federal column to the view
        /// controller.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colFederalTaxRateEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colStateTaxRates;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colStateTaxRateEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colUnrealizedShortTermGains;
        private DevExpress.XtraGrid.Columns.GridColumn colQualifiedDividends;
        private DevExpress.XtraGrid.Columns.GridColumn colUnrealizedLongTermGains;
        private DevExpress.XtraGrid.Columns.GridColumn colUnrealizedGains;
        private DevExpress.XtraGrid.Columns.GridColumn colEffectiveTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomEffectiveTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colSeriesName;
        /// <summary>
        /// Editor for the custom effective rate column, which has no VisibleIndex and a fixed 150
        /// pixel width once shown.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colCustomEffectiveTaxRateEditor;
        /// <summary>
        /// Owns the four dock controls and supplies the PopupMenu used by the grid's right-click
        /// handler.
        /// </summary>
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Tax type selector; the view controller fills its items in the constructor, and
        /// SelectedIndexChanged maps the chosen text back to a TEffectiveTaxRate.
        /// </summary>
        private ListBoxControl m_listBox_TaxTypes;
        /// <summary>
        /// Lays out the main group with the tax type and parameter panels on top and the grid panel
        /// below; dragging, dropping and resizing are turned off.
        /// </summary>
        private UIPanelManager m_panelManager;
        private UIPanelGroup m_panel_Main;
        private UIPanelGroup m_panel_TopContent;
        private UIPanel m_panel_EffectiveTaxRates;
        private UIPanelInnerContainer m_panel_EffectiveTaxRatesContainer;
        private UIPanel m_panel_TaxTypes;
        private UIPanelInnerContainer m_panel_TaxTypesContainer;
        private UIPanel m_panel_Parameters;
        private UIPanelInnerContainer m_panel_ParametersContainer;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_grid_Taxes = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_Taxes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSeriesName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFederalTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFederalTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colStateTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStateTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colUnrealizedShortTermGains = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIncomeTaxWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colQualifiedDividends = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDividendsWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colUnrealizedLongTermGains = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLongTermWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colUnrealizedGains = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEffectiveTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomEffectiveTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomEffectiveTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedDisplayNameEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colUnrealizedGainsEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colEffectiveTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_tabControl_parameters = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_parameters = new DevExpress.XtraTab.XtraTabPage();
            this.m_label_LongTermCapitalGainsTaxRate = new DevExpress.XtraEditors.LabelControl();
            this.m_label_QualifiedDividends = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_LongTermGainsTaxRate = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_QualifiedDividendsTaxRate = new DevExpress.XtraEditors.SpinEdit();
            this.m_listBox_TaxTypes = new DevExpress.XtraEditors.ListBoxControl();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TopContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TaxTypes = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_TaxTypesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_EffectiveTaxRates = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_EffectiveTaxRatesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Taxes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Taxes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colFederalTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colStateTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colIncomeTaxWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colDividendsWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colLongTermWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colCustomEffectiveTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colSelectedDisplayNameEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colUnrealizedGainsEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEffectiveTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_parameters)).BeginInit();
            this.m_tabControl_parameters.SuspendLayout();
            this.m_tabPage_parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_LongTermGainsTaxRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_QualifiedDividendsTaxRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_TaxTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).BeginInit();
            this.m_panel_TopContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TaxTypes)).BeginInit();
            this.m_panel_TaxTypes.SuspendLayout();
            this.m_panel_TaxTypesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            this.m_panel_ParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_EffectiveTaxRates)).BeginInit();
            this.m_panel_EffectiveTaxRates.SuspendLayout();
            this.m_panel_EffectiveTaxRatesContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grid_Taxes
            // 
            this.m_grid_Taxes.AllowDrop = true;
            this.m_grid_Taxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_Taxes.Location = new System.Drawing.Point(0, 0);
            this.m_grid_Taxes.MainView = this.m_gridView_Taxes;
            this.m_grid_Taxes.Name = "m_grid_Taxes";
            this.m_grid_Taxes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colSelectedDisplayNameEditor,
            this.colFederalTaxRateEditor,
            this.colStateTaxRateEditor,
            this.colIncomeTaxWeightEditor,
            this.colDividendsWeightEditor,
            this.colLongTermWeightEditor,
            this.colUnrealizedGainsEditor,
            this.colEffectiveTaxRateEditor,
            this.colCustomEffectiveTaxRateEditor});
            this.m_grid_Taxes.Size = new System.Drawing.Size(703, 391);
            this.m_grid_Taxes.TabIndex = 1;
            this.m_grid_Taxes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Taxes});
            this.m_grid_Taxes.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_GrdTaxes_OnProcessGridKey);
            // 
            // m_gridView_Taxes
            // 
            this.m_gridView_Taxes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_Taxes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSeriesName,
            this.colDisplayName,
            this.colFederalTaxRates,
            this.colStateTaxRates,
            this.colUnrealizedShortTermGains,
            this.colQualifiedDividends,
            this.colUnrealizedLongTermGains,
            this.colUnrealizedGains,
            this.colEffectiveTaxRates,
            this.colCustomEffectiveTaxRates,
            this.colOrder});
            this.m_gridView_Taxes.GridControl = this.m_grid_Taxes;
            this.m_gridView_Taxes.Name = "m_gridView_Taxes";
            this.m_gridView_Taxes.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridView_Taxes.OptionsCustomization.AllowFilter = false;
            this.m_gridView_Taxes.OptionsCustomization.AllowGroup = false;
            this.m_gridView_Taxes.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridView_Taxes.OptionsCustomization.AllowSort = false;
            this.m_gridView_Taxes.OptionsSelection.MultiSelect = true;
            this.m_gridView_Taxes.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_Taxes.OptionsView.ShowGroupPanel = false;
            this.m_gridView_Taxes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_Taxes_PopupMenuShowing);
            // 
            // colSeriesName
            // 
            this.colSeriesName.FieldName = "SeriesName";
            this.colSeriesName.MinWidth = 200;
            this.colSeriesName.Name = "colSeriesName";
            // 
            // colDisplayName
            // 
            this.colDisplayName.FieldName = "DisplayName";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.Visible = true;
            this.colDisplayName.VisibleIndex = 0;
            // 
            // colFederalTaxRates
            // 
            this.colFederalTaxRates.ColumnEdit = this.colFederalTaxRateEditor;
            this.colFederalTaxRates.FieldName = "FederalTaxRates";
            this.colFederalTaxRates.Name = "colFederalTaxRates";
            this.colFederalTaxRates.Visible = true;
            this.colFederalTaxRates.VisibleIndex = 1;
            // 
            // colFederalTaxRateEditor
            // 
            this.colFederalTaxRateEditor.AutoHeight = false;
            this.colFederalTaxRateEditor.DisplayFormat.FormatString = "0.00";
            this.colFederalTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFederalTaxRateEditor.EditFormat.FormatString = "0.00";
            this.colFederalTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFederalTaxRateEditor.Name = "colFederalTaxRateEditor";
            this.colFederalTaxRateEditor.Leave += new System.EventHandler(this.colFederalTaxRateEditor_OnLeave);
            // 
            // colStateTaxRates
            // 
            this.colStateTaxRates.ColumnEdit = this.colStateTaxRateEditor;
            this.colStateTaxRates.FieldName = "StateTaxRates";
            this.colStateTaxRates.Name = "colStateTaxRates";
            this.colStateTaxRates.Visible = true;
            this.colStateTaxRates.VisibleIndex = 2;
            // 
            // colStateTaxRateEditor
            // 
            this.colStateTaxRateEditor.AutoHeight = false;
            this.colStateTaxRateEditor.DisplayFormat.FormatString = "0.00";
            this.colStateTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStateTaxRateEditor.EditFormat.FormatString = "0.00";
            this.colStateTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStateTaxRateEditor.Name = "colStateTaxRateEditor";
            this.colStateTaxRateEditor.Leave += new System.EventHandler(this.colStateTaxRateEditor_OnLeave);
            // 
            // colUnrealizedShortTermGains
            // 
            this.colUnrealizedShortTermGains.Caption = "Income (Realized Short-Term)";
            this.colUnrealizedShortTermGains.ColumnEdit = this.colIncomeTaxWeightEditor;
            this.colUnrealizedShortTermGains.FieldName = "UnrealizedShortTermGains";
            this.colUnrealizedShortTermGains.Name = "colUnrealizedShortTermGains";
            this.colUnrealizedShortTermGains.Visible = true;
            this.colUnrealizedShortTermGains.VisibleIndex = 3;
            // 
            // colIncomeTaxWeightEditor
            // 
            this.colIncomeTaxWeightEditor.AutoHeight = false;
            this.colIncomeTaxWeightEditor.DisplayFormat.FormatString = "0.00";
            this.colIncomeTaxWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncomeTaxWeightEditor.EditFormat.FormatString = "0.00";
            this.colIncomeTaxWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncomeTaxWeightEditor.Name = "colIncomeTaxWeightEditor";
            this.colIncomeTaxWeightEditor.Leave += new System.EventHandler(this.colIncomeTaxWeightEditor_OnLeave);
            // 
            // colQualifiedDividends
            // 
            this.colQualifiedDividends.ColumnEdit = this.colDividendsWeightEditor;
            this.colQualifiedDividends.FieldName = "QualifiedDividends";
            this.colQualifiedDividends.Name = "colQualifiedDividends";
            this.colQualifiedDividends.Visible = true;
            this.colQualifiedDividends.VisibleIndex = 4;
            // 
            // colDividendsWeightEditor
            // 
            this.colDividendsWeightEditor.AutoHeight = false;
            this.colDividendsWeightEditor.DisplayFormat.FormatString = "0.00";
            this.colDividendsWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDividendsWeightEditor.EditFormat.FormatString = "0.00";
            this.colDividendsWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDividendsWeightEditor.Name = "colDividendsWeightEditor";
            this.colDividendsWeightEditor.Leave += new System.EventHandler(this.colDividendsWeightEditor_OnLeave);
            // 
            // colUnrealizedLongTermGains
            // 
            this.colUnrealizedLongTermGains.Caption = "Realized Long-Term Gains";
            this.colUnrealizedLongTermGains.ColumnEdit = this.colLongTermWeightEditor;
            this.colUnrealizedLongTermGains.FieldName = "UnrealizedLongTermGains";
            this.colUnrealizedLongTermGains.Name = "colUnrealizedLongTermGains";
            this.colUnrealizedLongTermGains.Visible = true;
            this.colUnrealizedLongTermGains.VisibleIndex = 5;
            // 
            // colLongTermWeightEditor
            // 
            this.colLongTermWeightEditor.AutoHeight = false;
            this.colLongTermWeightEditor.DisplayFormat.FormatString = "0.00";
            this.colLongTermWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLongTermWeightEditor.EditFormat.FormatString = "0.00";
            this.colLongTermWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLongTermWeightEditor.Name = "colLongTermWeightEditor";
            this.colLongTermWeightEditor.Leave += new System.EventHandler(this.colLongTermWeightEditor_OnLeave);
            // 
            // colUnrealizedGains
            // 
            this.colUnrealizedGains.FieldName = "UnrealizedGains";
            this.colUnrealizedGains.Name = "colUnrealizedGains";
            this.colUnrealizedGains.OptionsColumn.AllowEdit = false;
            this.colUnrealizedGains.Visible = true;
            this.colUnrealizedGains.VisibleIndex = 6;
            // 
            // colEffectiveTaxRates
            // 
            this.colEffectiveTaxRates.FieldName = "EffectiveTaxRates";
            this.colEffectiveTaxRates.Name = "colEffectiveTaxRates";
            this.colEffectiveTaxRates.OptionsColumn.AllowEdit = false;
            this.colEffectiveTaxRates.Visible = true;
            this.colEffectiveTaxRates.VisibleIndex = 7;
            // 
            // colCustomEffectiveTaxRates
            // 
            this.colCustomEffectiveTaxRates.ColumnEdit = this.colCustomEffectiveTaxRateEditor;
            this.colCustomEffectiveTaxRates.FieldName = "CustomEffectiveTaxRates";
            this.colCustomEffectiveTaxRates.MaxWidth = 150;
            this.colCustomEffectiveTaxRates.MinWidth = 150;
            this.colCustomEffectiveTaxRates.Name = "colCustomEffectiveTaxRates";
            // 
            // colCustomEffectiveTaxRateEditor
            // 
            this.colCustomEffectiveTaxRateEditor.AutoHeight = false;
            this.colCustomEffectiveTaxRateEditor.DisplayFormat.FormatString = "0.00";
            this.colCustomEffectiveTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCustomEffectiveTaxRateEditor.EditFormat.FormatString = "0.00";
            this.colCustomEffectiveTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCustomEffectiveTaxRateEditor.Name = "colCustomEffectiveTaxRateEditor";
            this.colCustomEffectiveTaxRateEditor.Leave += new System.EventHandler(this.colCustomEffectiveTaxRateEditor_OnLeave);
            // 
            // colOrder
            // 
            this.colOrder.FieldName = "Order";
            this.colOrder.Name = "colOrder";
            // 
            // colSelectedDisplayNameEditor
            // 
            this.colSelectedDisplayNameEditor.AutoHeight = false;
            this.colSelectedDisplayNameEditor.LookAndFeel.SkinName = "Office 2007 Green";
            this.colSelectedDisplayNameEditor.Name = "colSelectedDisplayNameEditor";
            // 
            // colUnrealizedGainsEditor
            // 
            this.colUnrealizedGainsEditor.AutoHeight = false;
            this.colUnrealizedGainsEditor.DisplayFormat.FormatString = "0.00";
            this.colUnrealizedGainsEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnrealizedGainsEditor.Name = "colUnrealizedGainsEditor";
            // 
            // colEffectiveTaxRateEditor
            // 
            this.colEffectiveTaxRateEditor.AutoHeight = false;
            this.colEffectiveTaxRateEditor.DisplayFormat.FormatString = "0.00";
            this.colEffectiveTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEffectiveTaxRateEditor.EditFormat.FormatString = "0.00";
            this.colEffectiveTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEffectiveTaxRateEditor.Name = "colEffectiveTaxRateEditor";
            // 
            // m_tabControl_parameters
            // 
            this.m_tabControl_parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_parameters.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_parameters.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_parameters.Margin = new System.Windows.Forms.Padding(0);
            this.m_tabControl_parameters.Name = "m_tabControl_parameters";
            this.m_tabControl_parameters.PaintStyleName = "PropertyView";
            this.m_tabControl_parameters.SelectedTabPage = this.m_tabPage_parameters;
            this.m_tabControl_parameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.m_tabControl_parameters.Size = new System.Drawing.Size(499, 126);
            this.m_tabControl_parameters.TabIndex = 7;
            this.m_tabControl_parameters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_parameters});
            // 
            // m_tabPage_parameters
            // 
            this.m_tabPage_parameters.Controls.Add(this.m_label_LongTermCapitalGainsTaxRate);
            this.m_tabPage_parameters.Controls.Add(this.m_label_QualifiedDividends);
            this.m_tabPage_parameters.Controls.Add(this.m_spinEdit_LongTermGainsTaxRate);
            this.m_tabPage_parameters.Controls.Add(this.m_spinEdit_QualifiedDividendsTaxRate);
            this.m_tabPage_parameters.Margin = new System.Windows.Forms.Padding(0);
            this.m_tabPage_parameters.Name = "m_tabPage_parameters";
            this.m_tabPage_parameters.Size = new System.Drawing.Size(499, 126);
            this.m_tabPage_parameters.Text = "Parameters";
            // 
            // m_label_LongTermCapitalGainsTaxRate
            // 
            this.m_label_LongTermCapitalGainsTaxRate.Location = new System.Drawing.Point(20, 45);
            this.m_label_LongTermCapitalGainsTaxRate.Name = "m_label_LongTermCapitalGainsTaxRate";
            this.m_label_LongTermCapitalGainsTaxRate.Size = new System.Drawing.Size(165, 13);
            this.m_label_LongTermCapitalGainsTaxRate.TabIndex = 3;
            this.m_label_LongTermCapitalGainsTaxRate.Text = "Long-term Capital Gains Tax Rate:";
            // 
            // m_label_QualifiedDividends
            // 
            this.m_label_QualifiedDividends.Location = new System.Drawing.Point(20, 20);
            this.m_label_QualifiedDividends.Name = "m_label_QualifiedDividends";
            this.m_label_QualifiedDividends.Size = new System.Drawing.Size(137, 13);
            this.m_label_QualifiedDividends.TabIndex = 2;
            this.m_label_QualifiedDividends.Text = "Qualified Dividend Tax Rate:";
            // 
            // m_spinEdit_LongTermGainsTaxRate
            // 
            this.m_spinEdit_LongTermGainsTaxRate.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            this.m_spinEdit_LongTermGainsTaxRate.Location = new System.Drawing.Point(201, 42);
            this.m_spinEdit_LongTermGainsTaxRate.Name = "m_spinEdit_LongTermGainsTaxRate";
            this.m_spinEdit_LongTermGainsTaxRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_LongTermGainsTaxRate.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_LongTermGainsTaxRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_LongTermGainsTaxRate.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_LongTermGainsTaxRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_LongTermGainsTaxRate.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_LongTermGainsTaxRate.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_LongTermGainsTaxRate.TabIndex = 1;
            this.m_spinEdit_LongTermGainsTaxRate.EditValueChanged += new System.EventHandler(this.m_SpnLongTermGainsTaxRate_OnEditValueChanged);
            // 
            // m_spinEdit_QualifiedDividendsTaxRate
            // 
            this.m_spinEdit_QualifiedDividendsTaxRate.EditValue = new decimal(new int[] {
            15,
            0,
            0,
            131072});
            this.m_spinEdit_QualifiedDividendsTaxRate.Location = new System.Drawing.Point(201, 17);
            this.m_spinEdit_QualifiedDividendsTaxRate.Name = "m_spinEdit_QualifiedDividendsTaxRate";
            this.m_spinEdit_QualifiedDividendsTaxRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_QualifiedDividendsTaxRate.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_QualifiedDividendsTaxRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_QualifiedDividendsTaxRate.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_QualifiedDividendsTaxRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_QualifiedDividendsTaxRate.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_QualifiedDividendsTaxRate.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_QualifiedDividendsTaxRate.TabIndex = 0;
            this.m_spinEdit_QualifiedDividendsTaxRate.EditValueChanged += new System.EventHandler(this.m_SpnQualifiedDividendsTaxRate_OnEditValueChanged);
            // 
            // m_listBox_TaxTypes
            // 
            this.m_listBox_TaxTypes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_TaxTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_TaxTypes.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_TaxTypes.Name = "m_listBox_TaxTypes";
            this.m_listBox_TaxTypes.Size = new System.Drawing.Size(198, 126);
            this.m_listBox_TaxTypes.TabIndex = 0;
            this.m_listBox_TaxTypes.SelectedIndexChanged += new System.EventHandler(this.m_listBox_TaxTypes_OnSelectedIndexChanged);
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.MaxItemId = 4;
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
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.AllowPanelResize = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.All;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Flat;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.m_panel_Main.Id = new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_TopContent.Id = new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7");
            this.m_panel_TopContent.StaticGroup = true;
            this.m_panel_TaxTypes.Id = new System.Guid("fa2a56be-a721-4d0f-a736-95497103c413");
            this.m_panel_TopContent.Panels.Add(this.m_panel_TaxTypes);
            this.m_panel_Parameters.Id = new System.Guid("298be661-db5c-4de3-83f5-45b5079c012a");
            this.m_panel_TopContent.Panels.Add(this.m_panel_Parameters);
            this.m_panel_Main.Panels.Add(this.m_panel_TopContent);
            this.m_panel_EffectiveTaxRates.Id = new System.Guid("631c9f50-953a-4496-8457-2b25806b6888");
            this.m_panel_Main.Panels.Add(this.m_panel_EffectiveTaxRates);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(705, 569), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7"), new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 150, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("fa2a56be-a721-4d0f-a736-95497103c413"), new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7"), 200, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("298be661-db5c-4de3-83f5-45b5079c012a"), new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7"), 501, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("631c9f50-953a-4496-8457-2b25806b6888"), new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d"), 415, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("fa2a56be-a721-4d0f-a736-95497103c413"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("298be661-db5c-4de3-83f5-45b5079c012a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("631c9f50-953a-4496-8457-2b25806b6888"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(705, 569);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_TopContent
            // 
            this.m_panel_TopContent.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_TopContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_TopContent.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopContent.MaximumSize = new System.Drawing.Size(-1, 200);
            this.m_panel_TopContent.MinimumSize = new System.Drawing.Size(-1, 150);
            this.m_panel_TopContent.Name = "m_panel_TopContent";
            this.m_panel_TopContent.Size = new System.Drawing.Size(705, 150);
            this.m_panel_TopContent.TabIndex = 4;
            // 
            // m_panel_TaxTypes
            // 
            this.m_panel_TaxTypes.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_TaxTypes.InnerContainer = this.m_panel_TaxTypesContainer;
            this.m_panel_TaxTypes.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TaxTypes.Name = "m_panel_TaxTypes";
            this.m_panel_TaxTypes.Size = new System.Drawing.Size(200, 150);
            this.m_panel_TaxTypes.TabIndex = 4;
            this.m_panel_TaxTypes.Text = "Taxes";
            // 
            // m_panel_TaxTypesContainer
            // 
            this.m_panel_TaxTypesContainer.Controls.Add(this.m_listBox_TaxTypes);
            this.m_panel_TaxTypesContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_TaxTypesContainer.Name = "m_panel_TaxTypesContainer";
            this.m_panel_TaxTypesContainer.Size = new System.Drawing.Size(198, 126);
            this.m_panel_TaxTypesContainer.TabIndex = 0;
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Parameters.InnerContainer = this.m_panel_ParametersContainer;
            this.m_panel_Parameters.Location = new System.Drawing.Point(204, 0);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Size = new System.Drawing.Size(501, 150);
            this.m_panel_Parameters.TabIndex = 4;
            this.m_panel_Parameters.Text = "Parameters";
            // 
            // m_panel_ParametersContainer
            // 
            this.m_panel_ParametersContainer.Controls.Add(this.m_tabControl_parameters);
            this.m_panel_ParametersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_ParametersContainer.Name = "m_panel_ParametersContainer";
            this.m_panel_ParametersContainer.Size = new System.Drawing.Size(499, 126);
            this.m_panel_ParametersContainer.TabIndex = 0;
            // 
            // m_panel_EffectiveTaxRates
            // 
            this.m_panel_EffectiveTaxRates.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_EffectiveTaxRates.InnerContainer = this.m_panel_EffectiveTaxRatesContainer;
            this.m_panel_EffectiveTaxRates.Location = new System.Drawing.Point(0, 154);
            this.m_panel_EffectiveTaxRates.Name = "m_panel_EffectiveTaxRates";
            this.m_panel_EffectiveTaxRates.Size = new System.Drawing.Size(705, 415);
            this.m_panel_EffectiveTaxRates.TabIndex = 4;
            this.m_panel_EffectiveTaxRates.Text = "Effective TaxRates";
            // 
            // m_panel_EffectiveTaxRatesContainer
            // 
            this.m_panel_EffectiveTaxRatesContainer.Controls.Add(this.m_grid_Taxes);
            this.m_panel_EffectiveTaxRatesContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_EffectiveTaxRatesContainer.Name = "m_panel_EffectiveTaxRatesContainer";
            this.m_panel_EffectiveTaxRatesContainer.Size = new System.Drawing.Size(703, 391);
            this.m_panel_EffectiveTaxRatesContainer.TabIndex = 0;
            // 
            // FormTaxes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormTaxes";
            this.Size = new System.Drawing.Size(711, 575);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Taxes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Taxes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colFederalTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colStateTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colIncomeTaxWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colDividendsWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colLongTermWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colCustomEffectiveTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colSelectedDisplayNameEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colUnrealizedGainsEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEffectiveTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_parameters)).EndInit();
            this.m_tabControl_parameters.ResumeLayout(false);
            this.m_tabPage_parameters.ResumeLayout(false);
            this.m_tabPage_parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_LongTermGainsTaxRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_QualifiedDividendsTaxRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_TaxTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).EndInit();
            this.m_panel_TopContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TaxTypes)).EndInit();
            this.m_panel_TaxTypes.ResumeLayout(false);
            this.m_panel_TaxTypesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            this.m_panel_ParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_EffectiveTaxRates)).EndInit();
            this.m_panel_EffectiveTaxRates.ResumeLayout(false);
            this.m_panel_EffectiveTaxRatesContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
