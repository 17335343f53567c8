/*
 * Drives a taxes screen by pairing its GUI element IDs with message requests, reply callbacks and
 * change observers, and keeping one shared TaxesDataSet (m_taxesDataSet) as the asset grid's data
 * source. When the selected-assets reply arrives, the AssetTax table is rebuilt with one row per
 * asset, and eight tax attributes are requested for each asset. Each attribute reply is routed
 * through GetTaxWorksheetAssetAttributesGridCallback into PopulateTaxEstimatesToDataset, which
 * writes the value into that asset's row. The active effective tax rate type selects the list item
 * and decides which grid columns are visible. Change callbacks rerun these requests, and
 * RepopulateForm starts all of them at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTroTypes;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WPA30Messaging;
using EvdeNor.Datasets;
using DevExpress.XtraGrid.Views.Base;

namespace EvdeNor
{
    /// <summary>
    /// Controller for the taxes screen. Callbacks reach their controls through
    /// m_GUIElementControlDictionary by element ID, and GetActiveEffectiveTaxRateTypeGridCallback
    /// and GetAssetsCallback create the shared dataset if it does not exist yet.
    /// </summary>
    public class WFTaxesViewController : TaxesViewController
    {
        #region Constructors

        /// <summary>
        /// Each call pairs an element ID with a message subject and action, or with an external
        /// object, plus the callback that handles the reply or change; the callbacks below depend
        /// on these pairings for their control and callback ID arguments.
        /// </summary>
        public WFTaxesViewController(WPA30Session.Session session) : base(session)
        {
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.GID_TAXES_GRID_SELECTED_ASSETS, TMessageSubject.Asset, TMessageAction.Get, GetAssetsCallback, true);
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID, TMessageSubject.AssetAttribute, TMessageAction.Get, GetTaxWorksheetAssetAttributesGridCallback, false);
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.GID_TAXES_GRID_SELECTED_ASSETS, TExternalObserverObject.SelectedAssets, OnSelectedAssetsExternalObjectChange, true);
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID, TExternalObserverObject.AssetAttributes, OnAssetTaxEstimatesExternalObjectChange, false);
            
            // Both the selector list and the worksheet grid read the same
            // ActiveEffectiveTaxRateType variable, so one change handler serves both and uses the
            // message's CallbackID to tell them apart.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GID_TAXES_TAX_RATE_TYPE_SELECTOR, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveEffectiveTaxRateType, GetActiveEffectiveTaxRateTypeListCallback, OnActiveEffectiveTaxRateTypeExternalObjectChange);
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GID_TAXES_TAXWORKSHEET_GRID, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveEffectiveTaxRateType, GetActiveEffectiveTaxRateTypeGridCallback, OnActiveEffectiveTaxRateTypeExternalObjectChange);
            // The two custom-rate spin edits use the same reply callback and differ only in the
            // scenario parameter and the change handler.
            m_CommonViewController.PopulateScenarioDictionary (TGUIElementID.GID_TAXES_CUSTOM_QUALIFIED_DIVIDENDS_TAX_RATE_SPINEDIT, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.TaxDividendRate, GetScenarioVariableForSpinEditSwitchable, OnQualifiedDividendsTaxRateExternalObjectChange);
            m_CommonViewController.PopulateScenarioDictionary (TGUIElementID.GID_TAXES_CUSTOM_LONG_TERM_CAPITAL_GAINS_TAX_RATE_SPINEDIT, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.TaxLongTermRate, GetScenarioVariableForSpinEditSwitchable, OnLongTermCapitalGainsTaxRateExternalObjectChange);
        }

        #endregion Constructors

        #region Finalizer

        ~WFTaxesViewController()
        {
        }
        #endregion Finalizer

        #region Callbacks

        /// <summary>
        /// Acts only on a Success reply. Per asset it adds a row and sends eight attribute
        /// requests, so three assets give three rows and twenty-four requests, each later filling
        /// one column of its row.
        /// </summary>
        private void GetAssetsCallback (object control, IAssetsMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Clearing instead of replacing keeps the same dataset object, so assets from an
                // earlier reply do not remain as stale rows.
                if (m_taxesDataSet != null)
                {
                    m_taxesDataSet.AssetTax.Clear();
                }
                else
                {
                    m_taxesDataSet = new TaxesDataSet();
                }

                // AssetDisplayNames is indexed with the same i, so it needs at least as many
                // entries as AssetNames.
                for (int i = 0; i < m.AssetNames.Count; i++)
                {
                    TaxesDataSet.AssetTaxRow assetTaxRow = (TaxesDataSet.AssetTaxRow)m_taxesDataSet.AssetTax.NewRow();
                    assetTaxRow.SeriesName = m.AssetNames[i];
                    assetTaxRow.DisplayName = m.AssetDisplayNames[i];
                    // Order records the position in the reply, and SortByDisplayOrder below uses
                    // it to restore that order in the grid.
                    assetTaxRow.Order = i;
                    m_taxesDataSet.AssetTax.Rows.Add(assetTaxRow);

                    // The reply element ID is the worksheet asset grid, so each attribute answer
                    // goes to GetTaxWorksheetAssetAttributesGridCallback and not back to this
                    // callback.
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TaxFederal, TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID);
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TaxState, TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID);
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TaxIncomeWeight, TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID); 
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TaxLongTermGainsWeight, TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID);
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TaxDividendWeight, TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID);
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TaxUnrealizedGainsWeight, TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID);
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TaxCustomEffective, TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID);
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TaxEffective, TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID);

                    // Pairs with the AssetAttributes observer set up in the constructor, so a
                    // later change to one attribute of this asset calls
                    // OnAssetTaxEstimatesExternalObjectChange.
                    RegisterToMonitorExternalAssetObserver (m.AssetNames [i], TGUIElementID.GID_TAXES_TAXWORKSHEET_ASSET_GRID, TExternalObserverObject.AssetAttributes);
                }

                // The control is expected to be a GridControl; the rebinding is wrapped in
                // BeginUpdate/EndUpdate so the grid redraws once.
                GridControl gridControl = control as GridControl;
                gridControl.BeginUpdate();
                gridControl.DataSource = m_taxesDataSet;
                // DataMember is set to the AssetTax table's ToString() so the grid binds to that
                // table within the dataset.
                gridControl.DataMember = m_taxesDataSet.AssetTax.ToString();
                gridControl.EndUpdate();
                gridControl.RefreshDataSource();

                // sort the grid based on ordering
                WFViewController.SortByDisplayOrder (gridControl.MainView as GridView);

                WFFormattingHelper.FormatGridView((GridView)gridControl.MainView, m_Session.Preferences, TDisplayMode.Switchable, new List<string> { m_taxesDataSet.AssetTax.DisplayNameColumn.ColumnName }, true, false, 120);
            }
        }

        /// <summary>
        /// Callback function to set the data for the grid for a specific asset attribute
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public void GetTaxWorksheetAssetAttributesGridCallback(object control, IAssetAttributeMessage m)
        {
            // Only passes the reply on. PopulateTaxEstimatesToDataset checks Success again and
            // finds the row by asset name, so the control is not needed to place the value.
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl gridControl = control as GridControl;
                ColumnView columnView = gridControl.MainView as ColumnView;

                PopulateTaxEstimatesToDataset(control, m);
            }
        }

        /// <summary>
        /// Callback to set the gridview with the right columns
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public void GetActiveEffectiveTaxRateTypeGridCallback (object control, IScenarioVariableMessage m)
        {
            
            // The dataset is created here if needed because the column names come from the
            // AssetTax table, and this reply may come before any asset reply.
            if (m.Code == TMessageResponseCode.Success)
            {
                if (m_taxesDataSet == null)
                {
                    m_taxesDataSet = new TaxesDataSet();
                }

                TEffectiveTaxRate effectiveTaxRate = (TEffectiveTaxRate)m.EnumIntValue;

                GridControl gridControl = control as GridControl;
                ColumnView columnView = gridControl.MainView as ColumnView;

                // Hiding every column first means a value other than GETR_GRID or GETR_CUSTOM
                // leaves the grid with no visible columns.
                foreach (GridColumn col in columnView.Columns)
                {
                    col.Visible = false;
                }

                // GETR_GRID shows the display name followed by seven rate and weight columns at
                // indexes 1 to 7, including the calculated effective rate.
                if (effectiveTaxRate == TEffectiveTaxRate.GETR_GRID)
                {
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.DisplayNameColumn.ColumnName.ToString ()).VisibleIndex = 0;
                    columnView.Columns.ColumnByFieldName(m_taxesDataSet.AssetTax.DisplayNameColumn.ColumnName.ToString ()).BestFit ();
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.FederalTaxRatesColumn.ColumnName.ToString ()).VisibleIndex = 1;
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.StateTaxRatesColumn.ColumnName.ToString ()).VisibleIndex = 2;
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.UnrealizedShortTermGainsColumn.ColumnName.ToString ()).VisibleIndex = 3;
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.QualifiedDividendsColumn.ColumnName.ToString ()).VisibleIndex = 4;
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.UnrealizedLongTermGainsColumn.ColumnName.ToString ()).VisibleIndex = 5;
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.UnrealizedGainsColumn.ColumnName.ToString ()).VisibleIndex = 6;
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.EffectiveTaxRatesColumn.ColumnName.ToString ()).VisibleIndex = 7;
                }
                else if (effectiveTaxRate == TEffectiveTaxRate.GETR_CUSTOM)
                {
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.DisplayNameColumn.ColumnName.ToString ()).VisibleIndex = 0;
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.DisplayNameColumn.ColumnName.ToString ()).BestFit ();
                    columnView.Columns.ColumnByFieldName (m_taxesDataSet.AssetTax.CustomEffectiveTaxRatesColumn.ColumnName.ToString ()).VisibleIndex = 1;
                }
            }
        }

        /// <summary>
        /// Callback function to set the active tax rate type, which does not use an external
        /// object observer, but is reactive
        /// </summary>
        /// <param name="control"></param>
        /// <param name="m"></param>
        public void GetActiveEffectiveTaxRateTypeListCallback(object control, IScenarioVariableMessage m)
        {
            // The reply's enum value is turned into the list item text with
            // Utility.TaxTypeToString, so the item text must match what that method returns.
            if (m.Code == TMessageResponseCode.Success)
            {
                ListBoxControl listBox = (ListBoxControl)control;

                // Tag is non-null only while SelectedItem is set, so a selection handler that
                // checks Tag can tell this programmatic change apart from a user's choice.
                listBox.Tag = new object();
                listBox.SelectedItem = Utility.TaxTypeToString((TEffectiveTaxRate)m.EnumIntValue);
                listBox.Tag = null;

                WFFormattingHelper.FormatListBox(listBox, m_Session.Preferences, TDisplayMode.GDM_CUSTOM);
            }
        }

        /// <summary>
        /// This is a callback to set up any GUI based on the data structure that is housed in the netmodel
        /// that keeps track of a double that's stored in the scenario parameters, and it uses the
        /// SpinEditControlSwitchable.
        /// </summary>
        /// <param name="control">Reference to the control for allowing EvdeNor to directly assert values to the GUI</param>
        /// <param name="m"></param>
        private void GetScenarioVariableForSpinEditSwitchable(object control, IScenarioVariableMessage m)
        {
            // Leaves the spin-edit update to the shared WFViewController helper in Switchable
            // display mode; both custom-rate spin edits use this callback.
            WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Switchable);
        }

        #endregion Callbacks

        #region External Object Change Callbacks
        
        /// <summary>
        /// Sends the element's initial request again, which for the selected-assets grid leads back
        /// to GetAssetsCallback and a full rebuild of the asset rows.
        /// </summary>
        private void OnSelectedAssetsExternalObjectChange (object control, OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateGUIElementAction(m.CallbackID, m_GUIElementControlDictionary[m.CallbackID]);
        }
        /// <summary>
        /// Refetches only the attribute that changed, for that single asset, instead of rebuilding
        /// the whole grid.
        /// </summary>
        private void OnAssetTaxEstimatesExternalObjectChange(object control, OnAssetAttributesExternalObjectChangeMessage m)
        {
            GetAssetAttribute(m.AssetID, m.AttributeType, m.CallbackID);
        }
        /// <summary>
        /// m.CallbackID decides whether the selector list or the worksheet grid is refreshed, since
        /// both are registered with this handler.
        /// </summary>
        private void OnActiveEffectiveTaxRateTypeExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(m.CallbackID, m_GUIElementControlDictionary[m.CallbackID]);
        }
        /// <summary>
        /// Refreshes the qualified-dividends spin edit by its own ID and does not read
        /// m.CallbackID.
        /// </summary>
        private void OnQualifiedDividendsTaxRateExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.GID_TAXES_CUSTOM_QUALIFIED_DIVIDENDS_TAX_RATE_SPINEDIT, m_GUIElementControlDictionary[TGUIElementID.GID_TAXES_CUSTOM_QUALIFIED_DIVIDENDS_TAX_RATE_SPINEDIT]);
        }
        /// <summary>
        /// Refreshes the long-term capital gains spin edit by its own ID and does not read
        /// m.CallbackID.
        /// </summary>
        private void OnLongTermCapitalGainsTaxRateExternalObjectChange(object control, OnExternalObjectChangeMessage m)
        {
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.GID_TAXES_CUSTOM_LONG_TERM_CAPITAL_GAINS_TAX_RATE_SPINEDIT, m_GUIElementControlDictionary[TGUIElementID.GID_TAXES_CUSTOM_LONG_TERM_CAPITAL_GAINS_TAX_RATE_SPINEDIT]);
        }
        #endregion External Object Change Callbacks
        /// <summary>
        /// Sends the scenario-variable requests for the selector, the grid layout and both spin
        /// edits, and then the selected-assets request that rebuilds the rows and their attribute
        /// requests.
        /// </summary>
        public void RepopulateForm()
        {
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.GID_TAXES_TAX_RATE_TYPE_SELECTOR, m_GUIElementControlDictionary[TGUIElementID.GID_TAXES_TAX_RATE_TYPE_SELECTOR]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.GID_TAXES_TAXWORKSHEET_GRID, m_GUIElementControlDictionary[TGUIElementID.GID_TAXES_TAXWORKSHEET_GRID]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.GID_TAXES_CUSTOM_QUALIFIED_DIVIDENDS_TAX_RATE_SPINEDIT, m_GUIElementControlDictionary[TGUIElementID.GID_TAXES_CUSTOM_QUALIFIED_DIVIDENDS_TAX_RATE_SPINEDIT]);
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.GID_TAXES_CUSTOM_LONG_TERM_CAPITAL_GAINS_TAX_RATE_SPINEDIT, m_GUIElementControlDictionary[TGUIElementID.GID_TAXES_CUSTOM_LONG_TERM_CAPITAL_GAINS_TAX_RATE_SPINEDIT]);
            m_CommonViewController.InitiateGUIElementAction(TGUIElementID.GID_TAXES_GRID_SELECTED_ASSETS, m_GUIElementControlDictionary[TGUIElementID.GID_TAXES_GRID_SELECTED_ASSETS]);
        }
        /// <summary>
        /// Writes one attribute value into the AssetTax row of the named asset. It does nothing if
        /// the reply failed or the dataset has not been created.
        /// </summary>
        public void PopulateTaxEstimatesToDataset(object control, IAssetAttributeMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                string seriesName = m.AssetName;
                TAssetAttributeType type = m.AttributeType;

                // A null DoubleValue is stored as NaN, so the cell ends up holding NaN.
                double value = double.NaN;
                if (m.DoubleValue != null)
                {
                    value = (double)m.DoubleValue;
                }

                if (m_taxesDataSet != null)
                {
                    TaxesDataSet.AssetTaxDataTable taxdt = m_taxesDataSet.AssetTax;

                    // Every row with a matching SeriesName is updated. That is normally one row,
                    // but a name repeated in the asset reply gives several rows and each gets the
                    // value; an unknown name matches no row and the value is dropped.
                    IEnumerable<TaxesDataSet.AssetTaxRow> taxDts = from taxRow in taxdt.Cast<TaxesDataSet.AssetTaxRow>()
                                    where taxRow.SeriesName == seriesName
                                    select taxRow;

                    foreach (TaxesDataSet.AssetTaxRow ps in taxDts)
                    {
                        // Maps attribute types to columns: for example, a TaxState reply of 0.05
                        // for asset "X" sets StateTaxRates of row "X" to 0.05. Types not listed
                        // leave the row unchanged.
                        switch (type)
                        {
                            // The calculated effective tax rate fills EffectiveTaxRates, which is
                            // shown only in the GETR_GRID layout. TaxCustomEffective fills
                            // CustomEffectiveTaxRates, which is shown only in the GETR_CUSTOM
                            // layout.
                            case TAssetAttributeType.TaxEffective:
                                ps.EffectiveTaxRates = value;
                                break;
                            case TAssetAttributeType.TaxFederal:
                                ps.FederalTaxRates = value;
                                break;
                            case TAssetAttributeType.TaxState:
                                ps.StateTaxRates = value;
                                break;
                            // The weight attributes fill columns with different names:
                            // TaxLongTermGainsWeight fills UnrealizedLongTermGains,
                            // TaxIncomeWeight fills UnrealizedShortTermGains, TaxDividendWeight
                            // fills QualifiedDividends, and TaxUnrealizedGainsWeight fills
                            // UnrealizedGains.
                            case TAssetAttributeType.TaxLongTermGainsWeight:
                                ps.UnrealizedLongTermGains = value;
                                break;
                            case TAssetAttributeType.TaxIncomeWeight:
                                ps.UnrealizedShortTermGains = value;
                                break;
                            case TAssetAttributeType.TaxDividendWeight:
                                ps.QualifiedDividends = value;
                                break;
                            case TAssetAttributeType.TaxUnrealizedGainsWeight:
                                ps.UnrealizedGains = value;
                                break;
                            case TAssetAttributeType.TaxCustomEffective:
                                ps.CustomEffectiveTaxRates = value;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the same dataset the grid is bound to, not a copy. It is null until one of the
        /// callbacks above creates it.
        /// </summary>
        public TaxesDataSet TaxesDataSource
        {
            get 
            {
                return m_taxesDataSet; 
            }
        }
    }
}
