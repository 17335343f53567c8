/*
 * Drives a risk budgets screen. The constructor pairs each GUI element ID with the portfolio,
 * portfolio-attribute or scenario-variable request it answers to and with the callback that
 * handles the reply. RepopulateForm resets the shared datasets and then starts those requests. The
 * callbacks write into m_riskBudgetsDataSet (a RiskBudgets table keyed by asset and portfolio, and
 * a Summary table keyed by attribute name and portfolio) and bind grids and the chart to it,
 * filtered to one portfolio. The portfolio list reply creates the RiskBudgets rows and triggers
 * the selected-portfolio element, whose reply stores m_selectedPortfolioId. Later attribute
 * replies only fill existing rows, and the external-change handlers compare incoming portfolio IDs
 * against that stored value.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using WPA30Messaging;
using BelteTroTypes;
using BelteTro;
using WPA30Session;
using EvdeNor.Datasets;
#endregion

namespace EvdeNor
{
    /// <summary>
    /// Adds the concrete controls on top of RiskBudgetsViewController. Each callback acts only when
    /// the reply reports success; otherwise the control keeps its previous state.
    /// </summary>
    public class WFRiskBudgetsViewController :
        RiskBudgetsViewController
    {
        #region Constructors
        /// <summary>
        /// Only pairs IDs with callbacks. The IDs named here must match the ones RepopulateForm
        /// starts, or a started element has no handler to receive its reply.
        /// </summary>
        public WFRiskBudgetsViewController(Session session)
            : base(session)
        {
            #region GUI Element Registrations



            // Portfolio List
            m_CommonViewController.PopulateInitiateActionDictionary((TGUIElementID.eWPARBPortfolioList),
                TMessageSubject.Portfolio,
                TMessageAction.Get,
                GetPortfoliosForListBoxCallback,
                true);

            // Watches the Portfolios object for the portfolio list as well, so the list can be
            // reloaded when portfolios change outside this view.
            m_CommonViewController.PopulateObserverDictionary((TGUIElementID.eWPARBPortfolioList),
                TExternalObserverObject.Portfolios,
                OnExternalObserverObjectChange,
                true);

            // The report-type list, group, risk grid, summary grid and chart all follow the same
            // RiskBudgetsType parameter. Each gets its own callback, so one change of report type
            // reshapes all five controls.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBReportTypeList),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskBudgetsType,
                GetActiveRiskBudgetsEstimationTypeForListBoxCallback,
                OnScenarioVariableExternalObjectChange);

            // The group's visibility depends only on the report type; see
            // GetActiveRiskBudgetsEstimationTypeForGroupCallback.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBReportTypeGroup),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskBudgetsType,
                GetActiveRiskBudgetsEstimationTypeForGroupCallback,
                OnScenarioVariableExternalObjectChange);

            // The risk grid's visible columns depend on the report type, and its rows depend on
            // the selected portfolio, registered further down.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBRiskGrid),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskBudgetsType,
                GetActiveRiskBudgetsEstimationTypeForRiskGridCallback,
                OnScenarioVariableExternalObjectChange);

            // The summary grid takes its hidden risk row from the report type and its row filter
            // from the selected portfolio.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBSummaryGrid),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskBudgetsType,
                GetActiveRiskBudgetsEstimationTypeForSummaryGridCallback,
                OnScenarioVariableExternalObjectChange);

            // The list, summary grid, risk grid and chart all follow SelectedPortfolioID. The
            // list's callback also records the ID and fetches the attributes for the grids.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBSelectedPortfolioList),
               TMessageSubject.ScenarioVariable,
               TMessageAction.Get,
               TScenarioParameterID.SelectedPortfolioID,
               GetSelectedPortfolioIDForListBoxCallback,
               OnScenarioVariableExternalObjectChange);

            // Narrows the summary grid to the selected portfolio's rows.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBSelectedPortfolioSummaryGrid),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.SelectedPortfolioID,
                GetSelectedPortfolioIDForSummaryGridCallback,
                OnScenarioVariableExternalObjectChange);

            // Narrows the risk budget grid to the selected portfolio's asset rows.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBSelectedPortfolioRiskGrid),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.SelectedPortfolioID,
                GetSelectedPortfolioIDForBudgetsGridCallback,
                OnScenarioVariableExternalObjectChange);

            // The four threshold spin edits each follow one scenario parameter and differ only in
            // display mode: decimal, general, currency and percent.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBThresholdTimeHorizon),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.TimeHorizon,
                GetTimeHorizonForSpinEditCallback,
                OnScenarioVariableExternalObjectChange);
            
            // Probability threshold spinner, shown in general number format.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBThresholdProbability),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ProbabilityThreshold,
                GetProbabilityThresholdForSpinEditCallback,
                OnScenarioVariableExternalObjectChange);
            
            // Portfolio value spinner, shown as currency.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBPortfolioValue),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.PortfolioValue,
                GetPortfolioValueForSpinEditCallback,
                OnScenarioVariableExternalObjectChange);

            // Increment spinner, shown as a percent.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBIncrement),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.Increment,
                GetIncrementForSpinEditCallback,
                OnScenarioVariableExternalObjectChange);
            
            // Summary attribute replies are written into the Summary table by
            // GetPortfolioAttributeForAttribGridCallback.
            m_CommonViewController.PopulateInitiateActionDictionary((TGUIElementID.eWPAAttribGrid),
                TMessageSubject.PortfolioAttribute,
                TMessageAction.Get,
                GetPortfolioAttributeForAttribGridCallback,
                false);

            // Changes to portfolio attributes re-fetch summary values, but only for the selected
            // portfolio and only for types in m_summaryAttributes.
            m_CommonViewController.PopulateObserverDictionary((TGUIElementID.eWPAAttribGrid),
                TExternalObserverObject.PortfolioAttributes,
                OnAttribSummaryPortfolioAttributeExternalObjectChange,
                false);

            // Per-asset attribute replies for the risk grid are written into the RiskBudgets
            // table.
            m_CommonViewController.PopulateInitiateActionDictionary((TGUIElementID.eWPARiskBudgetGrid),
                TMessageSubject.PortfolioAttribute,
                TMessageAction.Get,
                GetPortfolioAttributeForRiskGridCallback,
                false);

            // Only the six per-asset VaR attribute types trigger a re-fetch for the risk grid.
            m_CommonViewController.PopulateObserverDictionary((TGUIElementID.eWPARiskBudgetGrid),
                TExternalObserverObject.PortfolioAttributes,
                OnRiskBudgetsPortfolioAttributeExternalObjectChange,
                false);

            // The chart binds its four series to the RiskBudgets table filtered to the selected
            // portfolio.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBSelectedPortfolioChart),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.SelectedPortfolioID,
                GetSelectedPortfolioIDForChartCallback,
                OnScenarioVariableExternalObjectChange);

            // The chart shows only the series whose name matches the report type.
            m_CommonViewController.PopulateScenarioDictionary((TGUIElementID.eWPARBChart),
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskBudgetsType,
                GetActiveRiskBudgetsEstimationTypeForChartCallback,
                OnScenarioVariableExternalObjectChange);

            // Chart attribute replies only redraw the chart. The values themselves reach the
            // RiskBudgets table through the risk grid callback.
            m_CommonViewController.PopulateInitiateActionDictionary((TGUIElementID.eWPAChart),
                TMessageSubject.PortfolioAttribute,
                TMessageAction.Get,
                GetPortfolioAttributeForChartCallback,
                false);

            // Reuses the risk grid's change handler, so the chart re-fetches on the same six
            // per-asset attribute types.
            m_CommonViewController.PopulateObserverDictionary((TGUIElementID.eWPAChart),
                TExternalObserverObject.PortfolioAttributes,
                OnRiskBudgetsPortfolioAttributeExternalObjectChange,
                false);
            
            #endregion
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The datasets and the summary attribute map are rebuilt before any element is started,
        /// because the callbacks bind to these datasets and index m_summaryAttributes. The
        /// portfolio list is started first; its callback creates the RiskBudgets rows that later
        /// attribute replies look up.
        /// </summary>
        public void RepopulateForm()
        {
            // Fills m_summaryAttributes. GetActiveRiskBudgetsEstimationTypeForSummaryGridCallback
            // and OnSummaryGridViewCustomRowCellEdit index it directly by PortfolioRisk and
            // PortfolioTrackingErrorOne.
            InitializeSummaryGridPortfolioAttributes();
            InitializePortfoliosDataSet();
            InitializeRiskBudgetsDataSet();
            // Its reply also starts the selected-portfolio list again once the list box has items.
            InitiateGUIElementAction((TGUIElementID.eWPARBPortfolioList));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBThresholdTimeHorizon));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBThresholdProbability));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBPortfolioValue));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBIncrement));
            // The report-type elements come after the threshold spinners. Each report-type reply
            // reconfigures its own control.
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBReportTypeList));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBReportTypeGroup));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBRiskGrid));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBChart));
            // Started here as well as from the portfolio list callback. The later run finds the
            // portfolio rows in place.
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBSelectedPortfolioList));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBSelectedPortfolioSummaryGrid));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBSelectedPortfolioRiskGrid));
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBSelectedPortfolioChart));
            // The summary grid's hidden-row filter is set last, after its portfolio filter has
            // been set by the selected-portfolio callback.
            InitiateScenarioVariableGUIElementAction((TGUIElementID.eWPARBSummaryGrid));
        }
        #endregion

        #region Private Methods
        #region GUI Element Callbacks
        #region Portfolio Lists
        /// <summary>
        /// Fills PortfoliosList from the reply and binds the list box to it. It then builds the
        /// RiskBudgets rows through PopulateRiskBudgetsTable and subscribes each portfolio that is
        /// not risk-budgeted to attribute changes for the risk grid, summary grid and chart.
        /// </summary>
        private void GetPortfoliosForListBoxCallback(Object control, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // The table must be filled before the list box is bound to it, so the list shows
                // the new rows.
                InitializePortfoliosListDataTable(m_portfoliosDataSet.PortfoliosList, m);
                WFViewController.InitializePortfoliosListbox(control as DevExpress.XtraEditors.ListBoxControl,
                    m_portfoliosDataSet.PortfoliosList, false);
                // Rows are created only here. Attribute callbacks later look rows up by asset and
                // portfolio and skip any they do not find.
                PopulateRiskBudgetsTable(m);

                // Portfolio attributes the summary and risk budget grid tables
                for (int i = 0; i < m.PortfolioIDs.Count; i++)
                {
                    // EfficientFrontier is read at the same index as PortfolioIDs, so both lists
                    // must have the same length. Risk-budgeted portfolios get no attribute
                    // monitoring for any of the three elements.
                    if (m.EfficientFrontier[i] != TPortfolioType.eRiskBudgeted)
                    {
                        RegisterToMonitorExternalPortfolioAttributes(m.PortfolioIDs[i],
                            TGUIElementID.eWPARiskBudgetGrid);
                        RegisterToMonitorExternalPortfolioAttributes(m.PortfolioIDs[i],
                            TGUIElementID.eWPAAttribGrid);
                        RegisterToMonitorExternalPortfolioAttributes(m.PortfolioIDs[i],
                            TGUIElementID.eWPAChart);
                    }
                }

                // Re-applies the selected portfolio now that the list box holds the portfolios it
                // refers to.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.eWPARBSelectedPortfolioList);
            }
        }
        #endregion


        #region Report Type
        /// <summary>
        /// Sets the list box selection to the display string of the current report type. The string
        /// comes from Utility.RiskBudgetsTypeToString, so it must match a list item's text for the
        /// selection to take.
        /// </summary>
        private void GetActiveRiskBudgetsEstimationTypeForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DevExpress.XtraEditors.ListBoxControl listBox = (DevExpress.XtraEditors.ListBoxControl)control;
                // Tag is non-null only while SelectedItem is set here. Code that checks Tag can
                // tell this programmatic selection from a user's.
                listBox.Tag = new Object();
                listBox.SelectedItem = Utility.RiskBudgetsTypeToString((TRiskBudgetsType)m.EnumIntValue);
                listBox.Tag = null;

                // Format the controls display options
                WFFormattingHelper.FormatListBox(listBox, m_Session.Preferences, TDisplayMode.Text);
            }
        }

        /// <summary>
        /// The cast requires the control to be a GroupControl. A report type that matches none of
        /// the four cases leaves the group's visibility as it was.
        /// </summary>
        private void GetActiveRiskBudgetsEstimationTypeForGroupCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Hide the group for the historical report types
                switch ((TRiskBudgetsType)m.EnumIntValue)
                {
                    case TRiskBudgetsType.RiskBudget:
                    case TRiskBudgetsType.RiskBudgetWithinHorizon:
                        (control as DevExpress.XtraEditors.GroupControl).Visible = false;
                        break;
                    case TRiskBudgetsType.VaRSensitivity:
                    case TRiskBudgetsType.VaRSensitivityWithinHorizon:
                        (control as DevExpress.XtraEditors.GroupControl).Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to RiskBudgets, hides every column, then shows Display Name and
        /// Weights. After general formatting it shows the report type's value columns. For
        /// RiskBudgetWithinHorizon the order becomes Display Name, Weights, RiskBudgetCont
        /// (currency), PercentOfPortfolioCont (percent).
        /// </summary>
        private void GetActiveRiskBudgetsEstimationTypeForRiskGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DevExpress.XtraGrid.GridControl grid = (control as DevExpress.XtraGrid.GridControl);
                GridView gridView = grid.MainView as GridView;
                TRiskBudgetsType newReportType = (TRiskBudgetsType)m.EnumIntValue;

                // Bind the Risk Budget DataSet to the Grid
                grid.BeginUpdate();
                grid.DataSource = m_riskBudgetsDataSet;
                // DataTable.ToString gives the table name unless a DisplayExpression is set. That
                // name is what DataMember must hold to pick the table out of the DataSet.
                grid.DataMember = m_riskBudgetsDataSet.RiskBudgets.ToString();
                grid.EndUpdate();
                // Hiding all columns first lets a report-type change drop the previous type's
                // columns before the new ones are shown.
                grid.RefreshDataSource();

                // Hide all columns
                WFFormattingHelper.HideAllGridColumns(gridView);

                // Show the Asset Column and Weights
                WFFormattingHelper.ShowGridColumn(gridView, m_riskBudgetsDataSet.RiskBudgets.AssetDisplayNameColumn.ColumnName, "Display Name");
                WFFormattingHelper.ShowGridColumn(gridView, m_riskBudgetsDataSet.RiskBudgets.WeightColumn.ColumnName, "Weights");
                // Fixes Weights directly after Display Name. The type-specific columns are then
                // placed after Weights.
                WFFormattingHelper.MoveGridColumnAfter(gridView, m_riskBudgetsDataSet.RiskBudgets.WeightColumn.ColumnName, m_riskBudgetsDataSet.RiskBudgets.AssetDisplayNameColumn.ColumnName);

                // Format the grid
                WFFormattingHelper.FormatGridView(gridView,
                    m_Session.Preferences, TDisplayMode.tdmGeneral,
                    new List<string> { m_riskBudgetsDataSet.RiskBudgets.AssetDisplayNameColumn.ColumnName },
                    true, false, 120);

                // These columns are shown and formatted after FormatGridView, so their currency
                // and percent formats are applied last.
                switch (newReportType)
                {
                    case TRiskBudgetsType.RiskBudget:
                    case TRiskBudgetsType.RiskBudgetWithinHorizon:
                        String budgetColumn = m_riskBudgetsDataSet.RiskBudgets.RiskBudgetColumn.ColumnName;
                        String pctColumn = m_riskBudgetsDataSet.RiskBudgets.PercentOfPortfolioColumn.ColumnName;
                        // The within-horizon variant swaps both columns for their Cont
                        // counterparts; the captions stay the same.
                        if (newReportType == TRiskBudgetsType.RiskBudgetWithinHorizon)
                        {
                            budgetColumn = m_riskBudgetsDataSet.RiskBudgets.RiskBudgetContColumn.ColumnName;
                            pctColumn = m_riskBudgetsDataSet.RiskBudgets.PercentOfPortfolioContColumn.ColumnName;
                        }
                        WFFormattingHelper.ShowGridColumn(gridView, budgetColumn, "Asset");
                        WFFormattingHelper.MoveGridColumnAfter(gridView, budgetColumn, m_riskBudgetsDataSet.RiskBudgets.WeightColumn.ColumnName);
                        // gridView.Columns is indexed by field name, so the column must exist in
                        // the bound table.
                        WFFormattingHelper.FormatGridColumn(gridView.Columns[budgetColumn], m_Session.Preferences, TDisplayMode.Currency, true, false);

                        WFFormattingHelper.ShowGridColumn(gridView, pctColumn, "% of Portfolio");
                        WFFormattingHelper.MoveGridColumnAfter(gridView, pctColumn, budgetColumn);
                        WFFormattingHelper.FormatGridColumn(gridView.Columns[pctColumn], m_Session.Preferences, TDisplayMode.Percent, true, false);

                        break;
                    case TRiskBudgetsType.VaRSensitivity:
                    case TRiskBudgetsType.VaRSensitivityWithinHorizon:
                        String sensitivityColumn = m_riskBudgetsDataSet.RiskBudgets.SensitivityColumn.ColumnName;
                        // Only the sensitivity column changes between the two VaR sensitivity
                        // types. No percent column is shown for them.
                        if (newReportType == TRiskBudgetsType.VaRSensitivityWithinHorizon)
                        {
                            sensitivityColumn = m_riskBudgetsDataSet.RiskBudgets.SensitivityContColumn.ColumnName;
                        }
                        WFFormattingHelper.ShowGridColumn(gridView, sensitivityColumn, "Sensitivity");
                        WFFormattingHelper.MoveGridColumnAfter(gridView, sensitivityColumn, m_riskBudgetsDataSet.RiskBudgets.WeightColumn.ColumnName);
                        WFFormattingHelper.FormatGridColumn(gridView.Columns[sensitivityColumn], m_Session.Preferences, TDisplayMode.Currency, true, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Hides one risk row of the Summary grid by filtering its AttributeName column.
        /// m_summaryAttributes holds for each attribute type a pair: index 0 is the row's attribute
        /// name and index 1 is the Summary column its value goes in.
        /// </summary>
        private void GetActiveRiskBudgetsEstimationTypeForSummaryGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                DevExpress.XtraGrid.GridControl grid = (control as DevExpress.XtraGrid.GridControl);
                GridView gridView = grid.MainView as GridView;
                // Only one risk row is hidden at a time. The other budget types keep this
                // default and hide absolute risk. RiskBudget and VaRSensitivity
                // switch it to hide relative risk instead.
                TPortfolioAttributeType hiddenAttributeType = TPortfolioAttributeType.PortfolioRisk;
                switch ((TRiskBudgetsType)m.EnumIntValue)
                {
                    case TRiskBudgetsType.RiskBudget:
                    case TRiskBudgetsType.VaRSensitivity:
                        hiddenAttributeType = TPortfolioAttributeType.PortfolioTrackingErrorOne;
                        break;
                }
                // Builds an expression like "[AttributeName] != 'N'", where N is the display name
                // of the hidden type. Assigning FilterInfo replaces any earlier filter on this
                // column. The PortfolioID filter sits on another column, so both apply together.
                gridView.Columns[m_riskBudgetsDataSet.Summary.AttributeNameColumn.ColumnName].FilterInfo =
                    new ColumnFilterInfo(String.Format("[{0}] != '{1}'",
                            m_riskBudgetsDataSet.Summary.AttributeNameColumn.ColumnName,
                            m_summaryAttributes[hiddenAttributeType][0]));
            }
        }
        #endregion

        #region Portfolio Select
        /// <summary>
        /// Lets WFViewController select the portfolio in the list box. It then records the ID for
        /// the external-change handlers and requests the selected portfolio's attributes for both
        /// grids.
        /// </summary>
        private void GetSelectedPortfolioIDForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                WFViewController.SelectedPortfolioListboxCallback(control, m, m_portfoliosDataSet.PortfoliosList, this);

                // A null ID leaves m_selectedPortfolioId and the grids as they were.
                if (m.IntValue != null)
                {
                    // OnAttribSummaryPortfolioAttributeExternalObjectChange and
                    // OnRiskBudgetsPortfolioAttributeExternalObjectChange ignore changes for any
                    // other portfolio.
                    m_selectedPortfolioId = (int)m.IntValue;

                    #region Populate Portfolio Attributes
                    GetPortfolioAttributesForRiskBudgetsGrid((int)m.IntValue, TGUIElementID.eWPARiskBudgetGrid);
                    GetPortfolioAttributesForSummaryGrid((int)m.IntValue, TGUIElementID.eWPAAttribGrid);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Binds the Summary table, filters it to the selected portfolio, formats the grid, then
        /// hides the PortfolioID column and blanks the attribute name caption.
        /// </summary>
        private void GetSelectedPortfolioIDForSummaryGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DevExpress.XtraGrid.GridControl grid = (control as DevExpress.XtraGrid.GridControl);
                GridView gridView = grid.MainView as GridView;

                grid.BeginUpdate();
                grid.DataSource = m_riskBudgetsDataSet;
                grid.DataMember = m_riskBudgetsDataSet.Summary.ToString();
                grid.EndUpdate();
                grid.Refresh();

                String columnName = m_riskBudgetsDataSet.Summary.PortfolioIDColumn.ColumnName;
                if (m.IntValue != null)
                {
                    // For ID 7 the filter reads "[PortfolioID] = 7" (with the actual column name).
                    // With a null ID the previous filter stays.
                    gridView.Columns[columnName].FilterInfo =
                        new ColumnFilterInfo("[" + columnName + "] = " + m.IntValue.ToString());
                }
                WFFormattingHelper.FormatGridView(gridView,
                    m_Session.Preferences,
                    TDisplayMode.tdmGeneral,
                    new List<string>() { m_riskBudgetsDataSet.Summary.AttributeNameColumn.ColumnName },
                    true,
                    false,
                    120);


                // The column is hidden but still filtered on, so hiding it does not widen the rows
                // shown.
                WFFormattingHelper.HideGridColumn(gridView, columnName);

                gridView.Columns[m_riskBudgetsDataSet.Summary.AttributeNameColumn.ColumnName].Caption = String.Empty;

            }

        }

        /// <summary>
        /// Same binding and portfolio filter as the summary grid, but on the RiskBudgets table.
        /// Rows with negative weights are then highlighted.
        /// </summary>
        private void GetSelectedPortfolioIDForBudgetsGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DevExpress.XtraGrid.GridControl grid = (control as DevExpress.XtraGrid.GridControl);
                GridView gridView = grid.MainView as GridView;

                grid.BeginUpdate();
                grid.DataSource = m_riskBudgetsDataSet;
                grid.DataMember = m_riskBudgetsDataSet.RiskBudgets.ToString();
                grid.EndUpdate();
                grid.Refresh();

                String columnName;
                if (m.IntValue != null)
                {
                    columnName = m_riskBudgetsDataSet.RiskBudgets.PortfolioIDColumn.ColumnName;
                    gridView.Columns[columnName].FilterInfo =
                        new ColumnFilterInfo("[" + columnName + "] = " + m.IntValue.ToString());
                }

                // Highlighting is applied on every selection change, after the grid has been
                // rebound.
                WFFormattingHelper.HighlightNegativeWeightForColumn(gridView,
                    m_riskBudgetsDataSet.RiskBudgets.WeightColumn.ColumnName);
            }
        }


        #endregion

        #region Attribute Callbacks
        /// <summary>
        /// Writes one summary attribute value into the Summary row keyed by its attribute name and
        /// portfolio. The row is created if absent, with all three value columns set to NaN before
        /// the received column is set.
        /// </summary>
        private void GetPortfolioAttributeForAttribGridCallback(object control,
            IPortfolioAttributeMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                RiskBudgetsDataSet.SummaryDataTable summaryTable = m_riskBudgetsDataSet.Summary;


                int portfolioID = m.PortfolioID;
                // A missing value is stored as NaN rather than being skipped, so a cleared
                // attribute overwrites the old number.
                double attributeValue = double.NaN;
                if (m.DoubleValue != null)
                {
                    attributeValue = (double)m.DoubleValue;
                }

                String attributeName = String.Empty;
                String columnName = String.Empty;
                // For a type that is not in m_summaryAttributes, the column name stays empty.
                // Columns.Contains then fails in both branches below, so nothing is written.
                if (m_summaryAttributes.ContainsKey(m.AttributeType))
                {
                    attributeName = m_summaryAttributes[m.AttributeType][0];
                    columnName = m_summaryAttributes[m.AttributeType][1];
                }

                // Example: a type mapped to (N, C) for portfolio 5 updates column C of row (N, 5).
                // A second reply for the same pair overwrites that cell instead of adding a
                // duplicate row.
                RiskBudgetsDataSet.SummaryRow summaryRow = summaryTable.FindByAttributeNamePortfolioID(attributeName,
                    portfolioID);

                if (summaryRow != null)
                {
                    if (summaryTable.Columns.Contains(columnName))
                    {
                        summaryRow[columnName] = attributeValue;
                    }
                }
                else
                {
                    if (summaryTable.Columns.Contains(columnName))
                    {
                        RiskBudgetsDataSet.SummaryRow newRow = summaryTable.AddSummaryRow(attributeName,
                            portfolioID,
                            double.NaN,
                            double.NaN,
                            double.NaN);
                        newRow[columnName] = attributeValue;
                    }
                }
            }

        }
        #endregion

        #region On Summary Grid View Custome Row Cell Edit
        /// <summary>
        /// Gives currency editors to cells in the absolute-risk and tracking-error rows, in every
        /// column except RelativeTwo and AttributeName. Other rows keep the grid's default editors.
        /// </summary>
        public void OnSummaryGridViewCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            DataRow row =
                        (sender as GridView).GetDataRow(e.RowHandle);
            // A null DataRow casts to null and is skipped. Any other row type would fail the cast,
            // so the view must be bound to the Summary table.
            RiskBudgetsDataSet.SummaryRow summaryRow =
                (RiskBudgetsDataSet.SummaryRow)row;

            if (summaryRow != null)
            {
                // Both keys are looked up directly, so m_summaryAttributes must contain
                // PortfolioRisk and PortfolioTrackingErrorOne.
                if (summaryRow.AttributeName ==
                    m_summaryAttributes[TPortfolioAttributeType.PortfolioRisk][0] ||
                    summaryRow.AttributeName ==
                    m_summaryAttributes[TPortfolioAttributeType.PortfolioTrackingErrorOne][0])
                {
                    if (e.Column.FieldName !=
                        m_riskBudgetsDataSet.Summary.RelativeTwoColumn.ColumnName &&
                        e.Column.FieldName !=
                        m_riskBudgetsDataSet.Summary.AttributeNameColumn.ColumnName)
                    {
                        e.RepositoryItem =
                            WFFormattingHelper.GetRepositoryItemForGridCell(m_Session.Preferences,
                                TDisplayMode.Currency,
                                e.CellValue);
                    }

                }
            }
        }
        #endregion

        #region Risk Grid
        /// <summary>
        /// Copies one per-asset attribute collection into the RiskBudgets rows of the given
        /// portfolio. Each pair of attribute types maps to a plain column and a Cont column:
        /// component VaR to RiskBudget, marginal VaR to PercentOfPortfolio, and VaR sensitivity to
        /// Sensitivity.
        /// </summary>
        private void GetPortfolioAttributeForRiskGridCallback(object control,
            IPortfolioAttributeMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                RiskBudgetsDataSet.RiskBudgetsDataTable riskBudgetsTable = m_riskBudgetsDataSet.RiskBudgets;
                // BeginLoadData turns off notifications, index maintenance and constraints while
                // the per-asset writes run. EndLoadData at the end turns them back on.
                riskBudgetsTable.BeginLoadData();

                TPortfolioAttributeType attributeType = m.AttributeType;
                int portfolioID = m.PortfolioID;
                BelteTroTypes.CollectionData<BelteTro.Asset.Key, DoubleData> attributeValues =
                    ((CollectionData<BelteTro.Asset.Key, DoubleData>)
                    m.GetData(TMessageData.Data));
                // Keys are visited in sorted order. Each write goes to its own row, so the order
                // does not change the result.
                List<BelteTro.Asset.Key> orderedKeyList = attributeValues.GetSortedKeyList();


                // Component VaR fills the Asset budget column the grid shows for the RiskBudget
                // report types.
                if (attributeType == TPortfolioAttributeType.ComponentValueAtRisk ||
                    attributeType == TPortfolioAttributeType.ContinuousComponentValueAtRisk)
                {
                    String targetColumn = riskBudgetsTable.RiskBudgetColumn.ColumnName;
                    if (attributeType == TPortfolioAttributeType.ContinuousComponentValueAtRisk)
                    {
                        targetColumn = riskBudgetsTable.RiskBudgetContColumn.ColumnName;
                    }

                    foreach (BelteTro.Asset.Key key in orderedKeyList)
                    {
                        // Rows are looked up by asset model ID and portfolio. An asset absent from
                        // the table for this portfolio is skipped, because rows are created only
                        // by PopulateRiskBudgetsTable.
                        RiskBudgetsDataSet.RiskBudgetsRow row =
                            riskBudgetsTable.FindByAssetIDPortfolioID(key.m_AssetModelID,
                            portfolioID);

                        if (row != null)
                        {
                            row[targetColumn] = attributeValues[key].Value;
                        }
                    }

                }
                else if (attributeType == TPortfolioAttributeType.MarginalValueAtRisk ||
                    attributeType == TPortfolioAttributeType.ContinuousMarginalValueAtRisk)
                {
                    String targetColumn = riskBudgetsTable.PercentOfPortfolioColumn.ColumnName;
                    if (attributeType == TPortfolioAttributeType.ContinuousMarginalValueAtRisk)
                    {
                        targetColumn = riskBudgetsTable.PercentOfPortfolioContColumn.ColumnName;
                    }

                    foreach (BelteTro.Asset.Key key in orderedKeyList)
                    {
                        RiskBudgetsDataSet.RiskBudgetsRow row =
                            riskBudgetsTable.FindByAssetIDPortfolioID(key.m_AssetModelID,
                            portfolioID);

                        if (row != null)
                        {
                            row[targetColumn] = attributeValues[key].Value;
                        }
                    }
                }
                else if (attributeType == TPortfolioAttributeType.ValueAtRiskSensitivity ||
                    attributeType == TPortfolioAttributeType.ContinuousValueAtRiskSensitivity)
                {
                    String targetColumn = riskBudgetsTable.SensitivityColumn.ColumnName;
                    if (attributeType == TPortfolioAttributeType.ContinuousValueAtRiskSensitivity)
                    {
                        targetColumn = riskBudgetsTable.SensitivityContColumn.ColumnName;
                    }

                    foreach (BelteTro.Asset.Key key in orderedKeyList)
                    {
                        RiskBudgetsDataSet.RiskBudgetsRow row =
                            riskBudgetsTable.FindByAssetIDPortfolioID(key.m_AssetModelID,
                            portfolioID);

                        if (row != null)
                        {
                            row[targetColumn] = attributeValues[key].Value;
                        }
                    }
                }

                // Pairs with BeginLoadData above, so the grid and chart bound to this table see
                // the new values only once all writes are done.
                riskBudgetsTable.EndLoadData();
            }
        }
        #endregion

        #region Time Horizon
        /// <summary>
        /// Shows the time horizon with decimal formatting.
        /// </summary>
        private void GetTimeHorizonForSpinEditCallback(object control,
            IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Format the spinner
                WFViewController.SpinEditDoubleCallback(control,
                    m,
                    m_Session.Preferences,
                    TDisplayMode.Decimal);
            }
        }
        #endregion

        #region Probabilistic Threstholds
        /// <summary>
        /// Shows the probability threshold in general number format.
        /// </summary>
        private void GetProbabilityThresholdForSpinEditCallback(object control,
            IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Format the spinner
                WFViewController.SpinEditDoubleCallback(control,
                    m,
                    m_Session.Preferences,
                    TDisplayMode.tdmGeneral);
            }
        }
        #endregion

        #region Portfolio Value
        /// <summary>
        /// Shows the portfolio value as currency.
        /// </summary>
        private void GetPortfolioValueForSpinEditCallback(object control,
            IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Format the spinner
                WFViewController.SpinEditDoubleCallback(control,
                    m,
                    m_Session.Preferences,
                    TDisplayMode.Currency);
            }
        }
        #endregion

        #region Increment
        /// <summary>
        /// Shows the increment as a percent.
        /// </summary>
        private void GetIncrementForSpinEditCallback(object control,
            IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Format the spinner
                WFViewController.SpinEditDoubleCallback(control,
                    m,
                    m_Session.Preferences,
                    TDisplayMode.Percent);
            }
        }
        #endregion

        #region Charts
        #region Portfolio Name
        /// <summary>
        /// Filters the RiskBudgets table's DefaultView to the selected portfolio and binds all four
        /// chart series to it, each to its own value column with asset display names as arguments.
        /// It then sets the portfolio title. Which series is visible is decided separately by the
        /// report-type callback.
        /// </summary>
        private void GetSelectedPortfolioIDForChartCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                #region set the chart values

                if (m.IntValue != null)
                {
                    // Ignoring a null ID keeps the previous filter, bindings and title.
                    ChartControl riskBudgetsChart = control as ChartControl;

                    // A DataTable used as a data source is bound through its DefaultView, so the
                    // RowFilter set next limits every series to the selected portfolio's rows.
                    RiskBudgetsDataSet.RiskBudgetsDataTable riskBudgetsTable = m_riskBudgetsDataSet.RiskBudgets;

                    // refresh the data source filter
                    riskBudgetsTable.DefaultView.RowFilter = riskBudgetsTable.PortfolioIDColumn.ColumnName + " = " + m.IntValue;

                    // Populate Historical Budgets
                    Series historicalChart = riskBudgetsChart.Series[TRiskBudgetsType.RiskBudget.ToString()];
                    // Three series are looked up by the report type's enum name. Their Names must
                    // equal those strings, or the lookup fails.
                    historicalChart.DataSource = riskBudgetsTable;
                    historicalChart.ValueDataMembers[0] = riskBudgetsTable.RiskBudgetColumn.ColumnName;
                    historicalChart.ArgumentDataMember = riskBudgetsTable.AssetDisplayNameColumn.ColumnName;
                    WFFormattingHelper.EnableTopNOptions(historicalChart, Session);

                    // Populate Historical Budgets Contribution
                    Series historicalContChart = riskBudgetsChart.Series[TRiskBudgetsType.RiskBudgetWithinHorizon.ToString()];
                    // Bound to the Cont column, matching the RiskBudgetWithinHorizon report type.
                    historicalContChart.DataSource = riskBudgetsTable;
                    historicalContChart.ValueDataMembers[0] = riskBudgetsTable.RiskBudgetContColumn.ColumnName;
                    historicalContChart.ArgumentDataMember = riskBudgetsTable.AssetDisplayNameColumn.ColumnName;
                    WFFormattingHelper.EnableTopNOptions(historicalContChart, Session);

                    // Populate Sensitivity Budgets
                    Series sensitivityChart = riskBudgetsChart.Series[TRiskBudgetsType.VaRSensitivity.ToString()];
                    // Bound to the plain sensitivity column, matching VaRSensitivity.
                    sensitivityChart.DataSource = riskBudgetsTable;
                    sensitivityChart.ValueDataMembers[0] = riskBudgetsTable.SensitivityColumn.ColumnName;
                    sensitivityChart.ArgumentDataMember = riskBudgetsTable.AssetDisplayNameColumn.ColumnName;
                    WFFormattingHelper.EnableTopNOptions(sensitivityChart, Session);

                    // Populate Sensitivity Budgets Contribution
                    Series sensitivityContChart = riskBudgetsChart.Series[3];
                    // This series is taken by position, not by name, so the chart's fourth series
                    // must be the within-horizon sensitivity one. Its Name must still equal
                    // VaRSensitivityWithinHorizon for the report-type callback to show it.
                    sensitivityContChart.DataSource = riskBudgetsTable;
                    sensitivityContChart.ValueDataMembers[0] = riskBudgetsTable.SensitivityContColumn.ColumnName;
                    sensitivityContChart.ArgumentDataMember = riskBudgetsTable.AssetDisplayNameColumn.ColumnName;
                    WFFormattingHelper.EnableTopNOptions(sensitivityContChart, Session);

                    // Chart Title
                    PortfoliosDataSet.PortfoliosListRow portfoliosRow =
                        m_portfoliosDataSet.PortfoliosList.FindByPortfolioID((int)m.IntValue);
                    // If the portfolio is not in PortfoliosList, the title keeps its previous
                    // text.
                    if (portfoliosRow != null)
                    {
                        riskBudgetsChart.Titles[0].Text =
                            String.Format("{0} Portfolio", portfoliosRow.PortfolioDisplayName);
                    }
                    // Redraws from the filtered table after all four series have been rebound.
                    riskBudgetsChart.RefreshData();
                }
                #endregion set the chart values
            }

        }
        #endregion

        #region active chart
        /// <summary>
        /// Shows only the series whose Name equals the report type's enum text and hides the rest.
        /// The second title gets the readable name of the type. If no series matches, the chart
        /// shows no series.
        /// </summary>
        private void GetActiveRiskBudgetsEstimationTypeForChartCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                TRiskBudgetsType reportType = (TRiskBudgetsType)m.EnumIntValue;
                ChartControl targetChart = control as ChartControl;

                foreach (Series chart in targetChart.Series)
                {
                    if (chart.Name == reportType.ToString())
                    {
                        chart.Visible = true;
                    }
                    else
                    {
                        chart.Visible = false;
                    }
                }

                // The first title holds the portfolio name and the second holds the report type.
                targetChart.Titles[1].Text = String.Format("{0}", Utility.RiskBudgetsTypeToString(reportType));

                // refresh the chart control
                targetChart.Refresh();
            }
        }
        #endregion

        #region Portfolio Attribute CallBack
        /// <summary>
        /// Reads nothing from the reply. It only redraws the chart from the RiskBudgets table,
        /// which GetPortfolioAttributeForRiskGridCallback updates.
        /// </summary>
        private void GetPortfolioAttributeForChartCallback(object control,
            IPortfolioAttributeMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ChartControl riskBudgetsChart = control as ChartControl;
                riskBudgetsChart.RefreshData();
            }
        }

        #endregion Portfolio Attribute CallBack
        #endregion Charts

        #endregion GUI Element Callbacks

        #region External Object Callbacks


        /// <summary>
        /// Re-requests a changed summary attribute, passing on the change's callback ID and the
        /// default scenario. Other portfolios are ignored until they are selected, when the list
        /// box callback fetches their attributes.
        /// </summary>
        private void OnAttribSummaryPortfolioAttributeExternalObjectChange(object control,
            OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            // Both checks are needed. Types without a m_summaryAttributes entry would write
            // nothing in GetPortfolioAttributeForAttribGridCallback anyway.
            if (m.PortfolioID == m_selectedPortfolioId && m_summaryAttributes.ContainsKey(m.AttributeType))
            {
                GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
            }
        }

        /// <summary>
        /// Shared by the risk grid and the chart. It re-requests only the six per-asset VaR types
        /// that GetPortfolioAttributeForRiskGridCallback knows how to store, and only for the
        /// selected portfolio.
        /// </summary>
        private void OnRiskBudgetsPortfolioAttributeExternalObjectChange(object control,
            OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            if (m.PortfolioID == m_selectedPortfolioId)
            {
                // Any other attribute type matches no case and triggers no request.
                switch (m.AttributeType)
                {
                    case TPortfolioAttributeType.ComponentValueAtRisk:
                    case TPortfolioAttributeType.ContinuousComponentValueAtRisk:
                    case TPortfolioAttributeType.MarginalValueAtRisk:
                    case TPortfolioAttributeType.ContinuousMarginalValueAtRisk:
                    case TPortfolioAttributeType.ValueAtRiskSensitivity:
                    case TPortfolioAttributeType.ContinuousValueAtRiskSensitivity:
                        GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
                        break;
                }
            }

        }
        #endregion
        #endregion
    }
}
