/*
 * Hosts the expected-return settings screen: a list of return types, a tab control of per-type
 * parameters and a grid of expected returns. Every control is registered with a
 * WFReturnViewController under a TGUIElementID, and each event handler forwards the user's change
 * to that controller along with the matching ID. Most handlers first check the sender's Tag and
 * forward nothing while it is non-null. The grid's right-click menu is rebuilt on every opening
 * from the current return types, and its items carry in their Tag the return types each command
 * acts on. The host calls OnFormStart to refill the form and OnFormExit to let the controller
 * finish.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraBars;

using WPA30FormStatus;
using EvdeNor;
using EvdeNor.Datasets;
using BelteTroTypes;

namespace ElbeDex
{
    public partial class FormReturn : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        /// <summary>
        /// Main window that owns this control; it supplies the session and the side panels cleared
        /// in the constructor.
        /// </summary>
        FormMain m_MainForm;

        bool m_ParametersHidden;
        /// <summary>
        /// Receives every change made on this form and holds all the controls registered in
        /// RegisterExternalObserverCallbacks.
        /// </summary>
        WFReturnViewController m_ViewController;
        /// <summary>
        /// Built over the same controller; adds the copy and paste commands to the grid's popup
        /// menu.
        /// </summary>
        GUIClientHelper m_GUIClientHelper;

        /// <summary>
        /// Factory used in place of the constructor; it adds nothing to what the constructor does.
        /// </summary>
        public static FormReturn Create(FormMain mainForm)
        {
            return new FormReturn(mainForm);
        }
    
        public FormReturn( FormMain mainForm)
        {
            // Must run first: all later steps pass designer-created controls to other objects, and
            // those fields are null until it has run.
            InitializeComponent();

            m_MainForm = mainForm;
            // The controller is bound to the main form's session, and the other objects below all
            // work through it.
            m_ViewController = new WFReturnViewController(mainForm.Session);
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);
            
            // Clears the main form's left navigation and side-note panels, since this screen puts
            // nothing in them.
            m_MainForm.InitializeLeftNavigationPanel(null);
            m_MainForm.InitializeSideNotePanel(null);

            WFFormattingHelper.FormatPanelManager(m_panelManager);

            // Fills the rolling-frequency combo; its SelectedValueChanged handler later casts
            // SelectedItem to TRollingFrequency, so the items must be values of that enum.
            m_ViewController.InitializeRollingFrequencyComboBox(m_comboBox_RollingFrequency);

            // Registration comes before the blend lookups are initialized, so the controller
            // already knows both lookups under their IDs when it fills them.
            RegisterExternalObserverCallbacks();
            m_ViewController.InitializeBlendLookUp(m_gridLookUp_BlendOne);
            m_ViewController.InitializeBlendLookUp(m_gridLookUp_BlendTwo);

        }

        #region ISubForm Members

        /// <summary>
        /// Lets the controller act before the form is left; nothing else is released here.
        /// </summary>
        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        public void OnFormStart()
        {
            // Tab headers should be hidden on the parameters tab control when this form is started 
            m_tabControl_Parameters.ShowTabHeader = DefaultBoolean.False;

            // Refill is left to the controller, which reaches every control through the IDs
            // registered at construction.
            m_ViewController.RepopulateForm();
        }
        #endregion

        #region Observer Registration Methods
        /// <summary>
        /// Ties each control to one or more IDs; one control may sit under several IDs, as the
        /// expected-return grid does here. The handlers below report changes with the same IDs: for
        /// example, the risk-aversion spin is registered as PooledRegressionMaximumGridSpin, and
        /// its handler passes that ID. Changing an ID on only one side breaks that pairing.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // Plain RegisterComponent entries, as opposed to the RegisterScenarioComponent entries
            // below.
            m_ViewController.RegisterComponent(TGUIElementID.AssetReturnGridView, m_grid_ExpectedReturn);
            m_ViewController.RegisterComponent(TGUIElementID.AssetReturnsListControl, m_comboBox_AnchorInstrument);
            m_ViewController.RegisterComponent(TGUIElementID.AssetBetaGridView, m_grid_ExpectedReturn);
            m_ViewController.RegisterComponent(TGUIElementID.ReturnEstimateGridView, m_grid_ExpectedReturn);
            
            // Scenario:
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ActiveReturnTypeGridView, m_grid_ExpectedReturn);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ReturnTypeListBox, m_listBox_ReturnTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ActiveReturnTypeTabControl, m_tabControl_Parameters);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.UseHistoricalMLERadioGroup, m_radioGroup_Historical);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.RollingFrequencyComboBox, m_comboBox_RollingFrequency);
            // The rolling-frequency combo is registered under a second ID, and that ID is the one
            // its handler passes to SetRollingFrequency.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.UseHistoricalMLEComboBox, m_comboBox_RollingFrequency);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BlendReturnTypeOneCombo, m_gridLookUp_BlendOne);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BlendReturnTypeTwoCombo, m_gridLookUp_BlendTwo);
            m_ViewController.RegisterComponent(TGUIElementID.BlendWeightConfidenceGridControl, m_grid_ExpectedReturn);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BlendReturnTypeOneCheckBox, m_gridLookUp_BlendOne);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.BlendReturnTypeTwoCheckBox, m_gridLookUp_BlendTwo);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ImpliedAnchorInstrumentCombo, m_comboBox_AnchorInstrument);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.PooledRegressionMaximumGridSpin, m_spinEdit_RiskAversion);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.PooledRegressionMinimumGridSpin, m_spinEdit_ExpectedReturn);
            // The equilibrium spins reuse these pooled-regression IDs; the two equilibrium
            // handlers pass the same two IDs.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.PooledRegressionInertiaGridSpin, m_spinEdit_RiskFreeRate);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.PooledRegressionInertiaListSpin, m_spinEdit_MarketReturn);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.UseAfterTaxReturnTypesCheckBoxGridView, m_grid_ExpectedReturn);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.UseAfterTaxReturnTypesCheckBoxListControl, m_listBox_ReturnTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ReturnViewsCustomLabelsListBox, m_listBox_ReturnTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ReturnViewsCustomLabelsGrid, m_grid_ExpectedReturn);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ReturnViewsVisibilityListBox, m_listBox_ReturnTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ReturnViewsVisibilityGrid, m_grid_ExpectedReturn);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ReturnViewsCommonMinDateRadioGroup, m_radioGroup_Historical);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ReturnViewsCommonMaxDateRadioGroup, m_radioGroup_Historical);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// A list selection becomes the active return type. Nothing happens while the list's Tag is
        /// non-null, when nothing is selected, or when the row's ReturnType text does not parse as
        /// a TAssetReturnEstimates.
        /// </summary>
        private void m_listBox_ReturnTypes_OnSelectedValueChanged(object sender, EventArgs e)
        {
            // This logging pattern repeats in the handlers below: the logger is looked up on each
            // call and the message is built only when debug output is on. The doubled braces in
            // the format string print literal braces around each argument.
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_listBox_ReturnTypes_OnSelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);  

            ListBoxControl returnListBox = sender as ListBoxControl;

            // Both conditions are needed: a non-null Tag stops forwarding, and a null SelectedItem
            // would fail the cast below.
            if (returnListBox.Tag == null && returnListBox.SelectedItem != null)
            {
                // The list is bound to rows of ReturnDataSet, so each item is a DataRowView
                // wrapping a ReturnTypesRow.
                ReturnDataSet.ReturnTypesRow returnTypesRow = (ReturnDataSet.ReturnTypesRow)
                    ((System.Data.DataRowView)returnListBox.SelectedItem).Row;
                TAssetReturnEstimates returnType;
                // Enum.TryParse is case-sensitive and also accepts numeric strings; on failure the
                // selection is ignored.
                if (Enum.TryParse<TAssetReturnEstimates>(returnTypesRow.ReturnType, out returnType))
                    m_ViewController.SetActiveReturnType(returnType, TGUIElementID.ReturnTypeListBox);
            }
        }

        /// <summary>
        /// Sends the chosen anchor instrument to the controller as a bare index into the combo's
        /// items.
        /// </summary>
        private void m_comboBox_AnchorInstrument_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_comboBox_AnchorInstrument_OnSelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);  

            ComboBoxEdit comboBox = sender as ComboBoxEdit;

            if (comboBox.Tag == null)
            {
                // The combo starts on the text "Select Instrument" with typing disabled; while the
                // edit value isn't among the items, SelectedIndex is -1 and that value is passed
                // on unchanged.
                m_ViewController.SetImpliedAnchorInstrument(
                    comboBox.SelectedIndex,
                    TGUIElementID.ImpliedAnchorInstrumentCombo);
            }
        }

        /// <summary>
        /// Sends the risk-aversion value for implied returns; the spin steps by 0.1 (scale 2 in the
        /// decimal's flags would be 0.01) and is capped at 10000.
        /// </summary>
        private void m_spinEdit_RiskAversion_OnValueChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_spinEdit_RiskAversion_OnValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);  

            SpinEdit spinEdit = sender as SpinEdit;

            if (spinEdit.Tag == null)
            {
                // The decimal spin value is converted to double for the controller; with four
                // displayed decimals, 2.5 shows as 2.5000.
                m_ViewController.SetImpliedRiskAversion(
                    (double)spinEdit.Value,
                    TGUIElementID.PooledRegressionMaximumGridSpin);
            }
        }

        /// <summary>
        /// Sends the anchor's expected return; this spin steps by 0.0001 and is capped at 10000.
        /// </summary>
        private void m_spinEdit_ExpectedReturn_OnValueChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_spinEdit_ExpectedReturn_OnValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);  

            SpinEdit spinEdit = sender as SpinEdit;

            if (spinEdit.Tag == null)
            {
                m_ViewController.SetImpliedExpectedReturn(
                    (double)spinEdit.Value,
                    TGUIElementID.PooledRegressionMinimumGridSpin);
            }
        }

        /// <summary>
        /// Sends the equilibrium risk-free rate. The spin shows values as percentages, so a stored
        /// 0.03 displays as 3.00%, and each step adds 0.01, which is one percentage point.
        /// </summary>
        private void m_spinEdit_RiskFreeRate_ValueChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_spinEdit_RiskFreeRate_ValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);  

            SpinEdit spinEdit = sender as SpinEdit;

            if (spinEdit.Tag == null)
            {
                m_ViewController.SetEquilibriumRiskFreeRate(
                    (double)spinEdit.Value,
                    TGUIElementID.PooledRegressionInertiaGridSpin);
            }
        }

        /// <summary>
        /// Sends the equilibrium market return; it uses the same percentage display and 0.01 step
        /// as the risk-free rate.
        /// </summary>
        private void m_spinEdit_MarketReturn_ValueChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_spinEdit_MarketReturn_ValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);  

            SpinEdit spinEdit = sender as SpinEdit;

            if (spinEdit.Tag == null)
            {
                m_ViewController.SetEquilibriumMarketReturn(
                    (double)spinEdit.Value,
                    TGUIElementID.PooledRegressionInertiaListSpin);
            }
        }

        /// <summary>
        /// Every key press in the grid goes to the controller with the grid's main view; there is
        /// no Tag check here.
        /// </summary>
        private void m_grid_ExpectedReturn_OnProcessGridKey(object sender, KeyEventArgs e)
        {
            m_ViewController.ProcessGridKey((sender as DevExpress.XtraGrid.GridControl).MainView as GridView, e);
        }

        /// <summary>
        /// The radio group's items are, in order, longest common period, maximum likelihood
        /// estimators and low frequency, so SelectedIndex 0, 1 or 2 is what reaches
        /// SetUseHistoricalMLE.
        /// </summary>
        private void m_radioGroup_Historical_SelectedIndexChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_radioGroup_Historical_SelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);
   
            if ((sender as RadioGroup).Tag == null)
                m_ViewController.SetUseHistoricalMLE(
                    (sender as RadioGroup).SelectedIndex,
                    TGUIElementID.UseHistoricalMLERadioGroup);
        }



        #endregion

        #region Expected Returns Grid
        /// <summary>
        /// The user has selected a return type by clicking on a column header; make it the active return type.
        /// </summary>
        /// <param name="sender">GridView of form GridView</param>
        /// <param name="e">Unused; the clicked column is found from the mouse position</param>
        private void m_gridView_ExpectedReturn_Click(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_gridView_ExpectedReturn_Click(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);

            // The Click event gives no position, so the current mouse position is turned into grid
            // client coordinates and hit-tested.
            Point point = m_gridView_ExpectedReturn.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = m_gridView_ExpectedReturn.CalcHitInfo(point);
            // Only headers of return-type columns count: the display-name, beta and confidence
            // columns never change the active type.
            if (hitInfo.InColumn
                && (hitInfo.Column.FieldName != m_ViewController.ReturnDataSource.AssetReturn.DisplayNameColumn.ColumnName)
                && (hitInfo.Column.FieldName != m_ViewController.ReturnDataSource.AssetReturn.BetaColumn.ColumnName)
                && (hitInfo.Column.FieldName != m_ViewController.ReturnDataSource.AssetReturn.ConfidenceColumn.ColumnName))
            {
                TAssetReturnEstimates returnType = TAssetReturnEstimates.BadParameter;
                // The ReturnTypeListBox ID is passed even though the click came from the grid.
                if (Utility.EnumStringToReturnType(hitInfo.Column.FieldName, out returnType))
                    m_ViewController.SetActiveReturnType(returnType, TGUIElementID.ReturnTypeListBox);
            }
        }

        /// <summary>
        /// Replaces the grid's built-in menu with one built fresh on every opening.
        /// </summary>
        private void m_gridView_ExpectedReturn_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.m_gridView_ExpectedReturn_PopupMenuShowing(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);

            // Turns off the grid's own menu; when the click is not on a column, nothing is shown
            // at all.
            e.Allow = false;
            if (e.HitInfo.Column != null)
            {
                GridView gridView = sender as GridView;

                PopupMenu viewsMenu = new PopupMenu(m_barManager);
                // Focuses the clicked column so the copy and paste commands added below work on
                // it; a header click has no row, so row 0 is focused.
                gridView.FocusedColumn = e.HitInfo.Column;
                if (e.HitInfo.InColumnPanel)
                    gridView.FocusedRowHandle = 0;

                TAssetReturnEstimates returnType;
                // For columns whose field name is not a return type, no items are added and the
                // menu is shown empty.
                if (Enum.TryParse<TAssetReturnEstimates>(e.HitInfo.Column.FieldName, out returnType))
                {
                    int commandsAdded = 0;
                    int viewColumnsShown = 0;
                    string returnTypeName = Utility.ReturnTypeToString(returnType);

                    // These two submenus are designer items reused on each opening, so their links
                    // are cleared before being refilled.
                    m_barSubItem_ShowViewsColumn.Caption = "Show Views";
                    m_barSubItem_ShowViewsColumn.ItemLinks.Clear();

                    m_barSubItem_CopyColumnToViews.Caption = String.Format("Copy {0} Returns To", returnTypeName);
                    m_barSubItem_CopyColumnToViews.ItemLinks.Clear();

                    // One pass over the view types fills both submenus: each type other than the
                    // clicked column becomes a "copy to" target, and every type gets a show/hide
                    // check.
                    foreach (TAssetReturnEstimates name in BelteTro.Utility.ReturnViewsTypes)
                    {
                        // "copy to"
                        if (returnType != name)
                        {
                            BarButtonItem barButtonItem = new BarButtonItem(m_barManager, Utility.ReturnTypeToString(name));
                            // The clicked handler reads index 0 as the source column and index 1
                            // as the target.
                            barButtonItem.Tag = new TAssetReturnEstimates[] { returnType, name }; // from column, to column
                            barButtonItem.ItemClick += OnCopyToViewsButtonClick;
                            m_barSubItem_CopyColumnToViews.ItemLinks.Add(barButtonItem);
                        }

                        //"show views"
                        bool visible = false;
                        // A type counts as shown only if its ReturnTypes row exists and is marked
                        // Visible; a missing row leaves the check unticked.
                        ReturnDataSet.ReturnTypesRow row = m_ViewController.ReturnDataSource.ReturnTypes.FindByReturnType(name.ToString());
                        if (row != null && row.Visible)
                        {
                            visible = true;
                            viewColumnsShown++;
                        }

                        BarCheckItem barCheckItem = new BarCheckItem(m_barManager, visible);// false represents unchecked state
                        barCheckItem.Caption = Utility.ReturnTypeToString(name);
                        barCheckItem.Tag = name; // given the name of the checkbox, you can find the corresponding viewcolumn
                        barCheckItem.ItemClick += OnShowViewsColumnCheckClick;
                        m_barSubItem_ShowViewsColumn.ItemLinks.Add(barCheckItem);
                    }

                    // just have the showall/hideall radio buttons for whatever return column was right clicked
                    BarButtonItem barButtonItemShowAll = new BarButtonItem(m_barManager, "Show All");
                    barButtonItemShowAll.ItemClick += OnShowAllViewsItemClick;

                    BarButtonItem barButtonItemHideAll = new BarButtonItem(m_barManager, "Hide All");
                    barButtonItemHideAll.ItemClick += OnHideAllViewsItemClick;

                    m_barSubItem_ShowViewsColumn.ItemLinks.Add(barButtonItemShowAll);
                    m_barSubItem_ShowViewsColumn.ItemLinks.Add(barButtonItemHideAll);
                    // After both buttons are added, Count - 2 is the "Show All" link, so the
                    // separator goes above it and not above "Hide All".
                    m_barSubItem_ShowViewsColumn.ItemLinks[m_barSubItem_ShowViewsColumn.ItemLinks.Count - 2].BeginGroup = true;

                    // Only allow the user to view columns that have views set on them.
                    if (viewColumnsShown < m_barSubItem_ShowViewsColumn.ItemLinks.Count)
                    {
                        viewsMenu.AddItem(m_barSubItem_ShowViewsColumn);
                        commandsAdded++;
                    }

                    viewsMenu.AddItem(m_barSubItem_CopyColumnToViews);
                    commandsAdded++;

                    // This branch adds the hide and rename commands. The second IsReturnTypeViews
                    // call, with false, decides whether paste is offered as well.
                    if (BelteTro.Utility.IsReturnTypeViews(returnType, true))
                    {
                        // The handler is detached while the box is filled with the current name,
                        // so filling it does not send a rename to the controller.
                        m_barEditItem_RenameViews.EditValueChanged -= OnRenameViewsBarEditItemEditValueChanged;
                        m_barEditItem_RenameViews.EditValue = returnTypeName;
                        // the tag is used to get back the tasset return estimate without spaces.
                        m_barEditItem_RenameViews.Tag = BelteTro.Utility.GetPreTaxReturnType(returnType);
                        m_barEditItem_RenameViews.EditValueChanged += OnRenameViewsBarEditItemEditValueChanged;

                        // The rename box is sized to its text plus 5 pixels; a name measuring 60.3
                        // pixels gives a width of 65.
                        SizeF size = CreateGraphics().MeasureString(returnTypeName, m_barEditItem_RenameViews.Appearance.Font);
                        m_barEditItem_RenameViews.Width = (int)size.Width + 5;

                        m_barButtonItem_HideViewsColumn.Caption = String.Format("Hide {0} Column", returnTypeName);
                        // The hide button and the rename box both store the pre-tax return type in
                        // their Tag, and their click and edit handlers read it back from there.
                        m_barButtonItem_HideViewsColumn.Tag = BelteTro.Utility.GetPreTaxReturnType(returnType);

                        viewsMenu.AddItem(m_barButtonItem_HideViewsColumn);
                        commandsAdded++;

                        viewsMenu.AddItem(m_barEditItem_RenameViews);
                        commandsAdded++;

                        if (BelteTro.Utility.IsReturnTypeViews(returnType, false))
                        {
                            // commandsAdded tells the helper how many items are already in the
                            // menu; here it is 3 or 4, depending on whether the show submenu was
                            // added.
                            m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, viewsMenu, commandsAdded, gridView, "Paste" + returnTypeName);
                        }
                    }
                    else if (e.HitInfo.Column.FieldName == m_ViewController.ReturnDataSource.AssetReturn.ConfidenceColumn.ColumnName)
                    {
                        // The confidence column gets copy and paste; every other return-type
                        // column gets copy only.
                        m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, viewsMenu, commandsAdded, gridView, "Paste Confidence");
                    }
                    else
                    {
                        m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, viewsMenu, commandsAdded, gridView);
                    }
                }
                // e.Point is relative to the grid, so it is converted to screen coordinates for
                // the popup.
                viewsMenu.ShowPopup(gridView.GridControl.PointToScreen(e.Point));
            }
        }

        
        private void OnHideAllViewsItemClick(object sender, ItemClickEventArgs e)
        {
            m_ViewController.HideAllReturnViews();
        }

        private void OnShowAllViewsItemClick(object sender, ItemClickEventArgs e)
        {
            m_ViewController.ShowAllReturnViews();
        }

        private void OnShowViewsColumnCheckClick(object sender, ItemClickEventArgs e)
        {
            // The item is taken from the manager's pressed link; its Tag holds the return type it
            // was built for.
            BarCheckItem barItem = (sender as BarManager).PressedLink.Item as BarCheckItem;

            TAssetReturnEstimates returnType = (TAssetReturnEstimates)barItem.Tag;

            // The item's Checked state is passed as the column's new visibility.
            m_ViewController.SetReturnViewsVisibility(returnType, barItem.Checked);
        }

        private void OnCopyToViewsButtonClick(object sender, ItemClickEventArgs e)
        {
            // The Tag holds the pair set when the menu was built: the right-clicked column and the
            // target view.
            BarButtonItem barItem = (sender as BarManager).PressedLink.Item as BarButtonItem;

            TAssetReturnEstimates returnTypeFrom = ((TAssetReturnEstimates[])barItem.Tag)[0];
            TAssetReturnEstimates returnTypeTo = ((TAssetReturnEstimates[])barItem.Tag)[1];

            m_ViewController.CopyReturnColumnToViews(returnTypeFrom, returnTypeTo);
        }

        private void OnHideViewsColumnBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.OnHideViewsColumnBarButtonItemClick(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);

            // Reads the return type that the popup stored in the button's Tag; this button only
            // appears in the menu after that Tag has been set.
            m_ViewController.SetReturnViewsVisibility((TAssetReturnEstimates)m_barButtonItem_HideViewsColumn.Tag, false);            
        }

        private void OnRenameViewsBarEditItemEditValueChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.OnRenameViewsBarEditItemEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);

            // The new label is trimmed before it is stored; the return type comes from the Tag set
            // when the menu opened.
            m_ViewController.SetReturnViewsCustomLabels(
                (TAssetReturnEstimates)m_barEditItem_RenameViews.Tag,
                m_barEditItem_RenameViews.EditValue.ToString().Trim());
        }

        #endregion

        #region Blend Controls

        /// <summary>
        /// Forwards the first blend type as the text of the lookup's edit value, unless the
        /// editor's Tag is set.
        /// </summary>
        private void OnBlendOneGridLookUpEditValueChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.OnBlendOneGridLookUpEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);

            GridLookUpEdit editor = sender as GridLookUpEdit;
            if (editor.Tag == null)
                m_ViewController.SetBlendTypeOne(editor.EditValue.ToString(), TGUIElementID.BlendReturnTypeOneCombo);
        }

        /// <summary>
        /// Same as the first blend handler, but for the second lookup and its own ID.
        /// </summary>
        private void OnBlendTwoGridLookUpEditValueChanged(object sender, EventArgs e)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            if (logger.IsDebugEnabled)
                logger.DebugFormat("Entering: FormReturn.OnBlendTwoGridLookUpEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this,
                    sender,
                    e);

            GridLookUpEdit editor = sender as GridLookUpEdit;
            if (editor.Tag == null)
                m_ViewController.SetBlendTypeTwo(editor.EditValue.ToString(), TGUIElementID.BlendReturnTypeTwoCombo);

        }

        private void m_button_ShowBlackLittermanViews_Click(object sender, EventArgs e)
        {
            // The Black-Litterman views window is obtained from FormBlackLittermanViews by session
            // and shown without a modal wait.
            FormBlackLittermanViews showBlackLittermanForm = FormBlackLittermanViews.GetInstance(m_ViewController.Session);
            showBlackLittermanForm.Show();
        }

        #endregion

        #region RollingFrequency
        private void m_comboBox_RollingFrequency_SelectedValueChanged(object sender, EventArgs e)
        // Update the view controller
        {
            // SelectedItem is cast straight to TRollingFrequency, which relies on the combo having
            // been filled with values of that enum in the constructor.
            ComboBoxEdit comboBox = sender as ComboBoxEdit;
            if (comboBox.Tag == null)
            {
                m_ViewController.SetRollingFrequency(
                    (TRollingFrequency)comboBox.SelectedItem,
                    TGUIElementID.UseHistoricalMLEComboBox);
            }
        }
        #endregion

    }
}
