/*
 * Hosts a three-step constraint editor as a user control: the user picks an action from a list,
 * fills in parameters or manages asset groups, then adds the constraint. Results appear in two
 * tabs below, one for defined constraints and one for min-max bounds. Almost all the work is done
 * by a WFConstraintsViewController built for the main form's session. The constructor registers
 * the controls with that controller under TGUIElementID keys, and the event handlers pass
 * selections, cell edits, key presses and menu clicks on to it. OnFormStart and OnFormExit, from
 * ISubForm, mark when the form becomes active and when it is left.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EvdeNor;
using System.Data.Common;
using BelteTroTypes;
using EvdeNor.Datasets;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Repository;
using WPA30Session;

#endregion Using Directives

namespace ElbeDex
{
    #region Class Definition

    /// <summary>
    /// This class displays the constraints form.
    /// </summary>
    public class FormConstraints : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        #region Fields

        /// <summary>
        /// The View Controller 
        /// </summary>
        private WFConstraintsViewController m_ViewController;
        /// <summary>
        /// Built around the same view controller as m_ViewController; the only use here is to add
        /// copy and paste items to the min-max grid's popup menu.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;

        #endregion Fields

        #region ISubForm Members

        /// <summary>
        /// Factory that just forwards to the constructor, for code that creates sub-forms through a
        /// static method.
        /// </summary>
        public static FormConstraints Create(FormMain mainForm)
        {
            return new FormConstraints(mainForm);
        }

        /// <summary>
        /// Initialize the form
        /// </summary>
        /// The FormMain class of the parent form.
        public FormConstraints( FormMain mainForm )
        {
            // This must run first: it creates every control that RegisterExternalObservers and
            // InitializeActionsListBox touch, and until then those fields are null.
            InitializeComponent(); 
            //
            // Create the view controller for this session
            //
            m_ViewController = new WFConstraintsViewController(mainForm.Session);
            // The helper needs the controller, so it can only be built after the controller
            // exists.
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);
            //
            // Register the side note
            //
            mainForm.InitializeLeftNavigationPanel(null);
            mainForm.InitializeSideNotePanel(null);
            //
            // Register the components with the model
            // 
            RegisterExternalObservers();
            //
            //Initialize the constraints form
            //
            InitializeActionsListBox();
        }

        /// <summary>
        /// Tells the view controller that the form is exiting. Form events are sent to tell the view controller what to do before closing the form.
        /// The view controller clears all registered components.
        /// </summary>
        public void OnFormExit()
        {
            //
            // Wrap up with the view controller
            //
            m_ViewController.OnFormExit();
            //
            // Reset the Constraints Form
            //
            m_ViewController.SetConstraintActionType(TConstraintActionType.None, TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LIST);
        }

        /// <summary>
        /// Tell the view controller that the form is started and populates the form with programmed data.
        /// </summary>
        public void OnFormStart()
        {
            // The form holds no data of its own; the controller fills the registered controls each
            // time the form starts.
            m_ViewController.RepopulateForm();
        }

        #endregion ISubForm Members

        #region Constraints Form Setup

        // ------------------------------------------------------------
        /// <summary>
        /// Add the actions to the Constraints form actions' listbox.
        /// </summary>
        private void InitializeActionsListBox()
        {
            // The order here sets the order of the list box. The labels come from
            // Utility.ConstraintActionTypeToString, and the SelectedValueChanged handler turns
            // them back into TConstraintActionType with Utility.StringToConstraintActionType, so
            // the two conversions have to match.
            m_listBox_Actions.Items.AddRange(new object[] {
            Utility.ConstraintActionTypeToString(TConstraintActionType.CreatePortfolioConstraint),
            Utility.ConstraintActionTypeToString(TConstraintActionType.CreateAssetConstraint),
            Utility.ConstraintActionTypeToString(TConstraintActionType.CreateGroupConstraint),
            Utility.ConstraintActionTypeToString(TConstraintActionType.CreateRelativeGroupConstraint),
            Utility.ConstraintActionTypeToString(TConstraintActionType.ManageGroups)});
        }

        // ------------------------------------------------------------
        /// <summary>
        /// Register all components with the model
        /// </summary>
        private void RegisterExternalObservers()
        {
            // when view cntrl updates an object
            m_ViewController.RegisterComponent(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_MINMAX_GRID, m_grid_MinMax);
            // The same m_grid_MinMax is registered under three IDs (min-max, asset weights,
            // transaction cost), so any of these keys reaches the one grid that shows the Min, Max
            // and Transaction Cost columns.
            m_ViewController.RegisterComponent(TGUIElementID.GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID, m_grid_MinMax);
            m_ViewController.RegisterComponent(TGUIElementID.GUI_ELEMENT_TRANSACTION_COST_GRID, m_grid_MinMax);
            m_ViewController.RegisterComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINTS_MAIN_GRID, m_grid_Constraints);
            // when this form is in charge
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LIST, m_listBox_Actions);
            // The tab control holds the Blank, Parameters and Manage Groups pages, and
            // InitializeComponent hides its tab headers, so the page shown can only be changed by
            // code, not by the user.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_TAB, m_tabControl_SetParameters);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_PARAMETER_GRID, m_grid_Parameters);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_ADD_BUTTON, m_button_AddConstraint);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LABEL, m_label_ConstraintDescription);
            // to handle class constraint parameters
            m_ViewController.RegisterComponent(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_REPOSITORY_COMBO, m_comboBox_SelectedAssets_RepositoryItem);
            // These combo repository items are both registered with the controller and passed to
            // it in m_gridView_Parameters_CustomRowCellEdit, which ties the items the controller
            // puts in them to the editors the parameter cells use.
            m_ViewController.RegisterComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_REPOSITORY_COMBO, m_comboBox_Groups_RepositoryItem);
            m_ViewController.RegisterComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_RELATIVE_GROUPS_REPOSITORY_COMBO, m_comboBox_RelativeGroups_RepositoryItem);
            m_ViewController.RegisterComponent(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_GRID, m_grid_Groups);
            // m_grid_Assets is registered twice, under the selected-group ID and the advanced-mode
            // ID; m_barCheckItem_Advanced_CheckedChanged passes the second ID back when advanced
            // mode is toggled.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_GROUP_ID, m_grid_Assets);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_ASSETS_GRID_ADVANCED_MODE, m_grid_Assets);
            //
            // Placeholders
            //
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_CURRENT_PORTFOLIO_ID, null);
            // These IDs are registered with no control attached.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_BENCHMARK_ONE_PORTFOLIO_ID, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GUI_ELEMENT_BENCHMARK_TWO_PORTFOLIO_ID, null);
        } 
        #endregion Constraints Form Setup

        #region Event Handlers

        /// <summary>
        /// Wired to the list box's SelectedValueChanged, so it runs on every change of selection,
        /// including when the selection is cleared.
        /// </summary>
        private void m_listBox_Actions_SelectedValueChanged(object sender, EventArgs e)
        {
            // The event is only wired on m_listBox_Actions, so the sender is that list box.
            ListBoxControl listbox = (sender as ListBoxControl);
            // SelectedIndex -1 means nothing is selected, so the action is reset to None rather
            // than parsing a null value.
            if (listbox.SelectedIndex == -1)
            {
                m_ViewController.SetConstraintActionType(TConstraintActionType.None, TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LIST);
                return;
            }
            //
            // Find the type of Policies to work with
            //
            TConstraintActionType cat = TConstraintActionType.None;
            // If the text does not map to a known action, the parse sets cat to the enum's zero
            // value, which is no action type (None is 1375), and the view controller receives that.
            Utility.StringToConstraintActionType((string)listbox.SelectedValue, out cat);
            //
            // We are ready to go...
            //
            m_ViewController.SetConstraintActionType(cat, TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LIST);
        }

        /// <summary>
        /// The reset to None runs after CreateConstraint, so the action picked in step 1 is still
        /// set while the constraint is created. Selecting m_panel_DefinedConstraints then brings
        /// the Constraints tab to the front so the new entry is in view.
        /// </summary>
        private void m_button_AddConstraint_Click(object sender, EventArgs e)
        {
            //
            //create the rule
            //
            m_ViewController.CreateConstraint();
            //
            // Remove all controls from the new rule panel
            // 
            m_ViewController.SetConstraintActionType(TConstraintActionType.None, TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LIST);
            //
            // open the output panel
            //
            this.m_panel_DefinedConstraintsAndMinMax.SelectedPanel = this.m_panel_DefinedConstraints;
        }

        /// <summary>
        /// ProcessGridKey comes from the GridControl, so the handler looks up its main view and
        /// passes that to the controller with the key event.
        /// </summary>
        private void OnMinMaxGridProcessGridKey(object sender, KeyEventArgs e)
        {
            GridView view = (sender as GridControl).MainView as GridView;
            m_ViewController.ProcessGridKey( view, e );
        }

        /// <summary>
        /// The controller gets the item's position in the combo, not its text. SelectedIndex is -1
        /// when the text matches no item, so the position-to-asset mapping depends on the order of
        /// the combo's items.
        /// </summary>
        private void m_comboBox_SelectedAssets_RepositoryItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ViewController.SetAssetIdToRestrict((sender as ComboBoxEdit).SelectedIndex);
        }

        /// <summary>
        /// Same as the asset combo: the group is passed by its index in the combo's item list.
        /// </summary>
        private void m_comboBox_Groups_RepositoryItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ViewController.SetGroupIdToRestrict((sender as ComboBoxEdit).SelectedIndex);
        }

        /// <summary>
        /// Same pattern for the relative-group combo, whose repository item belongs to
        /// m_grid_Groups.
        /// </summary>
        private void m_comboBox_RelativeGroups_RepositoryItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ViewController.SetRelativeGroupIdToRestrict((sender as ComboBoxEdit).SelectedIndex);
        }

        /// <summary>
        /// Raised for each parameter cell as it is drawn or edited. The controller gets the three
        /// combo editors so it can put one of them on a cell in place of the default text editor.
        /// </summary>
        private void m_gridView_Parameters_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            m_ViewController.DoOnGridViewCustomRowCellEditForConstraintParameters(sender as GridView, e, m_comboBox_SelectedAssets_RepositoryItem, m_comboBox_Groups_RepositoryItem, m_comboBox_RelativeGroups_RepositoryItem);
        }

        //A new constraint description to display
        private void m_gridView_Parameters_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Each parameter edit recomputes the step-3 label and the Add button state from the
            // current action type. Both are done before the change is passed to
            // OnParametersGridColumnValueChanged.
            m_label_ConstraintDescription.Text = this.m_ViewController.FormatConstraintDescriptionString(this.m_ViewController.ConstraintActionType);
            m_button_AddConstraint.Enabled = this.m_ViewController.IsAddConstraintButtonEnabled(this.m_ViewController.ConstraintActionType);
            m_ViewController.OnParametersGridColumnValueChanged(sender as GridView);
        }

        /// <summary>
        /// Same forwarding as the min-max grid: the key event goes to the controller together with
        /// the groups grid's main view.
        /// </summary>
        private void m_grid_Groups_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridView view = (sender as GridControl).MainView as GridView;
            m_ViewController.ProcessGridKey(view, e);
        }

        // -------------------------------------------------
        // populate the GroupID column
        private void m_gridView_Groups_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // The GroupID column is found by the name of the dataset's Groups.GroupIDColumn, so
            // renaming that column keeps this lookup working.
            GridView view = sender as GridView;
            // The new row's GroupID is one more than the largest GroupID already in the grid, so
            // each group defined through the new-item row gets its own ID.
            GridColumn groupIdColumn = view.Columns[this.m_ViewController.ConstraintsDataSet.Groups.GroupIDColumn.ToString()];
            // The starting value of 0 is the ID given when no row has a usable GroupID, for
            // example when the grid is empty.
            int newGroupId = 0;
            // Example: existing IDs 0, 3 and 1 give max(0, 1) = 1, then max(1, 4) = 4, then max(4,
            // 2) = 4, so the new row gets 4.
            for (int i = 0; i < view.DataRowCount; i++)
            {
                object value = view.GetRowCellValue(i, groupIdColumn);
                // Rows whose GroupID is null or DBNull are skipped, so they do not affect the
                // maximum.
                if (value != null && value != DBNull.Value)
                {
                    newGroupId = Math.Max(newGroupId, Convert.ToInt32(value) + 1);
                }
            }
            // e.RowHandle is the row being initialized, so the ID goes into the new row.
            view.SetRowCellValue(e.RowHandle, groupIdColumn, newGroupId);
        }

        // ------------------------
        private void m_grid_Groups_MouseClick( object sender, MouseEventArgs e )
        {
            // Only a right click opens the menu. The hit test uses the current cursor position
            // (MousePosition) converted to grid coordinates.
            if (e.Button.Equals(MouseButtons.Right))
            {
                GridControl gridControl = sender as GridControl;
                GridView view = gridControl.MainView as GridView;
                GridHitInfo info = view.CalcHitInfo(gridControl.PointToClient(MousePosition));
                // Negative row handles, such as the "Define a group" new-item row, are excluded,
                // so Delete Group is offered only on real group rows.
                if (info.InRow && info.RowHandle >= 0)
                {
                    // The clicked row is focused because OnDeleteGroupBarButtonItemClick reads the
                    // focused row, not the click position.
                    view.FocusedRowHandle = info.RowHandle;
                    PopupMenu menu = new PopupMenu(m_barManager);
                    menu.AddItem(this.m_barButtonItem_DeleteGroup);
                    menu.ShowPopup(gridControl.PointToScreen(e.Location));
                }
            }
        }
        
        // ------------------------
        private void OnDeleteGroupBarButtonItemClick(object sender, ItemClickEventArgs e)
        { 
            //
            // Get the definition
            //
            GridView view = this.m_grid_Groups.MainView as GridView;
            // Depends on the focus set by the right-click handler; the cast assumes the focused
            // row is a typed GroupsRow from the ConstraintsDataSet.
            ConstraintsDataSet.GroupsRow row = (ConstraintsDataSet.GroupsRow)(view.GetFocusedDataRow());
            m_ViewController.DeleteGroupDefinition(row.GroupID);
            // After the delete, focus moves to the new-item row, so nothing stays focused on the
            // removed group.
            view.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
        }

        // ------------------------
        private void m_gridView_Assets_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Any cell change in the assets grid, the Selected check or the Weight, sends the
            // whole data row to the controller.
            DataRow dataRow = (sender as GridView).GetDataRow(e.RowHandle);
            m_ViewController.SetGroupAssetAndWeight(dataRow);
        }

        // ------------------------
        private void m_gridView_Assets_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = sender as GridView;
            // Only the Weight column is gated: its editor opens only when the controller reports
            // that the row's asset is selected. Other columns open their editors as usual.
            if (view.FocusedColumn.FieldName == this.m_ViewController.ConstraintsDataSet.AssetsForGroups.WeightColumn.ColumnName
                && !m_ViewController.IsAssetSelected(view.GetDataRow(view.FocusedRowHandle)) )
            {
                // Cancelling ShowingEditor keeps the cell read-only for this attempt without
                // changing the column's options.
                e.Cancel = true;
            }
        }

        // ------------------------
        private void m_grid_Assets_MouseClick( object sender, MouseEventArgs e)
        {
            // Unlike the groups grid, there is no hit test here: a right click anywhere on the
            // assets grid offers the Advanced toggle.
            if (e.Button.Equals(MouseButtons.Right))
            {
                PopupMenu menu = new PopupMenu(m_barManager);
                menu.AddItem(this.m_barCheckItem_Advanced);
                menu.ShowPopup((sender as GridControl).PointToScreen(e.Location));
            }
        }

        // ------------------------
        private void m_barCheckItem_Advanced_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The BarCheckItem's new Checked state is passed with the advanced-mode ID under which
            // m_grid_Assets was registered.
            m_ViewController.SetAssetsGridAdvancedMode((sender as BarCheckItem).Checked, TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_ASSETS_GRID_ADVANCED_MODE);
        }

        // ------------------------
        private void m_grid_Constraints_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Only the Delete key acts here; other keys are left to the grid.
            if (e.KeyCode == Keys.Delete)
            {
                m_ViewController.ClearConstraints(m_grid_Constraints);
            }
        }

        // -------------------------------------------------
        private void m_grid_Constraints_MouseClick( object sender, MouseEventArgs e )
        {
            // Same hit test as the groups grid, but the clicked row is not focused; the Delete
            // Constraint item hands the whole grid to ClearConstraints.
            if (e.Button.Equals(MouseButtons.Right))
            {
                GridControl gridControl = sender as GridControl;
                GridView view = gridControl.MainView as GridView;
                GridHitInfo info = view.CalcHitInfo(gridControl.PointToClient(MousePosition));
                if (info.InRow && info.RowHandle >= 0)
                {
                    PopupMenu menu = new PopupMenu(m_barManager);
                    menu.AddItem(this.m_barButtonItem_DeleteConstraint);
                    menu.ShowPopup( gridControl.PointToScreen( e.Location ) );
                }
            }
        }

        /// <summary>
        /// Does the same as pressing Delete in the constraints grid.
        /// </summary>
        private void OnDeleteConstraintBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            m_ViewController.ClearConstraints(m_grid_Constraints);
        }

        private void m_gridView_MinMax_PopupMenuShowing( object sender, PopupMenuShowingEventArgs e)
        {
            // Always stops the grid's built-in menu; a custom menu replaces it, and only when the
            // click is over a column.
            e.Allow = false;
            if (e.HitInfo.Column != null)
            {
                GridView view = sender as GridView;
                PopupMenu menu = new PopupMenu(m_barManager);
                view.FocusedColumn = e.HitInfo.Column;
                if (e.HitInfo.InColumnPanel)
                {
                    // A click on the column header has no row, so the first row is focused
                    // instead.
                    view.FocusedRowHandle = 0;
                }
                // Columns with a ColumnEdit (Min, Max and Transaction Cost share
                // m_MinMaxRepositoryEdit) get copy and paste; the rest, such as Name, get copy
                // only.
                if (e.HitInfo.Column.ColumnEdit != null)
                {
                    m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, menu, 0, view, "Paste Data");
                }
                else
                {
                    m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, menu, 0, view);
                }
                // e.Point is in grid-control coordinates, so it is converted to screen coordinates
                // for ShowPopup.
                menu.ShowPopup(view.GridControl.PointToScreen( e.Point));
            }
        }
 
        // -------------------------------------------------
        #endregion Event Handlers

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource m_bindingSource_AssetWeightsConstraints;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_textEdit_MinMax_RepositoryItem;
        private System.Windows.Forms.BindingSource m_bindingSource_Groups;
        private System.Windows.Forms.BindingSource m_bindingSource_Constraints;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_AssetGroupRelativeWeights;
        private DevExpress.XtraBars.PopupMenu m_popupMenu_FormConstraints;
        private DevExpress.XtraBars.BarEditItem m_barEditItem_PopupGroupName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_GroupNameTextEdit;
        /// <summary>
        /// Hosts every popup menu built in the handlers and is the MenuManager of the assets,
        /// groups and parameter grids; its Form is this control.
        /// </summary>
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem m_barButtonItem_DeleteConstraint;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_SelectActionAndParameters;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectAction;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectActionContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SetParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SetParametersContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AddConstraint;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AddRuleContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_DefinedConstraintsAndMinMax;
        /// <summary>
        /// The Add button's handler selects this panel so the Constraints tab is shown after each
        /// new constraint.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel m_panel_DefinedConstraints;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_DefinedConstraintsContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_MinMax;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_MinMaxContainer;
        private DevExpress.XtraGrid.GridControl m_grid_Constraints;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Constraints;
        private DevExpress.XtraGrid.Columns.GridColumn colConstraintID;
        private DevExpress.XtraGrid.Columns.GridColumn colConstraintType;
        private DevExpress.XtraGrid.Columns.GridColumn colActsOn;
        private DevExpress.XtraGrid.Columns.GridColumn colOperator;
        private DevExpress.XtraGrid.Columns.GridColumn colValueType;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colActsOnTwo;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_comboBox_ConstraintOperator_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_textEdit_ConstraintValue_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_comboBox_ConstraintActsOn_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_comboBox_ConstraintType_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_comboBox_ConstraintValueType_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_textEdit_ConstraintBetaValue_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit m_button_CreateNewConstraint_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_comboBox_ConstraintActsOnTwo_RepositoryItem;
        /// <summary>
        /// Shows the Order, Name, Transaction Cost, Min and Max columns, kept sorted by Order
        /// ascending.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_MinMax;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_MinMax;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colSeriesName;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn colMin;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_MinMaxRepositoryEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colMax;
        /// <summary>
        /// Filled at construction by InitializeActionsListBox with five action labels; its
        /// selection drives step 1.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Actions;
        /// <summary>
        /// Pages are Blank, Parameters and Manage Groups; with headers hidden, the controller
        /// selects the page through its registration.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl m_tabControl_SetParameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Parameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_ManageGroups;
        private DevExpress.XtraGrid.GridControl m_grid_Parameters;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Parameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Blank;
        private DevExpress.XtraGrid.GridControl m_grid_Assets;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Assets;
        /// <summary>
        /// Has a new-item row at the top labelled "Define a group"; m_gridView_Groups_InitNewRow
        /// fills in its GroupID.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_Groups;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Groups;
        /// <summary>
        /// Starts as "A constraint must be selected first" and is rewritten on every parameter
        /// edit.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl m_label_ConstraintDescription;
        /// <summary>
        /// Its Enabled state is recomputed from the controller after every parameter edit.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton m_button_AddConstraint;
        private System.Windows.Forms.BindingSource m_bindingSource_Parameters;
        private DevExpress.XtraGrid.Columns.GridColumn colParameterLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colParameterValue;
        private DevExpress.XtraGrid.Columns.GridColumn colParameterType;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colParameterValueEdit;
        /// <summary>
        /// Lives in m_grid_Parameters' repository and is handed to the controller for cells that
        /// need an asset choice; its index changes go to SetAssetIdToRestrict.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_comboBox_SelectedAssets_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_comboBox_Groups_RepositoryItem;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupID;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAssets;
        private DevExpress.XtraGrid.Columns.GridColumn colWeights;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedAssets;
        private System.Windows.Forms.BindingSource m_bindingSource_AssetsForGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetID;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn colWeight;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colWeightTextEditor;
        /// <summary>
        /// Shown in the assets grid's right-click menu; toggling it goes to
        /// SetAssetsGridAdvancedMode.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem m_barCheckItem_Advanced;
        private DevExpress.XtraBars.BarButtonItem m_barButtonItem_DeleteGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_combBox_RelativeGroups_RepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_comboBox_RelativeGroups_RepositoryItem;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit colSelectedCheckEdit;
        private DevExpress.XtraEditors.SimpleButton m_button_UpdateConstraint;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_textEdit_GroupDefinitions;
        private DevExpress.XtraEditors.LabelControl m_label_Divider;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionCost;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding sources, the bar manager and the panel manager created
            // with it in InitializeComponent, so disposing it releases them with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConstraints));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.m_bindingSource_AssetWeightsConstraints = new System.Windows.Forms.BindingSource(this.components);
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_barEditItem_PopupGroupName = new DevExpress.XtraBars.BarEditItem();
            this.m_GroupNameTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_barCheckItem_Advanced = new DevExpress.XtraBars.BarCheckItem();
            this.m_barButtonItem_DeleteGroup = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButtonItem_DeleteConstraint = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_bindingSource_Constraints = new System.Windows.Forms.BindingSource(this.components);
            this.m_bindingSource_Groups = new System.Windows.Forms.BindingSource(this.components);
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectActionAndParameters = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectAction = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectActionContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_Actions = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_SetParameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SetParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_tabControl_SetParameters = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_ManageGroups = new DevExpress.XtraTab.XtraTabPage();
            this.m_grid_Assets = new DevExpress.XtraGrid.GridControl();
            this.m_bindingSource_AssetsForGroups = new System.Windows.Forms.BindingSource(this.components);
            this.m_gridView_Assets = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeightTextEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_label_Divider = new DevExpress.XtraEditors.LabelControl();
            this.m_grid_Groups = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_Groups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_textEdit_GroupDefinitions = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAssets = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeights = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedAssets = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_comboBox_RelativeGroups_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_tabPage_Blank = new DevExpress.XtraTab.XtraTabPage();
            this.m_tabPage_Parameters = new DevExpress.XtraTab.XtraTabPage();
            this.m_grid_Parameters = new DevExpress.XtraGrid.GridControl();
            this.m_bindingSource_Parameters = new System.Windows.Forms.BindingSource(this.components);
            this.m_gridView_Parameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParameterLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParameterValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParameterValueEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colParameterType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_comboBox_SelectedAssets_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_comboBox_Groups_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_panel_AddConstraint = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AddRuleContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_button_UpdateConstraint = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_AddConstraint = new DevExpress.XtraEditors.SimpleButton();
            this.m_label_ConstraintDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_panel_DefinedConstraintsAndMinMax = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_DefinedConstraints = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_DefinedConstraintsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_Constraints = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_Constraints = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colConstraintID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConstraintType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActsOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValueType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActsOnTwo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_comboBox_ConstraintOperator_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_textEdit_ConstraintValue_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_comboBox_ConstraintActsOn_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_comboBox_ConstraintType_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_comboBox_ConstraintValueType_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_textEdit_ConstraintBetaValue_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_button_CreateNewConstraint_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.m_comboBox_ConstraintActsOnTwo_RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_panel_MinMax = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_MinMaxContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_MinMax = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_MinMax = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeriesName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_MinMaxRepositoryEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionCost = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_AssetWeightsConstraints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GroupNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_Constraints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_Groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectActionAndParameters)).BeginInit();
            this.m_panel_SelectActionAndParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectAction)).BeginInit();
            this.m_panel_SelectAction.SuspendLayout();
            this.m_panel_SelectActionContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Actions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SetParameters)).BeginInit();
            this.m_panel_SetParameters.SuspendLayout();
            this.m_panel_SetParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_SetParameters)).BeginInit();
            this.m_tabControl_SetParameters.SuspendLayout();
            this.m_tabPage_ManageGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Assets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_AssetsForGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Assets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colSelectedCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colWeightTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_GroupDefinitions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_RelativeGroups_RepositoryItem)).BeginInit();
            this.m_tabPage_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Parameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_Parameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Parameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colParameterValueEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_SelectedAssets_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_Groups_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AddConstraint)).BeginInit();
            this.m_panel_AddConstraint.SuspendLayout();
            this.m_panel_AddRuleContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DefinedConstraintsAndMinMax)).BeginInit();
            this.m_panel_DefinedConstraintsAndMinMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DefinedConstraints)).BeginInit();
            this.m_panel_DefinedConstraints.SuspendLayout();
            this.m_panel_DefinedConstraintsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Constraints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Constraints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintOperator_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_ConstraintValue_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintActsOn_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintType_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintValueType_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_ConstraintBetaValue_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_button_CreateNewConstraint_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintActsOnTwo_RepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_MinMax)).BeginInit();
            this.m_panel_MinMax.SuspendLayout();
            this.m_panel_MinMaxContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_MinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_MinMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MinMaxRepositoryEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // m_bindingSource_AssetWeightsConstraints
            // 
            this.m_bindingSource_AssetWeightsConstraints.DataMember = "AssetWeightsConstraints";
            this.m_bindingSource_AssetWeightsConstraints.DataSource = typeof(EvdeNor.Datasets.ConstraintsDataSet);
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_barEditItem_PopupGroupName,
            this.m_barCheckItem_Advanced,
            this.m_barButtonItem_DeleteGroup,
            this.m_barButtonItem_DeleteConstraint});
            this.m_barManager.MaxItemId = 8;
            this.m_barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.m_GroupNameTextEdit});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(859, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 658);
            this.barDockControlBottom.Size = new System.Drawing.Size(859, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 658);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(859, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 658);
            // 
            // m_barEditItem_PopupGroupName
            // 
            this.m_barEditItem_PopupGroupName.Caption = "Rename";
            this.m_barEditItem_PopupGroupName.Edit = this.m_GroupNameTextEdit;
            this.m_barEditItem_PopupGroupName.Id = 2;
            this.m_barEditItem_PopupGroupName.Name = "m_barEditItem_PopupGroupName";
            this.m_barEditItem_PopupGroupName.Width = 100;
            // 
            // m_GroupNameTextEdit
            // 
            this.m_GroupNameTextEdit.AutoHeight = false;
            this.m_GroupNameTextEdit.Name = "m_GroupNameTextEdit";
            // 
            // m_barCheckItem_Advanced
            // 
            this.m_barCheckItem_Advanced.Caption = "Advanced";
            this.m_barCheckItem_Advanced.Id = 6;
            this.m_barCheckItem_Advanced.Name = "m_barCheckItem_Advanced";
            this.m_barCheckItem_Advanced.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.m_barCheckItem_Advanced_CheckedChanged);
            // 
            // m_barButtonItem_DeleteGroup
            // 
            this.m_barButtonItem_DeleteGroup.Caption = "Delete Group";
            this.m_barButtonItem_DeleteGroup.Id = 7;
            this.m_barButtonItem_DeleteGroup.Name = "m_barButtonItem_DeleteGroup";
            this.m_barButtonItem_DeleteGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteGroupBarButtonItemClick);
            // 
            // m_barButtonItem_DeleteConstraint
            // 
            this.m_barButtonItem_DeleteConstraint.Caption = "Delete Constraint";
            this.m_barButtonItem_DeleteConstraint.Id = 5;
            this.m_barButtonItem_DeleteConstraint.Name = "m_barButtonItem_DeleteConstraint";
            this.m_barButtonItem_DeleteConstraint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteConstraintBarButtonItemItemClick);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // m_bindingSource_Constraints
            // 
            this.m_bindingSource_Constraints.DataSource = typeof(EvdeNor.Datasets.ConstraintsDataSet);
            this.m_bindingSource_Constraints.Position = 0;
            // 
            // m_bindingSource_Groups
            // 
            this.m_bindingSource_Groups.DataMember = "Groups";
            this.m_bindingSource_Groups.DataSource = typeof(EvdeNor.Datasets.ConstraintsDataSet);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(215, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(526, 176);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = ((Janus.Windows.UI.Dock.ActiveCaptionMode)(3));
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionDoubleClickAction = ((Janus.Windows.UI.Dock.CaptionDoubleClickAction)(1));
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = ((Janus.Windows.UI.Dock.PanelCaptionStyle)(2));
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.InnerAreaStyle = ((Janus.Windows.UI.Dock.PanelInnerAreaStyle)(2));
            this.m_panelManager.VisualStyle = ((Janus.Windows.UI.Dock.PanelVisualStyle)(6));
            this.m_panel_Main.Id = new System.Guid("d58f15de-a60d-4b05-aa68-a58da8d6a8ac");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_SelectActionAndParameters.Id = new System.Guid("457ea928-7697-4682-88d6-f760ce6cb30e");
            this.m_panel_SelectActionAndParameters.StaticGroup = true;
            this.m_panel_SelectAction.Id = new System.Guid("cbf21427-0b82-4f26-9e11-c0d21c85e056");
            this.m_panel_SelectActionAndParameters.Panels.Add(this.m_panel_SelectAction);
            this.m_panel_SetParameters.Id = new System.Guid("fd84af7d-a16a-424c-b76e-128b4c1a9b28");
            this.m_panel_SelectActionAndParameters.Panels.Add(this.m_panel_SetParameters);
            this.m_panel_Main.Panels.Add(this.m_panel_SelectActionAndParameters);
            this.m_panel_AddConstraint.Id = new System.Guid("4bd5818f-5d33-4629-b694-e75841824de1");
            this.m_panel_Main.Panels.Add(this.m_panel_AddConstraint);
            this.m_panel_DefinedConstraintsAndMinMax.Id = new System.Guid("48fce27e-1064-4164-a464-24e9d1dbc010");
            this.m_panel_DefinedConstraintsAndMinMax.StaticGroup = true;
            this.m_panel_DefinedConstraints.Id = new System.Guid("61879b73-5fc0-49d1-afef-1a22d65dea6d");
            this.m_panel_DefinedConstraintsAndMinMax.Panels.Add(this.m_panel_DefinedConstraints);
            this.m_panel_MinMax.Id = new System.Guid("6daef344-4786-444c-9f72-a05bac09a97b");
            this.m_panel_DefinedConstraintsAndMinMax.Panels.Add(this.m_panel_MinMax);
            this.m_panel_Main.Panels.Add(this.m_panel_DefinedConstraintsAndMinMax);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("d58f15de-a60d-4b05-aa68-a58da8d6a8ac"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(853, 652), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("457ea928-7697-4682-88d6-f760ce6cb30e"), new System.Guid("d58f15de-a60d-4b05-aa68-a58da8d6a8ac"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 250, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("cbf21427-0b82-4f26-9e11-c0d21c85e056"), new System.Guid("457ea928-7697-4682-88d6-f760ce6cb30e"), 300, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("fd84af7d-a16a-424c-b76e-128b4c1a9b28"), new System.Guid("457ea928-7697-4682-88d6-f760ce6cb30e"), 549, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("4bd5818f-5d33-4629-b694-e75841824de1"), new System.Guid("d58f15de-a60d-4b05-aa68-a58da8d6a8ac"), 50, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("48fce27e-1064-4164-a464-24e9d1dbc010"), new System.Guid("d58f15de-a60d-4b05-aa68-a58da8d6a8ac"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 290, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("61879b73-5fc0-49d1-afef-1a22d65dea6d"), new System.Guid("48fce27e-1064-4164-a464-24e9d1dbc010"), -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("6daef344-4786-444c-9f72-a05bac09a97b"), new System.Guid("48fce27e-1064-4164-a464-24e9d1dbc010"), -1, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("d58f15de-a60d-4b05-aa68-a58da8d6a8ac"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("b71c48fe-8b58-470f-bdfc-bb072afe4824"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("457ea928-7697-4682-88d6-f760ce6cb30e"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("cbf21427-0b82-4f26-9e11-c0d21c85e056"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("fd84af7d-a16a-424c-b76e-128b4c1a9b28"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("4bd5818f-5d33-4629-b694-e75841824de1"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("48fce27e-1064-4164-a464-24e9d1dbc010"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("61879b73-5fc0-49d1-afef-1a22d65dea6d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("6daef344-4786-444c-9f72-a05bac09a97b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(853, 652);
            this.m_panel_Main.TabIndex = 4;
            this.m_panel_Main.Text = "Main";
            // 
            // m_panel_SelectActionAndParameters
            // 
            this.m_panel_SelectActionAndParameters.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectActionAndParameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectActionAndParameters.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
            this.m_panel_SelectActionAndParameters.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectActionAndParameters.Name = "m_panel_SelectActionAndParameters";
            this.m_panel_SelectActionAndParameters.Size = new System.Drawing.Size(853, 272);
            this.m_panel_SelectActionAndParameters.TabIndex = 4;
            this.m_panel_SelectActionAndParameters.Text = "Select Action and Parameters";
            // 
            // m_panel_SelectAction
            // 
            this.m_panel_SelectAction.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectAction.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectAction.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectAction.InnerContainer = this.m_panel_SelectActionContainer;
            this.m_panel_SelectAction.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectAction.Name = "m_panel_SelectAction";
            this.m_panel_SelectAction.Size = new System.Drawing.Size(300, 272);
            this.m_panel_SelectAction.TabIndex = 4;
            this.m_panel_SelectAction.Text = "Step 1: Select Action";
            // 
            // m_panel_SelectActionContainer
            // 
            this.m_panel_SelectActionContainer.Controls.Add(this.m_listBox_Actions);
            this.m_panel_SelectActionContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_SelectActionContainer.Name = "m_panel_SelectActionContainer";
            this.m_panel_SelectActionContainer.Size = new System.Drawing.Size(298, 248);
            this.m_panel_SelectActionContainer.TabIndex = 0;
            // 
            // m_listBox_Actions
            // 
            this.m_listBox_Actions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_Actions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Actions.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_Actions.Name = "m_listBox_Actions";
            this.m_listBox_Actions.Size = new System.Drawing.Size(298, 248);
            this.m_listBox_Actions.TabIndex = 0;
            this.m_listBox_Actions.SelectedValueChanged += new System.EventHandler(this.m_listBox_Actions_SelectedValueChanged);
            // 
            // m_panel_SetParameters
            // 
            this.m_panel_SetParameters.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SetParameters.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SetParameters.InnerContainer = this.m_panel_SetParametersContainer;
            this.m_panel_SetParameters.Location = new System.Drawing.Point(304, 0);
            this.m_panel_SetParameters.Name = "m_panel_SetParameters";
            this.m_panel_SetParameters.Size = new System.Drawing.Size(549, 272);
            this.m_panel_SetParameters.TabIndex = 4;
            this.m_panel_SetParameters.Text = "Step 2: Set Parameters";
            // 
            // m_panel_SetParametersContainer
            // 
            this.m_panel_SetParametersContainer.Controls.Add(this.m_tabControl_SetParameters);
            this.m_panel_SetParametersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_SetParametersContainer.Name = "m_panel_SetParametersContainer";
            this.m_panel_SetParametersContainer.Size = new System.Drawing.Size(547, 248);
            this.m_panel_SetParametersContainer.TabIndex = 0;
            // 
            // m_tabControl_SetParameters
            // 
            this.m_tabControl_SetParameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_SetParameters.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_SetParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_SetParameters.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_SetParameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.m_tabControl_SetParameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_tabControl_SetParameters.Margin = new System.Windows.Forms.Padding(0);
            this.m_tabControl_SetParameters.Name = "m_tabControl_SetParameters";
            this.m_tabControl_SetParameters.SelectedTabPage = this.m_tabPage_ManageGroups;
            this.m_tabControl_SetParameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.m_tabControl_SetParameters.Size = new System.Drawing.Size(547, 248);
            this.m_tabControl_SetParameters.TabIndex = 0;
            this.m_tabControl_SetParameters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_Blank,
            this.m_tabPage_Parameters,
            this.m_tabPage_ManageGroups});
            // 
            // m_tabPage_ManageGroups
            // 
            this.m_tabPage_ManageGroups.Controls.Add(this.m_grid_Assets);
            this.m_tabPage_ManageGroups.Controls.Add(this.m_label_Divider);
            this.m_tabPage_ManageGroups.Controls.Add(this.m_grid_Groups);
            this.m_tabPage_ManageGroups.Margin = new System.Windows.Forms.Padding(0);
            this.m_tabPage_ManageGroups.Name = "m_tabPage_ManageGroups";
            this.m_tabPage_ManageGroups.Size = new System.Drawing.Size(547, 248);
            this.m_tabPage_ManageGroups.Text = "Manage Groups";
            // 
            // m_grid_Assets
            // 
            this.m_grid_Assets.DataSource = this.m_bindingSource_AssetsForGroups;
            this.m_grid_Assets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_Assets.Location = new System.Drawing.Point(226, 0);
            this.m_grid_Assets.MainView = this.m_gridView_Assets;
            this.m_grid_Assets.Margin = new System.Windows.Forms.Padding(0);
            this.m_grid_Assets.MenuManager = this.m_barManager;
            this.m_grid_Assets.Name = "m_grid_Assets";
            this.m_grid_Assets.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colWeightTextEditor,
            this.colSelectedCheckEdit});
            this.m_grid_Assets.Size = new System.Drawing.Size(321, 248);
            this.m_grid_Assets.TabIndex = 0;
            this.m_grid_Assets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Assets});
            this.m_grid_Assets.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_grid_Assets_MouseClick);
            // 
            // m_bindingSource_AssetsForGroups
            // 
            this.m_bindingSource_AssetsForGroups.DataMember = "AssetsForGroups";
            this.m_bindingSource_AssetsForGroups.DataSource = this.m_bindingSource_Constraints;
            // 
            // m_gridView_Assets
            // 
            this.m_gridView_Assets.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_Assets.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelected,
            this.colAssetID,
            this.colAssetDisplayName,
            this.colWeight});
            this.m_gridView_Assets.GridControl = this.m_grid_Assets;
            this.m_gridView_Assets.Name = "m_gridView_Assets";
            this.m_gridView_Assets.OptionsView.ShowGroupPanel = false;
            this.m_gridView_Assets.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.m_gridView_Assets_ShowingEditor);
            this.m_gridView_Assets.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.m_gridView_Assets_CellValueChanged);
            // 
            // colSelected
            // 
            this.colSelected.Caption = " ";
            this.colSelected.ColumnEdit = this.colSelectedCheckEdit;
            this.colSelected.FieldName = "Selected";
            this.colSelected.MaxWidth = 20;
            this.colSelected.Name = "colSelected";
            this.colSelected.Visible = true;
            this.colSelected.VisibleIndex = 0;
            this.colSelected.Width = 20;
            // 
            // colSelectedCheckEdit
            // 
            this.colSelectedCheckEdit.AutoHeight = false;
            this.colSelectedCheckEdit.Name = "colSelectedCheckEdit";
            // 
            // colAssetID
            // 
            this.colAssetID.FieldName = "AssetID";
            this.colAssetID.Name = "colAssetID";
            // 
            // colAssetDisplayName
            // 
            this.colAssetDisplayName.Caption = "Asset";
            this.colAssetDisplayName.FieldName = "AssetDisplayName";
            this.colAssetDisplayName.Name = "colAssetDisplayName";
            this.colAssetDisplayName.OptionsColumn.AllowEdit = false;
            this.colAssetDisplayName.Visible = true;
            this.colAssetDisplayName.VisibleIndex = 1;
            // 
            // colWeight
            // 
            this.colWeight.ColumnEdit = this.colWeightTextEditor;
            this.colWeight.FieldName = "Weight";
            this.colWeight.Name = "colWeight";
            // 
            // colWeightTextEditor
            // 
            this.colWeightTextEditor.AutoHeight = false;
            this.colWeightTextEditor.Name = "colWeightTextEditor";
            // 
            // m_label_Divider
            // 
            this.m_label_Divider.Appearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_label_Divider.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_label_Divider.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.m_label_Divider.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_label_Divider.Location = new System.Drawing.Point(225, 0);
            this.m_label_Divider.Name = "m_label_Divider";
            this.m_label_Divider.Size = new System.Drawing.Size(1, 248);
            this.m_label_Divider.TabIndex = 2;
            // 
            // m_grid_Groups
            // 
            this.m_grid_Groups.DataSource = this.m_bindingSource_Groups;
            this.m_grid_Groups.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_grid_Groups.Location = new System.Drawing.Point(0, 0);
            this.m_grid_Groups.MainView = this.m_gridView_Groups;
            this.m_grid_Groups.Margin = new System.Windows.Forms.Padding(0);
            this.m_grid_Groups.MenuManager = this.m_barManager;
            this.m_grid_Groups.Name = "m_grid_Groups";
            this.m_grid_Groups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_comboBox_RelativeGroups_RepositoryItem,
            this.m_textEdit_GroupDefinitions});
            this.m_grid_Groups.Size = new System.Drawing.Size(225, 248);
            this.m_grid_Groups.TabIndex = 1;
            this.m_grid_Groups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Groups});
            this.m_grid_Groups.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_grid_Groups_ProcessGridKey);
            this.m_grid_Groups.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_grid_Groups_MouseClick);
            // 
            // m_gridView_Groups
            // 
            this.m_gridView_Groups.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_Groups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroupID,
            this.colName,
            this.colAssets,
            this.colWeights,
            this.colSelectedAssets});
            this.m_gridView_Groups.GridControl = this.m_grid_Groups;
            this.m_gridView_Groups.Name = "m_gridView_Groups";
            this.m_gridView_Groups.NewItemRowText = "Define a group";
            this.m_gridView_Groups.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.m_gridView_Groups.OptionsView.ShowGroupPanel = false;
            this.m_gridView_Groups.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.m_gridView_Groups_InitNewRow);
            // 
            // colGroupID
            // 
            this.colGroupID.FieldName = "GroupID";
            this.colGroupID.Name = "colGroupID";
            // 
            // colName
            // 
            this.colName.Caption = "Group";
            this.colName.ColumnEdit = this.m_textEdit_GroupDefinitions;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // m_textEdit_GroupDefinitions
            // 
            this.m_textEdit_GroupDefinitions.AutoHeight = false;
            this.m_textEdit_GroupDefinitions.Name = "m_textEdit_GroupDefinitions";
            // 
            // colAssets
            // 
            this.colAssets.FieldName = "Assets";
            this.colAssets.Name = "colAssets";
            // 
            // colWeights
            // 
            this.colWeights.FieldName = "Weights";
            this.colWeights.Name = "colWeights";
            // 
            // colSelectedAssets
            // 
            this.colSelectedAssets.FieldName = "SelectedAssets";
            this.colSelectedAssets.Name = "colSelectedAssets";
            // 
            // m_comboBox_RelativeGroups_RepositoryItem
            // 
            this.m_comboBox_RelativeGroups_RepositoryItem.AutoHeight = false;
            this.m_comboBox_RelativeGroups_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_RelativeGroups_RepositoryItem.Name = "m_comboBox_RelativeGroups_RepositoryItem";
            this.m_comboBox_RelativeGroups_RepositoryItem.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_RelativeGroups_RepositoryItem_SelectedIndexChanged);
            // 
            // m_tabPage_Blank
            // 
            this.m_tabPage_Blank.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_Blank.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_Blank.Name = "m_tabPage_Blank";
            this.m_tabPage_Blank.Size = new System.Drawing.Size(549, 272);
            this.m_tabPage_Blank.Text = "Blank";
            // 
            // m_tabPage_Parameters
            // 
            this.m_tabPage_Parameters.Controls.Add(this.m_grid_Parameters);
            this.m_tabPage_Parameters.Name = "m_tabPage_Parameters";
            this.m_tabPage_Parameters.Size = new System.Drawing.Size(549, 272);
            this.m_tabPage_Parameters.Text = "Parameters";
            // 
            // m_grid_Parameters
            // 
            this.m_grid_Parameters.DataSource = this.m_bindingSource_Parameters;
            this.m_grid_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_Parameters.Location = new System.Drawing.Point(0, 0);
            this.m_grid_Parameters.MainView = this.m_gridView_Parameters;
            this.m_grid_Parameters.MenuManager = this.m_barManager;
            this.m_grid_Parameters.Name = "m_grid_Parameters";
            this.m_grid_Parameters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colParameterValueEdit,
            this.m_comboBox_SelectedAssets_RepositoryItem,
            this.m_comboBox_Groups_RepositoryItem});
            this.m_grid_Parameters.Size = new System.Drawing.Size(549, 272);
            this.m_grid_Parameters.TabIndex = 0;
            this.m_grid_Parameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Parameters});
            // 
            // m_bindingSource_Parameters
            // 
            this.m_bindingSource_Parameters.DataMember = "Parameters";
            this.m_bindingSource_Parameters.DataSource = this.m_bindingSource_Constraints;
            // 
            // m_gridView_Parameters
            // 
            this.m_gridView_Parameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParameterLabel,
            this.colParameterValue,
            this.colParameterType});
            this.m_gridView_Parameters.GridControl = this.m_grid_Parameters;
            this.m_gridView_Parameters.Name = "m_gridView_Parameters";
            this.m_gridView_Parameters.OptionsView.ShowColumnHeaders = false;
            this.m_gridView_Parameters.OptionsView.ShowGroupPanel = false;
            this.m_gridView_Parameters.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.m_gridView_Parameters_CustomRowCellEdit);
            this.m_gridView_Parameters.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.m_gridView_Parameters_CellValueChanged);
            // 
            // colParameterLabel
            // 
            this.colParameterLabel.FieldName = "ParameterLabel";
            this.colParameterLabel.Name = "colParameterLabel";
            this.colParameterLabel.OptionsColumn.AllowEdit = false;
            this.colParameterLabel.Visible = true;
            this.colParameterLabel.VisibleIndex = 0;
            // 
            // colParameterValue
            // 
            this.colParameterValue.ColumnEdit = this.colParameterValueEdit;
            this.colParameterValue.FieldName = "ParameterValue";
            this.colParameterValue.Name = "colParameterValue";
            this.colParameterValue.Visible = true;
            this.colParameterValue.VisibleIndex = 1;
            // 
            // colParameterValueEdit
            // 
            this.colParameterValueEdit.AutoHeight = false;
            this.colParameterValueEdit.Name = "colParameterValueEdit";
            // 
            // colParameterType
            // 
            this.colParameterType.FieldName = "ParameterType";
            this.colParameterType.Name = "colParameterType";
            // 
            // m_comboBox_SelectedAssets_RepositoryItem
            // 
            this.m_comboBox_SelectedAssets_RepositoryItem.AutoHeight = false;
            this.m_comboBox_SelectedAssets_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_SelectedAssets_RepositoryItem.Name = "m_comboBox_SelectedAssets_RepositoryItem";
            this.m_comboBox_SelectedAssets_RepositoryItem.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_SelectedAssets_RepositoryItem_SelectedIndexChanged);
            // 
            // m_comboBox_Groups_RepositoryItem
            // 
            this.m_comboBox_Groups_RepositoryItem.AutoHeight = false;
            this.m_comboBox_Groups_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_Groups_RepositoryItem.Name = "m_comboBox_Groups_RepositoryItem";
            this.m_comboBox_Groups_RepositoryItem.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Groups_RepositoryItem_SelectedIndexChanged);
            // 
            // m_panel_AddConstraint
            // 
            this.m_panel_AddConstraint.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AddConstraint.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AddConstraint.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AddConstraint.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AddConstraint.InnerAreaStyle = ((Janus.Windows.UI.Dock.PanelInnerAreaStyle)(4));
            this.m_panel_AddConstraint.InnerContainer = this.m_panel_AddRuleContainer;
            this.m_panel_AddConstraint.Location = new System.Drawing.Point(0, 276);
            this.m_panel_AddConstraint.Name = "m_panel_AddConstraint";
            this.m_panel_AddConstraint.Size = new System.Drawing.Size(853, 54);
            this.m_panel_AddConstraint.TabIndex = 4;
            this.m_panel_AddConstraint.Text = "Step 3: Add Constraint";
            // 
            // m_panel_AddRuleContainer
            // 
            this.m_panel_AddRuleContainer.Controls.Add(this.m_button_UpdateConstraint);
            this.m_panel_AddRuleContainer.Controls.Add(this.m_button_AddConstraint);
            this.m_panel_AddRuleContainer.Controls.Add(this.m_label_ConstraintDescription);
            this.m_panel_AddRuleContainer.Location = new System.Drawing.Point(0, 23);
            this.m_panel_AddRuleContainer.Name = "m_panel_AddRuleContainer";
            this.m_panel_AddRuleContainer.Size = new System.Drawing.Size(853, 31);
            this.m_panel_AddRuleContainer.TabIndex = 0;
            // 
            // m_button_UpdateConstraint
            // 
            this.m_button_UpdateConstraint.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_UpdateConstraint.Image = ((System.Drawing.Image)(resources.GetObject("m_button_UpdateConstraint.Image")));
            this.m_button_UpdateConstraint.Location = new System.Drawing.Point(703, 0);
            this.m_button_UpdateConstraint.Name = "m_button_UpdateConstraint";
            this.m_button_UpdateConstraint.Size = new System.Drawing.Size(75, 31);
            this.m_button_UpdateConstraint.TabIndex = 2;
            this.m_button_UpdateConstraint.Text = "Update";
            this.m_button_UpdateConstraint.Visible = false;
            // 
            // m_button_AddConstraint
            // 
            this.m_button_AddConstraint.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_AddConstraint.Image = ((System.Drawing.Image)(resources.GetObject("m_button_AddConstraint.Image")));
            this.m_button_AddConstraint.Location = new System.Drawing.Point(778, 0);
            this.m_button_AddConstraint.Name = "m_button_AddConstraint";
            this.m_button_AddConstraint.Size = new System.Drawing.Size(75, 31);
            this.m_button_AddConstraint.TabIndex = 1;
            this.m_button_AddConstraint.Text = "Add";
            this.m_button_AddConstraint.Click += new System.EventHandler(this.m_button_AddConstraint_Click);
            // 
            // m_label_ConstraintDescription
            // 
            this.m_label_ConstraintDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_label_ConstraintDescription.Location = new System.Drawing.Point(3, 5);
            this.m_label_ConstraintDescription.Name = "m_label_ConstraintDescription";
            this.m_label_ConstraintDescription.Size = new System.Drawing.Size(654, 20);
            this.m_label_ConstraintDescription.TabIndex = 0;
            this.m_label_ConstraintDescription.Text = "A constraint must be selected first";
            // 
            // m_panel_DefinedConstraintsAndMinMax
            // 
            this.m_panel_DefinedConstraintsAndMinMax.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_DefinedConstraintsAndMinMax.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_DefinedConstraintsAndMinMax.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.m_panel_DefinedConstraintsAndMinMax.Location = new System.Drawing.Point(0, 334);
            this.m_panel_DefinedConstraintsAndMinMax.Name = "m_panel_DefinedConstraintsAndMinMax";
            this.m_panel_DefinedConstraintsAndMinMax.SelectedPanel = this.m_panel_DefinedConstraints;
            this.m_panel_DefinedConstraintsAndMinMax.Size = new System.Drawing.Size(853, 318);
            this.m_panel_DefinedConstraintsAndMinMax.TabIndex = 4;
            this.m_panel_DefinedConstraintsAndMinMax.Text = "Defined Constraints and Min Max";
            // 
            // m_panel_DefinedConstraints
            // 
            this.m_panel_DefinedConstraints.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_DefinedConstraints.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_DefinedConstraints.InnerContainer = this.m_panel_DefinedConstraintsContainer;
            this.m_panel_DefinedConstraints.Location = new System.Drawing.Point(0, 0);
            this.m_panel_DefinedConstraints.Name = "m_panel_DefinedConstraints";
            this.m_panel_DefinedConstraints.Size = new System.Drawing.Size(853, 299);
            this.m_panel_DefinedConstraints.TabIndex = 4;
            this.m_panel_DefinedConstraints.Text = "Constraints";
            // 
            // m_panel_DefinedConstraintsContainer
            // 
            this.m_panel_DefinedConstraintsContainer.Controls.Add(this.m_grid_Constraints);
            this.m_panel_DefinedConstraintsContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_DefinedConstraintsContainer.Name = "m_panel_DefinedConstraintsContainer";
            this.m_panel_DefinedConstraintsContainer.Size = new System.Drawing.Size(851, 275);
            this.m_panel_DefinedConstraintsContainer.TabIndex = 0;
            // 
            // m_grid_Constraints
            // 
            this.m_grid_Constraints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_Constraints.Location = new System.Drawing.Point(0, 0);
            this.m_grid_Constraints.MainView = this.m_gridView_Constraints;
            this.m_grid_Constraints.Name = "m_grid_Constraints";
            this.m_grid_Constraints.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_comboBox_ConstraintOperator_RepositoryItem,
            this.m_textEdit_ConstraintValue_RepositoryItem,
            this.m_comboBox_ConstraintActsOn_RepositoryItem,
            this.m_comboBox_ConstraintType_RepositoryItem,
            this.m_comboBox_ConstraintValueType_RepositoryItem,
            this.m_textEdit_ConstraintBetaValue_RepositoryItem,
            this.m_button_CreateNewConstraint_RepositoryItem,
            this.m_comboBox_ConstraintActsOnTwo_RepositoryItem});
            this.m_grid_Constraints.Size = new System.Drawing.Size(851, 275);
            this.m_grid_Constraints.TabIndex = 3;
            this.m_grid_Constraints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Constraints});
            this.m_grid_Constraints.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_grid_Constraints_ProcessGridKey);
            this.m_grid_Constraints.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_grid_Constraints_MouseClick);
            // 
            // m_gridView_Constraints
            // 
            this.m_gridView_Constraints.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_Constraints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colConstraintID,
            this.colConstraintType,
            this.colActsOn,
            this.colOperator,
            this.colValueType,
            this.colValue,
            this.colActsOnTwo,
            this.colDescription});
            this.m_gridView_Constraints.GridControl = this.m_grid_Constraints;
            this.m_gridView_Constraints.Name = "m_gridView_Constraints";
            this.m_gridView_Constraints.OptionsView.EnableAppearanceEvenRow = true;
            this.m_gridView_Constraints.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.m_gridView_Constraints.OptionsView.ShowGroupPanel = false;
            this.m_gridView_Constraints.OptionsView.ShowHorzLines = false;
            // 
            // colConstraintID
            // 
            this.colConstraintID.Caption = "ID";
            this.colConstraintID.FieldName = "ConstraintID";
            this.colConstraintID.MaxWidth = 30;
            this.colConstraintID.Name = "colConstraintID";
            this.colConstraintID.Visible = true;
            this.colConstraintID.VisibleIndex = 0;
            this.colConstraintID.Width = 20;
            // 
            // colConstraintType
            // 
            this.colConstraintType.FieldName = "ConstraintType";
            this.colConstraintType.Name = "colConstraintType";
            // 
            // colActsOn
            // 
            this.colActsOn.FieldName = "ActsOn";
            this.colActsOn.Name = "colActsOn";
            // 
            // colOperator
            // 
            this.colOperator.FieldName = "Operator";
            this.colOperator.Name = "colOperator";
            // 
            // colValueType
            // 
            this.colValueType.FieldName = "ValueType";
            this.colValueType.Name = "colValueType";
            // 
            // colValue
            // 
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            // 
            // colActsOnTwo
            // 
            this.colActsOnTwo.FieldName = "ActsOnTwo";
            this.colActsOnTwo.Name = "colActsOnTwo";
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Constraint";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            // 
            // m_comboBox_ConstraintOperator_RepositoryItem
            // 
            this.m_comboBox_ConstraintOperator_RepositoryItem.AutoHeight = false;
            this.m_comboBox_ConstraintOperator_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_ConstraintOperator_RepositoryItem.Items.AddRange(new object[] {
            "Less than or Equal to",
            "Equal to",
            "Greater than or Equal to"});
            this.m_comboBox_ConstraintOperator_RepositoryItem.Name = "m_comboBox_ConstraintOperator_RepositoryItem";
            this.m_comboBox_ConstraintOperator_RepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // m_textEdit_ConstraintValue_RepositoryItem
            // 
            this.m_textEdit_ConstraintValue_RepositoryItem.AutoHeight = false;
            this.m_textEdit_ConstraintValue_RepositoryItem.Name = "m_textEdit_ConstraintValue_RepositoryItem";
            // 
            // m_comboBox_ConstraintActsOn_RepositoryItem
            // 
            this.m_comboBox_ConstraintActsOn_RepositoryItem.AutoHeight = false;
            this.m_comboBox_ConstraintActsOn_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_ConstraintActsOn_RepositoryItem.Items.AddRange(new object[] {
            "The Optimal Portfolio"});
            this.m_comboBox_ConstraintActsOn_RepositoryItem.Name = "m_comboBox_ConstraintActsOn_RepositoryItem";
            this.m_comboBox_ConstraintActsOn_RepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // m_comboBox_ConstraintType_RepositoryItem
            // 
            this.m_comboBox_ConstraintType_RepositoryItem.AutoHeight = false;
            this.m_comboBox_ConstraintType_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_ConstraintType_RepositoryItem.Items.AddRange(new object[] {
            "Portfolio Constraint",
            "Asset Constraint",
            "Asset Group Constraint"});
            this.m_comboBox_ConstraintType_RepositoryItem.Name = "m_comboBox_ConstraintType_RepositoryItem";
            this.m_comboBox_ConstraintType_RepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // m_comboBox_ConstraintValueType_RepositoryItem
            // 
            this.m_comboBox_ConstraintValueType_RepositoryItem.AutoHeight = false;
            this.m_comboBox_ConstraintValueType_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_ConstraintValueType_RepositoryItem.Name = "m_comboBox_ConstraintValueType_RepositoryItem";
            this.m_comboBox_ConstraintValueType_RepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // m_textEdit_ConstraintBetaValue_RepositoryItem
            // 
            this.m_textEdit_ConstraintBetaValue_RepositoryItem.AutoHeight = false;
            this.m_textEdit_ConstraintBetaValue_RepositoryItem.Name = "m_textEdit_ConstraintBetaValue_RepositoryItem";
            // 
            // m_button_CreateNewConstraint_RepositoryItem
            // 
            this.m_button_CreateNewConstraint_RepositoryItem.AutoHeight = false;
            this.m_button_CreateNewConstraint_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Create a new Constraint...", -1, true, true, true, ((DevExpress.XtraEditors.ImageLocation)(2)), ((System.Drawing.Image)(resources.GetObject("m_button_CreateNewConstraint_RepositoryItem.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.m_button_CreateNewConstraint_RepositoryItem.Name = "m_button_CreateNewConstraint_RepositoryItem";
            this.m_button_CreateNewConstraint_RepositoryItem.NullText = "Create a new Constraint...";
            this.m_button_CreateNewConstraint_RepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // m_comboBox_ConstraintActsOnTwo_RepositoryItem
            // 
            this.m_comboBox_ConstraintActsOnTwo_RepositoryItem.AutoHeight = false;
            this.m_comboBox_ConstraintActsOnTwo_RepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_ConstraintActsOnTwo_RepositoryItem.Name = "m_comboBox_ConstraintActsOnTwo_RepositoryItem";
            this.m_comboBox_ConstraintActsOnTwo_RepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // m_panel_MinMax
            // 
            this.m_panel_MinMax.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_MinMax.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_MinMax.InnerContainer = this.m_panel_MinMaxContainer;
            this.m_panel_MinMax.Location = new System.Drawing.Point(0, 0);
            this.m_panel_MinMax.Name = "m_panel_MinMax";
            this.m_panel_MinMax.Size = new System.Drawing.Size(853, 299);
            this.m_panel_MinMax.TabIndex = 4;
            this.m_panel_MinMax.Text = "Min Max Bounds";
            // 
            // m_panel_MinMaxContainer
            // 
            this.m_panel_MinMaxContainer.Controls.Add(this.m_grid_MinMax);
            this.m_panel_MinMaxContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_MinMaxContainer.Name = "m_panel_MinMaxContainer";
            this.m_panel_MinMaxContainer.Size = new System.Drawing.Size(851, 275);
            this.m_panel_MinMaxContainer.TabIndex = 0;
            // 
            // m_grid_MinMax
            // 
            this.m_grid_MinMax.DataMember = "AssetWeightsConstraints";
            this.m_grid_MinMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_MinMax.Location = new System.Drawing.Point(0, 0);
            this.m_grid_MinMax.MainView = this.m_gridView_MinMax;
            this.m_grid_MinMax.Name = "m_grid_MinMax";
            this.m_grid_MinMax.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_MinMaxRepositoryEdit});
            this.m_grid_MinMax.Size = new System.Drawing.Size(851, 275);
            this.m_grid_MinMax.TabIndex = 2;
            this.m_grid_MinMax.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_MinMax});
            this.m_grid_MinMax.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.OnMinMaxGridProcessGridKey);
            // 
            // m_gridView_MinMax
            // 
            this.m_gridView_MinMax.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_MinMax.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrder,
            this.colSeriesName,
            this.colDisplayName,
            this.colTransactionCost,
            this.colMin,
            this.colMax});
            this.m_gridView_MinMax.GridControl = this.m_grid_MinMax;
            this.m_gridView_MinMax.Name = "m_gridView_MinMax";
            this.m_gridView_MinMax.OptionsView.EnableAppearanceEvenRow = true;
            this.m_gridView_MinMax.OptionsView.ShowGroupPanel = false;
            this.m_gridView_MinMax.OptionsView.ShowHorzLines = false;
            this.m_gridView_MinMax.OptionsView.ShowVertLines = false;
            this.m_gridView_MinMax.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colOrder, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.m_gridView_MinMax.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_MinMax_PopupMenuShowing);
            // 
            // colOrder
            // 
            this.colOrder.FieldName = "Order";
            this.colOrder.Name = "colOrder";
            this.colOrder.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colSeriesName
            // 
            this.colSeriesName.FieldName = "SeriesName";
            this.colSeriesName.Name = "colSeriesName";
            // 
            // colDisplayName
            // 
            this.colDisplayName.Caption = "Name";
            this.colDisplayName.FieldName = "DisplayName";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.Visible = true;
            this.colDisplayName.VisibleIndex = 0;
            // 
            // colMin
            // 
            this.colMin.Caption = "Min";
            this.colMin.ColumnEdit = this.m_MinMaxRepositoryEdit;
            this.colMin.FieldName = "Min";
            this.colMin.Name = "colMin";
            this.colMin.Visible = true;
            this.colMin.VisibleIndex = 1;
            // 
            // m_MinMaxRepositoryEdit
            // 
            this.m_MinMaxRepositoryEdit.AutoHeight = false;
            this.m_MinMaxRepositoryEdit.Name = "m_MinMaxRepositoryEdit";
            // 
            // colMax
            // 
            this.colMax.Caption = "Max";
            this.colMax.ColumnEdit = this.m_MinMaxRepositoryEdit;
            this.colMax.FieldName = "Max";
            this.colMax.Name = "colMax";
            this.colMax.Visible = true;
            this.colMax.VisibleIndex = 2;
            // 
            // colTransactionCost
            // 
            this.colTransactionCost.Caption = "Transaction Cost";
            this.colTransactionCost.ColumnEdit = this.m_MinMaxRepositoryEdit;
            this.colTransactionCost.FieldName = "TransactionCost";
            this.colTransactionCost.Name = "colTransactionCost";
            this.colTransactionCost.Visible = true;
            this.colTransactionCost.VisibleIndex = 3;
            // 
            // FormConstraints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormConstraints";
            this.Size = new System.Drawing.Size(859, 658);
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_AssetWeightsConstraints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GroupNameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_Constraints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_Groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectActionAndParameters)).EndInit();
            this.m_panel_SelectActionAndParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectAction)).EndInit();
            this.m_panel_SelectAction.ResumeLayout(false);
            this.m_panel_SelectActionContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Actions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SetParameters)).EndInit();
            this.m_panel_SetParameters.ResumeLayout(false);
            this.m_panel_SetParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_SetParameters)).EndInit();
            this.m_tabControl_SetParameters.ResumeLayout(false);
            this.m_tabPage_ManageGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Assets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_AssetsForGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Assets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colSelectedCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colWeightTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_GroupDefinitions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_RelativeGroups_RepositoryItem)).EndInit();
            this.m_tabPage_Parameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Parameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource_Parameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Parameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colParameterValueEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_SelectedAssets_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_Groups_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AddConstraint)).EndInit();
            this.m_panel_AddConstraint.ResumeLayout(false);
            this.m_panel_AddRuleContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DefinedConstraintsAndMinMax)).EndInit();
            this.m_panel_DefinedConstraintsAndMinMax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DefinedConstraints)).EndInit();
            this.m_panel_DefinedConstraints.ResumeLayout(false);
            this.m_panel_DefinedConstraintsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Constraints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Constraints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintOperator_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_ConstraintValue_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintActsOn_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintType_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintValueType_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_ConstraintBetaValue_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_button_CreateNewConstraint_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ConstraintActsOnTwo_RepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_MinMax)).EndInit();
            this.m_panel_MinMax.ResumeLayout(false);
            this.m_panel_MinMaxContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_MinMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_MinMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MinMaxRepositoryEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
    #endregion Class Definition
}
