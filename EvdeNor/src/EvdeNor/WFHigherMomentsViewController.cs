/*
 * Drives the Windows Forms higher-moments and distribution panels from session messages. The
 * constructor maps each GUI element ID to a message subject or scenario parameter, a callback that
 * renders the reply into that control, and a handler for external changes. RepopulateForm then
 * requests data for the top-level elements. Callbacks fill typed DataSet tables, rebind DevExpress
 * grids, list boxes and charts, and often issue follow-up attribute requests whose replies arrive
 * one value at a time. m_selectedPortfolioId is set by the portfolio list box callback. It decides
 * which portfolio's chart and distribution observers are registered and which change notifications
 * get past the filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;
using System.Windows.Forms;
using System.Data;
using EvdeNor.Datasets;
using WPA30Session;
using static WPA30Session.UserPreferences;
using WPA30Messaging;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraVerticalGrid;

namespace EvdeNor
{
    /// <summary>
    /// Handles higher moments display for windows client
    /// </summary>
    public class WFHigherMomentsViewController : HigherMomentsViewController
    {
        #region Constructors

        /// <summary>
        /// Each PopulateCommonObserverDictionary call ties an element ID to a message subject and
        /// action, the external object it observes, the callback that renders a Get reply and the
        /// handler run on external change. Each PopulateCommonScenarioDictionary call ties an
        /// element ID to one scenario parameter instead. Several elements can share a parameter:
        /// SelectedPortfolioID feeds seven elements here, and a single change updates all of them
        /// through their own callbacks.
        /// </summary>
        public WFHigherMomentsViewController(Session session)
            : base(session)
        {
            // The portfolio-list, summary, weights and attributes grids all observe the Portfolios
            // object with the generic change handler. A change to the portfolio set therefore
            // re-runs each of their callbacks, and those callbacks rebuild their tables from
            // scratch.
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsPortfoliosList, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios, GetPortfoliosForListBoxCallback, OnExternalObserverObjectChange);
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsPortfoliosSummaryGrid, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios, GetPortfoliosForSummaryGridCallback, OnExternalObserverObjectChange);
            // Entries for individual attribute values pass a trailing false, as do the
            // asset-attribute, histogram and distribution entries below; the whole-collection
            // entries above leave that argument at its default.
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsPortfoliosSummaryGridDisplayPortfolioAttributes, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioAttributes, GetPortfolioAttributeForSummaryGridCallback, OnDisplayedPortfolioAttributesExternalObjectChange, false);

            // The weights grid and the attributes grid both get their column layout from the
            // Portfolios reply, one column per portfolio. Their per-cell values come later through
            // attribute callbacks.
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsAssetAttributesPortfoliosWeightsGrid, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios, GetPortfoliosForWeightsGridCallback, OnExternalObserverObjectChange);
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsPortfolioAttributesGrid, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios, GetPortfoliosForAttributesGridCallback, OnExternalObserverObjectChange); 
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsPortfolioAttributesGridDisplayPortfolioAttributes, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioAttributes, GetPortfolioAttributeForAttributesGridCallback, OnDisplayedPortfolioAttributesExternalObjectChange, false);
            
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsPortfolioSummaryAssetsGrid, TMessageSubject.Asset, TMessageAction.Get, TExternalObserverObject.SelectedAssets, GetSelectedAssetsForGridCallback, OnExternalObserverObjectChange);
            // Asset attribute changes are observed for every asset registered in
            // GetSelectedAssetsForGridCallback. OnDisplayedAssetAttributesExternalObjectChange
            // then drops any attribute type not in m_displayedAssetAttributes.
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsAssetAttributesGrid, TMessageSubject.AssetAttribute, TMessageAction.Get, TExternalObserverObject.AssetAttributes, GetAssetAttributeForGridCallback, OnDisplayedAssetAttributesExternalObjectChange, false);

            // The two histogram elements and the distribution metrics element observe
            // PortfolioAttributes for whatever portfolio they are registered on. Their change
            // handlers also check m_selectedPortfolioId, so only the currently selected portfolio
            // refreshes the chart and metrics grid.
            PopulateCommonObserverDictionary(TGUIElementID.kDistribution_Chart_Histogram_Empirical_SeriesPoint, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioAttributes, GetEmpiricalHistogramForChartCallback, OnEmpiricalHistogramExternalObjectChange, false);
            PopulateCommonObserverDictionary(TGUIElementID.kDistribution_Chart_Histogram_Analytical_SeriesPoint, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioAttributes, GetAnalyticalHistogramForChartCallback, OnAnalyticalHistogramExternalObjectChange, false);
            PopulateCommonObserverDictionary(TGUIElementID.kHigherMomentsPortfolioDistributionMetricsValues, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioAttributes, GetPortfolioAttributeForDistributionGridCallback, OnDistributionAttributeExternalObjectChange, false);
            
            // Both frequency elements share ActiveFrequency and the same callback. The callback
            // rebuilds the combo box items from the active frequency, so the same list appears in
            // both places.
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsAssetAttributesComboboxEstimationFrequencies, TScenarioParameterID.ActiveFrequency, GetActiveFrequencyForUtilityFrequencyComboBoxCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsAssetAttributesEstimationFrequency, TScenarioParameterID.ActiveFrequency, GetActiveFrequencyForUtilityFrequencyComboBoxCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsPortfoliosListbox, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForListBoxCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsPortfoliosSummaryGridSelectedPortfolio, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForSummaryGridCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kDistribution_PortfolioSummaryPanel, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForSummaryPanelCallback, OnScenarioVariableExternalObjectChange);

            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsAssetAttributesPortfoliosWeightsGridSelectedPortfolio, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioGenericGridCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsPortfolioAttributesGridSelectedPortfolio, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioGenericGridCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kDistribution_DistributionMetricsGrid, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForDistributionPanelCallback, OnScenarioVariableExternalObjectChange);

            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsUtilityChoicesListbox, TScenarioParameterID.HigherMomentsAnalysisType, GetHigherMomentsAnalysisTypeForListboxCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsUtilityType, TScenarioParameterID.HigherMomentsAnalysisType, GetHigherMomentsAnalysisTypeForTabCallback, OnScenarioVariableExternalObjectChange);
            // SampleProbabilityOfLossThreshold drives both a spin edit and the analysis-type list
            // box. For the list box, the threshold value becomes part of the optimized-estimation
            // entry's text rather than a selection.
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsAssetAttributesSpinEditLiabilityRiskSigmaTarget, TScenarioParameterID.SampleProbabilityOfLossThreshold, GetScenarioVariableForSpinEditSwitchable, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsAssetAttributesListboxLiabilityType, TScenarioParameterID.SampleProbabilityOfLossThreshold, GetSampleProbabilityOfLossThresholdListBoxCallback, OnScenarioVariableExternalObjectChange);
            // UtilityPeriodicity feeds two combo boxes and the bin panel label at the end of this
            // list. A periodicity change therefore updates all three: the combo boxes select the
            // matching item, and the label shows the frequency name.
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsAssetAttributesComboboxHighestUtilityFrequency, TScenarioParameterID.UtilityPeriodicity, GetUtilityPeriodicityForComboBoxCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsLibrarySpinEditMinimumUtility, TScenarioParameterID.SampleValueAtRiskThreshold, GetScenarioVariableForSpinEditSwitchable, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsAssetAttributesComboboxHighestUtilityPeriodicities, TScenarioParameterID.UtilityPeriodicity, GetUtilityPeriodicityForComboBoxCallback, OnScenarioVariableExternalObjectChange);
            // PortfolioValue is the one spin edit shown in currency mode; the threshold spin edits
            // use the switchable mode.
            PopulateCommonScenarioDictionary(TGUIElementID.kHigherMomentsAssetAttributesSpinEditInputPeriodicCashflowPerFrequency, TScenarioParameterID.PortfolioValue, GetScenarioVariableForSpinEditCurrency, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kDistribution_Chart, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForChartCallback, OnScenarioVariableExternalObjectChange);
            // The bin count is shown with the integer spin edit helper. Its callback checks
            // Successful before passing the message on.
            PopulateCommonScenarioDictionary(TGUIElementID.kDistribution_BinInputPanel_SpinEdit, TScenarioParameterID.HistogramBinCount, GetHistogramBinCountForSpinEdit, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.kDistribution_BinInputPanel_CashFlowFrequencyLabel, TScenarioParameterID.UtilityPeriodicity, GetUtilityPeriodicityForLabelCallback, OnScenarioVariableExternalObjectChange);
            
            // Callbacks below read m_displayedPortfolioAttributes, m_displayedAssetAttributes,
            // m_distributionAttributesToRow and the data set tables, and this file never assigns
            // them. They must therefore be set up before any reply to a RepopulateForm request is
            // handled.
            InitializeDisplayedAttributesLists();
            InitializeDistributionAttributesToRow();
            InitializeDataSetsAndTables();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends one request per registered top-level element; each reply is routed to the callback
        /// paired with that element ID in the constructor. The summary grid's selected-portfolio
        /// element is not requested here: GetPortfoliosForSummaryGridCallback requests it after
        /// filling summary rows 0 and 1. Chart histogram, distribution value and attribute display
        /// elements are driven by other callbacks rather than from here.
        /// </summary>
        public void RepopulateForm()
        {
            InitiateGUIElementAction(TGUIElementID.kHigherMomentsPortfoliosList);
            InitiateGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesPortfoliosWeightsGrid);
            InitiateGUIElementAction(TGUIElementID.kHigherMomentsPortfolioAttributesGrid);
            InitiateGUIElementAction(TGUIElementID.kHigherMomentsPortfolioSummaryAssetsGrid);
            InitiateGUIElementAction(TGUIElementID.kHigherMomentsPortfoliosSummaryGrid);

            // Several of these selection callbacks look up rows in
            // m_portfoliosDataSet.PortfoliosList by portfolio ID. That table is filled by the
            // portfolio list reply, so a lookup finds a row only if that reply has already been
            // handled.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesComboboxEstimationFrequencies);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesEstimationFrequency);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsPortfoliosListbox);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDistribution_PortfolioSummaryPanel);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesPortfoliosWeightsGridSelectedPortfolio);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsPortfolioAttributesGridSelectedPortfolio);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDistribution_Chart);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDistribution_DistributionMetricsGrid);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsUtilityChoicesListbox);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsUtilityType);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesSpinEditLiabilityRiskSigmaTarget);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesComboboxHighestUtilityFrequency);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesListboxLiabilityType);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsLibrarySpinEditMinimumUtility);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesComboboxHighestUtilityPeriodicities);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsAssetAttributesSpinEditInputPeriodicCashflowPerFrequency);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDistribution_BinInputPanel_SpinEdit);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.kDistribution_BinInputPanel_CashFlowFrequencyLabel);
        }
        #endregion

        #region Callbacks

        // Retrieves the portfolio names and ids for the portfolios listbox
        private void GetPortfoliosForListBoxCallback(object control, IPortfoliosMessage m)
        {
            // An unsuccessful reply changes nothing, so the list box keeps its previous contents.
            if (m.Successful)
            {
                // Refills the PortfoliosList table that the selection, panel title and chart
                // callbacks search with FindByPortfolioID, then binds the list box to it.
                InitializePortfoliosListDataTable(m_portfoliosDataSet.PortfoliosList, m);
                WFViewController.InitializePortfoliosListbox(control as DevExpress.XtraEditors.ListBoxControl, m_portfoliosDataSet.PortfoliosList, false);
                // PortfolioIDs and EfficientFrontier are read as parallel lists indexed by i.
                // Every portfolio except those of the cash total fund type gets an observer for
                // the attributes grid; for example, with types [asset allocation, cash total fund,
                // total fund], indices 0 and 2 are registered.
                for (int i = 0; i < m.PortfolioIDs.Count; i++)
                {
                    if (m.EfficientFrontier[i] != TPortfolioType.kPortfolioTypeCashTotalFund)
                    {
                        RegisterToMonitorExternalPortfolioAttributes(m.PortfolioIDs[i], TGUIElementID.kHigherMomentsPortfolioAttributesGridDisplayPortfolioAttributes);
                    }
                }
            }
        }

        // Retrieves the cashflow frequency from the session
        private void GetActiveFrequencyForUtilityFrequencyComboBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // Items are replaced on each reply, so the combo box always lists exactly the
                // frequencies derived from the current active frequency.
                DevExpress.XtraEditors.ComboBoxEdit comboBox = control as DevExpress.XtraEditors.ComboBoxEdit;
                List<TFrequency> frequencies = InitializeFrequencyListforActiveFrequency((TFrequency)m.EnumIntValue);
                // Tag is non-null only while the items are being replaced. Code that reacts to
                // this combo box and checks Tag can therefore tell a programmatic refill from a
                // user change.
                comboBox.Tag = new object();
                comboBox.Properties.Items.Clear();
                comboBox.Properties.Items.AddRange(frequencies);
                comboBox.Tag = null;
            }
        }

        // Refresh portfolio-related GUI objects when active portfolio changes
        private void GetSelectedPortfolioIDForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            // Tests the response code for Success directly instead of the Successful flag used by
            // the other callbacks.
            if (m.Code == TMessageResponseCode.Success)
            {
                // Shared helper that selects the portfolio in the list box using the
                // PortfoliosList table; this controller is passed in as the last argument.
                WFViewController.SelectedPortfolioListboxCallback(control, m, m_portfoliosDataSet.PortfoliosList, this);

                // Monitor external portfolio attributes
                RemoveExternalPortfolioAttributeObserver((int)TGUIElementID.kDistribution_Chart_Histogram_Analytical_SeriesPoint, TExternalObserverObject.PortfolioAttributes, m_selectedPortfolioId);
                // These removals, together with the analytical one just above, use
                // m_selectedPortfolioId before it is updated, so they detach the four observers
                // from the previously selected portfolio. Re-registering for the new ID below
                // keeps at most one set of chart, summary and metric observers alive.
                RemoveExternalPortfolioAttributeObserver((int)TGUIElementID.kDistribution_Chart_Histogram_Empirical_SeriesPoint, TExternalObserverObject.PortfolioAttributes, m_selectedPortfolioId);
                RemoveExternalPortfolioAttributeObserver((int)TGUIElementID.kHigherMomentsPortfoliosSummaryGridDisplayPortfolioAttributes, TExternalObserverObject.PortfolioAttributes, m_selectedPortfolioId);
                RemoveExternalPortfolioAttributeObserver((int)TGUIElementID.kHigherMomentsPortfolioDistributionMetricsValues, TExternalObserverObject.PortfolioAttributes, m_selectedPortfolioId);
                // A null IntValue keeps the old ID. The four observers are then removed and
                // re-added for the same portfolio. For example, a change from 5 to 8 moves the
                // observers to 8, while a null value leaves them on 5.
                if (m.IntValue != null)
                {
                    m_selectedPortfolioId = (int)m.IntValue;
                }
                RegisterToMonitorExternalPortfolioAttributes(m_selectedPortfolioId, TGUIElementID.kDistribution_Chart_Histogram_Analytical_SeriesPoint);
                RegisterToMonitorExternalPortfolioAttributes(m_selectedPortfolioId, TGUIElementID.kDistribution_Chart_Histogram_Empirical_SeriesPoint);
                RegisterToMonitorExternalPortfolioAttributes(m_selectedPortfolioId, TGUIElementID.kHigherMomentsPortfoliosSummaryGridDisplayPortfolioAttributes);
                RegisterToMonitorExternalPortfolioAttributes(m_selectedPortfolioId, TGUIElementID.kHigherMomentsPortfolioDistributionMetricsValues);
            }
        }

        // Refresh portfolio-related GUI objects to reflect currently selected portfolio
        private void GetSelectedPortfolioIDForSummaryPanelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // The helper returns a nullable ID, and null skips the title update. The row
                // lookup below expects the ID to be present in PortfoliosList.
                int? selectedPortfolioId = GetSelectedPortfolioIDFromMessageSafe(m, m_portfoliosDataSet.PortfoliosList);
                if (selectedPortfolioId != null)
                {
                    // The panel title becomes "Summary - " followed by the portfolio's display
                    // name, for example "Summary - Growth" for a row named Growth.
                    PortfoliosDataSet.PortfoliosListRow row = m_portfoliosDataSet.PortfoliosList.FindByPortfolioID((int)selectedPortfolioId);
                    (control as Janus.Windows.UI.Dock.UIPanel).Text = "Summary - " + row.PortfolioDisplayName;
                }
            }
        }

        // Refresh portfolio-related GUI objects to reflect currently selected portfolio
        private void GetSelectedPortfolioIDForDistributionPanelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                PortfoliosDataSet.PortfoliosListRow row;
                // Unlike the summary panel callback, this one reads IntValue directly rather than
                // through GetSelectedPortfolioIDFromMessageSafe. The panel group title becomes
                // "Distribution Metrics - " plus the display name.
                if (m.IntValue != null)
                {
                    row = m_portfoliosDataSet.PortfoliosList.FindByPortfolioID((int)m.IntValue);
                    (control as Janus.Windows.UI.Dock.UIPanelGroup).Text = "Distribution Metrics - " + row.PortfolioDisplayName;
                }
            }
        }

        /// <summary>
        /// Shared by the weights grid and the attributes grid. The selected portfolio's ID, turned
        /// into text, is the column name handed to BoldGridColumn; portfolio columns in these
        /// tables are keyed by ID strings, as the attributes callbacks show. For example, ID 12
        /// targets column "12".
        /// </summary>
        public void GetSelectedPortfolioGenericGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                int? selectedPortfolioId = GetSelectedPortfolioIDFromMessageSafe(m, m_portfoliosDataSet.PortfoliosList);
                if (selectedPortfolioId != null)
                {
                    GridControl gridControl = control as GridControl;
                    DevExpress.XtraGrid.Views.Grid.GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                    WFFormattingHelper.BoldGridColumn(gridView, selectedPortfolioId.ToString(), true);
                }
            }
        }

        // Retrieves portfolio names for summary grid from session
        private void GetPortfoliosForSummaryGridCallback(object control, IPortfoliosMessage m)
        {
            // The summary table has fixed row slots. Row 0 holds the asset allocation portfolio,
            // row 1 the total fund portfolio, and row 2 (filled by the selected-portfolio
            // callback) the active portfolio. Those three rows must already exist before this
            // runs.
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                HigherMomentsDataSet.SummaryDataTable summaryTable = m_higherMomentsDataSet.Summary;
                int? assetAllocationPortfolioId = null;
                int? cashTotalFundId = null;
                // If several portfolios share one of these two types, the last one in the list
                // wins its row. Portfolios of any other type are not written to the summary table.
                for (int i = 0; i < m.PortfolioIDs.Count; i++)
                {
                    if (m.EfficientFrontier[i] == TPortfolioType.kPortfolioTypeAssetAllocation)
                    {
                        assetAllocationPortfolioId = m.PortfolioIDs[i];
                        summaryTable.Rows[0].SetField(summaryTable.PortfolioIDColumn.ColumnName, m.PortfolioIDs[i]);
                        summaryTable.Rows[0].SetField(summaryTable.PortfolioDisplayNameColumn.ColumnName, m.PortfolioNames[i]);
                    }
                    else if (m.EfficientFrontier[i] == TPortfolioType.kPortfolioTypeTotalFund)
                    {
                        // cashTotalFundId holds the ID of the portfolio whose type is
                        // kPortfolioTypeTotalFund.
                        cashTotalFundId = m.PortfolioIDs[i];
                        summaryTable.Rows[1].SetField(summaryTable.PortfolioIDColumn.ColumnName, m.PortfolioIDs[i]);
                        summaryTable.Rows[1].SetField(summaryTable.PortfolioDisplayNameColumn.ColumnName, m.PortfolioNames[i]);
                    }
                }
                // Attribute requests go out only for the slots that were found. Each reply is
                // written by GetPortfolioAttributeForSummaryGridCallback into the rows whose
                // PortfolioID matches.
                if (assetAllocationPortfolioId != null)
                {
                    GetDisplayedPortfolioAttributes((int)assetAllocationPortfolioId, TGUIElementID.kHigherMomentsPortfoliosSummaryGridDisplayPortfolioAttributes);
                }
                if (cashTotalFundId != null)
                {
                    GetDisplayedPortfolioAttributes((int)cashTotalFundId, TGUIElementID.kHigherMomentsPortfoliosSummaryGridDisplayPortfolioAttributes);
                }
                InitiateScenarioVariableGUIElementAction(TGUIElementID.kHigherMomentsPortfoliosSummaryGridSelectedPortfolio); // update summary grid to show active portfolio in bold
            }
        }

        // Callback to highlight currently selected portfolio in summary grid
        private void GetSelectedPortfolioIDForSummaryGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                if (m.IntValue != null)
                {
                    HigherMomentsDataSet.SummaryDataTable summaryTable = m_higherMomentsDataSet.Summary;
                    // Row 2 is the active-portfolio slot. Rows 0 and 1 are owned by
                    // GetPortfoliosForSummaryGridCallback.
                    HigherMomentsDataSet.SummaryRow activePortfolioRow = summaryTable[2];

                    // Find selected portfolio object
                    PortfoliosDataSet.PortfoliosListRow selectedPortfolioRow = m_portfoliosDataSet.PortfoliosList.FindByPortfolioID((int)m.IntValue);
                    // An ID missing from PortfoliosList leaves row 2 with its previous portfolio.
                    // The grid is still rebound and formatted, and attributes are still requested
                    // for the new ID.
                    if (selectedPortfolioRow != null)
                    {
                        // Populate active portfolio
                        activePortfolioRow.PortfolioID = selectedPortfolioRow.PortfolioID;
                        activePortfolioRow.PortfolioDisplayName = selectedPortfolioRow.PortfolioDisplayName;
                    }
                    
                    GridControl gridControl = control as GridControl;
                    DevExpress.XtraGrid.Views.Grid.GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                    // The grid is rebound between BeginUpdate and EndUpdate so it repaints once,
                    // then RefreshDataSource pulls in the rows just changed.
                    gridControl.BeginUpdate();
                    gridControl.DataSource = m_higherMomentsDataSet;
                    gridControl.DataMember = m_higherMomentsDataSet.Summary.ToString();
                    gridControl.EndUpdate();
                    gridControl.RefreshDataSource();
                    List<string> ignoreColumns = new List<string>();
                    ignoreColumns.Add(m_higherMomentsDataSet.Summary.PortfolioDisplayNameColumn.ColumnName); // special first column, don't want to format this one like the rest
                    // All columns except the display name get switchable formatting first. The
                    // specific attribute columns below are then overridden to decimal.
                    WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.Switchable, ignoreColumns, true, false, 120);
                    WFFormattingHelper.HideGridColumn(gridView, m_higherMomentsDataSet.Summary.PortfolioIDColumn.ColumnName);                    
                    // Columns are named after attribute enum values, so each override runs only
                    // when that attribute is in m_displayedPortfolioAttributes and the column can
                    // be found by name.
                    if (m_displayedPortfolioAttributes.Contains(TPortfolioAttributeType.ARITHMETIC_MEAN))
                    {
                        WFFormattingHelper.FormatGridColumn(gridView.Columns[TPortfolioAttributeType.ARITHMETIC_MEAN.ToString()], m_Session.Preferences, TDisplayMode.Decimal, true, false);
                    }
                    if (m_displayedPortfolioAttributes.Contains(TPortfolioAttributeType.PortfolioRisk))
                    {
                        WFFormattingHelper.FormatGridColumn(gridView.Columns[TPortfolioAttributeType.PortfolioRisk.ToString()], m_Session.Preferences, TDisplayMode.Decimal, true, false);
                    }
                    if (m_displayedPortfolioAttributes.Contains(TPortfolioAttributeType.kMean))
                    {
                        DevExpress.XtraGrid.Columns.GridColumn geometricMeanColumn = gridView.Columns[TPortfolioAttributeType.kMean.ToString()];
                        WFFormattingHelper.FormatGridColumn(geometricMeanColumn, m_Session.Preferences, TDisplayMode.Decimal, true, false);

                        // Geometric Mean is treated specially, because we are using 4 decimals minimum
                        int preferredDecimalPlaces = (int)Session.Preferences.GetAppearancePreference(TAppearancePreferences.DecimalPlaces);
                        geometricMeanColumn.DisplayFormat.FormatType = FormatType.Numeric;
                        // The format keeps at least four decimals. A decimal places preference of
                        // 2 gives "N4", while a preference of 6 gives "N6".
                        geometricMeanColumn.DisplayFormat.FormatString = string.Format("N{0}", preferredDecimalPlaces > 4 ? preferredDecimalPlaces : 4);
                    }

                    // Update grid to show current portfolio attributes
                    GetDisplayedPortfolioAttributes(((int)m.IntValue), TGUIElementID.kHigherMomentsPortfoliosSummaryGridDisplayPortfolioAttributes);
                }
            }
        }

        // Update values in portfolio attributes grid in higher moments summary panel
        private void GetPortfolioAttributeForSummaryGridCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                HigherMomentsDataSet.SummaryDataTable summaryTable = m_higherMomentsDataSet.Summary;

                int portfolioId = m.PortfolioID;
                // Replies for attributes without a summary column are dropped, which keeps
                // undisplayed attributes out of the table.
                if (summaryTable.Columns.Contains(m.AttributeType.ToString()))
                {
                    // Every row with the matching ID is updated. If the active portfolio is also
                    // the asset allocation portfolio, for example, rows 0 and 2 both receive the
                    // value.
                    foreach (HigherMomentsDataSet.SummaryRow row in summaryTable.Rows)
                    {
                        if (row.PortfolioID == portfolioId)
                        {
                            row[m.AttributeType.ToString()] = m.DoubleValue;
                        }
                    }
                }
            }
        }

        // refresh higher moments panel when active analysis type changes (Optimized vs. Single Asset Allocation)
        private void GetHigherMomentsAnalysisTypeForListboxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                DevExpress.XtraEditors.ListBoxControl listbox = control as DevExpress.XtraEditors.ListBoxControl;
                // Tag is set only around the programmatic selection, the same marker used for the
                // combo boxes.
                listbox.Tag = new object();
                // The enum value is turned into its display string, and the list box selects the
                // item with that text.
                listbox.SelectedItem = Utility.HigherMomentsAnalysisTypeToString((THigherMomentsAnalysisType)m.EnumIntValue);
                listbox.Tag = null;
                WFFormattingHelper.FormatListBox(listbox, m_Session.Preferences, TDisplayMode.kUserModify);
            }
        }

        // refresh higher moments panel when active analysis type changes (Optimized vs. Single Asset Allocation)
        private void GetHigherMomentsAnalysisTypeForTabCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                DevExpress.XtraTab.XtraTabControl tabControl = control as DevExpress.XtraTab.XtraTabControl;
                THigherMomentsAnalysisType analysisType = (THigherMomentsAnalysisType)m.EnumIntValue;
                // Optimized estimation shows tab 0 and single asset allocation shows tab 1. Any
                // other analysis type leaves the current tab selected, but the control is still
                // refreshed.
                switch (analysisType)
                {
                    case THigherMomentsAnalysisType.kOptimizedPortfolioEstimation:
                        tabControl.SelectedTabPageIndex = 0;
                        break;
                    case THigherMomentsAnalysisType.kSingleAssetAllocationEstimation:
                        tabControl.SelectedTabPageIndex = 1;
                        break;
                }
                tabControl.Refresh();
            }
        }

        // Record the LX cashflow frequency selected by the user, and refresh the higher moments panels
        private void GetUtilityPeriodicityForComboBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                DevExpress.XtraEditors.ComboBoxEdit comboBox = control as DevExpress.XtraEditors.ComboBoxEdit;
                TFrequency periodicity = (TFrequency)m.EnumIntValue;
                // Set value in combobox
                if (comboBox.Properties.Items.Contains(periodicity))
                {
                    comboBox.Tag = new object();
                    comboBox.SelectedItem = periodicity;
                    comboBox.Tag = null;
                }
                else // Frequency not in combobox, select first frequency
                {
                    // This fallback does not set Tag, so selecting index 0 here is not marked as a
                    // programmatic change.
                    comboBox.SelectedIndex = 0;
                }
            }
        }

        // Refresh higher moments panels when session parameter value changes
        private void GetScenarioVariableForSpinEditSwitchable(object control, IScenarioVariableMessage m)
        {
            // The spin edit helper receives the whole message along with the display mode; this
            // wrapper adds no Successful check of its own.
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Switchable);
        }

        // Refresh higher moments panels when session parameter value changes
        private void GetScenarioVariableForSpinEditDecimal(object control, IScenarioVariableMessage m)
        {
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Decimal);
        }

        // Refresh higher moments panels when session parameter value changes
        private void GetScenarioVariableForSpinEditCurrency(object control, IScenarioVariableMessage m)
        {
            // Currency mode for the portfolio value spin edit registered in the constructor.
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Currency);
        }

        // Update portfolio assets weights grid
        private void GetPortfoliosForWeightsGridCallback(object control, IPortfoliosMessage m)
        {
            if (m.Successful)
            {
                // The table is first reshaped from the reply and then filled with weights. Both
                // calls receive the same order, series name and display name columns, and differ
                // only in their final flag.
                InitializePortfolioAssetWeightsDataTable(m_portfoliosDataSet.PortfolioAssetWeights, m, m_portfoliosDataSet.PortfolioAssetWeights.OrderColumn.ColumnName, m_portfoliosDataSet.PortfolioAssetWeights.SeriesNameColumn.ColumnName, m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ColumnName, false);
                PopulatePortfolioAssetWeightsDataTable(m_portfoliosDataSet.PortfolioAssetWeights, m, m_portfoliosDataSet.PortfolioAssetWeights.OrderColumn.ColumnName, m_portfoliosDataSet.PortfolioAssetWeights.SeriesNameColumn.ColumnName, m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ColumnName, true);
                
                GridControl gridControl = control as GridControl;
                DevExpress.XtraGrid.Views.Grid.GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                // Binding takes place after the table is filled, and RefreshDataSource makes the
                // grid pick up the new columns and rows.
                gridControl.BeginUpdate();
                gridControl.DataSource = m_portfoliosDataSet;
                gridControl.DataMember = m_portfoliosDataSet.PortfolioAssetWeights.ToString();
                gridControl.EndUpdate();
                gridControl.RefreshDataSource();

                // Order and SeriesName are helper columns used for sorting and identification;
                // only the display name and the portfolio weight columns stay visible.
                gridView.Columns[m_portfoliosDataSet.PortfolioAssetWeights.OrderColumn.ToString()].Visible = false;
                gridView.Columns[m_portfoliosDataSet.PortfolioAssetWeights.SeriesNameColumn.ToString()].Visible = false;

                // Replaces the ID-based portfolio column captions with portfolio names taken from
                // the same reply.
                WFViewController.GridPortfolioColumnsFromIDToName(ref gridControl, m);
                List<string> ignoreColumns = new List<string>();
                ignoreColumns.Add(m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ColumnName); // special first column, don't want to format this one like the rest
                WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.Switchable, ignoreColumns, true, false, 120);
                // Negative weights are highlighted in every column except the display name column.
                WFFormattingHelper.HighlightNegativeWeightForGrid(gridView, ignoreColumns);

                // Don't show captions for the created columns
                gridView.Columns[m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ColumnName].Caption = "";
                // SeriesName is already hidden above; clearing its caption as well means it shows
                // no header text if it is made visible again.
                gridView.Columns[m_portfoliosDataSet.PortfolioAssetWeights.SeriesNameColumn.ColumnName].Caption = "";
            }
        }       

        // Update portfolio attributes grid
        private void GetPortfoliosForAttributesGridCallback(object control, IPortfoliosMessage m)
        {
            // The table is rebuilt from the portfolio reply and attribute values are then
            // requested. Each value arrives separately through
            // GetPortfolioAttributeForAttributesGridCallback.
            if (m.Successful)
            {
                // Initialize grid
                InitializeAbsoluteAttributesDisplayDataTable(m_portfolioAttributesDataSet.AbsoluteAttributesDisplay, m);

                GridControl gridControl = control as GridControl;
                DevExpress.XtraGrid.Views.Grid.GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                gridControl.BeginUpdate();
                gridControl.DataSource = m_portfolioAttributesDataSet;
                gridControl.DataMember = m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.ToString();
                gridControl.EndUpdate();
                gridControl.RefreshDataSource();
                
                WFViewController.GridPortfolioColumnsFromIDToName(ref gridControl, m);
                WFFormattingHelper.RenameGridColumn(gridView, m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.DisplayNameColumn.ColumnName, "Attribute"); // Rename column name to nicer title
                List<string> ignoreColumns = new List<string>();
                ignoreColumns.Add(m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.DisplayNameColumn.ColumnName); // special first column, don't want to format this one like the rest
                // Attribute holds the enum value used to find a row, and Legend is set to an empty
                // string for new rows. Both columns are hidden, leaving the renamed display column
                // and one column per portfolio.
                WFFormattingHelper.HideGridColumn(gridView, m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.AttributeColumn.ColumnName);
                WFFormattingHelper.HideGridColumn(gridView, m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.LegendColumn.ColumnName);
                WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.Switchable, ignoreColumns, true, false, 120);

                // Make an observer call for each portfolio attribute whose source portfolio is not the Cash/Total Fund
                for (int i = 0; i < m.PortfolioIDs.Count; i++)
                {
                    // Uses the same exclusion as the observer registration in
                    // GetPortfoliosForListBoxCallback, so requested and observed portfolios match.
                    if (m.EfficientFrontier[i] != TPortfolioType.kPortfolioTypeCashTotalFund)
                    {
                        GetDisplayedPortfolioAttributes(m.PortfolioIDs[i], TGUIElementID.kHigherMomentsPortfolioAttributesGridDisplayPortfolioAttributes);
                    }
                }

            }
        }

        // Update portfolio attributes grid with individual attributes
        private void GetPortfolioAttributeForAttributesGridCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                DevExpress.XtraGrid.Views.Grid.GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                bool foundRow = false;
                // A linear search matches on the stored attribute enum value, giving at most one
                // row per attribute type.
                for (int i = 0; i < m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.Count; i++)
                {
                    // Update this attribute row
                    if (m_portfolioAttributesDataSet.AbsoluteAttributesDisplay[i].Attribute == (int)m.AttributeType)
                    {
                        if (m.DoubleValue != null)
                        {
                            // Values are stored as formatted strings, using the display mode of
                            // the attribute type. The grid therefore shows them without numeric
                            // formatting, and a null value becomes an empty cell.
                            m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.Rows[i][m.PortfolioID.ToString()] = ((double)m.DoubleValue).ToString(WFFormattingHelper.GetFormatString(Session.Preferences, Utility.PortfolioAttributeTypeToDisplayMode(m.AttributeType)));
                        }
                        else
                        {
                            m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.Rows[i][m.PortfolioID.ToString()] = string.Empty;
                        }
                        foundRow = true;
                        break;
                    }
                }

                // The first reply for an attribute creates its row; later replies for other
                // portfolios fill further columns of that row. For example, attribute A for
                // portfolio 7 adds a row with column "7" set, and A for portfolio 9 then fills
                // "9".
                if (!foundRow) // Add the row for this attribute
                {
                    // Create new row, set attribute column and display name
                    PortfolioAttributesDataSet.AbsoluteAttributesDisplayRow newRow = m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.NewAbsoluteAttributesDisplayRow();
                    newRow.Attribute = (int)m.AttributeType;
                    newRow.Legend = string.Empty;
                    newRow.DisplayName = Utility.PortfolioAttributeTypeToString(m.AttributeType);

                    if (m.DoubleValue != null)
                    {
                        newRow[m.PortfolioID.ToString()] = ((double)m.DoubleValue).ToString(WFFormattingHelper.GetFormatString(Session.Preferences, Utility.PortfolioAttributeTypeToDisplayMode(m.AttributeType)));
                    }
                    else
                    {
                        newRow[m.PortfolioID.ToString()] = string.Empty;
                    }

                    m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.Rows.Add(newRow);
                }

                // The grid is rebound after every single attribute reply, so it shows each value
                // as it arrives.
                gridControl.BeginUpdate();
                gridControl.DataSource = m_portfolioAttributesDataSet;
                gridControl.DataMember = m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.ToString();
                gridControl.EndUpdate();
                gridControl.RefreshDataSource();
            }
        }

        // Retrieves asset names and ids for higher moments portfolio grids
        private void GetSelectedAssetsForGridCallback(object control, IAssetsMessage m)
        {
            if (m.Successful)
            {
                // Initialize grid
                InitializeHigherMomentsAssetAttributesDataTable();

                GridControl gridControl = control as GridControl;
                DevExpress.XtraGrid.Views.Grid.GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                // Populate rows
                for (int i = 0; i < m.AssetNames.Count; i++)
                {
                    HigherMomentsDataSet.HigherMomentsAssetAttributesRow newRow = m_higherMomentsDataSet.HigherMomentsAssetAttributes.NewHigherMomentsAssetAttributesRow();
                    newRow.SeriesName = m.AssetNames[i];
                    newRow.DisplayName = m.AssetDisplayNames[i];
                    newRow.Order = i;
                    m_higherMomentsDataSet.HigherMomentsAssetAttributes.AddHigherMomentsAssetAttributesRow(newRow);
                }

                gridControl.BeginUpdate();
                gridControl.DataSource = m_higherMomentsDataSet;
                gridControl.DataMember = m_higherMomentsDataSet.HigherMomentsAssetAttributes.ToString();
                gridControl.EndUpdate();
                gridControl.Refresh();

                List<string> ignoreColumns = new List<string>();
                ignoreColumns.Add(m_higherMomentsDataSet.HigherMomentsAssetAttributes.DisplayNameColumn.ColumnName); // special first column, don't want to format this one like the rest
                WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.Decimal, ignoreColumns, true, false, 120);
                WFFormattingHelper.HideGridColumn(gridView, m_higherMomentsDataSet.HigherMomentsAssetAttributes.SeriesNameColumn.ColumnName);
                WFFormattingHelper.HideGridColumn(gridView, m_higherMomentsDataSet.HigherMomentsAssetAttributes.OrderColumn.ColumnName);
                // The AssetES column holds the text "Pass" or "Fail" rather than numbers, so its
                // header and cells are centred.
                gridView.Columns[TAssetAttributeType.AssetES.ToString()].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridView.Columns[TAssetAttributeType.AssetES.ToString()].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                // Make observer calls to populate the displayed asset attributes
                for (int i = 0; i < m.AssetNames.Count; i++)
                {
                    GetDisplayedAssetAttributes(m.AssetNames[i], TGUIElementID.kHigherMomentsAssetAttributesGrid);
                    RegisterToMonitorExternalAssetObserver(m.AssetNames[i], TGUIElementID.kHigherMomentsAssetAttributesGrid, TExternalObserverObject.AssetAttributes);
                }
            }
        }

        // Update values in asset attributes grid in higher moments panel
        private void GetAssetAttributeForGridCallback(object control, IAssetAttributeMessage m)
        {
            if (m.Successful)
            {
                // Find row
                HigherMomentsDataSet.HigherMomentsAssetAttributesRow row = m_higherMomentsDataSet.HigherMomentsAssetAttributes.FindBySeriesName(m.AssetName);
                if (row != null)
                {
                    if (m_higherMomentsDataSet.HigherMomentsAssetAttributes.Columns.Contains(m.AttributeType.ToString()))
                    {
                        // AssetES arrives as a boolean and is stored as "Pass" or "Fail". Other
                        // attribute types are stored as doubles. A null value of either kind
                        // leaves the cell unchanged.
                        if (m.AttributeType == TAssetAttributeType.AssetES)
                        {
                            if (m.BoolValue != null)
                            {
                                if ((bool)m.BoolValue)
                                {
                                    row[m.AttributeType.ToString()] = "Pass";
                                }
                                else
                                {
                                    row[m.AttributeType.ToString()] = "Fail";
                                }
                            }
                        }
                        else
                        {
                            if (m.DoubleValue != null)
                            {
                                row[m.AttributeType.ToString()] = ((double)m.DoubleValue);
                            }
                        }
                    }
                }
            }
        }

        // Refresh local copy of active portfolio to display by chart
        private void GetSelectedPortfolioIDForChartCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                if (m.IntValue != null)
                {
                    // Change panel text
                    DevExpress.XtraCharts.ChartControl chartControl = control as DevExpress.XtraCharts.ChartControl;
                    DevExpress.XtraCharts.XYDiagram xyDiagram = chartControl.Diagram as DevExpress.XtraCharts.XYDiagram;
                    // The first chart title is set to the display name plus " Portfolio
                    // Distribution", for example "Balanced Portfolio Distribution".
                    PortfoliosDataSet.PortfoliosListRow row = m_portfoliosDataSet.PortfoliosList.FindByPortfolioID((int)m.IntValue);
                    (control as DevExpress.XtraCharts.ChartControl).Titles[0].Text = row.PortfolioDisplayName + " Portfolio Distribution";

                    // Set observed attributes, which will call back once the attributes are retrieved
                    GetPortfolioAttribute(TPortfolioAttributeType.HistogramFrequency, TGUIElementID.kDistribution_Chart_Histogram_Empirical_SeriesPoint, (int)m.IntValue, TScenarioID.Default);
                    GetPortfolioAttribute(TPortfolioAttributeType.HistogramObservations, TGUIElementID.kDistribution_Chart_Histogram_Analytical_SeriesPoint, (int)m.IntValue, TScenarioID.Default);
                    GetDistributionPortfolioAttributes(((int)m.IntValue), TGUIElementID.kHigherMomentsPortfolioDistributionMetricsValues);
                }
            }
        }

        // Update empirical histogram
        private void GetEmpiricalHistogramForChartCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Successful)
            {
                DevExpress.XtraCharts.ChartControl chartControl = control as DevExpress.XtraCharts.ChartControl;
                // Series 0 is the empirical series and series 1 is the analytical series, and the
                // name is reset on every reply.
                DevExpress.XtraCharts.Series empiricalSeries = chartControl.Series[0];
                CollectionData<DoubleKey, DoubleData> empiricalData = m.GetData(TMessageData.Data) as CollectionData<DoubleKey, DoubleData>;
                HigherMomentsDataSet.EmpiricalDistributionDataTable empTable = m_higherMomentsDataSet.EmpiricalDistribution;
                // Clearing before refilling means each reply replaces the whole histogram instead
                // of adding to it.
                empTable.Clear();
                // The sentinels are replaced by the first point. For example, keys -0.1, 0.05 and
                // 0.2 give an X range of -0.1 to 0.2, with the range taken from the keys only.
                double minPoint = double.MaxValue;
                double maxPoint = double.MinValue;
                foreach (KeyValuePair<DoubleKey, DoubleData> kvp in empiricalData.Dictionary)
                {
                    HigherMomentsDataSet.EmpiricalDistributionRow empRow = empTable.NewEmpiricalDistributionRow();
                    empRow.EmpiricalX = kvp.Key.m_Value;
                    empRow.EmpiricalY = (double)kvp.Value.Value;
                    empTable.AddEmpiricalDistributionRow(empRow);
                    if (empRow.EmpiricalX < minPoint)
                    {
                        minPoint = empRow.EmpiricalX;
                    }
                    if (empRow.EmpiricalX > maxPoint)
                    {
                        maxPoint = empRow.EmpiricalX;
                    }
                }

                empiricalSeries.DataSource = empTable;
                empiricalSeries.ArgumentDataMember = empTable.EmpiricalXColumn.ColumnName;
                empiricalSeries.ValueDataMembers[0] = empTable.EmpiricalYColumn.ColumnName;
                empiricalSeries.Name = "Empirical";

                DevExpress.XtraCharts.XYDiagram xyd = null;
                // With no points, the sentinels are never applied, and the axis keeps its previous
                // range and format.
                if (empiricalData.Collection.Count > 0)
                {
                    xyd = chartControl.Diagram as DevExpress.XtraCharts.XYDiagram;
                    // Automatic ranging is turned off, so the X range is fixed to the empirical
                    // points. The analytical callback does not touch the axis, so both series
                    // share this range.
                    xyd.AxisX.Range.Auto = false;
                    xyd.AxisX.Range.MinValue = minPoint;
                    xyd.AxisX.Range.MaxValue = maxPoint;

                    // Set up axis such that the analytical and emprirical distributions have the same format
                    if ((bool)(Session.Preferences.GetAppearancePreference(TAppearancePreferences.UsePercentFormatting)))
                    {
                        xyd.AxisX.NumericOptions.Precision = 0;
                        xyd.AxisX.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
                    }
                    else
                    {
                        xyd.AxisX.NumericOptions.Precision = (int)Session.Preferences.GetAppearancePreference(TAppearancePreferences.DecimalPlaces);
                        xyd.AxisX.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
                    }
                }
                chartControl.Refresh();
            }
        }

        // Update analytical histogram
        private void GetAnalyticalHistogramForChartCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Successful)
            {
                DevExpress.XtraCharts.ChartControl chartControl = control as DevExpress.XtraCharts.ChartControl;
                // Same clear-and-refill pattern as the empirical histogram, but with no min/max
                // tracking.
                DevExpress.XtraCharts.Series analyticalSeries = chartControl.Series[1];
                CollectionData<DoubleKey, DoubleData> analyticalData = m.GetData(TMessageData.Data) as CollectionData<DoubleKey, DoubleData>;
                HigherMomentsDataSet.AnalyticalDistributionDataTable anaTable = m_higherMomentsDataSet.AnalyticalDistribution;
                anaTable.Clear();
                foreach (KeyValuePair<DoubleKey, DoubleData> kvp in analyticalData.Dictionary)
                {
                    HigherMomentsDataSet.AnalyticalDistributionRow anaRow = anaTable.NewAnalyticalDistributionRow();                    
                    anaRow.AnalyticalX = kvp.Key.m_Value;
                    anaRow.AnalyticalY = (double)kvp.Value.Value;
                    anaTable.AddAnalyticalDistributionRow(anaRow);
                }

                analyticalSeries.DataSource = anaTable;
                analyticalSeries.ArgumentDataMember = anaTable.AnalyticalXColumn.ColumnName;
                analyticalSeries.ValueDataMembers[0] = anaTable.AnalyticalYColumn.ColumnName;
                analyticalSeries.Name = "Analytical";
                // RefreshData reloads the series from its data source; the axis range stays as the
                // empirical callback left it.
                chartControl.RefreshData();
            }
        }

        // Refresh number of histogram bins
        private void GetHistogramBinCountForSpinEdit(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                WFViewController.SpinEditIntCallback(control, m, m_Session.Preferences, TDisplayMode.Integer);
            }
        }

        // Refresh statistical interval in the higher moments panel
        private void GetUtilityPeriodicityForLabelCallback(object control, IScenarioVariableMessage m)
        {
            // The label shows the frequency enum name followed by " Horizon".
            if (m.Successful)
            {
                (control as DevExpress.XtraEditors.LabelControl).Text = ((TFrequency)m.EnumIntValue).ToString() + " Horizon";
            }
        }

        // Update portfolio distribution grid 
        private void GetPortfolioAttributeForDistributionGridCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Successful)
            {
                // The attribute type maps to a fixed row index in the metrics table. The change
                // handler requests only attribute types that are keys of this map.
                int rowOrder = m_distributionAttributesToRow[m.AttributeType];
                HigherMomentsDataSet.DistributionMetricsDataTable distTable = m_higherMomentsDataSet.DistributionMetrics;

                // fill in rows until you have the row
                while (distTable.Rows.Count <= rowOrder)
                {
                    HigherMomentsDataSet.DistributionMetricsRow newRow = distTable.NewDistributionMetricsRow();
                    distTable.AddDistributionMetricsRow(newRow);
                }
                HigherMomentsDataSet.DistributionMetricsRow distRow = distTable.Rows[rowOrder] as HigherMomentsDataSet.DistributionMetricsRow;

                // populate row with values
                distRow.Attribute = m.AttributeType.ToString();
                distRow.DisplayName = Utility.PortfolioAttributeTypeToString(m.AttributeType);
                // The boolean attribute is stored in the numeric Value column as 1 for true and 0
                // for false.
                if (m.AttributeType == TPortfolioAttributeType.kIsSeriesPassLXThreshold) // boolean needs special treatment
                {
                    distRow.Value = m.BoolValue ? 1 : 0;
                }
                else
                {
                    distRow.Value = (double)m.DoubleValue;
                }

                // Spreads are calculated from the lower and upper quartile values. Special calculation required here
                if (distTable.Rows.Count > 2)
                {
                    HigherMomentsDataSet.DistributionMetricsRow loQuartile = distTable.Rows[0] as HigherMomentsDataSet.DistributionMetricsRow;
                    HigherMomentsDataSet.DistributionMetricsRow upQuartile = distTable.Rows[1] as HigherMomentsDataSet.DistributionMetricsRow;
                    HigherMomentsDataSet.DistributionMetricsRow spreadRow = distTable.Rows[2] as HigherMomentsDataSet.DistributionMetricsRow;
                    spreadRow.DisplayName = "Spread";
                    if (!(upQuartile.IsValueNull() || loQuartile.IsValueNull()))
                    {
                        spreadRow.Value = loQuartile.Value - upQuartile.Value;
                    }
                }
                if (distTable.Rows.Count > 5)
                {
                    HigherMomentsDataSet.DistributionMetricsRow loQuartile = distTable.Rows[3] as HigherMomentsDataSet.DistributionMetricsRow;
                    HigherMomentsDataSet.DistributionMetricsRow upQuartile = distTable.Rows[4] as HigherMomentsDataSet.DistributionMetricsRow;
                    HigherMomentsDataSet.DistributionMetricsRow spreadRow = distTable.Rows[5] as HigherMomentsDataSet.DistributionMetricsRow;
                    spreadRow.DisplayName = "Spread";
                    if (!(upQuartile.IsValueNull() || loQuartile.IsValueNull()))
                    {
                        spreadRow.Value = loQuartile.Value - upQuartile.Value;
                    }
                }
                // The grid is rebound and reformatted after every metric reply. This lets rows
                // added by the padding loop appear immediately.
                GridControl gridControl = control as GridControl;
                DevExpress.XtraGrid.Views.Grid.GridView gridView = gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                gridControl.BeginUpdate();
                gridControl.DataSource = m_higherMomentsDataSet;
                gridControl.DataMember = m_higherMomentsDataSet.DistributionMetrics.ToString();
                gridControl.EndUpdate();
                gridControl.Refresh();

                // Format Grid
                List<string> ignoreColumns = new List<string>();
                ignoreColumns.Add(distTable.DisplayNameColumn.ColumnName); // special first column, don't want to format this one like the rest
                WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.Switchable, ignoreColumns, true, false, 120);
                // Attribute holds the enum name used to identify the row. Only the display name
                // and value columns stay visible.
                WFFormattingHelper.HideGridColumn(gridView, distTable.AttributeColumn.ColumnName);
            }
        }

        // Refresh probability of loss threshold and related gui elements 
        private void GetSampleProbabilityOfLossThresholdListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                DevExpress.XtraEditors.ListBoxControl listbox = control as DevExpress.XtraEditors.ListBoxControl;
                
                // Populate probability of loss option listbox with real data
                string probLossThresholdValue = ((double)m.DoubleValue).ToString(WFFormattingHelper.GetFormatString(Session.Preferences, TDisplayMode.Switchable));
                Utility.SetHigherMomentsAnalysisTypeStringValue(THigherMomentsAnalysisType.kOptimizedPortfolioEstimation, string.Format("Probability < {0}", probLossThresholdValue));

                // set up listbox
                int oldSelectedIndex = listbox.SelectedIndex;
                InitializeHigherMomentsEstimationTypeListbox(listbox);

                // The selection is restored under the Tag marker, so it counts as programmatic and
                // not as a user pick.
                listbox.Tag = new object();
                listbox.SelectedIndex = oldSelectedIndex;
                listbox.Tag = null;
            }
        }

        // Update displayed portfolio attributes on change
        void OnDisplayedPortfolioAttributesExternalObjectChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            // The request goes to m.CallbackID, the element that registered the observer. The
            // reply therefore lands in that element's callback, either the summary grid or the
            // attributes grid.
            if (m_displayedPortfolioAttributes.Contains(m.AttributeType)) // Observes all portfolios regardless of displayed one, so need to filter
            {
                GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
            }
        }

        // Update displayed asset attributes on change
        void OnDisplayedAssetAttributesExternalObjectChange(object control, OnAssetAttributesExternalObjectChangeMessage m)
        {
            // The request is routed to the element that registered the asset observer, which here
            // is always the asset attributes grid.
            if (m_displayedAssetAttributes.Contains(m.AttributeType)) // Observe all assets, so need to filter
            {
                GetAssetAttribute(m.AssetID, m.AttributeType, m.CallbackID);
            }
        }

        // Update displayed portfolio attributes on change
        void OnEmpiricalHistogramExternalObjectChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            // Notifications for a previously selected portfolio fail the ID check and are dropped.
            // Only the currently selected portfolio refreshes the empirical series.
            if (m.AttributeType == TPortfolioAttributeType.HistogramFrequency && m.PortfolioID == m_selectedPortfolioId) // Observe terminal wealth of all portfolios, need to filter by selected
            {
                GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
            }
        }

        // Update displayed portfolio attributes on change
        void OnAnalyticalHistogramExternalObjectChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            // Pairs HistogramObservations with the analytical series, the same pairing used in
            // GetSelectedPortfolioIDForChartCallback.
            if (m.AttributeType == TPortfolioAttributeType.HistogramObservations && m.PortfolioID == m_selectedPortfolioId) // Observe distribution table of all portfolios, need to filter by selected
            {
                GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
            }
        }

        // Update portfolio distribution attributes on change  
        void OnDistributionAttributeExternalObjectChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            // Only attribute types with a row slot in m_distributionAttributesToRow are fetched,
            // so the lookup in GetPortfolioAttributeForDistributionGridCallback finds a row index
            // for every reply this handler requests.
            if (m_distributionAttributesToRow.Keys.Contains(m.AttributeType) && m.PortfolioID == m_selectedPortfolioId) // Observe all atrubutes of all portfolios, need to filter by selected portfolio and by displayed attributes
            {
                GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
            }
        }

        // Custom handling of data in the distribution grid
        public void DistributionAttributesCustomRowCellEdit(DevExpress.XtraGrid.Views.Grid.GridView gridView, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Row handle 2 is the first spread row when the rows are shown in table order. A
            // non-null value there gets a currency editor. Every other cell, and an empty spread
            // cell, goes to the shared portfolio attribute formatter, which is keyed on the
            // display name column.
            if (e.RowHandle == 2 && e.Column.FieldName == m_higherMomentsDataSet.DistributionMetrics.ValueColumn.ColumnName && !DBNull.Value.Equals(e.CellValue))
            {
                e.RepositoryItem = WFFormattingHelper.GetRepositoryItemForGridCell(m_Session.Preferences, TDisplayMode.Currency, Convert.ToDouble(e.CellValue));
            }
            else
            {
                WFFormattingHelper.GridViewCustomRowCellEditForPortfolioAttributes(gridView, e, m_Session.Preferences, m_higherMomentsDataSet.DistributionMetrics.DisplayNameColumn.ColumnName, false);
            }
        }

        #endregion
    }
}
