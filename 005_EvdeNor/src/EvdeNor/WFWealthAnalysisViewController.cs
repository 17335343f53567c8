using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTroTypes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using EvdeNor.Datasets;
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
                TGUIElementID.kguiWealthAnalysisCummulativeImpactPanel, TGUIElementID.kguiWealthAnalysisDefinedWealthRules, TGUIElementID.kguiWealthAnalysisSelectedPortfolios })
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
            foreach (IntData portfolioID in m_selectedPortfolios)
            {
                foreach (KeyValuePair<TGUIElementID, TPortfolioAttributeType[]> element in m_attributesByElement)
                {
                    foreach (TPortfolioAttributeType attribute in element.Value)
                    {
                        GetPortfolioAttribute(attribute, element.Key, portfolioID.Value.Value);
                    }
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
                    FilterScheduleGridWithSelectedPortfolios((GridControl)control, selected);
                }
                else
                {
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
            switch (m.AttributeType)
            {
                case TPortfolioAttributeType.WealthDistribution:
                    PopulateWealthDistributionTable(m.PortfolioID, m.MatrixData, portfolioDisplayName, WealthDataSet);
                    break;
                case TPortfolioAttributeType.TargetWealthProbability:
                    PopulateTargetWealthProbabilityTable(m.PortfolioID, m.MatrixData, portfolioDisplayName);
                    break;
                case TPortfolioAttributeType.WealthPotential:
                    PopulateWealthPotentialDataTable(m.PortfolioID, m.MatrixData, portfolioDisplayName);
                    break;
                case TPortfolioAttributeType.TulipDistribution:
                    PopulateWealthDistributionTulipTable(m.MatrixData, WealthDataSet);
                    break;
                case TPortfolioAttributeType.base_portfolio_daily_contributions:
                    PopulateContributions(m.PortfolioID, m.MatrixData);
                    break;
                case TPortfolioAttributeType.base_portfolio_daily_disbursements:
                    PopulateDisbursements(m.PortfolioID, m.MatrixData);
                    break;
                case TPortfolioAttributeType.base_portfolio_daily_net_cash_flows:
                    PopulateNetCashFlowSchedule(m.PortfolioID, m.MatrixData);
                    break;
            }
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

        /// <summary>Keeps the analysis type and the confidence the page's tables are filled by.</summary>
        private void GetWealthAnalysisScenarioValueCallback(object control, IScenarioVariableMessage m)
        {
            if (!m.Successful)
            {
                return;
            }
            if (m.ParameterID == TScenarioParameterID.WealthAnalysisAnalysisType)
            {
                SelectedAnalysisType = (TWealthAnalysisType)m.EnumIntValue;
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
