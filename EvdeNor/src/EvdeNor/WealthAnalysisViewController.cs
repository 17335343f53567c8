using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;


using WPA30Session;
using BelteTroTypes;
using WPA30Messaging;
using EvdeNor.Datasets;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

using Nevron.Chart;
using Nevron.Chart.WinForm;

using Janus.Windows.EditControls;
using Janus.Windows.GridEX;

using DevExpress.XtraTab;
namespace EvdeNor
{
    /// <summary>
    /// Controller for the Wealth Analysis screen
    /// </summary>
    public class WealthAnalysisViewController : ViewController
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(WealthAnalysisViewController));

        private WealthAnalysisDataSet m_wealthAnalysisDataSet;
        private WealthConfigurationDataSet m_wealthConfigDataSet;
        private CashFlowRules m_cashFlowRules;
        private PortfoliosDataSet m_portfoliosDataSet;
        private double m_confidence;
        private TWealthAnalysisType m_selectedAnalysisType;

        public WealthAnalysisViewController(Session session)
            : base(session)
        {
        }

        #region Initialization methods

        private void InitializeWealthAnalysisDataSet()
        {
            if (m_wealthAnalysisDataSet == null)
            {
                m_wealthAnalysisDataSet = new WealthAnalysisDataSet();
                InitializeWealthDistributionDataTable();
                // The analysis type list offers the page's three analyses, by the names its selection parses.
                foreach (TWealthAnalysisType type in new[] { TWealthAnalysisType.WealthDistribution, TWealthAnalysisType.TargetWealthProbability, TWealthAnalysisType.WealthPotential })
                    m_wealthAnalysisDataSet.WealthAnalysisTypes.Rows.Add(type.ToString(), type.ToString());
            }
        }

        private void InitializeWealthConfigurationDataSet()
        {
            if (m_wealthConfigDataSet == null)
            {
                m_wealthConfigDataSet = new WealthConfigurationDataSet();
            }
        }

        private void InitializeCashFlowRules()
        {
            if (m_cashFlowRules == null)
            {
                m_cashFlowRules = new CashFlowRules();
            }
        }

        private void InitializePortfoliosDataSet()
        {
            if (m_portfoliosDataSet == null)
            {
                m_portfoliosDataSet = new PortfoliosDataSet();
            }
        }
        #endregion

        #region Data Population Methods

        /// <summary>
        /// Add the wealth distribution table to the wealth analysis data set.
        /// </summary>
        private void InitializeWealthDistributionDataTable()
        {
            #region Initialize Wealth Distribution Table with 5, 25, 50, 75 and 95 quartiles
            // BeginInit and EndInit group the row additions into one initialization.
            WealthDataSet.WealthDistribution.BeginInit();
            ArrayList confidenceLevels = new ArrayList();
            // There are five fixed distribution rows at the 5, 25, 50, 75 and 95 percent levels.
            // The grid shows them in its percent-formatted confidence column.
            confidenceLevels.Add(0.05);
            confidenceLevels.Add(0.25);
            confidenceLevels.Add(0.5);
            confidenceLevels.Add(0.75);
            confidenceLevels.Add(0.95);

            foreach (double confidenceLevel in confidenceLevels)
            {
                // Contains searches by primary key, so the confidence column must be the key of
                // WealthDistribution. This check keeps repeat calls from adding duplicate rows.
                if (!WealthDataSet.WealthDistribution.Rows.Contains(confidenceLevel))
                {
                    WealthDataSet.WealthDistribution.Rows.Add(new object[] { confidenceLevel });
                }
            }
            WealthDataSet.WealthDistribution.EndInit();
            #endregion
        }

        /// <summary>
        /// Returns a boolean indicating whether a user able to add more selected portfolios for analysis.
        /// </summary>
        /// <param name="portfolioID">Int. Identifier for a portfolio</param>
        /// <returns>Boolean. Return true when ablet to add more.</returns>
        public bool IsAbleToAddSelectedPortfolio(int portfolioID)
        {
            bool result = false;

            // A portfolio can be added only when it is not already selected and fewer than five
            // are selected. The number five must match the maximum in AddSelectedPortfolios.
            if (!PortfoliosDataSet.SelectedPortfolios.Rows.Contains(portfolioID) &&
                PortfoliosDataSet.SelectedPortfolios.Rows.Count < 5)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Populates the given data table with the matrix data. 
        /// NOTE: The target Wealth Probability data table format consists of columns, date, 5%, 25%, 50%, 75%, 95%.
        /// </summary>
        /// <param name="portfolioID">The portfolio id</param>
        /// <param name="matrix">Matrix data</param>
        /// <param name="portfolioDisplayName">User friendly name for the given portfolio id.</param>
        protected void PopulateTargetWealthProbabilityTable(Int32 portfolioID, MatrixData matrix, String portfolioDisplayName)
        {
            PopulateTimeVaryingWealthStatisticDataTable(WealthDataSet.TargetWealthProbability, portfolioID, matrix, portfolioDisplayName);
        }

        /// <summary>
        /// Populates the given data table with the matrix data. 
        /// NOTE: The Wealth Potential data table format consists of columns, date, 5%, 25%, 50%, 75%, 95%.
        /// </summary>
        /// <param name="portfolioID">The portfolio id</param>
        /// <param name="matrix">Matrix data</param>
        /// <param name="portfolioDisplayName">User friendly name for the given portfolio id.</param>
        protected void PopulateWealthPotentialDataTable(Int32 portfolioID, MatrixData matrix, String portfolioDisplayName)
        {
            PopulateTimeVaryingWealthStatisticDataTable(WealthDataSet.WealthPotential, portfolioID, matrix, portfolioDisplayName);
        }

        /// <summary>
        /// Copies the source data table into the target chart data table.
        /// The target data table format is Date, Value and Confidence.
        /// </summary>
        /// <param name="source">Source data table assumed to by in the following format, Date, 5%, 25%, 50%, 75%, 95%.</param>
        /// <param name="target">Target data table</param>
        private void PopulateChartDataTable(DataTable source, DataTable target)
        {
            #region Pre-Condition : Assume the source date column is a or derived from DateColumn data type.
            // The date column name is read from the table object itself, because
            // TargetWealthProbability and WealthPotential declare their own date columns. Any
            // other source type falls back to the TargetWealthProbability name.
            string dateColumnName = WealthDataSet.TargetWealthProbability.DateColumn.ColumnName;
            if (source is WealthAnalysisDataSet.WealthPotentialDataTable)
            {
                dateColumnName = WealthDataSet.WealthPotential.DateColumn.ColumnName;
            }            
            #endregion

            // The target is cleared first, so it only ever holds the current source.
            target.Rows.Clear();

            // Each source row is flattened into one target row per non-date column. For example,
            // 10 dates and 5 percentile columns give 50 rows of date, value and column name.
            for (Int32 i = 0; i < source.Rows.Count; i++)
            {
                for (Int32 j = 0; j < source.Columns.Count; j++)
                {
                    if (source.Columns[j].ColumnName.CompareTo(dateColumnName) != 0)
                    {
                        String confidence = source.Columns[j].ColumnName;
                        target.Rows.Add(new object[] { source.Rows[i][dateColumnName], source.Rows[i][confidence], confidence });
                    }
                }
            }
        }

        /// <summary>
        /// Populates the cash flow data table with the contribution matrix data. 
        /// </summary>
        /// <param name="portfolioID">The portfolio id</param>
        /// <param name="matrix">Matrix data</param>
        protected void PopulateContributions(Int32 portfolioID, MatrixData matrix)
        {
            PopulateCashFlowDataTable(TCashFlowScheduleType.Contribution, portfolioID, matrix, WealthConfidence);
        }

        /// <summary>
        /// Populates the cash flow data table with the disbursement matrix data. 
        /// </summary>
        /// <param name="portfolioID">The portfolio id</param>
        /// <param name="matrix">Matrix data</param>
        protected void PopulateDisbursements(Int32 portfolioID, MatrixData matrix)
        {
            PopulateCashFlowDataTable(TCashFlowScheduleType.Disbursement, portfolioID, matrix, WealthConfidence);
        }

        /// <summary>
        /// Populates the cash flow data table with the net cash flow matrix data. 
        /// </summary>
        /// <param name="portfolioID">The portfolio id</param>
        /// <param name="matrix">Matrix data</param>
        protected void PopulateNetCashFlowSchedule(Int32 portfolioID, MatrixData matrix)
        {
            PopulateCashFlowDataTable(TCashFlowScheduleType.NetCashFlow, portfolioID, matrix, WealthConfidence);
        }

        /// <summary>
        /// Populates the cash flow schedule data table with the matrix data. 
        /// NOTE: Each schedule type and portfolio gets its own column, named by the schedule type followed by the portfolio id.
        /// </summary>
        /// <param name="matrix">Matrix data</param>        
        private void PopulateCashFlowDataTable(TCashFlowScheduleType schedule, 
            Int32 portfolioID, MatrixData matrix, Double confidence)
        {
            // Invalid matrix data leaves the table untouched, so values from an earlier
            // calculation stay in place.
            if (matrix.IsValidData())
            {
                // If the value is not a double[,], data is null and the loop below throws.
                double[,] data = matrix.Value as double[,];
                // The column name is the schedule type name with the portfolio id appended, so
                // NetCashFlow for portfolio 12 becomes "NetCashFlow12".
                // FilterScheduleGridWithSelectedPortfolios and InitializeBandedGridColumns depend
                // on this same naming.
                string columnName = schedule.ToString() + portfolioID.ToString();

                // The column is created once per schedule and portfolio. Later calls overwrite its
                // cells rather than adding a duplicate column.
                if (!WealthDataSet.CashFlowSchedule.Columns.Contains(columnName))
                {
                    DataColumn column = WealthDataSet.CashFlowSchedule.Columns.Add(columnName, typeof(Double));
                    column.Caption = GetPortfolioDisplayName(portfolioID, PortfoliosDataSet.PortfoliosList);                    
                }

                for (int portfolioRowInMatrix = 0; portfolioRowInMatrix < data.GetLength(1); portfolioRowInMatrix++)
                {
                    // The first row of the matrix data actually represents the median values.
                    if (portfolioRowInMatrix < WealthDataSet.CashFlowSchedule.Rows.Count)
                    {
                        // Only the first matrix row (data[0, n]) is written; each column n of the
                        // matrix fills schedule row n. Matrix columns beyond the existing row
                        // count are dropped, and no rows are added here, so the schedule rows must
                        // already exist.
                        WealthDataSet.CashFlowSchedule.Rows[portfolioRowInMatrix][columnName] = data[0, portfolioRowInMatrix];
                    }
                }
            }
        }
        #endregion 

        #region Grid formatting
        /// <summary>
        /// Shows the first column followed by the columns of the selected portfolios in the order of the given list.
        /// </summary>
        protected void FilterChartDataGridWithSelectedPortfolios(
            GridControl gridControl, List<IntData> selectedPortfolios)
        {
            GridView gridView = gridControl.DefaultView as GridView;
            
            // Show Date column first followed by the selected portfolios in order based on the given list selectedPortfolios.
            if (gridView.Columns.Count > 0)
            {
                // The first column stays visible and serves as the anchor that each selected
                // portfolio column is moved after. Selected columns are named by the portfolio id
                // alone.
                String lastColumnFieldName = gridView.Columns[0].FieldName;
                WFFormattingHelper.HideAllGridColumns(gridView);
                WFFormattingHelper.ShowGridColumn(gridView, lastColumnFieldName);

                // Invalid entries are skipped, so their columns stay hidden.
                foreach (IntData portfolioIDWrapper in selectedPortfolios)
                {
                    if (portfolioIDWrapper.IsValidData())
                    {
                        int portfolioID = portfolioIDWrapper.Value.Value;

                        // Show!
                        WFFormattingHelper.ShowGridColumn(gridView, portfolioID.ToString());
                        // Chaining each move after the column placed just before it keeps the
                        // visible order the same as the order of selectedPortfolios.
                        WFFormattingHelper.MoveGridColumnAfter(gridView, portfolioID.ToString(), lastColumnFieldName);
                        lastColumnFieldName = portfolioID.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Formats the chart data grid according to the given analysis type.
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="analysisType"></param>
        public void FormatChartDataGrid(GridControl gridControl, TWealthAnalysisType analysisType)
        {
            GridView gridView = gridControl.DefaultView as GridView;

            switch (analysisType)
            {
                // This type leaves earlier formatting in place. Types that are not listed fall
                // through and change nothing.
                case TWealthAnalysisType.None:
                    // Do nothing
                    break;
                case TWealthAnalysisType.WealthDistribution:
                    {
                        // Hide some columns and format
                        WFFormattingHelper.FormatGridView(gridView, Session.Preferences, TDisplayMode.Currency, 
                            new List<String>() { WealthDataSet.WealthDistribution.ConfidenceColumn.ColumnName }, true, false, 
                            120);
                        // The confidence column holds fractions such as 0.05, and percent
                        // formatting shows them as percentages.
                        WFFormattingHelper.FormatGridColumn(gridView.Columns[WealthDataSet.WealthDistribution.ConfidenceColumn.ColumnName], 
                            Session.Preferences, TDisplayMode.Percent);
                        // Fixing the leading column on the left keeps it visible while the
                        // portfolio columns scroll.
                        WFFormattingHelper.SetColumnFixed(gridView.Columns[WealthDataSet.WealthDistribution.ConfidenceColumn.ColumnName], FixedStyle.Left);
                    }
                    break;
                case TWealthAnalysisType.TargetWealthProbability:
                    // Format Date column                            
                    WFFormattingHelper.FormatGridView(gridView, Session.Preferences, TDisplayMode.tdmGeneral, 
                        new List<String>() { WealthDataSet.TargetWealthProbability.DateColumn.ColumnName }, true, false,
                        120);                    
                    WFFormattingHelper.FormatGridColumn(gridView.Columns[WealthDataSet.TargetWealthProbability.DateColumn.ColumnName], 
                        Session.Preferences, TDisplayMode.tdmDate);
                    WFFormattingHelper.SetColumnFixed(gridView.Columns[WealthDataSet.TargetWealthProbability.DateColumn.ColumnName], FixedStyle.Left);
                    break;
                case TWealthAnalysisType.WealthPotential:
                    WFFormattingHelper.FormatGridView(gridView, Session.Preferences, TDisplayMode.Currency,
                        new List<String>() { WealthDataSet.WealthPotential.DateColumn.ColumnName }, true, false,
                        120);
                    WFFormattingHelper.FormatGridColumn(gridView.Columns[WealthDataSet.WealthPotential.DateColumn.ColumnName],
                        Session.Preferences, TDisplayMode.tdmDate);
                    WFFormattingHelper.SetColumnFixed(gridView.Columns[WealthDataSet.WealthPotential.DateColumn.ColumnName], FixedStyle.Left);
                    break;
            }
        }

        /// <summary>
        /// Sets the data bindings on the (banded) data grid view and populates the necessary columns.
        /// </summary>
        /// <param name="gridControl"></param>
        protected void SetScheduleGridDataBindings(
            GridControl gridControl)
        {
            // Set Data Bindings and refresh grid.
            gridControl.DataSource = WealthDataSet;
            // The grid is bound to the CashFlowSchedule table, so any columns added by
            // PopulateCashFlowDataTable appear after the refresh.
            gridControl.DataMember = WealthDataSet.CashFlowSchedule.TableName;
            gridControl.RefreshDataSource();
            
            // Must use the banded grid view not the default grid view.
            BandedGridView bandedGridView = gridControl.ViewCollection[(Int32)CashFlowScheduleGridView.BandedGridView] as BandedGridView;

            // Set banded grid as the main view and populate the columns.
            gridControl.MainView = bandedGridView;
            // Columns must be populated from the bound table before InitializeBandedGridColumns
            // looks them up by name. This is why the data source is set first.
            bandedGridView.PopulateColumns();            
            InitializeBandedGridColumns(bandedGridView);

            // Formatting...
            WFFormattingHelper.FormatGridView(bandedGridView, Session.Preferences, TDisplayMode.Currency, 
                new List<String>() { WealthDataSet.CashFlowSchedule.DateColumn.ColumnName }, true, false, 
                120);            
            WFFormattingHelper.FormatGridColumn(bandedGridView.Columns[WealthDataSet.CashFlowSchedule.DateColumn.ColumnName],
                Session.Preferences, TDisplayMode.tdmDate);
        }

        /// <summary>
        /// Creates the Date, Contribution, Disbursement and Net Cash Flow bands for the given banded grid view.
        /// </summary>
        /// <param name="bandedGridView"></param>
        private void InitializeBandedGridColumns(BandedGridView bandedGridView)
        {
            // Clear bands
            foreach (GridBand band in bandedGridView.Bands)
            {
                // Bands keep their columns between calls, so they are emptied first. Otherwise a
                // column would be added twice when the bindings are set again.
                band.Columns.Clear();
            }

            // Create list of contribution column names.
            List<String> contributionColumnNames = new List<String>();

            // Create list of disbursement column names.
            List<String> disbursementColumnNames = new List<String>();

            // Create list of net cash flow column names.
            List<String> netCashFlowColumnNames = new List<String>();

            // Put column names in the respective list so that they can be rearranged nicely...
            foreach (DataColumn column in WealthDataSet.CashFlowSchedule.Columns)
            {
                // Matching is by substring and the checks are not exclusive. A column whose name
                // contains more than one schedule type name would go into several lists and be
                // added to more than one band.
                if (column.ColumnName.Contains(TCashFlowScheduleType.Contribution.ToString()))
                {
                    contributionColumnNames.Add(column.ColumnName);
                }
                if (column.ColumnName.Contains(TCashFlowScheduleType.Disbursement.ToString()))
                {
                    disbursementColumnNames.Add(column.ColumnName);
                }
                // Columns that match no schedule type, such as the date column, go in no list and
                // are added to the Date band separately below.
                if (column.ColumnName.Contains(TCashFlowScheduleType.NetCashFlow.ToString()))
                {
                    netCashFlowColumnNames.Add(column.ColumnName);
                }
            }

            // Add each column to their bands.

            // Date band -- no caption.
            bandedGridView.Bands[(Int32)CashFlowScheduleGridBand.Date].Columns.Add(
                bandedGridView.Columns[WealthDataSet.CashFlowSchedule.DateColumn.ColumnName]);
            bandedGridView.Bands[(Int32)CashFlowScheduleGridBand.Date].OptionsBand.ShowCaption = false;
                        
            // Add contribution columns
            foreach (String columnName in contributionColumnNames)
            {
                bandedGridView.Bands[(Int32)CashFlowScheduleGridBand.Contribution].Columns.Add(
                    bandedGridView.Columns[columnName]);
            }

            // Add disbursement columns
            foreach (String columnName in disbursementColumnNames)
            {
                bandedGridView.Bands[(Int32)CashFlowScheduleGridBand.Disbursement].Columns.Add(
                    bandedGridView.Columns[columnName]);
            }

            // Add net cash flow columns.
            foreach (String columnName in netCashFlowColumnNames)
            {
                bandedGridView.Bands[(Int32)CashFlowScheduleGridBand.NetCashFlow].Columns.Add(
                    bandedGridView.Columns[columnName]);
            }

            // Always refresh after adding new columns
            bandedGridView.RefreshData();
        }

        /// <summary>
        /// Moves the banded grid columns so that they are displayed in order based on the given
        /// selected portfolios sorted order.
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="selectedPortfolios"></param>
        protected void FilterScheduleGridWithSelectedPortfolios(
            GridControl gridControl, List<IntData> selectedPortfolios)
        {            
            // Only DefaultView is used here. If it is not a BandedGridView, gridView is null and
            // the Columns check throws.
            BandedGridView gridView = gridControl.DefaultView as BandedGridView;

            // Start showing the grid columns in their order in the sorted selected portfolios list.
            if (gridView.Columns.Count > 0)
            {
                // The first column is taken to be the anchor, normally the date column. Its field
                // name is read before every column is hidden, so it can be shown again as the
                // first in the chain.
                String lastColumnFieldName = gridView.Columns[0].FieldName;
                WFFormattingHelper.HideAllGridColumns(gridView);
                WFFormattingHelper.ShowGridColumn(gridView, lastColumnFieldName);

                // The outer loop runs over the schedule types in enum declaration order, so every
                // column of one schedule type is placed before any column of the next type. Inside
                // each type, portfolios follow the order of the given list.
                foreach (TCashFlowScheduleType scheduleType in Enum.GetValues(typeof(TCashFlowScheduleType)))
                {
                    foreach (IntData portfolioIDWrapper in selectedPortfolios)
                    {
                        if (portfolioIDWrapper.IsValidData())
                        {
                            int portfolioID = portfolioIDWrapper.Value.Value;
                            String columnName = scheduleType.ToString() + portfolioID.ToString();

                            // Show!
                            WFFormattingHelper.ShowGridColumn(gridView, columnName);
                            // Each column is moved after the one shown just before it, which
                            // builds a chain. For example, with the date column and portfolios 3
                            // then 7 the order becomes date, Contribution3, Contribution7,
                            // Disbursement3 and so on.
                            WFFormattingHelper.MoveGridColumnAfter(gridView, columnName, lastColumnFieldName);
                            lastColumnFieldName = columnName;
                        }
                    }
                }
            }
        }
        #endregion

        #region Chart Filtering
        /// <summary>
        /// Filters the wealth analysis charts with selected portfolios.
        /// NOTE: For distribution chart, it alludes to the fact that a series per portfolio exist.
        /// NOTE: For target wealth probability and wealth potential charts, it assumes that the target wealth probability chart has the collection data filter's
        ///  ConjunctionMode property to OR as opposed to the default value AND.
        /// </summary>
        /// <param name="chartControl">The custom chart control.</param>
        /// <param name="selectedPortfolios">The list of selected portfolios</param>
        /// <param name="columnName">The column name to filter against the list of portfolio id.</param>
        /// <param name="distributionChart">A boolean indicating whether the given chartControl is a distribution chart.</param>
        protected void FilterSelectedPortfoliosForWealthAnalysisChart(ChartControl chartControl, List<IntData> selectedPortfolios, String columnName, Boolean distributionChart)
        {
            #region Indentify Data Filters
            DataFilter[] portfolioIDDataFilters;

            // Each selected entry gets one filter in the same position as the list entry. With
            // conjunction mode Or, a point passes when its id equals any selected id.
            if (selectedPortfolios.Count > 0)
            {
                portfolioIDDataFilters = new DataFilter[selectedPortfolios.Count];
                Int32 indexer = 0;

                foreach (IntData portfolioID in selectedPortfolios)
                {
                    portfolioIDDataFilters[indexer] = new DataFilter();

                    // An invalid entry still takes an array slot, but as a default DataFilter with
                    // no column or value set.
                    if (portfolioID.IsValidData())
                    {
                        // If there are selected portfolios, set value equal to the portfolio id.
                        portfolioIDDataFilters[indexer].ColumnName = columnName;
                        portfolioIDDataFilters[indexer].Condition = DataFilterCondition.Equal;
                        portfolioIDDataFilters[indexer].DataType = typeof(Int32);
                        portfolioIDDataFilters[indexer].Value = portfolioID.Value;
                    }

                    indexer++;
                }
            }
            else
            {
                // If there are no selected portfolios, set value equal to an invalid portfolio id. Valid ids are >= 0.                
                portfolioIDDataFilters = new DataFilter[1];
                portfolioIDDataFilters[0] = new DataFilter(columnName, typeof(Int32).ToString(), DataFilterCondition.Equal, -1);
            }
            #endregion

            #region Assign Data Filters to Chart
            if (distributionChart)
            {
                int indexer = 0;

                // Loop through every series and apply the data filters...
                foreach (Series targetWealthProbabilitySeries in chartControl.Series)
                {
                    // Must use the data filters collections to synchronize the chart control view with the joint distribution view.
                    // Also don't remove other data filters that are not from this module.
                    targetWealthProbabilitySeries.DataFiltersConjunctionMode = ConjunctionTypes.Or;
                    targetWealthProbabilitySeries.DataFilters.ClearAndAddRange(portfolioIDDataFilters);

                    /* 
                     * Update the distribution's legend visibility
                     * Don't show selected portfolios in the distribution's legend because
                     * it will be double in the time and contribution chart's legend with 
                     * the other applied filters.
                     * 
                     * The series name is the id so parse and compare.
                     */
                    indexer = -1;
                    // A series name that does not parse as an integer leaves indexer at -1. That
                    // series is then treated as not selected and stays in the legend.
                    try
                    {
                        indexer = Convert.ToInt32(targetWealthProbabilitySeries.Name);
                    }
                    catch{}

                    // This relies on IntData comparing equal by value. A new instance must match
                    // the entry in the list.
                    if (selectedPortfolios.Contains(new IntData(indexer)))
                    {
                        targetWealthProbabilitySeries.ShowInLegend = false;
                    }
                    else
                    {
                        targetWealthProbabilitySeries.ShowInLegend = true;
                    }
                }
            }
            else
            {
                // Must use the data filters collections to synchronize the chart control view with the joint distribution view.
                // Also don't remove other data filters that are not from this module.
                chartControl.SeriesTemplate.DataFiltersConjunctionMode = ConjunctionTypes.Or;
                chartControl.SeriesTemplate.DataFilters.ClearAndAddRange(portfolioIDDataFilters);
            }
            #endregion

            #region Re-Order Series

            // Move selected portfolios' series to in the same order as the selected portfolios list so the graphs are 
            // plotted according the display colors.
            for (int i = 0; i < selectedPortfolios.Count; i++)
            {
                Series currentSelectedPortfolio = null;
                foreach (Series targetWealthProbabilitySeries in chartControl.Series)
                {
                    // Series are matched by name against IntData.ToString(), so the series names
                    // must be the portfolio id text.
                    if (selectedPortfolios[i].ToString() == targetWealthProbabilitySeries.Name)
                    {
                        currentSelectedPortfolio = targetWealthProbabilitySeries;
                        break;
                    }
                }

                if (currentSelectedPortfolio != null)
                {
                    // Sorted list of selected portfolios imples that we need to move selected portfolio id to i.
                    chartControl.Series.Swap(currentSelectedPortfolio, chartControl.Series[i]);
                }
            }
            #endregion
        }
        #endregion

        #region Messaging Methods
        /// <summary>
        /// Sets the selected portfolio id. Used to indicate what portfolio a user wishes to add/remove/set as primary.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request</param>
        /// <param name="selectedPortfolioID">Int. The selected portfolio id.</param>
        public void SetSelectedPortfolioID(
            TGUIElementID callbackID,
            int selectedPortfolioID)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.SetSelectedPortfolioID(this = {{{0}}}, {{{1}}}, {2})", this, callbackID, selectedPortfolioID);
            SetScenarioVariable(TScenarioParameterID.WealthAnalysisSelectedPortfolioID, callbackID, selectedPortfolioID, TScenarioID.Default);
        }

        /// <summary>
        /// Add the given portfolios to the global wealth analysis selected portfolios list.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request</param>
        /// <param name="portfolioIDs">Integer Array of portfolio ids.</param>
        public void AddSelectedPortfolios(
            TGUIElementID callbackID,
            int[] portfolioIDs)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.AddSelectedPortfolios(this = {{{0}}}, {{{1}}}, {{{2}}})", this, callbackID, portfolioIDs);

            // The collection is rebuilt from position 0 with the current selection first and new
            // ids after, so earlier selections keep their order.
            CollectionData<LongKey, IntData> currentAndNewSelectedPortfolios = 
                new CollectionData<LongKey,IntData>();
            Int32 indexer = 0;

            // Add currently selected portfolios.
            foreach (PortfoliosDataSet.SelectedPortfoliosRow selectedPortfolio in PortfoliosDataSet.SelectedPortfolios.Rows)
            {
                currentAndNewSelectedPortfolios.Add(new LongKey(indexer), 
                    new IntData(selectedPortfolio.PortfolioID), false);
                indexer++;
            }

            // Add new selected portfolios
            foreach (int portfolioID in portfolioIDs)
            {
                // Ids already selected are skipped. A duplicate inside portfolioIDs itself is not
                // caught and is added twice.
                if (!PortfoliosDataSet.SelectedPortfolios.Rows.Contains(portfolioID))
                {
                    currentAndNewSelectedPortfolios.Add(new LongKey(indexer), 
                        new IntData(portfolioID), false);
                    indexer++;
                }
            }

            int maximumNumberOfSelectedPortfolios = 5;

            // Exceeding the limit rejects the whole request and only raises an alert. For example,
            // with 4 selected and 2 new, the count is 6 and nothing changes.
            if (currentAndNewSelectedPortfolios.Collection.Count > maximumNumberOfSelectedPortfolios)
            {
                Session.AlertHandler(TAlertTypes.ALERT_TYPE_MAX_PORTFOLIOS_EXCEEDED, new string[] { maximumNumberOfSelectedPortfolios.ToString() });
            }
            else
            {
                SetScenarioVariable(TScenarioParameterID.WealthAnalysisSelectedPortfolios,
                    callbackID, currentAndNewSelectedPortfolios, TScenarioID.Default);
            }
        }

        /// <summary>
        /// Remove the given portfolios from the selected portfolios list for wealth analysis.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request</param>
        /// <param name="portfolioIDs">Integer Array of portfolio ids.</param>
        public void RemoveSelectedPortfolios(
            TGUIElementID callbackID,
            int[] portfolioIDs)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.RemoveSelectedPortfolios(this = {{{0}}}, {{{1}}}, {{{2}}})", this, callbackID, portfolioIDs);

            CollectionData<LongKey, IntData> selectedPortfolios =
                new CollectionData<LongKey, IntData>();

            Int32 indexer = 0;
            // Move remaining portfolios.
            foreach (PortfoliosDataSet.SelectedPortfoliosRow selectedPortfolio in PortfoliosDataSet.SelectedPortfolios.Rows)
            {
                // Keys are renumbered from 0 as the remaining rows are copied, so the positions
                // stay contiguous. An empty or non-matching portfolioIDs sends back the unchanged
                // selection.
                if (!portfolioIDs.Contains(selectedPortfolio.PortfolioID))
                {
                    selectedPortfolios.Add(new LongKey(indexer), 
                        new IntData(selectedPortfolio.PortfolioID), false);
                    indexer++;
                }
            }

            SetScenarioVariable(TScenarioParameterID.WealthAnalysisSelectedPortfolios,
                callbackID, selectedPortfolios, TScenarioID.Default);
        }

        /// <summary>
        /// Sets the selected analysis type.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request</param>
        /// <param name="selectedAnalysisValue">The value to set as current wealth analysis type.</param>
        public void SetSelectedAnalysisType(
            TGUIElementID callbackID,
            Object selectedAnalysisValue)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.SetSelectedAnalysisType(this = {{{0}}}, {{{1}}}, {{{2}}})", this, callbackID, selectedAnalysisValue);

            // Fall back to managing the selected portfolios when the value is not a known analysis type.
            TWealthAnalysisType type = TWealthAnalysisType.ManageSelectedPortfolios;
            // A null or unrecognised value becomes ManageSelectedPortfolios instead of being
            // rejected.
            if (selectedAnalysisValue != null)
            {
                if (!Utility.StringToWealthAnalysisType(selectedAnalysisValue.ToString(), out type))
                {
                    type = TWealthAnalysisType.ManageSelectedPortfolios;
                }
            }

            // The type travels as its integer value together with the enum type, so the receiver
            // can convert it back.
            SetScenarioVariable(TScenarioParameterID.WealthAnalysisAnalysisType,
                callbackID, typeof(TWealthAnalysisType), (Int32)type, TScenarioID.Default);
        }

        /// <summary>
        /// Sets the target horizon used for wealth analysis.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request</param>
        /// <param name="targetHorizon">Double representing the target time line horizon.</param>
        public void SetTargetHorizon(
            TGUIElementID callbackID,
            double targetHorizon)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.SetTargetHorizon(this = {{{0}}}, {{{1}}}, {2})", this, callbackID, targetHorizon);

            SetScenarioVariable(TScenarioParameterID.WealthAnalysisTargetHorizon,
                callbackID, targetHorizon, TScenarioID.Default);
        }

        /// <summary>
        /// Sets the target wealth use for wealth analysis.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request</param>
        /// <param name="targetWealth">The user's target wealth. Double.</param>
        public void SetTargetWealth(
            TGUIElementID callbackID,
            double targetWealth)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.SetTargetWealth(this = {{{0}}}, {{{1}}}, {2})", this, callbackID, targetWealth);

            SetScenarioVariable(TScenarioParameterID.WealthAnalysisTargetWealthAmount,
                callbackID, targetWealth, TScenarioID.Default);
        }

        /// <summary>
        /// Sets the confidence used for the target wealth and contributions analysis.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request</param>
        /// <param name="confidence">The confidence level. Double.</param>
        public void SetWealthConfidence(
            TGUIElementID callbackID,
            double confidence)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.SetWealthConfidence(this = {{{0}}}, {{{1}}}, {2})", this, callbackID, confidence);

            SetScenarioVariable(TScenarioParameterID.WealthAnalysisWealthConfidence,
                callbackID, confidence, TScenarioID.Default);
        }

        /// <summary>
        /// Sets the show real wealth results.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request</param>
        /// <param name="showRealResults">Boolean. Whether to show real wealth results.</param>
        protected void SetShowRealWealthResults(
            TGUIElementID callbackID,
            bool showRealResults)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.SetShowRealWealthResults(this = {{{0}}}, {{{1}}}, {2})", this, callbackID, showRealResults);

            SetScenarioVariable(TScenarioParameterID.WealthAnalysisShowRealResults,
                callbackID, showRealResults, TScenarioID.Default);
        }

        /// <summary>
        /// Sets the inflation rate used for wealth analysis.
        /// </summary>
        /// <param name="callbackID">The gui element that made the request.</param>
        /// <param name="rate">The inflation rate. Double</param>
        public void SetInflationRate(
            TGUIElementID callbackID,
            double rate)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.SetInflationRate(this = {{{0}}}, {{{1}}}, {2})", this, callbackID, rate);

            SetScenarioVariable(TScenarioParameterID.WealthAnalysisInflationRate,
                callbackID, rate, TScenarioID.Default);
        }

        /// <summary>
        /// Triggers the calculation of the wealth matrix data for the given portfolio id.
        /// </summary>
        /// <param name="callbackID"></param>
        /// <param name="portfolioID"></param>
        public void CalculateWealthMatrix(TGUIElementID callbackID, int portfolioID)
        {
            Log.DebugFormat("Entering: WealthAnalysisViewController.CalculateWealthMatrix(this = {{{0}}}, {{{1}}}, {2})", this, callbackID, portfolioID);

            // The portfolio's wealth matrix (its nominal wealth) is asked for; the ModelManager has
            // it calculated when missing or stale. The results arrive later through the session's
            // message handling.
            PortfolioAttributeMessage message = new PortfolioAttributeMessage();
            message.Subject = TMessageSubject.PortfolioAttribute;
            message.Action = TMessageAction.Get;
            message.AttributeType = TPortfolioAttributeType.e_NominalWealth;
            message.CallbackID = callbackID;
            message.PortfolioID = portfolioID;
            Session.HandleMessage(message);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Data set which encapsulates the data tables returned from the backend for wealth analysis.
        /// </summary>
        public WealthAnalysisDataSet WealthDataSet
        {
            get
            {
                // On first access the dataset is created, and the five distribution rows are added
                // to it.
                InitializeWealthAnalysisDataSet();
                return m_wealthAnalysisDataSet;
            }
            // The setter first creates a dataset and then overwrites it with the value. A null
            // value is stored, but the next get replaces it with a new, empty dataset.
            set
            {
                InitializeWealthAnalysisDataSet();
                m_wealthAnalysisDataSet = value;
            }
        }

        /// <summary>
        /// Data set which encapsulates the data tables used for wealth analysis config feeds. 
        /// </summary>
        public WealthConfigurationDataSet WealthConfigDataSet
        {
            get
            {
                InitializeWealthConfigurationDataSet();
                return m_wealthConfigDataSet;
            }
            set
            {
                InitializeWealthConfigurationDataSet();
                m_wealthConfigDataSet = value;
            }
        }

        /// <summary>
        /// Stores the config cashflow rules data. 
        /// </summary>
        public CashFlowRules WealthRules
        {
            get
            {
                InitializeCashFlowRules();
                return m_cashFlowRules;
            }
            set
            {
                InitializeCashFlowRules();
                m_cashFlowRules = value;
            }
        }

        /// <summary>
        /// Data set which encapsulates the PortfoliosDataTable and SelectedPortfoliosDataTable for wealth analysis.
        /// </summary>
        public PortfoliosDataSet PortfoliosDataSet
        {
            get
            {
                InitializePortfoliosDataSet();
                return m_portfoliosDataSet;
            }
            set
            {
                // Assigning null is not kept. The next get builds a new empty PortfoliosDataSet.
                InitializePortfoliosDataSet();
                m_portfoliosDataSet = value;
            }
        }

        /// <summary>
        /// Gets and sets the wealth confidence for wealth contribution analysis.
        /// </summary>
        public Double WealthConfidence
        {
            get
            {
                // This value defaults to 0 until it is set. It is passed to every cash-flow
                // population call, but PopulateCashFlowDataTable does not read it.
                return m_confidence;
            }
            set
            {
                m_confidence = value;
            }
        }

        /// <summary>
        /// Gets and sets the wealth analysis type. 
        /// </summary>
        public TWealthAnalysisType SelectedAnalysisType
        {
            get
            {
                return m_selectedAnalysisType;
            }
            set
            {
                m_selectedAnalysisType = value;
            }
        }
        #endregion

        #region Protected/Private Enum
        /// <summary>
        /// The values are indexes into the grid control's ViewCollection, so the order of the views
        /// there must match.
        /// </summary>
        protected enum CashFlowScheduleGridView
        {
            GridView,       // Not in use.
            BandedGridView
        }
        /// <summary>
        /// The values are indexes into the banded view's Bands collection, and the order must match
        /// how the bands were created.
        /// </summary>
        protected enum CashFlowScheduleGridBand
        {
            Date,
            Contribution,
            Disbursement, 
            NetCashFlow
        }
        #endregion
    }
}
