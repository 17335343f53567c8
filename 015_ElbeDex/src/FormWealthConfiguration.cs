/*
 * Runs the wealth-rule configuration screen. It is a user control whose handlers pass user input
 * to a WFWealthConfigurationViewController, and that controller owns the WealthConfigDataSet
 * behind the list box and both grids. The constructor builds the controls, the controller and the
 * control registrations. OnFormStart must then repopulate the controller and bind the controls, in
 * that order. A rule is built in three steps: pick a type, set its parameters in the parameter
 * grid, then add it. Left-clicking an existing rule switches the same panels into an edit mode,
 * which the Add, Update, Cancel and popup Delete paths all reset through OnCancelRuleEditClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using Janus.Windows.CalendarCombo;
using Janus.Windows.UI.Dock;

using WPA30Session;
using WPA30FormStatus;
using EvdeNor;
using SoldaNor;
using BelteTroTypes;
using WPA30Licensing;

namespace ElbeDex
{
	public class FormWealthConfiguration : XtraUserControl, ISubForm
	{
		#region Construction

        /// <summary>
        /// Host form passed in by the caller; it is used here only to clear its left navigation and
        /// side-note panels during construction.
        /// </summary>
        private FormMain m_MainForm;
        /// <summary>
        /// Single controller for the life of this control; every data change and every rule add,
        /// update or delete goes through it, and the bindings read its WealthConfigDataSet.
        /// </summary>
        private WFWealthConfigurationViewController m_ViewController;

        /// <summary>
        /// The order matters: InitializeComponent must run first so the control fields are non-null
        /// before RegisterExternalObservers hands them to the controller and the XML buttons are
        /// hidden or kept.
        /// </summary>
        public FormWealthConfiguration(FormMain mainForm)
        {
            InitializeComponent();
            m_MainForm = mainForm;

            // The controller is built from the host form's session, so the form must already have
            // one when this control is constructed.
            m_ViewController = new WFWealthConfigurationViewController(mainForm.Session);

            // Passing null to both panel initializers leaves this screen without left-navigation
            // or side-note content.
            m_MainForm.InitializeLeftNavigationPanel(null);
            m_MainForm.InitializeSideNotePanel(null);
            
            // The license check runs once, here; the XML buttons keep the visibility it chooses
            // for the life of the control.
            InitializeSaveLoadWealthRulesAsXML();
            RegisterExternalObservers();
        }

        /// <summary>
        /// Static factory that only forwards to the constructor, so callers that create sub-forms
        /// by method reference get the same setup.
        /// </summary>
        public static FormWealthConfiguration Create(FormMain mainForm)
        {
            return new FormWealthConfiguration(mainForm);
        }

        /// <summary>
        /// Forwards the exit notice to the controller; nothing on the control itself is torn down
        /// here.
        /// </summary>
        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

		/// <summary>
		/// RepopulateForm runs before the three binding steps, so the tables they bind to are
		/// refreshed first. Each call to OnFormStart rebinds the list box and both grids from
		/// scratch.
		/// </summary>
		public void OnFormStart()
		{
            m_ViewController.RepopulateForm();

            InitializeCashFlowRuleTypeList();
            InitializeDefinedWealthRules();
            InitializeWealthRuleParameters();
		}

		#endregion

		#region Registration

        /// <summary>
        /// Ties each GUI element ID to the control that shows it, so the controller can later reach
        /// those controls by ID. The parameter grid is registered twice: once as a plain component
        /// and once as a scenario component.
        /// </summary>
        private void RegisterExternalObservers()
        {
            m_ViewController.RegisterComponent(TGUIElementID.idWealthConfigCashFlowRuleParameterGrid, m_grid_Parameters);

            // No ViewController to round-trip data for global wealth parameters.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.idInvestableWealthRuleGlobalParameter, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.idInvestmentHorizonInMonths, m_spinEdit_InvestmentHorizon);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.idEffectiveStartDate, m_calendarCombo_EffectiveStartDate);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.idSelectedWealthRuleType, m_listBox_RuleTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.idCurrentWealthRuleParameterSelection, m_grid_Parameters);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.idButtonCashFlowAddRule, m_button_AddRule);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.idLabelCashFlowRuleDescription, m_label_RuleDescription);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.idDefinedInvestableWealthRules, m_grid_DefinedWealthRules);
        }

        #endregion
		
		#region Form Initialization

        /// <summary>
        /// DisplayMember and ValueMember both name the CashFlowRule column, so the SelectedValue
        /// that OnRuleTypeSelectedIndexChanged passes to the controller is that column's value for
        /// the clicked row.
        /// </summary>
        private void InitializeCashFlowRuleTypeList()
        {
            // Data bind the list box to the underlying wealth configuration dataset.
            m_listBox_RuleTypes.DataSource = m_ViewController.WealthConfigDataSet.CashRuleTypes;
            m_listBox_RuleTypes.DisplayMember = m_ViewController.WealthConfigDataSet.CashRuleTypes.CashFlowRuleColumn.ColumnName;
            m_listBox_RuleTypes.ValueMember = m_ViewController.WealthConfigDataSet.CashRuleTypes.CashFlowRuleColumn.ColumnName;            
        }

        /// <summary>
        /// DataSource is the whole dataset and DataMember picks the table. When no display
        /// expression is set, DataTable.ToString returns the table name, which is what DataMember
        /// expects.
        /// </summary>
        private void InitializeDefinedWealthRules()
        {
            // Data bind to the wealth configuration dataset (wealth cash flow rules).
            m_grid_DefinedWealthRules.DataSource = m_ViewController.WealthConfigDataSet;
            m_grid_DefinedWealthRules.DataMember = m_ViewController.WealthConfigDataSet.WealthRules.ToString(); 
        }

        /// <summary>
        /// The parameter grid starts hidden. Within this control it is shown again only on the
        /// left-click edit path of the defined-rules grid, and OnCancelRuleEditClick hides it
        /// again.
        /// </summary>
        private void InitializeWealthRuleParameters()
        {
            // Data bind to the wealth configuration dataset (wealth rule parameter configuration).
            m_grid_Parameters.DataSource = m_ViewController.WealthConfigDataSet;
            m_grid_Parameters.DataMember = m_ViewController.WealthConfigDataSet.WealthRuleParameterConfig.ToString();
            m_grid_Parameters.Visible = false;
        }

        /// <summary>
        /// Both XML buttons are hidden unless the license manager reports the mapped feature as
        /// enabled. Otherwise they keep the visibility set in InitializeComponent.
        /// </summary>
        private void InitializeSaveLoadWealthRulesAsXML()
        {
            if (!WPA30Licensing.LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.eClientFundedOvershootPlan))
            {
                m_button_LoadXMLRules.Visible = false;
                m_button_SaveXMLRules.Visible = false;
            }
        }

		#endregion

		#region Action Handlers

        /// <summary>
        /// Runs when the rule-type list selection changes. It records the new type on the
        /// controller and puts the Step 3 panel back into add mode.
        /// </summary>
        private void OnRuleTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Logging pattern shared by most handlers here: indented records whether Indent was
            // called, so the finally block calls Unindent only in that case. This keeps the
            // indentation depth balanced even when the body throws or debug logging is off.
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnRuleTypeSelectedIndexChanged(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                ListBoxControl control = sender as ListBoxControl;

                // Only a null Tag lets the selection reach the controller; while the Tag holds any
                // object, selection changes are ignored.
                if(control.Tag == null)
                {
                    m_ViewController.SetSelectedCashFlowRuleType(TGUIElementID.idSelectedWealthRuleType, (Object)control.SelectedValue);
                    // Picking a type always returns to add mode: the Add button shows and the
                    // Update/Cancel panel hides, even if an existing rule was being edited.
                    m_button_AddRule.Visible = true;
                    m_panel_EditButtons.Visible = false;
                }
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// InitializeComponent creates the list box with SelectionMode.None. The first mouse-down
        /// switches it to One, so no item can be selected until the user actually clicks the list.
        /// </summary>
        private void OnRuleTypeMouseDown(object sender, MouseEventArgs e)
        {
            ListBoxControl sc = sender as ListBoxControl;
            sc.SelectionMode = SelectionMode.One;
        }

        /// <summary>
        /// Only opens the dialog. The load itself happens in OnOpenXMLFileOK, which the dialog's
        /// FileOk event calls after the user confirms a file, so the return value of ShowDialog is
        /// not needed.
        /// </summary>
        private void OnLoadRulesFromXMLClick(object sender, System.EventArgs e)
        {
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnLoadRulesFromXMLClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                m_openFileDialog_XML.ShowDialog();
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Mirrors the load path: the dialog's FileOk event calls OnSaveXMLFileOK, which does the
        /// actual write.
        /// </summary>
        private void OnSaveRulesToXMLClick(object sender, System.EventArgs e)
        {
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnSaveRulesToXMLClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                m_saveFileDialog_XML.ShowDialog();            
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// FileOk fires only once the user confirms a file. e.Cancel is left unset, so the dialog
        /// always closes and the chosen path goes straight to the controller.
        /// </summary>
        private void OnOpenXMLFileOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnOpenXMLFileOK(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                string fileName = m_openFileDialog_XML.FileName;
                m_ViewController.LoadCashFlowRulesFromXMLFile(TGUIElementID.idLoadFromXMLFile, fileName);
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Saves the rules to the confirmed path. A file name without an extension gets none added,
        /// because this dialog, unlike the open dialog, sets no DefaultExt.
        /// </summary>
        private void OnSaveXMLFileOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnSaveXMLFileOK(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                string fileName = m_saveFileDialog_XML.FileName;
                m_ViewController.SaveCashFlowRulesToXMLFile(TGUIElementID.idSaveToXMLFile, fileName);            
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Adds a new rule built from the current parameter values, then returns the panels to
        /// their default add state.
        /// </summary>
        private void OnAddRuleClick(object sender, EventArgs e)
        {
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnAddRuleClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                // Closing the active cell editor first posts any value still being typed. Without
                // it, AddRule would read the parameter rows without the user's last edit.
                RuleParametersGrid.DefaultView.CloseEditor();
                // The false flag marks a new rule. OnUpdateRuleClick makes the same call with true
                // to replace the rule being edited.
                m_ViewController.AddRule(TGUIElementID.idCashFlowAddRule, false);

                // Reuses the cancel routine to reset captions, selection, rule type and
                // description after the add. That routine ignores its arguments.
                OnCancelRuleEditClick(sender, e);
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Commits an edit to an existing rule. It has the same three steps as OnAddRuleClick, with
        /// the update element ID and the true flag, but without the debug logging wrapper.
        /// </summary>
        private void OnUpdateRuleClick(object sender, System.EventArgs e)
        {
            RuleParametersGrid.DefaultView.CloseEditor();
            m_ViewController.AddRule(TGUIElementID.idButtonCashFlowUpdateRule, true);

            OnCancelRuleEditClick(sender, e);
        }

        /// <summary>
        /// Puts every panel back into the default add state. Add, Update, the Cancel button and the
        /// popup delete all call this, so any new per-mode UI state must also be reset here.
        /// </summary>
        private void OnCancelRuleEditClick(object sender, System.EventArgs e)
        {
            // Posts or drops any open parameter-cell edit before the rule type is reset. This way
            // no editor stays bound to a row that the reset may filter out.
            RuleParametersGrid.DefaultView.CloseEditor();
            // Undoes the ShowUIFeedbackOverlay call made on the rule-type list when edit mode
            // starts.
            m_ViewController.HideUIFeedbackOverlay(m_listBox_RuleTypes);

            m_button_AddRule.Visible = true;
            m_panel_EditButtons.Visible = false;

            m_panel_SelectRuleType.Text = "Step 1: Select Rule Type";
            m_panel_RuleParameters.Text = "Step 2: Set Rule Parameters";
            m_panel_AddRule.Text = "Step 3: Add Rule";

            // Clears the highlighted row in the defined-rules grid, so no existing rule still
            // looks selected after leaving edit mode.
            m_gridView_DefinedWealthRules.ClearSelection();
            // Sets the selected rule type to the string form of TCashFlowRuleType.None, so the
            // controller holds no active rule type.
            m_ViewController.SetSelectedCashFlowRuleType(TGUIElementID.idSelectedWealthRuleType, (Object)TCashFlowRuleType.None.ToString());

            m_grid_Parameters.Visible = false;
            // Puts back the controller's default description text; any description built from
            // parameters is discarded.
            m_label_RuleDescription.Text = m_ViewController.DefaultCashFlowRuleDescription;
        }

        /// <summary>
        /// Pushes the investment horizon spin value to the controller, unless the spin edit's Tag
        /// is set.
        /// </summary>
        private void OnInvestmentHorizonEditValueChanged(object sender, System.EventArgs e)
        {
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnInvestmentHorizonEditValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                if ((sender as SpinEdit).Tag == null)
                {
                    double nuTicks = Convert.ToDouble((sender as SpinEdit).EditValue);
                    m_ViewController.SetInvestmentHorizon(TGUIElementID.idInvestmentHorizonInMonths, nuTicks);
                }
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// The chosen date goes through ValidateMonthlyDate before SetEffectiveStartDate. This is
        /// the same step the parameter grid applies to date-valued parameters.
        /// </summary>
        private void OnEffectiveStartDateValueChanged(object sender, System.EventArgs e)
        {
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnEffectiveStartDateValueChanged(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                if ((sender as CalendarCombo).Tag == null)
                    m_ViewController.SetEffectiveStartDate(TGUIElementID.idEffectiveStartDate, m_ViewController.ValidateMonthlyDate((sender as CalendarCombo).Value));
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Hands the choice of per-row cell editor to the controller. The date, text, spin and
        /// combo repository items registered on m_grid_Parameters are the editors available to it.
        /// </summary>
        private void OnCashFlowRuleParameterGridCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            m_ViewController.DefinedWealthRulesCustomRowCellEdit(sender as DevExpress.XtraGrid.Views.Grid.GridView, e);
        }

        /// <summary>
        /// Fires after a parameter cell value is posted, and always rebuilds the description as a
        /// cfptValue change. The typed change is handled earlier, in
        /// OnRuleParametersCellValueChanging.
        /// </summary>
        private void OnRuleParametersCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            m_label_RuleDescription.Text = m_ViewController.RefreshRuleDescription(TCashFlowParameterType.cfptValue, false);
        }	

        /// <summary>
        /// Fires while a parameter cell's editor value changes, before it is posted. The pending
        /// value is written to the controller at once so the description can follow each edit.
        /// </summary>
        private void OnRuleParametersCellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            TCashFlowParameterType paramType = TCashFlowParameterType.cfptValue;

            // The column loosely refers to the underlying database column.
            string column = m_ViewController.WealthConfigDataSet.WealthRuleParameterConfig.ParameterNameColumn.ColumnName;
            // The row's parameter name is read from the focused row's ParameterName display text.
            // The controller receives it by name, and it is also parsed into cfpType.
            string sCashFlowRuleParameter = (sender as GridView).GetFocusedRowCellDisplayText(column);
            TCashFlowParameterType cfpType = TCashFlowParameterType.cfptUndefined;
            // The parsed cfpType is used only by the numeric branch below; the date branch passes
            // the name alone.
            Utility.StringToCashFlowParameterType(sCashFlowRuleParameter, out cfpType);

            // A non-null Tag on the grid view skips the whole update, so the controller's
            // parameters and the description stay as they were.
            if ((sender as GridView).Tag == null)
            {
                // hard code until new datatype is added for date values. 
                if (e.Value is System.DateTime)
                {
                    DateTime val = Convert.ToDateTime(e.Value);
                    // Dates are normalized by ValidateMonthlyDate before storing, just like the
                    // effective start date field.
                    DateTime temp = m_ViewController.ValidateMonthlyDate(val);
                    paramType = m_ViewController.SetWealthParameter(sCashFlowRuleParameter, temp);
                }
                else
                {
                    // Non-date values are converted by the controller using the parameter's type
                    // before storing; for example, a numeric cell goes through
                    // NumericWealthParameterInFormattedDenomination.
                    Object val = m_ViewController.NumericWealthParameterInFormattedDenomination(cfpType, e.Value, true);

                    paramType = m_ViewController.SetWealthParameter(sCashFlowRuleParameter, val);
                }
                (sender as GridView).RefreshData();
                // SetWealthParameter returns which parameter type it changed. That value, rather
                // than a fixed cfptValue, drives the description refresh, and the view's
                // RefreshData before it redraws the rows with the stored value.
                m_label_RuleDescription.Text = m_ViewController.RefreshRuleDescription(paramType, false);
            }
        }

        private void OnRuleParametersHiddenEditor(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// This handler is wired to the defined-rules grid's EditorKeyDown and to its view's
        /// KeyDown. In the view case the sender is the GridView, whose selected row handles are
        /// passed on.
        /// </summary>
        private void OnDefinedWealthRulesEditorKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnDefinedWealthRulesEditorKeyDown(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                // Only the Delete key acts. Multi-select is on, so every selected rule row is
                // deleted in one call; unlike the popup path, the panels are not reset afterwards.
                if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    m_ViewController.DeleteRule(TGUIElementID.idDefinedInvestableWealthRules, view.GetSelectedRows());
                }
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Right-click on a row opens a one-item delete menu; left-click on a row enters edit mode
        /// for that rule. Clicks outside any row do nothing.
        /// </summary>
        private void OnDefinedWealthRulesGridMouseClick(object sender, MouseEventArgs e)
        {
            // mouse right click brings the context sensitive menu to allow one to delete rows
            if (e.Button.Equals(MouseButtons.Right))
            {
                GridControl grid = sender as GridControl;
                GridView view = grid.MainView as GridView;

                // The hit test uses the current cursor position, converted to grid coordinates, so
                // only clicks that land on a data row pass the InRow check.
                var rowAtCursor = view.CalcHitInfo(grid.PointToClient(Control.MousePosition));
                if (rowAtCursor.InRow)
                {
                    // A new popup menu is built on each right-click, holding only the delete bar
                    // item that InitializeComponent registered with m_barManager.
                    DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu(m_barManager);
                    popupMenu.AddItem(m_barButton_DeleteRules);
                    popupMenu.ShowPopup(grid.PointToScreen(e.Location));
                }
            }
            else if (e.Button.Equals(MouseButtons.Left))
            {
                GridControl grid = sender as GridControl;
                GridView view = grid.MainView as GridView;

                var rowAtCursor = view.CalcHitInfo(grid.PointToClient(Control.MousePosition));
                if (rowAtCursor.InRow)
                {
                    // Edit mode hides Add, shows the Update/Cancel panel, and renumbers the
                    // captions so the disabled type step reads as edit mode.
                    m_button_AddRule.Visible = false;
                    m_panel_EditButtons.Visible = true;
                    m_panel_SelectRuleType.Text = "(Edit Mode)";
                    m_panel_RuleParameters.Text = "Step 1: Edit Rule Parameters";
                    m_panel_AddRule.Text = "Step 2: Update Existing Rule";
                    int rowHandle = rowAtCursor.RowHandle;
                    // The row handle under the cursor tells the controller which rule to load. The
                    // parameter grid is then shown and refreshed so it displays that rule's
                    // values.
                    m_ViewController.EditExistingRule(rowHandle);

                    m_grid_Parameters.Visible = true;
                    m_grid_Parameters.RefreshDataSource();

                    m_label_RuleDescription.Text = m_ViewController.RefreshRuleDescription(TCashFlowParameterType.cfptValue, false);

                    // Shows the controller's overlay over the rule-type list for the whole edit.
                    // OnCancelRuleEditClick removes it with HideUIFeedbackOverlay.
                    m_ViewController.ShowUIFeedbackOverlay(m_listBox_RuleTypes, null);
                }
            }
        }

		/// <summary>
		/// Runs when the popup's Delete Rule(s) item is clicked. Unlike the Delete-key path, this
		/// one also leaves edit mode afterwards.
		/// </summary>
		private void OnDeleteRulesBarButtonClick(object sender, ItemClickEventArgs e)
		{
            bool indented = false;
            if (DebugLogger.WealthConfigurationLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.WealthConfigurationLog, "{0}Entering: FormWealthConfiguration.OnDeleteRulesBarButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                indented = true;
                IndentationState.Indent();
            }

            try
            {
                // Deletes every selected row of the defined-rules view, not only the row that was
                // right-clicked.
                m_ViewController.DeleteRule(TGUIElementID.idDefinedInvestableWealthRules, m_gridView_DefinedWealthRules.GetSelectedRows());
                // Null arguments are fine here because the cancel routine never reads its sender
                // or event args.
                OnCancelRuleEditClick(null, null);
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
		}

        /// <summary>
        /// The decision on which parameter rows stay visible is left to the controller. This is how
        /// the grid shows only the rows relevant to the selected rule type.
        /// </summary>
        private void OnRuleParametersCustomRowFilter(System.Object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {
            m_ViewController.RuleParametersCustomRowFilter(m_gridView_Parameters, e);
        }

        /// <summary>
        /// Names the parameter grid for the add, update and cancel paths, which close its open
        /// editor through DefaultView.
        /// </summary>
        private GridControl RuleParametersGrid
        {
            get { return m_grid_Parameters; }
        }

		#endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.Dock.UIPanelManager m_panel_Manager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SummaryOfRules;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SummaryOfRulesContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AddRule;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AddRuleContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_SelectRuleAndParameters;
        private Janus.Windows.UI.Dock.UIPanel m_panel_GlobalParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_GlobalParametersContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectRuleType;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectRuleTypeContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_RuleParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_RuleParametersContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Spacer;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SpacerContainer;
        private DevExpress.XtraEditors.LabelControl m_label_RuleDescription;
        private DevExpress.XtraEditors.SimpleButton m_button_AddRule;
        private DevExpress.XtraEditors.DateEdit m_dateEdit_StartDate;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl m_label_cfRuleFixedNominalDollar;
        private DevExpress.XtraEditors.ComboBoxEdit m_combo_CashFlowDirection;
        private DevExpress.XtraEditors.ComboBoxEdit m_combo_CashFlowPeriodicity;
        private DevExpress.XtraEditors.DateEdit m_dateEdit_EndDate;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_Amount;
        private DevExpress.XtraEditors.SimpleButton m_BtnCreateRuleNDF;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControl_CashFlowPeriodicity;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControl_Amount;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControl_CashFlowDirection;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControl_StartDate;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControl_EndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemNewNDF;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl m_label_InvestmentHorizon;
        private DevExpress.XtraEditors.LabelControl m_label_EffectiveStartDate;
        private Janus.Windows.CalendarCombo.CalendarCombo m_calendarCombo_EffectiveStartDate;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_InvestmentHorizon;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_RuleTypes;
        private DevExpress.XtraGrid.GridControl m_grid_Parameters;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Parameters;
        private DevExpress.XtraGrid.GridControl m_grid_DefinedWealthRules;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_DefinedWealthRules;
        private DevExpress.XtraEditors.SimpleButton m_button_LoadXMLRules;
        private System.Windows.Forms.BindingSource m_wealthConfigurationDataSetBindingSource;
        private System.Windows.Forms.OpenFileDialog m_openFileDialog_XML;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colCashFlowRuleType;
        private DevExpress.XtraGrid.Columns.GridColumn colParameterName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit m_repositoryItem_DateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_repositoryItem_TextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit m_repositoryItem_SpinEdit;
        private DevExpress.XtraEditors.SimpleButton m_button_SaveXMLRules;
        private System.Windows.Forms.SaveFileDialog m_saveFileDialog_XML;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit m_repositoryItem_DeleteRule;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private System.Windows.Forms.Panel m_panel_buttonSpacer;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem m_barButton_DeleteRules;
        private DevExpress.XtraEditors.SimpleButton m_button_UpdateRule;
        private System.Windows.Forms.Panel m_panel_SpacerRuleDescription;
        private System.Windows.Forms.Panel m_panel_SpacerCancel;
        private System.Windows.Forms.Panel m_panel_EditButtons;
        private DevExpress.XtraEditors.SimpleButton m_button_Cancel;

        /// <summary>
        /// Disposing the components container also disposes the panel manager, binding source and
        /// bar manager created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree as a panel group with four stacked tiles: global parameters with
        /// the XML buttons, the rule-type list beside the parameter grid, the add/edit buttons, and
        /// the defined-rules grid. It also wires every handler above. The Rule # column uses the
        /// format "0.", so an ID of 3 is shown as "3.".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWealthConfiguration));
            this.m_panel_Manager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_GlobalParameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_GlobalParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_button_SaveXMLRules = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_buttonSpacer = new System.Windows.Forms.Panel();
            this.m_spinEdit_InvestmentHorizon = new DevExpress.XtraEditors.SpinEdit();
            this.m_label_InvestmentHorizon = new DevExpress.XtraEditors.LabelControl();
            this.m_label_EffectiveStartDate = new DevExpress.XtraEditors.LabelControl();
            this.m_calendarCombo_EffectiveStartDate = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.m_button_LoadXMLRules = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_SelectRuleAndParameters = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectRuleType = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectRuleTypeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_RuleTypes = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_RuleParameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RuleParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_Parameters = new DevExpress.XtraGrid.GridControl();
            this.m_wealthConfigurationDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_gridView_Parameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParameterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repositoryItem_DateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.m_repositoryItem_TextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_repositoryItem_SpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_panel_Spacer = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SpacerContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_AddRule = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AddRuleContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_label_RuleDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_panel_SpacerRuleDescription = new System.Windows.Forms.Panel();
            this.m_button_AddRule = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_EditButtons = new System.Windows.Forms.Panel();
            this.m_button_UpdateRule = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_SpacerCancel = new System.Windows.Forms.Panel();
            this.m_button_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_SummaryOfRules = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SummaryOfRulesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_DefinedWealthRules = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_DefinedWealthRules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCashFlowRuleType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repositoryItem_DeleteRule = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.m_dateEdit_StartDate = new DevExpress.XtraEditors.DateEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.m_label_cfRuleFixedNominalDollar = new DevExpress.XtraEditors.LabelControl();
            this.m_combo_CashFlowDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_combo_CashFlowPeriodicity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_dateEdit_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.m_spinEdit_Amount = new DevExpress.XtraEditors.SpinEdit();
            this.m_BtnCreateRuleNDF = new DevExpress.XtraEditors.SimpleButton();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.m_layoutControl_CashFlowPeriodicity = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControl_Amount = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControl_CashFlowDirection = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControl_StartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControl_EndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemNewNDF = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_openFileDialog_XML = new System.Windows.Forms.OpenFileDialog();
            this.m_saveFileDialog_XML = new System.Windows.Forms.SaveFileDialog();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_barButton_DeleteRules = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Manager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_GlobalParameters)).BeginInit();
            this.m_panel_GlobalParameters.SuspendLayout();
            this.m_panel_GlobalParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_InvestmentHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectRuleAndParameters)).BeginInit();
            this.m_panel_SelectRuleAndParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectRuleType)).BeginInit();
            this.m_panel_SelectRuleType.SuspendLayout();
            this.m_panel_SelectRuleTypeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_RuleTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RuleParameters)).BeginInit();
            this.m_panel_RuleParameters.SuspendLayout();
            this.m_panel_RuleParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Parameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_wealthConfigurationDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Parameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_DateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_DateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_TextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_SpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Spacer)).BeginInit();
            this.m_panel_Spacer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AddRule)).BeginInit();
            this.m_panel_AddRule.SuspendLayout();
            this.m_panel_AddRuleContainer.SuspendLayout();
            this.m_panel_EditButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SummaryOfRules)).BeginInit();
            this.m_panel_SummaryOfRules.SuspendLayout();
            this.m_panel_SummaryOfRulesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_DefinedWealthRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_DefinedWealthRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_DeleteRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dateEdit_StartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dateEdit_StartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_combo_CashFlowDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_combo_CashFlowPeriodicity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dateEdit_EndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dateEdit_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_Amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_CashFlowPeriodicity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_CashFlowDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_StartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_EndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewNDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_Manager
            // 
            this.m_panel_Manager.AllowPanelDrag = false;
            this.m_panel_Manager.AllowPanelDrop = false;
            this.m_panel_Manager.ContainerControl = this;
            this.m_panel_Manager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
            this.m_panel_Manager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panel_Manager.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_panel_Manager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_panel_Manager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panel_Manager.DefaultPanelSettings.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Window;
            this.m_panel_Manager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.m_panel_Main.Id = new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_GlobalParameters.Id = new System.Guid("141c3122-8348-4068-8979-ebaec4bd642f");
            this.m_panel_Main.Panels.Add(this.m_panel_GlobalParameters);
            this.m_panel_SelectRuleAndParameters.Id = new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5");
            this.m_panel_SelectRuleAndParameters.StaticGroup = true;
            this.m_panel_SelectRuleType.Id = new System.Guid("063244af-ba2c-4619-b638-be4cf67a4540");
            this.m_panel_SelectRuleAndParameters.Panels.Add(this.m_panel_SelectRuleType);
            this.m_panel_RuleParameters.Id = new System.Guid("3d4edacb-db17-4b45-9413-d4e3ae2aeb03");
            this.m_panel_SelectRuleAndParameters.Panels.Add(this.m_panel_RuleParameters);
            this.m_panel_Spacer.Id = new System.Guid("5ac2189a-22e6-42d8-b93e-f2d40e2f19a4");
            this.m_panel_SelectRuleAndParameters.Panels.Add(this.m_panel_Spacer);
            this.m_panel_Main.Panels.Add(this.m_panel_SelectRuleAndParameters);
            this.m_panel_AddRule.Id = new System.Guid("529e1759-64eb-46ca-91b0-d975511fbe0d");
            this.m_panel_Main.Panels.Add(this.m_panel_AddRule);
            this.m_panel_SummaryOfRules.Id = new System.Guid("47b60a43-fe52-4e36-8604-827b80a1d105");
            this.m_panel_Main.Panels.Add(this.m_panel_SummaryOfRules);
            this.m_panel_Manager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panel_Manager.BeginPanelInfo();
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(852, 569), true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("141c3122-8348-4068-8979-ebaec4bd642f"), new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), 47, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 215, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("063244af-ba2c-4619-b638-be4cf67a4540"), new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), 200, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("3d4edacb-db17-4b45-9413-d4e3ae2aeb03"), new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), 648, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("5ac2189a-22e6-42d8-b93e-f2d40e2f19a4"), new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), 852, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("529e1759-64eb-46ca-91b0-d975511fbe0d"), new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), 65, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("47b60a43-fe52-4e36-8604-827b80a1d105"), new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), 230, true);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("141c3122-8348-4068-8979-ebaec4bd642f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("063244af-ba2c-4619-b638-be4cf67a4540"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("3d4edacb-db17-4b45-9413-d4e3ae2aeb03"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("5ac2189a-22e6-42d8-b93e-f2d40e2f19a4"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("529e1759-64eb-46ca-91b0-d975511fbe0d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("47b60a43-fe52-4e36-8604-827b80a1d105"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(852, 569);
            this.m_panel_Main.TabIndex = 4;
            this.m_panel_Main.Text = "Main";
            // 
            // m_panel_GlobalParameters
            // 
            this.m_panel_GlobalParameters.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_GlobalParameters.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_GlobalParameters.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_GlobalParameters.InnerContainer = this.m_panel_GlobalParametersContainer;
            this.m_panel_GlobalParameters.Location = new System.Drawing.Point(0, 0);
            this.m_panel_GlobalParameters.MaximumSize = new System.Drawing.Size(800, 50);
            this.m_panel_GlobalParameters.MinimumSize = new System.Drawing.Size(800, 50);
            this.m_panel_GlobalParameters.Name = "m_panel_GlobalParameters";
            this.m_panel_GlobalParameters.Size = new System.Drawing.Size(852, 50);
            this.m_panel_GlobalParameters.TabIndex = 4;
            this.m_panel_GlobalParameters.Text = "Global Wealth Parameters";
            // 
            // m_panel_GlobalParametersContainer
            // 
            this.m_panel_GlobalParametersContainer.Controls.Add(this.m_button_SaveXMLRules);
            this.m_panel_GlobalParametersContainer.Controls.Add(this.m_panel_buttonSpacer);
            this.m_panel_GlobalParametersContainer.Controls.Add(this.m_spinEdit_InvestmentHorizon);
            this.m_panel_GlobalParametersContainer.Controls.Add(this.m_label_InvestmentHorizon);
            this.m_panel_GlobalParametersContainer.Controls.Add(this.m_label_EffectiveStartDate);
            this.m_panel_GlobalParametersContainer.Controls.Add(this.m_calendarCombo_EffectiveStartDate);
            this.m_panel_GlobalParametersContainer.Controls.Add(this.m_button_LoadXMLRules);
            this.m_panel_GlobalParametersContainer.Location = new System.Drawing.Point(0, 23);
            this.m_panel_GlobalParametersContainer.Name = "m_panel_GlobalParametersContainer";
            this.m_panel_GlobalParametersContainer.Padding = new System.Windows.Forms.Padding(3);
            this.m_panel_GlobalParametersContainer.Size = new System.Drawing.Size(852, 27);
            this.m_panel_GlobalParametersContainer.TabIndex = 0;
            // 
            // m_button_SaveXMLRules
            // 
            this.m_button_SaveXMLRules.AllowFocus = false;
            this.m_button_SaveXMLRules.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_SaveXMLRules.Location = new System.Drawing.Point(684, 3);
            this.m_button_SaveXMLRules.Name = "m_button_SaveXMLRules";
            this.m_button_SaveXMLRules.Size = new System.Drawing.Size(80, 21);
            this.m_button_SaveXMLRules.TabIndex = 14;
            this.m_button_SaveXMLRules.Text = "Save to XML";
            this.m_button_SaveXMLRules.Click += new System.EventHandler(this.OnSaveRulesToXMLClick);
            // 
            // m_panel_buttonSpacer
            // 
            this.m_panel_buttonSpacer.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_buttonSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_buttonSpacer.Location = new System.Drawing.Point(764, 3);
            this.m_panel_buttonSpacer.Name = "m_panel_buttonSpacer";
            this.m_panel_buttonSpacer.Size = new System.Drawing.Size(5, 21);
            this.m_panel_buttonSpacer.TabIndex = 15;
            // 
            // m_spinEdit_InvestmentHorizon
            // 
            this.m_spinEdit_InvestmentHorizon.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_InvestmentHorizon.Location = new System.Drawing.Point(106, 4);
            this.m_spinEdit_InvestmentHorizon.Name = "m_spinEdit_InvestmentHorizon";
            this.m_spinEdit_InvestmentHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_InvestmentHorizon.Size = new System.Drawing.Size(60, 20);
            this.m_spinEdit_InvestmentHorizon.TabIndex = 12;
            this.m_spinEdit_InvestmentHorizon.EditValueChanged += new System.EventHandler(this.OnInvestmentHorizonEditValueChanged);
            // 
            // m_label_InvestmentHorizon
            // 
            this.m_label_InvestmentHorizon.Location = new System.Drawing.Point(3, 5);
            this.m_label_InvestmentHorizon.Name = "m_label_InvestmentHorizon";
            this.m_label_InvestmentHorizon.Padding = new System.Windows.Forms.Padding(3);
            this.m_label_InvestmentHorizon.Size = new System.Drawing.Size(100, 19);
            this.m_label_InvestmentHorizon.TabIndex = 11;
            this.m_label_InvestmentHorizon.Text = "Investment Horizon";
            // 
            // m_label_EffectiveStartDate
            // 
            this.m_label_EffectiveStartDate.Location = new System.Drawing.Point(201, 5);
            this.m_label_EffectiveStartDate.Name = "m_label_EffectiveStartDate";
            this.m_label_EffectiveStartDate.Padding = new System.Windows.Forms.Padding(3);
            this.m_label_EffectiveStartDate.Size = new System.Drawing.Size(102, 19);
            this.m_label_EffectiveStartDate.TabIndex = 10;
            this.m_label_EffectiveStartDate.Text = "Effective Start Date";
            // 
            // m_calendarCombo_EffectiveStartDate
            // 
            this.m_calendarCombo_EffectiveStartDate.DropDownCalendar.FirstMonth = new System.DateTime(2013, 11, 1, 0, 0, 0, 0);
            this.m_calendarCombo_EffectiveStartDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this.m_calendarCombo_EffectiveStartDate.Location = new System.Drawing.Point(309, 4);
            this.m_calendarCombo_EffectiveStartDate.Name = "m_calendarCombo_EffectiveStartDate";
            this.m_calendarCombo_EffectiveStartDate.Size = new System.Drawing.Size(100, 21);
            this.m_calendarCombo_EffectiveStartDate.TabIndex = 9;
            this.m_calendarCombo_EffectiveStartDate.Value = new System.DateTime(2012, 5, 17, 0, 0, 0, 0);
            this.m_calendarCombo_EffectiveStartDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this.m_calendarCombo_EffectiveStartDate.ValueChanged += new System.EventHandler(this.OnEffectiveStartDateValueChanged);
            // 
            // m_button_LoadXMLRules
            // 
            this.m_button_LoadXMLRules.AllowFocus = false;
            this.m_button_LoadXMLRules.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_LoadXMLRules.Location = new System.Drawing.Point(769, 3);
            this.m_button_LoadXMLRules.Name = "m_button_LoadXMLRules";
            this.m_button_LoadXMLRules.Size = new System.Drawing.Size(80, 21);
            this.m_button_LoadXMLRules.TabIndex = 13;
            this.m_button_LoadXMLRules.Text = "Load from XML";
            this.m_button_LoadXMLRules.Click += new System.EventHandler(this.OnLoadRulesFromXMLClick);
            // 
            // m_panel_SelectRuleAndParameters
            // 
            this.m_panel_SelectRuleAndParameters.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectRuleAndParameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectRuleAndParameters.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_SelectRuleAndParameters.Location = new System.Drawing.Point(0, 54);
            this.m_panel_SelectRuleAndParameters.MaximumSize = new System.Drawing.Size(800, 225);
            this.m_panel_SelectRuleAndParameters.MinimumSize = new System.Drawing.Size(800, 225);
            this.m_panel_SelectRuleAndParameters.Name = "m_panel_SelectRuleAndParameters";
            this.m_panel_SelectRuleAndParameters.Size = new System.Drawing.Size(852, 225);
            this.m_panel_SelectRuleAndParameters.TabIndex = 4;
            this.m_panel_SelectRuleAndParameters.Text = "Select Rules And Parameters";
            // 
            // m_panel_SelectRuleType
            // 
            this.m_panel_SelectRuleType.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectRuleType.InnerContainer = this.m_panel_SelectRuleTypeContainer;
            this.m_panel_SelectRuleType.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectRuleType.Name = "m_panel_SelectRuleType";
            this.m_panel_SelectRuleType.Size = new System.Drawing.Size(200, 225);
            this.m_panel_SelectRuleType.TabIndex = 4;
            this.m_panel_SelectRuleType.Text = "Step 1: Select Rule Type";
            // 
            // m_panel_SelectRuleTypeContainer
            // 
            this.m_panel_SelectRuleTypeContainer.Controls.Add(this.m_listBox_RuleTypes);
            this.m_panel_SelectRuleTypeContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_SelectRuleTypeContainer.Name = "m_panel_SelectRuleTypeContainer";
            this.m_panel_SelectRuleTypeContainer.Size = new System.Drawing.Size(198, 201);
            this.m_panel_SelectRuleTypeContainer.TabIndex = 0;
            // 
            // m_listBox_RuleTypes
            // 
            this.m_listBox_RuleTypes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_RuleTypes.DisplayMember = "CashFlowRule";
            this.m_listBox_RuleTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_RuleTypes.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.m_listBox_RuleTypes.Items.AddRange(new object[] {
            "Fixed Nominal Dollar",
            "Fixed Real Dollar",
            "Constant Growth Nominal Dollar",
            "Constant Growth Real Dollar",
            "Constant Index Surplus",
            "Constant Index Surplus Percentage",
            "Percent of Portfolio Value",
            "Smoothed Percent of Portfolio Value"});
            this.m_listBox_RuleTypes.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_RuleTypes.Name = "m_listBox_RuleTypes";
            this.m_listBox_RuleTypes.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.m_listBox_RuleTypes.Size = new System.Drawing.Size(198, 201);
            this.m_listBox_RuleTypes.TabIndex = 0;
            this.m_listBox_RuleTypes.ValueMember = "CashFlowRule";
            this.m_listBox_RuleTypes.SelectedIndexChanged += new System.EventHandler(this.OnRuleTypeSelectedIndexChanged);
            this.m_listBox_RuleTypes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnRuleTypeMouseDown);
            // 
            // m_panel_RuleParameters
            // 
            this.m_panel_RuleParameters.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RuleParameters.InnerContainer = this.m_panel_RuleParametersContainer;
            this.m_panel_RuleParameters.Location = new System.Drawing.Point(204, 0);
            this.m_panel_RuleParameters.Name = "m_panel_RuleParameters";
            this.m_panel_RuleParameters.Size = new System.Drawing.Size(648, 225);
            this.m_panel_RuleParameters.TabIndex = 4;
            this.m_panel_RuleParameters.Text = "Step 2: Set Rule Parameters";
            // 
            // m_panel_RuleParametersContainer
            // 
            this.m_panel_RuleParametersContainer.Controls.Add(this.m_grid_Parameters);
            this.m_panel_RuleParametersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_RuleParametersContainer.Name = "m_panel_RuleParametersContainer";
            this.m_panel_RuleParametersContainer.Size = new System.Drawing.Size(646, 201);
            this.m_panel_RuleParametersContainer.TabIndex = 0;
            // 
            // m_grid_Parameters
            // 
            this.m_grid_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_Parameters.Location = new System.Drawing.Point(0, 0);
            this.m_grid_Parameters.MainView = this.m_gridView_Parameters;
            this.m_grid_Parameters.Name = "m_grid_Parameters";
            this.m_grid_Parameters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repositoryItem_DateEdit,
            this.m_repositoryItem_TextEdit,
            this.m_repositoryItem_SpinEdit,
            this.repositoryItemComboBox1});
            this.m_grid_Parameters.Size = new System.Drawing.Size(646, 201);
            this.m_grid_Parameters.TabIndex = 0;
            this.m_grid_Parameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Parameters});
            // 
            // m_wealthConfigurationDataSetBindingSource
            // 
            this.m_wealthConfigurationDataSetBindingSource.DataSource = typeof(EvdeNor.Datasets.WealthConfigurationDataSet);
            this.m_wealthConfigurationDataSetBindingSource.Position = 0;
            // 
            // m_gridView_Parameters
            // 
            this.m_gridView_Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_Parameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParameterName,
            this.colValue});
            this.m_gridView_Parameters.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.m_gridView_Parameters.GridControl = this.m_grid_Parameters;
            this.m_gridView_Parameters.Name = "m_gridView_Parameters";
            this.m_gridView_Parameters.OptionsView.EnableAppearanceOddRow = true;
            this.m_gridView_Parameters.OptionsView.ShowColumnHeaders = false;
            this.m_gridView_Parameters.OptionsView.ShowGroupPanel = false;
            this.m_gridView_Parameters.OptionsView.ShowHorzLines = false;
            this.m_gridView_Parameters.OptionsView.ShowIndicator = false;
            this.m_gridView_Parameters.OptionsView.ShowVertLines = false;
            this.m_gridView_Parameters.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCashFlowRuleParameterGridCustomRowCellEdit);
            this.m_gridView_Parameters.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnRuleParametersCellValueChanged);
            this.m_gridView_Parameters.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnRuleParametersCellValueChanging);
            this.m_gridView_Parameters.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnRuleParametersCustomRowFilter);
            // 
            // colParameterName
            // 
            this.colParameterName.FieldName = "ParameterName";
            this.colParameterName.Name = "colParameterName";
            this.colParameterName.OptionsColumn.AllowEdit = false;
            this.colParameterName.OptionsColumn.AllowFocus = false;
            this.colParameterName.Visible = true;
            this.colParameterName.VisibleIndex = 0;
            this.colParameterName.Width = 323;
            // 
            // colValue
            // 
            this.colValue.FieldName = "ValueDisplayText";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 150;
            // 
            // m_repositoryItem_DateEdit
            // 
            this.m_repositoryItem_DateEdit.AllowFocused = false;
            this.m_repositoryItem_DateEdit.AutoHeight = false;
            this.m_repositoryItem_DateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_repositoryItem_DateEdit.Name = "m_repositoryItem_DateEdit";
            this.m_repositoryItem_DateEdit.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.m_repositoryItem_DateEdit.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.m_repositoryItem_DateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // m_repositoryItem_TextEdit
            // 
            this.m_repositoryItem_TextEdit.AllowFocused = false;
            this.m_repositoryItem_TextEdit.AutoHeight = false;
            this.m_repositoryItem_TextEdit.Name = "m_repositoryItem_TextEdit";
            // 
            // m_repositoryItem_SpinEdit
            // 
            this.m_repositoryItem_SpinEdit.AllowFocused = false;
            this.m_repositoryItem_SpinEdit.AutoHeight = false;
            this.m_repositoryItem_SpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_repositoryItem_SpinEdit.Name = "m_repositoryItem_SpinEdit";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // m_panel_Spacer
            // 
            this.m_panel_Spacer.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Spacer.Closed = true;
            this.m_panel_Spacer.InnerContainer = this.m_panel_SpacerContainer;
            this.m_panel_Spacer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Spacer.Name = "m_panel_Spacer";
            this.m_panel_Spacer.Size = new System.Drawing.Size(852, 134);
            this.m_panel_Spacer.TabIndex = 4;
            // 
            // m_panel_SpacerContainer
            // 
            this.m_panel_SpacerContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SpacerContainer.Name = "m_panel_SpacerContainer";
            this.m_panel_SpacerContainer.Size = new System.Drawing.Size(852, 134);
            this.m_panel_SpacerContainer.TabIndex = 0;
            // 
            // m_panel_AddRule
            // 
            this.m_panel_AddRule.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AddRule.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AddRule.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_AddRule.InnerContainer = this.m_panel_AddRuleContainer;
            this.m_panel_AddRule.Location = new System.Drawing.Point(0, 283);
            this.m_panel_AddRule.MaximumSize = new System.Drawing.Size(800, 65);
            this.m_panel_AddRule.MinimumSize = new System.Drawing.Size(800, 65);
            this.m_panel_AddRule.Name = "m_panel_AddRule";
            this.m_panel_AddRule.Size = new System.Drawing.Size(852, 65);
            this.m_panel_AddRule.TabIndex = 4;
            this.m_panel_AddRule.Text = "Step 3: Add Rule";
            // 
            // m_panel_AddRuleContainer
            // 
            this.m_panel_AddRuleContainer.Controls.Add(this.m_label_RuleDescription);
            this.m_panel_AddRuleContainer.Controls.Add(this.m_panel_SpacerRuleDescription);
            this.m_panel_AddRuleContainer.Controls.Add(this.m_button_AddRule);
            this.m_panel_AddRuleContainer.Controls.Add(this.m_panel_EditButtons);
            this.m_panel_AddRuleContainer.Location = new System.Drawing.Point(0, 23);
            this.m_panel_AddRuleContainer.Name = "m_panel_AddRuleContainer";
            this.m_panel_AddRuleContainer.Padding = new System.Windows.Forms.Padding(3);
            this.m_panel_AddRuleContainer.Size = new System.Drawing.Size(852, 42);
            this.m_panel_AddRuleContainer.TabIndex = 0;
            // 
            // m_label_RuleDescription
            // 
            this.m_label_RuleDescription.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.m_label_RuleDescription.AutoEllipsis = true;
            this.m_label_RuleDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_label_RuleDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_label_RuleDescription.Location = new System.Drawing.Point(3, 3);
            this.m_label_RuleDescription.Name = "m_label_RuleDescription";
            this.m_label_RuleDescription.Padding = new System.Windows.Forms.Padding(3);
            this.m_label_RuleDescription.Size = new System.Drawing.Size(545, 19);
            this.m_label_RuleDescription.TabIndex = 1;
            this.m_label_RuleDescription.Text = "Parameters must be selected first.";
            // 
            // m_panel_SpacerRuleDescription
            // 
            this.m_panel_SpacerRuleDescription.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_SpacerRuleDescription.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_SpacerRuleDescription.Location = new System.Drawing.Point(548, 3);
            this.m_panel_SpacerRuleDescription.Name = "m_panel_SpacerRuleDescription";
            this.m_panel_SpacerRuleDescription.Size = new System.Drawing.Size(16, 36);
            this.m_panel_SpacerRuleDescription.TabIndex = 3;
            // 
            // m_button_AddRule
            // 
            this.m_button_AddRule.AllowFocus = false;
            this.m_button_AddRule.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_AddRule.Image = ((System.Drawing.Image)(resources.GetObject("m_button_AddRule.Image")));
            this.m_button_AddRule.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.m_button_AddRule.Location = new System.Drawing.Point(564, 3);
            this.m_button_AddRule.MaximumSize = new System.Drawing.Size(90, 36);
            this.m_button_AddRule.MinimumSize = new System.Drawing.Size(90, 36);
            this.m_button_AddRule.Name = "m_button_AddRule";
            this.m_button_AddRule.Size = new System.Drawing.Size(90, 36);
            this.m_button_AddRule.TabIndex = 0;
            this.m_button_AddRule.Text = "Add Rule";
            this.m_button_AddRule.Click += new System.EventHandler(this.OnAddRuleClick);
            // 
            // m_panel_EditButtons
            // 
            this.m_panel_EditButtons.AutoSize = true;
            this.m_panel_EditButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_panel_EditButtons.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_EditButtons.Controls.Add(this.m_button_UpdateRule);
            this.m_panel_EditButtons.Controls.Add(this.m_panel_SpacerCancel);
            this.m_panel_EditButtons.Controls.Add(this.m_button_Cancel);
            this.m_panel_EditButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_EditButtons.Location = new System.Drawing.Point(654, 3);
            this.m_panel_EditButtons.Name = "m_panel_EditButtons";
            this.m_panel_EditButtons.Size = new System.Drawing.Size(195, 36);
            this.m_panel_EditButtons.TabIndex = 5;
            this.m_panel_EditButtons.Visible = false;
            // 
            // m_button_UpdateRule
            // 
            this.m_button_UpdateRule.AllowFocus = false;
            this.m_button_UpdateRule.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_UpdateRule.Image = ((System.Drawing.Image)(resources.GetObject("m_button_UpdateRule.Image")));
            this.m_button_UpdateRule.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.m_button_UpdateRule.Location = new System.Drawing.Point(0, 0);
            this.m_button_UpdateRule.MaximumSize = new System.Drawing.Size(100, 36);
            this.m_button_UpdateRule.MinimumSize = new System.Drawing.Size(100, 36);
            this.m_button_UpdateRule.Name = "m_button_UpdateRule";
            this.m_button_UpdateRule.Size = new System.Drawing.Size(100, 36);
            this.m_button_UpdateRule.TabIndex = 2;
            this.m_button_UpdateRule.Text = "Update Rule";
            this.m_button_UpdateRule.ToolTip = "Commit edits on selected existing rule.";
            this.m_button_UpdateRule.Click += new System.EventHandler(this.OnUpdateRuleClick);
            // 
            // m_panel_SpacerCancel
            // 
            this.m_panel_SpacerCancel.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_SpacerCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_SpacerCancel.Location = new System.Drawing.Point(100, 0);
            this.m_panel_SpacerCancel.MaximumSize = new System.Drawing.Size(5, 36);
            this.m_panel_SpacerCancel.MinimumSize = new System.Drawing.Size(5, 36);
            this.m_panel_SpacerCancel.Name = "m_panel_SpacerCancel";
            this.m_panel_SpacerCancel.Size = new System.Drawing.Size(5, 36);
            this.m_panel_SpacerCancel.TabIndex = 4;
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.AllowFocus = false;
            this.m_button_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_button_Cancel.Image")));
            this.m_button_Cancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.m_button_Cancel.Location = new System.Drawing.Point(105, 0);
            this.m_button_Cancel.MaximumSize = new System.Drawing.Size(90, 36);
            this.m_button_Cancel.MinimumSize = new System.Drawing.Size(90, 36);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(90, 36);
            this.m_button_Cancel.TabIndex = 4;
            this.m_button_Cancel.Text = "Cancel";
            this.m_button_Cancel.ToolTip = "Discard edits to selected existing rule.";
            this.m_button_Cancel.Click += new System.EventHandler(this.OnCancelRuleEditClick);
            // 
            // m_panel_SummaryOfRules
            // 
            this.m_panel_SummaryOfRules.InnerContainer = this.m_panel_SummaryOfRulesContainer;
            this.m_panel_SummaryOfRules.Location = new System.Drawing.Point(0, 352);
            this.m_panel_SummaryOfRules.Name = "m_panel_SummaryOfRules";
            this.m_panel_SummaryOfRules.Size = new System.Drawing.Size(852, 217);
            this.m_panel_SummaryOfRules.TabIndex = 4;
            this.m_panel_SummaryOfRules.Text = "Defined Wealth Rules";
            // 
            // m_panel_SummaryOfRulesContainer
            // 
            this.m_panel_SummaryOfRulesContainer.Controls.Add(this.m_grid_DefinedWealthRules);
            this.m_panel_SummaryOfRulesContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_SummaryOfRulesContainer.Name = "m_panel_SummaryOfRulesContainer";
            this.m_panel_SummaryOfRulesContainer.Size = new System.Drawing.Size(850, 193);
            this.m_panel_SummaryOfRulesContainer.TabIndex = 0;
            // 
            // m_grid_DefinedWealthRules
            // 
            this.m_grid_DefinedWealthRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_DefinedWealthRules.Location = new System.Drawing.Point(0, 0);
            this.m_grid_DefinedWealthRules.MainView = this.m_gridView_DefinedWealthRules;
            this.m_grid_DefinedWealthRules.Name = "m_grid_DefinedWealthRules";
            this.m_grid_DefinedWealthRules.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repositoryItem_DeleteRule});
            this.m_grid_DefinedWealthRules.Size = new System.Drawing.Size(850, 193);
            this.m_grid_DefinedWealthRules.TabIndex = 0;
            this.m_grid_DefinedWealthRules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_DefinedWealthRules});
            this.m_grid_DefinedWealthRules.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDefinedWealthRulesEditorKeyDown);
            this.m_grid_DefinedWealthRules.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnDefinedWealthRulesGridMouseClick);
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
            this.m_gridView_DefinedWealthRules.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDefinedWealthRulesEditorKeyDown);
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
            // m_dateEdit_StartDate
            // 
            this.m_dateEdit_StartDate.EditValue = null;
            this.m_dateEdit_StartDate.Location = new System.Drawing.Point(115, 105);
            this.m_dateEdit_StartDate.Name = "m_dateEdit_StartDate";
            this.m_dateEdit_StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_dateEdit_StartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_dateEdit_StartDate.Size = new System.Drawing.Size(127, 20);
            this.m_dateEdit_StartDate.StyleController = this.layoutControl1;
            this.m_dateEdit_StartDate.TabIndex = 8;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.m_label_cfRuleFixedNominalDollar);
            this.layoutControl1.Controls.Add(this.m_combo_CashFlowDirection);
            this.layoutControl1.Controls.Add(this.m_dateEdit_StartDate);
            this.layoutControl1.Controls.Add(this.m_combo_CashFlowPeriodicity);
            this.layoutControl1.Controls.Add(this.m_dateEdit_EndDate);
            this.layoutControl1.Controls.Add(this.m_spinEdit_Amount);
            this.layoutControl1.Controls.Add(this.m_BtnCreateRuleNDF);
            this.layoutControl1.Controls.Add(this.dateEdit1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(764, 233, 250, 350);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(629, 349);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // m_label_cfRuleFixedNominalDollar
            // 
            this.m_label_cfRuleFixedNominalDollar.Location = new System.Drawing.Point(15, 15);
            this.m_label_cfRuleFixedNominalDollar.Name = "m_label_cfRuleFixedNominalDollar";
            this.m_label_cfRuleFixedNominalDollar.Size = new System.Drawing.Size(599, 20);
            this.m_label_cfRuleFixedNominalDollar.StyleController = this.layoutControl1;
            this.m_label_cfRuleFixedNominalDollar.TabIndex = 12;
            this.m_label_cfRuleFixedNominalDollar.Text = "2. Set Parameters (Fixed Nominal Dollar)";
            // 
            // m_combo_CashFlowDirection
            // 
            this.m_combo_CashFlowDirection.EditValue = "Income";
            this.m_combo_CashFlowDirection.Location = new System.Drawing.Point(115, 45);
            this.m_combo_CashFlowDirection.Name = "m_combo_CashFlowDirection";
            this.m_combo_CashFlowDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_combo_CashFlowDirection.Properties.Items.AddRange(new object[] {
            "Contribution",
            "Disbursement"});
            this.m_combo_CashFlowDirection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_combo_CashFlowDirection.Size = new System.Drawing.Size(127, 20);
            this.m_combo_CashFlowDirection.StyleController = this.layoutControl1;
            this.m_combo_CashFlowDirection.TabIndex = 11;
            // 
            // m_combo_CashFlowPeriodicity
            // 
            this.m_combo_CashFlowPeriodicity.EditValue = "Monthly";
            this.m_combo_CashFlowPeriodicity.Location = new System.Drawing.Point(115, 75);
            this.m_combo_CashFlowPeriodicity.Name = "m_combo_CashFlowPeriodicity";
            this.m_combo_CashFlowPeriodicity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_combo_CashFlowPeriodicity.Properties.Items.AddRange(new object[] {
            "Daily",
            "Monthly",
            "Quarterly",
            "Yearly"});
            this.m_combo_CashFlowPeriodicity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_combo_CashFlowPeriodicity.Size = new System.Drawing.Size(127, 20);
            this.m_combo_CashFlowPeriodicity.StyleController = this.layoutControl1;
            this.m_combo_CashFlowPeriodicity.TabIndex = 4;
            // 
            // m_dateEdit_EndDate
            // 
            this.m_dateEdit_EndDate.EditValue = null;
            this.m_dateEdit_EndDate.Location = new System.Drawing.Point(115, 135);
            this.m_dateEdit_EndDate.Name = "m_dateEdit_EndDate";
            this.m_dateEdit_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_dateEdit_EndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_dateEdit_EndDate.Size = new System.Drawing.Size(127, 20);
            this.m_dateEdit_EndDate.StyleController = this.layoutControl1;
            this.m_dateEdit_EndDate.TabIndex = 9;
            // 
            // m_spinEdit_Amount
            // 
            this.m_spinEdit_Amount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_Amount.Location = new System.Drawing.Point(115, 165);
            this.m_spinEdit_Amount.Name = "m_spinEdit_Amount";
            this.m_spinEdit_Amount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_Amount.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_spinEdit_Amount.Size = new System.Drawing.Size(127, 20);
            this.m_spinEdit_Amount.StyleController = this.layoutControl1;
            this.m_spinEdit_Amount.TabIndex = 6;
            // 
            // m_BtnCreateRuleNDF
            // 
            this.m_BtnCreateRuleNDF.Location = new System.Drawing.Point(511, 277);
            this.m_BtnCreateRuleNDF.Name = "m_BtnCreateRuleNDF";
            this.m_BtnCreateRuleNDF.Size = new System.Drawing.Size(106, 36);
            this.m_BtnCreateRuleNDF.StyleController = this.layoutControl1;
            this.m_BtnCreateRuleNDF.TabIndex = 12;
            this.m_BtnCreateRuleNDF.Text = "Create New Rule";
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(12, 317);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(605, 20);
            this.dateEdit1.StyleController = this.layoutControl1;
            this.dateEdit1.TabIndex = 13;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.m_layoutControl_CashFlowPeriodicity,
            this.m_layoutControl_Amount,
            this.m_layoutControl_CashFlowDirection,
            this.m_layoutControl_StartDate,
            this.m_layoutControl_EndDate,
            this.layoutControlItem8,
            this.layoutItemNewNDF,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(629, 349);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // m_layoutControl_CashFlowPeriodicity
            // 
            this.m_layoutControl_CashFlowPeriodicity.Control = this.m_combo_CashFlowPeriodicity;
            this.m_layoutControl_CashFlowPeriodicity.CustomizationFormText = "Cashflow Periodicity";
            this.m_layoutControl_CashFlowPeriodicity.Location = new System.Drawing.Point(0, 60);
            this.m_layoutControl_CashFlowPeriodicity.MaxSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_CashFlowPeriodicity.MinSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_CashFlowPeriodicity.Name = "m_layoutControl_CashFlowPeriodicity";
            this.m_layoutControl_CashFlowPeriodicity.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.m_layoutControl_CashFlowPeriodicity.Size = new System.Drawing.Size(609, 30);
            this.m_layoutControl_CashFlowPeriodicity.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.m_layoutControl_CashFlowPeriodicity.Text = "Cashflow Periodicity";
            this.m_layoutControl_CashFlowPeriodicity.TextSize = new System.Drawing.Size(96, 13);
            // 
            // m_layoutControl_Amount
            // 
            this.m_layoutControl_Amount.Control = this.m_spinEdit_Amount;
            this.m_layoutControl_Amount.CustomizationFormText = "Value";
            this.m_layoutControl_Amount.Location = new System.Drawing.Point(0, 150);
            this.m_layoutControl_Amount.MaxSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_Amount.MinSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_Amount.Name = "m_layoutControl_Amount";
            this.m_layoutControl_Amount.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.m_layoutControl_Amount.Size = new System.Drawing.Size(609, 30);
            this.m_layoutControl_Amount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.m_layoutControl_Amount.Text = "Amount";
            this.m_layoutControl_Amount.TextSize = new System.Drawing.Size(96, 13);
            // 
            // m_layoutControl_CashFlowDirection
            // 
            this.m_layoutControl_CashFlowDirection.Control = this.m_combo_CashFlowDirection;
            this.m_layoutControl_CashFlowDirection.CustomizationFormText = "layoutControlItem4";
            this.m_layoutControl_CashFlowDirection.Location = new System.Drawing.Point(0, 30);
            this.m_layoutControl_CashFlowDirection.MaxSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_CashFlowDirection.MinSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_CashFlowDirection.Name = "m_layoutControl_CashFlowDirection";
            this.m_layoutControl_CashFlowDirection.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.m_layoutControl_CashFlowDirection.Size = new System.Drawing.Size(609, 30);
            this.m_layoutControl_CashFlowDirection.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.m_layoutControl_CashFlowDirection.Text = "Cashflow Direction";
            this.m_layoutControl_CashFlowDirection.TextSize = new System.Drawing.Size(96, 13);
            // 
            // m_layoutControl_StartDate
            // 
            this.m_layoutControl_StartDate.Control = this.m_dateEdit_StartDate;
            this.m_layoutControl_StartDate.CustomizationFormText = "layoutControlItem5";
            this.m_layoutControl_StartDate.Location = new System.Drawing.Point(0, 90);
            this.m_layoutControl_StartDate.MaxSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_StartDate.MinSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_StartDate.Name = "m_layoutControl_StartDate";
            this.m_layoutControl_StartDate.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.m_layoutControl_StartDate.Size = new System.Drawing.Size(609, 30);
            this.m_layoutControl_StartDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.m_layoutControl_StartDate.Text = "Start Date";
            this.m_layoutControl_StartDate.TextSize = new System.Drawing.Size(96, 13);
            // 
            // m_layoutControl_EndDate
            // 
            this.m_layoutControl_EndDate.Control = this.m_dateEdit_EndDate;
            this.m_layoutControl_EndDate.CustomizationFormText = "End Date";
            this.m_layoutControl_EndDate.Location = new System.Drawing.Point(0, 120);
            this.m_layoutControl_EndDate.MaxSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_EndDate.MinSize = new System.Drawing.Size(237, 30);
            this.m_layoutControl_EndDate.Name = "m_layoutControl_EndDate";
            this.m_layoutControl_EndDate.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.m_layoutControl_EndDate.Size = new System.Drawing.Size(609, 30);
            this.m_layoutControl_EndDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.m_layoutControl_EndDate.Text = "End Date";
            this.m_layoutControl_EndDate.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.m_label_cfRuleFixedNominalDollar;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(73, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem8.Size = new System.Drawing.Size(609, 30);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutItemNewNDF
            // 
            this.layoutItemNewNDF.Control = this.m_BtnCreateRuleNDF;
            this.layoutItemNewNDF.CustomizationFormText = "layoutControlItem45";
            this.layoutItemNewNDF.Location = new System.Drawing.Point(499, 265);
            this.layoutItemNewNDF.MaxSize = new System.Drawing.Size(110, 40);
            this.layoutItemNewNDF.MinSize = new System.Drawing.Size(110, 40);
            this.layoutItemNewNDF.Name = "layoutItemNewNDF";
            this.layoutItemNewNDF.Size = new System.Drawing.Size(110, 40);
            this.layoutItemNewNDF.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemNewNDF.Text = "layoutItemNewNDF";
            this.layoutItemNewNDF.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemNewNDF.TextToControlDistance = 0;
            this.layoutItemNewNDF.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 180);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 1);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(609, 85);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 265);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(499, 40);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dateEdit1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 305);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(609, 24);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // m_openFileDialog_XML
            // 
            this.m_openFileDialog_XML.DefaultExt = "xml";
            this.m_openFileDialog_XML.Filter = "XML files|*.xml";
            this.m_openFileDialog_XML.RestoreDirectory = true;
            this.m_openFileDialog_XML.Title = "Open Cash Flow Rules Configuration File";
            this.m_openFileDialog_XML.FileOk += new System.ComponentModel.CancelEventHandler(this.OnOpenXMLFileOK);
            // 
            // m_saveFileDialog_XML
            // 
            this.m_saveFileDialog_XML.Filter = "XML files|*.xml";
            this.m_saveFileDialog_XML.RestoreDirectory = true;
            this.m_saveFileDialog_XML.Title = "Save Cash Flow Rules Configuration File";
            this.m_saveFileDialog_XML.FileOk += new System.ComponentModel.CancelEventHandler(this.OnSaveXMLFileOK);
            // 
            // m_barManager
            // 
            this.m_barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_barButton_DeleteRules});
            this.m_barManager.MaxItemId = 1;
            this.m_barManager.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(858, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 575);
            this.barDockControlBottom.Size = new System.Drawing.Size(858, 25);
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
            this.barDockControlRight.Location = new System.Drawing.Point(858, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 575);
            // 
            // m_barButton_DeleteRules
            // 
            this.m_barButton_DeleteRules.Caption = "Delete Rule(s)";
            this.m_barButton_DeleteRules.Id = 0;
            this.m_barButton_DeleteRules.Name = "m_barButton_DeleteRules";
            this.m_barButton_DeleteRules.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteRulesBarButtonClick);
            // 
            // FormWealthConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormWealthConfiguration";
            this.Size = new System.Drawing.Size(858, 600);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Manager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_GlobalParameters)).EndInit();
            this.m_panel_GlobalParameters.ResumeLayout(false);
            this.m_panel_GlobalParametersContainer.ResumeLayout(false);
            this.m_panel_GlobalParametersContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_InvestmentHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectRuleAndParameters)).EndInit();
            this.m_panel_SelectRuleAndParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectRuleType)).EndInit();
            this.m_panel_SelectRuleType.ResumeLayout(false);
            this.m_panel_SelectRuleTypeContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_RuleTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RuleParameters)).EndInit();
            this.m_panel_RuleParameters.ResumeLayout(false);
            this.m_panel_RuleParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Parameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_wealthConfigurationDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Parameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_DateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_DateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_TextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_SpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Spacer)).EndInit();
            this.m_panel_Spacer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AddRule)).EndInit();
            this.m_panel_AddRule.ResumeLayout(false);
            this.m_panel_AddRuleContainer.ResumeLayout(false);
            this.m_panel_AddRuleContainer.PerformLayout();
            this.m_panel_EditButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SummaryOfRules)).EndInit();
            this.m_panel_SummaryOfRules.ResumeLayout(false);
            this.m_panel_SummaryOfRulesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_DefinedWealthRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_DefinedWealthRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_DeleteRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dateEdit_StartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dateEdit_StartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_combo_CashFlowDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_combo_CashFlowPeriodicity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dateEdit_EndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dateEdit_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_Amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_CashFlowPeriodicity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_CashFlowDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_StartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_EndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewNDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
	}
}
