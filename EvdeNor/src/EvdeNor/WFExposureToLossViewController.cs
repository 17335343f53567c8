/*
 * Drives the exposure-to-loss screen. It ties list boxes, spin edits, grids, a tab control, a dock
 * panel and a chart to portfolio data and scenario variables. The constructor pairs each GUI
 * element with a request (a message subject or a scenario parameter), a callback that fills the
 * control from the reply, and a handler that re-runs the element when the data changes elsewhere.
 * Replies write into two shared datasets. m_portfoliosDataSet holds the portfolio list and asset
 * weights; m_exposureToLossDataSet holds per-portfolio attribute values in grid and chart tables.
 * Selecting a portfolio filters the views and requests that portfolio's attributes, and each
 * attribute reply fills one cell. Changing the analysis type chooses which columns and chart rows
 * are shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using WPA30Messaging;
using BelteTroTypes;
using WPA30Session;

namespace EvdeNor
{
    /// <summary>
    /// Adds the WinForms wiring and callbacks on top of ExposureToLossViewController. The dataset
    /// fields, m_Session, the observer tables and the request helpers used below are inherited,
    /// since this class declares none of them.
    /// </summary>
    public class WFExposureToLossViewController : ExposureToLossViewController
    {
        #region Construction & Destruction
        /// <summary>
        /// Registers each element's callback first and then creates the dataset tables. The
        /// callbacks index m_portfoliosDataSet and m_exposureToLossDataSet directly and never
        /// create them, so the tables must exist before any callback runs.
        /// </summary>
        public WFExposureToLossViewController(Session session)
            : base(session)
        {
            #region Portfolio Level GUI Element Observers

            // Each entry pairs an element ID with its request (subject and action), the outside
            // object whose changes matter, the reply callback and the change handler. Three
            // entries watch TExternalObserverObject.Portfolios through
            // OnPortfoliosExternalObjectChange, so a portfolio change reloads the list box, the
            // weights grid and the all-portfolio grid one by one. The final flag is true for the
            // Portfolio-subject entries and false for the PortfolioAttribute ones.
            this.PopulateCommonObserverDictionary(TGUIElementID.ListOfPortfolios_ControllableItem, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios, GetPortfoliosForListBoxCallback,
                OnPortfoliosExternalObjectChange, true);
            this.PopulateCommonObserverDictionary(TGUIElementID.PortfolioAssetWeightsETLDetailsGrid_ControllableItem, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios, GetPortfoliosForPortfolioWeightsGridCallback,
                OnPortfoliosExternalObjectChange, true);
            // The three PortfolioAttribute entries are not started by RepopulateForm. Their
            // requests go out through GetPortfolioExposureToLossAttributes with these element IDs,
            // and each reply returns to the callback named in the entry.
            this.PopulateCommonObserverDictionary(TGUIElementID.SelectedPortfolioExposureToLossGrid_ControllableItem, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioExposureToLoss_ExternalObserver, GetPortfolioAttributeForSelectedPortfolioETLGridCallback,
                OnPortfolioExposureToLossEstimatesExternalObjectChange, false);
            // Loads portfolio IDs for the all-portfolio grid. Its callback then requests each
            // optimized portfolio's attributes under the AllPortfolioExposureToLossGridAttributes
            // element registered on the next entry.
            this.PopulateCommonObserverDictionary(TGUIElementID.AllPortfolioExposureToLossGrid_ControllableItem, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios, GetPortfoliosForAllETLGridCallback,
                OnPortfoliosExternalObjectChange, true);
            this.PopulateCommonObserverDictionary(TGUIElementID.AllPortfolioExposureToLossGridAttributes_ControllableItem, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioExposureToLoss_ExternalObserver, GetPortfolioAttributeForAllETLGridCallback,
                OnPortfolioExposureToLossEstimatesExternalObjectChange, false);
            // The chart's attribute replies go to GetPortfolioAttributeForETLChartCallback. The
            // request for them is sent from
            // GetSelectedPortfolioIDForSelectedPortfolioETLGridCallback, not from the chart's own
            // selected-portfolio callback.
            this.PopulateCommonObserverDictionary(TGUIElementID.SelectedPortfolioExposureToLossChart_ControllableItem, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioExposureToLoss_ExternalObserver, GetPortfolioAttributeForETLChartCallback,
                OnPortfolioExposureToLossEstimatesExternalObjectChange, false);
            #endregion
            #region Scenario Variable Level GUI Element Observers
            // Several controls listen to SelectedPortfolioID. Each has its own callback because
            // each reacts differently: the list selects, grids filter or bold a column, and the
            // panel retitles.
            this.PopulateCommonScenarioDictionary(TGUIElementID.ListOfPortfoliosForEvaluation_ControllableItem, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForListBoxCallback, OnScenarioVariableExternalObjectChange);
            // The selected-portfolio grid entry here and the chart entry at the end of this block
            // are started from GetPortfoliosForListBoxCallback, not from RepopulateForm. They
            // therefore run only after the PortfoliosList table has been refilled.
            this.PopulateCommonScenarioDictionary(TGUIElementID.SelectedPortfolioExposureToLossGridSelectedPortfolio_ControllableItem, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForSelectedPortfolioETLGridCallback, OnSelectedPortfolioIDExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.PortfolioAssetWeightsETLDetailsGridSelectedPortfolio_ControllableItem, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForWeightsGridCallback, OnSelectedPortfolioIDExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.AllPortfolioExposureToLossGridSelectedPortfolio_ControllableItem, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForAllETLGridCallback, OnSelectedPortfolioIDExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.PortfolioExposureToLossMainPanel_ControllableItem, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForPanelCallback, OnSelectedPortfolioIDExternalObjectChange);
            // The spin edits share one callback per display format. The relative threshold,
            // value-at-risk and absolute threshold parameters show as percent, the time horizon as
            // a decimal and the portfolio value as currency.
            this.PopulateCommonScenarioDictionary(TGUIElementID.CVaRConfidenceLevelSpinEdit_ControllableItem, TScenarioParameterID.RELATIVE_THRESHOLD, GetScenarioVariableForSpinEditSwitchable, OnScenarioVariableExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.HorizonSpinEdit_ControllableItem, TScenarioParameterID.TimeHorizon, GetScenarioVariableForSpinEditDecimal, OnScenarioVariableExternalObjectChange);
            // Both horizon spin edits watch TimeHorizon, so they always show the same value.
            this.PopulateCommonScenarioDictionary(TGUIElementID.EndpointHorizonSpinEdit_ControllableItem, TScenarioParameterID.TimeHorizon, GetScenarioVariableForSpinEditDecimal, OnScenarioVariableExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.WealthSpinEdit_ControllableItem, TScenarioParameterID.PortfolioValue, GetScenarioVariableForSpinEditCurrency, OnScenarioVariableExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.VaRConfidenceLevelSpinEdit_ControllableItem, TScenarioParameterID.VALUE_AT_RISK, GetScenarioVariableForSpinEditSwitchable, OnScenarioVariableExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.PBigLossSpinEdit_ControllableItem, TScenarioParameterID.ABSOLUTE_THRESHOLD, GetScenarioVariableForSpinEditSwitchable, OnScenarioVariableExternalObjectChange);
            // Four elements watch ExposureToLossAnalysisType. The list box selects the matching
            // text, the tab control switches page, and the grid and chart swap which attribute
            // columns or rows they show.
            this.PopulateCommonScenarioDictionary(TGUIElementID.ExposureToLossAnalysisType_ListBox_ControllableItem, TScenarioParameterID.ExposureToLossAnalysisType, GetExposureToLossAnalysisTypeForListBoxCallback, OnScenarioVariableExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.ExposureToLossAnalysisType_TabControl_ControllableItem, TScenarioParameterID.ExposureToLossAnalysisType, GetExposureToLossAnalysisTypeForTabControlCallback, OnScenarioVariableExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.ExposureToLossAnalysisType_Grid_ControllableItem, TScenarioParameterID.ExposureToLossAnalysisType, GetExposureToLossAnalysisTypeForGridCallback, OnScenarioVariableExternalObjectChange);
            this.PopulateCommonScenarioDictionary(TGUIElementID.ExposureToLossAnalysisType_Chart_ControllableItem, TScenarioParameterID.ExposureToLossAnalysisType, GetExposureToLossAnalysisTypeForChartCallback, OnScenarioVariableExternalObjectChange);
            // Like the evaluation list box entry, and unlike the other SelectedPortfolioID entries
            // in this block, the chart uses the base handler
            // OnScenarioVariableExternalObjectChange rather than
            // OnSelectedPortfolioIDExternalObjectChange.
            this.PopulateCommonScenarioDictionary(TGUIElementID.SelectedPortfolioExposureToLossChartSelectedPortfolio_ControllableItem, TScenarioParameterID.SelectedPortfolioID, GetSelectedPortfolioIDForChartCallback, OnScenarioVariableExternalObjectChange);            
            #endregion
            // Creates the exposure-to-loss tables (grid, chart and all-portfolio display) and the
            // portfolios tables that every callback below reads and writes.
            this.InitializeExposureToLossDataSet();
            this.InitializePortfoliosDataSet();
            this.InitializeSelectedPortfolioExposureToLossDataTable();                        
        }
        ~WFExposureToLossViewController()
        {
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Sends every element's request for a full refresh of the form. The portfolio list box
        /// comes first. Its callback refills m_portfoliosDataSet.PortfoliosList, which the
        /// selected-portfolio callbacks pass to GetSelectedPortfolioIDFromMessageSafe. That
        /// callback also starts the selected-portfolio grid and chart elements, so those two are
        /// started there rather than here.
        /// </summary>
        public void RepopulateForm()
        {
            InitiateGUIElementAction(TGUIElementID.ListOfPortfolios_ControllableItem);
            InitiateGUIElementAction(TGUIElementID.PortfolioAssetWeightsETLDetailsGrid_ControllableItem);
            InitiateGUIElementAction(TGUIElementID.AllPortfolioExposureToLossGrid_ControllableItem);
            // The scenario-variable elements follow the data elements. Each requests its
            // parameter, and its callback applies the value to the control.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.ListOfPortfoliosForEvaluation_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.PortfolioAssetWeightsETLDetailsGridSelectedPortfolio_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.AllPortfolioExposureToLossGridSelectedPortfolio_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.PortfolioExposureToLossMainPanel_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.CVaRConfidenceLevelSpinEdit_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.HorizonSpinEdit_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.EndpointHorizonSpinEdit_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.WealthSpinEdit_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.VaRConfidenceLevelSpinEdit_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.PBigLossSpinEdit_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.ExposureToLossAnalysisType_ListBox_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.ExposureToLossAnalysisType_TabControl_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.ExposureToLossAnalysisType_Grid_ControllableItem);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.ExposureToLossAnalysisType_Chart_ControllableItem);
            
        }
        #endregion
        #region External Observer Methods
        /// <summary>
        /// Handles the portfolios reply for the main list box. On any code other than Success, both
        /// the list table and the list box are left untouched.
        /// </summary>
        private void GetPortfoliosForListBoxCallback(object control, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Rebuilds the PortfoliosList table from the reply before binding, so the list box
                // and the later ID lookups see the same rows.
                this.InitializePortfoliosListDataTable(m_portfoliosDataSet.PortfoliosList, m);
                WFViewController.InitializePortfoliosListbox(control as ListBoxControl, m_portfoliosDataSet.PortfoliosList, false);
                // Started only once the list table is filled, so the selected-portfolio grid and
                // chart can check the selected ID against it.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.SelectedPortfolioExposureToLossGridSelectedPortfolio_ControllableItem);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.SelectedPortfolioExposureToLossChartSelectedPortfolio_ControllableItem);
            }
        }
        /// <summary>
        /// Fills the asset weights table from the portfolios reply and binds the weights grid to
        /// it. Besides the order, series name and display name columns, the table has columns keyed
        /// by portfolio ID as text. GetSelectedPortfolioIDForWeightsGridCallback later shows only
        /// the column whose field name equals the selected ID.
        /// </summary>
        private void GetPortfoliosForPortfolioWeightsGridCallback(object control, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Initialize shapes the table before Populate writes rows into it from the same
                // reply. Both helpers receive the same three column names; only the final flag
                // differs (false, then true).
                this.InitializePortfolioAssetWeightsDataTable(m_portfoliosDataSet.PortfolioAssetWeights, m, m_portfoliosDataSet.PortfolioAssetWeights.OrderColumn.ColumnName, 
                    m_portfoliosDataSet.PortfolioAssetWeights.SeriesNameColumn.ColumnName, m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ColumnName, false);
                this.PopulatePortfolioAssetWeightsDataTable(m_portfoliosDataSet.PortfolioAssetWeights, m, m_portfoliosDataSet.PortfolioAssetWeights.OrderColumn.ColumnName,
                    m_portfoliosDataSet.PortfolioAssetWeights.SeriesNameColumn.ColumnName, m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ColumnName, true);
                GridControl gc = control as GridControl;
                GridView gv = gc.MainView as GridView;
                // DataMember picks the weights table out of the dataset by its ToString(). For a
                // DataTable this is its TableName unless a DisplayExpression is set.
                gc.DataSource = m_portfoliosDataSet;
                gc.DataMember = m_portfoliosDataSet.PortfolioAssetWeights.ToString();
                // The grid builds its columns from the bound table, so the hide and caption
                // changes below come after the refresh.
                gc.RefreshDataSource();
                ((ColumnView)gv).Columns[m_portfoliosDataSet.PortfolioAssetWeights.OrderColumn.ToString()].Visible = false;
                ((ColumnView)gv).Columns[m_portfoliosDataSet.PortfolioAssetWeights.SeriesNameColumn.ToString()].Visible = false;
                ((ColumnView)gv).Columns[m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ToString()].Caption = "";
                ((ColumnView)gv).Columns[m_portfoliosDataSet.PortfolioAssetWeights.SeriesNameColumn.ToString()].Caption = "";
            }
        }
        /// <summary>
        /// Stores one attribute value from the selected portfolio's reply into the ETL grid table.
        /// Rows are keyed by period name and portfolio ID, and each attribute type has a column of
        /// the same name. For example, ValueAtRiskPortfolioProportional = 0.05 for portfolio 3 goes
        /// into row ("End-of-horizon", 3), column ValueAtRiskPortfolioProportional.
        /// </summary>
        private void GetPortfolioAttributeForSelectedPortfolioETLGridCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Successful)
            {
                TPortfolioAttributeType _attribType = m.AttributeType;
                double _doubleValue = (double)m.DoubleValue;
                int _portfolioID = m.PortfolioID;
                Datasets.ExposureToLossDataSet.SelectedPortfolioETLDataTable _etlTable = m_exposureToLossDataSet.SelectedPortfolioETL;
                string _period = string.Empty;
                //Continuity type indicates that it is the continuous within-horizon value - we discard the "Continuous" part for this grid
                if (_attribType.ToString().Contains("Continuous"))
                {
                    _period = "Within-horizon";
                    // Maps a continuous attribute to its plain counterpart, for example
                    // ContinuousValueAtRiskPortfolioProportional becomes ValueAtRiskPortfolioProportional, and stores it
                    // in the within-horizon row. Enum.Parse throws if the enum has no member with
                    // the stripped name.
                    _attribType = (TPortfolioAttributeType)Enum.Parse(typeof(TPortfolioAttributeType), _attribType.ToString().Replace("Continuous", string.Empty));
                }
                else
                {
                    _period = "End-of-horizon";
                }
                // Finds or creates the row. Repeated replies for the same period and portfolio
                // then overwrite one cell instead of adding rows, and the within-horizon and
                // end-of-horizon values for one portfolio stay in two separate rows.
                Datasets.ExposureToLossDataSet.SelectedPortfolioETLRow _r = _etlTable.FindByNamePortfolioID(_period, _portfolioID);
                if (_r == null)
                {
                    _r = _etlTable.NewSelectedPortfolioETLRow();
                    _r.Name = _period;
                    _r.PortfolioID = _portfolioID;
                    _etlTable.Rows.Add(_r);
                }
                // The DataRow string indexer throws ArgumentException if the table has no column
                // with the attribute's name. Nothing is rebound here; the grid is bound to
                // SelectedPortfolioETL and picks up the change through data binding.
                _r[_attribType.ToString()] = _doubleValue;
            }
        }
        /// <summary>
        /// Rebuilds the all-portfolio table from the portfolios reply. It then requests ETL
        /// attributes for each portfolio whose EfficientFrontier entry is not NotOptimized, and
        /// those replies arrive in GetPortfolioAttributeForAllETLGridCallback.
        /// </summary>
        private void GetPortfoliosForAllETLGridCallback(object control, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                this.InitializePortfoliosExposureToLossDataTable(m);
                // PortfolioIDs and EfficientFrontier are read at the same index, so the reply must
                // carry at least one frontier entry per portfolio ID. With no portfolios, no
                // request is sent and the grid binds to the freshly initialized table.
                for (int _p = 0; _p < m.PortfolioIDs.Count; _p++)
                {
                    // Portfolios marked NotOptimized get no attribute request, so their cells keep
                    // whatever InitializePortfoliosExposureToLossDataTable put there.
                    if (m.EfficientFrontier[_p] != TPortfolioType.NotOptimized)
                    {
                        this.GetPortfolioExposureToLossAttributes(TGUIElementID.AllPortfolioExposureToLossGridAttributes_ControllableItem, m.PortfolioIDs[_p]);
                    }
                }

                (control as DevExpress.XtraGrid.GridControl).BeginUpdate();
                (control as DevExpress.XtraGrid.GridControl).DataSource = m_exposureToLossDataSet;
                (control as DevExpress.XtraGrid.GridControl).DataMember = m_exposureToLossDataSet.PortfoliosExposureToLossDisplay.ToString();
                (control as DevExpress.XtraGrid.GridControl).EndUpdate();
                (control as DevExpress.XtraGrid.GridControl).RefreshDataSource();
            }
        }
        /// <summary>
        /// Handles one attribute reply for the all-portfolio grid. It writes the value into the
        /// display table, then rebinds, hides the attribute-type column and reformats the whole
        /// grid. This happens on every reply, so five optimized portfolios with four attributes
        /// each lead to twenty rebinds.
        /// </summary>
        private void GetPortfolioAttributeForAllETLGridCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl gc = (control as DevExpress.XtraGrid.GridControl);
                GridView gv = (GridView)gc.MainView;
                // Replies that arrive while the display table is null are dropped, with no value
                // stored and no rebind.
                if (m_exposureToLossDataSet.PortfoliosExposureToLossDisplay != null)
                {
                    // PopulatePortfoliosExposureToLossDataTable receives the attribute type,
                    // portfolio ID and value, and places the number in the display table.
                    this.PopulatePortfoliosExposureToLossDataTable(m.AttributeType, m.PortfolioID, (double)m.DoubleValue);

                    gc.BeginUpdate();
                    gc.DataSource = m_exposureToLossDataSet;
                    gc.DataMember = m_exposureToLossDataSet.PortfoliosExposureToLossDisplay.ToString();
                    gc.EndUpdate();

                    gc.RefreshDataSource();

                    // The TAttributeType column is matched by field name and hidden again after
                    // each rebind.
                    foreach (GridColumn _c in ((control as DevExpress.XtraGrid.GridControl).MainView as ColumnView).Columns)
                    {
                        if (_c.FieldName == m_exposureToLossDataSet.PortfoliosExposureToLossDisplay.TAttributeTypeColumn.ColumnName)
                        {
                            _c.Visible = false;
                        }
                    }
                    WFFormattingHelper.FormatGridView(gv, m_Session.Preferences, TDisplayMode.Percent, new List<string> { m_exposureToLossDataSet.PortfoliosExposureToLossDisplay.RowNameColumn.ColumnName }, true, false, 120);
                }
            }
        }
        private void GetSelectedPortfolioIDForChartCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // A null result from GetSelectedPortfolioIDFromMessageSafe, which is checked
                // against the portfolio list table, leaves the chart's filter and title as they
                // were.
                int? _selectedPortfolioID = this.GetSelectedPortfolioIDFromMessageSafe(m, this.m_portfoliosDataSet.PortfoliosList);
                if (_selectedPortfolioID != null)
                {
                    DevExpress.XtraCharts.ChartControl _chart = control as DevExpress.XtraCharts.ChartControl;
                    Datasets.ExposureToLossDataSet.SelectedPortfolioChartDataTable _chartTable = m_exposureToLossDataSet.SelectedPortfolioChart;
                    // The filter text is built from m.IntValue. For example, IntValue 7 gives
                    // "<PortfolioID column name> = 7". The series are bound to this table, which
                    // is read through its DefaultView, so only that portfolio's rows are drawn.
                    _chartTable.DefaultView.RowFilter = _chartTable.PortfolioIDColumn.ColumnName + " = " + m.IntValue.ToString();
                    Datasets.PortfoliosDataSet.PortfoliosListRow _portfolioRow = m_portfoliosDataSet.PortfoliosList.FindByPortfolioID(_selectedPortfolioID.Value);
                    // Title 0 holds the portfolio name. Title 1 is set by
                    // GetExposureToLossAnalysisTypeForChartCallback, so the chart needs at least
                    // two titles.
                    if (_portfolioRow != null)
                    {
                        _chart.Titles[0].Text = string.Format(@"{0} Portfolio", _portfolioRow.PortfolioDisplayName);
                    }
                }
            }
        }
        /// <summary>
        /// Stores one attribute value in the chart table. A continuous attribute and its plain
        /// counterpart share one row, named after the plain attribute, with the continuous value in
        /// the WH columns and the plain value in the EoH columns. For example,
        /// ContinuousValueAtRiskPortfolioProportional and ValueAtRiskPortfolioProportional both land in row
        /// "ValueAtRiskPortfolioProportional".
        /// </summary>
        private void GetPortfolioAttributeForETLChartCallback(object control, IPortfolioAttributeMessage m)
        {            
            if (m.Successful)
            {
                DevExpress.XtraCharts.ChartControl _chartUpsideTarget = control as DevExpress.XtraCharts.ChartControl;
                Datasets.ExposureToLossDataSet.SelectedPortfolioChartDataTable _chartTable = m_exposureToLossDataSet.SelectedPortfolioChart;                
                DataColumn _attribColumn;
                DataColumn _valueColumn;
                string _minUpsideSeries;
                TPortfolioAttributeType _attribType = m.AttributeType;
                double _doubleValue = (double)m.DoubleValue;
                int _portfolioID = m.PortfolioID;
                //Continuity type indicates that it is the continuous within-horizon value - we discard the "Continuous" part for this graph
                if (_attribType.ToString().Contains("Continuous"))
                {
                    // The row name is the attribute name with "Continuous" removed. Whether
                    // "Continuous" was present decides between the WH column pair and the EoH
                    // column pair.
                    _minUpsideSeries = _attribType.ToString().Replace("Continuous", string.Empty);
                    _attribColumn = _chartTable.WHAttribColumn;
                    _valueColumn = _chartTable.WHValueColumn;
                }
                else
                {
                    _minUpsideSeries = _attribType.ToString();
                    _attribColumn = _chartTable.EoHAttribColumn;
                    _valueColumn = _chartTable.EoHValueColumn;
                }
                // Finds or creates the row keyed by (name, portfolio ID). The continuous and plain
                // replies for one attribute then fill the two halves of the same row, in whichever
                // order they arrive.
                Datasets.ExposureToLossDataSet.SelectedPortfolioChartRow _r = _chartTable.FindByNamePortfolioID(_minUpsideSeries, _portfolioID);
                if (_r == null)
                {
                    _r = _chartTable.NewSelectedPortfolioChartRow();
                    _r.Name = _minUpsideSeries;                    
                    _r.PortfolioID = _portfolioID;
                    _chartTable.Rows.Add(_r);
                }
                // The attribute column receives the enum value itself, not its text. The value
                // column receives the number that the series plot.
                _r[_attribColumn] = _attribType;                                
                _r[_valueColumn] = _doubleValue;
                
                // Redraws so the new value shows at once. The series' data source and filters are
                // set by GetExposureToLossAnalysisTypeForChartCallback.
                _chartUpsideTarget.RefreshData();
            }
        }
        private void GetScenarioVariableForListBox(object control, IScenarioVariableMessage m)
        {
            WFViewController.ListBoxIntCallback(control, m);
        }
        /// <summary>
        /// Selects the list box item that matches the analysis type in the reply, then formats the
        /// list box as text. Nothing happens on any code other than Success.
        /// </summary>
        private void GetExposureToLossAnalysisTypeForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ListBoxControl _listBox = (control as ListBoxControl);
                // Tag holds a fresh object only while SelectedItem is being set and is reset to
                // null right after. Code that runs during the assignment therefore sees a non-null
                // Tag.
                _listBox.Tag = new object();
                // The list items are the texts from Utility.ExposureToLossAnalysisTypeToString, so
                // the enum value from the reply is converted to that text before selecting.
                _listBox.SelectedItem = Utility.ExposureToLossAnalysisTypeToString((TExposureToLossAnalysisType)m.EnumIntValue);
                _listBox.Tag = null;
                WFFormattingHelper.FormatListBox(_listBox, m_Session.Preferences, TDisplayMode.Text);
            }
        }
        private void GetExposureToLossAnalysisTypeForTabControlCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DevExpress.XtraTab.XtraTabControl _tabControl = control as DevExpress.XtraTab.XtraTabControl;
                TExposureToLossAnalysisType _type = (TExposureToLossAnalysisType)m.EnumIntValue;
                // Value at risk and conditional value at risk share page 0. Probability of loss
                // and joint probability share page 1. Any other type leaves the current page
                // selected.
                switch (_type)
                {
                    case TExposureToLossAnalysisType.ValueAtRisk:
                    case TExposureToLossAnalysisType.ConditionalValueAtRisk:
                        _tabControl.SelectedTabPageIndex = 0;
                        break;
                    case TExposureToLossAnalysisType.ProbabilityOfLoss:
                    case TExposureToLossAnalysisType.JointProbabilityOfLoss:
                        _tabControl.SelectedTabPageIndex = 1;
                        break;
                    default:
                        break;
                }
                _tabControl.Refresh();
            }
        }
        /// <summary>
        /// Rebinds the selected-portfolio ETL grid and shows only the name column plus the
        /// attribute columns for the chosen analysis type. The attribute columns are captioned
        /// Absolute and Relative, plus Joint and Single for joint probability.
        /// </summary>
        private void GetExposureToLossAnalysisTypeForGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridControl _gridControl = control as GridControl;
                GridView _gridView = (GridView)_gridControl.MainView;
                TExposureToLossAnalysisType _type = (TExposureToLossAnalysisType)m.EnumIntValue;
                Datasets.ExposureToLossDataSet.SelectedPortfolioETLDataTable _dt = m_exposureToLossDataSet.SelectedPortfolioETL;
                _gridControl.BeginUpdate();
                _gridControl.DataSource = m_exposureToLossDataSet;
                _gridControl.DataMember = _dt.ToString();
                _gridControl.EndUpdate();
                _gridControl.RefreshDataSource();
                // Hides every column first, so columns left visible by a previous analysis type
                // disappear. The name column is then shown again with an empty caption.
                WFFormattingHelper.HideAllGridColumns(_gridView);
                WFFormattingHelper.ShowGridColumn(_gridView, _dt.NameColumn.ColumnName, string.Empty);
                ((ColumnView)_gridView).Columns[_dt.NameColumn.ColumnName].ClearFilter();
                switch (_type)
                {
                    case TExposureToLossAnalysisType.JointProbabilityOfLoss:
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional.ToString(), "Absolute");
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ProbabilityOfLossPositionProportional.ToString(), "Relative");
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ProbabilityOfLossJoint.ToString(), "Joint");
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ProbabilityOfLossSingle.ToString(), "Single");
                        // Each MoveGridColumnAfter places one column after the one before it,
                        // giving the order Absolute, Relative, Joint, Single.
                        WFFormattingHelper.MoveGridColumnAfter(_gridView, TPortfolioAttributeType.ProbabilityOfLossPositionProportional.ToString(), TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional.ToString());
                        WFFormattingHelper.MoveGridColumnAfter(_gridView, TPortfolioAttributeType.ProbabilityOfLossJoint.ToString(), TPortfolioAttributeType.ProbabilityOfLossPositionProportional.ToString());
                        WFFormattingHelper.MoveGridColumnAfter(_gridView, TPortfolioAttributeType.ProbabilityOfLossSingle.ToString(), TPortfolioAttributeType.ProbabilityOfLossJoint.ToString());
                        ((ColumnView)_gridView).Columns[_dt.NameColumn.ColumnName].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(@"[" + _dt.NameColumn.ColumnName + @"] = 'End-of-horizon'");
                        break;
                    case TExposureToLossAnalysisType.ProbabilityOfLoss:
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional.ToString(), "Absolute");
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ProbabilityOfLossPositionProportional.ToString(), "Relative");
                        WFFormattingHelper.MoveGridColumnAfter(_gridView, TPortfolioAttributeType.ProbabilityOfLossPositionProportional.ToString(), TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional.ToString());
                        break;
                    case TExposureToLossAnalysisType.ConditionalValueAtRisk:
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional.ToString(), "Absolute");
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional.ToString(), "Relative");
                        WFFormattingHelper.MoveGridColumnAfter(_gridView, TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional.ToString(), TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional.ToString());
                        break;
                    case TExposureToLossAnalysisType.ValueAtRisk:
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ValueAtRiskPortfolioProportional.ToString(), "Absolute");
                        WFFormattingHelper.ShowGridColumn(_gridView, TPortfolioAttributeType.ValueAtRiskPositionProportional.ToString(), "Relative");
                        WFFormattingHelper.MoveGridColumnAfter(_gridView, TPortfolioAttributeType.ValueAtRiskPositionProportional.ToString(), TPortfolioAttributeType.ValueAtRiskPortfolioProportional.ToString());
                        break;
                    default:
                        break;
                }
                // Applies Percent to all columns first. The loop below then overrides
                // value-at-risk columns with currency, so the order of the two steps matters.
                WFFormattingHelper.FormatGridView(_gridView, m_Session.Preferences, TDisplayMode.Percent, new List<string> { _dt.NameColumn.ColumnName }, true, false, 120);
                // The substring test also matches ConditionalValueAtRisk columns, so both VaR and
                // CVaR columns become currency while probability columns stay percent. The loop
                // covers hidden columns too.
                foreach(GridColumn _c in _gridView.Columns)
                {
                    if (_c.FieldName.Contains("ValueAtRisk"))
                    {
                        WFFormattingHelper.FormatGridColumn(_c, m_Session.Preferences, TDisplayMode.Currency, true, false);
                    }
                }
            }
        }
        /// <summary>
        /// Rebinds both chart series to the chart table and, by analysis type, chooses the y-axis
        /// format, the subtitle and which rows show. Series 0 plots end-of-horizon values and
        /// series 1 within-horizon values against the row name, so the chart needs at least two
        /// series.
        /// </summary>
        private void GetExposureToLossAnalysisTypeForChartCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                DevExpress.XtraCharts.ChartControl _chart = control as DevExpress.XtraCharts.ChartControl;
                Datasets.ExposureToLossDataSet.SelectedPortfolioChartDataTable _dt = m_exposureToLossDataSet.SelectedPortfolioChart;
                TExposureToLossAnalysisType _type = (TExposureToLossAnalysisType)m.EnumIntValue;
                DevExpress.XtraCharts.Series _endOfHorizonSeries = _chart.Series[0];
                _endOfHorizonSeries.Name = "End-of-horizon";
                _endOfHorizonSeries.Visible = true;
                _endOfHorizonSeries.ShowInLegend = true;
                _endOfHorizonSeries.DataSource = _dt;
                _endOfHorizonSeries.ArgumentDataMember = _dt.NameColumn.ColumnName;
                _endOfHorizonSeries.ValueDataMembers[0] = _dt.EoHValueColumn.ColumnName;
                DevExpress.XtraCharts.Series _withinHorizonSeries = _chart.Series[1];
                _withinHorizonSeries.Name = "Within-horizon";
                _withinHorizonSeries.Visible = true;
                _withinHorizonSeries.ShowInLegend = true;
                _withinHorizonSeries.DataSource = _dt;
                _withinHorizonSeries.ArgumentDataMember = _dt.NameColumn.ColumnName;                
                _withinHorizonSeries.ValueDataMembers[0] = _dt.WHValueColumn.ColumnName;
                // A null array means no filters. In the default case both series are cleared of
                // filters and show every row, the subtitle is empty, and the axis format keeps its
                // previous setting.
                DevExpress.XtraCharts.DataFilter[] _filterArray = null;
                string _title = string.Empty;
                switch (_type)
                {
                    case TExposureToLossAnalysisType.ValueAtRisk:
                        ((DevExpress.XtraCharts.XYDiagram)_chart.Diagram).AxisY.NumericOptions.Format = NumericFormat.Currency;
                        _title = "Value at Risk";
                        _filterArray = new DevExpress.XtraCharts.DataFilter[2];
                        // Filters match rows by name. GetPortfolioAttributeForETLChartCallback
                        // names rows after plain attribute types, so each matching row carries
                        // both the EoH and the WH value for one bar pair.
                        _filterArray[0] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ValueAtRiskPortfolioProportional.ToString());
                        _filterArray[1] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ValueAtRiskPositionProportional.ToString());
                        break;
                    case TExposureToLossAnalysisType.ProbabilityOfLoss:
                        ((DevExpress.XtraCharts.XYDiagram)_chart.Diagram).AxisY.NumericOptions.Format = NumericFormat.Percent;
                        _title = "Probability of Loss";
                        _filterArray = new DevExpress.XtraCharts.DataFilter[2];
                        _filterArray[0] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional.ToString());
                        _filterArray[1] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ProbabilityOfLossPositionProportional.ToString());
                        break;
                    case TExposureToLossAnalysisType.ConditionalValueAtRisk:
                        ((DevExpress.XtraCharts.XYDiagram)_chart.Diagram).AxisY.NumericOptions.Format = NumericFormat.Currency;
                        _title = "Conditional Value at Risk";
                        _filterArray = new DevExpress.XtraCharts.DataFilter[2];
                        _filterArray[0] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional.ToString());
                        _filterArray[1] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional.ToString());
                        break;
                    case TExposureToLossAnalysisType.JointProbabilityOfLoss:
                        ((DevExpress.XtraCharts.XYDiagram)_chart.Diagram).AxisY.NumericOptions.Format = NumericFormat.Percent;
                        _title = "Joint Probability of Loss";
                        // Joint probability shows four rows and hides the within-horizon series
                        // and its legend entry. This matches the grid, which shows only the
                        // End-of-horizon row for this type.
                        _filterArray = new DevExpress.XtraCharts.DataFilter[4];
                        _filterArray[0] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional.ToString());
                        _filterArray[1] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ProbabilityOfLossPositionProportional.ToString());
                        _filterArray[2] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ProbabilityOfLossSingle.ToString());
                        _filterArray[3] = new DevExpress.XtraCharts.DataFilter(_dt.NameColumn.ColumnName,
                            typeof(string).ToString(), DevExpress.XtraCharts.DataFilterCondition.Equal, TPortfolioAttributeType.ProbabilityOfLossJoint.ToString());
                        _withinHorizonSeries.Visible = false;
                        _withinHorizonSeries.ShowInLegend = false;
                        break;
                    default:
                        break;
                }
                foreach (DevExpress.XtraCharts.Series _s in _chart.Series)
                {
                    // Or lets a row through when it matches any one filter. With And, no row could
                    // equal two different names at once, and the chart would be empty.
                    _s.DataFiltersConjunctionMode = DevExpress.XtraCharts.ConjunctionTypes.Or;
                    _s.DataFilters.Clear();
                    if (_filterArray != null)
                    {
                        // Both series receive the same filter objects.
                        _s.DataFilters.AddRange(_filterArray);
                    }
                }
                // Subtitle slot 1, below the portfolio title in slot 0.
                _chart.Titles[1].Text = _title;
                _chart.RefreshData();
            }
        }
        /// <summary>
        /// The three spin-edit callbacks differ only in the display mode they pass to
        /// WFViewController.SpinEditDoubleCallback, together with the control, the reply and the
        /// session preferences.
        /// </summary>
        private void GetScenarioVariableForSpinEditSwitchable(object control, IScenarioVariableMessage m)
        {
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Percent);
        }
        private void GetScenarioVariableForSpinEditDecimal(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Decimal);
        }
        private void GetScenarioVariableForSpinEditCurrency(object control, IScenarioVariableMessage m)
        {
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Currency);
        }
        /// <summary>
        /// Updates the evaluation list box and stores the selected ID in m_selectedPortfolioId.
        /// OnPortfolioExposureToLossEstimatesExternalObjectChange compares changed portfolios
        /// against that field. A null IntValue leaves the previous ID in place.
        /// </summary>
        private void GetSelectedPortfolioIDForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                WFViewController.SelectedPortfolioListboxCallback(control, m, this.m_portfoliosDataSet.PortfoliosList, this);
                if (m.IntValue != null)
                {
                    this.m_selectedPortfolioId = (int)m.IntValue;
                }
            }
        }
        /// <summary>
        /// Binds the ETL grid, filters it to the selected portfolio and requests that portfolio's
        /// attributes twice: once under the grid element and once under the chart element. The
        /// replies reach GetPortfolioAttributeForSelectedPortfolioETLGridCallback and
        /// GetPortfolioAttributeForETLChartCallback.
        /// </summary>
        private void GetSelectedPortfolioIDForSelectedPortfolioETLGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                int? _selectedPortfolioID = this.GetSelectedPortfolioIDFromMessageSafe(m, this.m_portfoliosDataSet.PortfoliosList);
                if (_selectedPortfolioID != null)
                {
                    GridControl _gridControl = control as GridControl;
                    GridView _gridView = _gridControl.MainView as GridView;
                    Datasets.ExposureToLossDataSet.SelectedPortfolioETLDataTable _etlTable = m_exposureToLossDataSet.SelectedPortfolioETL;
                    _gridControl.BeginUpdate();
                    _gridControl.DataSource = m_exposureToLossDataSet;
                    _gridControl.DataMember = _etlTable.ToString();
                    _gridControl.EndUpdate();
                    _gridControl.RefreshDataSource();
                    ((ColumnView)_gridView).Columns[_etlTable.PortfolioIDColumn.ColumnName].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(@"[" + _etlTable.PortfolioIDColumn.ColumnName + @"] = " + _selectedPortfolioID.ToString());

                    // The requests go out after binding and filtering, so rows added by the
                    // replies appear already filtered.
                    this.GetPortfolioExposureToLossAttributes(TGUIElementID.SelectedPortfolioExposureToLossGrid_ControllableItem, (int)_selectedPortfolioID);
                    this.GetPortfolioExposureToLossAttributes(TGUIElementID.SelectedPortfolioExposureToLossChart_ControllableItem, (int)_selectedPortfolioID);
                    
                }
            }
        }
        /// <summary>
        /// Shows only the selected portfolio's weight column next to the asset names, then formats
        /// the grid and highlights negative weights in that column.
        /// </summary>
        private void GetSelectedPortfolioIDForWeightsGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl _gridControl = control as GridControl;
                ColumnView _gridView = _gridControl.MainView as ColumnView;
                int? _selectedPortfolioID = this.GetSelectedPortfolioIDFromMessageSafe(m, this.m_portfoliosDataSet.PortfoliosList);
                if (_selectedPortfolioID != null)
                {
                    foreach (GridColumn _column in _gridView.Columns)
                    {
                        // The display name column is always shown with an empty caption. Of the
                        // other columns, only the one whose field name equals the selected ID as
                        // text is shown, captioned Weights. For example, selected ID 12 shows
                        // column "12" and hides the rest, including the order and series name
                        // columns.
                        if (!(_column.FieldName == m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ToString()))
                        {
                            if (_column.FieldName == _selectedPortfolioID.ToString())
                            {
                                _column.Visible = true;
                                _column.Caption = "Weights";
                            }
                            else
                            {
                                _column.Visible = false;
                            }
                        }
                        else
                        {
                            _column.Visible = true;
                            _column.Caption = "";
                        }
                        
                    }
                }
                // Formatting and highlighting run on every successful reply, including when no
                // valid selected ID was found.
                WFFormattingHelper.FormatGridView(_gridControl.MainView as GridView, m_Session.Preferences, TDisplayMode.Percent, 
                    new List<string> { m_portfoliosDataSet.PortfolioAssetWeights.DisplayNameColumn.ColumnName }, true, false, 120);
                // The highlight applies to the column found by the selected ID as text.
                WFFormattingHelper.HighlightNegativeWeightForColumn(_gridControl.MainView as GridView, _selectedPortfolioID.ToString());
                _gridControl.Refresh();
            }
        }
        private void GetSelectedPortfolioIDForAllETLGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                int? _selectedPortfolioID = this.GetSelectedPortfolioIDFromMessageSafe(m, this.m_portfoliosDataSet.PortfoliosList);
                if (_selectedPortfolioID != null)
                {
                    ColumnView _gridView = (control as DevExpress.XtraGrid.GridControl).MainView as ColumnView;
                    // Bolds the selected portfolio's column in the all-portfolio grid, looked up
                    // by its ID as text, for example "12".
                    WFFormattingHelper.BoldGridColumn(_gridView as GridView, _selectedPortfolioID.ToString(), true);
                }
            }
        }
        private void GetSelectedPortfolioIDForPanelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                int? _selectedPortfolioID = this.GetSelectedPortfolioIDFromMessageSafe(m, this.m_portfoliosDataSet.PortfoliosList);
                if (_selectedPortfolioID != null)
                {
                    // Sets the dock panel's text to the selected portfolio's display name taken
                    // from the portfolio list table.
                    Datasets.PortfoliosDataSet.PortfoliosListRow _portfolioRow = m_portfoliosDataSet.PortfoliosList.FindByPortfolioID(_selectedPortfolioID.Value);
                    (control as Janus.Windows.UI.Dock.UIPanelGroup).Text = _portfolioRow.PortfolioDisplayName;
                }
            }
        }
        #endregion

        #region External Change Methods
        /// <summary>
        /// Reacts to a portfolio attribute changed elsewhere. It re-requests the attribute when all
        /// portfolios are shown or when the change is for the selected portfolio, and only for
        /// types in ExposureToLossAttributes. The test reduces to AllPortfoliosSelected or
        /// m.PortfolioID == m_selectedPortfolioId. For example, with selection 4 and
        /// AllPortfoliosSelected false, a change for portfolio 5 is ignored.
        /// </summary>
        private void OnPortfolioExposureToLossEstimatesExternalObjectChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            if ((AllPortfoliosSelected)
                ||(!AllPortfoliosSelected && m.PortfolioID == m_selectedPortfolioId))
            {
                if (ExposureToLossAttributes.Contains(m.AttributeType))
                {
                    // The reply is routed by m.CallbackID, so it returns to the callback of the
                    // element whose registration led here, for the Default scenario.
                    this.GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
                }
            }
        }
        /// <summary>
        /// Re-runs the element's data request, using the callback ID as the key into
        /// m_GUIElementControlDictionary to find its control. The three Portfolios entries use this
        /// handler.
        /// </summary>
        private void OnPortfoliosExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateGUIElementAction(m.CallbackID, m_GUIElementControlDictionary[m.CallbackID]);
        }
        /// <summary>
        /// Does the same for the selected-portfolio scenario elements, but re-runs the
        /// scenario-variable action instead of the data request.
        /// </summary>
        private void OnSelectedPortfolioIDExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(m.CallbackID, m_GUIElementControlDictionary[m.CallbackID]);
        }
        #endregion
    }
}
