/*
 * Drives a portfolio optimization view. It writes the user's settings (selected portfolio, risk,
 * return and tracking-error bounds, portfolio count, optimization type) as Default-scenario
 * variables, and sends calculate and attribute messages through inherited messaging methods. It
 * lazily creates three typed datasets, and the EfficientFrontier table of the optimization dataset
 * is the chart's data source. Chart setup goes in order: InitializeEFChartSeries creates named
 * series for the chosen optimization type, InitializeEFChartSeriesDataBindings binds those series
 * to frontier columns and splits rows by isEfficient, and the end-point filters then limit every
 * series to a value range. Range trackbars work in integer ticks from 0 to m_intervalCount, and
 * the Convert methods map those ticks back to doubles from stored minimum, maximum and step
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

using WPA30Session;
using SoldaNor;
using WPA30Messaging;
using BelteTroTypes;
using WPA30Licensing;

using DevExpress.Data;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;

using DataColumn = System.Data.DataColumn;

namespace EvdeNor
{
    #region public class POptimizationViewController

    public partial class POptimizationViewController : ViewController
    {
        #region enumerations

        /// <summary>
        /// Each member's name, through ToString, is used as a chart series name, so
        /// InitializeEFChartSeries and InitializeEFChartSeriesDataBindings find the same series by
        /// the same text. Renaming a member renames the series in both places.
        /// </summary>
        public enum EFChartSeries
        {
            MeanVarianceSpline = 0,
            MeanTrackingErrorSpline = 1,
            MeanTrackingErrorTwoSpline = 2,
            MeanVarianceSavedPointSeries = 3,
            MeanTrackingErrorSavedPointSeries = 4,
            MeanTrackingErrorTwoSavedPointSeries = 5,
            MeanVarianceEfficientPointSeries = 6,
            MeanTrackingErrorEfficientPointSeries = 7,
            MeanTrackingErrorTwoEfficientPointSeries = 8
        }

        public enum EFChartPane
        {
            MeanVariance = 0,
            MeanTrackingError = 1,
            MeanTrackingError2 = 2
        }

        public enum EFChartAxisX
        {
            Risk = 0,
            TrackingError = 1,
            TrackingError2 = 2
        }

        public enum EFChartAxisY
        {
            Return = 0
        }

        #endregion enumerations

        #region constants

        /// <summary>
        /// Number of steps on each range trackbar: ticks run from 0 to 10, and tick 10 maps
        /// straight to the stored maximum in the Convert methods.
        /// </summary>
        protected const int m_intervalCount = 10;

        #endregion

        #region constructors and destructors

        /// <summary>
        /// The four step sizes start as NaN, so the Convert methods give NaN for any tick below the
        /// top one until the step sizes are assigned.
        /// </summary>
        public POptimizationViewController(Session session) : base(session) 
        {
            m_returnIntervalValue = double.NaN;
            m_riskIntervalValue = double.NaN;
            m_trackingErrorIntervalValue = double.NaN;
            m_trackingErrorTwoIntervalValue = double.NaN;
        }

        #endregion constructors and destructors

        #region public methods

        public void SetSelectedPortfolioID(TGUIElementID callbackID, int selectedPortfolioID)
        {
            // The IsDebugEnabled check skips building the message when debug logging is off. In
            // the format string, "{{{0}}}" writes the argument inside literal braces, for example
            // "{value}". The same pattern is used by every logged method here.
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetSelectedPortfolioID(" +
                    "this = {{{0}}}, " + 
                    "{{{1}}}, " + 
                    "{2})",
                    this,
                    callbackID,
                    selectedPortfolioID);
            }

            // The selected portfolio is stored as a variable of the Default scenario. callbackID
            // names the GUI element to be told of the change.
            SetScenarioVariable(
                TScenarioParameterID.SelectedPortfolioID,
                callbackID,
                selectedPortfolioID,
                TScenarioID.Default); 
        }

        public void SetMinimumRisk(TGUIElementID callbackID, double? minRisk)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetMinimumRisk(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " + 
                    "{{{2}}})",
                    this,
                    callbackID,
                    minRisk);
            }

            // A null minRisk is passed on as is, so the lower risk bound of the Default scenario
            // can be cleared as well as set. The other bound setters below work the same way, each
            // with its own parameter ID.
            SetScenarioVariable(
                TScenarioParameterID.lower_risk,
                callbackID,
                minRisk,
                TScenarioID.Default);
        }

        public void SetMaximumRisk(TGUIElementID callbackID, double? maxRisk)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetMaximumRisk(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " +
                    "{{{2}}})",
                    this,
                    callbackID,
                    maxRisk);
            }

            // Upper counterpart of SetMinimumRisk. The two bounds are stored separately, and
            // nothing here checks that the minimum is below the maximum.
            SetScenarioVariable(
                TScenarioParameterID.upper_risk,
                callbackID,
                maxRisk,
                TScenarioID.Default);
        }

        public void SetMinimumReturn(TGUIElementID callbackID, double? minReturn)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetMinimumReturn(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " + 
                    "{{{2}}})",
                    this,
                    callbackID,
                    minReturn);
            }

            // Lower bound on expected return for the Default scenario; null is passed through
            // unchanged.
            SetScenarioVariable(
                TScenarioParameterID.lower_exp_ret,
                callbackID,
                minReturn,
                TScenarioID.Default);
        }

        public void SetMaximumReturn(TGUIElementID callbackID, double? maxReturn)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetMaximumReturn(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " + 
                    "{{{2}}})",
                    this,
                    callbackID,
                    maxReturn);
            }

            SetScenarioVariable(
                TScenarioParameterID.upper_exp_ret,
                callbackID,
                maxReturn,
                TScenarioID.Default);
        }

        public void SetMinimumTrackingError(TGUIElementID callbackID, double? minTrackingError)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetMinimumTrackingError(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " + 
                    "{{{2}}})",
                    this,
                    callbackID,
                    minTrackingError);
            }

            // Lower bound on the first tracking error. The second tracking error has its own pair
            // of parameters, set by SetMinimumTrackingError2 and SetMaximumTrackingError2.
            SetScenarioVariable(
                TScenarioParameterID.lower_te,
                callbackID,
                minTrackingError,
                TScenarioID.Default);
        }

        public void SetMaximumTrackingError(TGUIElementID callbackID, double? maxTrackingError)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetMaximumTrackingError(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " + 
                    "{{{2}}})",
                    this,
                    callbackID,
                    maxTrackingError);
            }

            SetScenarioVariable(
                TScenarioParameterID.upper_te,
                callbackID,
                maxTrackingError,
                TScenarioID.Default);
        }

        public void SetMinimumTrackingError2(TGUIElementID callbackID, double? minTrackingError2)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetMinimumTrackingError2(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " + 
                    "{{{2}}})",
                    this,
                    callbackID,
                    minTrackingError2);
            }

            // Lower bound on the second tracking error, stored under a parameter separate from the
            // first tracking error's bounds.
            SetScenarioVariable(
                TScenarioParameterID.lower_te_long,
                callbackID,
                minTrackingError2,
                TScenarioID.Default);
        }

        public void SetMaximumTrackingError2(TGUIElementID callbackID, double? maxTrackingError2)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetMaximumTrackingError2(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " + 
                    "{{{2}}})",
                    this,
                    callbackID,
                    maxTrackingError2);
            }

            SetScenarioVariable(
                TScenarioParameterID.upper_te_long,
                callbackID,
                maxTrackingError2,
                TScenarioID.Default);
        }

        public void InitializeOptimizationTypeListBox(ListBoxControl listBox)
        {
            #region initialize the listbox

            // The license query runs once per call, so the list reflects the license state at the
            // moment the list box is rebuilt.
            bool isFeatureEnabled = LicenseManager.QueryFeatureEnabled(
                WPA_LICENSE_FEATURES_MAPPING.TRACKING_ERROR_OPTIMIZATION);

            // Clearing first keeps repeated calls from adding the items again.
            listBox.Items.Clear();

            // append the 'Mean-Variance' item 
            listBox.Items.Add(Utility.OptimizationTypeToString(TOptimizationType.MeanVariance));

            if (!isFeatureEnabled)
            {
                listBox.Items.Add(Utility.OptimizationTypeToString(TOptimizationType.MeanTrackingError));
                listBox.Items.Add(Utility.OptimizationTypeToString(TOptimizationType.MeanTrackingErrorThetaCombined));
            }

            #endregion
        }


        #endregion public methods

        #region private methods

        protected void InitializePortfoliosDataSet()
        {
            // Created on first use, so each dataset is allocated at most once unless a setter
            // later puts null back.
            if (m_portfoliosDataSet == null)
            {
                m_portfoliosDataSet = new EvdeNor.Datasets.PortfoliosDataSet(); 
            }
        }

        protected void InitializePortfolioAttributesDataSet()
        {
            if (m_portfolioAttributesDataSet == null)
            {
                m_portfolioAttributesDataSet = new EvdeNor.Datasets.PortfolioAttributesDataSet(); 
            }
        }

        protected void InitializePortfolioOptimizationDataSet()
        {
            if (m_portfolioOptimizationDataSet == null)
            {
                m_portfolioOptimizationDataSet = new EvdeNor.Datasets.POptimizationDataSet(); 
            }
        }

        public void InitializeRangeControl(DevExpress.XtraEditors.RangeTrackBarControl control)
        {
            // A non-null Tag marks the span in which this method changes the control, and it is
            // set back to null at the end.
            control.Tag = new object();

            // BeginUpdate and EndUpdate group the property changes so the control applies them
            // together.
            control.Properties.BeginUpdate();
            control.Properties.Minimum = 0;
            control.Properties.Maximum = m_intervalCount;
            control.Properties.AllowFocused = false;
            control.Properties.HighlightSelectedRange = true;
            control.Properties.EndUpdate();

            // Both thumbs go to the ends, 0 and 10, so a fresh control selects the whole range.
            control.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(
                control.Properties.Minimum, 
                control.Properties.Maximum);

            control.Refresh();

            control.Tag = null;
        }

        /// <summary>
        /// Maps a tick back to a return. Tick 10 returns the stored maximum directly, not min plus
        /// 10 steps, so the top tick gives exactly the maximum even when the step does not divide
        /// the range evenly. Example: min 0.02, step 0.005, tick 4 gives 0.02 + 4 × 0.005 = 0.04.
        /// If the matching min or max field is still null, the cast to double throws
        /// InvalidOperationException.
        /// </summary>
        public double ConvertReturnRangeIntToDouble(int value)
        {
            if (value == m_intervalCount)
            {
                return (double)m_trackBarMaxReturn;
            }
            else
            {
                return (double)m_trackBarMinReturn + (value * m_returnIntervalValue);
            }
        }

        /// <summary>
        /// Same mapping as ConvertReturnRangeIntToDouble, but for risk, using the risk min, max and
        /// step fields. Example: min 0.1, step 0.02, tick 3 gives 0.16, and tick 10 gives the
        /// stored maximum.
        /// </summary>
        public double ConvertRiskRangeIntToDouble(int value)
        {
            if (value == m_intervalCount)
            {
                return (double)m_trackBarMaxRisk;
            }
            else
            {
                return (double)m_trackBarMinRisk + (value * m_riskIntervalValue);
            }
        }

        /// <summary>
        /// Same tick-to-value mapping for the first tracking error. The field for tick 10 is the
        /// max value, and the fields for the other ticks are the min value and the step.
        /// </summary>
        public double ConvertTrackingErrorRangeIntToDouble(int value)
        {
            if (value == m_intervalCount)
            {
                return (double)m_trackBarMaxTrackingError;
            }
            else
            {
                return (double)m_trackBarMinTrackingError + (value * m_trackingErrorIntervalValue);
            }
        }

        /// <summary>
        /// Same tick-to-value mapping for the second tracking error, using its own min, max and
        /// step fields.
        /// </summary>
        public double ConvertTrackingErrorTwoRangeIntToDouble(int value)
        {
            if (value == m_intervalCount)
            {
                return (double)m_trackBarMaxTrackingErrorTwo;
            }
            else
            {
                return (double)m_trackBarMinTrackingErrorTwo + (value * m_trackingErrorTwoIntervalValue);
            }
        }

        /// <summary>
        /// Creates three series per optimization type, in the same order: a spline for the frontier
        /// curve, a point series for saved portfolios and a point series for efficient portfolios.
        /// Series are cleared first, so the chart only holds series for the current type. A type
        /// not listed in the switch leaves the chart with no series.
        /// </summary>
        protected void InitializeEFChartSeries(ChartControl chart, TOptimizationType optimizationType)
        {
            chart.Series.Clear();

            switch (optimizationType)
            {
                case TOptimizationType.MeanVariance:
                case TOptimizationType.MeanVarianceTrackingError:
                case TOptimizationType.MeanVarianceThetaCombined:

                    // The name given here is the key InitializeEFChartSeriesDataBindings uses to
                    // look the series up, so this method must run first for the same optimization
                    // type.
                    AddEFChartSeries(chart, EFChartSeries.MeanVarianceSpline.ToString(), ViewType.Spline, false);
                    AddEFChartSeries(chart, EFChartSeries.MeanVarianceSavedPointSeries.ToString(), ViewType.Point, true);
                    AddEFChartSeries(chart, EFChartSeries.MeanVarianceEfficientPointSeries.ToString(), ViewType.Point, false);
                    break;

                case TOptimizationType.MeanTrackingError:
                case TOptimizationType.MeanTrackingErrorTwoBenchmarks:
                case TOptimizationType.MeanTrackingErrorDecomposition:

                    AddEFChartSeries(chart, EFChartSeries.MeanTrackingErrorSpline.ToString(), ViewType.Spline, false);
                    AddEFChartSeries(chart, EFChartSeries.MeanTrackingErrorSavedPointSeries.ToString(), ViewType.Point, true);
                    AddEFChartSeries(chart, EFChartSeries.MeanTrackingErrorEfficientPointSeries.ToString(), ViewType.Point, false);
                    break;

                // The theta-combined type is drawn with the same series names as the single
                // tracking-error types, not the TrackingErrorTwo ones.
                case TOptimizationType.MeanTrackingErrorThetaCombined:

                    AddEFChartSeries(chart, EFChartSeries.MeanTrackingErrorSpline.ToString(), ViewType.Spline, false);
                    AddEFChartSeries(chart, EFChartSeries.MeanTrackingErrorSavedPointSeries.ToString(), ViewType.Point, true);
                    AddEFChartSeries(chart, EFChartSeries.MeanTrackingErrorEfficientPointSeries.ToString(), ViewType.Point, false);
                    break;
            }
        }

        /// <summary>
        /// Binds the series made by InitializeEFChartSeries to the EfficientFrontier table: X comes
        /// from the risk or tracking-error column, Y from the return column. Rows are split by
        /// isEfficient, so the spline and efficient points show rows where isEfficient is true, and
        /// saved points show rows where it is false. BeginInit and EndInit group the changes.
        /// </summary>
        protected void InitializeEFChartSeriesDataBindings(ChartControl chart, TOptimizationType optimizationType)
        {
            chart.BeginInit();

            EvdeNor.Datasets.POptimizationDataSet.EfficientFrontierDataTable table = 
                this.PortfolioOptimizationDataSet.EfficientFrontier; 

            // All series share this one table as their source, so clearing it, as
            // CalculateOptimalPortfolio does, empties every series together.
            chart.DataSource = table;

            switch (optimizationType)
            {
                case TOptimizationType.MeanVariance:
                case TOptimizationType.MeanVarianceTrackingError:
                case TOptimizationType.MeanVarianceThetaCombined:

                    // mean variance
                    chart.Series[EFChartSeries.MeanVarianceSpline.ToString()].ArgumentDataMember =
                        table.RiskColumn.ColumnName;

                    chart.Series[EFChartSeries.MeanVarianceSavedPointSeries.ToString()].ArgumentDataMember =
                        table.RiskColumn.ColumnName;

                    chart.Series[EFChartSeries.MeanVarianceEfficientPointSeries.ToString()].ArgumentDataMember =
                        table.RiskColumn.ColumnName;

                    // vertical axis
                    chart.Series[EFChartSeries.MeanVarianceSpline.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    chart.Series[EFChartSeries.MeanVarianceSavedPointSeries.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    chart.Series[EFChartSeries.MeanVarianceEfficientPointSeries.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    // dataset filtering
                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanVarianceSpline.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        true);

                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanVarianceEfficientPointSeries.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        true);

                    // The saved-point series takes the opposite condition (false), so every
                    // frontier row shows either on the efficient series or on the saved series,
                    // never on both.
                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanVarianceSavedPointSeries.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        false);

                    break;

                case TOptimizationType.MeanTrackingError:
                case TOptimizationType.MeanTrackingErrorTwoBenchmarks:
                case TOptimizationType.MeanTrackingErrorDecomposition:

                    // mean tracking error
                    chart.Series[EFChartSeries.MeanTrackingErrorSpline.ToString()].ArgumentDataMember =
                        table.TrackingErrorColumn.ColumnName;

                    chart.Series[EFChartSeries.MeanTrackingErrorSavedPointSeries.ToString()].ArgumentDataMember =
                        table.TrackingErrorColumn.ColumnName;

                    chart.Series[EFChartSeries.MeanTrackingErrorEfficientPointSeries.ToString()].ArgumentDataMember =
                        table.TrackingErrorColumn.ColumnName;

                    // vertical axis
                    chart.Series[EFChartSeries.MeanTrackingErrorSpline.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    chart.Series[EFChartSeries.MeanTrackingErrorSavedPointSeries.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    chart.Series[EFChartSeries.MeanTrackingErrorEfficientPointSeries.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    // dataset filtering
                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanTrackingErrorSpline.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        true);

                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanTrackingErrorEfficientPointSeries.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        true);

                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanTrackingErrorSavedPointSeries.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        false);

                    break;

                // Same bindings as the single tracking-error branch: the argument is the first
                // TrackingError column, not a second tracking-error column.
                case TOptimizationType.MeanTrackingErrorThetaCombined:

                    // mean tracking error
                    chart.Series[EFChartSeries.MeanTrackingErrorSpline.ToString()].ArgumentDataMember =
                        table.TrackingErrorColumn.ColumnName;

                    chart.Series[EFChartSeries.MeanTrackingErrorSavedPointSeries.ToString()].ArgumentDataMember =
                        table.TrackingErrorColumn.ColumnName;

                    chart.Series[EFChartSeries.MeanTrackingErrorEfficientPointSeries.ToString()].ArgumentDataMember =
                        table.TrackingErrorColumn.ColumnName;

                    // vertical axis
                    chart.Series[EFChartSeries.MeanTrackingErrorSpline.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    chart.Series[EFChartSeries.MeanTrackingErrorSavedPointSeries.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    chart.Series[EFChartSeries.MeanTrackingErrorEfficientPointSeries.ToString()].ValueDataMembers.AddRange(
                        new string[] { table.ReturnColumn.ColumnName });

                    // dataset filtering
                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanTrackingErrorSpline.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        true);

                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanTrackingErrorEfficientPointSeries.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        true);

                    ApplyDataFilterToChartSeries(
                        chart.Series[EFChartSeries.MeanTrackingErrorSavedPointSeries.ToString()],
                        table.isEfficientColumn,
                        typeof(System.Boolean),
                        DataFilterCondition.Equal,
                        false);

                    break;
            }

            chart.EndInit();
        }

        /// <summary>
        /// Asks for the action tied to each end-point GUI element of the chart. Return bounds are
        /// always included, and the type decides whether the risk pair or the tracking-error pair
        /// follows. The theta-combined type also takes the second tracking-error pair.
        /// </summary>
        protected void InitializeEFChartEndPointFilters(TOptimizationType optimizationType)
        {
            // always include minimum and maximum return range
            InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimalPortfolioChartMinReturn);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimalPortfolioChartMaxReturn);

            switch (optimizationType)
            {
                case TOptimizationType.MeanVariance:
                case TOptimizationType.MeanVarianceTrackingError:
                case TOptimizationType.MeanVarianceThetaCombined:

                    InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimalPortfolioChartMinRisk);
                    InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimalPortfolioChartMaxRisk);
                    break;

                case TOptimizationType.MeanTrackingErrorDecomposition:
                case TOptimizationType.MeanTrackingError:
                case TOptimizationType.MeanTrackingErrorTwoBenchmarks:
                case TOptimizationType.MeanTrackingErrorThetaCombined:

                    InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimalPortfolioChartMinTE);
                    InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimalPortfolioChartMaxTE);

                    // Only the theta-combined type reaches the second tracking-error bounds; the
                    // other three tracking-error types stop after the first pair.
                    if (optimizationType == TOptimizationType.MeanTrackingErrorThetaCombined)
                    {
                        InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimalPortfolioChartMinTE2);
                        InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimalPortfolioChartMaxTE2);
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies one filter to every series of the chart. The chart's Tag is non-null for the
        /// whole loop, and its old value, null or not, is put back afterward.
        /// </summary>
        protected void ApplyDataFilterToChartSeriesForEndPoints(ChartControl chart, DataColumn tableColumn, System.Type dataType, DataFilterCondition condition, object value)
        {
            object oldTag = chart.Tag;

            if (chart.Tag == null)
            {
                chart.Tag = new object();
            }

            foreach (Series series in chart.Series)
            {
                ApplyDataFilterToChartSeries(series, tableColumn, dataType, condition, value);
            }

            chart.Tag = oldTag;
        }

        /// <summary>
        /// Adds or updates one data filter on a series. At most one filter exists per column, data
        /// type and condition, so a lower bound (GreaterThanOrEqual) and an upper bound
        /// (LessThanOrEqual) on the same column sit side by side. When the value ends up null,
        /// nothing is added or changed, and any filter already there keeps its old value.
        /// </summary>
        protected void ApplyDataFilterToChartSeries(Series chartSeries, DataColumn tableColumn, System.Type dataType, DataFilterCondition condition, object value)
        {
            // a NaN value means no filter is applied

            if (value is double)
            {
                if (Double.IsNaN((double)value))
                {
                    value = null;
                }

                if (value != null)
                {
                    // Inclusive bounds are widened by 0.0001 so points lying exactly on a bound
                    // are not dropped. Example: GreaterThanOrEqual 0.05 becomes 0.0499, and
                    // LessThanOrEqual 0.05 becomes 0.0501. Other conditions, such as Equal, keep
                    // the exact value.
                    double epsilon = 0.0001;

                    if (condition == DataFilterCondition.GreaterThanOrEqual)
                    {
                        value = ((double)value) - epsilon;
                    }
                    else if (condition == DataFilterCondition.LessThanOrEqual)
                    {
                        value = ((double)value) + epsilon;
                    }
                }
            }

            if (chartSeries != null && chartSeries.Points != null && value != null)
            {
                bool found = false;

                foreach (DataFilter filter in chartSeries.DataFilters)
                {
                    // Column names are compared ordinally, so the match is case-sensitive.
                    if (String.Compare(filter.ColumnName, tableColumn.ColumnName, StringComparison.Ordinal) == 0 &&
                        filter.DataType == dataType &&
                        filter.Condition == condition)
                    {
                        // The first matching filter is updated in place and the search stops,
                        // which keeps one filter per key instead of adding a new one on each call.
                        filter.Value = value;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    chartSeries.DataFilters.Add(
                        tableColumn.ColumnName,
                        dataType.ToString(),
                        condition,
                        value);
                }
            }
        }

        /// <summary>
        /// Updates the local PortfoliosList row before sending the message, so the list shows the
        /// new order without waiting for a reply. The field is read directly, not through the
        /// PortfoliosDataSet property, so the dataset must already exist. If no row has the ID,
        /// only the message is sent.
        /// </summary>
        public void SetPortfolioDisplayOrder(int portfolioID, int displayOrder)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetPortfolioDisplayOrder(" +
                    "this = {{{0}}}, " +
                    "{1}, " + 
                    "{2})",
                    this,
                    portfolioID,
                    displayOrder);
            }

            // attempt to send message to assign 'display order' attribute to the portfolio
            PortfolioAttributeMessage message = new PortfolioAttributeMessage();
            message.Action = TMessageAction.Assign;
            message.AttributeType = TPortfolioAttributeType.PortfolioDisplayOrder;
            message.PortfolioID = portfolioID;
            message.IntValue = displayOrder;

            // Only the first row with a matching PortfolioID is changed.
            foreach (Datasets.PortfoliosDataSet.PortfoliosListRow row in m_portfoliosDataSet.PortfoliosList)
            {
                if (row.PortfolioID == portfolioID)
                {
                    row.PortfolioDisplayOrder = displayOrder;
                    break;
                }
            }       

            // send the message    
            HandleMessage(message);
        }

        public void SetOptimalPortfolioCount(TGUIElementID callbackID, int count)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetOptimalPortfolioCount(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " +
                    "{2})",
                    this,
                    callbackID,
                    count);
            }

            // The count is stored as the maximum portfolio count for the Default scenario.
            SetScenarioVariable(
                TScenarioParameterID.OptimalPortfolioCount,
                callbackID,
                count,
                TScenarioID.Default);
        }

        public void SetOptimizationType(TGUIElementID callbackID, TOptimizationType optimizationType)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.SetOptimizationType(" +
                    "this = {{{0}}}, " +
                    "{{{1}}}, " +
                    "{{{2}}})",
                    this,
                    callbackID,
                    optimizationType);
            }

            // The enum is sent as its int value together with typeof(TOptimizationType), which
            // lets the receiver know what the int stands for.
            SetScenarioVariable(
                TScenarioParameterID.AccountType,
                callbackID,
                typeof(TOptimizationType),
                (int)optimizationType,
                TScenarioID.Default);
        }

        public void CalculateOptimalPortfolio(TGUIElementID callbackID)
        {
            if (log4net.LogManager.GetLogger("m_logger").IsDebugEnabled)
            {
                log4net.LogManager.GetLogger("m_logger").DebugFormat(
                    "Entering: POptimizationViewController.CalculateOptimalPortfolio(" +
                    "this = {{{0}}}, " +
                    "{{{1}}})",
                    this,
                    callbackID);
            }

            // Clearing the frontier table empties every chart series bound to it, so old points
            // are not shown during the new run.
            this.PortfolioOptimizationDataSet.EfficientFrontier.Clear();
            // The calculating flag is set before the message is sent. Nothing in this method sets
            // it back, and PortfolioUpdateRequired is reset here as well.
            this.OptimizationIsCalculating = true;
            this.PortfolioUpdateRequired = false;

            // The calculation is requested as a Calculate message on OptimalPortfolio. Results
            // come back through callbackID.
            PortfoliosMessage message = new PortfoliosMessage();
            message.Action = TMessageAction.Calculate;
            message.Subject = TMessageSubject.OptimalPortfolio;
            message.CallbackID = callbackID;
            HandleMessage(message);
        }

        /// <summary>
        /// Makes sure the selected portfolio is not a frontier portfolio. It reads the current
        /// selection synchronously, and if that portfolio is marked EfficientFrontier, it selects
        /// the first non-frontier portfolio in list order. If there is no selection, no matching
        /// row, or no non-frontier portfolio, the selection is left as it is.
        /// </summary>
        public void VerifySelectedPortfolioIDCallback()
        {
            // get the currently selected optimal portfolio ID
            ScenarioVariableMessage message = new ScenarioVariableMessage();
            message.Action = TMessageAction.Get;
            message.ParameterID = TScenarioParameterID.SelectedPortfolioID;

            // The synchronous call returns the reply before the row lookup below, so the lookup
            // uses the current selection rather than waiting for a callback.
            ScenarioVariableMessage _message = new ScenarioVariableMessage(HandleMessageSynchronous(message));

            // retrieve the information for this portfolio
            if (_message.IntValue != null)
            {
                EvdeNor.Datasets.PortfoliosDataSet.PortfoliosListRow row =
                    this.PortfoliosDataSet.PortfoliosList.FindByPortfolioID(
                        (int)_message.IntValue);

                // if the selected portfolio is an efficient frontier portfolio, select another one
                if (row != null && row.EfficientFrontier)
                {
                    // Rows are checked in table order, so the new selection is the earliest
                    // non-frontier row, not the closest one to the old selection.
                    foreach (Datasets.PortfoliosDataSet.PortfoliosListRow portfoliosRow in this.PortfoliosDataSet.PortfoliosList)
                    {
                        if (portfoliosRow.EfficientFrontier == false)
                        {
                            // set the first found non-efficient portfolio as the selected optimal portfolio ID
                            SetScenarioVariable(
                                TScenarioParameterID.SelectedPortfolioID,
                                TGUIElementID.OptimizationTabSelectdPortfolioListEntry,
                                portfoliosRow.PortfolioID,
                                TScenarioID.Default);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This requests what the frontier table shows of one portfolio in the Optimize scenario:
        /// its return, risk, tracking errors and whether it is a frontier portfolio (its type). It
        /// then registers the portfolio so later outside changes to its attributes are reported to
        /// callbackID.
        /// </summary>
        protected void GetOptimizationPortfolioAttributes(TGUIElementID callbackID, int portfolioID)
        {
            // All five requests use the same callbackID, so their replies all go to one GUI
            // element, and RegisterToMonitorExternalPortfolioAttributes runs only after every
            // request has been sent.
            GetPortfolioAttribute(
                TPortfolioAttributeType.PortfolioReturn,
                callbackID, 
                portfolioID, 
                TScenarioID.Default);

            GetPortfolioAttribute(
                TPortfolioAttributeType.PortfolioRisk,
                callbackID, 
                portfolioID, 
                TScenarioID.Default);

            GetPortfolioAttribute(
                TPortfolioAttributeType.PortfolioTrackingErrorOne,
                callbackID, 
                portfolioID, 
                TScenarioID.Default);

            GetPortfolioAttribute(
                TPortfolioAttributeType.PortfolioTrackingErrorTwo,
                callbackID, 
                portfolioID, 
                TScenarioID.Default);

            GetPortfolioAttribute(
                TPortfolioAttributeType.EfficentFrontier,
                callbackID, 
                portfolioID, 
                TScenarioID.Default);

            RegisterToMonitorExternalPortfolioAttributes(
                portfolioID, 
                callbackID);
        }

        /// <summary>
        /// Looks the name up in PortfoliosList through the property, so the portfolios dataset is
        /// created empty if it does not exist yet.
        /// </summary>
        public string GetPortfolioDisplayName(int portfolioID)
        {
            return GetPortfolioDisplayName(portfolioID, this.PortfoliosDataSet.PortfoliosList);
        }

        #endregion private methods

        #region private properties

        /// <summary>
        /// The getter creates the dataset on first read. The setter replaces it outright, so
        /// assigning null leaves null until the next get, which then creates a new empty dataset.
        /// </summary>
        protected Datasets.PortfoliosDataSet PortfoliosDataSet
        {
            get 
            {
                this.InitializePortfoliosDataSet();
                return m_portfoliosDataSet; 
            }
            set 
            {
                this.InitializePortfoliosDataSet();
                m_portfoliosDataSet = value; 
            }
        }

        protected Datasets.PortfolioAttributesDataSet PortfolioAttributesDataSet
        {
            get 
            {
                this.InitializePortfolioAttributesDataSet();
                return m_portfolioAttributesDataSet; 
            }
            set 
            {
                this.InitializePortfolioAttributesDataSet();
                m_portfolioAttributesDataSet = value; 
            }
        }

        /// <summary>
        /// Public so callers can reach the EfficientFrontier table that backs the chart. Like the
        /// other dataset properties, it is created on first read.
        /// </summary>
        public Datasets.POptimizationDataSet PortfolioOptimizationDataSet
        {
            get 
            {
                this.InitializePortfolioOptimizationDataSet();
                return m_portfolioOptimizationDataSet; 
            }
            set 
            {
                this.InitializePortfolioOptimizationDataSet();
                m_portfolioOptimizationDataSet = value; 
            }
        }

        /// <summary>
        /// Set to true by CalculateOptimalPortfolio when a calculation is requested.
        /// </summary>
        public bool OptimizationIsCalculating
        {
            get { return m_isCalculating; }
            set { m_isCalculating = value; }
        }

        /// <summary>
        /// Set to false when a calculation is requested.
        /// </summary>
        protected bool PortfolioUpdateRequired
        {
            get { return m_portfolioUpdateRequired; }
            set { m_portfolioUpdateRequired = value; }
        }

        private Datasets.PortfoliosDataSet m_portfoliosDataSet;
        private Datasets.PortfolioAttributesDataSet m_portfolioAttributesDataSet;
        private Datasets.POptimizationDataSet m_portfolioOptimizationDataSet;

        private bool m_isCalculating;
        private bool m_portfolioUpdateRequired;

        #endregion private properties

        #region protected data

        public int RangeControlDecimalPlaces
        {
            get { return m_rangeControlDecimalPlaces; }
            set { m_rangeControlDecimalPlaces = value; }
        }


        /// <summary>
        /// Defaults to three decimal places; the public RangeControlDecimalPlaces property reads
        /// and changes it.
        /// </summary>
        protected int m_rangeControlDecimalPlaces = 3; 

        protected TOptimizationType ActiveOptimizationType;

        /// <summary>
        /// Trackbar bounds. They stay null until assigned, and the Convert methods cast them to
        /// double, so they must be set before a tick is converted.
        /// </summary>
        protected double? m_trackBarMinReturn = null;
        protected double? m_trackBarMinRisk = null;
        protected double? m_trackBarMaxReturn = null;
        protected double? m_trackBarMaxRisk = null;
        protected double? m_trackBarMinTrackingError = null;
        protected double? m_trackBarMaxTrackingError = null; 
        protected double? m_trackBarMinTrackingErrorTwo = null;
        protected double? m_trackBarMaxTrackingErrorTwo = null;

        /// <summary>
        /// Value of one trackbar step for each quantity. The constructor sets them to NaN, which
        /// ApplyDataFilterToChartSeries treats as no filter if such a value reaches it.
        /// </summary>
        protected double m_returnIntervalValue;
        protected double m_riskIntervalValue;
        protected double m_trackingErrorIntervalValue;
        protected double m_trackingErrorTwoIntervalValue;

        #endregion protected data
    }

    #endregion public class POptimizationViewController
}
