/*
 * Fills the report configuration form from server responses. The constructor binds each form
 * element ID to a callback: one portfolio-list observer and seven scenario variables. When a
 * response arrives for an element, its callback receives the control as a plain object and casts
 * it to the expected type. The callbacks share m_ReportConfigDataSet and m_PortfoliosDataSet. The
 * featured-portfolios grid looks up names in the portfolio list, and the IPS callback flags rows
 * already in the featured table, so the outcome depends on which responses have arrived first.
 * RepopulateForm re-issues the requests in that dependency order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;
using WPA30Messaging;
using WPA30Session;
using EvdeNor.Datasets;
using log4net;
using Oli.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace EvdeNor
{
    /// <summary>
    /// Handles the configuration of a user's reports
    /// </summary>
    public class WFReportConfigViewController : ReportConfigViewController
    {
        public WFReportConfigViewController(Session session) : base(session)
        {
            // Registers the portfolio list observer for the whole form; its response goes to
            // GetPortfoliosListCallback, which fills the list that the featured-portfolios grid
            // later searches.
            PopulateCommonObserverDictionary(TGUIElementID.VC_USER_REPORT_CONFIG_FORM_ELEMENT_ID, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios, new PortfoliosCallbackDelegate(GetPortfoliosListCallback), new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange), true);
            // Each scenario binding pairs a GUI element with a scenario parameter and a fill
            // callback; all of them share OnScenarioVariableExternalObjectChange for change
            // notification.
            PopulateCommonScenarioDictionary(TGUIElementID.USER_REPORT_CONFIG_RV_AVAILABLE_REPORT_PAGES, TScenarioParameterID.AvailableReportPages, new ScenarioCallbackDelegate(GetAvailableReportPagesListCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.USER_REPORT_CONFIG_RV_SELECTED_REPORT_PAGES, TScenarioParameterID.SelectedReportPages, new ScenarioCallbackDelegate(GetSelectedReportPagesListCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // The sync button and the grid on the next line bind to the same FeaturedPortfolios
            // parameter, but only the grid callback does any work.
            PopulateCommonScenarioDictionary(TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_SYNC_BUTTON, TScenarioParameterID.FeaturedPortfolios, new ScenarioCallbackDelegate(GetFeaturedPortfoliosButtonCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_GRID, TScenarioParameterID.FeaturedPortfolios, new ScenarioCallbackDelegate(GetFeaturedPortfoliosGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.USER_REPORT_CONFIG_RV_IPS_PORTFOLIO_GRID, TScenarioParameterID.IPSPortfolio, new ScenarioCallbackDelegate(GetIPSPortfolioGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.USER_REPORT_CONFIG_RV_CLIENT_INFORMATION_GRID, TScenarioParameterID.ClientInformation, new ScenarioCallbackDelegate(GetClientInformationGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.USER_REPORT_CONFIG_RV_FACTOR_ANALYSIS_OPTIONS_CHECK_LISTS, TScenarioParameterID.PortfolfioFactorAnalysisReportOptions, new ScenarioCallbackDelegate(GetPortfolioFactorAnalysisOptionsCheckListCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
        }
        
        /// <summary>
        /// Re-populates the page when the panel is reactivated. 
        /// This is necessary when configuring a new clients portfolios, 
        /// saving and going back to this page
        /// </summary>
        public void RepopulateForm()
        {
            // Requests the portfolio list first, because the featured grid callback can only name
            // portfolios already present in m_PortfoliosDataSet.PortfoliosList.
            InitiateGUIElementAction(TGUIElementID.VC_USER_REPORT_CONFIG_FORM_ELEMENT_ID);
            UpdateReportPageList();
            // The featured grid is requested before the IPS grid because the IPS callback only
            // flags rows that already exist in FeaturedPortfolios.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_SYNC_BUTTON);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_GRID);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.USER_REPORT_CONFIG_RV_IPS_PORTFOLIO_GRID);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.USER_REPORT_CONFIG_RV_CLIENT_INFORMATION_GRID);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.USER_REPORT_CONFIG_RV_FACTOR_ANALYSIS_OPTIONS_CHECK_LISTS);
        }
        
        #region Callbacks

        private void GetPortfoliosListCallback(object control, IPortfoliosMessage m)
        {
            // On a failed response the list box keeps whatever it showed before.
            if (m.Code == TMessageResponseCode.Success)
            {
                InitializePortfoliosDataSet();
                InitializePortfoliosListDataTable(m_PortfoliosDataSet.PortfoliosList, m);

                // Binds the list box to the freshly filled PortfoliosList table; a null control
                // from the cast is passed straight through.
                WFViewController.InitializePortfoliosListbox(control as DevExpress.XtraEditors.ListBoxControl, m_PortfoliosDataSet.PortfoliosList, false);
            }    
        }

        /// <summary>
        /// Receives the list of available report pages
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        private void GetAvailableReportPagesListCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                InitializeReportConfigDataSet();
                // The as cast yields null if the data has another type, and the null check below
                // then leaves the list untouched.
                CollectionData<StringKey, StringData> rep_pages = m.GetData(TMessageData.Data) as CollectionData<StringKey, StringData>;
                
                if (rep_pages != null)
                {
                    //clear the available reports listbox
                    DragDropListBox available_reports = control as DragDropListBox;
                    // Cleared first so a repeated response replaces the items rather than
                    // appending duplicates.
                    available_reports.Items.Clear();

                    EvdeNor.Datasets.ReportConfigDataSet.ReportPagesDataTable reportPagesTable = m_ReportConfigDataSet.ReportPages;
                    EvdeNor.Datasets.ReportConfigDataSet.ReportPagesRow reportPagesRow;

                    foreach (KeyValuePair<StringKey, StringData> reportPageKVP in rep_pages.Dictionary)
                    {
                        // NewReportPagesRow creates a detached row that is never added to the
                        // ReportPages table; the row object itself becomes the list item, carrying
                        // PageName as the key and DescriptiveName for display.
                        reportPagesRow = reportPagesTable.NewReportPagesRow();
                        reportPagesRow.PageName = reportPageKVP.Key.m_Value;
                        reportPagesRow.DescriptiveName = reportPageKVP.Value.Value;
                        available_reports.Items.Add(reportPagesRow);
                    }
                    // Setting DisplayMember to the DescriptiveName column makes each item show,
                    // say, "Summary" while its PageName "P1" stays on the row for later use.
                    available_reports.DisplayMember = reportPagesTable.DescriptiveNameColumn.ColumnName;
                    available_reports.Refresh();
                }
            }     
        }

        /// <summary>
        /// Same construction as GetAvailableReportPagesListCallback, applied to the selected-pages
        /// list box.
        /// </summary>
        private void GetSelectedReportPagesListCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                InitializeReportConfigDataSet();
                CollectionData<StringKey, StringData> rep_pages = m.GetData(TMessageData.Data) as CollectionData<StringKey, StringData>;
                
                if (rep_pages != null)
                {
                    //clear the selected reports listbox
                    DragDropListBox selected_reports = control as DragDropListBox;
                    selected_reports.Items.Clear();

                    EvdeNor.Datasets.ReportConfigDataSet.ReportPagesDataTable reportPagesTable = m_ReportConfigDataSet.ReportPages;
                    EvdeNor.Datasets.ReportConfigDataSet.ReportPagesRow reportPagesRow;

                    foreach (KeyValuePair<StringKey, StringData> reportPageKVP in rep_pages.Dictionary)
                    {
                        reportPagesRow = reportPagesTable.NewReportPagesRow();
                        reportPagesRow.PageName = reportPageKVP.Key.m_Value;
                        reportPagesRow.DescriptiveName = reportPageKVP.Value.Value;
                        selected_reports.Items.Add(reportPagesRow);
                    }
                    selected_reports.DisplayMember = reportPagesTable.DescriptiveNameColumn.ColumnName;
                    selected_reports.Refresh();
                }
            }  
        }

        /// <summary>
        /// Responses for the sync button are accepted and ignored.
        /// </summary>
        private void GetFeaturedPortfoliosButtonCallback(object control, IScenarioVariableMessage m)
        {
        }

        private void GetFeaturedPortfoliosGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                InitializePortfoliosDataSet();
                InitializeReportConfigDataSet();

                // A direct cast, so data of a different collection type throws here instead of
                // being skipped; a null result skips the rebuild and leaves the grid as it was.
                CollectionData<LongKey, IntData> portfoliosids = (CollectionData<LongKey, IntData>)m.GetData(TMessageData.Data);

                if (portfoliosids != null)
                {
                    // The featured table is rebuilt from scratch on each successful response.
                    m_ReportConfigDataSet.FeaturedPortfolios.Clear();
                    PortfoliosDataSet.PortfoliosListRow portfoliorow;
                    ReportConfigDataSet.FeaturedPortfoliosRow featuredportfoliorow;

                    foreach (KeyValuePair<LongKey, IntData> portfolio in portfoliosids.Dictionary)
                    {
                        // Rows.Find searches by the table's primary key, using the IntData value
                        // rather than the LongKey; IDs missing from the portfolio list are
                        // silently dropped, so if IDs 5 and 9 arrive and only 5 is loaded, the
                        // grid shows one row.
                        portfoliorow = (PortfoliosDataSet.PortfoliosListRow) m_PortfoliosDataSet.PortfoliosList.Rows.Find(portfolio.Value.Value);
                        
                        if (portfoliorow != null)
                        {
                            featuredportfoliorow = m_ReportConfigDataSet.FeaturedPortfolios.NewFeaturedPortfoliosRow();
                            featuredportfoliorow.PortfolioID = portfoliorow.PortfolioID;
                            featuredportfoliorow.Name = portfoliorow.PortfolioDisplayName;
                            // CustomLabel starts out equal to the display name; isIPS stays false
                            // until GetIPSPortfolioGridCallback marks a row.
                            featuredportfoliorow.CustomLabel = portfoliorow.PortfolioDisplayName;
                            featuredportfoliorow.isIPS = false;
                            m_ReportConfigDataSet.FeaturedPortfolios.Rows.Add(featuredportfoliorow);
                        }
                    }

                    // The grid binds to the whole dataset, and DataMember selects the table by the
                    // string that DataTable.ToString returns.
                    DevExpress.XtraGrid.GridControl grid = control as DevExpress.XtraGrid.GridControl;
                    grid.BeginUpdate();
                    grid.DataSource = m_ReportConfigDataSet;
                    grid.DataMember = m_ReportConfigDataSet.FeaturedPortfolios.ToString();
                    grid.EndUpdate();
                    grid.RefreshDataSource();
                    WFFormattingHelper.FormatGridViewAppearance(grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView, true, false, false);
                }
            }
        }

        private void GetIPSPortfolioGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // IntValue is nullable; a success response without a value leaves the flags and
                // the grid unchanged.
                int? ipsid = m.IntValue;

                if (ipsid != null)
                {
                    DevExpress.XtraGrid.GridControl grid = control as DevExpress.XtraGrid.GridControl;
                    DevExpress.XtraGrid.Views.Grid.GridView gridview = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;

                    InitializeReportConfigDataSet();

                    int value = m.IntValue.Value;
                    // Exactly the rows matching the ID are flagged and all others are cleared.
                    // With featured IDs 5 and 7 and an IPS ID of 7, row 7 becomes true and row 5
                    // false; an ID that is not featured clears every flag.
                    foreach (ReportConfigDataSet.FeaturedPortfoliosRow row in m_ReportConfigDataSet.FeaturedPortfolios.Rows)
                    {
                        if (row.PortfolioID == value)
                        {
                            row.isIPS = true;
                        }
                        else
                        {
                            row.isIPS = false;
                        }
                    }

                    // Rebinding to the same table lets the grid display the changed isIPS values.
                    grid.BeginUpdate();
                    grid.DataSource = m_ReportConfigDataSet;
                    grid.DataMember = m_ReportConfigDataSet.FeaturedPortfolios.ToString();
                    grid.EndUpdate();
                    grid.Refresh();
                }
            }
        }

        private void GetClientInformationGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                InitializeReportConfigDataSet();

                // A direct cast is used here. A missing collection skips the loop, so the grid is
                // shown empty.
                CollectionData<LongKey, StringData> clientinformation = (CollectionData<LongKey, StringData>)m.GetData(TMessageData.Data);
                // The table is cleared before the null check, so a missing collection still
                // empties the grid.
                m_ReportConfigDataSet.ClientInformation.Clear();
                
                ReportConfigDataSet.ClientInformationRow row;

                if (clientinformation != null)
                foreach (KeyValuePair<LongKey, StringData> kvp in clientinformation.Dictionary)
                {
                    row = m_ReportConfigDataSet.ClientInformation.NewClientInformationRow();
                    // The numeric key is cast to TReportClientInformationType, and Utility turns
                    // that into the label shown in the Field column.
                    row.Field = Utility.ReportClientInformationTypeToString((TReportClientInformationType)kvp.Key.m_Value);
                    row.Value = kvp.Value.Value;
                    m_ReportConfigDataSet.ClientInformation.AddClientInformationRow(row);
                }

                // Bound and formatted the same way as the featured-portfolios grid.
                DevExpress.XtraGrid.GridControl grid = control as DevExpress.XtraGrid.GridControl;
                grid.BeginUpdate();
                grid.DataSource = m_ReportConfigDataSet;
                grid.DataMember = m_ReportConfigDataSet.ClientInformation.ToString();
                grid.EndUpdate();
                grid.RefreshDataSource();
                WFFormattingHelper.FormatGridViewAppearance(grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView, true, false, false);
            }
        }

        private void GetPortfolioFactorAnalysisOptionsCheckListCallback(object control, IScenarioVariableMessage m)
        {
            // The settings arrive as an XML string; an empty string leaves all three check lists
            // as they are.
            if (m.Successful && ((StringData)(m.GetData(TMessageData.Data))).Value != string.Empty)
            {
                // For this element the control is an object array holding three check lists in a
                // fixed order: regression types, analysis types, then the t-stats option.
                CheckedListBoxControl regressionCheckList = (CheckedListBoxControl)((object[])control)[0];
                CheckedListBoxControl analysisCheckList = (CheckedListBoxControl)((object[])control)[1];
                CheckedListBoxControl tstatsCheckList = (CheckedListBoxControl)((object[])control)[2];

                XmlDocument doc = new XmlDocument();
                // Setting XmlResolver to null stops LoadXml from resolving external resources
                // referenced by the document.
                doc.XmlResolver = null;
                doc.LoadXml(((StringData)m.GetData(TMessageData.Data)).Value);


                // All three settings are attributes on the root element; the two type lists are
                // pipe-separated.
                bool isShowTStats = Convert.ToBoolean(doc.DocumentElement.GetAttribute("showTStats"));
                // For example, analysisType "A|C" splits into ["A", "C"], and an item is checked
                // only if its Value string equals one of those entries exactly.
                string[] arrayAnalysisType = doc.DocumentElement.GetAttribute("analysisType").Split(new[] { '|' });
                string[] arrayRegressionType = doc.DocumentElement.GetAttribute("regressionType").Split(new[] { '|' });

                // Tag holds a non-null object only while the check states below are set from the
                // response, and is reset to null afterwards.
                regressionCheckList.Tag = new object();
                foreach (CheckedListBoxItem Item in regressionCheckList.Items)
                {
                    // Every item is set explicitly, so items absent from the attribute are
                    // unchecked rather than kept in their previous state.
                    if (arrayRegressionType.Contains(Item.Value.ToString()))
                    {
                        Item.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    else
                    {
                        Item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    }
                }
                regressionCheckList.Tag = null;

                analysisCheckList.Tag = new object();
                foreach (CheckedListBoxItem Item in analysisCheckList.Items)
                {
                    if (arrayAnalysisType.Contains(Item.Value.ToString()))
                    {
                        Item.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    else
                    {
                        Item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    }
                }
                analysisCheckList.Tag = null;

                tstatsCheckList.Tag = new object();
                // The t-stats list uses only its first item, checked to match the showTStats
                // attribute.
                if (isShowTStats)
                {
                    tstatsCheckList.Items[0].CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    tstatsCheckList.Items[0].CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
                tstatsCheckList.Tag = null;
            }
        }
        #endregion

        #region Accessors
        /// <summary>
        /// model data of ReportConfig.
        /// </summary>
        public ReportConfigDataSet ReportConfigDataSet
        {
            // Runs InitializeReportConfigDataSet before returning the field, just as the callbacks
            // do before they touch it.
            get
            {
                InitializeReportConfigDataSet();
                return m_ReportConfigDataSet;
            }
            set
            {
                // A replacement dataset is the one the next callbacks clear and refill, and the
                // one the grids bind to.
                m_ReportConfigDataSet = value;
            }
        }

        public PortfoliosDataSet PortfoliosDataSource
        {
            // Unlike ReportConfigDataSet, this getter returns the field without running any
            // initialization first.
            get
            {
                return m_PortfoliosDataSet; 
            }
            set
            {
                // Replacing the dataset changes the table that GetFeaturedPortfoliosGridCallback
                // searches for portfolio names.
                m_PortfoliosDataSet = value; 
            }
        }
        #endregion

    }
}
