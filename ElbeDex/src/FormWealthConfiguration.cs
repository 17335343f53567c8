/*
 * Provides the screen for building a list of wealth cash flow rules. The user picks a rule type in
 * a list, sets that type's parameters in a grid, and then adds the rule or updates an existing
 * one. Defined rules appear in a summary grid, and a horizon and effective start date are set
 * above. Every data change goes through the view controller, which owns the dataset that the list
 * and both grids bind to. The constructor creates the controller, checks the licence and registers
 * the controls; OnFormStart must then repopulate before binding, and OnFormExit hands shutdown to
 * the controller. Most handlers forward a change only when the sending control's Tag is null, and
 * clicking a summary row enters edit mode until OnCancelRuleEditClick resets the screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BelteTroTypes;
using WPA30Licensing;
using EvdeNor;
using Janus.Windows.CalendarCombo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;

namespace ElbeDex
{
    /// <summary>
    /// A docked sub-form shown in the main form's display panel. Through ISubForm the main form
    /// drives it with OnFormStart when the form is shown and OnFormExit when the main form closes.
    /// </summary>
    public class FormWealthConfiguration : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        #region Private Members

        /* Form Sate Information */
        private FormMain m_MainForm;
        /// <summary>
        /// Created once in the constructor from the main form's session. It holds
        /// WealthConfigDataSet, and every rule, parameter, horizon, date, file and delete request
        /// in this class is sent through it.
        /// </summary>
        private WFWealthConfigurationViewController m_ViewController;

        #endregion

        #region Constructors Destructors Forms Initializers
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainForm">Reference to the main form.</param>
        public FormWealthConfiguration(FormMain mainForm)
        {
            // This call is required by the form designer.
            InitializeComponent();

            // Save the reference
            m_MainForm = mainForm;

            // The view controller must exist before RegisterExternalObservers runs below.
            m_ViewController = new WFWealthConfigurationViewController(mainForm.Session);

            // Both main form panels are initialised with null before the licence check and
            // observer registration run.
            m_MainForm.InitializeLeftNavigationPanel(null);

            m_MainForm.InitializeSideNotePanel(null);

            // The licence check runs once at construction. The XML buttons stay hidden for the
            // life of this control if the feature is off.
            InitializeSaveLoadWealthRulesAsXML();

            // This runs last, after InitializeComponent has created the controls and after the
            // controller exists, because each registration passes live control references to the
            // controller.
            RegisterExternalObservers();
        }

        /// <summary>
        /// Our Factory Method.
        /// </summary>
        /// <param name="mainForm">Reference to the main form.</param>
        /// <returns>A new wealth configuration user control.</returns>
        public static FormWealthConfiguration Create(FormMain mainForm)
        {
            // Only wraps the constructor; it adds no other setup.
            return new FormWealthConfiguration(mainForm);
        }

        /// <summary>
        /// This method is called by the MainForm when it is about to close.
        /// </summary>
        public void OnFormExit()
        {
            // Let the m_ViewController exit
            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// This method is called by the MainForm when the form opened by the user in its
        /// display panel.  This method is responsible for all view-side initialization.
        /// </summary>
        public void OnFormStart()
        {
            // The controller repopulates before the list and grids are bound, so they are bound to
            // data that is already filled.
            m_ViewController.RepopulateForm(); // Redraw the form.

            // Binding order is rule type list, then summary grid, then parameters grid. All three
            // read tables from the same controller dataset that RepopulateForm has just filled.
            InitializeCashFlowRuleTypeList();

            InitializeDefinedWealthRules();

            // The parameters grid ends up hidden. In this class, only the left-click row handler
            // makes it visible again.
            InitializeWealthRuleParameters();
        }


        /// <summary>
        /// Registers the wealth configuration sub-form with all external observers.
        /// </summary>
        private void RegisterExternalObservers()
        {
            // The parameters grid is registered twice: once as a plain component and once as a
            // scenario component. The rules data grid view id is registered with no control.
            m_ViewController.RegisterComponent(TGUIElementID.eComboBoxSelectParametersList, m_grid_Parameters);

            // The frequency id is registered with no control.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eSpinEditParametersFrequency, null);
            // The remaining scenario registrations pair each element id with the control that the
            // controller should update for it.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eSpinEditParametersTimeHorizon, m_spinEdit_InvestmentHorizon);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eDateTimePickerDateSelector, m_calendarCombo_EffectiveStartDate);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eListBoxRuleTypes, m_listBox_RuleTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eGridControlRuleParameters, m_button_AddRule);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ePropertyGridRuleTypes, m_grid_Parameters);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eLabelRuleDescription, m_label_RuleDescription);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.eGridControlDefinedRules, m_grid_DefinedWealthRules);
        }

        /// <summary>
        /// A helper function to initialize the cash flow rule types list box.
        /// </summary>
        private void InitializeCashFlowRuleTypeList()
        {
            // DisplayMember and ValueMember are the same column, so SelectedValue is the rule text
            // that SetSelectedCashFlowRuleType receives.
            m_listBox_RuleTypes.DataSource = m_ViewController.WealthConfigDataSet.CashRuleTypes;
            // Once DataSource is set, the list shows the rows of the CashRuleTypes table instead
            // of the literal items the designer adds.
            m_listBox_RuleTypes.DisplayMember = m_ViewController.WealthConfigDataSet.CashRuleTypes.CashFlowRuleColumn.ColumnName;
            m_listBox_RuleTypes.ValueMember = m_ViewController.WealthConfigDataSet.CashRuleTypes.CashFlowRuleColumn.ColumnName;
        }

        /// <summary>
        /// A helper function to initialize the defined wealth rules.
        /// </summary>
        private void InitializeDefinedWealthRules()
        {
            // Keep rule display grid up to date with dataset.
            m_grid_DefinedWealthRules.DataSource = m_ViewController.WealthConfigDataSet;
            // DataTable.ToString returns the table name, so DataMember binds to the WealthRules
            // table inside the dataset.
            m_grid_DefinedWealthRules.DataMember = m_ViewController.WealthConfigDataSet.WealthRules.ToString();
        }

        /// <summary>
        /// A helper function to initialize the wealth rules parameter configuration.
        /// </summary>
        private void InitializeWealthRuleParameters()
        {
            // Initialize parameters grid once.
            m_grid_Parameters.DataSource = m_ViewController.WealthConfigDataSet;
            // This binds to the parameter config table by name, in the same way as the rules grid.
            m_grid_Parameters.DataMember = m_ViewController.WealthConfigDataSet.WealthRuleParameterConfig.ToString();

            // The grid stays hidden until a rule type is picked or a rule is opened for edit.
            m_grid_Parameters.Visible = false;
        }

        /// <summary>
        /// Helper method to initialize the XML loader and saver.
        /// </summary>
        private void InitializeSaveLoadWealthRulesAsXML()
        {
            // If XML Feature is not turned on in the license, disable the Load/Save To XML buttons.
            if (!WPA30Licensing.LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_ENABLE_XMLWEALTHFILECONFIG))
            {
                // The click handlers stay attached in InitializeComponent, but the hidden buttons
                // cannot be clicked, so neither file dialog can be opened from this screen.
                m_button_LoadXMLRules.Visible = false;
                m_button_SaveXMLRules.Visible = false;
                // When the feature is enabled, the designer wiring of the buttons and dialogs is
                // left as is.
                return;
            }
 
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handle a selected index change by a mouse event on a different selected list box
        /// item.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnRuleTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                // The tripled braces in the format string print literal braces around each
                // argument. For example, {{{0}}} with the argument "X" prints "{X}".
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnRuleTypeSelectedIndexChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // The handler is attached only to m_listBox_RuleTypes, so sender is always that list
            // box.
            ListBoxControl listBox = sender as ListBoxControl;

            // Changes are forwarded to the view controller only while the list box Tag is null.
            // Any other Tag value makes this handler do nothing, so a selection set that way is
            // not sent back to the controller as a user choice.
            if (null == listBox.Tag)
            {
                // Indicate view initiated change.
                m_ViewController.SetSelectedCashFlowRuleType(TGUIElementID.eListBoxRuleTypes,
                                                             listBox.SelectedValue);

                // Choosing a rule type puts the buttons back into add mode. The panel captions are
                // not reset here; only OnCancelRuleEditClick does that.
                m_button_AddRule.Visible = true;
                m_panel_EditButtons.Visible = false;
            }
        }

        /// <summary>
        /// Set the selected rule type to allow single selection.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnRuleTypeMouseDown(object sender, MouseEventArgs e)
        {
            ListBoxControl listBox = sender as ListBoxControl;

            // The designer starts the list box with SelectionMode None, so no rule type can be
            // selected until the first click switches it to single selection here.
            listBox.SelectionMode = SelectionMode.One;
        }
        #region Load/Save XML Event Handlers
        /// <summary>
        /// Handle a click of the Load Rules from XML file button on the user interface.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnLoadRulesFromXMLClick(object sender, EventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                // The result of ShowDialog is not checked. Loading happens in OnOpenXMLFileOK,
                // which the dialog raises only when the user confirms a file.
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnLoadRulesFromXMLClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // Show the dialog
            m_openFileDialog_XML.ShowDialog();
        }

        /// <summary>
        /// Handle the click of the Save Rules to XML file button on the user interface.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
       private void OnSaveRulesToXMLClick(object sender, EventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                // As with loading, the dialog result is ignored here, and the save itself happens
                // in OnSaveXMLFileOK.
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnSaveRulesToXMLClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // Show the dialog
            m_saveFileDialog_XML.ShowDialog();
        }

        /// <summary>
        /// Pass the file name back to the view controller for validation and processing.  The view will handle any errors.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnOpenXMLFileOK(object sender, CancelEventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnOpenXMLFileOK(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // The name is read from the dialog field rather than from sender. Both refer to the
            // same dialog, because the handler is attached only to m_openFileDialog_XML.
            String fName = m_openFileDialog_XML.FileName;

            // FileOk is raised only when the user confirms a file, so cancelling the dialog loads
            // nothing. Errors are reported by the controller.
            m_ViewController.LoadCashFlowRulesFromXMLFile(TGUIElementID.guiWPAMgrWealthConfigurationFormXMLLoadOpenFileDialog, fName);
        }

        /// <summary>
        /// Pass the file name back to the view controller for saving.  The view will handle any errors.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnSaveXMLFileOK(object sender, CancelEventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnSaveXMLFileOK(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // The name is read from the dialog field. That is the same object that raises this
            // FileOk event.
            String fName = m_saveFileDialog_XML.FileName;

            // As with loading, this is reached only on confirmation. The controller handles write
            // errors.
            m_ViewController.SaveCashFlowRulesToXMLFile(TGUIElementID.guiWPAMgrWealthConfigurationFormXMLSaveFileDialog, fName);
        }
        #endregion
        /// <summary>
        /// Handle Add a new Rule by sending to ViewController a request for adding a new rule.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnAddRuleClick(object sender, EventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                // Add and Update call the same controller method, AddRule. They differ only in the
                // element id and the final flag, which is false here for a new rule and true in
                // OnUpdateRuleClick for an existing one.
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnAddRuleClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // CloseEditor commits any cell still being edited, so the value typed last is in the
            // data before AddRule reads the parameters.
            RuleParametersGrid.DefaultView.CloseEditor();

            // Indicate view initiated change.
            // Use default order rule order and create the rule.
            m_ViewController.AddRule(TGUIElementID.guiWPAMgrWealthConfigurationFormAddRuleButton, false);
            
            // Resetting through the cancel handler returns the screen to add mode after the rule
            // is created. This clears the summary selection and the parameters grid.
            OnCancelRuleEditClick(sender, e);
        }

        /// <summary>
        /// Handle the update rule request.  Update the existring content the grid itself. The
        /// view controller will handle the changes to the underlying data model.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnUpdateRuleClick(object sender, EventArgs e)
        {
            // This commits the open cell edit first, so the update uses the value typed last.
            RuleParametersGrid.DefaultView.CloseEditor();

            // Indicate view initiated change.
            m_ViewController.AddRule(TGUIElementID.guiWPAMgrWealthConfigurationFormUpdateRuleButton, true);

            // Return to add mode once the update has been handed to the view controller.
            OnCancelRuleEditClick(sender, e);
        }

        /// <summary>
        /// Cancel the rule editing.  Revert the parameters grid back to its pre-edit state. The
        /// underlying data model is not affected. 
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnCancelRuleEditClick(object sender, EventArgs e)
        {
            // Any pending cell edit is committed before the view resets. The model is not rolled
            // back here.
            RuleParametersGrid.DefaultView.CloseEditor();

            // This removes the overlay that edit mode places over the rule type list.
            m_ViewController.HideUIFeedbackOverlay(m_listBox_RuleTypes);

            // Indicate view initiated change.
            m_button_AddRule.Visible = true;
            // Add Rule and the Update/Cancel panel are always switched as an opposite pair in this
            // class: here, on rule type selection and on entering edit mode.
            m_panel_EditButtons.Visible = false;

            // Update the UI.
            m_panel_SelectRuleType.Text = "Step 1: Select Rule Type";
            // These captions restore the add-mode wording the designer starts with, replacing the
            // edit-mode captions set by the row click handler.
            m_panel_RuleParameters.Text = "Step 2: Set Rule Parameters";
            m_panel_AddRule.Text = "Step 3: Add Rule";
            // Clearing the summary selection keeps a later Delete key or menu delete from acting
            // on the rule that was just being edited.
            m_gridView_DefinedWealthRules.ClearSelection();

            // Having to manually as the user selection order is not guarenteed.
            m_ViewController.SetSelectedCashFlowRuleType(TGUIElementID.eListBoxRuleTypes,
                                                         TCashFlowRuleType.FixedNominalDollar.ToString());

            // The parameters grid is shown only in edit mode or after a rule type is chosen.
            // Cancel hides it again and restores the default description.
            m_grid_Parameters.Visible = false;
            // The default description replaces whatever text the last RefreshRuleDescription call
            // put in the label.
            m_label_RuleDescription.Text =
                m_ViewController.DefaultCashFlowRuleDescription;
        }

        /// <summary>
        /// Attached to the horizon spin edit's EditValueChanged event, so it runs for every value
        /// change, whether typed or spun.
        /// </summary>
        private void OnInvestmentHorizonEditValueChanged(object sender, EventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnInvestmentHorizonEditValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // The handler is attached only to m_spinEdit_InvestmentHorizon, so the cast yields
            // that editor. Its EditValue is a decimal, which starts at 0 from the designer, and it
            // is converted to double below; for example, 30 becomes 30.0.
            DevExpress.XtraEditors.SpinEdit spinEdit = sender
                                                        as DevExpress.XtraEditors.SpinEdit;


            // The horizon is sent to the model only when Tag is null. With any other Tag the edit
            // is ignored here, so a value set that way is not echoed back through
            // SetInvestmentHorizon.
            if (null == spinEdit.Tag)
            {
                // Get some data from the control
                Double investmentHorizon = Convert.ToDouble(spinEdit.EditValue);


                // Indicate view initiated change. Make the associvated datamodel change.
                m_ViewController.SetInvestmentHorizon(TGUIElementID.eSpinEditParametersTimeHorizon,
                                                      investmentHorizon);
            }
        }

        /// <summary>
        /// Attached to the calendar combo's ValueChanged event. The designer sets an initial Value
        /// while wiring happens, and that value is not sent anywhere because OnFormStart binds only
        /// later.
        /// </summary>
        private void OnEffectiveStartDateValueChanged(object sender, EventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnEffectiveStartDateValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // The call below casts sender again instead of using this local, but both refer to the
            // same CalendarCombo.
            CalendarCombo effectiveStartDate = sender as CalendarCombo;


            // Same Tag rule as the other handlers: only a null Tag forwards the date. The date is
            // passed through ValidateMonthlyDate before it reaches the model.
            if (null == effectiveStartDate.Tag)
            {
                // Indicate view initiated change.
                m_ViewController.SetEffectiveStartDate(TGUIElementID.eDateTimePickerDateSelector,
                                                       m_ViewController.ValidateMonthlyDate(((CalendarCombo)sender).Value));
            }
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// The grid raises this for each parameter cell it shows or edits. The controller assigns
        /// one of the grid's four repository items (date, text, spin or combo) as the editor for
        /// that row.
        /// </summary>
        private void OnCashFlowRuleParameterGridCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // The controller chooses the cell editor per row, such as date, spin or text from the
            // repository items.
            m_ViewController.DefinedWealthRulesCustomRowCellEdit(sender as GridView, e);
        }

        /// <summary>
        /// CellValueChanged fires after the edit is committed. Only the description label is
        /// refreshed here, and the model write is left to the changing handler below.
        /// </summary>
        private void OnRuleParametersCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // A committed value refreshes only the description, with an undefined parameter type.
            m_label_RuleDescription.Text = m_ViewController.RefreshRuleDescription(TCashFlowParameterType.cfptUndefined, false);
        }

        /// <summary>
        /// This runs on CellValueChanging, while the editor value is still changing, not after it
        /// is committed. Each change is written to the model and the description label is
        /// refreshed.
        /// </summary>
        private void OnRuleParametersCellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // This stays cfptUndefined when a non-null Tag skips the write.
            TCashFlowParameterType cashFlowParameterType = TCashFlowParameterType.cfptUndefined;
            // The column name comes from the dataset schema, so a renamed column in the dataset is
            // picked up without changing this handler.
            String strcfParameterName = m_ViewController.WealthConfigDataSet.WealthRuleParameterConfig.ParameterNameColumn.ColumnName;
            // The parameter name is read from the focused row, so the row being edited must be the
            // focused one. The same text is used both to parse the parameter type and as the key
            // passed to SetWealthParameter.
            String strPametertype = ((GridView)sender).GetFocusedRowCellDisplayText(strcfParameterName);
            // If the name text does not parse, the callee decides the result, because the out
            // argument is assigned there.
            TCashFlowParameterType parameterType = TCashFlowParameterType.cfptPeriodicity;
            // This overwrites the initial periodicity value, because an out argument is always
            // assigned by the callee.
            Utility.StringToCashFlowParameterType(strPametertype, out parameterType);

            // A non-null Tag on the parameters view suppresses the write, so values set that way
            // do not re-enter SetWealthParameter.
            if (null == ((GridView)sender).Tag)
            {
                // Date values go through ValidateMonthlyDate before they are stored. Every other
                // value type goes through the numeric denomination conversion with its flag set to
                // true.
                if (e.Value is DateTime)
                {
                    // e.Value is already known to be a DateTime, so this conversion only unboxes
                    // it.
                    DateTime inputDateTime = Convert.ToDateTime(e.Value);
                    DateTime validateMonthlyDate = m_ViewController.ValidateMonthlyDate(inputDateTime);
                    // The returned parameter type is kept for the description refresh after the
                    // view is refreshed.
                    cashFlowParameterType = m_ViewController.SetWealthParameter(strPametertype, validateMonthlyDate);
                }
                else
                {
                    // The type parsed from the row name chooses how the raw editor value is
                    // converted before it is stored.
                    object numericParameter = m_ViewController.NumericWealthParameterInFormattedDenomination(parameterType, e.Value, true);
                    cashFlowParameterType = m_ViewController.SetWealthParameter(strPametertype, numericParameter);
                }
                ((GridView)sender).RefreshData();

                // The refresh receives the parameter type that SetWealthParameter reports, not the
                // one parsed from the row text.
                m_label_RuleDescription.Text = m_ViewController.RefreshRuleDescription(cashFlowParameterType, false);
            }
        }

        private void OnRuleParametersHiddenEditor(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the Delete key does anything. Every other key passes through with no effect.
        /// </summary>
        private void OnDefinedWealthRulesEditorKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnDefinedWealthRulesEditorKeyDown(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // This handler is attached both to the grid's EditorKeyDown and to the view's KeyDown.
            // The sender can therefore be either, and the GridView cast only succeeds for the view
            // event.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // Indicate view initiated change.
                GridView gridView = sender as GridView;

                // GetSelectedRows returns the view's row handles. With MultiSelect on, this can be
                // several rows. Unlike the context menu delete, this path does not call
                // OnCancelRuleEditClick afterwards.
                m_ViewController.DeleteRule(TGUIElementID.eGridControlDefinedRules,
                                            gridView.GetSelectedRows());
            }
        }

        /// <summary>
        /// A right-click on a row opens the delete menu, and a left-click on a row opens that rule
        /// for editing. Any other button, or a click outside the rows, changes nothing.
        /// </summary>
        private void OnDefinedWealthRulesGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                // Pop-up menu
                GridControl gridControl = sender as GridControl;
                // MainView is the summary view set in InitializeComponent, so the cast yields
                // m_gridView_DefinedWealthRules.
                GridView view = gridControl.MainView as GridView;

                // MousePosition is read again in screen coordinates rather than taken from e, so
                // the hit test uses the cursor position at the moment the handler runs.
                GridHitInfo hitInfo = view.CalcHitInfo(gridControl.PointToClient(MousePosition));

                // The delete menu appears only when the click lands on a row. A click on empty
                // grid space shows nothing.
                if(hitInfo.InRow == true)
                {
                    // A new popup menu is built on each right-click and holds only the delete
                    // item.
                    PopupMenu menu = new PopupMenu(m_barManager);

                    // m_barButton_DeleteRules raises ItemClick, which runs
                    // OnDeleteRulesBarButtonClick and deletes every selected row, not just the row
                    // under the cursor.
                    menu.AddItem(m_barButton_DeleteRules);

                    // The menu is placed at the click location from e, converted from grid client
                    // coordinates to screen coordinates.
                    menu.ShowPopup(gridControl.PointToScreen(e.Location));
                }
            }
            else if (e.Button.Equals(MouseButtons.Left))
            {   
                GridControl gridControl = sender as GridControl;
                GridView view = gridControl.MainView as GridView;

                GridHitInfo hitInfo = view.CalcHitInfo(gridControl.PointToClient(MousePosition));

                // A left-click outside the rows leaves the current mode and captions unchanged.
                if (hitInfo.InRow == true)
                {
                    // Clicking a row switches to edit mode. Add Rule is hidden and Update/Cancel
                    // are shown until cancel, add, update or delete resets the screen.
                    m_button_AddRule.Visible = false;
                    // From here until a reset, Add Rule is hidden, so the only way to commit this
                    // rule's changes is Update Rule.
                    m_panel_EditButtons.Visible = true;

                    // Update the UI.
                    m_panel_SelectRuleType.Text = "(Edit Mode)";
                    // In edit mode the step numbers shift down by one, because rule type selection
                    // is not available for an existing rule.
                    m_panel_RuleParameters.Text = "Step 1: Edit Rule Parameters";
                    m_panel_AddRule.Text = "Step 2: Update Existing Rule";

                    // InRow is true, so this is a data row handle. That handle is what
                    // EditExistingRule uses to locate the rule.
                    int rowHandle = hitInfo.RowHandle;

                    // The grid row handle is passed as is. Rows cannot be sorted, grouped or
                    // filtered in this view, so the handle follows the data order.
                    m_ViewController.EditExistingRule(rowHandle);
                    
                    // The grid is shown before its data source is refreshed, so it first appears
                    // already holding this rule's parameters.
                    m_grid_Parameters.Visible = true;
                    // The grid is refreshed after EditExistingRule so it shows the parameters of
                    // the chosen rule.
                    m_grid_Parameters.RefreshDataSource();
                    // An undefined parameter type is passed, as after a committed cell change, to
                    // redraw the whole description for the rule just loaded.
                    m_label_RuleDescription.Text = m_ViewController.RefreshRuleDescription(TCashFlowParameterType.cfptUndefined, false);

                    // The rule type list is covered while editing, because the type of an existing
                    // rule is not changed here.
                    m_ViewController.ShowUIFeedbackOverlay(m_listBox_RuleTypes, null);
                }
            }
                
        }
        #endregion

        #region Command Actions
        /// <summary>
        /// Delete the selected row(s) from the underlying data model.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnDeleteRulesBarButtonClick(object sender, ItemClickEventArgs e)
        {
            // Entry logging
            if (log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).IsDebugEnabled)
            {
                // The context menu item comes here. After deleting, the screen is reset to add
                // mode by the cancel handler below.
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).DebugFormat("Entering: FormWealthConfiguration.OnDeleteRulesBarButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // All selected rows are deleted, because the summary view allows multi-select.
            m_ViewController.DeleteRule(TGUIElementID.eGridControlDefinedRules,
                                               m_gridView_DefinedWealthRules.GetSelectedRows());

            // sender and e are passed as null, so the cancel handler must keep ignoring both
            // arguments.
            OnCancelRuleEditClick(null, null);
        }

        /// <summary>
        /// The controller receives the parameters view field rather than sender. This handler is
        /// attached only to that view, so both refer to the same object.
        /// </summary>
        private void OnRuleParametersCustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // Which parameter rows are visible is decided by the controller, per the selected rule
            // type.
            m_ViewController.RuleParametersCustomRowFilter(m_gridView_Parameters, e);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Return a reference to the GridControl in the user's display.
        /// </summary>
        private GridControl RuleParametersGrid
        {
            // The property gives add, update and cancel one name for the parameters grid.
            get { return m_grid_Parameters; }
        }
        #endregion

        #region Form Designed Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the panel manager, binding source and bar manager created with it.
            if (disposing && (components != null))
            {
                // Components created with this container, namely the panel manager, binding source
                // and bar manager, are disposed here. Controls are disposed by the base call.
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, and whether or not the
            // container exists.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.m_panel_Manager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.All;
            this.m_panel_Manager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panel_Manager.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.EnableVisualMode;
            this.m_panel_Manager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.File;
            this.m_panel_Manager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panel_Manager.DefaultPanelSettings.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.File;
            this.m_panel_Manager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office11;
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
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(852, 569), true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("141c3122-8348-4068-8979-ebaec4bd642f"), new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), 47, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 215, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("063244af-ba2c-4619-b638-be4cf67a4540"), new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), 200, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("3d4edacb-db17-4b45-9413-d4e3ae2aeb03"), new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), 648, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("5ac2189a-22e6-42d8-b93e-f2d40e2f19a4"), new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), 852, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("529e1759-64eb-46ca-91b0-d975511fbe0d"), new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), 65, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("47b60a43-fe52-4e36-8604-827b80a1d105"), new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), 230, true);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("c1840f2b-33df-4d86-94a4-2eb7394f37f4"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("141c3122-8348-4068-8979-ebaec4bd642f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("d372f8cf-2c69-4c2f-afee-99860d943dd5"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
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
            this.m_panel_GlobalParameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_GlobalParameters.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Standard;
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
            this.m_calendarCombo_EffectiveStartDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.m_calendarCombo_EffectiveStartDate.Location = new System.Drawing.Point(309, 4);
            this.m_calendarCombo_EffectiveStartDate.Name = "m_calendarCombo_EffectiveStartDate";
            this.m_calendarCombo_EffectiveStartDate.Size = new System.Drawing.Size(100, 21);
            this.m_calendarCombo_EffectiveStartDate.TabIndex = 9;
            this.m_calendarCombo_EffectiveStartDate.Value = new System.DateTime(2012, 5, 17, 0, 0, 0, 0);
            this.m_calendarCombo_EffectiveStartDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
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
            this.m_panel_SelectRuleAndParameters.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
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
            this.m_listBox_RuleTypes.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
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
            this.m_gridView_Parameters.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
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
            this.m_panel_AddRule.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AddRule.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Standard;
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
            this.m_label_RuleDescription.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.m_label_RuleDescription.AutoEllipsis = true;
            this.m_label_RuleDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
            this.m_button_AddRule.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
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
            this.m_button_UpdateRule.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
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
            this.m_button_Cancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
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
            this.colID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colID.AppearanceHeader.Options.UseTextOptions = true;
            this.colID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colID.Caption = "Rule #";
            this.colID.DisplayFormat.FormatString = "0.";
            this.colID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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

        /// <summary>
        /// The designer container that owns the panel manager, binding source and bar manager.
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Lays out the docked panels inside this control. Dragging and dropping panels is turned
        /// off.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelManager m_panel_Manager;
        /// <summary>
        /// A fixed vertical stack of the global parameters panel, the rule type and parameters
        /// group, the add rule panel and the summary panel.
        /// </summary>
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
        /// <summary>
        /// Starts closed in the designer, so it takes no space in the rule type and parameters
        /// group.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel m_panel_Spacer;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SpacerContainer;
        /// <summary>
        /// Shows the rule description from the controller. Add, update, cancel, parameter edits and
        /// row clicks all rewrite it.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl m_label_RuleDescription;
        /// <summary>
        /// Visible in add mode, and hidden while a summary row is being edited.
        /// </summary>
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
        /// <summary>
        /// The global effective start date. Its value goes through ValidateMonthlyDate before it
        /// reaches the model.
        /// </summary>
        private Janus.Windows.CalendarCombo.CalendarCombo m_calendarCombo_EffectiveStartDate;
        /// <summary>
        /// The global investment horizon. It is sent to the model as a double when its Tag is null.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_InvestmentHorizon;
        /// <summary>
        /// The rule type list. It starts with SelectionMode None and switches to single selection
        /// on the first mouse down.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_RuleTypes;
        /// <summary>
        /// The parameters grid. It is bound to the WealthRuleParameterConfig table and is hidden
        /// outside edit mode and rule type selection.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_Parameters;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Parameters;
        /// <summary>
        /// The summary grid. It is bound to the WealthRules table, and its clicks drive the context
        /// menu and edit mode.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_DefinedWealthRules;
        /// <summary>
        /// A read-only, multi-select view with sorting, grouping, filtering and column moving
        /// turned off, so row handles follow the data order.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_DefinedWealthRules;
        private DevExpress.XtraEditors.SimpleButton m_button_LoadXMLRules;
        /// <summary>
        /// Typed to the dataset at design time. At run time both grids bind directly to the
        /// controller's dataset instead of to this binding source.
        /// </summary>
        private System.Windows.Forms.BindingSource m_wealthConfigurationDataSetBindingSource;
        /// <summary>
        /// Limited to *.xml files. Its FileOk event passes the chosen path to the controller for
        /// loading.
        /// </summary>
        private OpenFileDialog m_openFileDialog_XML;
        /// <summary>
        /// The "0." format shows the rule ID with a trailing period; for example, an ID of 3 is
        /// shown as "3.".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        /// <summary>
        /// Bound to Order but not made visible, so the value stays in the row data without being
        /// shown.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
 
        /// <summary>
        /// Shows the parameter name and cannot be edited or focused. The changing handler reads its
        /// display text to find which parameter is being edited.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colParameterName;
        /// <summary>
        /// Bound to CashFlowRuleType but not made visible in the summary view.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCashFlowRuleType;
        /// <summary>
        /// Bound to ValueDisplayText. It is the only editable column in the parameters view, and
        /// its editor is chosen per row by the controller.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit m_repositoryItem_DateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_repositoryItem_TextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit m_repositoryItem_SpinEdit;
        private DevExpress.XtraEditors.SimpleButton m_button_SaveXMLRules;
        /// <summary>
        /// Limited to *.xml files. Its FileOk event passes the chosen path to the controller for
        /// saving.
        /// </summary>
        private SaveFileDialog m_saveFileDialog_XML;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit m_repositoryItem_DeleteRule;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private System.Windows.Forms.Panel m_panel_buttonSpacer;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        /// <summary>
        /// Owns the delete menu item and the status bar. Each right-click popup menu is built on
        /// this manager.
        /// </summary>
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// The only item in the summary grid's context menu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem m_barButton_DeleteRules;
        private DevExpress.XtraEditors.SimpleButton m_button_UpdateRule;
        private System.Windows.Forms.Panel m_panel_SpacerRuleDescription;
        private System.Windows.Forms.Panel m_panel_SpacerCancel;
        /// <summary>
        /// Holds Update Rule and Cancel. It starts hidden and is shown only in edit mode.
        /// </summary>
        private System.Windows.Forms.Panel m_panel_EditButtons;
        private DevExpress.XtraEditors.SimpleButton m_button_Cancel;
        #endregion
        #endregion
    }
}
