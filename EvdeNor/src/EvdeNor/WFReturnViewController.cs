/*
 * Runs a screen of return estimates. It binds the ReturnDataSet tables to DevExpress grids, list
 * boxes, combos and a tab control. The constructor links each GUI element ID to a callback that
 * fills it and an observer that reacts when the value changes outside the screen. RepopulateForm
 * then builds the tables, hooks the edit handlers and starts those actions. The asset callback
 * creates one AssetReturn row per asset and only then requests estimates, betas and confidences,
 * whose callbacks write into the matching rows. Scenario callbacks set the selection, the column
 * layout, the labels and the visibility, and share m_UseAfterTax and the two common dates between
 * calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using WPA30Messaging;
using BelteTro;
using BelteTroTypes;
using WPA30Session;
using EvdeNor.Datasets;
using WPA30Licensing;

namespace EvdeNor
{
    /// <summary>
    /// Adds the return-view elements on top of ReturnViewController, whose fields
    /// (m_CommonViewController, m_GUIElementControlDictionary, ReturnDataSet, m_UseAfterTax,
    /// isPasteFromClipboard) are used throughout.
    /// </summary>
    public class WFReturnViewController : ReturnViewController
    {
        #region Member Variables
        /// <summary>
        /// Last CommonDateStart value received. The start-date and end-date callbacks each read
        /// both fields, so the label stays right whichever date arrives first; until the other
        /// arrives it is passed as null.
        /// </summary>
        private DateTime? m_commonMinDate;
        /// <summary>
        /// Last CommonDateEnd value received, paired with m_commonMinDate when either radio group
        /// label is rebuilt.
        /// </summary>
        private DateTime? m_commonMaxDate;
        #endregion

        #region Public Methods
        #region Constructors
        /// <summary>
        /// Only records registrations and calls no callbacks. The controls are filled later, when
        /// RepopulateForm starts the registered actions.
        /// </summary>
        public WFReturnViewController(Session session) : base(session)
		{
            // The dataset is set up before any callback is registered, since every callback below
            // reads or writes ReturnDataSet.
            InitializeReturnDataSet();

            // The asset grid is registered twice: once with the callback that fills it on request,
            // and once with an observer for AssetReturnEstimatesBeta changes. Most elements below
            // use the same pair.
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.AssetReturnGridView, TMessageSubject.Asset, TMessageAction.Get, new AssetsCallbackDelegate(GetSelectedAssetsGridCallback), true);
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.AssetReturnGridView, TExternalObserverObject.AssetReturnEstimatesBeta, new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange), true);

            // The asset combo asks for the same asset list as the grid but has its own callback,
            // which fills display names only.
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.AssetReturnsListControl, TMessageSubject.Asset, TMessageAction.Get, new AssetsCallbackDelegate(GetSelectedAssetsComboCallback), true);
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.AssetReturnsListControl, TExternalObserverObject.AssetReturnEstimatesBeta, new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange), true);


            // Estimate cells are refreshed through OnReturnEstimatesGridExternalObjectChange,
            // which fetches only the estimate type named in the message.
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.ReturnEstimateGridView, TMessageSubject.ReturnEstimate, TMessageAction.Get, new ReturnEstimateCallbackDelegate(GetReturnEstimateGridCallback), false);
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.ReturnEstimateGridView, TExternalObserverObject.AssetReturnEstimates, new OnExternalObjectChangeCallbackDelegate(OnReturnEstimatesGridExternalObjectChange), false);

            // The beta observer is given as a method group taking the attribute-specific message
            // type, unlike the explicit delegates used elsewhere.
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.AssetBetaGridView, TMessageSubject.AssetAttribute, TMessageAction.Get, new AssetAttributeCallbackDelegate(GetAssetBetaCallback), false);
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.AssetBetaGridView, TExternalObserverObject.AssetAttributeValue, OnAssetBetaExternalObjectChange, false);

            // Three controls share ActiveReturnEstimationType: the grid, the list box and the tab control.
            // Each gets its own callback, so one scenario value updates all three views.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.ActiveReturnTypeGridView, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveReturnEstimationType, new ScenarioCallbackDelegate(GetActiveReturnTypeGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // Stores m_activeReturnType and selects the matching row in the list box.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.ReturnTypeListBox, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveReturnEstimationType, new ScenarioCallbackDelegate(GetActiveReturnTypeListCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.ActiveReturnTypeTabControl, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveReturnEstimationType, new ScenarioCallbackDelegate(GetActiveReturnTypeTabCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // The radio group and the combo registered on the next line both follow
            // UseHistoricalMLE. The combo only turns on or off, and is enabled only for the
            // Rolling type.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.UseHistoricalMLERadioGroup, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.UseHistoricalMLE, new ScenarioCallbackDelegate(GetUseHistoricalMLERadioCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));            
            PopulateCommonScenarioDictionary(TGUIElementID.UseHistoricalMLEComboBox, TScenarioParameterID.UseHistoricalMLE, new ScenarioCallbackDelegate(GetUseHistoricalMLEComboCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // The shorter PopulateCommonScenarioDictionary form takes no subject or action
            // argument.
            PopulateCommonScenarioDictionary(TGUIElementID.RollingFrequencyComboBox, TScenarioParameterID.RollingFrequency, new ScenarioCallbackDelegate(GetRollingFrequencyForComboBoxCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));


            // Both blend combos share one callback. It tells them apart only by the control passed
            // in, so the same code serves BlendReturnTypeOne and BlendReturnTypeTwo.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.BlendReturnTypeOneCombo, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.BlendReturnTypeOne, new ScenarioCallbackDelegate(GetBlendReturnTypeComboCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.BlendReturnTypeTwoCombo, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.BlendReturnTypeTwo, new ScenarioCallbackDelegate(GetBlendReturnTypeComboCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            // Blend confidence values are stored in the Confidence column of the AssetReturn rows,
            // the same table the asset grid shows.
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.BlendWeightConfidenceGridControl, TMessageSubject.AssetAttribute, TMessageAction.Get, new AssetAttributeCallbackDelegate(GetBlendConfidenceCallback), false);
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.BlendWeightConfidenceGridControl, TExternalObserverObject.AssetAttributeValue, new OnExternalObjectChangeCallbackDelegate(OnBlendConfidenceExternalObjectChange), false);

            // Both blend check boxes listen to UseAfterTax. When after-tax
            // changes, their callbacks re-run the blend combo callbacks so each combo shows the
            // matching tax variant.
            PopulateCommonScenarioDictionary(TGUIElementID.BlendReturnTypeOneCheckBox, TScenarioParameterID.UseAfterTax, new ScenarioCallbackDelegate(GetUseAfterTaxForBlendOneLookupCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.BlendReturnTypeTwoCheckBox, TScenarioParameterID.UseAfterTax, new ScenarioCallbackDelegate(GetUseAfterTaxForBlendTwoLookupCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.ImpliedAnchorInstrumentCombo, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ImpliedAnchorInstrument, new ScenarioCallbackDelegate(GetImpliedAnchorInstrumentCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // Of these four spin edits, only this one is formatted as a decimal. The other three
            // use the switchable callback, which formats as percent.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.PooledRegressionMaximumGridSpin, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ImpliedRiskAversion, new ScenarioCallbackDelegate(GetScenarioVariableForSpinEditDecimal), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.PooledRegressionMinimumGridSpin, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ImpliedExpectedReturns, new ScenarioCallbackDelegate(GetScenarioVariableForSpinEditSwitchable), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.PooledRegressionInertiaGridSpin, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.RiskFreeRate, new ScenarioCallbackDelegate(GetScenarioVariableForSpinEditSwitchable), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.PooledRegressionInertiaListSpin, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.MarketReturnRate, new ScenarioCallbackDelegate(GetScenarioVariableForSpinEditSwitchable), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            // UseAfterTax drives both the grid column layout and the list box
            // filter, through two separate callbacks.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.UseAfterTaxReturnTypesCheckBoxGridView, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.UseAfterTax, new ScenarioCallbackDelegate(GetUseAfterTaxGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.UseAfterTaxReturnTypesCheckBoxListControl, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.UseAfterTax, new ScenarioCallbackDelegate(GetUseAfterTaxListCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));


            // Labels and visibility each have a list-box and a grid registration, so one scenario
            // value updates the ReturnTypes table and the AssetReturn column captions separately.
            PopulateCommonScenarioDictionary(TGUIElementID.ReturnViewsCustomLabelsListBox, TScenarioParameterID.AssetReturnLabels, new ScenarioCallbackDelegate(GetReturnViewsCustomLabelsForListBoxCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.ReturnViewsCustomLabelsGrid, TScenarioParameterID.AssetReturnLabels, new ScenarioCallbackDelegate(GetReturnViewsCustomLabelsForGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            PopulateCommonScenarioDictionary(TGUIElementID.ReturnViewsVisibilityListBox, TScenarioParameterID.ReturnViewsVisibility, new ScenarioCallbackDelegate(GetReturnViewsVisibilityForListBoxCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.ReturnViewsVisibilityGrid, TScenarioParameterID.ReturnViewsVisibility, new ScenarioCallbackDelegate(GetReturnViewsVisibilityForGridCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));

            // Start and end dates go to separate radio groups, but each callback writes the label
            // using both stored dates.
            PopulateCommonScenarioDictionary(TGUIElementID.ReturnViewsCommonMinDateRadioGroup, TScenarioParameterID.CommonDateStart, new ScenarioCallbackDelegate(GetCommonMinDateForRadioGroupCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.ReturnViewsCommonMaxDateRadioGroup, TScenarioParameterID.CommonDateEnd, new ScenarioCallbackDelegate(GetCommonMaxDateForRadioGroupCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
        }

        /// <summary>
        /// Wires the two edit paths: ColumnChanged on the AssetReturn table for pastes and
        /// CellValueChanged on the estimate grid view for typed edits. The estimate grid must
        /// already be in m_GUIElementControlDictionary, and its MainView must be a GridView.
        /// </summary>
        private void InitializeGridPastingEventHandlers()
        {
            // Hooked on the DataTable rather than the view, so every cell a paste writes raises
            // the event, not only the focused cell.
            ReturnDataSource.AssetReturn.ColumnChanged += new DataColumnChangeEventHandler(DoOnAssetReturnColumnChangedForPasteFromClipboard);

            GridControl estimateView = m_GUIElementControlDictionary[TGUIElementID.ReturnEstimateGridView] as GridControl;
            GridView estimateGrid = estimateView.MainView as GridView;
            estimateGrid.CellValueChanged += new CellValueChangedEventHandler(this.ReturnCellValueChanged);
        }
        #endregion

        /// <summary>
        /// The tables are rebuilt first, so every callback started below finds empty, ready tables.
        /// The asset actions come next, because the estimate, beta and confidence requests are made
        /// from the asset grid callback, not from here.
        /// </summary>
        public void RepopulateForm()
        {
            InitializeAssetReturnDataTable();
            InitializeReturnTypesDataTable();

            InitializeGridPastingEventHandlers();
          
            // The estimate, beta and blend confidence grids are not started here;
            // GetSelectedAssetsGridCallback requests them once the asset rows exist.
            m_CommonViewController.InitiateGUIElementAction(TGUIElementID.AssetReturnGridView, m_GUIElementControlDictionary[TGUIElementID.AssetReturnGridView]);
            m_CommonViewController.InitiateGUIElementAction(TGUIElementID.AssetReturnsListControl, m_GUIElementControlDictionary[TGUIElementID.AssetReturnsListControl]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.UseAfterTaxReturnTypesCheckBoxGridView, m_GUIElementControlDictionary[TGUIElementID.UseAfterTaxReturnTypesCheckBoxGridView]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.UseAfterTaxReturnTypesCheckBoxListControl, m_GUIElementControlDictionary[TGUIElementID.UseAfterTaxReturnTypesCheckBoxListControl]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.ActiveReturnTypeGridView, m_GUIElementControlDictionary[TGUIElementID.ActiveReturnTypeGridView]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.ReturnTypeListBox, m_GUIElementControlDictionary[TGUIElementID.ReturnTypeListBox]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.ActiveReturnTypeTabControl, m_GUIElementControlDictionary[TGUIElementID.ActiveReturnTypeTabControl]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.UseHistoricalMLERadioGroup, m_GUIElementControlDictionary[TGUIElementID.UseHistoricalMLERadioGroup]);
            // This short form, which takes only the ID, is used here for each element registered
            // with PopulateCommonScenarioDictionary in the constructor.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.RollingFrequencyComboBox);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.UseHistoricalMLEComboBox);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.BlendReturnTypeOneCombo, m_GUIElementControlDictionary[TGUIElementID.BlendReturnTypeOneCombo]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.BlendReturnTypeTwoCombo, m_GUIElementControlDictionary[TGUIElementID.BlendReturnTypeTwoCombo]);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.BlendReturnTypeOneCheckBox);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.BlendReturnTypeTwoCheckBox);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.ImpliedAnchorInstrumentCombo, m_GUIElementControlDictionary[TGUIElementID.ImpliedAnchorInstrumentCombo]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.PooledRegressionMaximumGridSpin, m_GUIElementControlDictionary[TGUIElementID.PooledRegressionMaximumGridSpin]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.PooledRegressionMinimumGridSpin, m_GUIElementControlDictionary[TGUIElementID.PooledRegressionMinimumGridSpin]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.PooledRegressionInertiaGridSpin, m_GUIElementControlDictionary[TGUIElementID.PooledRegressionInertiaGridSpin]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.PooledRegressionInertiaListSpin, m_GUIElementControlDictionary[TGUIElementID.PooledRegressionInertiaListSpin]);

            InitiateScenarioVariableGUIElementAction(TGUIElementID.ReturnViewsCustomLabelsListBox);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.ReturnViewsCustomLabelsGrid);

            InitiateScenarioVariableGUIElementAction(TGUIElementID.ReturnViewsVisibilityListBox);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.ReturnViewsVisibilityGrid);

            InitiateScenarioVariableGUIElementAction(TGUIElementID.ReturnViewsCommonMinDateRadioGroup);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.ReturnViewsCommonMaxDateRadioGroup);
        }
        
		/// <summary>
		/// Casts the general message to the asset-return-estimates message and fetches only the one
		/// dirty estimate type for that asset. The result goes to the callback ID the message
		/// carries.
		/// </summary>
		private void OnReturnEstimatesGridExternalObjectChange(object control, OnExternalObjectChangeMessage m)
		{
            OnAssetReturnEstimatesExternalObjectChangeMessage message = m as OnAssetReturnEstimatesExternalObjectChangeMessage;
            GetReturnEstimate(message.AssetID, message.DirtyEstimateType, message.CallbackID);
        }

        /// <summary>
        /// Only the confidence (Confidence) is fetched again, and its result always goes to the blend
        /// confidence grid, whatever callback ID the message carries.
        /// </summary>
        private void OnBlendConfidenceExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            OnAssetAttributesExternalObjectChangeMessage message = m as OnAssetAttributesExternalObjectChangeMessage;
            GetAssetAttribute(message.AssetID, TAssetAttributeType.Confidence, TGUIElementID.BlendWeightConfidenceGridControl);
        }

		/// <summary>
		/// Unlike the confidence observer, this passes on the message's own CallbackID.
		/// </summary>
		private void OnAssetBetaExternalObjectChange(object control, OnAssetAttributesExternalObjectChangeMessage m)
		{
			GetAssetAttribute(m.AssetID, TAssetAttributeType.Beta, m.CallbackID);
	    }
  
        /// <summary>
        /// Rebuilds the AssetReturn table from scratch on success and does nothing on failure. Rows
        /// are added in message order, and Order records each row's position: the third asset gets
        /// Order 2.
        /// </summary>
        public void GetSelectedAssetsGridCallback(object control, IAssetsMessage m)
		{
            if (m.Successful)
            {
                // Clearing first drops the rows of assets no longer selected, along with their
                // estimates, beta and confidence.
                ReturnDataSet.AssetReturn.Clear();
                for (int assetIndex = 0; assetIndex < m.AssetNames.Count; assetIndex++)
                {
                    ReturnDataSet.AssetReturnRow newRow = (ReturnDataSet.AssetReturnRow)ReturnDataSet.AssetReturn.NewRow();
                    // AssetNames and AssetDisplayNames are read at the same index, so the message
                    // must hold both lists in the same order and at the same length.
                    newRow.SeriesName = m.AssetNames[assetIndex];
                    newRow.DisplayName = m.AssetDisplayNames[assetIndex];
                    newRow.Order = assetIndex;
                    ReturnDataSet.AssetReturn.Rows.Add(newRow);
                }

                // Called only after every row exists. The estimate callback looks rows up by
                // SeriesName and skips names it cannot find, so an earlier request would lose its
                // values.
                GetAllReturnEstimates(TGUIElementID.ReturnEstimateGridView);
                GetAssetBetas(TGUIElementID.AssetBetaGridView);
                GetBlendConfidences(TGUIElementID.BlendWeightConfidenceGridControl);

                GridControl assetGridView = control as GridControl;
                assetGridView.BeginUpdate();
                // BeginUpdate/EndUpdate group the source and member changes into one layout pass,
                // and RefreshDataSource then reloads the rows just added.
                assetGridView.DataSource = ReturnDataSet;
                assetGridView.DataMember = ReturnDataSet.AssetReturn.ToString();
                assetGridView.EndUpdate();
                assetGridView.RefreshDataSource();

                WFViewController.SortByDisplayOrder(assetGridView.MainView as GridView);
                GridView assetGrid = assetGridView.MainView as GridView;

                // Gives each return-views column and the Confidence column a fresh plain text
                // editor. The grid must already have columns with these field names, which the
                // binding above provides.
                foreach (TAssetReturnEstimates assetReturn in BelteTro.Utility.ReturnViewsTypes)
                {
					RepositoryItemTextEdit decimalEditer = new RepositoryItemTextEdit();
                    assetGrid.Columns[assetReturn.ToString()].ColumnEdit = decimalEditer;
                }

                RepositoryItemTextEdit confidenceEditor = new RepositoryItemTextEdit();
                assetGrid.Columns[ReturnDataSet.AssetReturn.ConfidenceColumn.ColumnName].ColumnEdit = confidenceEditor;

            }
        }

        /// <summary>
        /// Fills the combo with display names only, in message order. Other code that reads the
        /// combo's selection gets a display name, not a SeriesName.
        /// </summary>
        public void GetSelectedAssetsComboCallback(object control, IAssetsMessage m)
		{
            if (m.Successful)
            {
                ComboBoxEdit combo = (ComboBoxEdit)control;
                // Items are cleared before BeginUpdate, so the clear is a separate change from the
                // batch of additions.
                combo.Properties.Items.Clear();

                combo.Properties.Items.BeginUpdate();
                for (int assetIndex = 0; assetIndex < m.AssetNames.Count; assetIndex++)
                {
                    combo.Properties.Items.Add(m.AssetDisplayNames[assetIndex]);
                }
                combo.Properties.Items.EndUpdate();
            }
		}

        /// <summary>
        /// Writes one estimate into the row whose primary key matches the asset name. The column is
        /// chosen by the return type's enum name, so the table must have a column named exactly
        /// that. An unknown asset is skipped, but the grid is still refreshed.
        /// </summary>
        public void GetReturnEstimateGridCallback(object control, IReturnEstimateMessage m)
		{
            if (m.Successful)
            {
                GridControl returnEstimateGrid = control as GridControl;
                ReturnDataSet.AssetReturnRow rr = ((ReturnDataSet.AssetReturnRow)ReturnDataSet.AssetReturn.Rows.Find(m.AssetName));
                if (rr != null)
                {
                    rr[m.ReturnType.ToString()] = m.ReturnEstimate;
                }

    			returnEstimateGrid.RefreshDataSource();
            }
        }

        /// <summary>
        /// Sets Beta on every row whose SeriesName matches, storing NaN when the message has no
        /// value. The Beta column is reformatted as a decimal on each call.
        /// </summary>
        public void GetAssetBetaCallback(object control, IAssetAttributeMessage m)
		{
            if (m.Successful)
            {
                GridControl assetBetaGridView = control as GridControl;
                GridView betaGrid = assetBetaGridView.MainView as GridView;
                IEnumerable<ReturnDataSet.AssetReturnRow> rows = from returnRow in ReturnDataSet.AssetReturn.Cast<ReturnDataSet.AssetReturnRow>() where returnRow.SeriesName == m.AssetName select returnRow;
                foreach (ReturnDataSet.AssetReturnRow row in rows)
                {
                    row.Beta = m.DoubleValue ?? Double.NaN;
                }
                assetBetaGridView.RefreshDataSource();
                WFFormattingHelper.FormatGridColumn(betaGrid.Columns["Beta"], m_Session.Preferences, TDisplayMode.Decimal, true, false);
            }
		}
 
        /// <summary>
        /// On success, leaves the radio group update to the shared WFViewController helper.
        /// </summary>
        public void GetUseHistoricalMLERadioCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                WFViewController.GetUseMLERadioGroupCallback(control, m);
            }
        }

        /// <summary>
        /// Enables the combo only when the historical estimation type is Rolling. Any other value
        /// disables it, so the rolling frequency can be chosen only in rolling mode.
        /// </summary>
        public void GetUseHistoricalMLEComboCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ComboBoxEdit combo = control as ComboBoxEdit;
                if (m.EnumIntValue == (int)THistoricalEstimationType.Rolling)
                {
                    combo.Enabled = true;
                }
                else
                {
                    combo.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Casts the int back to TRollingFrequency and selects it. The combo's items must therefore
        /// be TRollingFrequency values, not strings, for the selection to take.
        /// </summary>
        public void GetRollingFrequencyForComboBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ComboBoxEdit combo = control as ComboBoxEdit;
                // Tag is non-null only while the selection is set from code, and null afterwards.
                // It is the same marker the grid handler below tests before acting.
                combo.Tag = new object();
                combo.SelectedItem = (TRollingFrequency)m.EnumIntValue;
                combo.Tag = null;
            }
        }

        /// <summary>
        /// Shows the blend return type in its pre-tax or after-tax form, chosen by m_UseAfterTax as
        /// last stored by GetUseAfterTaxListCallback. EditValue is the enum name as a string, so
        /// the lookup's values must be those names.
        /// </summary>
        public void GetBlendReturnTypeComboCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridLookUpEdit combo = control as GridLookUpEdit;

                // Here the marker is the controller itself rather than a new object. Any non-null
                // Tag marks the change as made by code.
                combo.Tag = this;
                if (m_UseAfterTax)
                {
                    combo.EditValue = BelteTro.Utility.GetAfterTaxReturnType((TAssetReturnEstimates)m.EnumIntValue).ToString();
                }
                else
                {
                    combo.EditValue = BelteTro.Utility.GetPreTaxReturnType((TAssetReturnEstimates)m.EnumIntValue).ToString();
                }
                combo.Tag = null;

                // Sizes the popup to the combo's width and to the bottom edge of the last visible
                // row. It is skipped when that index is 0 or less, for example when the view has a
                // single row or none.
                GridViewInfo gridInfo = combo.Properties.View.GetViewInfo() as GridViewInfo;
                int lastVisibleRow = gridInfo.RowsInfo.GetLastVisibleRowIndex();
                if (lastVisibleRow > 0)
                {
                    Rectangle rHeader = gridInfo.RowsInfo.GetInfoByHandle(lastVisibleRow).Bounds;
                    combo.Properties.PopupFormSize = new Size(combo.Width, gridInfo.RowsInfo.GetInfoByHandle(gridInfo.RowsInfo.GetLastVisibleRowIndex()).Bounds.Bottom);
                }
            }
        }

        /// <summary>
        /// Same pattern as the beta callback, but for Confidence: every row with a matching
        /// SeriesName gets the value, or NaN when none was sent, then the grid is refreshed.
        /// </summary>
        public void GetBlendConfidenceCallback(object control, IAssetAttributeMessage m)
        {
            if (m.Successful)
            {
                string assetName = m.AssetName;
                double confidence = Double.NaN;
                if (m.DoubleValue != null)
                {
                    confidence = m.DoubleValue.Value;
                }
                IEnumerable<ReturnDataSet.AssetReturnRow> rows = from returnRow in ReturnDataSet.AssetReturn.Cast<ReturnDataSet.AssetReturnRow>() where returnRow.SeriesName == assetName select returnRow;
                foreach (ReturnDataSet.AssetReturnRow row in rows)
                {
                    row.Confidence = confidence;
                }
                GridControl blendGrid = control as GridControl;
                blendGrid.RefreshDataSource();
            }
        }

        /// <summary>
        /// Remembers the active type in m_activeReturnType, then finds the list item whose
        /// ReturnType equals the enum name. If no visible row matches, the selection stays where it
        /// was, or on the first item if nothing was selected.
        /// </summary>
        public void GetActiveReturnTypeListCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ListBoxControl activeReturnTypeControl = (ListBoxControl)control;

                TAssetReturnEstimates activeReturnType = (TAssetReturnEstimates)m.EnumIntValue;
                m_activeReturnType = activeReturnType;

                activeReturnTypeControl.Tag = true;
                // Ensures SelectedItem is a DataRowView, because its DataView is the only handle
                // the loop below has on the rows the list is showing.
                if (activeReturnTypeControl.SelectedItem == null)
                {
                    activeReturnTypeControl.SelectedIndex = 0;
                }
                DataRowView currentRowView = (DataRowView)activeReturnTypeControl.SelectedItem;
                // Walks the filtered view, not the whole table, so only the rows the list shows
                // can be selected.
                foreach (DataRowView rowView in currentRowView.DataView)
                {
                    ReturnDataSet.ReturnTypesRow row = (ReturnDataSet.ReturnTypesRow)rowView.Row;
                    if (row.ReturnType == activeReturnType.ToString())
                    {
                        activeReturnTypeControl.SelectedItem = rowView;
                        break;
                    }
                }

                activeReturnTypeControl.Tag = null;
                WFFormattingHelper.FormatListBox(activeReturnTypeControl, m_Session.Preferences, TDisplayMode.ReturnType);
            }
        }

        /// <summary>
        /// Bolds the active type's column. The Confidence column is moved next to it for the two
        /// historical-with-confidence types, pre-tax and after-tax, and hidden for every other
        /// type.
        /// </summary>
        public void GetActiveReturnTypeGridCallback(object control, IScenarioVariableMessage m)
        {
            if(m.Successful)
            {
                TAssetReturnEstimates activeReturnType = (TAssetReturnEstimates)m.EnumIntValue;
                GridControl assetReturnGrid = control as GridControl;
                GridView assetGrid = assetReturnGrid.MainView as GridView;
                WFFormattingHelper.BoldGridColumn(assetGrid, activeReturnType.ToString(), true);
                foreach (GridColumn column in assetGrid.Columns)
				{
                    if (column.FieldName.Equals(ReturnDataSource.AssetReturn.ConfidenceColumn.ColumnName))
                    {
                        if (activeReturnType == TAssetReturnEstimates.HistoricalReturnsWithConfidence || activeReturnType == TAssetReturnEstimates.AfterTaxHistoricalReturnsWithConfidence)
                        {
                            WFFormattingHelper.MoveGridColumnAfter(assetGrid, column.FieldName, activeReturnType.ToString());
                        }
                        else
                        {
                            // A VisibleIndex of -1 hides the column without removing it, so
                            // GetUseAfterTaxGridCallback can still read and restore its Visible
                            // state.
                            column.VisibleIndex = -1;
                        }
                    }
	            }
            }
        }

        /// <summary>
        /// Selects the tab whose text equals the active type's display string, or the "Views" tab
        /// when IsReturnTypeViews is true for that type. The loop does not break, so if both match,
        /// the later page in tab order wins.
        /// </summary>
        public void GetActiveReturnTypeTabCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                XtraTabControl tabControl = control as XtraTabControl;
                TAssetReturnEstimates activeReturnType = (TAssetReturnEstimates)m.EnumIntValue;
                foreach (XtraTabPage page in tabControl.TabPages)
                {
                    // Compared against Utility.ReturnTypeToString, the same Utility that the
                    // custom-label callback passes new labels to through
                    // SetCustomReturnTypeString.
                    if (page.Text == Utility.ReturnTypeToString(activeReturnType))
                    {
                        tabControl.SelectedTabPage = page;
                    }
                    else if (page.Text.Equals("Views") && BelteTro.Utility.IsReturnTypeViews(activeReturnType, true))
                    {
                        tabControl.SelectedTabPage = page;
                    }
                }
            }
        }

        /// <summary>
        /// The scenario stores the SeriesName, but the combo holds display names. The row is looked
        /// up by SeriesName and its DisplayName is selected; an unknown name leaves the combo
        /// unchanged.
        /// </summary>
        private void GetImpliedAnchorInstrumentCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ComboBoxEdit combo = control as ComboBoxEdit;
                ReturnDataSet.AssetReturnRow rr = ReturnDataSource.AssetReturn.FindBySeriesName(m.StringValue);
                if (rr != null)
                {
                    combo.Tag = new object();
                    combo.SelectedItem = rr.DisplayName;
                    combo.Tag = null;
                }
            }
        }

        /// <summary>
        /// Percent-formatted spin edit, used for the three switchable parameters registered in the
        /// constructor.
        /// </summary>
        private void GetScenarioVariableForSpinEditSwitchable(object control, IScenarioVariableMessage m)
        {
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Percent);
        }

        private void GetScenarioVariableForSpinEditDecimal(object control, IScenarioVariableMessage m)
        {
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Decimal);
        }

        /// <summary>
        /// Rebuilds the whole column layout. It hides every column, shows DisplayName, then chains
        /// the visible return types of the matching tax kind one after another, each placed after
        /// the previous one. The order therefore follows the enum's declaration order. Beta and the
        /// implied rolling column are then moved to set places.
        /// </summary>
        private void GetUseAfterTaxGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {

                GridControl returnTypeGrid = control as GridControl;
                GridView returnView = returnTypeGrid.MainView as GridView;
                // Confidence visibility is read before everything is hidden, then put back near
                // the end, so the active-type callback's choice survives the rebuild.
                bool shown = returnView.Columns[ReturnDataSet.AssetReturn.ConfidenceColumn.ColumnName].Visible;
                WFFormattingHelper.HideAllGridColumns(returnView);

                string previousColumnName = ReturnDataSet.AssetReturn.DisplayNameColumn.ColumnName;
                WFFormattingHelper.ShowGridColumn(returnView, previousColumnName);
                returnView.Columns[previousColumnName].MinWidth = 120;

                foreach (TAssetReturnEstimates returnType in System.Enum.GetValues(typeof(TAssetReturnEstimates)))
                {
                    bool isAfterTax = returnType.ToString().Contains("AfterTax");
                    // True when the name's "AfterTax" marker matches the flag: with the flag on,
                    // only names containing AfterTax pass; with it off, only names without it.
                    if ((isAfterTax && m.BoolValue) || (!isAfterTax && !m.BoolValue))
                    {
                        ReturnDataSet.ReturnTypesRow newRow = ReturnDataSet.ReturnTypes.FindByReturnType(returnType.ToString());
                        // A type needs a ReturnTypes row with Visible set, so the visibility
                        // callback decides which columns this loop can show.
                        if (newRow != null && newRow.Visible)
                        {
                            WFFormattingHelper.ShowGridColumn(returnView, returnType.ToString());
                            WFFormattingHelper.MoveGridColumnAfter(returnView, returnType.ToString(), previousColumnName);
                            previousColumnName = returnType.ToString();
                        }
                    }
                }
                WFFormattingHelper.ShowGridColumn(returnView, ReturnDataSet.AssetReturn.BetaColumn.ColumnName);
                // Beta is placed after the implied-with-confidence column of the active tax kind.
                // That column may be hidden if its type is not visible.
                if(m.BoolValue)
                {
                    WFFormattingHelper.MoveGridColumnAfter(returnView, ReturnDataSet.AssetReturn.BetaColumn.ColumnName, TAssetReturnEstimates.AfterTaxImpliedReturnsWithConfidence.ToString());
                }
                else
                {
                    WFFormattingHelper.MoveGridColumnAfter(returnView, ReturnDataSet.AssetReturn.BetaColumn.ColumnName, TAssetReturnEstimates.ImpliedReturnsWithConfidence.ToString());
                }

                if (shown)
                {
                    returnView.Columns[ReturnDataSet.AssetReturn.ConfidenceColumn.ColumnName].Visible = true;
                }

                // The license flag picks the anchor for the implied rolling column: the historical
                // column when the feature is on, the public column when it is off.
                bool returnExposedToClient = WPA30Licensing.LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_RETURN_EXPOSED_TO_CLIENT);

                ReturnDataSet.ReturnTypesRow impliedRollingReturnsRow = ReturnDataSet.ReturnTypes.FindByReturnType(TAssetReturnEstimates.ImpliedRollingReturnsWithConfidence.ToString());
                // Only the pre-tax ImpliedRolling row's Visible flag is checked, even when the
                // after-tax column is the one moved.
                if (impliedRollingReturnsRow != null && impliedRollingReturnsRow.Visible)
                {
                    if (m.BoolValue)
                    {
                        WFFormattingHelper.MoveGridColumnAfter(returnView, TAssetReturnEstimates.AfterTaxImpliedRollingReturnsWithConfidence.ToString(),
                                                 returnExposedToClient ? TAssetReturnEstimates.AfterTaxHistoricalReturnsWithConfidence.ToString() :
                                                 TAssetReturnEstimates.AfterTaxPublicReturnsWithConfidence.ToString());
                    }
                    else
                    {
                        WFFormattingHelper.MoveGridColumnAfter(returnView, TAssetReturnEstimates.ImpliedRollingReturnsWithConfidence.ToString(),
                                                 returnExposedToClient ? TAssetReturnEstimates.HistoricalReturnsWithConfidence.ToString() :
                                                 TAssetReturnEstimates.PublicReturnsWithConfidence.ToString());
                    }
                }

                // Every column except DisplayName is formatted as percent, then Beta alone is set
                // back to decimal. This order matters, because formatting Beta first would be
                // overwritten.
                WFFormattingHelper.FormatGridView(returnView, m_Session.Preferences, TDisplayMode.Percent, new List<string>() { ReturnDataSet.AssetReturn.DisplayNameColumn.ColumnName }, true, false, 120);
                WFFormattingHelper.FormatGridColumn(returnView.Columns[ReturnDataSet.AssetReturn.BetaColumn.ColumnName], m_Session.Preferences, TDisplayMode.Decimal, true, false);

            }
        }

        /// <summary>
        /// Stores m_UseAfterTax for the blend combos, then filters the ReturnTypes default view to
        /// visible rows of the chosen tax kind. With the flag on, the filter keeps only rows whose
        /// ReturnType contains AfterTax.
        /// </summary>
        private void GetUseAfterTaxListCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                ListBoxControl returnTypeList = control as ListBoxControl;
                m_UseAfterTax = m.BoolValue;

                ReturnDataSet.ReturnTypesDataTable returnTypes = ReturnDataSet.ReturnTypes;
                // The previous position is reapplied after filtering. It is a position, so it
                // selects whichever row now sits at that index in the new view.
                int selectedIndex = returnTypeList.SelectedIndex;

                string filter;
                if (m.BoolValue)
                {
                    // DataView LIKE uses * as the wildcard, so '*AfterTax*' matches the text
                    // anywhere in the ReturnType name.
                    filter = String.Format("{0} = TRUE AND {1} like '*AfterTax*'", returnTypes.VisibleColumn.ColumnName, returnTypes.ReturnTypeColumn.ColumnName);
                }
                else
                {
                    filter = String.Format("{0} = TRUE AND {1} not like '*AfterTax*'", returnTypes.VisibleColumn.ColumnName, returnTypes.ReturnTypeColumn.ColumnName);
                }

                returnTypeList.Tag = new object();
                returnTypes.DefaultView.RowFilter = filter;
                // Binding to a DataTable uses its DefaultView, so the RowFilter just set decides
                // which rows the list shows.
                returnTypeList.DataSource = returnTypes;
                returnTypeList.DisplayMember = returnTypes.StringValueColumn.ColumnName;
                returnTypeList.SelectedIndex = selectedIndex;
                returnTypeList.Tag = null;
            }
        }
        /// <summary>
        /// After-tax changes for the first blend combo re-run its scenario action, so
        /// GetBlendReturnTypeComboCallback shows the type in its new tax form.
        /// </summary>
        private void GetUseAfterTaxForBlendOneLookupCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                InitiateScenarioVariableGUIElementAction(TGUIElementID.BlendReturnTypeOneCombo);
            }
        }
        /// <summary>
        /// Same as the first blend callback, but for the second combo.
        /// </summary>
        private void GetUseAfterTaxForBlendTwoLookupCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                InitiateScenarioVariableGUIElementAction(TGUIElementID.BlendReturnTypeTwoCombo);
            }
        }

        #region Return View Customization Callback Methods
        /// <summary>
        /// Each label is keyed by a return type's int value. It is written to the StringValue of
        /// that type's ReturnTypes row and of its after-tax counterpart, so both variants show the
        /// same text. The label is also passed to Utility.SetCustomReturnTypeString.
        /// </summary>
        private void GetReturnViewsCustomLabelsForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if(m.Successful)
            {
                CollectionData<LongKey, StringData> stringData = (CollectionData<LongKey, StringData>) m.GetData(TMessageData.Data);
                ReturnDataSet.ReturnTypesDataTable returnTypes = ReturnDataSet.ReturnTypes;

                foreach (KeyValuePair<LongKey, StringData> label in stringData.Dictionary)
                {
                    // The long key is narrowed to int before the enum cast, so only keys in int
                    // range map to their intended type.
                    TAssetReturnEstimates customLabel = (TAssetReturnEstimates)(int)label.Key.m_Value;
                    ReturnDataSet.ReturnTypesRow rtr = returnTypes.FindByReturnType(customLabel.ToString());
                    if(rtr != null)
                    {
                        rtr.StringValue = label.Value.Value;
                    }
                    TAssetReturnEstimates afterTaxEstimate = BelteTro.Utility.GetAfterTaxReturnType(customLabel);
                    ReturnDataSet.ReturnTypesRow afterTaxRow = returnTypes.FindByReturnType(afterTaxEstimate.ToString());
                    if (afterTaxRow != null)
                    {
                        afterTaxRow.StringValue = label.Value.Value;
                    }
                    Utility.SetCustomReturnTypeString(customLabel, label.Value.Value);
                }
            }
        }
        /// <summary>
        /// Sets the same label as the AssetReturn column caption for the type and for its after-tax
        /// form. Types without a column are skipped, and the grid is refreshed once after all
        /// labels are applied.
        /// </summary>
        private void GetReturnViewsCustomLabelsForGridCallback(object control, IScenarioVariableMessage m)
        {
            if(m.Successful)
            {
                CollectionData<LongKey, StringData> stringData = (CollectionData<LongKey, StringData>)m.GetData(TMessageData.Data);
                ReturnDataSet.AssetReturnDataTable assetReturns = ReturnDataSet.AssetReturn;

                foreach (KeyValuePair<LongKey, StringData> label in stringData.Dictionary)
                {
                    TAssetReturnEstimates customLabel = (TAssetReturnEstimates)(int)label.Key.m_Value;
                    if (assetReturns.Columns.Contains(customLabel.ToString()))
                    {
                        assetReturns.Columns[customLabel.ToString()].Caption = label.Value.Value;
                    }
                    TAssetReturnEstimates afterTaxEstimate = BelteTro.Utility.GetAfterTaxReturnType(customLabel);

                    if (assetReturns.Columns.Contains(afterTaxEstimate.ToString()))
                    {
                        assetReturns.Columns[afterTaxEstimate.ToString()].Caption = label.Value.Value;
                    }
                }
                (control as GridControl).RefreshDataSource();
            }
        }

        /// <summary>
        /// Copies each visibility flag to the type's ReturnTypes row and to its after-tax row. It
        /// then re-runs the grid's UseAfterTax action so GetUseAfterTaxGridCallback rebuilds the
        /// columns from the new Visible values.
        /// </summary>
        private void GetReturnViewsVisibilityForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if(m.Successful)
            {
                ListBoxControl returnGrid = (ListBoxControl) control;
                ReturnDataSet.ReturnTypesDataTable returnTypes = ReturnDataSet.ReturnTypes;
                
                CollectionData<LongKey, BoolData> boolData = (CollectionData<LongKey, BoolData>)m.GetData(TMessageData.Data);

                // The list box is marked for the whole loop, because each Visible change can make
                // the filtered view behind it add or drop rows.
                returnGrid.Tag = new object();

                foreach (KeyValuePair<LongKey, BoolData> visibility in boolData.Dictionary)
                {
                    TAssetReturnEstimates returnVisibility = (TAssetReturnEstimates)(int)visibility.Key.m_Value;
                    ReturnDataSet.ReturnTypesRow rtr = returnTypes.FindByReturnType(returnVisibility.ToString());
                    if (rtr != null)
                    {
                        rtr.Visible = (bool)visibility.Value;
                    }
                    TAssetReturnEstimates afterTaxVisibility = BelteTro.Utility.GetAfterTaxReturnType(returnVisibility);
                    ReturnDataSet.ReturnTypesRow afterTaxRow = returnTypes.FindByReturnType(afterTaxVisibility.ToString());
                    if (afterTaxRow != null)
                    {
                        afterTaxRow.Visible = (bool)visibility.Value;
                    }
                }
                returnGrid.Tag = null;

                InitiateScenarioVariableGUIElementAction(TGUIElementID.UseAfterTaxReturnTypesCheckBoxGridView);
            }
        }
        /// <summary>
        /// Visibility for the grid is applied through the list-box callback's re-run of the
        /// UseAfterTax grid action, so this registration changes nothing by itself.
        /// </summary>
        private void GetReturnViewsVisibilityForGridCallback(object control, IScenarioVariableMessage m)
        {
            if(m.Successful)
            {

            }
        }
        #endregion

        /// <summary>
        /// Stores the start date, then relabels this radio group with both stored dates. The end
        /// date may still be null at this point.
        /// </summary>
        private void GetCommonMinDateForRadioGroupCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_commonMinDate = m.DateValue;
                WFViewController.SetRadioGroupLabelForCommonDates(control as RadioGroup, m_commonMinDate, m_commonMaxDate);
            }
        }

        /// <summary>
        /// Mirror of the start-date callback for CommonDateEnd, passing the dates in the same min,
        /// max order.
        /// </summary>
        private void GetCommonMaxDateForRadioGroupCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                m_commonMaxDate = m.DateValue;
                WFViewController.SetRadioGroupLabelForCommonDates(control as RadioGroup, m_commonMinDate, m_commonMaxDate);
            }
        }
       
        #endregion

        #region Private Methods

        /// <summary>
        /// Acts only during a paste, and uses the proposed value because the row has not been
        /// committed yet. Columns that parse as a return view type are sent as estimates. The
        /// Confidence column is sent as an attribute. An empty or DBNull cell is sent as NaN.
        /// </summary>
        private void DoOnAssetReturnColumnChangedForPasteFromClipboard(object sender, DataColumnChangeEventArgs e)
        {
            // The condition is the opposite of the one in ReturnCellValueChanged, so a pasted
            // value is sent only from here and a typed value only from there, never twice.
            if (isPasteFromClipboard)
            {
                TAssetReturnEstimates assetReturnEstimate;
                // Only columns whose name parses as a TAssetReturnEstimates and passes
                // IsReturnTypeViews with false are sent as estimates. Other columns, such as
                // DisplayName or Beta, fall through to the Confidence check.
                if(Enum.TryParse<TAssetReturnEstimates>(e.Column.ColumnName, out assetReturnEstimate) && BelteTro.Utility.IsReturnTypeViews(assetReturnEstimate, false))
                {
                    double estimate = Double.NaN;
                    if(e.ProposedValue != null && !e.ProposedValue.Equals(DBNull.Value))
                    {
                        estimate = Convert.ToDouble(e.ProposedValue);
                    }
                    SetReturnViews(((ReturnDataSet.AssetReturnRow)e.Row).SeriesName, estimate, assetReturnEstimate);
                }else if (e.Column.ColumnName.CompareTo(TAssetAttributeType.Confidence.ToString()) == 0)
                {
                    double confidence = Double.NaN;
                    if (e.ProposedValue != null && !e.ProposedValue.Equals(DBNull.Value))
                    {
                        confidence = Convert.ToDouble(e.ProposedValue);
                    }
                    // Confidence is written as an attribute for the blend confidence grid, which
                    // is the same element its refetch uses.
                    SetAssetAttribute(TAssetAttributeType.Confidence, TGUIElementID.BlendWeightConfidenceGridControl, ((ReturnDataSet.AssetReturnRow)e.Row).SeriesName, confidence);
                }
            }
        }

		/// <summary>
		/// Sends a typed estimate or confidence edit for the focused row. It ignores changes made
		/// while the view's Tag is set and all changes made during a paste.
		/// </summary>
		private void ReturnCellValueChanged(object sender, CellValueChangedEventArgs e)
		{
            GridView estimateGrid = sender as GridView;
			// Tag differentiates events arising from internal update ones from external change ones
			if (estimateGrid.Tag == null && !isPasteFromClipboard)
			{
                TAssetReturnEstimates assetReturnEstimate;
                if (Enum.TryParse<TAssetReturnEstimates>(e.Column.FieldName, out assetReturnEstimate) && BelteTro.Utility.IsReturnTypeViews(assetReturnEstimate, false))
                {
                    double estimate = Double.NaN;
                    if (e.Value != null && !e.Value.Equals(DBNull.Value))
                    {
                        estimate = Convert.ToDouble(e.Value);
                    }
                    // The asset is taken from the focused row, which is taken to be the row of the
                    // edited cell.
                    SetReturnViews(((ReturnDataSet.AssetReturnRow)estimateGrid.GetFocusedDataRow()).SeriesName, estimate, assetReturnEstimate);
                }else if (e.Column.FieldName.CompareTo(TAssetAttributeType.Confidence.ToString()) == 0)
                {
                    double confidence = Double.NaN;
                    if (e.Value != null && !e.Value.Equals(DBNull.Value))
                    {
                        confidence = Convert.ToDouble(e.Value);
                    }
                    SetAssetAttribute(TAssetAttributeType.Confidence, TGUIElementID.BlendWeightConfidenceGridControl, ((ReturnDataSet.AssetReturnRow)estimateGrid.GetFocusedDataRow()).SeriesName, confidence);
                }
			}
		}
        #endregion

        /// <summary>
        /// Read-only access to ReturnDataSet. Code in this class uses it where it needs typed
        /// column names and the FindBySeriesName lookup.
        /// </summary>
        public ReturnDataSet ReturnDataSource
        {
            get
            {
                return ReturnDataSet;
            }
        }
    }
}
