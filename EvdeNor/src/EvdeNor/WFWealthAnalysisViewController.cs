using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTroTypes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using EvdeNor.Datasets;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using WPA30Messaging;
using WPA30Session;

namespace EvdeNor
{
    /// <summary>
    /// The wealth analysis page's controller, as FormWealthAnalysis drives it: the page's scenario
    /// parameters (horizon, target wealth, confidence, inflation rate, real results, inflation
    /// adjustment) are shown in their controls from the model and written back through
    /// WealthAnalysisViewController's setters; the page's charts colour each selected portfolio from
    /// PortfolioSeriesColor. The portfolio lists, the analysis type, the inflation instrument, the
    /// charts' data tables and grids, the cash-flow schedule and the defined rules are filled through
    /// WealthAnalysisViewController's tables, filters and populate methods.
    /// </summary>
    public class WFWealthAnalysisViewController : WealthAnalysisViewController
    {
        /// <summary>The series colour of the n-th selected portfolio (repeating past the end).</summary>
        public static readonly List<Color> PortfolioSeriesColor = new List<Color>
        {
            Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.Goldenrod
        };

        public WFWealthAnalysisViewController(Session session) : base(session)
        {
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisTargetHorizon, TScenarioParameterID.WealthAnalysisTargetHorizon, TDisplayMode.Decimal);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisTargetWealth, TScenarioParameterID.WealthAnalysisTargetWealthAmount, TDisplayMode.Currency);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisWealthConfidence, TScenarioParameterID.WealthAnalysisWealthConfidence, TDisplayMode.Percent);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisInflationRate, TScenarioParameterID.WealthAnalysisInflationRate, TDisplayMode.Percent);
            PopulateCommonScenarioDictionary(TGUIElementID.kguiWealthAnalysisShowReaResults, TScenarioParameterID.WealthAnalysisShowRealResults,
                new ScenarioCallbackDelegate(WFViewController.CheckBoxCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.kguiWealthAnalysisInflationAdjustmentType, TScenarioParameterID.InflationAdjustmentType,
                new ScenarioCallbackDelegate(GetInflationAdjustmentTypeCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            // The portfolio list and the inflation instruments (the loaded series) from the model
            PopulateCommonObserverDictionary(TGUIElementID.kguiWealthAnalysisPortfolios, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios,
                new PortfoliosCallbackDelegate(GetPortfoliosForListBoxCallback), new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange));
            PopulateCommonObserverDictionary(TGUIElementID.kguiInflationAdjustmentInstrument, TMessageSubject.TimeSeries, TMessageAction.Get, TExternalObserverObject.AvailableTimeSeries,
                new TimeSeriesCallbackDelegate(GetInflationInstrumentsCallback), new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange));

            // Each chart's figures, asked per selected portfolio when the selection is shown; the schedule
            // takes the portfolio's cash flows when they are answered
            foreach (TGUIElementID id in m_attributesByElement.Keys.Concat(new[] { TGUIElementID.kguiWealthAnalysisGainDisplay }))
            {
                PopulateCommonObserverDictionary(id, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioAttributes,
                    new PortfolioAttributeCallbackDelegate(GetWealthFiguresCallback), new OnExternalObjectChangeCallbackDelegate(DummyOnExternalObjectChange), false);
            }

            PopulateScenario(TGUIElementID.kguiWealthAnalysisSelectedPortfolios, TScenarioParameterID.WealthAnalysisSelectedPortfolios, GetSelectedPortfoliosCallback);
            foreach (TGUIElementID id in new[] { TGUIElementID.kguiWealthAnalysisDistributionDataGrid, TGUIElementID.kguiWealthAnalysisProbabilityDataGrid,
                TGUIElementID.kguiWealthAnalysisPotentialDataGrid, TGUIElementID.kguiWealthAnalysisValues })
            {
                PopulateScenario(id, TScenarioParameterID.WealthAnalysisSelectedPortfolios, FilterGridWithSelectedPortfoliosCallback);
            }
            PopulateScenario(TGUIElementID.kguiWealthAnalysisType, TScenarioParameterID.WealthAnalysisAnalysisType, GetAnalysisTypeCallback);
            // The model's answer whether the current simulation matrix is valid and clean, which the overlay
            // over the results panel follows (FeedbackOverlayHelper)
            PopulateScenario(TGUIElementID.WFWealthAnalysis_IsCurrentSimulationMatrixValidAndClean, TScenarioParameterID.IsCurrentSimulationMatrixValidAndClean,
                (control, m) => { if (m.Successful) IsSimulationMatrixValid = m.BoolValue; });
            PopulateScenario(TGUIElementID.kguiWealthAnalysisDefinedWealthRules, TScenarioParameterID.CashFlowRules, GetDefinedWealthRulesCallback);
            PopulateScenario(TGUIElementID.kguiWealthAnalysisInflationAdjustmentInstrument, TScenarioParameterID.InflationInstrument, GetInflationInstrumentCallback);
            PopulateScenario(TGUIElementID.kguiWealthAnalysisInflationInstrument, TScenarioParameterID.InflationInstrument, GetInflationInstrumentCallback);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisPotentialTargetHorizon, TScenarioParameterID.WealthAnalysisTargetHorizon, TDisplayMode.Decimal);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisTargetWealthProbabilityHorizon, TScenarioParameterID.WealthAnalysisTargetHorizon, TDisplayMode.Decimal);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisInflationAdjustmentRate, TScenarioParameterID.WealthAnalysisInflationRate, TDisplayMode.Percent);

            // Panels, labels, chart controls and rule buttons keep the analysis type, the confidence
            // and the rules they follow
            foreach (TGUIElementID id in new[] { TGUIElementID.kguiWealthAnalysisParameters, TGUIElementID.kguiWealthAnalysisDistributionChartControl,
                TGUIElementID.kguiWealthAnalysisProbabilityChartControl, TGUIElementID.kguiWealthAnalysisPotentialChartControl, TGUIElementID.kguiWealthAnalysisTulipChartControl,
                TGUIElementID.kguiWealthAnalysisDistributionChartPanel, TGUIElementID.kguiWealthAnalysisProbabilityChartPanel, TGUIElementID.kguiWealthAnalysisWealthPotentialChartPanel,
                TGUIElementID.kguiWealthAnalysisTulipChartPanel, TGUIElementID.kguiWealthAnalysisDistributionDataTable, TGUIElementID.kguiWealthAnalysisProbabilityDataTable,
                TGUIElementID.kguiWealthAnalysisPotentialDataTable, TGUIElementID.kguiWealthAnalysisTulipDataTable, TGUIElementID.kguiWealthAnalysisDataTablePanel,
                TGUIElementID.kguiWealthAnalysisProbabilityData, TGUIElementID.kguiWealthAnalysisPotentialData, TGUIElementID.kguiWealthAnalysisTulipData,
                TGUIElementID.kguiWealthAnalysisTulipDataGrid, TGUIElementID.kguiWealthAnalysisCashFlowSchedulePanel, TGUIElementID.kguiWealthAnalysisDetailValues })
            {
                PopulateScenario(id, TScenarioParameterID.WealthAnalysisAnalysisType, GetWealthAnalysisScenarioValueCallback);
            }
            foreach (TGUIElementID id in new[] { TGUIElementID.kguiWealthAnalysisLowerBounds, TGUIElementID.kguiWealthAnalysisUpperBounds, TGUIElementID.kguiWealthAnalysisCummulativeImpactPanel })
            {
                PopulateScenario(id, TScenarioParameterID.WealthAnalysisWealthConfidence, GetWealthAnalysisScenarioValueCallback);
            }
            foreach (TGUIElementID id in new[] { TGUIElementID.kguiWealthAnalysisInflationAdjustmentRateLabel, TGUIElementID.kguiWealthAnalysisInflationAdjustmentInstrumentLabel })
            {
                PopulateScenario(id, TScenarioParameterID.InflationAdjustmentType, GetWealthAnalysisScenarioValueCallback);
            }
            foreach (TGUIElementID id in new[] { TGUIElementID.kguiWealthAnalysisDefinedWealthRuleHeader, TGUIElementID.kguiWealthAnalysisDefinedWealthRuleDeleteButton,
                TGUIElementID.kguiWealthAnalysisDefinedWealthRulePanel, TGUIElementID.kguiWealthAnalysisPanel, TGUIElementID.kguiWealthAnalysisDefinedWealthHideRulesButton })
            {
                PopulateScenario(id, TScenarioParameterID.CashFlowRules, GetWealthAnalysisScenarioValueCallback);
            }
        }

        /// <summary>The portfolio attributes each chart's element asks for, per selected portfolio.</summary>
        private readonly Dictionary<TGUIElementID, TPortfolioAttributeType[]> m_attributesByElement = new Dictionary<TGUIElementID, TPortfolioAttributeType[]>
        {
            { TGUIElementID.kguiWealthAnalysisDistributionChart, new[] { TPortfolioAttributeType.WealthDistribution } },
            { TGUIElementID.kguiWealthAnalysisProbabilityChart, new[] { TPortfolioAttributeType.TargetWealthProbability } },
            { TGUIElementID.kguiWealthAnalysisWealthPotentialChart, new[] { TPortfolioAttributeType.WealthPotential } },
            { TGUIElementID.kguiWealthAnalysisTulipChart, new[] { TPortfolioAttributeType.TulipDistribution } },
        };

        /// <summary>The cash-flow schedule's figures (contributions, disbursements, net cash flows at the
        /// confidence), asked per selected portfolio under the schedule's element.</summary>
        private static readonly TPortfolioAttributeType[] s_scheduleAttributes =
        {
            TPortfolioAttributeType.MedianSchedule, TPortfolioAttributeType.LowPercentileSchedule, TPortfolioAttributeType.HighPercentileSchedule
        };

        /// <summary>The selected portfolios, in their order, as the model last gave them.</summary>
        private List<IntData> m_selectedPortfolios = new List<IntData>();

        private void PopulateScenario(TGUIElementID id, TScenarioParameterID parameterID, ScenarioCallbackDelegate callback)
        {
            PopulateCommonScenarioDictionary(id, parameterID, callback, new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
        }

        private void PopulateSpinEdit(TGUIElementID id, TScenarioParameterID parameterID, TDisplayMode displayMode)
        {
            PopulateCommonScenarioDictionary(id, parameterID,
                new ScenarioCallbackDelegate((control, m) => { if (m.Successful) WFViewController.SpinEditDoubleCallback(control, m, Session.Preferences, displayMode); }),
                new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
        }

        /// <summary>Shows the page's registered scenario parameters from the model.</summary>
        public void RepopulateForm()
        {
            foreach (TGUIElementID id in new[] { TGUIElementID.kguiWealthAnalysisTargetHorizon, TGUIElementID.kguiWealthAnalysisTargetWealth,
                TGUIElementID.kguiWealthAnalysisWealthConfidence, TGUIElementID.kguiWealthAnalysisInflationRate,
                TGUIElementID.kguiWealthAnalysisShowReaResults, TGUIElementID.kguiWealthAnalysisInflationAdjustmentType })
            {
                if (m_GUIElementControlDictionary.ContainsKey(id))
                {
                    InitiateScenarioVariableGUIElementAction(id);
                }
            }
            InitiateGUIElementAction(TGUIElementID.kguiWealthAnalysisPortfolios);
            InitiateGUIElementAction(TGUIElementID.kguiInflationAdjustmentInstrument);
            foreach (TGUIElementID id in new[] { TGUIElementID.kguiWealthAnalysisInflationInstrument, TGUIElementID.kguiWealthAnalysisType,
                TGUIElementID.kguiWealthAnalysisDistributionChartControl, TGUIElementID.kguiWealthAnalysisDistributionDataTable,
                TGUIElementID.kguiWealthAnalysisProbabilityDataTable, TGUIElementID.kguiWealthAnalysisPotentialDataTable, TGUIElementID.kguiWealthAnalysisTulipDataTable,
                TGUIElementID.kguiWealthAnalysisCummulativeImpactPanel, TGUIElementID.kguiWealthAnalysisDefinedWealthRules, TGUIElementID.kguiWealthAnalysisSelectedPortfolios,
                TGUIElementID.WFWealthAnalysis_IsCurrentSimulationMatrixValidAndClean })
            {
                InitiateScenarioVariableGUIElementAction(id);
            }
        }

        #region Callbacks
        private void GetPortfoliosForListBoxCallback(object control, IPortfoliosMessage m)
        {
            if (m.Successful)
            {
                InitializePortfoliosListDataTable(PortfoliosDataSet.PortfoliosList, m);
            }
        }

        /// <summary>The inflation instrument combo lists the loaded series by display name.</summary>
        private void GetInflationInstrumentsCallback(object control, ITimeSeriesMessage m)
        {
            if (m.Successful && control is ComboBoxEdit)
            {
                ComboBoxEdit combo = (ComboBoxEdit)control;
                combo.Tag = new object();
                combo.Properties.Items.Clear();
                foreach (string name in m.AssetDisplayNames)
                {
                    combo.Properties.Items.Add(name);
                }
                combo.Tag = null;
            }
        }

        /// <summary>The instrument is kept as the index of the combo's item (SetInflationInstrument).</summary>
        private void GetInflationInstrumentCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful && control is ComboBoxEdit && m.IntValue.HasValue)
            {
                ComboBoxEdit combo = (ComboBoxEdit)control;
                combo.Tag = new object();
                combo.SelectedIndex = m.IntValue.Value < combo.Properties.Items.Count ? m.IntValue.Value : -1;
                combo.Tag = null;
            }
        }

        /// <summary>
        /// The selected portfolios fill the selected list, then each chart's figures are asked for
        /// each of them.
        /// </summary>
        private void GetSelectedPortfoliosCallback(object control, IScenarioVariableMessage m)
        {
            if (!m.Successful || m.IntCollection == null)
            {
                return;
            }
            m_selectedPortfolios = m.IntCollection.Collection.Where(p => p.IsValidData()).ToList();
            PortfoliosDataSet.SelectedPortfolios.Clear();
            foreach (IntData portfolioID in m_selectedPortfolios)
            {
                PortfoliosDataSet.SelectedPortfoliosRow row = PortfoliosDataSet.SelectedPortfolios.NewSelectedPortfoliosRow();
                row.PortfolioID = portfolioID.Value.Value;
                row.PortfolioDisplayName = GetPortfolioDisplayName(portfolioID.Value.Value, PortfoliosDataSet.PortfoliosList);
                PortfoliosDataSet.SelectedPortfolios.AddSelectedPortfoliosRow(row);
            }
            PrepareDateRows();
            if (m_chartControl != null)
            {
                // The charts are drawn again for the new selection
                m_chartControl.DataBindingManager.RemoveAllBindings();
                foreach (NChart chart in m_chartControl.Charts)
                {
                    chart.Series.Clear();
                }
            }
            foreach (IntData portfolioID in m_selectedPortfolios)
            {
                foreach (KeyValuePair<TGUIElementID, TPortfolioAttributeType[]> element in m_attributesByElement)
                {
                    foreach (TPortfolioAttributeType attribute in element.Value)
                    {
                        GetPortfolioAttribute(attribute, element.Key, portfolioID.Value.Value);
                    }
                }
                foreach (TPortfolioAttributeType attribute in s_scheduleAttributes)
                {
                    GetPortfolioAttribute(attribute, TGUIElementID.kguiWealthAnalysisGainDisplay, portfolioID.Value.Value);
                }
            }
            // The grids show the columns their tables now have for the selection
            foreach (TGUIElementID id in s_selectionGrids)
            {
                if (m_GUIElementControlDictionary.ContainsKey(id))
                {
                    InitiateScenarioVariableGUIElementAction(id);
                }
            }
        }

        private static readonly TGUIElementID[] s_selectionGrids = { TGUIElementID.kguiWealthAnalysisDistributionDataGrid, TGUIElementID.kguiWealthAnalysisProbabilityDataGrid,
            TGUIElementID.kguiWealthAnalysisPotentialDataGrid, TGUIElementID.kguiWealthAnalysisValues };

        /// <summary>The page's charts, as the model's answers for them name them.</summary>
        private NChartControl m_chartControl;

        /// <summary>A scenario value, as the model gives it to the page.</summary>
        private IScenarioVariableMessage ScenarioValue(TScenarioParameterID parameterID)
        {
            return GetScenarioVariableSynchronous(parameterID) as IScenarioVariableMessage;
        }

        /// <summary>
        /// The dates the page's time tables show (probability, potential, schedule and the wealth's
        /// percentiles, tulip): a row for each period of the simulation from the wealth's start date,
        /// the start's first, as the wealth matrix's rows.
        /// </summary>
        private void PrepareDateRows()
        {
            IScenarioVariableMessage start = ScenarioValue(TScenarioParameterID.CashFlowStartDate);
            IScenarioVariableMessage horizon = ScenarioValue(TScenarioParameterID.TimeHorizon);
            IScenarioVariableMessage frequency = ScenarioValue(TScenarioParameterID.ActiveFrequency);
            if (start == null || !start.DateValue.HasValue || horizon == null || !horizon.DoubleValue.HasValue || frequency == null)
            {
                return;
            }
            int monthsPerPeriod = 12 / BelteTro.Utility.FrequencyToInt((TFrequency)frequency.EnumIntValue);
            int periods = (int)Math.Round(horizon.DoubleValue.Value * BelteTro.Utility.FrequencyToInt((TFrequency)frequency.EnumIntValue));
            foreach (DataTable table in new DataTable[] { WealthDataSet.TargetWealthProbability, WealthDataSet.WealthPotential, WealthDataSet.CashFlowSchedule, WealthDataSet.WealthDistributionTulip })
            {
                table.Rows.Clear();
                for (int t = 0; t <= periods; t++)
                {
                    DataRow row = table.NewRow();
                    row["Date"] = start.DateValue.Value.AddMonths(t * monthsPerPeriod);
                    table.Rows.Add(row);
                }
            }
        }

        /// <summary>A chart data grid or the schedule grid shows the selected portfolios' columns in their order.</summary>
        private void FilterGridWithSelectedPortfoliosCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful && m.IntCollection != null && control is GridControl)
            {
                List<IntData> selected = m.IntCollection.Collection.ToList();
                if (m.CallbackID == TGUIElementID.kguiWealthAnalysisValues)
                {
                    // The schedule shows in its banded view, a band for each kind of cash flow
                    SetScheduleGridDataBindings((GridControl)control);
                    FilterScheduleGridWithSelectedPortfolios((GridControl)control, selected);
                }
                else
                {
                    // The grid's columns are its table's (a column per portfolio the page has figures for),
                    // formatted for the grid's analysis type as the page formats them at its start
                    (((GridControl)control).MainView as DevExpress.XtraGrid.Views.Grid.GridView).PopulateColumns();
                    FormatChartDataGrid((GridControl)control, s_dataGridTypes[m.CallbackID]);
                    FilterChartDataGridWithSelectedPortfolios((GridControl)control, selected);
                }
            }
        }

        /// <summary>A portfolio's wealth figure goes into the table of the chart or schedule that asked for it.</summary>
        private void GetWealthFiguresCallback(object control, IPortfolioAttributeMessage m)
        {
            if (!m.Successful || m.MatrixData == null || !m.MatrixData.IsValidData())
            {
                return;
            }
            string portfolioDisplayName = GetPortfolioDisplayName(m.PortfolioID, PortfoliosDataSet.PortfoliosList);
            m_chartControl = control as NChartControl ?? m_chartControl;
            Color color = PortfolioSeriesColor[Math.Max(0, m_selectedPortfolios.FindIndex(p => p.Value == m.PortfolioID)) % PortfolioSeriesColor.Count];
            switch (m.AttributeType)
            {
                case TPortfolioAttributeType.WealthDistribution:
                    PopulateWealthDistributionTable(m.PortfolioID, m.MatrixData, portfolioDisplayName, WealthDataSet);
                    if (m_chartControl != null)
                        WFChartViewController.PopulateWealthDistributionChart(m_chartControl, m_chartControl.Charts[0], m_selectedPortfolios, WealthDataSet);
                    break;
                case TPortfolioAttributeType.TargetWealthProbability:
                    PopulateTargetWealthProbabilityTable(m.PortfolioID, m.MatrixData, portfolioDisplayName);
                    if (m_chartControl != null)
                    {
                        WFChartViewController.LineSeriesCreator(m_chartControl, 1, m.PortfolioID, WealthDataSet.TargetWealthProbability, WealthDataSet.TargetWealthProbability.DateColumn.ColumnName, color);
                        FormatDateChart(1, WFChartViewController.FormatAxisForPercentNevron);
                    }
                    break;
                case TPortfolioAttributeType.WealthPotential:
                    PopulateWealthPotentialDataTable(m.PortfolioID, m.MatrixData, portfolioDisplayName);
                    if (m_chartControl != null)
                    {
                        WFChartViewController.LineSeriesCreator(m_chartControl, 2, m.PortfolioID, WealthDataSet.WealthPotential, WealthDataSet.WealthPotential.DateColumn.ColumnName, color);
                        FormatDateChart(2, WFChartViewController.FormatAxisForCurrencyNevron);
                    }
                    break;
                case TPortfolioAttributeType.TulipDistribution:
                    PopulateWealthDistributionTulipTable(m.MatrixData, WealthDataSet);
                    IScenarioVariableMessage targetHorizon = ScenarioValue(TScenarioParameterID.WealthAnalysisTargetHorizon);
                    IScenarioVariableMessage frequency = ScenarioValue(TScenarioParameterID.ActiveFrequency);
                    if (m_chartControl != null && targetHorizon != null && targetHorizon.DoubleValue.HasValue && frequency != null)
                        WFChartViewController.PopulateWealthDistributionTulipChart(m_chartControl, 3, WealthDataSet, targetHorizon.DoubleValue.Value, (TFrequency)frequency.EnumIntValue, PortfolioSeriesColor);
                    break;
                // The schedule's contributions, disbursements and net cash flows, as the wealth
                // calculator gives them from the cash-flow calculation's matrices
                case TPortfolioAttributeType.MedianSchedule:
                    PopulateContributions(m.PortfolioID, m.MatrixData);
                    break;
                case TPortfolioAttributeType.LowPercentileSchedule:
                    PopulateDisbursements(m.PortfolioID, m.MatrixData);
                    break;
                case TPortfolioAttributeType.HighPercentileSchedule:
                    PopulateNetCashFlowSchedule(m.PortfolioID, m.MatrixData);
                    break;
            }
        }

        /// <summary>A chart of figures for each period: the periods' dates along it, the figures
        /// in their format up it.</summary>
        private void FormatDateChart(int chartIndex, Action<NAxis> formatFigures)
        {
            IScenarioVariableMessage targetHorizon = ScenarioValue(TScenarioParameterID.WealthAnalysisTargetHorizon);
            IScenarioVariableMessage frequency = ScenarioValue(TScenarioParameterID.ActiveFrequency);
            NChart chart = m_chartControl.Charts[chartIndex];
            if (targetHorizon != null && targetHorizon.DoubleValue.HasValue && frequency != null)
                WFChartViewController.FormatAxisForDateTimeNevron(chart.Axis(StandardAxis.PrimaryX), targetHorizon.DoubleValue.Value, (TFrequency)frequency.EnumIntValue);
            formatFigures(chart.Axis(StandardAxis.PrimaryY));
        }

        /// <summary>The analysis type list selects the model's analysis type.</summary>
        private void GetAnalysisTypeCallback(object control, IScenarioVariableMessage m)
        {
            GetWealthAnalysisScenarioValueCallback(control, m);
            if (m.Successful && control is ListBoxControl)
            {
                ListBoxControl list = (ListBoxControl)control;
                list.Tag = new object();
                list.SelectedValue = SelectedAnalysisType.ToString();
                list.Tag = null;
            }
        }

        /// <summary>The defined rules grid shows the rules the wealth configuration page saved.</summary>
        private void GetDefinedWealthRulesCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful && !string.IsNullOrEmpty(m.StringValue))
            {
                WealthRules = DeserializeCashFlowRules(m.StringValue);
                RefreshCashFlowRulesDataTable(WealthConfigDataSet.WealthRules, WealthRules);
            }
        }

        /// <summary>The analysis type each chart data grid shows the figures of, and is formatted for, under
        /// both IDs the form registers it by (the tulip grid's, as its chart's, is none the list offers).</summary>
        private static readonly Dictionary<TGUIElementID, TWealthAnalysisType> s_dataGridTypes = new Dictionary<TGUIElementID, TWealthAnalysisType>
        {
            { TGUIElementID.kguiWealthAnalysisDistributionDataGrid, TWealthAnalysisType.WealthDistribution },
            { TGUIElementID.kguiWealthAnalysisProbabilityDataGrid, TWealthAnalysisType.TargetWealthProbability },
            { TGUIElementID.kguiWealthAnalysisPotentialDataGrid, TWealthAnalysisType.WealthPotential },
            { TGUIElementID.kguiWealthAnalysisDistributionDataTable, TWealthAnalysisType.WealthDistribution },
            { TGUIElementID.kguiWealthAnalysisProbabilityDataTable, TWealthAnalysisType.TargetWealthProbability },
            { TGUIElementID.kguiWealthAnalysisPotentialDataTable, TWealthAnalysisType.WealthPotential },
            { TGUIElementID.kguiWealthAnalysisTulipDataTable, TWealthAnalysisType.None },
        };

        /// <summary>Keeps the analysis type and the confidence the page's tables are filled by, and
        /// shows the chosen type's chart and data grid.</summary>
        private void GetWealthAnalysisScenarioValueCallback(object control, IScenarioVariableMessage m)
        {
            if (!m.Successful)
            {
                return;
            }
            if (m.ParameterID == TScenarioParameterID.WealthAnalysisAnalysisType)
            {
                SelectedAnalysisType = (TWealthAnalysisType)m.EnumIntValue;
                // The chosen type's chart (the charts stand in the types' order) and data grid are
                // shown, the others hidden
                TWealthAnalysisType gridType;
                if (m.CallbackID == TGUIElementID.kguiWealthAnalysisDistributionChartControl && control is NChartControl && (int)SelectedAnalysisType < ((NChartControl)control).Charts.Count)
                    WFChartViewController.ChartVisibilityToggle((NChartControl)control, (int)SelectedAnalysisType, true);
                else if (s_dataGridTypes.TryGetValue(m.CallbackID, out gridType) && control is GridControl)
                    WFChartViewController.GridControlVisibilityToggle((GridControl)control, gridType == SelectedAnalysisType);
            }
            else if (m.ParameterID == TScenarioParameterID.WealthAnalysisWealthConfidence && m.DoubleValue.HasValue)
            {
                WealthConfidence = m.DoubleValue.Value;
            }
        }
        #endregion

        /// <summary>The inflation adjustment combo shows the adjustment type's display string.</summary>
        private void GetInflationAdjustmentTypeCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful && control is Control)
            {
                Control combo = (Control)control;
                combo.Tag = new object();
                combo.Text = Utility.InflationAdjustmentTypeToString((TInflationAdjustmentType)m.EnumIntValue);
                combo.Tag = null;
            }
        }

        /// <summary>The overlay asking for a new simulation, over the page's panel, while the simulation is stale.</summary>
        public void FeedbackOverlayHelper(Control parentControl)
        {
            FeedbackOverlayHelperForSimulationMatrix(parentControl);
        }

        public new void SetShowRealWealthResults(TGUIElementID callbackID, bool showRealResults)
        {
            base.SetShowRealWealthResults(callbackID, showRealResults);
        }

        public void SetInflationAdjustmentType(TGUIElementID callbackID, TInflationAdjustmentType type)
        {
            SetScenarioVariable(TScenarioParameterID.InflationAdjustmentType, callbackID, typeof(TInflationAdjustmentType), (int)type, TScenarioID.Default);
        }

        /// <summary>The instrument travels as the index of the inflation instrument combo's item.</summary>
        public void SetInflationInstrument(TGUIElementID callbackID, int instrumentIndex)
        {
            SetScenarioVariable(TScenarioParameterID.InflationInstrument, callbackID, instrumentIndex, TScenarioID.Default);
        }
    }
}
