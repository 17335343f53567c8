/*
 * Drives a risk view's WinForms controls: it ties asset, risk estimate and correlation grids, risk
 * type lists and tabs, threshold editors, a half-life label and a quiet/turbulent bar chart to
 * scenario variables and messages. The constructor registers a callback and an outside-change
 * handler for each GUI element id. RepopulateForm then initializes the datasets, hooks the grid
 * edit and paste handlers, and starts each element's request. Callbacks write into RiskDataSet and
 * CorrelationsDataSet, which the grids display, and several of them refresh other elements, such
 * as the PSD label after correlations arrive. User edits and pastes go back out through
 * SetRiskViews and SetCorrelationViews.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using WPA30Messaging;
using BelteTroTypes;
using EvdeNor.Datasets;
using WPA30Session;
using BelteTro;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.GraphicsCore;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace EvdeNor
{
    /// <summary>
    /// Risk view controller for the WinForms front end. The same scenario variable is often bound
    /// to several controls, and callbacks refresh each other's elements, so one reply can update a
    /// grid, a list, a tab and a label in turn.
    /// </summary>
    public class WFRiskViewController : RiskViewController
    {
        #region Private Members
        /// <summary>
        /// Last start date of the common date range received. It is kept so that each date callback
        /// can label the radio group with both bounds, and it stays null until
        /// GetCommonMinDateForRadioGroupCallback has run.
        /// </summary>
        private DateTime? m_commonMinDate;
        /// <summary>
        /// Last end date of the common date range received. It is the counterpart of
        /// m_commonMinDate and stays null until GetCommonMaxDateForRadioGroupCallback has run.
        /// </summary>
        private DateTime? m_commonMaxDate;
        #endregion

        /********************** Constructor/Destructor **********************/
        #region Constructor/Destructor
        public WFRiskViewController(WPA30Session.Session session)
            : base(session)
        {
            // Populate the dictionaries with delegates to perform actions
            // when InitiateGUIElementAction gets called.
            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.GUIElementIdRiskViewAssetsGrid,
                TMessageSubject.Asset,
                TMessageAction.Get,
                GetSelectedAssetsGridCallback,
                true);   
            
            // The assets grid also listens for changes to the selected asset series. Those changes
            // go to the shared OnExternalObserverObjectChange, so a new selection can reach
            // GetSelectedAssetsGridCallback again.
            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.GUIElementIdRiskViewAssetsGrid,
                TExternalObserverObject.ExternalObserverObjectRiskSelectedAssetSeries,
                OnExternalObserverObjectChange,                
                true);

            // The same asset request feeds the correlations tables.
            // GetSelectedAssetsCorrelationsCallback builds one row and one column per asset in
            // every risk type table.
            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.GUIElementIdRiskViewCorrelationsAssetsGrid,
                TMessageSubject.Asset,
                TMessageAction.Get,
                GetSelectedAssetsCorrelationsCallback,
                true);

            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.GUIElementIdRiskViewCorrelationsAssetsGrid,
                TExternalObserverObject.ExternalObserverObjectRiskSelectedAssetSeries,
                OnExternalObserverObjectChange,
                true);

            // The OB asset combo is filled with asset display names, in the same order as the
            // asset names in the reply.
            m_CommonViewController.PopulateInitiateActionDictionary(
				TGUIElementID.GUIElementIdRiskViewOBAssetCombo,
				TMessageSubject.Asset,
				TMessageAction.Get,
				GetSelectedAssetsListCallback,
				true);
			
            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.GUIElementIdRiskViewOBAssetCombo,
                TExternalObserverObject.ExternalObserverObjectRiskSelectedAssetSeries,
                OnExternalObserverObjectChange,
                true);

            // Each reply carries one estimate for one asset and one risk type.
            // GetRiskEstimateGridCallback writes it into the matching AssetRisk row and column.
            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.GUIElementIdRiskAssetRiskEstimateGrid,
                TMessageSubject.RiskEstimate,
                TMessageAction.Get,
                GetRiskEstimateGridCallback,
                false);

            // When estimates go stale, OnExternalRiskEstimateGridObjectChange asks again for only
            // the asset and estimate type named in the change message, not for the whole grid.
            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.GUIElementIdRiskAssetRiskEstimateGrid,
                TExternalObserverObject.AssetRiskEstimates,
                OnExternalRiskEstimateGridObjectChange,
                false);

            // UseAfterTax drives two controls, this grid and the risk type list below. The grid
            // callback picks which estimate columns are shown, and the list callback filters which
            // risk types can be chosen.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskShowAfterTaxGrid,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.UseAfterTax,
                GetUseAfterTaxGridCallback,
                OnScenarioVariableExternalObjectChange);

            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskShowAfterTaxList,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.UseAfterTax,
                GetUseAfterTaxListCallback,
                OnScenarioVariableExternalObjectChange);

            // The IB correlations grid gets the correlation values for one risk type per reply. A
            // change in AssetCorrelations makes OnCorrelationsGridExternalObjectChange ask again
            // for the risk type named in the change message.
            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.GUIElementIdRiskIBCorrelationsGrid,
                TMessageSubject.AssetCorrelations,
                TMessageAction.Get,
                GetCorrelationsCallback,
                true);

            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.GUIElementIdRiskIBCorrelationsGrid,
                TExternalObserverObject.AssetCorrelations,
                OnCorrelationsGridExternalObjectChange,
                true);
			
            // This element uses ActionUpdateAndGetList rather than Get. Its reply is handled by
            // CalculateCorrelationViewsCallback, which fills the correlation table and then
            // rebinds the correlations grid. Outside changes are deliberately ignored through
            // DummyOnExternalObjectChange.
            PopulateCommonObserverDictionary(
                TGUIElementID.GUIElementIdRiskAssetCorrelationsGrid,
                TMessageSubject.AssetCorrelations,
                TMessageAction.ActionUpdateAndGetList,
                TExternalObserverObject.AssetCorrelations,
                CalculateCorrelationViewsCallback,
                DummyOnExternalObjectChange,
                false);

            // ActiveRiskEstimationType is bound to five elements: this grid, the list, the tab
            // control, the correlations grid and the PSD label. A single change of the active risk
            // type therefore bolds a column, moves the list selection, switches the tab, rebinds
            // correlations and relabels the PSD state.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewRiskType,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ActiveRiskEstimationType,
                GetActiveRiskTypeGridCallback,
                OnScenarioVariableExternalObjectChange);

            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewRiskTypeList,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ActiveRiskEstimationType,
                GetActiveRiskTypeListCallback,
                OnScenarioVariableExternalObjectChange);

            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewRiskTypeTab,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ActiveRiskEstimationType,
                GetActiveRiskTypeTabCallback,
                OnScenarioVariableExternalObjectChange);

            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewCorrelationsGrid,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ActiveRiskEstimationType,
                GetActiveRiskTypeCorrelationsGridCallback,
                OnScenarioVariableExternalObjectChange);

            // The PSD label's callback reads its control as an object array that holds a
            // LabelControl and an ErrorProvider, not as a single control.
            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewCorrelationsPSDLabel,
                TScenarioParameterID.ActiveRiskEstimationType,
                GetActiveRiskTypePSDLabelCallback,
                OnScenarioVariableExternalObjectChange);

            // The decay rate is shown in decimal mode. A change to it also recomputes the
            // half-life label, through OnDecayHalfLifeExternalObjectChange.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskDecayFactorSpinEditor,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskViewsExponentialDecayRate,
                GetScenarioVariableForSpinEditDecimal,
                OnDecayHalfLifeExternalObjectChange);

            // The frequency combo needs no fill from the reply, hence DummyCallback. It is
            // registered so that a change of ActiveFrequency relabels the half-life, because the
            // label names days, weeks, months and so on.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskHalfLifeFrequencyCombo,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ActiveFrequency,
                DummyCallback,
                OnDecayHalfLifeExternalObjectChange);

            // The half-life label is filled from a bundled reply. GetDecayHalflifeLabelCallback
            // reads the decay factor from slot [0,0] and the frequency from slot [0,1].
            m_CommonViewController.PopulateInitiateActionDictionary(
                    TGUIElementID.GUIElementIdRiskDecayFactorHalflifeLabel,
                    TMessageSubject.BundledMessages,
                    TMessageAction.Get,
                    GetDecayHalflifeLabelCallback,
                    false);

            // Changes to this observer object are ignored here. The label is refreshed through
            // OnDecayHalfLifeExternalObjectChange instead.
            m_CommonViewController.PopulateObserverDictionary(
                    TGUIElementID.GUIElementIdRiskDecayFactorHalflifeLabel,
                    TExternalObserverObject.ExternalObserverObjectAAADV1D,
                    DummyOnExternalObjectChange,
                    false);

            // The MLE radio group and the rolling frequency combo below share
            // RiskViewsUseHistoricalMLE. The combo's callback enables it only when that value is
            // Rolling.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskVolHistMLERadioGroup,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskViewsUseHistoricalMLE,
                GetUseHistoricalMLERadioCallback,
                OnScenarioVariableExternalObjectChange);

            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskVolHistMLERollingFrequencyCombo,
                TScenarioParameterID.RiskViewsUseHistoricalMLE,
                GetUseHistoricalMLEComboCallback,
                OnScenarioVariableExternalObjectChange);

            // The rolling frequency combo selects the TRollingFrequency value of
            // VolatilityRollingFrequency.
            PopulateCommonScenarioDictionary(
                            TGUIElementID.GUIElementIdRiskVolRollingFrequencyCombo,
                            TScenarioParameterID.VolatilityRollingFrequency,
                            GetRollingFrequencyForComboBoxCallback,
                            OnScenarioVariableExternalObjectChange);

            // The three turbulence threshold spin editors show the threshold they set
            // (RiskViewsTurbulentThreshold), the blend spin editor the blend probability
            // (RiskViewsBlendProbability), the names the quiet/turbulent calculator reads.
            // Editing one threshold updates the others.
            m_CommonViewController.PopulateScenarioDictionary(
                            TGUIElementID.GUIElementIdRiskVolHistTimeSpinEditor,
                            TMessageSubject.ScenarioVariable,
                            TMessageAction.Get,
                            TScenarioParameterID.RiskViewsTurbulentThreshold,
                            GetScenarioVariableForSpinEditSwitchable,
                            OnScenarioVariableExternalObjectChange);

            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskVolRollingTimeSpinEditor,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskViewsTurbulentThreshold,
                GetScenarioVariableForSpinEditSwitchable,
                OnScenarioVariableExternalObjectChange);
             
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskHalfLifeTimeSpinEditor,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskViewsTurbulentThreshold,
                GetScenarioVariableForSpinEditSwitchable,
                OnScenarioVariableExternalObjectChange);

            // This editor reads RiskViewsBlendProbability. It uses the same switchable spin
            // formatting as the threshold editors above.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskVolHistPreEWMATimeSpinEditor,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.RiskViewsBlendProbability,
                GetScenarioVariableForSpinEditSwitchable,
                OnScenarioVariableExternalObjectChange);

            // The asset is picked by matching the stored series name against AssetRisk row order.
            // The combo's items must therefore follow the same order as that table's rows.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskOBAssetCombo,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ScenarioParameterBasicSelectedSeries,
                GetSeriesThresholdAssetComboCallback,
                OnScenarioVariableExternalObjectChange);

            // Only the two TOperators values that GetSeriesThresholdOperatorComboCallback maps to
            // ">=" and "<=" select an item. Any other value sets an empty selection.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskOBOperatorCombo,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ScenarioParameterRiskThresholdOperator,
                GetSeriesThresholdOperatorComboCallback,
                OnScenarioVariableExternalObjectChange);

            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskOBThresholdSpinEditor,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ScenarioParameterRiskThresholdValue,
                GetSeriesThresholdValueSpinCallback,
                OnScenarioVariableExternalObjectChange);

            // ScenarioParameterRiskThresholdType is bound twice. The callback for this id reads
            // its control as a SpinEdit and reformats it by threshold type, while the recessions
            // combo below shows the type as text.
            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskOBCombo,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ScenarioParameterRiskThresholdType,
                GetSeriesThresholdValueTypeSpinCallback,
                OnScenarioVariableExternalObjectChange);

            m_CommonViewController.PopulateScenarioDictionary(
                TGUIElementID.GUIElementIdRiskOBRecessionsCombo,
                TMessageSubject.ScenarioVariable,
                TMessageAction.Get,
                TScenarioParameterID.ScenarioParameterRiskThresholdType,
                GetSeriesThresholdValueTypeComboCallback,
                OnScenarioVariableExternalObjectChange);

            // The turbulence chart is drawn from a bundled reply whose four slots hold the dates,
            // the values, the threshold and the frequency. A change to that bundle's observer
            // object is ignored here.
            PopulateCommonObserverDictionary(
                TGUIElementID.GUIElementIdRiskTurbulenceChart,
                TMessageSubject.BundledMessages,
                TMessageAction.Get,
                TExternalObserverObject.ExternalObserverObjectAAADV1D,
                GetTurbulenceChartDataCallback,
                DummyOnExternalObjectChange,
                false);

            // None of the four turbulence editors needs a fill from the reply. A change to any of
            // them redraws the whole chart through
            // OnTurbulenceChartExternalScenarioVariableObjectChange.
            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskTurbulencePercentileSpinEditor,
                TScenarioParameterID.ScenarioParameterRiskAADVThresholdSpecifier,
                DummyCallback,
                OnTurbulenceChartExternalScenarioVariableObjectChange);

            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskTurbulenceConsecutiveSpinEditor,
                TScenarioParameterID.ScenarioParameterRiskConsecutiveRegimePeriods,
                DummyCallback,
                OnTurbulenceChartExternalScenarioVariableObjectChange);

            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskTurbulenceMinPerSpinEditor,
                TScenarioParameterID.ScenarioParameterRiskRegimeChangeMinPeriodSpacing,
                DummyCallback,
                OnTurbulenceChartExternalScenarioVariableObjectChange);

            // ActiveFrequency is also registered for the half-life frequency combo. A frequency
            // change can therefore both relabel the half-life and redraw the turbulence chart.
            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskTurbulenceFrequencyCombo,
                TScenarioParameterID.ActiveFrequency,
                DummyCallback,
                OnTurbulenceChartExternalScenarioVariableObjectChange);

            // Custom labels go to two places: the risk type list text and the risk grid column
            // captions. Each label is applied to a risk type and to its after-tax counterpart.
            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewsCustomLabelsListBox,
                TScenarioParameterID.RiskViewsCustomLabels,
                GetRiskViewsCustomLabelsForListBoxCallback,
                OnScenarioVariableExternalObjectChange);

            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewsCustomLabelsGrid,
                TScenarioParameterID.RiskViewsCustomLabels,
                GetRiskViewsCustomLabelsForGridCallback,
                OnScenarioVariableExternalObjectChange);

            // The list-box visibility callback updates the RiskTypes rows and then re-runs the
            // after-tax grid element, so that hidden risk types lose their columns.
            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewsVisibilityListBox,
                TScenarioParameterID.RiskViewsVisibilities,
                GetRiskViewsVisibilityForListBoxCallback,
                OnScenarioVariableExternalObjectChange);

            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskViewsVisibilityGrid,
                TScenarioParameterID.RiskViewsVisibilities,
                GetRiskViewsVisibilityForGridCallback,
                OnScenarioVariableExternalObjectChange);
            
            // The start and end of the common date range land in two callbacks. Each callback
            // stores its own bound and relabels the same radio group with both bounds.
            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskStatTestDateRadioButtonGroup,
                TScenarioParameterID.CommonDateStart,
                GetCommonMinDateForRadioGroupCallback,
                OnScenarioVariableExternalObjectChange);

            PopulateCommonScenarioDictionary(
                TGUIElementID.GUIElementIdRiskStatTestDateMaxDateEditor,
                TScenarioParameterID.CommonDateEnd,
                GetCommonMaxDateForRadioGroupCallback,
                OnScenarioVariableExternalObjectChange);
        }

        ~WFRiskViewController()
        {
        }
        #endregion

        #region Other Methods
        #region Grid Paste Clipboard
        /// <summary>
        /// Hooks edit and paste handling on both grids. Plain cell edits go through
        /// CellValueChanged, while pastes go through the DataTable ColumnChanged event and the
        /// correlations grid's TextChanged event. The paste handlers check isPasteFromClipboard, so
        /// they stay idle during normal edits.
        /// </summary>
        private void InitializeGridPastingEventHandlers()
        {
            GridControl aRisksGridControl = m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskAssetRiskEstimateGrid] as GridControl;
            GridControl aCorrelationsGridControl = m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskIBCorrelationsGrid] as GridControl;

            // The handler is attached to the AssetRisk table that RiskDataSet holds when this
            // runs. It fires on every column change, including those made by callbacks, and acts
            // only while a paste is under way.
            RiskDataSet.AssetRisk.ColumnChanged += new DataColumnChangeEventHandler(DoOnAssetRiskColumnChangedForPasteFromClipboard);
            // The correlations grid reports a finished paste through its TextChanged event.
            // DoOnCorrelationsTextChangedForPasteFromClipboard waits for isEndPasteFromClipboard
            // so that it runs once after all cells are set.
            aCorrelationsGridControl.TextChanged += new EventHandler(DoOnCorrelationsTextChangedForPasteFromClipboard);
            (aRisksGridControl.MainView as GridView).CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(RiskCellValueChanged);
            (aCorrelationsGridControl.MainView as GridView).CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(CorrCellValueChanged);
        }

        #endregion

        /********************** PUBLIC OPERATIONS **********************/

        public void RepopulateForm()
        {
            // Both datasets must exist before the handlers are hooked and before any callback
            // writes rows, because the handlers and callbacks use RiskDataSet and
            // CorrelationsDataSet directly.
            InitializeRiskDataSet();
            InitializeCorrelationsDataSet();
            InitializeGridPastingEventHandlers();

            // The asset grid comes first. Its callback creates the AssetRisk rows that the
            // estimate, label and threshold callbacks later look up by series name.
            m_CommonViewController.InitiateGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewAssetsGrid,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskViewAssetsGrid]);

            m_CommonViewController.InitiateGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewCorrelationsAssetsGrid,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskViewCorrelationsAssetsGrid]);

            m_CommonViewController.InitiateGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewOBAssetCombo,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskViewOBAssetCombo]);

            // The after-tax grid step decides which estimate columns are visible, and the list
            // step sets the filtered risk type list that the active risk type list callback
            // searches.
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskShowAfterTaxGrid,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskShowAfterTaxGrid]);

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskShowAfterTaxList,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskShowAfterTaxList]);

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewRiskType,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskViewRiskType]);

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewRiskTypeList,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskViewRiskTypeList]);

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewRiskTypeTab,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskViewRiskTypeTab]);

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewCorrelationsGrid,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskViewCorrelationsGrid]);

            // This form passes only the id. The surrounding m_CommonViewController calls hand over
            // the control from m_GUIElementControlDictionary explicitly.
            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewCorrelationsPSDLabel);

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskDecayFactorSpinEditor,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskDecayFactorSpinEditor]);

            // The half-life label depends on two scenario variables, the decay factor and the
            // frequency. It is requested separately after the decay factor editor has been set.
            GetDecayHalfLifeLabelData();

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskVolHistMLERadioGroup,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskVolHistMLERadioGroup]);
            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskVolRollingFrequencyCombo);
            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskVolHistMLERollingFrequencyCombo);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskVolHistTimeSpinEditor,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskVolHistTimeSpinEditor]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskVolRollingTimeSpinEditor,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskVolRollingTimeSpinEditor]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskHalfLifeTimeSpinEditor,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskHalfLifeTimeSpinEditor]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskVolHistPreEWMATimeSpinEditor,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskVolHistPreEWMATimeSpinEditor]);

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskOBAssetCombo,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskOBAssetCombo]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskOBOperatorCombo,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskOBOperatorCombo]);
            
            // RiskOBCombo is registered with m_CommonViewController but started through the
            // one-argument form, unlike the other OB elements around it.
            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskOBCombo);

            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskOBThresholdSpinEditor,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskOBThresholdSpinEditor]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskOBRecessionsCombo,
                m_GUIElementControlDictionary[TGUIElementID.GUIElementIdRiskOBRecessionsCombo]);

            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewsCustomLabelsListBox);

            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewsCustomLabelsGrid);

            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewsVisibilityListBox);
            
            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskViewsVisibilityGrid);

            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskStatTestDateRadioButtonGroup);

            InitiateScenarioVariableGUIElementAction(
                TGUIElementID.GUIElementIdRiskStatTestDateMaxDateEditor);

            // The turbulence chart is requested last, so it is drawn after the other controls have
            // been filled.
            GetTurbulenceChartData(false);
        }
        
        /********************** VIEW CALLBACKS **********************/
        #region Asset Grid

        public void GetSelectedAssetsGridCallback(object control, IAssetsMessage m)
        {
            // On a successful reply the AssetRisk table is rebuilt with one row per asset, in
            // message order, before anything asks for estimates. The estimate callback ignores
            // assets that have no row.
            if (m.Successful)
            {
                GridControl aGridControl = control as GridControl;
                GridView gridView = aGridControl.MainView as GridView;

                // Clearing drops the previous selection's rows, so assets that are no longer
                // selected vanish and their late estimate replies find no row.
                RiskDataSet.AssetRisk.Clear();

                for (int i = 0; i < m.AssetNames.Count; i++)
                {
                    RiskDataSet.AssetRiskRow aRow = RiskDataSet.AssetRisk.NewRow() as RiskDataSet.AssetRiskRow;
                    aRow.SeriesName = m.AssetNames[i];
                    aRow.DisplayName = m.AssetDisplayNames[i];
                    // Order records the asset's position in the reply. For assets A, B, C the
                    // values are 0, 1, 2, and WFViewController.SortByDisplayOrder is applied to
                    // the grid afterwards.
                    aRow.Order = i;                    
                    RiskDataSet.AssetRisk.Rows.Add(aRow);
                }

				// Observers are registered for the assets now in the table, so that later changes
				// to their estimates and correlations reach OnExternalRiskEstimateGridObjectChange
				// and OnCorrelationsGridExternalObjectChange.
				RegisterToMonitorExternalObserverForAllAssets(
					TGUIElementID.GUIElementIdRiskAssetRiskEstimateGrid,
					TExternalObserverObject.AssetRiskEstimates);				

				RegisterToMonitorExternalObserverForAllAssets(
					TGUIElementID.GUIElementIdRiskIBCorrelationsGrid,
					TExternalObserverObject.AssetCorrelations);				

                // All estimates are requested for the rows just added. Each answer arrives through
                // GetRiskEstimateGridCallback and fills one cell.
                GetAllRiskEstimates(TGUIElementID.GUIElementIdRiskAssetRiskEstimateGrid);

                aGridControl.BeginUpdate();

                aGridControl.DataSource = RiskDataSet;
                // DataTable.ToString yields the table name when the table has no display
                // expression, so this binds the grid to the AssetRisk table of the dataset.
                aGridControl.DataMember = RiskDataSet.AssetRisk.ToString();

                aGridControl.EndUpdate();
                aGridControl.RefreshDataSource();

                RepositoryItemTextEdit rrEdit;

                // Every risk view type column gets its own plain text editor. The column names are
                // the enum names, so each TAssetRiskEstimates in RiskViewsTypes must have a
                // matching grid column or the indexer returns null.
                foreach (TAssetRiskEstimates aRiskType in BelteTro.Utility.RiskViewsTypes)
                {
                    rrEdit = new RepositoryItemTextEdit();
                    gridView.Columns[aRiskType.ToString()].ColumnEdit = rrEdit;
                }
                WFViewController.SortByDisplayOrder(aGridControl.MainView as GridView);
            }

        }

        public void GetSelectedAssetsCorrelationsCallback(object control, IAssetsMessage m)
        {
            if (m.Successful)
            {
                // The grid control is fetched but not rebound here.
                // GetActiveRiskTypeCorrelationsGridCallback binds it to the table of the active
                // risk type.
                GridControl aGridControl = control as GridControl;
                GridView gridView = aGridControl.MainView as GridView;

                // Each risk type table gets one column per asset, created only once, and one fresh
                // row per asset with 1.0 on its own diagonal. Columns of assets that are no longer
                // selected are removed.
                foreach (DataTable table in CorrelationsDataSet.Tables)
                {
                    // Clear removes the rows but keeps the columns, so the column pass below works
                    // on the existing schema and keeps the columns of assets that stay selected.
                    table.Clear();

                    // Columns are walked from the end, because RemoveAt shifts every later index
                    // down. A forward loop would skip the column right after each one removed.
                    for (int c = table.Columns.Count - 1; c >= 0; c--)
                    {
                        string colName = table.Columns[c].ColumnName;
                        if (colName != "AssetID" && colName != "DisplayName" &&
                            !m.AssetNames.Contains(colName))
                        {
                            table.Columns.RemoveAt(c);
                        }
                    }

                    for (int i = 0; i < m.AssetNames.Count; i++)
                    {
                        if (!table.Columns.Contains(m.AssetNames[i]))
                        {
                            table.Columns.Add(m.AssetNames[i], typeof(double));
                            table.Columns[m.AssetNames[i]].Caption = m.AssetDisplayNames[i];
                        }

                        DataRow aRow = table.NewRow();
                        aRow["AssetID"] = m.AssetNames[i];
                        aRow["DisplayName"] = m.AssetDisplayNames[i];
                        // Only the diagonal is set. The off-diagonal cells stay DBNull until
                        // GetCorrelationsCallback fills both triangles, which relies on asset
                        // column j+2 matching row j.
                        aRow[m.AssetNames[i]] = 1.0;

                        table.Rows.Add(aRow);
                    }
                }
            }
        }

		public void GetSelectedAssetsListCallback(object control, IAssetsMessage m)
		{
            if (m.Successful)
            {
                // The items are display names in the same order as m.AssetNames, so item i stands
                // for asset i.
                ComboBoxEdit aComboBox = control as ComboBoxEdit;
                
                // Clearing first removes the previous selection's names, so the list never mixes
                // two asset sets.
                aComboBox.Properties.Items.Clear();
                aComboBox.Properties.Items.BeginUpdate();

				for (int i = 0; i < m.AssetNames.Count; i++)
				{
					aComboBox.Properties.Items.Add(m.AssetDisplayNames[i]);
				}

				aComboBox.Properties.Items.EndUpdate();
            }
		}

        public void GetRiskEstimateGridCallback(object control, IRiskEstimateMessage m)
        {
            // Each reply fills one cell: the column is named by m.RiskType.ToString() and the row
            // is found by series name. A risk type without a matching column makes the indexer
            // throw.
            if (m.Successful)
            {
                GridControl aGridControl = control as GridControl;

                RiskDataSet.AssetRiskRow aRow = RiskDataSet.AssetRisk.FindBySeriesName(m.AssetName);

                // Replies for assets that were dropped since the request find no row and are
                // ignored, but the grid is still refreshed below.
                if (aRow != null)
                {
                    aRow[m.RiskType.ToString() ] = m.RiskEstimate;
                }

                aGridControl.RefreshDataSource();
            }
        }

        public void GetCorrelationsCallback(object control, ICorrelationMessage m)
        {
            if (m.Successful)
            {
                // The flat array holds only the strictly lower triangle. For n assets it must
                // contain n(n-1)/2 values, for example 6 values for 4 assets, or k runs past its
                // end.
                double[] correlations1d = m.Correlation1D;
                // The matrix is answered under Data.
                MatrixData correlations2D = (MatrixData)(m.GetData(TMessageData.Data));

                DataTable table = CorrelationsDataSet.Tables[m.RiskType.ToString()];

                int k = 0;
                // Column 0 and column 1 are skipped here because they hold the asset name and the
                // display name. The cells below the diagonal are taken column by column from the
                // flat array, and each is shown in its mirror cell above the diagonal too, so the
                // grid holds the whole matrix. For 3 assets the matrix columns are 2 to 4. Column
                // 2 fills rows 1 and 2, column 3 fills row 2, and column 4 fills nothing. That
                // uses k = 0..2, which is n(n-1)/2 = 3 values. The array must be in exactly this
                // column-major, lower-triangle order.
                for (int j = 2; j < table.Columns.Count; j++)
                {
                    for (int i = 1 + (j - 2); i < table.Rows.Count; i++)
                    {
                        if (correlations1d != null)
                        {
                            table.Rows[i][j] = table.Rows[j - 2][i + 2] = correlations1d[k++];
                        }
                        else
                        {
                            // When no flat array came back, every off-diagonal cell becomes NaN,
                            // so stale numbers from an earlier risk type are not shown.
                            table.Rows[i][j] = table.Rows[j - 2][i + 2] = double.NaN;
                        }
                    }
                }               

                // One IsCorrelationPSD row is kept per risk type. It is created on the first reply
                // and updated afterwards, so the PSD label always reads the latest state for that
                // type.
                RiskDataSet.IsCorrelationPSDRow aRow = RiskDataSet.IsCorrelationPSD.FindByRiskType(m.RiskType);

                if (aRow == null)
                {
                    RiskDataSet.IsCorrelationPSD.AddIsCorrelationPSDRow(m.RiskType, correlations2D.IsPSD);
                }
                else
                {
                    aRow.Value = correlations2D.IsPSD;
                }

                // The label is refreshed here because its callback only reads the stored PSD flag.
                // Without this call it would keep the previous state.
                InitiateScenarioVariableGUIElementAction(
                    TGUIElementID.GUIElementIdRiskViewCorrelationsPSDLabel );
                
            }
        }

        public void CalculateCorrelationViewsCallback(object control, ICorrelationMessage m)
        {
            if (m.Successful)
            {
                // This shares the table fill and PSD update with the plain correlations reply. The
                // grid element is then re-run so that it rebinds and re-requests correlations for
                // the active risk type.
                GetCorrelationsCallback(control, m);

                
                InitiateScenarioVariableGUIElementAction(
                    TGUIElementID.GUIElementIdRiskViewCorrelationsGrid ); 
            }
        }

        private void OnExternalRiskEstimateGridObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            // The message must be an OnAssetRiskEstimatesExternalObjectChangeMessage, because the
            // cast with as gives null for any other type. Only the asset and estimate type it
            // marks dirty are requested again.
            GetRiskEstimate(((m as OnAssetRiskEstimatesExternalObjectChangeMessage).AssetID),
                ((m as OnAssetRiskEstimatesExternalObjectChangeMessage).DirtyEstimateType),
                m.CallbackID);
        }

        private void OnCorrelationsGridExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            // Only the risk type named in the change message is requested again, with the
            // message's callback id passed through.
            GetCorrelations((m as OnAssetCorrelationsExternalObjectChangeMessage).RiskType,
                m.CallbackID);
        }

        private void OnDecayHalfLifeExternalObjectChange(object control, OnExternalObjectChangeMessage message)
        {
            // The shared handler runs first so the control itself is refreshed. The half-life
            // label is then rebuilt, because it depends on both the decay factor and the
            // frequency.
            OnScenarioVariableExternalObjectChange(control, message);
            GetDecayHalfLifeLabelData();
        }

        private void OnTurbulenceChartExternalScenarioVariableObjectChange(object control, OnExternalObjectChangeMessage message)
        {
            // The message's content is not used. Any change to a turbulence setting requests the
            // whole bundle again and redraws the chart.
            GetTurbulenceChartData(false);
        }

        #endregion

        #region Create Views

        private void GetScenarioVariableForSpinEditSwitchable(object control, IScenarioVariableMessage m)
        {
            // Switchable mode is used for threshold and blend values, and decimal mode for the
            // decay rate below.
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Switchable);
        }

        private void GetScenarioVariableForSpinEditDecimal(object control, IScenarioVariableMessage m)
        {
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Decimal);
        }

        public void GetSeriesThresholdAssetComboCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {                
                // The series name is matched against AssetRisk rows in row order. The resulting
                // index is used as the combo index, so both must list assets in the same order.
                String series = m.StringValue;
                RiskDataSet.AssetRiskDataTable aRiskTable = RiskDataSet.AssetRisk;
                int selectedIndex = -1;

                for (int i = 0; i < aRiskTable.Rows.Count; i++)
                {
                    if (aRiskTable[i].SeriesName == series)
                    {
                        selectedIndex = i;
                        break;
                    }
                }

                // When no row matches, the index is set to -1 and the prompt text is shown. The
                // non-null Tag marks the change as coming from code while it is made, and it is
                // cleared right after.
                if (selectedIndex == -1)
                {
                    (control as ComboBoxEdit).Tag = this;
                    (control as ComboBoxEdit).SelectedIndex = selectedIndex;
                    (control as ComboBoxEdit).Text = "Select Instrument";
                    (control as ComboBoxEdit).Tag = null;
                }
                else
                {
                    (control as ComboBoxEdit).Tag = this;
                    (control as ComboBoxEdit).SelectedIndex = selectedIndex;
                    (control as ComboBoxEdit).Tag = null;
                }
            }
        }

        public void GetSeriesThresholdOperatorComboCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                int enumInt = m.EnumIntValue;
                String operatorString;

                // The enum is mapped to the combo's item text. For example, GreaterThanOrEqual
                // selects the item ">=", and an unmapped value selects "", which matches no item.
                switch (enumInt)
                {
                    case (int)TOperators.GreaterThanOrEqual:
                        operatorString = ">=";
                        break;
                    case (int)TOperators.LessThanOrEqual:
                        operatorString = "<=";
                        break;
                    default:
                        operatorString = "";
                        break;
                }

                (control as ComboBoxEdit).Tag = this;
                (control as ComboBoxEdit).SelectedItem = operatorString;
                (control as ComboBoxEdit).Tag = null;
            }
            
        }

        public void GetSeriesThresholdValueTypeComboCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                int enumInt = m.EnumIntValue;
                
                String operatorString;

                // The type is shown by its item text, for example StandardDeviation as "Standard
                // Deviation". An unmapped value gives an empty selection.
                switch (enumInt)
                {
                    case (int)TSeriesThresholdType.PercentReturns:
                        operatorString = "Percent Returns";
                        break;
                    case (int)TSeriesThresholdType.StandardDeviation:
                        operatorString = "Standard Deviation";
                        break;
                    default:
                        operatorString = "";
                        break;
                }

                (control as ComboBoxEdit).Tag = this;
                (control as ComboBoxEdit).SelectedItem = operatorString;
                (control as ComboBoxEdit).Tag = null;
            }
        }

        public void GetSeriesThresholdValueSpinCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                SpinEdit sEditor = control as SpinEdit;
                // A new object in Tag marks the value change as made by code. The reply's double
                // must be present and must fit in a decimal, or the conversion throws.
                sEditor.Tag = new Object();
                sEditor.Value = (decimal)m.DoubleValue.Value;
                sEditor.Tag = null;
            }
        }

        public void GetSeriesThresholdValueTypeSpinCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                SpinEdit sEditor = control as SpinEdit;

                int enumInt = m.EnumIntValue;

                // The threshold value's format follows its type. Percent returns use switchable
                // display, standard deviations use plain decimals, and other types leave the
                // format unchanged.
                switch (enumInt)
                {
                    case (int)TSeriesThresholdType.PercentReturns:
                        WFFormattingHelper.FormatSpinEdit(sEditor, m_Session.Preferences, TDisplayMode.Switchable);
                        break;
                    case (int)TSeriesThresholdType.StandardDeviation:
                        WFFormattingHelper.FormatSpinEdit(sEditor, m_Session.Preferences, TDisplayMode.Decimal);
                        break;
                    default:
                        break;
                }
            }
        }

        public void GetActiveRiskTypeListCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // The list's items are DataRowViews over the RiskTypes table, as bound by
                // GetUseAfterTaxListCallback, and they are only searched here.
                ListBoxControl assetList = (ListBoxControl)control;

                int enumInt = m.EnumIntValue;

                TAssetRiskEstimates risktype = (TAssetRiskEstimates)enumInt;

                // The active risk type is stored in the shared field whether or not the list below
                // has a row for it.
                m_activeRiskType = risktype;

                assetList.Tag = true;

                // When nothing is selected, the first row is selected so that SelectedItem yields
                // a DataRowView whose DataView can be walked. On an empty list SelectedItem stays
                // null.
                if(assetList.SelectedItem == null)
                {
                    assetList.SelectedIndex = 0;
                }

                DataRowView checkedRow = (DataRowView)assetList.SelectedItem;

                // The DataView carries the after-tax filter, so only the risk types that are
                // visible and in the current tax mode can match. If none matches, the selection
                // stays where it was, possibly on row 0.
                foreach (DataRowView aRow in checkedRow.DataView)
                {
                    RiskDataSet.RiskTypesRow aElement = (RiskDataSet.RiskTypesRow)aRow.Row;

                    if (aElement.RiskType == risktype.ToString())
                    {

                        assetList.SelectedItem = aRow;
                        break;
                    }
                }

                assetList.Tag = null;

                WFFormattingHelper.FormatListBox(assetList, m_Session.Preferences, TDisplayMode.DisplayModeCustomText);
            }
        }

        public void GetActiveRiskTypeGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // The column named after the active risk type is made bold through BoldGridColumn.
                int enumInt = m.EnumIntValue;

                TAssetRiskEstimates risktype = (TAssetRiskEstimates)enumInt;
            
                GridControl aGridControl = control as GridControl;
                GridView gridView = aGridControl.MainView as GridView;

                WFFormattingHelper.BoldGridColumn(gridView, risktype.ToString(), true);
            }
        }

        public void GetActiveRiskTypeTabCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                int enumInt = m.EnumIntValue;

                TAssetRiskEstimates risktype = (TAssetRiskEstimates)enumInt;

                XtraTabControl aTabController = control as XtraTabControl;

                // Every page is checked and the last match wins. A page titled with the risk
                // type's display name matches, and a page titled "Views" matches when
                // IsRiskTypeViews accepts the type with true.
                foreach (XtraTabPage aTabPage in aTabController.TabPages)
                {
                    if (aTabPage.Text == Utility.RiskTypeToString(risktype))
                    {
                        aTabController.SelectedTabPage = aTabPage;
                    }
                    else
                    {
						if (aTabPage.Text.Equals("Views") && BelteTro.Utility.IsRiskTypeViews(risktype, true))
						{
							aTabController.SelectedTabPage = aTabPage;
						}
                    }
                }
            }
        }

        public void GetActiveRiskTypeCorrelationsGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                int enumInt = m.EnumIntValue;

                TAssetRiskEstimates risktype = (TAssetRiskEstimates)enumInt;

                // The request is sent before the grid is rebound. The table for this risk type may
                // still hold earlier or NaN values until GetCorrelationsCallback fills it.
                GetCorrelations(risktype, TGUIElementID.GUIElementIdRiskIBCorrelationsGrid);

                GridControl aGridControl = control as GridControl;
                GridView gridView = aGridControl.MainView as GridView;

                aGridControl.BeginUpdate();

                aGridControl.DataSource = CorrelationsDataSet;
                // The data member is the risk type's table name.
                // DoOnCorrelationsTextChangedForPasteFromClipboard later parses this same string
                // back into the risk type.
                aGridControl.DataMember = CorrelationsDataSet.Tables[risktype.ToString()].ToString();
                
                aGridControl.RefreshDataSource();

                aGridControl.EndUpdate();
                
                RepositoryItemTextEdit rrEdit = new RepositoryItemTextEdit();
               
                // AssetID stays in the view but hidden. AssetID and DisplayName are pinned to the
                // left, and every other column, one per asset, shares a single text editor.
                gridView.Columns["AssetID"].Visible = false;
                gridView.Columns["AssetID"].MinWidth = 120;

                foreach (GridColumn col in gridView.Columns)
                {
                    if (col.FieldName != "AssetID" && col.FieldName != "DisplayName")
                    {
                        col.ColumnEdit = rrEdit;
                    }
                    else
                    {                        
                        col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    }
                }

				WFFormattingHelper.FormatGridView(
					gridView,
					m_Session.Preferences,
					TDisplayMode.Decimal,
					new List<string>() { "DisplayName" },
					false, false, 120);
            }
        }

        public void GetActiveRiskTypePSDLabelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // The control is an object array holding the label at index 0 and the
                // ErrorProvider at index 1. Clearing the provider first removes any earlier error
                // icon before the state is shown again.
                object[] crtlArray = (object[])control;
                LabelControl label = crtlArray[0] as LabelControl;
                ErrorProvider provider = crtlArray[1] as ErrorProvider;

                provider.Clear();

                TAssetRiskEstimates risktype = (TAssetRiskEstimates)m.EnumIntValue;

                label.Tag = new Object();

                // When no correlations have arrived yet for this risk type, a row is added with
                // false. The label then reports the matrix as not positive semi-definite until
                // GetCorrelationsCallback stores the real flag.
                RiskDataSet.IsCorrelationPSDRow psdRow = RiskDataSet.IsCorrelationPSD.FindByRiskType(risktype);

                if (psdRow == null)
                {
                    psdRow = RiskDataSet.IsCorrelationPSD.AddIsCorrelationPSDRow(risktype, false);
                }

                string riskTypeLabel = Utility.RiskTypeToString(risktype);

                // The text uses Utility.RiskTypeToString, so custom risk type labels appear here
                // after GetRiskViewsCustomLabelsForListBoxCallback re-runs this element.
                if (psdRow.Value)
                {
                    label.Text = String.Format("   {0} correlation matrix is positive semi-definite.",
                        riskTypeLabel);
                    label.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    String mesg= String.Format("   {0} correlation matrix is not positive semi-definite.",
                        riskTypeLabel);

                    provider.SetError(label, mesg);
                    provider.SetIconAlignment(label, ErrorIconAlignment.MiddleLeft);
                    label.Text = mesg;
                    label.ForeColor = System.Drawing.Color.Red;
                }

                label.Tag = null;
            }
        }

        public void GetUseHistoricalMLERadioCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                WFViewController.GetUseMLERadioGroupCallback(control, m);              
            }
        }

        public void GetUseHistoricalMLEComboCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ComboBoxEdit combobox = control as ComboBoxEdit;

                // The rolling frequency choice is editable only in Rolling mode. Any other
                // estimation type disables the combo without changing its value.
                if (m.EnumIntValue == (int)THistoricalEstimationType.Rolling)
                {
                    combobox.Enabled = true;                    
                }
                else
                {
                    combobox.Enabled = false;
                }
            }
        }

        public void GetRollingFrequencyForComboBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ComboBoxEdit combobox = control as ComboBoxEdit;
                combobox.Tag = new Object();
                // The boxed TRollingFrequency value only selects an item if the combo's items are
                // TRollingFrequency values themselves.
                combobox.SelectedItem = (TRollingFrequency)m.EnumIntValue;
                combobox.Tag = null;
            }
        }

        public void GetUseAfterTaxGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridControl aGridControl = control as GridControl;
                GridView gridView = aGridControl.MainView as GridView;

                // All columns are hidden first, then rebuilt. DisplayName is shown first, and each
                // shown estimate column is moved after the previous one, so the columns end up in
                // enum declaration order.
                WFFormattingHelper.HideAllGridColumns(gridView);
                               
                string previousColumn = RiskDataSet.AssetRisk.DisplayNameColumn.ColumnName;

                WFFormattingHelper.ShowGridColumn(gridView,
                    previousColumn, null);

                gridView.Columns[previousColumn].MinWidth = 120;

                // Each risk type is shown only when its tax mode matches the flag and its
                // RiskTypes row is Visible. With after-tax off, a type whose name contains
                // "AfterTax" is skipped, and with after-tax on only those types are shown.
                foreach (TAssetRiskEstimates aRiskType in
                    Enum.GetValues(typeof(TAssetRiskEstimates)))
                {
                    bool isAfterTaxType = aRiskType.ToString().Contains( "AfterTax");

                    if (( isAfterTaxType && m.BoolValue) ||
                        (!isAfterTaxType && !m.BoolValue) )
                    {
                        RiskDataSet.RiskTypesRow riskRow =
                            RiskDataSet.RiskTypes.FindByRiskType(aRiskType.ToString());

                        // Risk types without a RiskTypes row are skipped, and so are types whose
                        // row is hidden by GetRiskViewsVisibilityForListBoxCallback.
                        if (riskRow != null && riskRow.Visible )
                        {
                            WFFormattingHelper.ShowGridColumn(gridView,
                                aRiskType.ToString(), null);

                            WFFormattingHelper.MoveGridColumnAfter(
                                gridView,
                                aRiskType.ToString(),
                                previousColumn);

                            previousColumn = aRiskType.ToString();
                        }
                    }
                }


                WFFormattingHelper.FormatGridView(
					gridView,
					m_Session.Preferences,
					TDisplayMode.Switchable,
					new List<string>() { RiskDataSet.AssetRisk.DisplayNameColumn.ColumnName },
					true, false, 120 );
            }
        }

        public void GetUseAfterTaxListCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                bool useAfterTax = m.BoolValue;

                // The flag is kept in the shared field m_UseAfterTax.
                m_UseAfterTax = useAfterTax;

                ListBoxControl listBox = control as ListBoxControl;
                // The selected position is saved before the filter changes. It is restored as a
                // position, so after a mode switch the same index may point to a different risk
                // type.
                int index = listBox.SelectedIndex;
                
                string filter;

                if (useAfterTax)
                {
                    // The filter keeps visible risk types whose name does or does not contain
                    // "AfterTax", matching the rule the grid callback uses for columns.
                    filter = String.Format("{0} = TRUE AND {1} like '*AfterTax*'",
                        RiskDataSet.RiskTypes.VisibleColumn.ColumnName,
                        RiskDataSet.RiskTypes.RiskTypeColumn.ColumnName);                    
                }
                else
                {
                    filter = String.Format("{0} = TRUE AND {1} not like '*AfterTax*'",
                        RiskDataSet.RiskTypes.VisibleColumn.ColumnName, 
                        RiskDataSet.RiskTypes.RiskTypeColumn.ColumnName);
                }

                listBox.Tag = true;
                RiskDataSet.RiskTypes.DefaultView.RowFilter = filter;
                // Binding to the DataTable goes through its DefaultView, so the RowFilter set just
                // above decides which risk types the list shows. StringValue, which custom labels
                // overwrite, is the displayed text.
                listBox.DataSource = RiskDataSet.RiskTypes;
                listBox.DisplayMember = RiskDataSet.RiskTypes.StringValueColumn.ColumnName;
                listBox.SelectedIndex = index;
                listBox.Tag = null;

                WFFormattingHelper.FormatListBox(listBox, m_Session.Preferences, TDisplayMode.DisplayModeCustomText);
            }
        }

        private void GetDecayHalflifeLabelCallback(object control, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                LabelControl aLabelControl = control as LabelControl;

                // The bundle is read by position: [0,0] is the decay factor and [0,1] is the
                // frequency. The request that built the bundle must keep this order.
                ScenarioVariableMessage factorMsg
                    = new ScenarioVariableMessage(bundle.MessageArray[0, 0]);

                ScenarioVariableMessage freqMsg
                    = new ScenarioVariableMessage(bundle.MessageArray[0, 1]);

                TFrequency frequency = (TFrequency)freqMsg.EnumIntValue;

                double factor = double.NaN;

                // A missing factor leaves NaN, so the half-life prints as NaN instead of throwing.
                if ( factorMsg.DoubleValue != null )
                {
                    factor = factorMsg.DoubleValue.Value;
                }

                // Frequencies without a case leave freqStr null. StringBuilder.Append with a null
                // string adds nothing, so the label ends with the number and a space.
                string freqStr = null;

                switch (frequency)
                {
                    case TFrequency.Daily:
                        freqStr = "days";
                        break;
                    case TFrequency.Monthly:
                        freqStr = "months";
                        break;
                    case TFrequency.Quarterly:
                        freqStr = "quarters";
                        break;
                    case TFrequency.Weekly:
                        freqStr = "weeks";
                        break;
                    case TFrequency.Yearly:
                        freqStr = "years";
                        break;
                    default: break;
                }


                // The result is log(0.25) / log(factor). A factor of 0.5 gives 2.00 and 0.9 gives
                // about 13.16. A factor of 1 divides by zero and yields an infinite value.
                double halfLife = Math.Log10(0.25) / Math.Log10(factor);

                StringBuilder labelText = new StringBuilder();

                labelText.Append("(Half-life is ");
                labelText.Append(halfLife.ToString("0.00"));
                labelText.Append(" ");
                labelText.Append(freqStr);
                labelText.Append(")");

                aLabelControl.Text = labelText.ToString();
            }
        }

        private void GetTurbulenceChartDataCallback(object control, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                NChartControl nChartControl = control as NChartControl;

                // Only the first chart of the control is drawn into.
                Nevron.Chart.NChart aChart = nChartControl.Charts[0];

                // The bundle slots are read by position: slot 0 holds the dates, 1 the values, 2
                // the threshold and 3 the frequency. Their order must match the request that built
                // the bundle.
                // The answers carry their values under Data; the
                // dates are those of the returns' rows, a vector of DateTime.
                MatrixData dateMatrix = bundle.MessageArray[0,0].GetData(TMessageData.Data) as MatrixData;
                MatrixData values = bundle.MessageArray[0, 1].GetData(TMessageData.Data) as MatrixData;

                // Both the date and the value vectors must hold valid data. Otherwise the chart is
                // hidden and the overlay message is shown, as in the else branch below.
                if (dateMatrix.IsValidData() && values.IsValidData())
                {
                    DateTime[] dates = (DateTime[])dateMatrix.Value;
                    double[] valueData = values.Value as double[];
                    double threshold = (double)(bundle.MessageArray[0, 2].GetData(TMessageData.Data) as DoubleData);
                    
                    // The frequency is a nullable enum value in slot 3, and it must be present.
                    TFrequency frequency = (TFrequency)(bundle.MessageArray[0, 3].GetData(TMessageData.Data) as EnumData).Value.Value;

                    // Only monthly and quarterly data are drawn. Each value is read with the date
                    // at the same index, so 120 values against 119 dates are refused here rather
                    // than overrunning the dates array.
                    if ( frequency == TFrequency.Daily || 
                        frequency == TFrequency.Weekly || 
                        valueData.Length > dates.Length)
                    {
                        aChart.Visible = false;
                        ShowUIFeedbackOverlay(nChartControl, "Unable to render chart. Please check your data.");
                        return;
                    }

                    #region Chart Setup

					// The title, frame and 3D layout are set on every draw. The chart takes 90% by
					// 85% of the control, offset 5% and 10% from its edges.
					NLabel ctlresult = nChartControl.Labels.AddHeader("Quiet-Turbulent Regime Periods");
					ctlresult.TextStyle.FontStyle = new Nevron.GraphicsCore.NFontStyle("Tahoma", 12, System.Drawing.FontStyle.Bold);

					nChartControl.BackgroundStyle.FrameStyle.Visible = false;

                    aChart.Enable3D                    = true;
                    aChart.Depth                       = 100;
                    aChart.BoundsMode                  = Nevron.GraphicsCore.BoundsMode.Stretch;
                    aChart.ContentAlignment            = System.Drawing.ContentAlignment.BottomRight;
                    aChart.Location                    = new Nevron.GraphicsCore.NPointL(new Nevron.GraphicsCore.NLength(5, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage), new Nevron.GraphicsCore.NLength(10, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage));
                    aChart.Size                        = new Nevron.GraphicsCore.NSizeL(new Nevron.GraphicsCore.NLength(90, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage), new Nevron.GraphicsCore.NLength(85, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage));

                    // Series, axis labels, legend items, tools and const lines are all cleared
                    // before they are added again, so a redraw does not stack old content.
                    aChart.Series.Clear();

                    aChart.Projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Default);

                    // light that works best with this chart projection

                    // Set the light model to Jacket
                    // The jacket light model brightens the light on the left and top faces 
                    // and darkens it on the right and bottom faces
                    aChart.LightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.Jacket);


                    // The depth axis carries one label per year, added as each year's series is
                    // created. Its own labels are turned off so that only these years appear.
                    NOrdinalScaleConfigurator horScaleConfig = aChart.Axis(StandardAxis.Depth).ScaleConfigurator as NOrdinalScaleConfigurator;
                    horScaleConfig.AutoLabels = false;
                    horScaleConfig.Labels.Clear();

                    aChart.Axis(StandardAxis.Depth).Visible = true;

                    NOrdinalScaleConfigurator verScaleConfig = aChart.Axis(StandardAxis.PrimaryX).ScaleConfigurator as NOrdinalScaleConfigurator;
                    verScaleConfig.AutoLabels = false;
                    verScaleConfig.Labels.Clear();

                    // The month or quarter labels are listed from last to first, for example Dec
                    // first, and the axis is inverted. Bars are stored at slot 12 - month, so
                    // December sits at slot 0 under the first label.
                    switch (frequency)
                    {
                        case TFrequency.Monthly:
                            verScaleConfig.Labels.Add("Dec");
                            verScaleConfig.Labels.Add("Nov");
                            verScaleConfig.Labels.Add("Oct");
                            verScaleConfig.Labels.Add("Sep");
                            verScaleConfig.Labels.Add("Aug");
                            verScaleConfig.Labels.Add("Jul");
                            verScaleConfig.Labels.Add("Jun");
                            verScaleConfig.Labels.Add("May");
                            verScaleConfig.Labels.Add("Apr");
                            verScaleConfig.Labels.Add("Mar");
                            verScaleConfig.Labels.Add("Feb");
                            verScaleConfig.Labels.Add("Jan");
                            break;
                        case TFrequency.Quarterly:
                            verScaleConfig.Labels.Add("Q4");
                            verScaleConfig.Labels.Add("Q3");
                            verScaleConfig.Labels.Add("Q2");
                            verScaleConfig.Labels.Add("Q1");
                            break;
                    }

                    verScaleConfig.MajorGridStyle.SetShowAtWall(ChartWallType.Floor, true);
                    verScaleConfig.MajorGridStyle.SetShowAtWall(ChartWallType.Back, true);
                    verScaleConfig.Invert = true;

                    NLinearScaleConfigurator xScaleConfig = aChart.Axis(StandardAxis.PrimaryY).ScaleConfigurator as NLinearScaleConfigurator;

                    xScaleConfig.Title.Text = "Vector Distance from Multivariate Average";
                    xScaleConfig.Title.Angle = new NScaleLabelAngle(ScaleLabelAngleMode.Scale, 180);

                    // An interlaced light gray strip is drawn on the back and left walls of the
                    // value axis, which gives the bars alternating background bands.
                    NScaleStripStyle aStrip = new NScaleStripStyle(new NColorFillStyle(System.Drawing.Color.LightGray), null, true, 0, 0, 1, 1);

                    aStrip.Interlaced = true;
                    aStrip.SetShowAtWall(ChartWallType.Back, true);

                    aStrip.SetShowAtWall(ChartWallType.Left, true);
                    xScaleConfig.StripStyles.Add(aStrip);


                    #region Bar Setup
                    // The counter starts one year before the first date, so the first value always
                    // opens a series. Dates starting in 2005 set it to 2004, and the first point
                    // then creates series "2005".
                    int index = dates[0].Year - 1;
                    NBarSeries aBarSeries = null;

                    for( int i = 0; i < valueData.Length; i++ )
                    {
                        DateTime ddt = dates[i];

                        double val1 = valueData[i];

                        // A new series and a new depth label are made whenever the year differs
                        // from the previous point's year. The dates must be grouped by year in
                        // ascending order to get one series per year, aligned with its label.
                        if (ddt.Year != index)
                        {
                            index = ddt.Year;

                            aBarSeries = (NBarSeries)aChart.Series.Add(SeriesType.Bar);

                            aBarSeries.MultiBarMode = MultiBarMode.Series;

                            aBarSeries.Name = index.ToString();

                            aBarSeries.DataLabelStyle.Visible = false;

                            // Set Bar side and width in percents of the Bar Step
    						aBarSeries.DepthPercent    = 30;
                            aBarSeries.WidthPercent = 75;

                            // Add a border for the bars
                            aBarSeries.BorderStyle= new Nevron.GraphicsCore.NStrokeStyle (1, System.Drawing.Color.LightSlateGray);

                            // An empty point is placed at position 11, the last slot
                            // StoreDataPoint uses below (January, 12 - 1).
                            aBarSeries.InsertDataPointAt(11, new NDataPoint());

                            horScaleConfig.Labels.Add(index.ToString());
                        }

                        // The stroke starts transparent and is recolored below by regime, indian
                        // red for turbulent and dark slate gray for quiet.
                        Nevron.GraphicsCore.NStrokeStyle stroke = new Nevron.GraphicsCore.NStrokeStyle(1, System.Drawing.Color.Transparent); 

						Nevron.GraphicsCore.NColorFillStyle colFill;
						string tooltipposition;
						// The test is strictly greater than. A value equal to the threshold counts
						// as quiet, for example a value of 2.5 against a threshold of 2.5.
						if (val1 > threshold)
						{
							colFill = new Nevron.GraphicsCore.NColorFillStyle(System.Drawing.Color.FromArgb(162, 0, 0));
							stroke.Color = System.Drawing.Color.IndianRed;
							tooltipposition=" (Turbulent)";
						}
						else
						{
							colFill = new Nevron.GraphicsCore.NColorFillStyle(System.Drawing.Color.FromArgb(93, 125, 161));
							stroke.Color = System.Drawing.Color.DarkSlateGray;
							tooltipposition=" (Quiet)";
						}

						NInteractivityStyle intStyle = new NInteractivityStyle();
						switch (frequency)
						{
							case TFrequency.Monthly:
								intStyle.Tooltip.Text = ddt.ToString("MMM yyyy") + tooltipposition;
								break;
							case TFrequency.Quarterly:
								// The quarter number is the series' current data point count plus
								// one, so it depends on how many points the series holds when this
								// point is added.
								intStyle.Tooltip.Text = "Q" + (aBarSeries.GetDataPointCount() + 1).ToString() +
									ddt.ToString(" yyyy") + tooltipposition;
								break;
						}

						NDataPoint dp = new NDataPoint();
						dp[DataPointValue.YValue] = val1;
						// X uses the fixed year 1900 and day 28, so only the month varies, and day
						// 28 exists in every month including February. Z carries the real year.
						dp[DataPointValue.XValue] = new DateTime(1900, ddt.Month, 28);
						dp[DataPointValue.ZValue] = ddt.Year;
						dp[DataPointValue.FillStyle] = colFill;
						dp[DataPointValue.Stroke] = stroke;
						dp[DataPointValue.InteractivityStyle] = intStyle;

						// The slot is 12 - month. March lands in slot 9 and December in slot 0,
						// matching the reversed label list on the inverted axis.
						aBarSeries.StoreDataPoint(12 - ddt.Month, dp);
                    }
                    #endregion

                    NLegend aLegend = nChartControl.Legends[0];
                    // The legend is manual, with three fixed items whose colors match the quiet
                    // and turbulent bar fills and the threshold plane.
                    aLegend.Data.Items.Clear();
					aLegend.Mode = LegendMode.Manual;

					NLegendItemCellData quietLegend = new NLegendItemCellData("Quiet Periods", LegendMarkShape.Rectangle);
					quietLegend.MarkFillStyle = new Nevron.GraphicsCore.NColorFillStyle(System.Drawing.Color.FromArgb(93, 125, 161));
					aLegend.Data.Items.Add(quietLegend);

					NLegendItemCellData turbulentLegend = new NLegendItemCellData("Turbulent Periods", LegendMarkShape.Rectangle);
					turbulentLegend.MarkFillStyle = new Nevron.GraphicsCore.NColorFillStyle(System.Drawing.Color.FromArgb(162, 0, 0));
					aLegend.Data.Items.Add(turbulentLegend);

					NLegendItemCellData thresholdLegend = new NLegendItemCellData("Turbulent Threshold", LegendMarkShape.Rectangle);
					thresholdLegend.MarkFillStyle = new Nevron.GraphicsCore.NColorFillStyle(System.Drawing.Color.LightGoldenrodYellow);
					aLegend.Data.Items.Add(thresholdLegend);


                    nChartControl.Controller.Selection.Add(aChart);
                    // Tools are cleared before the trackball and tooltip tools are added, so
                    // repeated draws do not pile up tools.
                    nChartControl.Controller.Tools.Clear();

                    // Add a trackball tool
                    NTrackballTool aTrackball = new NTrackballTool();
                    nChartControl.Controller.Tools.Add(aTrackball);

                    // Add a tooltip tool
                    NTooltipTool aNewTooltipTool = new NTooltipTool();
                    aNewTooltipTool.InitialDelay = 250;
                    nChartControl.Controller.Tools.Add(aNewTooltipTool);      
                                                
                    // Add a Const Line to the main Y axis
                    aChart.Axis(StandardAxis.PrimaryY).ConstLines.Clear();
		            // The const line sits at the threshold on the value axis and is drawn as a
		            // transparent plane, showing where bars turn turbulent.
		            NAxisConstLine aNewConstLine = aChart.Axis(StandardAxis.PrimaryY).ConstLines.Add();

                    // Hide the Const Line stroke and display it as a plane
                    aNewConstLine.StrokeStyle.Color = System.Drawing.Color.Transparent;
                    aNewConstLine.Mode = ConstLineMode.Plane;

   		            // Set some fill
		            aNewConstLine.FillStyle = new Nevron.GraphicsCore.NColorFillStyle(
                        new Nevron.GraphicsCore.NArgbColor(125, System.Drawing.Color.LightGoldenrodYellow));
                    aNewConstLine.FillStyle.SetTransparencyPercent(70);
		
		            // use the turbulence threshold as the value for the marker
		            aNewConstLine.Value = threshold;

                    // Both the chart and the control are refreshed so that the new series and
                    // styles appear at once.
                    aChart.Refresh();

                    nChartControl.Refresh();
                    #endregion
                }
                else
                {
                    // Invalid data hides the chart and shows the same overlay message as the
                    // frequency and length check above.
                    aChart.Visible = false;
                    ShowUIFeedbackOverlay(nChartControl, "Unable to render chart. Please check your data.");
                }
            }
        }

        private void GetRiskViewsCustomLabelsForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                CollectionData<LongKey, StringData> customLabels = 
                    (CollectionData<LongKey, StringData>)(m.GetData(TMessageData.Data));

                // Keys are risk type enum values stored as longs and cast through int. Each label
                // is applied to the type and to its after-tax counterpart.
                foreach (KeyValuePair<LongKey, StringData> kvp in customLabels.Dictionary)
                {
                    TAssetRiskEstimates risktype = (TAssetRiskEstimates)((int)kvp.Key.m_Value);

                    // Rows.Contains looks up the RiskTypes primary key by risk type name. Types
                    // without a row are skipped instead of failing in FindByRiskType.
                    if (RiskDataSet.RiskTypes.Rows.Contains(risktype.ToString()))
                    {
                        RiskDataSet.RiskTypes.FindByRiskType(risktype.ToString()).StringValue =
                            kvp.Value.Value;
                    }

                    TAssetRiskEstimates risktypeat = BelteTro.Utility.GetAfterTaxRiskType( risktype);

                    if (RiskDataSet.RiskTypes.Rows.Contains(risktypeat.ToString()))
                    {
                        RiskDataSet.RiskTypes.FindByRiskType(risktypeat.ToString()).StringValue =
                            kvp.Value.Value;
                    }

                    // The label is also recorded through Utility.SetCustomRiskTypeString for the
                    // risk type key. Only the key type is passed here, not its after-tax
                    // counterpart.
                    Utility.SetCustomRiskTypeString(
                        risktype, kvp.Value.Value);
                }
                // The PSD label is re-run so that its text picks up the new risk type name.
                InitiateScenarioVariableGUIElementAction(
                    TGUIElementID.GUIElementIdRiskViewCorrelationsPSDLabel);
            }
        }

        private void GetRiskViewsCustomLabelsForGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                CollectionData<LongKey, StringData> customLabels =
                    (CollectionData<LongKey, StringData>)(m.GetData(TMessageData.Data));

                GridControl aGrid = control as GridControl;
                GridView gridView = aGrid.MainView as GridView;

                foreach (KeyValuePair<LongKey, StringData> kvp in customLabels.Dictionary)
                {
                    TAssetRiskEstimates risktype = (TAssetRiskEstimates)((int)kvp.Key.m_Value);

                    // Captions change only for columns that exist, so labels for risk types that
                    // have no grid column are skipped.
                    if (RiskDataSet.AssetRisk.Columns.Contains(risktype.ToString()))
                    {
                        RiskDataSet.AssetRisk.Columns[risktype.ToString()].Caption =
                            kvp.Value.Value;
                    }

                    TAssetRiskEstimates risktypeat=BelteTro.Utility.GetAfterTaxRiskType( risktype);

                    if (RiskDataSet.AssetRisk.Columns.Contains(risktypeat.ToString()))
                    {
                        RiskDataSet.AssetRisk.Columns[risktypeat.ToString()].Caption =
                            kvp.Value.Value;
                    }
                }

                // The refresh lets the grid show the new captions.
                aGrid.RefreshDataSource();
            }
        }

        private void GetRiskViewsVisibilityForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ListBoxControl listbox = (ListBoxControl)control;

                CollectionData<LongKey, BoolData> visibilities = 
                    (CollectionData<LongKey, BoolData>)(m.GetData(TMessageData.Data));

                // Tag is set for the whole update, marking the changes as coming from code.
                listbox.Tag = new Object();

                foreach (KeyValuePair<LongKey, BoolData> kvp in visibilities.Dictionary)
                {
                    TAssetRiskEstimates risktype = (TAssetRiskEstimates)((int)kvp.Key.m_Value);

                    RiskDataSet.RiskTypesRow aElement = RiskDataSet.RiskTypes.FindByRiskType(
                        risktype.ToString());

                    if (aElement != null)
                    {
                        // The same visibility is given to the risk type and to its after-tax
                        // counterpart, so the tax mode switch never shows a type whose pair is
                        // hidden.
                        aElement.Visible = (bool)kvp.Value;
                    }

                    TAssetRiskEstimates risktypeat = BelteTro.Utility.GetAfterTaxRiskType(risktype);

                    RiskDataSet.RiskTypesRow aElementat = RiskDataSet.RiskTypes.FindByRiskType(
                        risktypeat.ToString());

                    if (aElementat != null)
                    {
                        aElementat.Visible = (bool)kvp.Value;
                    }
                }

                listbox.Tag = null;
                // The after-tax grid is re-run so that its columns follow the new Visible flags,
                // because GetUseAfterTaxGridCallback shows only rows marked Visible.
                InitiateScenarioVariableGUIElementAction(
                    TGUIElementID.GUIElementIdRiskShowAfterTaxGrid);

            }
        }

        private void GetRiskViewsVisibilityForGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                CollectionData<LongKey, BoolData> visibilities =
                    (CollectionData<LongKey, BoolData>)(m.GetData(TMessageData.Data));

                GridControl aGrid = control as GridControl;
                GridView gridView = aGrid.MainView as GridView;
            }
        }

        private void GetCommonMinDateForRadioGroupCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // Until the end date arrives, the radio group is labeled with a null maximum.
                // Whichever date callback runs second shows both bounds.
                m_commonMinDate = m.DateValue;
                WFViewController.SetRadioGroupLabelForCommonDates(
                    control as RadioGroup, m_commonMinDate, m_commonMaxDate);
            }
        }

        private void GetCommonMaxDateForRadioGroupCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // This is the same pattern as the start date: store this bound, then relabel the
                // group with both stored bounds.
                m_commonMaxDate = m.DateValue;
                WFViewController.SetRadioGroupLabelForCommonDates(
                    control as RadioGroup, m_commonMinDate, m_commonMaxDate);
            }
        }

        #endregion

        #region Grid Paste

        private void RiskCellValueChanged(
            object sender,
            DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            GridView gridView = (sender as GridView);

            // A non-null Tag on the view marks a change made by code, so only user edits are sent
            // on.
            if (gridView.Tag == null)
            {
                TAssetRiskEstimates riskType;
                // During a paste, DoOnAssetRiskColumnChangedForPasteFromClipboard handles the
                // change instead, using the event's row rather than the focused one. Columns whose
                // names do not parse as a views risk type, such as SeriesName, are ignored.
                if (!isPasteFromClipboard &&
                    Enum.TryParse(e.Column.FieldName, out riskType) &&
                    BelteTro.Utility.IsRiskTypeViews(riskType, false))
                {
                    double value = double.NaN;
                    // An empty cell, whether null or DBNull, is sent as NaN.
                    if (e.Value != null && e.Value != DBNull.Value)
                    {
                        value = Convert.ToDouble(e.Value);
                    }                    

                    // The asset comes from the focused row, which for a direct cell edit is the
                    // row being edited.
                    RiskDataSet.AssetRiskRow aRow = gridView.GetFocusedDataRow() as RiskDataSet.AssetRiskRow;

                    SetRiskViews(aRow.SeriesName, value, riskType);
                }
            }
        }

        private void CorrCellValueChanged(
            object sender,
            DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            GridView gridView = (sender as GridView);

            // As with the risk grid, only user edits outside a paste are handled here.
            if (gridView.Tag == null && !isPasteFromClipboard)
            {
                TAssetRiskEstimates riskType;

                DataRow row = gridView.GetFocusedDataRow();
                DataTable table = row.Table;

                // The risk type is read from the name of the edited table, one table per risk
                // type. Any edited cell sends the whole matrix for that type through
                // SetCorrelationViews.
                if (Enum.TryParse(table.TableName, out riskType) &&
                    BelteTro.Utility.IsRiskTypeViews(riskType, false))
                {
                    SetCorrelationViews(riskType, false);
                }
            }
        }

        private void DoOnAssetRiskColumnChangedForPasteFromClipboard(
            object sender, DataColumnChangeEventArgs e)
        {
            TAssetRiskEstimates riskType;
            // This fires for every change to AssetRisk, including callback writes, but acts only
            // while a paste is under way and only on columns that parse to a views risk type.
            if (isPasteFromClipboard && Enum.TryParse(e.Column.ColumnName, out riskType) &&
                BelteTro.Utility.IsRiskTypeViews(riskType, false))
            {
                double value = double.NaN;
                if (e.ProposedValue != null && e.ProposedValue != DBNull.Value)
                {
                    value = Convert.ToDouble(e.ProposedValue);
                }
                
                // The row comes from the event, because a paste can change rows other than the
                // focused one.
                RiskDataSet.AssetRiskRow aRow = e.Row as RiskDataSet.AssetRiskRow;

                SetRiskViews(aRow.SeriesName, value, riskType);
            }
        }

        private void DoOnCorrelationsTextChangedForPasteFromClipboard(
            object sender, EventArgs e)
        {
            TAssetRiskEstimates riskType;
            // The handler runs only once the paste has ended, and takes the risk type from the
            // grid's DataMember, which is the bound table's name.
            if (isPasteFromClipboard && isEndPasteFromClipboard &&
                Enum.TryParse((sender as GridControl).DataMember, out riskType))
            {
                GridView gridView = (sender as GridControl).MainView as GridView;
                DataTable table = CorrelationsDataSet.Tables[riskType.ToString()];

                int count = 0;

                // Counts the AssetID and DisplayName columns, normally 2. It assumes those columns
                // come before the asset columns.
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (table.Columns[i].ColumnName.CompareTo("AssetID") == 0 ||
                        table.Columns[i].ColumnName.CompareTo("DisplayName") == 0)
                    {
                        count++;
                    }
                }

                for (int ncol = 0; ncol < table.Columns.Count; ncol++)
                {
                    for (int nrow = 0; nrow < table.Rows.Count; nrow++)
                    {
                        // Cells above the diagonal are cleared. With count 2 and 3 assets, column
                        // 3 loses row 0 and column 4 loses rows 0 and 1, leaving the lower
                        // triangle and the diagonal.
                        if (nrow < (ncol - count))
                        {
                            table.Rows[nrow][ncol]= DBNull.Value;
                        }
                    }
                }

                // The whole matrix for the risk type is sent once, after the upper triangle has
                // been cleared.
                SetCorrelationViews(riskType, false);
            }
        }

        #endregion

        #endregion

        #region Properties

        public RiskDataSet RiskDataSource
        {
            get
            {
                // Returns the dataset object that the callbacks fill and the risk grid binds to.
                return RiskDataSet;
            }
        }

        public CorrelationsDataSet CorrelationsDataSource
        {
            get
            {
                // Returns the dataset object that holds one correlation table per risk type, as
                // built by GetSelectedAssetsCorrelationsCallback.
                return CorrelationsDataSet;
            }
        }

        #endregion
    }
}
