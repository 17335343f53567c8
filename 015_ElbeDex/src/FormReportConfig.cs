/*
 * Drives the report setup screen. The user picks featured portfolios from a side list, edits
 * client details, moves report pages between an available list and a selected list, sets factor
 * options for a page, and then runs the report. Almost every user action is passed straight to a
 * WFReportConfigViewController, which holds the screen's data and refills the controls registered
 * with it. The form itself keeps only the host form, a report interpreter and one shared drag
 * start point. OnFormStart has to run before Run Report is clicked, because it creates the
 * ReportInterpreter that DoOnExecuteReportButtonClick uses. Portfolios move between the side list
 * and the grid by drag and drop, double click or a context menu, and each of these routes ends in
 * AddFeaturedPortfolios or RemoveFeaturedPortfolios on the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Janus.Windows.UI.Dock;

using Oli.Controls;

using BelteTroTypes;
using EvdeNor;
using EvdeNor.Datasets;
using WPA30Messaging;
using WPA30ReportInterpreter;
using WPA30Licensing;

using SoldaNor;
using WPA30Session;

namespace ElbeDex
{
    /// <summary>
    /// A user control that FormMain hosts as a sub-form; through ISubForm the host calls
    /// OnFormStart when the screen is shown and OnFormExit when it is left.
    /// </summary>
    public class FormReportConfig : XtraUserControl, ISubForm
    {
        #region Class Variables

        /// <summary>
        /// The host form. It supplies the Session that the controller and the interpreter are built
        /// from, and it owns the left navigation and side-note panels.
        /// </summary>
        private FormMain m_MainForm = null;
        /// <summary>
        /// Stays null until OnFormStart creates it, which is why OnFormExit checks it before use.
        /// </summary>
        private ReportInterpreter m_ReportInterpreter = null;
        /// <summary>
        /// Created once in the constructor and kept for the control's lifetime; the controls
        /// registered in RegisterExternalObserverCallbacks are filled through it.
        /// </summary>
        private WFReportConfigViewController m_ViewController = null;
        /// <summary>
        /// Shared by the portfolio list box and the featured grid. It is set on mouse down and
        /// reset to Point.Empty when the press misses an item or row; a drag starts on a
        /// left-button move only while it is not Point.Empty.
        /// </summary>
        private Point m_PortfoliosDragDropPoint = Point.Empty;

        #endregion

        #region Constructors

        #region Static

        /// <summary>
        /// Factory with the same effect as calling the constructor directly.
        /// </summary>
        public static FormReportConfig Create(FormMain mainForm)
        {
            return new FormReportConfig(mainForm);
        }

        #endregion

        /// <summary>
        /// The steps must stay in this order: the designer controls have to exist before they are
        /// handed out, and the controller needs the session before any control is registered with
        /// it.
        /// </summary>
        public FormReportConfig(FormMain mainForm)
        {
            InitializeComponent();
            m_MainForm = mainForm;
            // mainForm must not be null here, because its Session is read right away.
            m_ViewController = new WFReportConfigViewController(mainForm.Session);
            
            // The host takes over the left panel that holds the portfolio list box; this screen
            // does not use the host's side-note panel, so null is passed on the next line.
            m_MainForm.InitializeLeftNavigationPanel(this.m_panel_LeftNavigation);

            m_MainForm.InitializeSideNotePanel(null);
            // Both page lists get the same fixed item height so that rows line up when the two
            // lists sit side by side.
            this.m_listBox_AvailablePages.ItemHeight = 15;
            this.m_listBox_SelectedPages.ItemHeight = 15;
            // Fills the option lists before registration, so the checked lists already hold their
            // items when they are handed to the controller.
            this.InitializeReportOptions();
            this.RegisterExternalObserverCallbacks();
        }

        #endregion

        #region Methods

        #region Private

        #region ISubForm

        /// <summary>
        /// The interpreter is shut down before the controller. The null check covers an exit that
        /// happens before any start.
        /// </summary>
        public void OnFormExit()
        {
            if (m_ReportInterpreter != null)
                m_ReportInterpreter.OnFormExit();

            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// Each start replaces the interpreter with a new one built on the current session;
        /// RepopulateForm then reloads the registered controls.
        /// </summary>
        public void OnFormStart()
        {
            m_ReportInterpreter = new ReportInterpreter(m_MainForm.Session);
            m_ViewController.RepopulateForm();
        }

        #endregion

        /// <summary>
        /// Sets the checkbox from preferences, hides the tab headers on the page options panel, and
        /// fills the three factor option lists.
        /// </summary>
        private void InitializeReportOptions()
        {
            // The preference is cast to bool, so it must hold a boolean. If the stored value is
            // true, setting Checked raises CheckedChanged, which writes that same value back
            // through OnIncludeHeaderAndFooterCheckedChanged.
            this.m_check_IncludeHeaderAndFooter.Checked = (bool)this.m_ViewController.Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.ReportApplyHeaderAndFooter);

            // With headers hidden, the user cannot pick a tab;
            // OnSelectedPagesListBoxSelectedValueChanged chooses the visible page in code.
            m_tabControl_PageOptions.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            WFFormattingHelper.FormatCheckedListBox(m_checkedListBox_RegressionTypes);
            WFFormattingHelper.FormatCheckedListBox(m_checkedListBox_FactorAnalysisTypes);
            WFFormattingHelper.FormatCheckedListBox(m_checkedListBox_ExtraFactorAnalysisStats);
            
            // Each enum value is added as a boxed item in declaration order;
            // FactorAnalysisOptionsChange later casts item.Value back to the same enum type.
            foreach (TRegressionType type in Enum.GetValues(typeof(TRegressionType)))
            {
                m_checkedListBox_RegressionTypes.Items.Add(type);
            }

            foreach (TFactorAnalysisType type in Enum.GetValues(typeof(TFactorAnalysisType)))
            {
                m_checkedListBox_FactorAnalysisTypes.Items.Add(type);
            }
            
            // This list holds a single entry. FactorAnalysisOptionsChange reads the T-Stats flag
            // from Items[0], so this entry has to stay first.
            m_checkedListBox_ExtraFactorAnalysisStats.Items.Add("T-Stats");
        }

        /// <summary>
        /// Binds each control to a TGUIElementID so the controller can fill or update it. The
        /// portfolio list is bound with RegisterComponent; all the others use
        /// RegisterScenarioComponent.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            m_ViewController.RegisterComponent(TGUIElementID.ListFeaturedPortfolios, m_listBox_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ListAvailableReportPages, m_listBox_AvailablePages);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ListSelectedReportPages, m_listBox_SelectedPages);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.ButtonAddPortfolios, this.m_barButton_AddPortfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GridAvailablePortfolios, this.m_grid_FeaturedPortfolios);
            // The same featured grid is registered under a second ID. SetIPSPortfolio is called
            // with that ID, while adding portfolios by drop uses the first one.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GridAvailableIPSPortfolios, this.m_grid_FeaturedPortfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GridClientInformation, m_grid_ClientInformation);
            // The three factor lists are registered together as one array, in the order regression
            // types, factor analysis types, extra stats; FactorAnalysisOptionsChange takes them in
            // the same order.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.FactorAnalysisOptions, new object[] { this.m_checkedListBox_RegressionTypes, this.m_checkedListBox_FactorAnalysisTypes, this.m_checkedListBox_ExtraFactorAnalysisStats });
        }

        /// <summary>
        /// Gathers every report input through a chain of controller getters. Each getter returns an
        /// empty string on success, or otherwise a text naming what is missing. Every later step is
        /// guarded by missingItem.Length == 0, so the first non-empty result skips the rest and is
        /// shown in an alert. Example: if CheckPDFViewer returns a non-empty string, none of the
        /// later getters run and no report is started.
        /// </summary>
        private void DoOnExecuteReportButtonClick(object sender, EventArgs e)
        {
            // The logging indent is raised only when debug logging is on; the finally block lowers
            // it under the same check. In the format string, each {{{1}}} prints the argument
            // wrapped in literal braces.
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.DoOnExecuteReportButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {            
                // Starts empty so that the first getter's guard-free call decides whether the
                // chain goes on.
                string missingItem = string.Empty;
                List<int> featuredPortfolioIDs = new List<int>();
                Dictionary<int, string> customPortfolioLabels = new Dictionary<int, string>();
                List<string> reportPageNames = new List<string>();
                Dictionary<string, string> clientKeyValues = new Dictionary<string, string>();
                // These keep their defaults when a step is skipped; ipsPortfolioID stays 0 when
                // the IPS page is not among the selected pages.
                bool generateSnapshot = false;
                int ipsPortfolioID = 0;
                
                // The viewer check comes first, so nothing else is gathered when it reports a
                // problem.
                missingItem = m_ViewController.CheckPDFViewer();
                
                if (missingItem.Length == 0)
                {
                    missingItem = m_ViewController.GetAssets(out clientKeyValues);
                }
            
                if (missingItem.Length == 0)
                {
                    missingItem = m_ViewController.GetFeaturedPortfoliosIDs(out featuredPortfolioIDs, out customPortfolioLabels);
                }
                
                if (missingItem.Length == 0)
                {
                    missingItem = m_ViewController.GetReportPages(out reportPageNames);
                }

                if (missingItem.Length == 0)
                {
                    string secondClientName;
                    missingItem = m_ViewController.GetSecondClientName(out secondClientName);
                    // A snapshot is made whenever the second client name is not empty. The getter
                    // must set a non-null name, because Equals is called on it.
                    generateSnapshot = !secondClientName.Equals(string.Empty);
                }

                // The IPS portfolio is asked for only when the selected pages contain this exact
                // file name. List.Contains compares with case, so a page named with different case
                // would not trigger the lookup.
                if (missingItem.Length == 0 && reportPageNames.Contains("InvestmentPolicyStatement.xml"))
                {
                    missingItem = m_ViewController.GetIPSPortfolioID(out ipsPortfolioID);
                }

                if (missingItem.Length > 0)
                {
                    // The missing item is passed as a one-element array to the session's alert
                    // handler for this alert type.
                    m_MainForm.Session.AlertHandler(BelteTroTypes.TAlertTypes.MissingMessageConfiguration, new string[] { missingItem });
                }
                else
                {
                    // Picks the caption for the error dialogs below from the GXClient preference;
                    // it has no other use in this method.
                    string applicationTitle = "Zenrifen Portfolio Advisor";
                    if ((bool)this.m_ViewController.Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.GXClient))
                    {
                        applicationTitle = "GALLERA Portfolio Lab";
                    }

                    try
                    {
                        // Only WPAException and XmlException are caught and shown as error
                        // dialogs. Any other exception leaves the click handler, although the
                        // finally block still lowers the log indent.
                        this.m_ReportInterpreter.RunReport(reportPageNames, featuredPortfolioIDs, customPortfolioLabels, ipsPortfolioID, clientKeyValues, generateSnapshot);
                    }
                    catch (WPAException wpaEx)
                    {
                        this.m_ViewController.Session.AlertCustomHandler(wpaEx.Message, applicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    catch (XmlException xmlEx)
                    {
                        // Shows the file name from the XML error's SourceUri, so the user can tell
                        // which page file failed to parse.
                        this.m_ViewController.Session.AlertCustomHandler(string.Format("An error occurred on page \"{0}\". {1}", Path.GetFileName(xmlEx.SourceUri), xmlEx.Message), applicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Acts on the focused row, not on the whole selection. It is reached from the grid context
        /// menu, which opens only over a row.
        /// </summary>
        private void OnSetIPSBarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnSetIPSBarButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                GridView gridView = this.m_grid_FeaturedPortfolios.MainView as GridView;
                ReportConfigDataSet.FeaturedPortfoliosRow portfolio = gridView.GetFocusedDataRow() as ReportConfigDataSet.FeaturedPortfoliosRow;
                m_ViewController.SetIPSPortfolio(portfolio.PortfolioID, TGUIElementID.GridAvailableIPSPortfolios);
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Paints the IPS portfolio's row light green. HighPriority lets this colour win over the
        /// focus and selection styles.
        /// </summary>
        private void OnFeaturedPortfoliosGridViewRowStyle(object sender, RowStyleEventArgs e)
        {
            GridView senderGridView = sender as GridView;
            ReportConfigDataSet.FeaturedPortfoliosRow portfolio = senderGridView.GetDataRow(e.RowHandle) as ReportConfigDataSet.FeaturedPortfoliosRow;

            // Rows with no FeaturedPortfoliosRow behind them are left with their default style.
            if (portfolio != null)
            {
                if (portfolio.isIPS)
                {
                    e.Appearance.BackColor = Color.LightGreen;
                    e.Appearance.Options.UseBackColor = true;
                    e.HighPriority = true;
                    // Clears the grid's selection each time the IPS row is styled, so the green
                    // row is not overdrawn by selection colours.
                    senderGridView.ClearSelection();
                }
                else
                {
                    // Row appearance objects are reused between rows, so rows that are not the IPS
                    // row must reset the colour and the UseBackColor flag explicitly.
                    e.Appearance.BackColor = Color.Empty;
                    e.Appearance.Options.UseBackColor = false;
                }
            }
        }

        /// <summary>
        /// Writes the checkbox state straight into the system preference that
        /// InitializeReportOptions read, so the choice carries over to later sessions.
        /// </summary>
        private void OnIncludeHeaderAndFooterCheckedChanged(object sender, EventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnIncludeHeaderAndFooterCheckedChanged(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                m_ViewController.Session.Preferences.SetSystemPreference(UserPreferences.TSystemPreferences.ReportApplyHeaderAndFooter, (sender as CheckEdit).Checked);
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Shows the options tab that matches the page chosen in the selected-pages list. The tab
        /// is first reset to None, so anything other than exactly one selected page whose file
        /// declares optionsType="Factors" leaves the options panel empty. Example: selecting two
        /// pages at once keeps the None tab.
        /// </summary>
        private void OnSelectedPagesListBoxSelectedValueChanged(object sender, EventArgs e)
        {
            this.m_tabControl_PageOptions.SelectedTabPage = m_tab_None;
            
            DragDropListBox targetListbox = sender as DragDropListBox;
            
            if (targetListbox.SelectedIndex > -1 && targetListbox.SelectedItems.Count == 1)
            {
                // PageName is a file name that is appended directly to a folder path, so each path
                // property must already end with a separator.
                string reportPage = (targetListbox.SelectedItem as ReportConfigDataSet.ReportPagesRow).PageName;
                
                //checks to see if this report page is a custom report or not...
                string pathToQuery;
                // A custom page file overrides a built-in page file of the same name.
                if (File.Exists(m_ViewController.CustomReportPagesPath + reportPage))
                {
                    pathToQuery = m_ViewController.CustomReportPagesPath + reportPage;
                }
                else
                {
                    pathToQuery = m_ViewController.ZenrifenReportPagesPath + reportPage;
                }

                // The page file is opened again on every change of selection, and only the root
                // element's attributes are read.
                using (XmlReader xmlReader = XmlReader.Create(pathToQuery))
                {
                    // MoveToContent skips the XML declaration, comments and whitespace, so the
                    // reader lands on the root element.
                    if (xmlReader.MoveToContent() == XmlNodeType.Element)
                    {
                        if (xmlReader.HasAttributes)
                        {
                            string optionsTypeString = xmlReader.GetAttribute("optionsType");
                            TReportPageOptionsTypes optionsType;
                            // A missing or unparsable optionsType leaves the None tab showing.
                            // Enum.TryParse is used here without ignoreCase, so the text must
                            // match the enum name's case.
                            if (optionsTypeString != null && Enum.TryParse<TReportPageOptionsTypes>(optionsTypeString, out optionsType))
                            {
                                // Only the Factors option type switches tabs; any other parsed
                                // value leaves the None tab.
                                switch (optionsType)
                                {
                                    case TReportPageOptionsTypes.Factors:
                                        {
                                            this.m_tabControl_PageOptions.SelectedTabPage = this.m_tab_Factors;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each of the three ItemCheck handlers puts its own sender into its own slot and the two
        /// named fields into the others, so FactorAnalysisOptionsChange always gets all three
        /// lists.
        /// </summary>
        private void OnRegressionTypesCheckedListBoxItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // On load and on set form control events are raised when we set the initial options. we don't want to interpret those checks, so we tag the control as we are for exmaple in the onset form methods, when we set those checks.
            if ((sender as CheckedListBoxControl).Tag == null)
            {
                this.FactorAnalysisOptionsChange(sender as CheckedListBoxControl, this.m_checkedListBox_FactorAnalysisTypes, this.m_checkedListBox_ExtraFactorAnalysisStats);
            }
        }

        private void OnFactorAnalysisTypesCheckedListBoxItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // On load and on set form control events are raised when we set the initial options. we don't want to interpret those checks, so we tag the control as we are for exmaple in the onset form methods, when we set those checks.
            if ((sender as CheckedListBoxControl).Tag == null)
            {
                this.FactorAnalysisOptionsChange(this.m_checkedListBox_RegressionTypes, sender as CheckedListBoxControl, this.m_checkedListBox_ExtraFactorAnalysisStats);
            }
        }

        private void OnExtraFactorAnalysisStatsCheckedListBoxItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // On load and on set form control events are raised when we set the initial options. we don't want to interpret those checks, so we tag the control as we are for exmaple in the onset form methods, when we set those checks.
            if ((sender as CheckedListBoxControl).Tag == null)
            {
                this.FactorAnalysisOptionsChange(this.m_checkedListBox_RegressionTypes, this.m_checkedListBox_FactorAnalysisTypes, sender as CheckedListBoxControl);
            }
        }

        /// <summary>
        /// Builds the full option set from the current state of all three lists and sends it,
        /// rather than only the item that changed. DevExpress raises ItemCheck after the state has
        /// changed, so CheckedItems already includes the new check. Example: regression types with
        /// one item checked, no factor types checked and T-Stats checked are sent as ([that type],
        /// [], true).
        /// </summary>
        private void FactorAnalysisOptionsChange(CheckedListBoxControl regressionTypesListBox, CheckedListBoxControl factorAnalysisTypesListBox, CheckedListBoxControl tStatsListBox)
        {
            List<TRegressionType> regressionTypes = new List<TRegressionType>();
            foreach (ListBoxItem item in regressionTypesListBox.CheckedItems)
            {
                // Value holds the boxed enum that InitializeReportOptions added.
                regressionTypes.Add((TRegressionType)item.Value);
            }
                        
            List<TFactorAnalysisType> factorAnalysisTypes = new List<TFactorAnalysisType>();
            foreach (ListBoxItem item in factorAnalysisTypesListBox.CheckedItems)
            {
                factorAnalysisTypes.Add((TFactorAnalysisType)item.Value);
            }

            // Items[0] is the T-Stats entry added in InitializeReportOptions.
            bool tStats = tStatsListBox.Items[0].CheckState == CheckState.Checked;

            m_ViewController.SetPortfolioFactorAnalysisOptions(regressionTypes, factorAnalysisTypes, tStats); 
        }

        /// <summary>
        /// A right click over an item opens a new popup menu holding only the Add Featured
        /// Portfolio(s) button. IndexFromPoint returns -1 on empty space, and then no menu is
        /// shown.
        /// </summary>
        private void OnPortfoliosListBoxMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                ListBoxControl customPortfoliosListBox = sender as ListBoxControl;
                int index = customPortfoliosListBox.IndexFromPoint(e.Location);

                if (index > -1)
                {
                    PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                    popupMenu.AddItem(this.m_barButton_AddPortfolios);

                    popupMenu.ShowPopup(customPortfoliosListBox.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Reads the selection from m_listBox_Portfolios itself, because the sender here is the bar
        /// button and not the list. If nothing is selected, nothing is sent.
        /// </summary>
        private void OnAddPortfoliosBarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnAddPortfoliosBarButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                ListBoxControl lb = m_listBox_Portfolios;
                
                if (lb.SelectedIndices.Count > 0)
                {
                    List<int> selectedPortolioIds = new List<int>();

                    // The list is bound to rows seen through DataRowView, and each Row must be a
                    // PortfoliosListRow so that its PortfolioID can be read.
                    foreach (DataRowView rowView in lb.SelectedItems)
                    {
                        selectedPortolioIds.Add((rowView.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                    }

                    m_ViewController.AddFeaturedPortfolios(selectedPortolioIds.ToArray(), TGUIElementID.ButtonAddPortfolios);
                }
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Same work as the Add menu button, but reads the selection from the sender. With
        /// MultiExtended selection, a double click adds every selected portfolio, not only the one
        /// clicked.
        /// </summary>
        private void OnPortfoliosListBoxMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnPortfoliosListBoxMouseDoubleClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                ListBoxControl lb = sender as ListBoxControl;

                if (lb.SelectedIndices.Count > 0)
                {
                    List<int> selectedPortolioIds = new List<int>();

                    foreach (DataRowView rowView in lb.SelectedItems)
                    {
                        selectedPortolioIds.Add((rowView.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                    }

                    m_ViewController.AddFeaturedPortfolios(selectedPortolioIds.ToArray(), TGUIElementID.ButtonAddPortfolios);
                }
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Arms a drag only when the press lands on an item; a press on empty space resets the
        /// shared point, so the next move does not start a drag.
        /// </summary>
        private void OnPortfoliosListBoxMouseDown(object sender, MouseEventArgs e)
        {
            ListBoxControl lb = sender as ListBoxControl;

            m_PortfoliosDragDropPoint = new Point(e.X, e.Y);

            int index = lb.IndexFromPoint(m_PortfoliosDragDropPoint);

            if (index == -1)
            {
                m_PortfoliosDragDropPoint = Point.Empty;
            }
        }

        /// <summary>
        /// Starts a drag with the list box itself as the payload and only the Copy effect allowed.
        /// The featured grid's DragOver accepts exactly this payload type.
        /// </summary>
        private void OnPortfoliosListBoxMouseMove(object sender, MouseEventArgs e)
        {
            ListBoxControl lb = sender as ListBoxControl;

            if (e.Button == MouseButtons.Left && m_PortfoliosDragDropPoint != Point.Empty)
            {
                lb.DoDragDrop(lb, DragDropEffects.Copy);

                // Marks the move as handled so the DevExpress control does not go on with its own
                // processing of this mouse move.
                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            }
        }

        /// <summary>
        /// Accepts only list box payloads, so dragging a grid row back over the grid shows the None
        /// effect.
        /// </summary>
        private void OnFeaturedPortfoliosGridDragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListBoxControl)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Reads the portfolio IDs from the source list's selected items at drop time and adds them
        /// as featured portfolios, tagged with the grid's element ID instead of the button's.
        /// </summary>
        private void OnFeaturedPortfoliosGridDragDrop(object sender, DragEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnFeaturedPortfoliosGridDragDrop(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                if (e.Data.GetDataPresent(typeof(ListBoxControl)))
                {
                    ListBoxControl lb = (ListBoxControl)e.Data.GetData(typeof(ListBoxControl));

                    List<int> selectedPortolioIds = new List<int>();

                    foreach (DataRowView rowView in lb.SelectedItems)
                    {
                        selectedPortolioIds.Add((rowView.Row as PortfoliosDataSet.PortfoliosListRow).PortfolioID);
                    }

                    m_ViewController.AddFeaturedPortfolios(selectedPortolioIds.ToArray(), TGUIElementID.GridAvailablePortfolios);
                }
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// The hit test uses the current cursor position converted to grid coordinates. The menu,
        /// with Set IPS and Remove, opens only when the click is inside a row.
        /// </summary>
        private void OnFeaturedPortfoliosGridMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                GridControl customPortfoliosGrid = sender as GridControl;
                GridView gridView = customPortfoliosGrid.MainView as GridView;
                GridHitInfo hi = gridView.CalcHitInfo(customPortfoliosGrid.PointToClient(Control.MousePosition));

                if (hi.InRow)
                {
                    PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                    popupMenu.AddItem(this.m_barButton_SetIPS);
                    popupMenu.AddItem(this.m_barButton_RemovePortfolio);

                    popupMenu.ShowPopup(customPortfoliosGrid.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Removes every selected featured row, not only the focused one. An empty selection sends
        /// an empty array.
        /// </summary>
        private void OnRemovePortfolioBarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnRemovePortfolioBarButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                GridView gridView = m_grid_FeaturedPortfolios.MainView as GridView;

                int[] selectedRows = gridView.GetSelectedRows();
                
                List<int> portfolioIDs = new List<int>();
                
                foreach (int rowHandle in selectedRows)
                {
                    ReportConfigDataSet.FeaturedPortfoliosRow portfolio = gridView.GetDataRow(rowHandle) as ReportConfigDataSet.FeaturedPortfoliosRow;
                    portfolioIDs.Add(portfolio.PortfolioID);
                }

                m_ViewController.RemoveFeaturedPortfolios(portfolioIDs.ToArray(), TGUIElementID.ButtonRemovePortfolios);
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Removes the selected rows only if the double click landed inside a row. Otherwise an
        /// empty array is used and the count check below skips the call.
        /// </summary>
        private void OnFeaturedPortfoliosGridMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnFeaturedPortfoliosGridMouseDoubleClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                GridControl gc = sender as GridControl;
                GridView gridView = gc.MainView as GridView;

                int[] selectedRows = gridView.CalcHitInfo(e.Location).InRow ? gridView.GetSelectedRows() : new int[0];

                List<int> portfolioIDs = new List<int>();

                foreach (int rowHandle in selectedRows)
                {
                    ReportConfigDataSet.FeaturedPortfoliosRow portfolio = gridView.GetDataRow(rowHandle) as ReportConfigDataSet.FeaturedPortfoliosRow;
                    portfolioIDs.Add(portfolio.PortfolioID);
                }

                if (portfolioIDs.Count > 0)
                {
                    m_ViewController.RemoveFeaturedPortfolios(portfolioIDs.ToArray(), TGUIElementID.ButtonRemovePortfolios);
                }
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// This is the view's MouseDown, while the matching MouseMove is on the grid control. It
        /// arms the same shared point as the list box, and only when the press is inside a row.
        /// </summary>
        private void OnFeaturedPortfoliosGridViewMouseDown(object sender, MouseEventArgs e)
        {
            GridView gv = sender as GridView;

            m_PortfoliosDragDropPoint = new Point(e.X, e.Y);

            GridHitInfo gridHitInfo = gv.CalcHitInfo(new Point(e.X, e.Y));

            if (!gridHitInfo.InRow)
            {
                m_PortfoliosDragDropPoint = Point.Empty;
            }
        }

        /// <summary>
        /// Drags the grid control itself with the Move effect; only the portfolio list box's
        /// DragOver accepts a GridControl payload.
        /// </summary>
        private void OnFeaturedPortfoliosGridMouseMove(object sender, MouseEventArgs e)
        {
            GridControl gc = sender as GridControl;

            if (e.Button == MouseButtons.Left && m_PortfoliosDragDropPoint != Point.Empty)
            {
                gc.DoDragDrop(gc, DragDropEffects.Move);

                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            }
        }

        /// <summary>
        /// Accepts only grid payloads, so dragging list items back onto their own list shows None.
        /// </summary>
        private void OnPortfoliosListBoxDragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(GridControl)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// A grid dropped on the portfolio list removes the grid's currently selected featured
        /// portfolios. The ID list is built from the source grid found in the drag data, and
        /// nothing is sent when no row is selected.
        /// </summary>
        private void OnPortfoliosListBoxDragDrop(object sender, DragEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnPortfoliosListBoxDragDrop(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                if (e.Data.GetDataPresent(typeof(GridControl)))
                {
                    GridControl gc = e.Data.GetData(typeof(GridControl)) as GridControl;
                    GridView gridView = gc.MainView as GridView;

                    int[] selectedRows = gridView.GetSelectedRows();

                    List<int> portfolioIDs = new List<int>();

                    foreach (int rowHandle in selectedRows)
                    {
                        ReportConfigDataSet.FeaturedPortfoliosRow portfolio = gridView.GetDataRow(rowHandle) as ReportConfigDataSet.FeaturedPortfoliosRow;
                        portfolioIDs.Add(portfolio.PortfolioID);
                    }

                    if (portfolioIDs.Count > 0)
                    {
                        m_ViewController.RemoveFeaturedPortfolios(portfolioIDs.ToArray(), TGUIElementID.ButtonRemovePortfolios);
                    }
                }
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Sends the full contents of both page lists to the controller as DataRow arrays. It
        /// handles the Dropped event of both DragDropListBoxes and is also called directly after
        /// the double-click and menu moves. Every list item must be a DataRow, because the items
        /// are copied into DataRow arrays.
        /// </summary>
        private void DoOnReportPagesListBoxDropped(object sender, Oli.Controls.DroppedEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.DoOnReportPagesListBoxDropped(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                DataRow[] availablePages = new DataRow[this.m_listBox_AvailablePages.Items.Count];
                this.m_listBox_AvailablePages.Items.CopyTo(availablePages, 0);

                DataRow[] selectedPages = new DataRow[this.m_listBox_SelectedPages.Items.Count];
                this.m_listBox_SelectedPages.Items.CopyTo(selectedPages, 0);

                this.m_ViewController.SetPageScenarioVariables(availablePages, selectedPages);
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Moves all selected available pages to the end of the selected list, and only when the
        /// double click is over an item. The selection is copied into an array before anything is
        /// removed, because removing items changes SelectedItems.
        /// </summary>
        private void DoOnAvailablePagesMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.DoOnAvailablePagesMouseDoubleClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                DragDropListBox availablePages = sender as DragDropListBox;

                if (availablePages.IndexFromPoint(e.X, e.Y) > -1)
                {
                    DataRow[] myRows = new DataRow[(sender as DragDropListBox).SelectedItems.Count];
                    availablePages.SelectedItems.CopyTo(myRows, 0);

                    // Rows are added to the target before they are removed from the source, so
                    // each row briefly sits in both lists; the controller is updated only after
                    // both steps.
                    this.m_listBox_SelectedPages.Items.AddRange(myRows);

                    for (int i = 0; i < myRows.Length; i++)
                    {
                        this.m_listBox_AvailablePages.Items.Remove(myRows[i]);
                    }

                    DoOnReportPagesListBoxDropped(sender, new Oli.Controls.DroppedEventArgs());
                }
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// Mirror of the available-pages double click: the selected pages go back to the end of the
        /// available list, and the controller then gets the new state of both lists.
        /// </summary>
        private void DoOnSelectedPagesMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.DoOnSelectedPagesMouseDoubleClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                DragDropListBox selectedPages = sender as DragDropListBox;

                if (selectedPages.IndexFromPoint(e.X, e.Y) > -1)
                {
                    DataRow[] myRows = new DataRow[(sender as DragDropListBox).SelectedItems.Count];
                    selectedPages.SelectedItems.CopyTo(myRows, 0);

                    this.m_listBox_AvailablePages.Items.AddRange(myRows);

                    for (int i = 0; i < myRows.Length; i++)
                    {
                        this.m_listBox_SelectedPages.Items.Remove(myRows[i]);
                    }

                    DoOnReportPagesListBoxDropped(sender, new Oli.Controls.DroppedEventArgs());
                }
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// A right press over an item shows a menu holding only Add Page(s); a press on empty space
        /// shows nothing.
        /// </summary>
        private void DoOnAvailablePagesMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                DragDropListBox availablePages = sender as DragDropListBox;
                
                if (availablePages.IndexFromPoint(e.X, e.Y) > -1)
                {
                    PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                    popupMenu.AddItem(this.m_barButton_AddPage);

                    popupMenu.ShowPopup(availablePages.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Moves whatever is currently selected in the available list. It passes the selected list
        /// as the sender, which DoOnReportPagesListBoxDropped uses only for logging.
        /// </summary>
        private void DoOnAddPageBarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.DoOnAddPageBarButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                DataRow[] myRows = new DataRow[this.m_listBox_AvailablePages.SelectedItems.Count];
                this.m_listBox_AvailablePages.SelectedItems.CopyTo(myRows, 0);

                this.m_listBox_SelectedPages.Items.AddRange(myRows);

                for (int i = 0; i < myRows.Length; i++)
                {
                    this.m_listBox_AvailablePages.Items.Remove(myRows[i]);
                }

                DoOnReportPagesListBoxDropped(this.m_listBox_SelectedPages, new Oli.Controls.DroppedEventArgs());

            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        /// <summary>
        /// A right press over an item shows a menu holding only Remove Page(s).
        /// </summary>
        private void DoOnSelectedPagesMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                DragDropListBox selectedPages = sender as DragDropListBox;

                if (selectedPages.IndexFromPoint(e.X, e.Y) > -1)
                {
                    PopupMenu popupMenu = new PopupMenu(this.m_barManager);
                    popupMenu.AddItem(this.m_barButton_RemovePage);

                    popupMenu.ShowPopup(selectedPages.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Mirror of DoOnAddPageBarButtonClick: selected pages go back to the available list. Here
        /// the bar button is passed on as the sender.
        /// </summary>
        private void DoOnRemovePageBarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.DoOnRemovePageBarButtonClick(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                DataRow[] myRows = new DataRow[this.m_listBox_SelectedPages.SelectedItems.Count];
                this.m_listBox_SelectedPages.SelectedItems.CopyTo(myRows, 0);

                this.m_listBox_AvailablePages.Items.AddRange(myRows);

                for (int i = 0; i < myRows.Length; i++)
                {
                    this.m_listBox_SelectedPages.Items.Remove(myRows[i]);
                }

                DoOnReportPagesListBoxDropped(sender, new Oli.Controls.DroppedEventArgs());
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }


        /// <summary>
        /// Runs when the value editor in the client grid loses focus. The editor's text is written
        /// into the focused row's Value cell before SetClientInformation is called, so the row
        /// holds the edited text even if the editor has not posted it yet. The column name is taken
        /// from the dataset's ClientInformation table.
        /// </summary>
        private void OnClientInfoValueTextEditLeave(object sender, EventArgs e)
        {
            if (DebugLogger.ReportConfigLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat(DebugLogger.ReportConfigLog, "{0}Entering: FormReportConfig.OnClientInfoValueTextEditLeave(this = {{{1}}}, {{{2}}}, {{{3}}})", new object[] { IndentationState.GetIndentString(), this, sender, e });
                IndentationState.Indent();
            }
            try
            {
                m_gridView_ClientInformation.SetFocusedRowCellValue(m_ViewController.ReportConfigDataSet.ClientInformation.ValueColumn.ColumnName, (sender as TextEdit).Text);
                ((WFReportConfigViewController)m_ViewController).SetClientInformation();
            }
            finally
            {
                if (DebugLogger.ReportConfigLog.IsDebugEnabled) IndentationState.Unindent();
            }
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds the components built with it, which are the bar manager and the panel manager;
        /// Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl m_panel_LeftNavigation;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem m_barButton_AddPortfolios;
        private DevExpress.XtraBars.BarButtonItem m_barButton_RemovePortfolio;
        private DevExpress.XtraBars.BarButtonItem m_barButton_SetIPS;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_PortfoliosAndClientInfo;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_ReportLayout;
        private Janus.Windows.UI.Dock.UIPanel m_panel_FeaturedPortfolios;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_FeaturedPortfoliosContainer;
        /// <summary>
        /// This one grid is registered with the controller under two element IDs, and it serves
        /// both as a drop target for list box drags and as a drag source back to the list.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_FeaturedPortfolios;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_FeaturedPortfolios;
        private DevExpress.XtraGrid.Columns.GridColumn colPortfolioID;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomLabel;
        private DevExpress.XtraGrid.GridControl m_grid_ClientInformation;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ClientInformation;
        private DevExpress.XtraGrid.Columns.GridColumn colField;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private Janus.Windows.UI.Dock.UIPanel m_Panel_PageCustomization;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_PageCustomizationContainer;
        private DevExpress.XtraEditors.SimpleButton m_button_ExecuteReport;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_ReportPages;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AllAvailablePages;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AllAvailablePagesContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPages;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPagesContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_ClientInformationGroup;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ClientInfo;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ClientInfoContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ExecuteReport;
        /// <summary>
        /// Both page lists share the DragDropGroup "ReportPages", so DragDropListBox lets items
        /// move between them. Reordering is turned off only on the available list.
        /// </summary>
        private Oli.Controls.DragDropListBox m_listBox_AvailablePages;
        private Oli.Controls.DragDropListBox m_listBox_SelectedPages;
        private DevExpress.XtraBars.BarButtonItem m_barButton_AddPage;
        private DevExpress.XtraBars.BarButtonItem m_barButton_RemovePage;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit clientInfoValueTextEdit;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ExecuteReportContainer;
        /// <summary>
        /// Set from a preference in InitializeReportOptions; its CheckedChanged handler writes the
        /// preference back.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit m_check_IncludeHeaderAndFooter;
        private DevExpress.XtraTab.XtraTabControl m_tabControl_PageOptions;
        /// <summary>
        /// The default page of the options panel, shown whenever the selected page has no options
        /// of its own.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage m_tab_None;
        private DevExpress.XtraTab.XtraTabPage m_tab_Factors;
        private DevExpress.XtraEditors.CheckedListBoxControl m_checkedListBox_ExtraFactorAnalysisStats;
        private DevExpress.XtraEditors.CheckedListBoxControl m_checkedListBox_FactorAnalysisTypes;
        private DevExpress.XtraEditors.CheckedListBoxControl m_checkedListBox_RegressionTypes;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// The components container is disposed only when disposing is true, that is, on an
        /// explicit Dispose rather than from a finalizer.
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
        /// Builds all the controls, the panel layout and the event wiring that the handlers above
        /// depend on. It must run before any other code touches the controls, which is why the
        /// constructor calls it first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_barButton_AddPortfolios = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_RemovePortfolio = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_SetIPS = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_AddPage = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_RemovePage = new DevExpress.XtraBars.BarButtonItem();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_PortfoliosAndClientInfo = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_FeaturedPortfolios = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_FeaturedPortfoliosContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_FeaturedPortfolios = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_FeaturedPortfolios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPortfolioID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_panel_ClientInformationGroup = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_ClientInfo = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ClientInfoContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_ClientInformation = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_ClientInformation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clientInfoValueTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_panel_ExecuteReport = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ExecuteReportContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_check_IncludeHeaderAndFooter = new DevExpress.XtraEditors.CheckEdit();
            this.m_button_ExecuteReport = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_ReportLayout = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_ReportPages = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_AllAvailablePages = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AllAvailablePagesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_AvailablePages = new Oli.Controls.DragDropListBox();
            this.m_panel_SelectedPages = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPagesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_SelectedPages = new Oli.Controls.DragDropListBox();
            this.m_Panel_PageCustomization = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_PageCustomizationContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_tabControl_PageOptions = new DevExpress.XtraTab.XtraTabControl();
            this.m_tab_None = new DevExpress.XtraTab.XtraTabPage();
            this.m_tab_Factors = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.m_checkedListBox_RegressionTypes = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_checkedListBox_ExtraFactorAnalysisStats = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_checkedListBox_FactorAnalysisTypes = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfoliosAndClientInfo)).BeginInit();
            this.m_panel_PortfoliosAndClientInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_FeaturedPortfolios)).BeginInit();
            this.m_panel_FeaturedPortfolios.SuspendLayout();
            this.m_panel_FeaturedPortfoliosContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_FeaturedPortfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_FeaturedPortfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ClientInformationGroup)).BeginInit();
            this.m_panel_ClientInformationGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ClientInfo)).BeginInit();
            this.m_panel_ClientInfo.SuspendLayout();
            this.m_panel_ClientInfoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_ClientInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ClientInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientInfoValueTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ExecuteReport)).BeginInit();
            this.m_panel_ExecuteReport.SuspendLayout();
            this.m_panel_ExecuteReportContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_check_IncludeHeaderAndFooter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ReportLayout)).BeginInit();
            this.m_panel_ReportLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ReportPages)).BeginInit();
            this.m_panel_ReportPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllAvailablePages)).BeginInit();
            this.m_panel_AllAvailablePages.SuspendLayout();
            this.m_panel_AllAvailablePagesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPages)).BeginInit();
            this.m_panel_SelectedPages.SuspendLayout();
            this.m_panel_SelectedPagesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_Panel_PageCustomization)).BeginInit();
            this.m_Panel_PageCustomization.SuspendLayout();
            this.m_panel_PageCustomizationContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_PageOptions)).BeginInit();
            this.m_tabControl_PageOptions.SuspendLayout();
            this.m_tab_Factors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkedListBox_RegressionTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkedListBox_ExtraFactorAnalysisStats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkedListBox_FactorAnalysisTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
            this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new System.Drawing.Size(144, 721);
            this.m_panel_LeftNavigation.TabIndex = 5;
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.AllowDrop = true;
            this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb(222, 239, 229);
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_Portfolios.DisplayMember = "PortfolioDisplayName";
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.Location = new System.Drawing.Point(2, 2);
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBox_Portfolios.Size = new System.Drawing.Size(140, 717);
            this.m_listBox_Portfolios.TabIndex = 0;
            this.m_listBox_Portfolios.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnPortfoliosListBoxDragDrop);
            this.m_listBox_Portfolios.DragOver += new System.Windows.Forms.DragEventHandler(this.OnPortfoliosListBoxDragOver);
            this.m_listBox_Portfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseClick);
            this.m_listBox_Portfolios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseDoubleClick);
            this.m_listBox_Portfolios.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseDown);
            this.m_listBox_Portfolios.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseMove);
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_barButton_AddPortfolios,
            this.m_barButton_RemovePortfolio,
            this.m_barButton_SetIPS,
            this.m_barButton_AddPage,
            this.m_barButton_RemovePage});
            this.m_barManager.MaxItemId = 7;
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 721);
            this.barDockControlBottom.Size = new System.Drawing.Size(858, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 721);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(858, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 721);
            // 
            // m_barButton_AddPortfolios
            // 
            this.m_barButton_AddPortfolios.Caption = "Add Featured Portfolio(s)";
            this.m_barButton_AddPortfolios.Id = 0;
            this.m_barButton_AddPortfolios.Name = "m_barButton_AddPortfolios";
            this.m_barButton_AddPortfolios.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddPortfoliosBarButtonClick);
            // 
            // m_barButton_RemovePortfolio
            // 
            this.m_barButton_RemovePortfolio.Caption = "Remove Featured Portfolio(s)";
            this.m_barButton_RemovePortfolio.Id = 1;
            this.m_barButton_RemovePortfolio.Name = "m_barButton_RemovePortfolio";
            this.m_barButton_RemovePortfolio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRemovePortfolioBarButtonClick);
            // 
            // m_barButton_SetIPS
            // 
            this.m_barButton_SetIPS.Caption = "Set IPS Portfolio";
            this.m_barButton_SetIPS.Id = 2;
            this.m_barButton_SetIPS.Name = "m_barButton_SetIPS";
            this.m_barButton_SetIPS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSetIPSBarButtonClick);
            // 
            // m_barButton_AddPage
            // 
            this.m_barButton_AddPage.Caption = "Add Page(s)";
            this.m_barButton_AddPage.Id = 5;
            this.m_barButton_AddPage.Name = "m_barButton_AddPage";
            this.m_barButton_AddPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DoOnAddPageBarButtonClick);
            // 
            // m_barButton_RemovePage
            // 
            this.m_barButton_RemovePage.Caption = "Remove Page(s)";
            this.m_barButton_RemovePage.Id = 6;
            this.m_barButton_RemovePage.Name = "m_barButton_RemovePage";
            this.m_barButton_RemovePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DoOnRemovePageBarButtonClick);
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.AllowPanelResize = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = (Janus.Windows.UI.Dock.ActiveCaptionMode)3;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionDoubleClickAction = (Janus.Windows.UI.Dock.CaptionDoubleClickAction)1;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = (Janus.Windows.UI.Dock.PanelCaptionStyle)2;
            this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
            this.m_panelManager.VisualStyle = (Janus.Windows.UI.Dock.PanelVisualStyle)6;
            this.m_panel_Main.Id = new System.Guid("97fc0f3d-82bc-4d7c-91a8-1e3803e19edb");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_PortfoliosAndClientInfo.Id = new System.Guid("29b946ec-7552-4c26-abf0-503c751aaf82");
            this.m_panel_PortfoliosAndClientInfo.StaticGroup = true;
            this.m_panel_FeaturedPortfolios.Id = new System.Guid("549157e3-f0c6-4f57-97d7-8835c1b3a455");
            this.m_panel_PortfoliosAndClientInfo.Panels.Add(this.m_panel_FeaturedPortfolios);
            this.m_panel_ClientInformationGroup.Id = new System.Guid("2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09");
            this.m_panel_ClientInformationGroup.StaticGroup = true;
            this.m_panel_ClientInfo.Id = new System.Guid("9df4ed15-41dc-424b-95fb-4c85b6e536c1");
            this.m_panel_ClientInformationGroup.Panels.Add(this.m_panel_ClientInfo);
            this.m_panel_ExecuteReport.Id = new System.Guid("7b4b2ad4-d720-497e-80c8-93958b8c2de1");
            this.m_panel_ClientInformationGroup.Panels.Add(this.m_panel_ExecuteReport);
            this.m_panel_PortfoliosAndClientInfo.Panels.Add(this.m_panel_ClientInformationGroup);
            this.m_panel_Main.Panels.Add(this.m_panel_PortfoliosAndClientInfo);
            this.m_panel_ReportLayout.Id = new System.Guid("ee9e06e8-fa15-4646-9ad3-b5494fb6d30f");
            this.m_panel_ReportLayout.StaticGroup = true;
            this.m_panel_ReportPages.Id = new System.Guid("f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb");
            this.m_panel_ReportPages.StaticGroup = true;
            this.m_panel_AllAvailablePages.Id = new System.Guid("249853c4-4ae1-4ea5-8ffd-7f3be1b0f3f0");
            this.m_panel_ReportPages.Panels.Add(this.m_panel_AllAvailablePages);
            this.m_panel_SelectedPages.Id = new System.Guid("795681ea-16ed-4eb9-9ff5-af7da931a908");
            this.m_panel_ReportPages.Panels.Add(this.m_panel_SelectedPages);
            this.m_panel_ReportLayout.Panels.Add(this.m_panel_ReportPages);
            this.m_Panel_PageCustomization.Id = new System.Guid("fbdb2c55-04df-421b-861a-1cd17fd2a781");
            this.m_panel_ReportLayout.Panels.Add(this.m_Panel_PageCustomization);
            this.m_panel_Main.Panels.Add(this.m_panel_ReportLayout);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("97fc0f3d-82bc-4d7c-91a8-1e3803e19edb"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, (Janus.Windows.UI.Dock.PanelDockStyle)4, true, new System.Drawing.Size(708, 715), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("29b946ec-7552-4c26-abf0-503c751aaf82"), new System.Guid("97fc0f3d-82bc-4d7c-91a8-1e3803e19edb"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 300, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("549157e3-f0c6-4f57-97d7-8835c1b3a455"), new System.Guid("29b946ec-7552-4c26-abf0-503c751aaf82"), 198, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09"), new System.Guid("29b946ec-7552-4c26-abf0-503c751aaf82"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 233, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("9df4ed15-41dc-424b-95fb-4c85b6e536c1"), new System.Guid("2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09"), 234, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("7b4b2ad4-d720-497e-80c8-93958b8c2de1"), new System.Guid("2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09"), 40, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("ee9e06e8-fa15-4646-9ad3-b5494fb6d30f"), new System.Guid("97fc0f3d-82bc-4d7c-91a8-1e3803e19edb"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 411, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb"), new System.Guid("ee9e06e8-fa15-4646-9ad3-b5494fb6d30f"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 420, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("249853c4-4ae1-4ea5-8ffd-7f3be1b0f3f0"), new System.Guid("f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb"), 198, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("795681ea-16ed-4eb9-9ff5-af7da931a908"), new System.Guid("f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb"), 198, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("fbdb2c55-04df-421b-861a-1cd17fd2a781"), new System.Guid("ee9e06e8-fa15-4646-9ad3-b5494fb6d30f"), 284, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("97fc0f3d-82bc-4d7c-91a8-1e3803e19edb"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("29b946ec-7552-4c26-abf0-503c751aaf82"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("549157e3-f0c6-4f57-97d7-8835c1b3a455"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("29dd643c-6175-4aab-b0e2-a6ae230370c4"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("ee9e06e8-fa15-4646-9ad3-b5494fb6d30f"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("75fd730b-0ed8-4f69-8d7d-897db1f28fa3"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("fbdb2c55-04df-421b-861a-1cd17fd2a781"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("249853c4-4ae1-4ea5-8ffd-7f3be1b0f3f0"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("795681ea-16ed-4eb9-9ff5-af7da931a908"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("9df4ed15-41dc-424b-95fb-4c85b6e536c1"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("7b4b2ad4-d720-497e-80c8-93958b8c2de1"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point(147, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(708, 715);
            this.m_panel_Main.TabIndex = 4;
            this.m_panel_Main.Text = "Main";
            // 
            // m_panel_PortfoliosAndClientInfo
            // 
            this.m_panel_PortfoliosAndClientInfo.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_PortfoliosAndClientInfo.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
            this.m_panel_PortfoliosAndClientInfo.Location = new System.Drawing.Point(0, 0);
            this.m_panel_PortfoliosAndClientInfo.Name = "m_panel_PortfoliosAndClientInfo";
            this.m_panel_PortfoliosAndClientInfo.Size = new System.Drawing.Size(708, 300);
            this.m_panel_PortfoliosAndClientInfo.TabIndex = 4;
            this.m_panel_PortfoliosAndClientInfo.Text = "Panel 0";
            // 
            // m_panel_FeaturedPortfolios
            // 
            this.m_panel_FeaturedPortfolios.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_FeaturedPortfolios.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_FeaturedPortfolios.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_FeaturedPortfolios.InnerContainer = this.m_panel_FeaturedPortfoliosContainer;
            this.m_panel_FeaturedPortfolios.Location = new System.Drawing.Point(0, 0);
            this.m_panel_FeaturedPortfolios.Name = "m_panel_FeaturedPortfolios";
            this.m_panel_FeaturedPortfolios.Size = new System.Drawing.Size(323, 300);
            this.m_panel_FeaturedPortfolios.TabIndex = 4;
            this.m_panel_FeaturedPortfolios.Text = "Featured Portfolios";
            // 
            // m_panel_FeaturedPortfoliosContainer
            // 
            this.m_panel_FeaturedPortfoliosContainer.Controls.Add(this.m_grid_FeaturedPortfolios);
            this.m_panel_FeaturedPortfoliosContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_FeaturedPortfoliosContainer.Name = "m_panel_FeaturedPortfoliosContainer";
            this.m_panel_FeaturedPortfoliosContainer.Size = new System.Drawing.Size(321, 276);
            this.m_panel_FeaturedPortfoliosContainer.TabIndex = 0;
            // 
            // m_grid_FeaturedPortfolios
            // 
            this.m_grid_FeaturedPortfolios.AllowDrop = true;
            this.m_grid_FeaturedPortfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_FeaturedPortfolios.Location = new System.Drawing.Point(0, 0);
            this.m_grid_FeaturedPortfolios.MainView = this.m_gridView_FeaturedPortfolios;
            this.m_grid_FeaturedPortfolios.Name = "m_grid_FeaturedPortfolios";
            this.m_grid_FeaturedPortfolios.Size = new System.Drawing.Size(321, 276);
            this.m_grid_FeaturedPortfolios.TabIndex = 1;
            this.m_grid_FeaturedPortfolios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_FeaturedPortfolios});
            this.m_grid_FeaturedPortfolios.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnFeaturedPortfoliosGridDragDrop);
            this.m_grid_FeaturedPortfolios.DragOver += new System.Windows.Forms.DragEventHandler(this.OnFeaturedPortfoliosGridDragOver);
            this.m_grid_FeaturedPortfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnFeaturedPortfoliosGridMouseClick);
            this.m_grid_FeaturedPortfolios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnFeaturedPortfoliosGridMouseDoubleClick);
            this.m_grid_FeaturedPortfolios.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnFeaturedPortfoliosGridMouseMove);
            // 
            // m_gridView_FeaturedPortfolios
            // 
            this.m_gridView_FeaturedPortfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_FeaturedPortfolios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPortfolioID,
            this.colName,
            this.colCustomLabel});
            this.m_gridView_FeaturedPortfolios.GridControl = this.m_grid_FeaturedPortfolios;
            this.m_gridView_FeaturedPortfolios.Name = "m_gridView_FeaturedPortfolios";
            this.m_gridView_FeaturedPortfolios.OptionsCustomization.AllowFilter = false;
            this.m_gridView_FeaturedPortfolios.OptionsCustomization.AllowGroup = false;
            this.m_gridView_FeaturedPortfolios.OptionsView.ShowGroupPanel = false;
            this.m_gridView_FeaturedPortfolios.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.OnFeaturedPortfoliosGridViewRowStyle);
            this.m_gridView_FeaturedPortfolios.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnFeaturedPortfoliosGridViewMouseDown);
            // 
            // colPortfolioID
            // 
            this.colPortfolioID.FieldName = "PortfolioID";
            this.colPortfolioID.Name = "colPortfolioID";
            // 
            // colName
            // 
            this.colName.Caption = "Portfolio Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colCustomLabel
            // 
            this.colCustomLabel.Caption = "Custom Portfolio Label";
            this.colCustomLabel.FieldName = "CustomLabel";
            this.colCustomLabel.Name = "colCustomLabel";
            this.colCustomLabel.Visible = true;
            this.colCustomLabel.VisibleIndex = 1;
            // 
            // m_panel_ClientInformationGroup
            // 
            this.m_panel_ClientInformationGroup.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInformationGroup.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInformationGroup.Location = new System.Drawing.Point(327, 0);
            this.m_panel_ClientInformationGroup.Name = "m_panel_ClientInformationGroup";
            this.m_panel_ClientInformationGroup.Size = new System.Drawing.Size(381, 300);
            this.m_panel_ClientInformationGroup.TabIndex = 4;
            this.m_panel_ClientInformationGroup.Text = "Client and Report Information";
            // 
            // m_panel_ClientInfo
            // 
            this.m_panel_ClientInfo.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInfo.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInfo.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInfo.InnerContainer = this.m_panel_ClientInfoContainer;
            this.m_panel_ClientInfo.Location = new System.Drawing.Point(0, 22);
            this.m_panel_ClientInfo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.m_panel_ClientInfo.Name = "m_panel_ClientInfo";
            this.m_panel_ClientInfo.Size = new System.Drawing.Size(381, 234);
            this.m_panel_ClientInfo.TabIndex = 4;
            // 
            // m_panel_ClientInfoContainer
            // 
            this.m_panel_ClientInfoContainer.Controls.Add(this.m_grid_ClientInformation);
            this.m_panel_ClientInfoContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_ClientInfoContainer.Name = "m_panel_ClientInfoContainer";
            this.m_panel_ClientInfoContainer.Size = new System.Drawing.Size(379, 232);
            this.m_panel_ClientInfoContainer.TabIndex = 0;
            // 
            // m_grid_ClientInformation
            // 
            this.m_grid_ClientInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_ClientInformation.Location = new System.Drawing.Point(0, 0);
            this.m_grid_ClientInformation.MainView = this.m_gridView_ClientInformation;
            this.m_grid_ClientInformation.Name = "m_grid_ClientInformation";
            this.m_grid_ClientInformation.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.clientInfoValueTextEdit});
            this.m_grid_ClientInformation.Size = new System.Drawing.Size(379, 232);
            this.m_grid_ClientInformation.TabIndex = 1;
            this.m_grid_ClientInformation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_ClientInformation});
            // 
            // m_gridView_ClientInformation
            // 
            this.m_gridView_ClientInformation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_ClientInformation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colField,
            this.colValue});
            this.m_gridView_ClientInformation.GridControl = this.m_grid_ClientInformation;
            this.m_gridView_ClientInformation.Name = "m_gridView_ClientInformation";
            this.m_gridView_ClientInformation.OptionsView.ShowGroupPanel = false;
            // 
            // colField
            // 
            this.colField.FieldName = "Field";
            this.colField.Name = "colField";
            this.colField.OptionsColumn.AllowEdit = false;
            this.colField.Visible = true;
            this.colField.VisibleIndex = 0;
            // 
            // colValue
            // 
            this.colValue.ColumnEdit = this.clientInfoValueTextEdit;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // clientInfoValueTextEdit
            // 
            this.clientInfoValueTextEdit.AutoHeight = false;
            this.clientInfoValueTextEdit.Name = "clientInfoValueTextEdit";
            this.clientInfoValueTextEdit.Leave += new System.EventHandler(this.OnClientInfoValueTextEditLeave);
            // 
            // m_panel_ExecuteReport
            // 
            this.m_panel_ExecuteReport.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ExecuteReport.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ExecuteReport.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ExecuteReport.InnerContainer = this.m_panel_ExecuteReportContainer;
            this.m_panel_ExecuteReport.Location = new System.Drawing.Point(0, 260);
            this.m_panel_ExecuteReport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_panel_ExecuteReport.MaximumSize = new System.Drawing.Size(-1, 40);
            this.m_panel_ExecuteReport.MinimumSize = new System.Drawing.Size(-1, 40);
            this.m_panel_ExecuteReport.Name = "m_panel_ExecuteReport";
            this.m_panel_ExecuteReport.Size = new System.Drawing.Size(381, 40);
            this.m_panel_ExecuteReport.TabIndex = 4;
            // 
            // m_panel_ExecuteReportContainer
            // 
            this.m_panel_ExecuteReportContainer.Controls.Add(this.m_check_IncludeHeaderAndFooter);
            this.m_panel_ExecuteReportContainer.Controls.Add(this.m_button_ExecuteReport);
            this.m_panel_ExecuteReportContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_ExecuteReportContainer.Name = "m_panel_ExecuteReportContainer";
            this.m_panel_ExecuteReportContainer.Padding = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.m_panel_ExecuteReportContainer.Size = new System.Drawing.Size(379, 38);
            this.m_panel_ExecuteReportContainer.TabIndex = 0;
            // 
            // m_check_IncludeHeaderAndFooter
            // 
            this.m_check_IncludeHeaderAndFooter.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_check_IncludeHeaderAndFooter.Location = new System.Drawing.Point(20, 5);
            this.m_check_IncludeHeaderAndFooter.MenuManager = this.m_barManager;
            this.m_check_IncludeHeaderAndFooter.Name = "m_check_IncludeHeaderAndFooter";
            this.m_check_IncludeHeaderAndFooter.Properties.AutoHeight = false;
            this.m_check_IncludeHeaderAndFooter.Properties.Caption = "Include header and footer";
            this.m_check_IncludeHeaderAndFooter.Size = new System.Drawing.Size(153, 28);
            this.m_check_IncludeHeaderAndFooter.TabIndex = 3;
            this.m_check_IncludeHeaderAndFooter.CheckedChanged += new System.EventHandler(this.OnIncludeHeaderAndFooterCheckedChanged);
            // 
            // m_button_ExecuteReport
            // 
            this.m_button_ExecuteReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_ExecuteReport.Location = new System.Drawing.Point(265, 5);
            this.m_button_ExecuteReport.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_button_ExecuteReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_button_ExecuteReport.Margin = new System.Windows.Forms.Padding(5);
            this.m_button_ExecuteReport.Name = "m_button_ExecuteReport";
            this.m_button_ExecuteReport.Padding = new System.Windows.Forms.Padding(5);
            this.m_button_ExecuteReport.Size = new System.Drawing.Size(109, 28);
            this.m_button_ExecuteReport.TabIndex = 2;
            this.m_button_ExecuteReport.Text = "Run Report";
            this.m_button_ExecuteReport.Click += new System.EventHandler(this.DoOnExecuteReportButtonClick);
            // 
            // m_panel_ReportLayout
            // 
            this.m_panel_ReportLayout.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportLayout.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_ReportLayout.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportLayout.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
            this.m_panel_ReportLayout.Location = new System.Drawing.Point(0, 304);
            this.m_panel_ReportLayout.Name = "m_panel_ReportLayout";
            this.m_panel_ReportLayout.Size = new System.Drawing.Size(708, 411);
            this.m_panel_ReportLayout.TabIndex = 4;
            this.m_panel_ReportLayout.Text = "Report Layout";
            // 
            // m_panel_ReportPages
            // 
            this.m_panel_ReportPages.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportPages.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportPages.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportPages.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
            this.m_panel_ReportPages.Location = new System.Drawing.Point(0, 22);
            this.m_panel_ReportPages.MaximumSize = new System.Drawing.Size(420, -1);
            this.m_panel_ReportPages.Name = "m_panel_ReportPages";
            this.m_panel_ReportPages.Size = new System.Drawing.Size(420, 389);
            this.m_panel_ReportPages.TabIndex = 4;
            this.m_panel_ReportPages.Text = "Report Pages";
            // 
            // m_panel_AllAvailablePages
            // 
            this.m_panel_AllAvailablePages.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AllAvailablePages.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllAvailablePages.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AllAvailablePages.InnerContainer = this.m_panel_AllAvailablePagesContainer;
            this.m_panel_AllAvailablePages.Location = new System.Drawing.Point(0, 0);
            this.m_panel_AllAvailablePages.Name = "m_panel_AllAvailablePages";
            this.m_panel_AllAvailablePages.Size = new System.Drawing.Size(208, 389);
            this.m_panel_AllAvailablePages.TabIndex = 4;
            this.m_panel_AllAvailablePages.Text = "Available Pages";
            // 
            // m_panel_AllAvailablePagesContainer
            // 
            this.m_panel_AllAvailablePagesContainer.Controls.Add(this.m_listBox_AvailablePages);
            this.m_panel_AllAvailablePagesContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_AllAvailablePagesContainer.Name = "m_panel_AllAvailablePagesContainer";
            this.m_panel_AllAvailablePagesContainer.Size = new System.Drawing.Size(206, 365);
            this.m_panel_AllAvailablePagesContainer.TabIndex = 0;
            // 
            // m_listBox_AvailablePages
            // 
            this.m_listBox_AvailablePages.AllowDrop = true;
            this.m_listBox_AvailablePages.AllowReorder = false;
            this.m_listBox_AvailablePages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listBox_AvailablePages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_AvailablePages.DragDropGroup = "ReportPages";
            this.m_listBox_AvailablePages.FormattingEnabled = true;
            this.m_listBox_AvailablePages.IsDragDropCopySource = false;
            this.m_listBox_AvailablePages.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_AvailablePages.Name = "m_listBox_AvailablePages";
            this.m_listBox_AvailablePages.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBox_AvailablePages.Size = new System.Drawing.Size(206, 365);
            this.m_listBox_AvailablePages.TabIndex = 0;
            this.m_listBox_AvailablePages.Dropped += new System.EventHandler<Oli.Controls.DroppedEventArgs>(this.DoOnReportPagesListBoxDropped);
            this.m_listBox_AvailablePages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DoOnAvailablePagesMouseDoubleClick);
            this.m_listBox_AvailablePages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DoOnAvailablePagesMouseDown);
            // 
            // m_panel_SelectedPages
            // 
            this.m_panel_SelectedPages.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPages.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPages.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPages.InnerContainer = this.m_panel_SelectedPagesContainer;
            this.m_panel_SelectedPages.Location = new System.Drawing.Point(212, 0);
            this.m_panel_SelectedPages.Name = "m_panel_SelectedPages";
            this.m_panel_SelectedPages.Size = new System.Drawing.Size(208, 389);
            this.m_panel_SelectedPages.TabIndex = 4;
            this.m_panel_SelectedPages.Text = "Selected Pages";
            // 
            // m_panel_SelectedPagesContainer
            // 
            this.m_panel_SelectedPagesContainer.Controls.Add(this.m_listBox_SelectedPages);
            this.m_panel_SelectedPagesContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_SelectedPagesContainer.Name = "m_panel_SelectedPagesContainer";
            this.m_panel_SelectedPagesContainer.Size = new System.Drawing.Size(206, 365);
            this.m_panel_SelectedPagesContainer.TabIndex = 0;
            // 
            // m_listBox_SelectedPages
            // 
            this.m_listBox_SelectedPages.AllowDrop = true;
            this.m_listBox_SelectedPages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listBox_SelectedPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_SelectedPages.DragDropGroup = "ReportPages";
            this.m_listBox_SelectedPages.FormattingEnabled = true;
            this.m_listBox_SelectedPages.IsDragDropCopySource = false;
            this.m_listBox_SelectedPages.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_SelectedPages.Name = "m_listBox_SelectedPages";
            this.m_listBox_SelectedPages.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBox_SelectedPages.Size = new System.Drawing.Size(206, 365);
            this.m_listBox_SelectedPages.TabIndex = 0;
            this.m_listBox_SelectedPages.Dropped += new System.EventHandler<Oli.Controls.DroppedEventArgs>(this.DoOnReportPagesListBoxDropped);
            this.m_listBox_SelectedPages.SelectedValueChanged += new System.EventHandler(this.OnSelectedPagesListBoxSelectedValueChanged);
            this.m_listBox_SelectedPages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DoOnSelectedPagesMouseDoubleClick);
            this.m_listBox_SelectedPages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DoOnSelectedPagesMouseDown);
            // 
            // m_Panel_PageCustomization
            // 
            this.m_Panel_PageCustomization.BackColor = System.Drawing.Color.White;
            this.m_Panel_PageCustomization.InnerContainer = this.m_panel_PageCustomizationContainer;
            this.m_Panel_PageCustomization.Location = new System.Drawing.Point(424, 22);
            this.m_Panel_PageCustomization.Name = "m_Panel_PageCustomization";
            this.m_Panel_PageCustomization.Size = new System.Drawing.Size(284, 389);
            this.m_Panel_PageCustomization.TabIndex = 4;
            // 
            // m_panel_PageCustomizationContainer
            // 
            this.m_panel_PageCustomizationContainer.BackColor = System.Drawing.Color.White;
            this.m_panel_PageCustomizationContainer.Controls.Add(this.m_tabControl_PageOptions);
            this.m_panel_PageCustomizationContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_PageCustomizationContainer.Name = "m_panel_PageCustomizationContainer";
            this.m_panel_PageCustomizationContainer.Size = new System.Drawing.Size(282, 365);
            this.m_panel_PageCustomizationContainer.TabIndex = 0;
            // 
            // m_tabControl_PageOptions
            // 
            this.m_tabControl_PageOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_PageOptions.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_PageOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_PageOptions.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_PageOptions.Name = "m_tabControl_PageOptions";
            this.m_tabControl_PageOptions.PaintStyleName = "PropertyView";
            this.m_tabControl_PageOptions.SelectedTabPage = this.m_tab_None;
            this.m_tabControl_PageOptions.Size = new System.Drawing.Size(282, 365);
            this.m_tabControl_PageOptions.TabIndex = 0;
            this.m_tabControl_PageOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tab_None,
            this.m_tab_Factors});
            // 
            // m_tab_None
            // 
            this.m_tab_None.Name = "m_tab_None";
            this.m_tab_None.Size = new System.Drawing.Size(282, 345);
            this.m_tab_None.Text = "None";
            // 
            // m_tab_Factors
            // 
            this.m_tab_Factors.Controls.Add(this.layoutControl1);
            this.m_tab_Factors.Name = "m_tab_Factors";
            this.m_tab_Factors.Size = new System.Drawing.Size(352, 345);
            this.m_tab_Factors.Text = "Factors";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.m_checkedListBox_RegressionTypes);
            this.layoutControl1.Controls.Add(this.m_checkedListBox_ExtraFactorAnalysisStats);
            this.layoutControl1.Controls.Add(this.m_checkedListBox_FactorAnalysisTypes);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(799, 378, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(352, 98);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // m_checkedListBox_RegressionTypes
            // 
            this.m_checkedListBox_RegressionTypes.Location = new System.Drawing.Point(12, 12);
            this.m_checkedListBox_RegressionTypes.Name = "m_checkedListBox_RegressionTypes";
            this.m_checkedListBox_RegressionTypes.Size = new System.Drawing.Size(107, 74);
            this.m_checkedListBox_RegressionTypes.StyleController = this.layoutControl1;
            this.m_checkedListBox_RegressionTypes.TabIndex = 0;
            this.m_checkedListBox_RegressionTypes.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.OnRegressionTypesCheckedListBoxItemCheck);
            // 
            // m_checkedListBox_ExtraFactorAnalysisStats
            // 
            this.m_checkedListBox_ExtraFactorAnalysisStats.Location = new System.Drawing.Point(233, 12);
            this.m_checkedListBox_ExtraFactorAnalysisStats.Name = "m_checkedListBox_ExtraFactorAnalysisStats";
            this.m_checkedListBox_ExtraFactorAnalysisStats.Size = new System.Drawing.Size(107, 74);
            this.m_checkedListBox_ExtraFactorAnalysisStats.StyleController = this.layoutControl1;
            this.m_checkedListBox_ExtraFactorAnalysisStats.TabIndex = 2;
            this.m_checkedListBox_ExtraFactorAnalysisStats.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.OnExtraFactorAnalysisStatsCheckedListBoxItemCheck);
            // 
            // m_checkedListBox_FactorAnalysisTypes
            // 
            this.m_checkedListBox_FactorAnalysisTypes.Location = new System.Drawing.Point(123, 12);
            this.m_checkedListBox_FactorAnalysisTypes.Name = "m_checkedListBox_FactorAnalysisTypes";
            this.m_checkedListBox_FactorAnalysisTypes.Size = new System.Drawing.Size(106, 74);
            this.m_checkedListBox_FactorAnalysisTypes.StyleController = this.layoutControl1;
            this.m_checkedListBox_FactorAnalysisTypes.TabIndex = 1;
            this.m_checkedListBox_FactorAnalysisTypes.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.OnFactorAnalysisTypesCheckedListBoxItemCheck);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(352, 98);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.m_checkedListBox_RegressionTypes;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(111, 78);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.m_checkedListBox_FactorAnalysisTypes;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(111, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(110, 78);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.m_checkedListBox_ExtraFactorAnalysisStats;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(221, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(111, 78);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // FormReportConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.m_panel_LeftNavigation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormReportConfig";
            this.Size = new System.Drawing.Size(858, 721);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfoliosAndClientInfo)).EndInit();
            this.m_panel_PortfoliosAndClientInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_FeaturedPortfolios)).EndInit();
            this.m_panel_FeaturedPortfolios.ResumeLayout(false);
            this.m_panel_FeaturedPortfoliosContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_FeaturedPortfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_FeaturedPortfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ClientInformationGroup)).EndInit();
            this.m_panel_ClientInformationGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ClientInfo)).EndInit();
            this.m_panel_ClientInfo.ResumeLayout(false);
            this.m_panel_ClientInfoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_ClientInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ClientInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientInfoValueTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ExecuteReport)).EndInit();
            this.m_panel_ExecuteReport.ResumeLayout(false);
            this.m_panel_ExecuteReportContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_check_IncludeHeaderAndFooter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ReportLayout)).EndInit();
            this.m_panel_ReportLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ReportPages)).EndInit();
            this.m_panel_ReportPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllAvailablePages)).EndInit();
            this.m_panel_AllAvailablePages.ResumeLayout(false);
            this.m_panel_AllAvailablePagesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPages)).EndInit();
            this.m_panel_SelectedPages.ResumeLayout(false);
            this.m_panel_SelectedPagesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_Panel_PageCustomization)).EndInit();
            this.m_Panel_PageCustomization.ResumeLayout(false);
            this.m_panel_PageCustomizationContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_PageOptions)).EndInit();
            this.m_tabControl_PageOptions.ResumeLayout(false);
            this.m_tab_Factors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_checkedListBox_RegressionTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkedListBox_ExtraFactorAnalysisStats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkedListBox_FactorAnalysisTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
