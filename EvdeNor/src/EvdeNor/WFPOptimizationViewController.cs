/*
 * Drives the portfolio optimisation window. It ties each GUI element to a message subject or
 * scenario variable and to a callback, then fills list boxes, grids, track bars, labels and an
 * efficient-frontier chart as replies arrive. The constructor only registers entries.
 * RepopulateForm sends the first requests, and some replies send more, such as weights asking
 * again for constraints and the chart asking for attributes per portfolio. Shared state covers the
 * cached portfolio ID, the track-bar endpoints and intervals, and the flags that hold back
 * portfolio refreshes during a calculation. Grid edits flow through two handlers into one helper
 * that sends weight, min or max changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Xml;

using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;

using WPA30Session;
using WPA30Messaging;
using WPA30Licensing;
using BelteTroTypes;
using EvdeNor.Datasets;

namespace EvdeNor
{
    /// <summary>
    /// Manage the GUI related to portfolio views window and messaging
    /// </summary>
    public class WFPOptimizationViewController: POptimizationViewController
    {
        /// <summary>
        /// Selected portfolio ID, set by the list-box callback whenever a reply carries a value.
        /// The weight-edit helper uses it twice: as the name of the per-portfolio column in the
        /// constraints table, and as the portfolio passed to SetPortfolioAssetWeight.
        /// </summary>
        private int m_selectedPortfolioID;        
        /// <summary>
        /// Provider used by the calculate-button flag callback to show or clear the optimisation
        /// flag text. It is set from outside through the ErrorProvider property.
        /// </summary>
        private ErrorProvider m_ErrorProvider;

        /// <summary>
        /// Only registers observer and scenario entries; it sends no requests. Each entry pairs a
        /// GUI element ID with a callback that fills the control when a reply arrives, and with a
        /// handler that runs when the observed object changes elsewhere. RepopulateForm has to run
        /// afterwards to send the first requests.
        /// </summary>
        public WFPOptimizationViewController(Session session)
            : base(session)
        {
            #region Common Portfolio Dictionary

            // Each entry binds a GUI element to a message subject and action, and to the callback
            // that fills it. The portfolio list, the weights grid and the chart all observe
            // portfolio selection through separate entries.
            PopulateCommonObserverDictionary(TGUIElementID.geePortfolioOptimization, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios,
                new EvdeNor.PortfoliosCallbackDelegate(GetPortfoliosListBoxCallback), new EvdeNor.OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObserverChange), true);
            // Attribute replies for the grid go to
            // GetPortfolioAttributesForAttributesGridCallback. Outside attribute changes for this
            // grid re-request only the four numeric attribute kinds.
            PopulateCommonObserverDictionary(TGUIElementID.geeOptimizationPortfolioAttributes, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.eoPortfolioAttribute,
                new EvdeNor.PortfolioAttributeCallbackDelegate(GetPortfolioAttributesForAttributesGridCallback), OnPortfolioAttributesExternalObjectChange, false);
            // Constraint replies write min and max onto the existing weight rows. Outside changes
            // here go straight to the base-class handler, with no calculating guard, so they are
            // not held back during an optimisation.
            PopulateCommonObserverDictionary(TGUIElementID.geeOptimizationConstraints, TMessageSubject.MinMaxConstraint, TMessageAction.Get, TExternalObserverObject.MinMaxConstraints,
                new EvdeNor.MinMaxConstraintsCallbackDelegate(GetMinMaxConstraintsCallback), new EvdeNor.OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange), true);
            // The weights grid shares the portfolio subject with the list box. Its external change
            // is routed through the calculating guard too, so updates are held back during an
            // optimisation.
            PopulateCommonObserverDictionary(TGUIElementID.geeOptimizationWeights, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios,
                new EvdeNor.PortfoliosCallbackDelegate(GetPortfolioWeightsCallback), new EvdeNor.OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObserverChange), true);
            // The calculate entry uses the Calculate action. Its reply always clears the
            // calculating and update-required flags in CalculateOptimalPortfoliosCallback. Its
            // change handler does nothing.
            PopulateCommonObserverDictionary(TGUIElementID.geeOptimalPortfolioCalculate, TMessageSubject.OptimalPortfolio, TMessageAction.Calculate, TExternalObserverObject.Portfolios,
                new EvdeNor.PortfoliosCallbackDelegate(CalculateOptimalPortfoliosCallback), new EvdeNor.OnExternalObjectChangeCallbackDelegate(OnOptimizeButtonExternalObserverChange), true);
            // Chart portfolio changes go through OnEFPortfoliosExternalObserverChange. That
            // handler defers work while an optimisation is calculating.
            PopulateCommonObserverDictionary(TGUIElementID.geOptimalPortfolioChart, TMessageSubject.Portfolio, TMessageAction.Get, TExternalObserverObject.Portfolios,
                new EvdeNor.PortfoliosCallbackDelegate(GetPortfoliosForChartCallback), new EvdeNor.OnExternalObjectChangeCallbackDelegate(OnEFPortfoliosExternalObserverChange), true);
            // Chart attribute replies build rows in the EfficientFrontier and PortfolioAttributes
            // tables, one field per message. The change handler re-requests each of the seven
            // attribute kinds it lists.
            PopulateCommonObserverDictionary(TGUIElementID.geOptimalPortfolioAttributes, TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.eoPortfolioAttribute,
                new EvdeNor.PortfolioAttributeCallbackDelegate(GetPortfolioAttributesForChartCallback), OnEFPortfolioAttributesExternalObserverChange, false);
            // Save and clear use the Copy and Clear actions. Both have the dummy change handler,
            // so only their replies do work: save asks again for constraints, and clear removes
            // the destroyed portfolio's chart rows.
            PopulateCommonObserverDictionary(TGUIElementID.geePortfolioOptimizationSave, TMessageSubject.Portfolio, TMessageAction.Copy, TExternalObserverObject.Portfolios,
                new EvdeNor.PortfoliosCallbackDelegate(SaveOptimalPortfolioCallback), new EvdeNor.OnExternalObjectChangeCallbackDelegate(DummyOnExternalObjectChange), true);
            PopulateCommonObserverDictionary(TGUIElementID.geePortfolioOptimizationClear, TMessageSubject.Portfolio, TMessageAction.Clear, TExternalObserverObject.Portfolios,
                new EvdeNor.PortfoliosCallbackDelegate(ClearPortfolioCallback), new EvdeNor.OnExternalObjectChangeCallbackDelegate(DummyOnExternalObjectChange), true); 

            #endregion

            #region Common Scenario Variable Dictionary

            // SelectedPortfolioID is observed by four elements: the list, the constraints grid,
            // the attributes grid and the chart. AccountType is observed by the type list, the
            // chart and the four filter panels. Each element gets its own callback, so one change
            // in a variable updates all of them.
            PopulateCommonScenarioDictionary(TGUIElementID.geePortfolioOptimizationSelectedPortfolio, TScenarioParameterID.SelectedPortfolioID,
                new ScenarioCallbackDelegate(GetSelectedPortfolioIDForListBoxCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // The optimisation type is read from the AccountType variable. Its callback expects
            // the control argument to be an object array that holds the list box and two check
            // boxes.
            PopulateCommonScenarioDictionary(TGUIElementID.OptimizationType, TScenarioParameterID.AccountType,
                new ScenarioCallbackDelegate(GetOptimizationTypeListBoxCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationConstraintsSelectedPortfolio, TScenarioParameterID.SelectedPortfolioID,
                new ScenarioCallbackDelegate(GetSelectedPortfolioForMinMaxGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationPortfolioAttributesSelectedPortfolio, TScenarioParameterID.SelectedPortfolioID,
                new ScenarioCallbackDelegate(GetSelectedPortfolioForAttributesGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // The optimal portfolio count is shown in a spin edit in integer display mode.
            PopulateCommonScenarioDictionary(TGUIElementID.OptimalPortfolioCount, TScenarioParameterID.OptimalPortfolioCount,
                new ScenarioCallbackDelegate(GetOptimalPortfolioCountForSpinEditCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geOptimalPortfolioChartOptimizationType, TScenarioParameterID.AccountType,
                new ScenarioCallbackDelegate(GetOptimizationTypeForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geOptimalPortfolioChartSelectedPortfolio, TScenarioParameterID.SelectedPortfolioID,
                new ScenarioCallbackDelegate(GetSelectedPortfolioForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // These four layout entries open, close, show or hide filter panels according to the
            // optimisation type in the reply.
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationReturnFilterPanel, TScenarioParameterID.AccountType,
                new ScenarioCallbackDelegate(GetOptimizationTypeForReturnFilterLayoutCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationRiskFilterLayout, TScenarioParameterID.AccountType,
                new ScenarioCallbackDelegate(GetOptimizationTypeForRiskFilterLayoutCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationTEFilterLayout, TScenarioParameterID.AccountType,
                new ScenarioCallbackDelegate(GetOptimizationTypeForTEFilterLayoutCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationTE2FilterLayout, TScenarioParameterID.AccountType,
                new ScenarioCallbackDelegate(GetOptimizationTypeForTE2FilterLayoutCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));            

            //Optimization Filters
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationReturnFilterMaxReturn, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_exp_ret_endpoint,
                new ScenarioCallbackDelegate(GetOptimizationEndPointOptimalMaxReturnCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // Variables with names ending in _endpoint hold the full range that each filter track
            // bar spans. Their callbacks store the value and derive the step interval that the
            // track-bar callback uses to place thumbs.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationReturnFilterMinReturn, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_exp_ret_endpoint,
                new ScenarioCallbackDelegate(GetOptimizationEndPointOptimalMinReturnCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationRiskFilterMaxRisk, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_risk_endpoint,
                new ScenarioCallbackDelegate(GetOptimizationEndPointOptimalMaxRiskCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationRiskFilterMinRisk, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_risk_endpoint,
                new ScenarioCallbackDelegate(GetOptimizationEndPointOptimalMinRiskCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationTEFilterMaxTE, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_te_endpoint,
                new ScenarioCallbackDelegate(GetOptimizationEndPointOptimalMaxTrackingErrorCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationTEFilterMinTE, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_te_endpoint,
                new ScenarioCallbackDelegate(GetOptimizationEndPointOptimalMinTrackingErrorCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // The TE2 entries use the common scenario helper, which asks under the same subject as
            // the other filters.
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationTE2FilterMaxTE, TScenarioParameterID.upper_te_long_endpoint,
                new ScenarioCallbackDelegate(GetOptimizationEndPointOptimalMaxTrackingErrorTwoCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // The TE2 endpoint pair is kept in its own fields and interval, separate from the
            // first tracking-error pair.
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationTE2FilterMinTE, TScenarioParameterID.lower_te_long_endpoint,
                new ScenarioCallbackDelegate(GetOptimizationEndPointOptimalMinTrackingErrorTwoCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            //Filter labels
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationReturnFilterMaxReturnLabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_exp_ret,
                new ScenarioCallbackDelegate(GetOptimizationEndPointForLabelCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // Every label entry, min or max, uses GetOptimizationEndPointForLabelCallback. The
            // parameter ID in each entry alone decides which value the label shows.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationReturnFilterMinReturnLabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_exp_ret,
                new ScenarioCallbackDelegate(GetOptimizationEndPointForLabelCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationRiskFilterMaxRiskLabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_risk,
                new ScenarioCallbackDelegate(GetOptimizationEndPointForLabelCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationRiskFilterMinRiskLabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_risk,
                new ScenarioCallbackDelegate(GetOptimizationEndPointForLabelCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationTEFilterMaxTELabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_te,
                new ScenarioCallbackDelegate(GetOptimizationEndPointForLabelCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationTEFilterMinTELabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_te,
                new ScenarioCallbackDelegate(GetOptimizationEndPointForLabelCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationTE2FilterMaxTELabel, TScenarioParameterID.upper_te_long,
                new ScenarioCallbackDelegate(GetOptimizationEndPointForLabelCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationTE2FilterMinTELabel, TScenarioParameterID.lower_te_long,
                new ScenarioCallbackDelegate(GetOptimizationEndPointForLabelCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            //Optimization Chart Filters
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimalPortfolioChartMaxReturn, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_exp_ret,
                new ScenarioCallbackDelegate(GetOptimizationEndPointMaxReturnForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // Chart filters observe the current filter values, not the endpoints, so narrowing a
            // filter narrows the plotted points. Max entries apply a less-or-equal filter and min
            // entries a greater-or-equal filter to the matching EfficientFrontier column.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimalPortfolioChartMinReturn, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_exp_ret,
                new ScenarioCallbackDelegate(GetOptimizationEndPointMinReturnForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimalPortfolioChartMaxRisk, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_risk,
                new ScenarioCallbackDelegate(GetOptimizationEndPointMaxRiskForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimalPortfolioChartMinRisk, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_risk,
                new ScenarioCallbackDelegate(GetOptimizationEndPointMinRiskForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimalPortfolioChartMaxTE, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_te,
                new ScenarioCallbackDelegate(GetOptimizationEndPointMaxTEForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimalPortfolioChartMinTE, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_te,
                new ScenarioCallbackDelegate(GetOptimizationEndPointMinTEForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimalPortfolioChartMaxTE2, TScenarioParameterID.upper_te_long,
                new ScenarioCallbackDelegate(GetOptimizationEndPointMaxTE2ForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimalPortfolioChartMinTE2, TScenarioParameterID.lower_te_long,
                new ScenarioCallbackDelegate(GetOptimizationEndPointMinTE2ForChartCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            //Filter Trackbars
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationReturnFilterMinTrackbar, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_exp_ret,
                new ScenarioCallbackDelegate(GetOptimizationEndPointSetValueForTrackbarCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // All track-bar entries share one callback that branches on the parameter ID. Lower
            // IDs move only the range's Minimum, and upper IDs move only its Maximum.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationReturnFilterMaxTrackbar, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_exp_ret,
                new ScenarioCallbackDelegate(GetOptimizationEndPointSetValueForTrackbarCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationRiskFilterMinTrackbar, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_risk,
                new ScenarioCallbackDelegate(GetOptimizationEndPointSetValueForTrackbarCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationRiskFilterMaxTrackbar, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_risk,
                new ScenarioCallbackDelegate(GetOptimizationEndPointSetValueForTrackbarCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationTEFilterMinTrackbar, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.lower_te,
                new ScenarioCallbackDelegate(GetOptimizationEndPointSetValueForTrackbarCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.geeOptimizationTEFilterMaxTrackbar, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.upper_te,
                new ScenarioCallbackDelegate(GetOptimizationEndPointSetValueForTrackbarCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationTE2FilterMaxTrackbar, TScenarioParameterID.upper_te_long,
                new ScenarioCallbackDelegate(GetOptimizationEndPointSetValueForTrackbarCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationTE2FilterMinTrackbar, TScenarioParameterID.lower_te_long,
                new ScenarioCallbackDelegate(GetOptimizationEndPointSetValueForTrackbarCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            
            //Optimization Process
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationStateCalculate, TScenarioParameterID.LastOptFlag,
                new ScenarioCallbackDelegate(GetOptimizationStateCallbackForButton), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // LastOptFlag is observed by four elements. The button shows the flag as an error, and
            // the three track-bar entries share a callback whose body does nothing after its
            // success check.
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationStateCount, TScenarioParameterID.LastOptFlag,
                new ScenarioCallbackDelegate(GetOptimizationStateCallbackForTrackBar), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationStateTETrackbar, TScenarioParameterID.LastOptFlag,
                new ScenarioCallbackDelegate(GetOptimizationStateCallbackForTrackBar), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.geeOptimizationStateTE2Trackbar, TScenarioParameterID.LastOptFlag,
                new ScenarioCallbackDelegate(GetOptimizationStateCallbackForTrackBar), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            #endregion
        }

        /// <summary>
        /// Clears the chart tables, attaches the grid edit handlers and sends the first request for
        /// each registered element, in a fixed order. It reads the constraints grid from
        /// m_GUIElementControlDictionary, so that dictionary must already hold the controls. Each
        /// call attaches the two grid edit handlers again.
        /// </summary>
        public void RepopulateForm()
        {
            {
                // InitializePortfolioAttributesDataSet is also called by
                // GetSelectedPortfolioForAttributesGridCallback before each grid binding.
                InitializePortfolioAttributesDataSet();
                // Clearing both tables drops points and attributes from a previous session before
                // the chart rebinding below refills them.
                PortfolioOptimizationDataSet.EfficientFrontier.Clear();
                // PortfolioAttributes is cleared together with EfficientFrontier because the chart
                // callbacks fill both tables from the same replies and keep one row per portfolio
                // in each.
                PortfolioOptimizationDataSet.PortfolioAttributes.Clear();

                //Init grid event handler
                InitializeGridPastingEventHandlers();

                //Fire off initialization action
                InitiateGUIElementAction(TGUIElementID.geePortfolioOptimization);
                // Weights are requested after the portfolio list. The weights reply asks again for
                // constraints and for the constraints layout, so constraints may be handled more
                // than once during start-up.
                InitiateGUIElementAction(TGUIElementID.geeOptimizationWeights);
                InitiateGUIElementAction(TGUIElementID.geeOptimizationConstraints);

                //Fire off SV actions
                InitiateScenarioVariableGUIElementAction(TGUIElementID.OptimizationType);
                // The type is sent to the type list and then to the chart. The chart callback
                // rebuilds series, bindings, panes, axes and endpoint filters for that type.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geOptimalPortfolioChartOptimizationType);                
                // Selection requests follow the type requests. The list-box reply also caches the
                // ID that later weight edits are written under.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geePortfolioOptimizationSelectedPortfolio);                
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationConstraintsSelectedPortfolio);               
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationPortfolioAttributesSelectedPortfolio); 
                // The optimal portfolio count feeds only the spin edit.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.OptimalPortfolioCount);                
                
                // Layout requests each read the same AccountType value to decide which filter
                // panels are open or visible.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationReturnFilterPanel);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationRiskFilterLayout);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTEFilterLayout);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTE2FilterLayout);

                // Endpoint requests come before the label requests. Each endpoint reply stores one
                // bound, recomputes the interval when both bounds of its pair are known, and may
                // ask for the current value to place a track-bar thumb.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationReturnFilterMaxReturn);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationReturnFilterMinReturn);
                // Labels show the current filter values with the preference format, or n/a.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationReturnFilterMaxReturnLabel);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationReturnFilterMinReturnLabel);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationRiskFilterMaxRisk);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationRiskFilterMinRisk);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationRiskFilterMaxRiskLabel);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationRiskFilterMinRiskLabel);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTEFilterMaxTE);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTEFilterMinTE);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTEFilterMaxTELabel);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTEFilterMinTELabel);
                // The TE2 requests mirror the tracking-error ones and use their own stored
                // endpoints.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTE2FilterMaxTE);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTE2FilterMinTE);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTE2FilterMaxTELabel);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTE2FilterMinTELabel);

                //Fire off Efficient frontier chart binded event handling
                InitiateGUIElementAction(TGUIElementID.geOptimalPortfolioChart);                

                //Fire off process action
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationStateCalculate);
                // The optimisation flag requests come last, after the chart request.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationStateCount);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationStateTETrackbar);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationStateTE2Trackbar);                
            } 
        }

        #region Callback

        #region Pastefromclipboard
        /// <summary>
        /// Hooks two edit paths for the constraints table. The DataTable ColumnChanged event
        /// handles pasted values, and the grid view's CellValueChanged handles single user edits.
        /// Each path checks isPasteFromClipboard, so a given change is sent by only one of them.
        /// </summary>
        private void InitializeGridPastingEventHandlers()
        {
            //Init so we can detect paste grid clipboard event 
            PortfolioOptimizationDataSet.AssetWeightsConstraints.ColumnChanged += new DataColumnChangeEventHandler(DoOnAssetWeightConstraintColumnChangedForPasteFromClipboard);
            // The constraints element must be a GridControl whose MainView is a GridView.
            // Otherwise the as casts give null and the next line throws.
            DevExpress.XtraGrid.GridControl gridControl = m_GUIElementControlDictionary[TGUIElementID.geeOptimizationConstraints] as DevExpress.XtraGrid.GridControl;
            GridView gridView = gridControl.MainView as GridView;
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(DoOnAssetWeightConstraintCellValueChanged);
        }
        #endregion

        #region Common between the 3 views
        /// <summary>
        /// Rebuilds the portfolio list from a Portfolios reply. The message fills the shared
        /// PortfoliosList table, and the WFViewController helper binds that table to the list box.
        /// A failed reply leaves the list as it was.
        /// </summary>
        private void GetPortfoliosListBoxCallback(object control, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ListBoxControl listBoxControl = control as ListBoxControl;
                // While the list is rebuilt, a non-null Tag lets selection-change handlers ignore
                // the programmatic changes.
                listBoxControl.Tag = new object();

                int selectedIndex = listBoxControl.SelectedIndex;

                // PortfoliosList is shared. The selected-portfolio callbacks, the constraints
                // layout and the chart annotations all look up portfolio display names in it.
                InitializePortfoliosListDataTable(PortfoliosDataSet.PortfoliosList, m);
                WFViewController.InitializePortfoliosListbox(control as ListBoxControl, PortfoliosDataSet.PortfoliosList, true);

                // The old index is restored after the rebuild. If the list grew shorter or its
                // order changed, the index may point at a different portfolio or be out of range.
                listBoxControl.SelectedIndex = selectedIndex;
                // Tag is cleared only after SelectedIndex has been put back, so the restore still
                // counts as a programmatic change.
                listBoxControl.Tag = null;
            }
        }
        #endregion


        #region Model View (Portfolio And Constraint)
        /// <summary>
        /// Handles SelectedPortfolioID for the list box. It caches the ID for weight edits and
        /// leaves the selection itself to the shared WFViewController helper, which also receives
        /// PortfoliosList and this controller.
        /// </summary>
        private void GetSelectedPortfolioIDForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                if (m.IntValue != null)
                {
                    // The ID is cached for weight edits. A null IntValue keeps the previous ID.
                    m_selectedPortfolioID = m.IntValue.Value;
                }
                
                WFViewController.SelectedPortfolioListboxCallback(control, m, PortfoliosDataSet.PortfoliosList, this);
            }
        }

        /// <summary>
        /// Maps the AccountType value onto a list box and two check boxes. controls must be an
        /// object array with at least three entries, in this order: list box, target-risk check
        /// box, target-return check box.
        /// </summary>
        private void GetOptimizationTypeListBoxCallback(object controls, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ListBoxControl listBoxControl = (controls as object[])[0] as ListBoxControl;
                CheckEdit checkEditTargetRisk = (controls as object[])[1] as CheckEdit;
                CheckEdit checkEditTargetReturn = (controls as object[])[2] as CheckEdit;

                // The licence feature is read on every reply. When it is enabled, both target
                // check boxes stay hidden whatever the type.
                bool isHedgeFundEnabled = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.wlfpHedgeFundOptimization);

                // All three controls are marked as set by code for the whole switch, and the marks
                // are cleared at the end.
                listBoxControl.Tag = new object();
                checkEditTargetRisk.Tag = new object();
                checkEditTargetReturn.Tag = new object();

                // Both check boxes start hidden. Each case below can make at most one of them
                // visible, and otcMaxActiveReturnGivenRisk leaves both hidden.
                checkEditTargetRisk.Visible = false;
                checkEditTargetReturn.Visible = false;

                // Target variants share a list entry with their base type, and the check box tells
                // them apart. For example, otcMinRiskGivenTarget shows as MinRiskGivenReturn with
                // "target risk" checked.
                ActiveOptimizationType = (BelteTroTypes.TOptimizationType)m.EnumIntValue;

                // A type not named in the switch leaves the list selection unchanged, with both
                // check boxes hidden.
                switch (ActiveOptimizationType)
                {
                    case TOptimizationType.otcMinRiskGivenReturn:
                        listBoxControl.SelectedItem = Utility.OptimizationTypeToString(TOptimizationType.otcMinRiskGivenReturn);
                        // The target check boxes are shown only when the hedge fund optimisation
                        // licence feature is off.
                        checkEditTargetRisk.Visible = !isHedgeFundEnabled;
                        checkEditTargetRisk.Checked = false;
                        break;

                    // The TE types use the target-return check box, and the risk types use the
                    // target-risk one.
                    case TOptimizationType.otcMinTEGivenReturn:
                        listBoxControl.SelectedItem = Utility.OptimizationTypeToString(TOptimizationType.otcMinTEGivenReturn);
                        checkEditTargetReturn.Visible = !isHedgeFundEnabled;
                        checkEditTargetReturn.Checked = false;
                        break;

                    case TOptimizationType.otcMinRiskGivenTarget:
                        listBoxControl.SelectedItem = Utility.OptimizationTypeToString(TOptimizationType.otcMinRiskGivenReturn);
                        checkEditTargetRisk.Visible = !isHedgeFundEnabled;
                        checkEditTargetRisk.Checked = true;
                        break;

                    case TOptimizationType.otcMinTEGivenTarget:
                        listBoxControl.SelectedItem = Utility.OptimizationTypeToString(TOptimizationType.otcMinTEGivenReturn);
                        checkEditTargetReturn.Visible = !isHedgeFundEnabled;
                        checkEditTargetReturn.Checked = true;
                        break;

                    // This type has no target variant, so no check box is shown or changed.
                    case TOptimizationType.otcMaxActiveReturnGivenRisk:
                        listBoxControl.SelectedItem = Utility.OptimizationTypeToString(TOptimizationType.otcMaxActiveReturnGivenRisk);
                        break;
                }

                listBoxControl.Tag = null;
                checkEditTargetRisk.Tag = null;
                checkEditTargetReturn.Tag = null;
            }
        }

        #endregion

        #region Attributes Grid
        /// <summary>
        /// Formatting comes from the session preferences, in integer display mode.
        /// </summary>
        private void GetOptimalPortfolioCountForSpinEditCallback(object control, IScenarioVariableMessage m)
        {
            WFViewController.SpinEditIntCallback(control, m, Session.Preferences, TDisplayMode.Integer);
        }

        /// <summary>
        /// Rebinds the attributes grid for the selected portfolio, then requests that portfolio's
        /// attributes. Their replies fill SelectedPortfolioAttributesDisplay through
        /// GetPortfolioAttributesForAttributesGridCallback. With a null ID only the
        /// re-initialisation runs, and the grid is not rebound.
        /// </summary>
        private void GetSelectedPortfolioForAttributesGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                InitializePortfolioAttributesDataSet();

                int? selectedPortfolioId = m.IntValue;
               
                if (selectedPortfolioId != null)
                {
                    // Grid
                    GridControl gridControl = control as GridControl;
                    GridView gridView = (GridView)gridControl.MainView;
                    int intSelectedID = m.IntValue.Value;

                    // BeginUpdate and EndUpdate bracket the DataSource and DataMember changes.
                    // DataMember uses the table's ToString, which gives the table name when no
                    // display expression is set.
                    gridControl.BeginUpdate();
                    gridControl.DataSource = PortfolioAttributesDataSet;
                    gridControl.DataMember = PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplay.ToString();
                    gridControl.EndUpdate();

                    gridControl.Refresh();

                    // Columns
                    WFFormattingHelper.HideAllGridColumns(gridView);
                    // Only the display-name and value columns are shown, with the captions
                    // Attribute and Value. Every other column stays hidden.
                    WFFormattingHelper.ShowGridColumn(gridView, PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplay.DisplayNameColumn.ColumnName, "Attribute");
                    WFFormattingHelper.ShowGridColumn(gridView, PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplay.ValueColumn.ColumnName, "Value");
                    WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.Percent, new List<string> { PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplay.DisplayNameColumn.ColumnName }, true, false, 120);

                    //Rebind attribute values
                    GetOptimizationPortfolioAttributes(TGUIElementID.geeOptimizationPortfolioAttributes, intSelectedID);                    
                }
            }
        }

        /// <summary>
        /// Writes one attribute reply into SelectedPortfolioAttributesDisplay as formatted text,
        /// adding the row the first time that attribute arrives. Rows are keyed by attribute alone,
        /// with no portfolio ID, so the last reply for an attribute sets the shown value.
        /// </summary>
        private void GetPortfolioAttributesForAttributesGridCallback(object control, IPortfolioAttributeMessage m)
        {
            // The portfolio type carries an enum, not a number, and is not shown in this grid.
            if (m.Code == TMessageResponseCode.Success && m.AttributeType != TPortfolioAttributeType.EfficentFrontier)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = (GridView)gridControl.MainView;

                PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplayDataTable display = PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplay;
                // BeginLoadData suspends notifications, index upkeep and constraints on the table
                // until EndLoadData at the end of this block.
                display.BeginLoadData();

                // A missing value is kept as NaN and formatted, so the cell shows the format's NaN
                // text.
                double attributeValue = double.NaN;
                if (m.DoubleValue != null)
                {
                    attributeValue = m.DoubleValue.Value;
                }

                // Display rows are keyed by attribute and an empty legend. A second lookup after
                // adding returns the row now held by the table.
                PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplayRow displayRow = display.FindByAttributeLegend((int)m.AttributeType, string.Empty);

                if (displayRow == null)
                {
                    displayRow = display.NewSelectedPortfolioAttributesDisplayRow();
                    displayRow.Attribute = (int)m.AttributeType;
                    displayRow.Legend = string.Empty; // dummy
                    // The display name comes from the attribute type, not from the message.
                    displayRow.DisplayName = Utility.PortfolioAttributeTypeToString(m.AttributeType);
                    display.AddSelectedPortfolioAttributesDisplayRow(displayRow);
                    displayRow = display.FindByAttributeLegend((int)m.AttributeType, string.Empty);
                }

                // The number is formatted once, here, with the preference format string. A later
                // change of that preference reaches a row only when its attribute arrives again.
                displayRow.Value = attributeValue.ToString(WFFormattingHelper.GetSwitchableValueFormatString(Session.Preferences));
                display.EndLoadData();
            }
        }

        #endregion

        #region Constraints Grid
        /// <summary>
        /// Rebuilds the constraints table from a Portfolios reply. It lays out the asset rows, adds
        /// one weight column per portfolio in the message, rebinds the grid, then asks again for
        /// constraints and the selected-portfolio layout.
        /// </summary>
        private void GetPortfolioWeightsCallback(object control, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl gridControl = control as GridControl;
                // The grid Tag marks the rebuild as programmatic until it is cleared after
                // RefreshDataSource.
                gridControl.Tag = new object();
                // Asset rows are laid out from the message. The order, asset ID and display-name
                // column names are passed in so the shared helper can fill this table.
                InitializePortfolioAssetWeightsDataTable(PortfolioOptimizationDataSet.AssetWeightsConstraints, m, PortfolioOptimizationDataSet.AssetWeightsConstraints.OrderColumn.ColumnName,
                                                         PortfolioOptimizationDataSet.AssetWeightsConstraints.AssetIDColumn.ColumnName, PortfolioOptimizationDataSet.AssetWeightsConstraints.DisplayNameColumn.ColumnName, true);

                // Each portfolio adds its weights as a column named by its ID. The Weight column
                // is later copied from one of them.
                for (int index = 0; index < m.PortfolioIDs.Count; index++)
                {
                     // index picks which portfolio in m.PortfolioIDs is written. For IDs 7 and 9
                     // the table gains columns named "7" and "9", and the layout callback later
                     // copies one of them into Weight.
                     PopulatePortfolioAssetWeightsDataTable(index, PortfolioOptimizationDataSet.AssetWeightsConstraints, m, PortfolioOptimizationDataSet.AssetWeightsConstraints.OrderColumn.ColumnName,
                                                         PortfolioOptimizationDataSet.AssetWeightsConstraints.AssetIDColumn.ColumnName, PortfolioOptimizationDataSet.AssetWeightsConstraints.DisplayNameColumn.ColumnName, true); 
                }
                gridControl.BeginUpdate();
                gridControl.DataSource = PortfolioOptimizationDataSet;
                gridControl.DataMember = PortfolioOptimizationDataSet.AssetWeightsConstraints.ToString();

                gridControl.EndUpdate();
                // RefreshDataSource runs after EndUpdate so the grid picks up the new ID-named
                // columns and the rebuilt rows.
                gridControl.RefreshDataSource();
                gridControl.Tag = null;

                // Constraints and the selected-portfolio layout are requested again after the
                // weight rows are rebuilt, so min and max are written onto the new rows.
                InitiateGUIElementAction(TGUIElementID.geeOptimizationConstraints);
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationConstraintsSelectedPortfolio);
            }            
        }

        /// <summary>
        /// Copies min and max for each asset in the reply onto the constraints table. m.AssetIDs,
        /// m.Mins, m.Maxs and m.AssetDisplayNames are read at the same index, so they must be the
        /// same length. Rows not named in the reply keep their old min and max.
        /// </summary>
        private void GetMinMaxConstraintsCallback(object control, IMinMaxConstraintsMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = (GridView)gridControl.MainView;

                // The grid Tag marks these writes as programmatic for the whole loop.
                gridControl.Tag = new object();
                for (int index = 0; index < m.AssetIDs.Count; index++)
                {
                    // Constraints are matched by asset ID. Assets not in the table are added with
                    // a NaN weight, using the message index as the order.
                    POptimizationDataSet.AssetWeightsConstraintsRow row = PortfolioOptimizationDataSet.AssetWeightsConstraints.FindByAssetID(m.AssetIDs[index]);

                    if(row != null)
                    {
                        row.Min = m.Mins[index];
                        row.Max = m.Maxs[index];
                    }
                    else
                    {
                        // Example: if the fourth asset in the reply has no row yet, it is added
                        // with order 3, a NaN weight and the reply's min and max.
                        PortfolioOptimizationDataSet.AssetWeightsConstraints.AddAssetWeightsConstraintsRow(index, m.AssetIDs[index], m.AssetDisplayNames[index], double.NaN, m.Mins[index], m.Maxs[index]);
                    }
                }
                gridControl.Tag = null;
            }
        }

        /// <summary>
        /// Lays out the constraints grid. The name, Max and Min columns are always shown. When
        /// there is an ID, a Weight column is added with the portfolio's display name as caption,
        /// placed after the name, filled from that portfolio's column and summed in the footer.
        /// </summary>
        private void GetSelectedPortfolioForMinMaxGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;

                gridControl.Tag = new object();
                // Hiding every column first keeps the ID-named weight columns added by the weights
                // callback out of view.
                WFFormattingHelper.HideAllGridColumns(gridView);
                // The display-name caption is a single space, which leaves that header blank.
                WFFormattingHelper.ShowGridColumn(gridView, PortfolioOptimizationDataSet.AssetWeightsConstraints.DisplayNameColumn.ColumnName, " ");
                WFFormattingHelper.ShowGridColumn(gridView, PortfolioOptimizationDataSet.AssetWeightsConstraints.MaxColumn.ColumnName, "Max");
                WFFormattingHelper.ShowGridColumn(gridView, PortfolioOptimizationDataSet.AssetWeightsConstraints.MinColumn.ColumnName, "Min");

                int? selectedPortfolioId = m.IntValue;
                if (selectedPortfolioId != null)
                {
                    int intSelectedID = m.IntValue.Value;
                    PortfoliosDataSet.PortfoliosListRow selectedPortfolio = PortfoliosDataSet.PortfoliosList.FindByPortfolioID(intSelectedID);

                    if (selectedPortfolio != null)
                    {
                        bool isEfficientFrontier = selectedPortfolio.EfficientFrontier;
                    }

                    WFFormattingHelper.ShowGridColumn(gridView, PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName,
                        GetPortfolioDisplayName(intSelectedID, PortfoliosDataSet.PortfoliosList));
                    // Moved so the weight sits right after the asset name.
                    WFFormattingHelper.MoveGridColumnAfter(gridView, PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName, PortfolioOptimizationDataSet.AssetWeightsConstraints.DisplayNameColumn.ColumnName);

                    // The visible Weight column is filled from the selected portfolio's ID-named
                    // column.
                    WFViewController.CopyDataColumn(PortfolioOptimizationDataSet.AssetWeightsConstraints, intSelectedID.ToString(), PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName);

                    //Hook up with the summary text 
                    gridView.Columns[PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    // The summary sums the column for the portfolio ID, not the Weight column.
                    // Per-portfolio values stay in that column.
                    gridView.Columns[PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName].SummaryItem.FieldName = m.IntValue.Value.ToString();

                    //Edit Column for Min and Max
                    RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();
                    // A new text editor is made on each call and is shared by the Min and Max
                    // columns. Its Name is the selected portfolio ID.
                    repositoryItemTextEdit.AutoHeight = false;
                    repositoryItemTextEdit.Name = m.IntValue.Value.ToString();
                    gridView.Columns[PortfolioOptimizationDataSet.AssetWeightsConstraints.MinColumn.ColumnName].ColumnEdit = repositoryItemTextEdit;
                    gridView.Columns[PortfolioOptimizationDataSet.AssetWeightsConstraints.MaxColumn.ColumnName].ColumnEdit = repositoryItemTextEdit;

                    WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.Percent, new List<string> { PortfolioOptimizationDataSet.AssetWeightsConstraints.DisplayNameColumn.ColumnName }, true, false, 120);
                    // Negative values in the Weight column are highlighted by the shared
                    // formatting helper.
                    WFFormattingHelper.HighlightNegativeWeightForColumn(gridView, PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName);
                }                

                // The refresh and the Tag reset run whether or not an ID was present.
                gridControl.RefreshDataSource();
                gridControl.Tag = null;
            }
        }
        #endregion

        #region Chart
        /// <summary>
        /// Rebuilds the chart's series, data bindings, panes, axes and endpoint filters for the
        /// optimisation type carried by AccountType. The chart Tag is set during the rebuild.
        /// </summary>
        private void GetOptimizationTypeForChartCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ChartControl eControl = control as ChartControl;
                eControl.Tag = new object();

                TOptimizationType optimizationType = (TOptimizationType)m.EnumIntValue;

                PopulateEFChartControl(eControl, optimizationType);
                eControl.Tag = null;
            }
            
        }

        /// <summary>
        /// Marks the selected portfolio on the chart. In each visible point series, the first point
        /// whose bound EfficientFrontier row has the selected ID gets an annotation named after the
        /// series plus SelectedPortfolio. An annotation from an earlier selection is moved only if
        /// the new portfolio appears in the same series.
        /// </summary>
        private void GetSelectedPortfolioForChartCallback(object control, IScenarioVariableMessage m)
        {
            // The message is checked for the selected-portfolio parameter, since more than one
            // variable can reach this callback.
            if (m.Code == TMessageResponseCode.Success && m.ParameterID == TScenarioParameterID.SelectedPortfolioID)
            {
                int? selectedPortfolioId = m.IntValue;

                if(selectedPortfolioId != null)
                {
                    ChartControl chart = control as ChartControl;
                    // Only PointSeriesView series are searched. Series with other views are passed
                    // over even when they are bound to the same rows.
                    foreach (Series serie in chart.Series)
                    {
                        if (serie.View is PointSeriesView && serie.Visible)
                        {
                            foreach (SeriesPoint point in serie.Points)
                            {
                                // The point Tag is expected to be the DataRowView of its bound
                                // row. Points with any other tag are skipped.
                                DataRowView dr = point.Tag as System.Data.DataRowView;

                                // Points whose row has been removed keep a detached DataRowView,
                                // so they are skipped.
                                if (dr != null && dr.Row.RowState != DataRowState.Detached)
                                {
                                    POptimizationDataSet.EfficientFrontierRow row = dr.Row as POptimizationDataSet.EfficientFrontierRow;

                                    if (row != null)
                                    {
                                        if (row.PortfolioID == m.IntValue.Value)
                                        {
                                            ShowOptimalPortfolioHotTrackInformation(chart, point, serie.Name + "SelectedPortfolio");
                                            // Only the first matching point in each visible point
                                            // series is annotated. Each series gets its own
                                            // annotation, named after the series.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Efficient Frontier Filters
        /// <summary>
        /// Stores the optimal minimum return that the return track bar spans, recomputes the step
        /// interval when both ends are known, then asks for the current lower return so the thumb
        /// can be placed.
        /// </summary>
        private void GetOptimizationEndPointOptimalMinReturnCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_trackBarMinReturn = m.DoubleValue;

                if (m_trackBarMinReturn != null && m_trackBarMaxReturn != null)
                {
                    // One tenth of the optimal return range, matching the track bar's ten steps.
                    // Both endpoints must be present before it is computed. Each endpoint callback
                    // recomputes it, so the order in which the two arrive does not matter.
                    m_returnIntervalValue = (m_trackBarMaxReturn.Value - m_trackBarMinReturn.Value) / 10;
                }

                // The return and risk callbacks refresh their track bar even when the other
                // endpoint is still missing. The tracking-error callbacks refresh only once both
                // endpoints are known.
                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationReturnFilterMinTrackbar);
            }
        }

        /// <summary>
        /// Stores the optimal maximum return and asks for the current upper return to place the
        /// Maximum thumb.
        /// </summary>
        private void GetOptimizationEndPointOptimalMaxReturnCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_trackBarMaxReturn = m.DoubleValue;

                if (m_trackBarMinReturn != null && m_trackBarMaxReturn != null)
                {
                    // Example: endpoints 0.02 and 0.12 give an interval of 0.01 per step.
                    m_returnIntervalValue = (m_trackBarMaxReturn.Value - m_trackBarMinReturn.Value) / 10;
                }

                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationReturnFilterMaxTrackbar);
            }
        }

        /// <summary>
        /// Risk counterpart of the return endpoint callbacks. It fills m_trackBarMinRisk and
        /// m_riskIntervalValue for the risk track bar.
        /// </summary>
        private void GetOptimizationEndPointOptimalMinRiskCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_trackBarMinRisk = m.DoubleValue;

                if (m_trackBarMinRisk != null && m_trackBarMaxRisk != null)
                {
                    m_riskIntervalValue = (m_trackBarMaxRisk.Value - m_trackBarMinRisk.Value) / 10;
                }

                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationRiskFilterMinTrackbar);
            }
        }

        /// <summary>
        /// Stores the maximum risk endpoint and asks for the current upper risk for the Maximum
        /// thumb.
        /// </summary>
        private void GetOptimizationEndPointOptimalMaxRiskCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_trackBarMaxRisk = m.DoubleValue;

                if (m_trackBarMinRisk != null && m_trackBarMaxRisk != null)
                {
                    m_riskIntervalValue = (m_trackBarMaxRisk.Value - m_trackBarMinRisk.Value) / 10;
                }

                InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationRiskFilterMaxTrackbar);
            }
        }

        /// <summary>
        /// Tracking-error endpoints are stored like the others. The current value is requested only
        /// from inside the both-known branch.
        /// </summary>
        private void GetOptimizationEndPointOptimalMinTrackingErrorCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_trackBarMinTrackingError = m.DoubleValue;

                if (m_trackBarMinTrackingError != null && m_trackBarMaxTrackingError != null)
                {
                    m_trackingErrorIntervalValue = (m_trackBarMaxTrackingError.Value - m_trackBarMinTrackingError.Value) / 10;
                    // Unlike the return and risk filters, the track bar is refreshed only once
                    // both endpoints are known.
                    InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTEFilterMinTrackbar);
                }
            }
        }

        /// <summary>
        /// Stores the maximum tracking-error endpoint. The Maximum thumb request waits until both
        /// ends are known.
        /// </summary>
        private void GetOptimizationEndPointOptimalMaxTrackingErrorCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_trackBarMaxTrackingError = m.DoubleValue;

                if (m_trackBarMinTrackingError != null && m_trackBarMaxTrackingError != null)
                {
                    m_trackingErrorIntervalValue = (m_trackBarMaxTrackingError.Value - m_trackBarMinTrackingError.Value) / 10;
                    InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTEFilterMaxTrackbar);
                }
            }
        }

        /// <summary>
        /// The second tracking-error pair has its own fields and interval, so it never shares a
        /// step size with the first pair.
        /// </summary>
        private void GetOptimizationEndPointOptimalMinTrackingErrorTwoCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_trackBarMinTrackingErrorTwo = m.DoubleValue;

                if (m_trackBarMinTrackingErrorTwo != null && m_trackBarMaxTrackingErrorTwo != null)
                {
                    m_trackingErrorTwoIntervalValue = (m_trackBarMaxTrackingErrorTwo.Value - m_trackBarMinTrackingErrorTwo.Value) / 10;
                    InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTE2FilterMinTrackbar);
                }
            }
        }

        /// <summary>
        /// Stores the TE2 maximum endpoint and, once both are known, asks for the current upper
        /// value.
        /// </summary>
        private void GetOptimizationEndPointOptimalMaxTrackingErrorTwoCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_trackBarMaxTrackingErrorTwo = m.DoubleValue;

                if (m_trackBarMinTrackingErrorTwo != null && m_trackBarMaxTrackingErrorTwo != null)
                {
                    m_trackingErrorTwoIntervalValue = (m_trackBarMaxTrackingErrorTwo.Value - m_trackBarMinTrackingErrorTwo.Value) / 10;
                    InitiateScenarioVariableGUIElementAction(TGUIElementID.geeOptimizationTE2FilterMaxTrackbar);
                }
            }
        }

        /// <summary>
        /// Formats a scenario value for a label with the preference format string, or writes n/a
        /// when the value is absent or NaN. Every filter label entry, min or max, shares this
        /// callback.
        /// </summary>
        private void GetOptimizationEndPointForLabelCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                string displayformat = WFFormattingHelper.GetSwitchableValueFormatString(Session.Preferences);

                LabelControl ctrl = control as LabelControl;                

                if (m.DoubleValue != null && !double.IsNaN(m.DoubleValue.Value))
                {
                    ctrl.Text = m.DoubleValue.Value.ToString(displayformat);
                }
                else
                {
                    ctrl.Text = "n/a";
                }
                
            }
        }

        /// <summary>
        /// Keeps only chart points whose Return is at or below the current upper return. The min
        /// callback below applies the matching at-or-above filter. The value is passed to the
        /// helper as it arrives, null included.
        /// </summary>
        private void GetOptimizationEndPointMaxReturnForChartCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ApplyDataFilterToChartSeriesForEndPoints(control as ChartControl, PortfolioOptimizationDataSet.EfficientFrontier.ReturnColumn, typeof(double),
                    DataFilterCondition.LessThanOrEqual, m.DoubleValue);
            }
        }

        private void GetOptimizationEndPointMinReturnForChartCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ApplyDataFilterToChartSeriesForEndPoints(control as ChartControl, PortfolioOptimizationDataSet.EfficientFrontier.ReturnColumn, typeof(double),
                    DataFilterCondition.GreaterThanOrEqual, m.DoubleValue);
            }
        }

        /// <summary>
        /// Risk bounds filter the RiskColumn the same way as the return bounds.
        /// </summary>
        private void GetOptimizationEndPointMaxRiskForChartCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ApplyDataFilterToChartSeriesForEndPoints(control as ChartControl, PortfolioOptimizationDataSet.EfficientFrontier.RiskColumn, typeof(double), 
                    DataFilterCondition.LessThanOrEqual, m.DoubleValue);
            }
        }

        private void GetOptimizationEndPointMinRiskForChartCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ApplyDataFilterToChartSeriesForEndPoints(control as ChartControl, PortfolioOptimizationDataSet.EfficientFrontier.RiskColumn, typeof(double),
                    DataFilterCondition.GreaterThanOrEqual, m.DoubleValue);
            }
        }

        /// <summary>
        /// Tracking-error bounds filter TrackingErrorColumn.
        /// </summary>
        private void GetOptimizationEndPointMaxTEForChartCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ApplyDataFilterToChartSeriesForEndPoints(control as ChartControl, PortfolioOptimizationDataSet.EfficientFrontier.TrackingErrorColumn, typeof(double), 
                    DataFilterCondition.LessThanOrEqual, m.DoubleValue);
            }
        }

        private void GetOptimizationEndPointMinTEForChartCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ApplyDataFilterToChartSeriesForEndPoints(control as ChartControl, PortfolioOptimizationDataSet.EfficientFrontier.TrackingErrorColumn, typeof(double),
                    DataFilterCondition.GreaterThanOrEqual, m.DoubleValue);
            }
        }

        /// <summary>
        /// The TE2 chart callbacks test m.Successful, while the callbacks above compare Code with
        /// Success.
        /// </summary>
        private void GetOptimizationEndPointMaxTE2ForChartCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ApplyDataFilterToChartSeriesForEndPoints(control as ChartControl, PortfolioOptimizationDataSet.EfficientFrontier.TrackingErrorTwoColumn, typeof(double),
                    DataFilterCondition.LessThanOrEqual, m.DoubleValue);
            }
        }

        private void GetOptimizationEndPointMinTE2ForChartCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ApplyDataFilterToChartSeriesForEndPoints(control as ChartControl, PortfolioOptimizationDataSet.EfficientFrontier.TrackingErrorTwoColumn, typeof(double),
                    DataFilterCondition.GreaterThanOrEqual, m.DoubleValue);
            }
        }

        /// <summary>
        /// Places one thumb of a range track bar from a current filter value. The parameter ID
        /// picks the stored endpoints and interval. Lower IDs set Minimum and keep Maximum, and
        /// upper IDs set Maximum and keep Minimum. A parameter ID not in the switch changes
        /// nothing.
        /// </summary>
        private void GetOptimizationEndPointSetValueForTrackbarCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // m.DoubleValue.Value throws if the message carries no value. A NaN value leaves
                // the track bar untouched.
                if (!double.IsNaN(m.DoubleValue.Value))
                {
                    RangeTrackBarControl trackbar = control as RangeTrackBarControl;
                    // A non-null Tag marks this update as programmatic, so change handlers can
                    // tell it apart from a user move.
                    trackbar.Tag = new object();

                    switch (m.ParameterID)
                    {
                        case TScenarioParameterID.lower_exp_ret:
                            // If the optimal min or max callback has not run yet, the stored
                            // endpoint is null and .Value throws. An interval of 0 (min == max)
                            // makes the division infinite or NaN, and the conversion then throws.
                            if (!double.IsNaN(m_trackBarMinReturn.Value) && !double.IsNaN(m_returnIntervalValue))
                            {
                                // The range track bar has eleven steps, 0 to 10, and interval is
                                // (max - min) / 10. Example: min 2%, max 12%, so interval 1%; an
                                // actual min of 5% gives Convert.ToInt32(3.0) = 3.
                                int minValue = Convert.ToInt32((m.DoubleValue - m_trackBarMinReturn) / m_returnIntervalValue);
                                trackbar.Value = new TrackBarRange(minValue, trackbar.Value.Maximum);
                            }
                            break;
                        case TScenarioParameterID.upper_exp_ret:
                            if (!double.IsNaN(m_trackBarMaxReturn.Value) && !double.IsNaN(m_returnIntervalValue))
                            {
                                // Max positions are counted back from step 10. Example: max 12%,
                                // interval 1%, actual max 10% gives 10 - 2 = 8. Convert.ToInt32
                                // rounds to even at .5.
                                int maxValue = 10 - Convert.ToInt32((m_trackBarMaxReturn - m.DoubleValue) / m_returnIntervalValue);
                                trackbar.Value = new TrackBarRange(trackbar.Value.Minimum, maxValue);
                            }
                            break;
                        case TScenarioParameterID.lower_risk:
                            if (!double.IsNaN(m_trackBarMinRisk.Value) && !double.IsNaN(m_riskIntervalValue))
                            {
                                // Example: min risk 0.05 and max 0.15 give an interval of 0.01, so
                                // a current lower risk of 0.08 gives step 3.
                                int minValue = Convert.ToInt32((m.DoubleValue - m_trackBarMinRisk) / m_riskIntervalValue);
                                trackbar.Value = new TrackBarRange(minValue, trackbar.Value.Maximum);
                            }
                            break;
                        case TScenarioParameterID.upper_risk:
                            if (!double.IsNaN(m_trackBarMaxRisk.Value) && !double.IsNaN(m_riskIntervalValue))
                            {
                                // Example: with max risk 0.15 and an interval of 0.01, a current
                                // upper risk of 0.15 gives 10 - 0 = 10, the far end of the bar.
                                int maxValue = 10 - Convert.ToInt32((m_trackBarMaxRisk - m.DoubleValue) / m_riskIntervalValue);
                                trackbar.Value = new TrackBarRange(trackbar.Value.Minimum, maxValue);
                            }
                            break;
                        case TScenarioParameterID.lower_te:
                            if (!double.IsNaN(m_trackBarMinTrackingError.Value) && !double.IsNaN(m_trackingErrorIntervalValue))
                            {
                                // Tracking error uses the same step formula, with its own
                                // endpoints and interval.
                                int minValue = Convert.ToInt32((m.DoubleValue - m_trackBarMinTrackingError) / m_trackingErrorIntervalValue);
                                trackbar.Value = new TrackBarRange(minValue, trackbar.Value.Maximum);
                            }
                            break;
                        case TScenarioParameterID.upper_te:
                            if (!double.IsNaN(m_trackBarMaxTrackingError.Value) && !double.IsNaN(m_trackingErrorIntervalValue))
                            {
                                // Counted back from step 10 as for return and risk.
                                int maxValue = 10 - Convert.ToInt32((m_trackBarMaxTrackingError - m.DoubleValue) / m_trackingErrorIntervalValue);
                                
                                trackbar.Value = new TrackBarRange(trackbar.Value.Minimum, maxValue);
                            }
                            break;
                        case TScenarioParameterID.lower_te_long:
                            if (!double.IsNaN(m_trackBarMinTrackingErrorTwo.Value) && !double.IsNaN(m_trackingErrorTwoIntervalValue))
                            {
                                // The TE2 lower value is placed against the TE2 endpoints only.
                                int minValue = Convert.ToInt32((m.DoubleValue - m_trackBarMinTrackingErrorTwo) / m_trackingErrorTwoIntervalValue);
                                trackbar.Value = new TrackBarRange(minValue, trackbar.Value.Maximum);
                            }
                            break;
                        case TScenarioParameterID.upper_te_long:
                            if (!double.IsNaN(m_trackBarMaxTrackingErrorTwo.Value) && !double.IsNaN(m_trackingErrorTwoIntervalValue))
                            {
                                // The TE2 upper value is placed the same way, counted back from
                                // 10.
                                int maxValue = 10 - Convert.ToInt32((m_trackBarMaxTrackingErrorTwo - m.DoubleValue) / m_trackingErrorTwoIntervalValue);
                                trackbar.Value = new TrackBarRange(trackbar.Value.Minimum, maxValue);
                            }
                            break;
                    }

                    // The Tag is cleared only after the switch, so a change event raised by any
                    // case still sees the programmatic mark.
                    trackbar.Tag = null;
                }
            }
        }
        #endregion

        #region Optimization Process
        /// <summary>
        /// Ends an optimisation run. On success it refreshes the chart, list and weights, but only
        /// when a change was held back during the run. The above-max-active-return code refreshes
        /// the chart and list but not the weights. Other failures refresh nothing.
        /// </summary>
        private void CalculateOptimalPortfoliosCallback(object control, IPortfoliosMessage m)
        {
            if (m.Successful)
            {
                // Portfolio change notices received during the calculation were deferred. They are
                // processed once the calculation has finished successfully.
                if (PortfolioUpdateRequired)
                {
                    InitiateGUIElementAction(TGUIElementID.geOptimalPortfolioChart);
                    InitiateGUIElementAction(TGUIElementID.geePortfolioOptimization);
                    InitiateGUIElementAction(TGUIElementID.geeOptimizationWeights);
                }
            }
            else if (m.Code == TMessageResponseCode.mrcPortfolioOptimizationInvalidPortfoliosAboveMaxActiveReturn)
            {
                InitiateGUIElementAction(TGUIElementID.geOptimalPortfolioChart);
                InitiateGUIElementAction(TGUIElementID.geePortfolioOptimization);
            }
            // These flags are reset on every outcome, including failure, so later notices are no
            // longer deferred.
            OptimizationIsCalculating = false;
            PortfolioUpdateRequired = false;
        }

        /// <summary>
        /// Requests the attributes of each portfolio in the reply, then refreshes the chart. Rows
        /// for portfolios missing from the reply are not removed here; ClearPortfolioCallback
        /// removes rows for destroyed portfolios.
        /// </summary>
        private void GetPortfoliosForChartCallback(object control, WPA30Messaging.IPortfoliosMessage m)
        {
            if (m.Code == WPA30Messaging.TMessageResponseCode.Success)
            {
                // Each portfolio's attributes are requested one at a time. The replies fill the
                // efficient frontier tables through GetPortfolioAttributesForChartCallback.
                foreach (int portfolioID in m.PortfolioIDs)
                {
                    GetOptimizationPortfolioAttributes(TGUIElementID.geOptimalPortfolioAttributes, portfolioID);
                }                

                ChartControl eControl = control as ChartControl;
                eControl.RefreshData();
            }
        }

        /// <summary>
        /// Merges one attribute reply into the portfolio's EfficientFrontier row and its
        /// PortfolioAttributes row, creating either one on the first reply for that portfolio.
        /// </summary>
        private void GetPortfolioAttributesForChartCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                PortfolioOptimizationDataSet.EfficientFrontier.BeginLoadData();
                PortfolioOptimizationDataSet.PortfolioAttributes.BeginLoadData();

                TPortfolioAttributeType type = m.AttributeType;
                // Each attribute arrives in its own message, so a portfolio's rows are built up
                // field by field. New rows are added only after the field is set.
                POptimizationDataSet.EfficientFrontierRow row = PortfolioOptimizationDataSet.EfficientFrontier.FindByPortfolioID(m.PortfolioID);

                // The add is delayed so a new row enters the table once only, after this reply's
                // field is set.
                bool needToAdd = false;
                if (row == null)
                {
                    needToAdd = true;
                    row = PortfolioOptimizationDataSet.EfficientFrontier.NewEfficientFrontierRow();
                }

                POptimizationDataSet.PortfolioAttributesRow attrRow = PortfolioOptimizationDataSet.PortfolioAttributes.FindByPortfolioID(m.PortfolioID);

                bool attrNeedToAdd = false;
                if (attrRow == null)
                {
                    attrNeedToAdd = true;
                    attrRow = PortfolioOptimizationDataSet.PortfolioAttributes.NewPortfolioAttributesRow();
                }

                // PortfolioID is set on both rows every time, which gives new rows their key
                // before they are added.
                row.PortfolioID = m.PortfolioID;
                attrRow.PortfolioID = m.PortfolioID;
                switch (type)
                {
                    case TPortfolioAttributeType.PortfolioReturn:                        
                        // A null value leaves the field unchanged, while NaN clears it to DBNull
                        // so the chart skips the point.
                        if (m.DoubleValue != null)
                        {
                            if (!Double.IsNaN(m.DoubleValue.Value))
                            {
                                row.Return = m.DoubleValue.Value;
                                attrRow.Return = m.DoubleValue.Value;
                            }
                            else
                            {
                                row.SetReturnNull();
                                attrRow.SetReturnNull();
                            }
                        }                        
                        break;
                    case TPortfolioAttributeType.PortfolioRisk:                        
                        if (m.DoubleValue != null)
                        {
                            if (!Double.IsNaN(m.DoubleValue.Value))
                            {
                                row.Risk = m.DoubleValue.Value;
                                attrRow.Risk = m.DoubleValue.Value;
                            }
                            else
                            {
                                row.SetRiskNull();
                                attrRow.SetRiskNull();
                            }
                        }                        
                        break;
                    case TPortfolioAttributeType.PortfolioTrackingErrorOne:
                        if (m.DoubleValue != null)
                        {
                            if (!Double.IsNaN(m.DoubleValue.Value))
                            {
                                row.TrackingError = m.DoubleValue.Value;
                                attrRow.TrackingError = m.DoubleValue.Value;
                            }
                            else
                            {
                                row.SetTrackingErrorNull();
                                attrRow.SetTrackingErrorNull();
                            }
                        }                        
                        break;
                    case TPortfolioAttributeType.PortfolioTrackingErrorTwo:
                        if (m.DoubleValue != null)
                        {
                            if (!Double.IsNaN(m.DoubleValue.Value))
                            {
                                row.TrackingErrorTwo = m.DoubleValue.Value;
                                attrRow.TrackingErrorTwo = m.DoubleValue.Value;
                            }
                            else
                            {
                                row.SetTrackingErrorTwoNull();
                                attrRow.SetTrackingErrorTwoNull();
                            }                            
                        }                        
                        break;
                    // Only the EfficientFrontier row carries the point type. isEfficient is false
                    // for every other portfolio type, and attrRow is left unchanged.
                    case TPortfolioAttributeType.EfficentFrontier:
                        TPortfolioType pointType = (TPortfolioType)m.EnumIntValue;

                        if (pointType == TPortfolioType.EfficientFrontier)
                        {
                            row.isEfficient = true;
                        }
                        else
                        {
                            row.isEfficient = false;
                        }
                        break;
                    // Display name and order go only to the attributes row. The EfficientFrontier
                    // row gets nothing for these two types.
                    case TPortfolioAttributeType.patDisplayName:
                        attrRow.PortfolioDisplayName = m.StringValue;
                        break;
                    case TPortfolioAttributeType.patDisplayOrder:
                        // Example: 2.9 becomes 2, not 3. A null value keeps the old order.
                        if (m.DoubleValue != null)
                        {
                            // The order arrives as a double and is truncated to an int.
                            attrRow.PortfolioDisplayOrder = (int)m.DoubleValue.Value;
                        }
                        break;
                }

                // Rows are added after the switch, so a reply of a type the switch ignores still
                // adds a row holding only the PortfolioID.
                if (needToAdd)
                {
                    PortfolioOptimizationDataSet.EfficientFrontier.AddEfficientFrontierRow(row);
                }

                if (attrNeedToAdd)
                {
                    PortfolioOptimizationDataSet.PortfolioAttributes.AddPortfolioAttributesRow(attrRow);
                }

                // Ending load data on both tables lets bound controls, including the chart, see
                // the change.
                PortfolioOptimizationDataSet.EfficientFrontier.EndLoadData();
                PortfolioOptimizationDataSet.PortfolioAttributes.EndLoadData();
            }
        }

        #endregion

        #region Panel and Process Locker 

        /// <summary>
        /// The return filter panel opens on any successful type reply. This callback never closes
        /// it.
        /// </summary>
        private void GetOptimizationTypeForReturnFilterLayoutCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == WPA30Messaging.TMessageResponseCode.Success)
            {
                Janus.Windows.UI.Dock.UIPanel uiPanel = control as Janus.Windows.UI.Dock.UIPanel;
                // The return filter panel is opened for every optimisation type.
                uiPanel.Closed = false;              
            }
        }

        /// <summary>
        /// The risk panel opens for otcMinRiskGivenReturn, otcMinRiskGivenTarget and
        /// otcMinTEGivenTarget, and closes for otcMinTEGivenReturn and otcMaxActiveReturnGivenRisk.
        /// Any other value leaves it as it was.
        /// </summary>
        private void GetOptimizationTypeForRiskFilterLayoutCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            // Unlike the other layout callbacks, this one also checks that the enum is an
            // optimisation type.
            if (m.Code == WPA30Messaging.TMessageResponseCode.Success && m.EnumType == typeof(TOptimizationType))
            {
                Janus.Windows.UI.Dock.UIPanel uiPanel = control as Janus.Windows.UI.Dock.UIPanel;
                switch ((TOptimizationType)m.EnumIntValue)
                {
                    case TOptimizationType.otcMinRiskGivenReturn:
                    case TOptimizationType.otcMinRiskGivenTarget:
                    case TOptimizationType.otcMinTEGivenTarget:
                        uiPanel.Closed = false;
                        break;
                    case TOptimizationType.otcMinTEGivenReturn:
                    case TOptimizationType.otcMaxActiveReturnGivenRisk:
                        uiPanel.Closed = true;
                        break;
                }                
            }
        }

        /// <summary>
        /// The tracking-error panel is open for every listed type except otcMinRiskGivenReturn.
        /// </summary>
        private void GetOptimizationTypeForTEFilterLayoutCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == WPA30Messaging.TMessageResponseCode.Success)
            {
                Janus.Windows.UI.Dock.UIPanel uiPanel = control as Janus.Windows.UI.Dock.UIPanel;
                switch ((TOptimizationType)m.EnumIntValue)
                {
                    case TOptimizationType.otcMinTEGivenReturn:
                    case TOptimizationType.otcMinRiskGivenTarget:                   
                    case TOptimizationType.otcMinTEGivenTarget:
                    case TOptimizationType.otcMaxActiveReturnGivenRisk:
                        uiPanel.Closed = false;
                        break;
                    case TOptimizationType.otcMinRiskGivenReturn:
                        uiPanel.Closed = true;
                        break;                    
                }
            }
        }

        /// <summary>
        /// The TE2 panel uses Visible instead of Closed, and is shown only for
        /// otcMaxActiveReturnGivenRisk.
        /// </summary>
        private void GetOptimizationTypeForTE2FilterLayoutCallback(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Code == WPA30Messaging.TMessageResponseCode.Success)
            {
                switch ((TOptimizationType)m.EnumIntValue)
                {
                    case TOptimizationType.otcMaxActiveReturnGivenRisk:
                        (control as Janus.Windows.UI.Dock.UIPanel).Visible = true; 
                        break;
                    case TOptimizationType.otcMinRiskGivenReturn:
                    case TOptimizationType.otcMinRiskGivenTarget:
                    case TOptimizationType.otcMinTEGivenReturn:
                    case TOptimizationType.otcMinTEGivenTarget:
                        (control as Janus.Windows.UI.Dock.UIPanel).Visible = false;
                        break;
                }
            }
        }

        #endregion
        /// <summary>
        /// After a successful clear, removes the destroyed portfolio's rows from both chart tables
        /// and refreshes the chart. A null destroyed ID does nothing, and rows that are not found
        /// are skipped.
        /// </summary>
        private void ClearPortfolioCallback(object control, IPortfoliosMessage m)
        {
            if (m.Successful)
            {                
                // Only the chart tables are trimmed here. The list and grids are refreshed by
                // their own messages.
                if (m.DestroyedPortfolioID != null)
                {
                    DataRow row = PortfolioOptimizationDataSet.EfficientFrontier.FindByPortfolioID(m.DestroyedPortfolioID.Value);
                    if (row != null)
                    {
                        // Rows.Remove detaches the row, which is why the point handlers check
                        // RowState for Detached.
                        PortfolioOptimizationDataSet.EfficientFrontier.Rows.Remove(row);
                    }

                    DataRow attrrow = PortfolioOptimizationDataSet.PortfolioAttributes.FindByPortfolioID(m.DestroyedPortfolioID.Value);
                    if (attrrow != null)
                    {
                        PortfolioOptimizationDataSet.PortfolioAttributes.Rows.Remove(attrrow);
                    }

                    ChartControl eControl = control as ChartControl;
                    eControl.Refresh();
                }
            }
        }

        /// <summary>
        /// Shows the last optimisation flag on the calculate button through the error provider. The
        /// control must be a Control.
        /// </summary>
        private void GetOptimizationStateCallbackForButton(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                TOptimizationFlag optimizationFlag = (TOptimizationFlag)m.EnumIntValue;
                // Any flag other than OptimalSolution is shown as an error icon on the calculate
                // button. OptimalSolution clears every error the provider holds.
                if (optimizationFlag != TOptimizationFlag.OptimalSolution)
                {                   
                    m_ErrorProvider.SetIconAlignment(control as Control, ErrorIconAlignment.MiddleRight);
                    m_ErrorProvider.SetError(control as Control, EvdeNor.Utility.OptimizationFlagToDescriptiveString(optimizationFlag));
                }
                else
                {
                    // Clear removes the errors for every control on this provider, not only for
                    // the button.
                    m_ErrorProvider.Clear();
                }                
            }
        }

        /// <summary>
        /// Checks success only, so the three track-bar entries change nothing when a flag reply
        /// arrives.
        /// </summary>
        private void GetOptimizationStateCallbackForTrackBar(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                  
            }
        }

        /// <summary>
        /// Reads the flag into a local only. Error display is left to the button callback.
        /// </summary>
        private void GetOptimizationStateCallbackForChart(object control, WPA30Messaging.IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                TOptimizationFlag optimizationFlag = (TOptimizationFlag)m.EnumIntValue;
                //No need to flag error here anymore, button already flags
            }
        }
        #endregion

        #region Gird paste event handler (pastefromclipboard)
        //Constrait with custom weights
        void DoOnAssetWeightConstraintColumnChangedForPasteFromClipboard(object sender, DataColumnChangeEventArgs e)
        {
            // This handler runs for every column change in the table, including ones the code
            // makes itself. It acts only while a paste is in progress, and the grid
            // CellValueChanged handler skips that case.
            if (isPasteFromClipboard)
            {
                if (e.Column.ColumnName.CompareTo(PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName) == 0 ||
                    e.Column.ColumnName.CompareTo(PortfolioOptimizationDataSet.AssetWeightsConstraints.MinColumn.ColumnName) == 0 ||
                    e.Column.ColumnName.CompareTo(PortfolioOptimizationDataSet.AssetWeightsConstraints.MaxColumn.ColumnName) == 0)
                {
                    double value = double.NaN;
                    if (e.ProposedValue != null && e.ProposedValue != DBNull.Value)
                    {
                        value = Convert.ToDouble(e.ProposedValue);
                    }

                    //Do work
                    DoOnAssetWeighConstraintHelper(e.Row as POptimizationDataSet.AssetWeightsConstraintsRow, e.Column.ColumnName, value);
                }
            }
        }

        /// <summary>
        /// Sends a single user edit of Weight, Min or Max to the model, then updates the footer so
        /// the weight sum shows the edit.
        /// </summary>
        void DoOnAssetWeightConstraintCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            // A non-null Tag on the view marks a change made by the code itself, so only user
            // edits are forwarded to the model.
            if (view.Tag == null)
            {
                // Pasted values are handled by the DataTable ColumnChanged handler instead;
                // skipping them here keeps each pasted cell from being sent twice.
                if (!isPasteFromClipboard)
                {
                    // Only Weight, Min and Max edits are forwarded; every other column change is
                    // ignored here. A null or DBNull cell value becomes NaN instead of failing the
                    // conversion.
                    if (e.Column.FieldName.CompareTo(PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName) == 0 ||
                    e.Column.FieldName.CompareTo(PortfolioOptimizationDataSet.AssetWeightsConstraints.MinColumn.ColumnName) == 0 ||
                    e.Column.FieldName.CompareTo(PortfolioOptimizationDataSet.AssetWeightsConstraints.MaxColumn.ColumnName) == 0)
                    {
                        double value = double.NaN;
                        if (e.Value != null && e.Value != DBNull.Value)
                        {
                            value = Convert.ToDouble(e.Value);
                        }

                        //Do work
                        DoOnAssetWeighConstraintHelper(view.GetDataRow(e.RowHandle) as POptimizationDataSet.AssetWeightsConstraintsRow, e.Column.FieldName, value);                        
                        // The summary is recomputed after the helper writes the ID-named column,
                        // because the footer sums that column rather than Weight.
                        view.UpdateSummary();
                    }
                }   
            }
        }

        /// <summary>
        /// Sends one value to the model according to its column. Weight goes to
        /// SetPortfolioAssetWeight for the cached portfolio, and Min and Max go to the constraint
        /// setters for the constraints grid element. A null row does nothing, and NaN is passed on
        /// as it is.
        /// </summary>
        void DoOnAssetWeighConstraintHelper(POptimizationDataSet.AssetWeightsConstraintsRow currentRow, string currentColName, double value)
        {
            if (currentRow != null)
            {
                // Any column name other than Weight or Min is treated as Max. Both callers filter
                // to these three columns first.
                if (currentColName.CompareTo(PortfolioOptimizationDataSet.AssetWeightsConstraints.WeightColumn.ColumnName) == 0)
                {
                    // The weight is written to the column named after the selected portfolio ID as
                    // well as to the Weight column. This keeps the per-portfolio column in step
                    // with the value shown, since CopyDataColumn fills Weight from that column.
                    if (currentRow[m_selectedPortfolioID.ToString()] != null)
                    {
                        currentRow[m_selectedPortfolioID.ToString()] = value;
                    }

                    // m_selectedPortfolioID holds the last selection received. If no selection has
                    // arrived yet, it is still the default 0.
                    SetPortfolioAssetWeight(currentRow.AssetID, m_selectedPortfolioID, value);                
                }
                else if (currentColName.CompareTo(PortfolioOptimizationDataSet.AssetWeightsConstraints.MinColumn.ColumnName) == 0)
                {
                    // Min and Max edits are keyed by asset only, not by portfolio.
                    SetMinConstraint(TGUIElementID.geeOptimizationConstraints, currentRow.AssetID, value);
                }
                else //Max
                {
                    SetMaxConstraint(TGUIElementID.geeOptimizationConstraints, currentRow.AssetID, value);
                }
            }
        }
        #endregion

        #region Callback Related
        /// <summary>
        /// Re-requests a changed numeric attribute for the attributes grid under the default
        /// scenario and the notice's callback ID. The as cast gives null for any other message
        /// type, and reading AttributeType then throws.
        /// </summary>
        private void OnPortfolioAttributesExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            OnPortfolioAttributesExternalObjectChangeMessage attrmess = m as OnPortfolioAttributesExternalObjectChangeMessage;
            switch (attrmess.AttributeType)
            {
                case TPortfolioAttributeType.PortfolioReturn:
                case TPortfolioAttributeType.PortfolioRisk:
                case TPortfolioAttributeType.PortfolioTrackingErrorOne:
                case TPortfolioAttributeType.PortfolioTrackingErrorTwo:
                    // The attributes grid re-requests numeric attributes only. Display name, order
                    // and portfolio type are ignored here.
                    GetPortfolioAttribute(attrmess.AttributeType, attrmess.CallbackID, attrmess.PortfolioID, TScenarioID.Default);
                    break;
            }
        }

        private void OnOptimizeButtonExternalObserverChange(object control, OnExternalObjectChangeMessage m)
        {
            //Not Used For Now
        }

        /// <summary>
        /// Chart portfolio change. It is held back while calculating; otherwise the portfolios are
        /// requested again under the notice's callback ID.
        /// </summary>
        private void OnEFPortfoliosExternalObserverChange(object control, OnExternalObjectChangeMessage m)
        {
            // While a calculation runs, the change is only flagged. The refresh happens in
            // CalculateOptimalPortfoliosCallback.
            if (OptimizationIsCalculating == true)
            {
                PortfolioUpdateRequired = true;
            }
            else
            {
                GetPortfolios(m.CallbackID);
            }
        }

        /// <summary>
        /// Chart attribute change. Each attribute kind the chart tables store is re-requested,
        /// while the grid handler takes only the four numeric ones.
        /// </summary>
        private void OnEFPortfolioAttributesExternalObserverChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            switch (m.AttributeType)
            {
                case TPortfolioAttributeType.PortfolioReturn:
                case TPortfolioAttributeType.PortfolioRisk:
                case TPortfolioAttributeType.PortfolioTrackingErrorOne:
                case TPortfolioAttributeType.PortfolioTrackingErrorTwo:
                case TPortfolioAttributeType.EfficentFrontier:
                case TPortfolioAttributeType.patDisplayName:
                case TPortfolioAttributeType.patDisplayOrder:
                    GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
                    break;
            }
        }

        /// <summary>
        /// List and weights change. It is held back the same way; otherwise it goes to the
        /// base-class handler.
        /// </summary>
        private void OnPortfoliosExternalObserverChange(object control, OnExternalObjectChangeMessage m)
        {
            if (OptimizationIsCalculating == true)
            {
                PortfolioUpdateRequired = true;
            }
            else
            {
                OnExternalObserverObjectChange(control, m);
            }
        }
        #endregion
        
        #region Helper Functions
        #region Portfolio Eff Frontier Chart
        /// <summary>
        /// To populate the Efficeint chart during messaging flow
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="optimizationType"></param>
        private void PopulateEFChartControl(ChartControl chart, TOptimizationType optimizationType)
        {
            // The order matters: data bindings need series, and panes and axes need the series set
            // up for this optimisation type.
            InitializeEFChartSeries(chart, optimizationType);
            InitializeEFChartSeriesDataBindings(chart, optimizationType);
            InitializeEFChartPanes(chart, optimizationType);
            InitializeEFChartAxes(chart, optimizationType);
            // Endpoint filters are set last and depend only on the type, not on the chart.
            InitializeEFChartEndPointFilters(optimizationType);
        }

        /// <summary>
        /// Hides a named annotation if the chart has one. Annotations are never removed, so a later
        /// show reuses the same object.
        /// </summary>
        public void HideOptimalPortfolioHotTrackInformation(ChartControl chart, string annotationName)
        {
            TextAnnotation annotation = chart.AnnotationRepository.GetElementByName(annotationName) as TextAnnotation;

            if (annotation != null)
            {
                annotation.Visible = false;
            }
        }

        /// <summary>
        /// The annotation is reused by name. With a fixed position it docks at the bottom-left
        /// without a connector; otherwise it points at the series point.
        /// </summary>
        public void ShowOptimalPortfolioHotTrackInformation(ChartControl chart, SeriesPoint point, string annotationName, bool showPortfolioStats = false, bool isFixedPosition = false)
        {
            // The strings start empty, so a missing row or field leaves its line out of the
            // annotation text.
            string portfolioName = string.Empty;
            string portfolioReturn = string.Empty;
            string portfolioRisk = string.Empty;
            string portfolioTE = string.Empty;
            string portfolioTE2 = string.Empty;
            string annotationText = string.Empty;

            // Nothing happens when the point has no DataRowView tag or its row is detached. Any
            // existing annotation is then left as it was.
            System.Data.DataRowView dr = point.Tag as System.Data.DataRowView;

            if (dr != null)
            {
                POptimizationDataSet.EfficientFrontierRow row = dr.Row as POptimizationDataSet.EfficientFrontierRow;
                if (row != null && row.RowState != DataRowState.Detached)
                {
                    portfolioName = GetPortfolioDisplayName(row.PortfolioID, PortfoliosDataSet.PortfoliosList);
                    annotationText += portfolioName;
                    // With stats, each non-null value adds a line. Example: return 0.053 and risk
                    // 0.12 add μ = 5.30% and σ = 12.00% under the name. P2 formats to two decimals
                    // in the current culture.
                    if (showPortfolioStats)
                    {
                        if (!row.IsReturnNull())
                        {
                            portfolioReturn = "μ = " + row.Return.ToString("P2");
                            annotationText += "\n" + portfolioReturn;
                        }

                        if (!row.IsRiskNull())
                        {
                            portfolioRisk = "σ = " + row.Risk.ToString("P2");
                            annotationText += "\n" + portfolioRisk;
                        }

                        if (!row.IsTrackingErrorNull())
                        {
                            portfolioTE = "TE = " + row.TrackingError.ToString("P2");
                            annotationText += "\n" + portfolioTE;
                        }

                        if (!row.IsTrackingErrorTwoNull())
                        {
                            portfolioTE2 = "TE2 = " + row.TrackingErrorTwo.ToString("P2");
                            annotationText += "\n" + portfolioTE2;
                        }
                    }

                    // Looked up by name, so each name gets one annotation that is created once and
                    // then updated.
                    TextAnnotation annotation = chart.AnnotationRepository.GetElementByName(annotationName) as TextAnnotation;

                    if (annotation == null)
                    {
                        annotation = new TextAnnotation(annotationName, annotationText);
                        chart.AnnotationRepository.Add(annotation);
                    }
                    else
                    {
                        annotation.Text = annotationText;
                    }

                    // Fixed mode uses a chart anchor and a free shape docked bottom-left, with no
                    // border or connector and with text aligned to the far side.
                    if (isFixedPosition)
                    {
                        annotation.AnchorPoint = new ChartAnchorPoint();
                        annotation.ShapePosition = new FreePosition();
                        FreePosition shapePosition = annotation.ShapePosition as FreePosition;
                        shapePosition.DockCorner = DockCorner.LeftBottom;
                        annotation.AutoSize = true;
                        annotation.BackColor = System.Drawing.Color.Transparent;                        
                        annotation.Border.Visible = false;
                        annotation.ConnectorStyle = AnnotationConnectorStyle.None;                        
                        annotation.FillStyle.FillMode = FillMode.Empty;
                        annotation.RuntimeMoving = false;
                        annotation.RuntimeRotation = false;
                        annotation.ShapeFillet = 10;
                        annotation.ShapeKind = ShapeKind.RoundedRectangle;
                        annotation.TextAlignment = System.Drawing.StringAlignment.Far;
                    }
                    else
                    {
                        // Otherwise the annotation is anchored on the point with a tail of length
                        // 50 at 315 degrees, bordered, with text aligned to the near side.
                        annotation.AnchorPoint = new SeriesPointAnchorPoint(point);
                        annotation.ShapePosition = new RelativePosition();
                        RelativePosition relativePositionAnno1 = annotation.ShapePosition as RelativePosition;
                        relativePositionAnno1.ConnectorLength = 50;
                        relativePositionAnno1.Angle = 315;
                        annotation.AutoSize = true;
                        annotation.BackColor = System.Drawing.Color.Transparent;
                        annotation.Border.Visible = true;
                        annotation.ConnectorStyle = AnnotationConnectorStyle.Tail;
                        annotation.FillStyle.FillMode = FillMode.Empty;
                        annotation.RuntimeMoving = false;
                        annotation.RuntimeRotation = false;
                        annotation.ShapeFillet = 10;
                        annotation.ShapeKind = ShapeKind.RoundedRectangle;
                        annotation.TextAlignment = System.Drawing.StringAlignment.Near;
                    }

                    // Set last, so a hidden annotation reappears with its new text and position.
                    annotation.Visible = true;
                }
            }
        }
        #endregion

        #region Save and Clear Callblack
        /// <summary>
        /// After a successful save, asks again for the constraints.
        /// </summary>
        private void SaveOptimalPortfolioCallback(object control, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // The constraints are requested again so the grid shows the saved portfolio's new
                // name.
                InitiateGUIElementAction(TGUIElementID.geeOptimizationConstraints); //To refresh names
            }
        }
        #endregion
            
        #endregion

        /// <summary>
        /// This must be set before any optimisation flag message arrives, because the button
        /// callback uses it without checking for null.
        /// </summary>
        public ErrorProvider ErrorProvider 
        {
            get { return m_ErrorProvider; }
            set { m_ErrorProvider = value; }
        }
    }    
}
