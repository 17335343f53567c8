/*
 * Keeps a ReturnDataSet of per-series return estimates (AssetReturn) and of per-return-type labels
 * and visibility (ReturnTypes), and turns user edits into scenario parameters passed to
 * SetScenarioVariable along with a GUI element id. The label and visibility setters rebuild a full
 * map from the current ReturnTypes rows and override one entry, so each call sends the whole map.
 * The Get methods walk the AssetReturn rows to request estimates or attributes and register
 * observers per series. InitializeReturnDataSet must run before the other Initialize methods and
 * any member that reads m_ReturnDataSet. InitializeBlendLookUp binds a grid lookup editor to
 * ReturnTypes and resizes its popup when the column filter changes.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTro;
using BelteTroTypes;
using EvdeNor.Datasets;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WPA30Session;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using WPA30Licensing;
using LicenseManager = WPA30Licensing.LicenseManager;
using PostSharp.Extensibility;

namespace EvdeNor
{
    public class ReturnViewController : ViewController
    {
        /// <summary>
        /// Null until InitializeReturnDataSet creates it; the ReturnDataSet property,
        /// SetImpliedAnchorInstrument, the table initializers and InitializeBlendLookUp all
        /// dereference it.
        /// </summary>
        private ReturnDataSet m_ReturnDataSet;
        /// <summary>
        /// Read by SetReturnViewsVisibility to tell whether the view being hidden is the selected
        /// one.
        /// </summary>
        protected TAssetReturnEstimates m_activeReturnType;
        /// <summary>
        /// Chooses the fallback selection when the selected view is hidden: HistoricalAfterTax when
        /// true, Historical otherwise.
        /// </summary>
        protected bool m_UseAfterTax;

        /// <summary>
        /// The dataset is not created here, so InitializeReturnDataSet must be called before any
        /// member that uses it.
        /// </summary>
        public ReturnViewController(Session session)
            : base(session)
        {

        }

        public void SetUseHistoricalMLE(int mleType, TGUIElementID id)
        {
            // The int is sent together with the enum type THistoricalEstimationType, so the stored
            // value is read as that enum.
            SetScenarioVariable(TScenarioParameterID.UseHistoricalMLE, id, typeof(THistoricalEstimationType), mleType);
        }

        public void SetRollingFrequency(TRollingFrequency value, TGUIElementID id)
        {
            SetScenarioVariable(TScenarioParameterID.RollingFrequency, id, typeof(TRollingFrequency), (int)value);
        }

        public void SetBlendTypeOne(string returnType, TGUIElementID callbackID)
        {
            // Enum.TryParse is case-sensitive and also accepts numeric strings; a string that
            // fails to parse is ignored and nothing is sent.
            TAssetReturnEstimates type;
            if (Enum.TryParse(returnType, out type))
            {
                // The parsed type goes through Utility.GetPreTaxReturnType before being stored, so
                // the stored blend type can differ from the name passed in.
                SetScenarioVariable(TScenarioParameterID.BlendReturnTypeOne, callbackID, typeof(TAssetReturnEstimates), (int)Utility.GetPreTaxReturnType(type));
            }
        }

        public void SetBlendTypeTwo(string returnType, TGUIElementID callbackID)
        {
            // Same parsing and pre-tax mapping as SetBlendTypeOne, stored under the second blend
            // parameter.
            TAssetReturnEstimates type;
            if (Enum.TryParse(returnType, out type))
            {
                SetScenarioVariable(TScenarioParameterID.BlendReturnTypeTwo, callbackID, typeof(TAssetReturnEstimates), (int)Utility.GetPreTaxReturnType(type));
            }
        }

        public void SetImpliedAnchorInstrument(int index, TGUIElementID id)
        {
            // index is a row position in AssetReturn; an index at or past the row count sends
            // nothing, and the row's series name is stored rather than the index.
            if (m_ReturnDataSet.AssetReturn.Rows.Count > index)
            {
                SetScenarioVariable(TScenarioParameterID.ImpliedAnchorInstrument, id, m_ReturnDataSet.AssetReturn[index].SeriesName);
            }
        }

        public void SetImpliedRiskAversion(double value, TGUIElementID id)
        {
            SetScenarioVariable(TScenarioParameterID.ImpliedRiskAversion, id, value);
        }

        public void SetImpliedExpectedReturn(double value, TGUIElementID id)
        {
            SetScenarioVariable(TScenarioParameterID.ImpliedExpectedReturns, id, value);
        }

        public void SetEquilibriumRiskFreeRate(double value, TGUIElementID id)
        {
            SetScenarioVariable(TScenarioParameterID.RiskFreeRate, id, value);
        }

        public void SetEquilibriumMarketReturn(double value, TGUIElementID id)
        {
            SetScenarioVariable(TScenarioParameterID.MarketReturnRate, id, value);
        }

        public void SetActiveReturnType(TAssetReturnEstimates returnType, TGUIElementID id)
        {
            // Unlike the blend setters, the type is sent as given, with no pre-tax mapping.
            SetScenarioVariable(TScenarioParameterID.ActiveReturnEstimationType, id, typeof(TAssetReturnEstimates), (int)returnType);
        }

        public void SetReturnViewsCustomLabels(TAssetReturnEstimates changedReturnType, string newLabel)
        {
            // Every known type's current label goes into the map, so the scenario receives the
            // complete label set, not only the changed one.
            CollectionData<LongKey, StringData> collectionData = new CollectionData<LongKey, StringData>();

            foreach (TAssetReturnEstimates returnType in Utility.ReturnViewsTypes)
            {
                ReturnDataSet.ReturnTypesRow returnTypesRow = ReturnDataSet.ReturnTypes.FindByReturnType(returnType.ToString());
                if (returnTypesRow != null)
                {
                    collectionData.Add(new LongKey((long)returnType), new StringData(returnTypesRow.StringValue));
                }
            }

            // The requested label is first made unique through Utility.GetUniqueReturnName, so the
            // stored name may differ from newLabel.
            string newUniqueName = Utility.GetUniqueReturnName(newLabel, false);
            // Overrides only the changed type's entry; all other labels keep their current
            // ReturnTypes values.
            collectionData[new LongKey((long)changedReturnType)] = new StringData(newUniqueName);

            SetScenarioVariable(TScenarioParameterID.AssetReturnLabels, TGUIElementID.ReturnViewsTable, collectionData);
        }

        public void SetReturnViewsVisibility(TAssetReturnEstimates changedReturnType, bool visibility)
        {
            // Builds the full visibility map from the current rows, for the same reason as the
            // label map in SetReturnViewsCustomLabels.
            CollectionData<LongKey, BoolData> collectionData = new CollectionData<LongKey, BoolData>();

            foreach (TAssetReturnEstimates returnType in Utility.ReturnViewsTypes)
            {
                ReturnDataSet.ReturnTypesRow returnTypesRow = ReturnDataSet.ReturnTypes.FindByReturnType(returnType.ToString());
                if (returnTypesRow != null)
                {
                    collectionData.Add(new LongKey((long)returnType), new BoolData(returnTypesRow.Visible));
                }
            }

            collectionData[new LongKey((long)changedReturnType)] = new BoolData(visibility);

            SetScenarioVariable(TScenarioParameterID.ReturnViewsVisibility, TGUIElementID.ReturnViewsTable, collectionData);

            // Hiding the view that is currently selected moves the selection to Historical, or
            // HistoricalAfterTax when after-tax returns are in use, so the selection never points
            // at a hidden view.
            if (!visibility && m_activeReturnType == changedReturnType)
            {
                TAssetReturnEstimates newSelectedReturn = TAssetReturnEstimates.Historical;

                if (m_UseAfterTax)
                {
                    newSelectedReturn = TAssetReturnEstimates.HistoricalAfterTax;
                }

                // The new selection is sent with the ReturnViewsSelectView id and only after the
                // visibility map has been sent.
                SetScenarioVariable(TScenarioParameterID.ActiveReturnEstimationType, TGUIElementID.ReturnViewsSelectView, typeof(TAssetReturnEstimates), (int)newSelectedReturn);
            }
        }

        public void ShowAllReturnViews()
        {
            ReturnDataSet.ReturnTypesRow returnTypesRow;

            // Calls SetReturnViewsVisibility once per hidden type, and each call sends a full
            // visibility map; for example, three hidden types produce three scenario updates.
            foreach (TAssetReturnEstimates returnType in Utility.ReturnViewsTypes)
            {
                returnTypesRow = ReturnDataSet.ReturnTypes.FindByReturnType(returnType.ToString());
                if (returnTypesRow != null && !returnTypesRow.Visible)
                {
                    SetReturnViewsVisibility(returnType, true);
                }
            }
        }

        public void HideAllReturnViews()
        {
            ReturnDataSet.ReturnTypesRow returnTypesRow;

            // Each hide goes through SetReturnViewsVisibility, so hiding the selected view also
            // moves the selection to the historical fallback.
            foreach (TAssetReturnEstimates returnType in Utility.ReturnViewsTypes)
            {
                returnTypesRow = ReturnDataSet.ReturnTypes.FindByReturnType(returnType.ToString());
                if (returnTypesRow != null && returnTypesRow.Visible)
                {
                    SetReturnViewsVisibility(returnType, false);
                }
            }
        }

        public bool ShowNewViewsColumn()
        {
            ReturnDataSet.ReturnTypesRow returnTypesRow;
            bool displayed = false;

            // Shows only the first hidden view in Utility.ReturnViewsTypes order, then stops;
            // returns false when every listed row is visible or none is found.
            foreach (TAssetReturnEstimates returnType in Utility.ReturnViewsTypes)
            {
                returnTypesRow = ReturnDataSet.ReturnTypes.FindByReturnType(returnType.ToString());
                if (returnTypesRow != null && !returnTypesRow.Visible)
                {
                    SetReturnViewsVisibility(returnType, true);
                    displayed = true;
                    break;
                }
            }

            return displayed;
        }

        public void CopyReturnColumnToViews(TAssetReturnEstimates sourceCol, TAssetReturnEstimates destCol)
        {
            // The source column is looked up by its pre-tax name, because AssetReturn columns are
            // named after TAssetReturnEstimates values.
            sourceCol = Utility.GetPreTaxReturnType(sourceCol);

            foreach (ReturnDataSet.AssetReturnRow assetReturnRow in ReturnDataSet.AssetReturn)
            {
                SetReturnViews(assetReturnRow.SeriesName, Convert.ToDouble(assetReturnRow[sourceCol.ToString()]), destCol);
            }

            ReturnDataSet.ReturnTypesRow returnTypesRow = ReturnDataSet.ReturnTypes.FindByReturnType(destCol.ToString());
            // The destination view is made visible when hidden, so copied values are not left in a
            // hidden column.
            if (returnTypesRow != null && !returnTypesRow.Visible)
            {
                SetReturnViewsVisibility(destCol, true);
            }
        }

        protected void GetReturnEstimates(TAssetReturnEstimates returnType, TGUIElementID id)
        {
            // Makes one GetReturnEstimate request per series row for the single requested type.
            foreach (ReturnDataSet.AssetReturnRow assetReturnRow in ReturnDataSet.AssetReturn.Rows)
            {
                GetReturnEstimate(assetReturnRow.SeriesName, returnType, id);
            }
        }

        /// <summary>
        /// Asks for every return type for each row, then registers each row for changes of its return
        /// estimates (AssetReturnEstimates).
        /// </summary>
        protected void GetAllReturnEstimates(TGUIElementID id)
        {
            // Requests every enum value for every row; for example, 10 series and 20 return types
            // give 200 requests before any observer is registered.
            foreach (TAssetReturnEstimates returnType in Enum.GetValues(typeof(TAssetReturnEstimates)))
            {
                GetReturnEstimates(returnType, id);
            }

            foreach (ReturnDataSet.AssetReturnRow assetReturnRow in ReturnDataSet.AssetReturn.Rows)
            {
                // Registration runs only after all estimate requests have been issued.
                RegisterToMonitorExternalAssetObserver(assetReturnRow.SeriesName, id, TExternalObserverObject.AssetReturnEstimates);
            }
        }

        protected void GetAssetBetas(TGUIElementID id)
        {
            foreach (ReturnDataSet.AssetReturnRow assetReturnRow in ReturnDataSet.AssetReturn.Rows)
            {
                // Each series gets both a Beta attribute request and an observer registration for
                // ReturnBlendEstimateVariance.
                GetAssetAttribute(assetReturnRow.SeriesName, TAssetAttributeType.Beta, id);

                RegisterToMonitorExternalAssetObserver(assetReturnRow.SeriesName, id, TExternalObserverObject.ReturnBlendEstimateVariance);
            }
        }

        protected void GetBlendConfidences(TGUIElementID id)
        {
            // Requests only the Confidence attribute and registers no observer, unlike
            // GetAssetBetas.
            foreach (ReturnDataSet.AssetReturnRow assetReturnRow in ReturnDataSet.AssetReturn.Rows)
            {
                GetAssetAttribute(assetReturnRow.SeriesName, TAssetAttributeType.Confidence, id);
            }
        }

        protected void InitializeReturnDataSet()
        {
            // Creates the dataset only once, so repeated calls keep the existing data.
            if (m_ReturnDataSet == null)
            {
                m_ReturnDataSet = new ReturnDataSet();
            }
        }

        protected void InitializeAssetReturnDataTable()
        {
            ReturnDataSet.AssetReturnDataTable assetReturnDataTable = m_ReturnDataSet.AssetReturn;

            // Adds one double column per return type, named by the enum value; existing columns
            // are left alone, so the method can run repeatedly.
            foreach (TAssetReturnEstimates returnType in Enum.GetValues(typeof(TAssetReturnEstimates)))
            {
                if (!assetReturnDataTable.Columns.Contains(returnType.ToString()))
                {
                    DataColumn dataColumn = new DataColumn(returnType.ToString(), typeof(double));
                    dataColumn.Caption = Utility.ReturnTypeToString(returnType);
                    assetReturnDataTable.Columns.Add(dataColumn);
                }
            }
        }

        protected void InitializeReturnTypesDataTable()
        {
            // With this feature on, the four equilibrium return types are left out of ReturnTypes;
            // with it off, every type is listed.
            bool featureEnabled = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.eHorizonX);

            ReturnDataSet.ReturnTypesDataTable returnTypesDataTable = m_ReturnDataSet.ReturnTypes;
            // The table is cleared and rebuilt, so every row starts visible with its default
            // label, whatever the earlier settings were.
            returnTypesDataTable.Clear();

            foreach (TAssetReturnEstimates returnType in Enum.GetValues(typeof(TAssetReturnEstimates)))
            {
                if (!featureEnabled ||
                    (returnType != TAssetReturnEstimates.EquilibriumRiskFreeRateBasedReturn &&
                    returnType != TAssetReturnEstimates.EquilibriumBenchmarkBasedReturn &&
                    returnType != TAssetReturnEstimates.AfterTaxEquilibriumRiskFreeRateBasedReturn &&
                    returnType != TAssetReturnEstimates.AfterTaxEquilibriumBenchmarkBasedReturn))
                {
                    // The two custom types are skipped in enum order and inserted only at the
                    // anchor position below, so each appears once.
                    if ((!returnType.Equals(TAssetReturnEstimates.CustomBlend)) &&
                        (!returnType.Equals(TAssetReturnEstimates.CustomReturn)))
                    {
                        // Arguments are the enum name as key, the display label, and a visible
                        // flag of true.
                        returnTypesDataTable.AddReturnTypesRow(returnType.ToString(), Utility.ReturnTypeToString(returnType), true);

                        // The two custom rows are placed straight after
                        // EquilibriumBenchmarkBasedReturn when it is listed, or after
                        // BlendAfterTax when the feature is on. With the feature on,
                        // EquilibriumBenchmarkBasedReturn is filtered out, so BlendAfterTax is the
                        // only anchor and the custom rows are added once either way.
                        if ((returnType.Equals(TAssetReturnEstimates.EquilibriumBenchmarkBasedReturn)) ||
                            (returnType.Equals(TAssetReturnEstimates.BlendAfterTax) && featureEnabled != false))
                        {
                            returnTypesDataTable.AddReturnTypesRow(TAssetReturnEstimates.CustomBlend.ToString(), Utility.ReturnTypeToString(TAssetReturnEstimates.CustomBlend), true);
                            returnTypesDataTable.AddReturnTypesRow(TAssetReturnEstimates.CustomReturn.ToString(), Utility.ReturnTypeToString(TAssetReturnEstimates.CustomReturn), true);
                        }
                    }
                }
            }
        }

        /*This function will update the given lookupEdit to remove any use of Blend in the displayed return types*/
        public void InitializeBlendLookUp(GridLookUpEdit lookupEdit)
        {

            ReturnDataSet.ReturnTypesDataTable returnTypesDataTable = m_ReturnDataSet.ReturnTypes;

            //Create new instance to prevent executing during popupview opening
            lookupEdit.Tag = new object();

            // Turns off headers, indicator, filter panel and footer so the popup shows a bare list
            // of labels.
            lookupEdit.Properties.View.OptionsView.ShowColumnHeaders = false;
            lookupEdit.Properties.View.OptionsView.ShowIndicator = false;
            lookupEdit.Properties.View.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            lookupEdit.Properties.ShowFooter = false;
            lookupEdit.Properties.DataSource = returnTypesDataTable;
            lookupEdit.Properties.ValueMember = returnTypesDataTable.ReturnTypeColumn.ColumnName;
            lookupEdit.Properties.DisplayMember = returnTypesDataTable.StringValueColumn.ColumnName;
            // PopulateViewColumns builds the view's columns from the data source, which the lines
            // below need in order to index columns by name.
            lookupEdit.Properties.PopulateViewColumns();

            // All columns are hidden first and only the label column is shown again.
            WFFormattingHelper.HideAllGridColumns(lookupEdit.Properties.View);
            // The filter sits on the label column but tests the ReturnType key, so rows such as
            // BlendAfterTax or CustomBlend whose key contains "Blend" are dropped.
            lookupEdit.Properties.View.Columns[returnTypesDataTable.StringValueColumn.ColumnName].FilterInfo = new ColumnFilterInfo(String.Format("[{0}] not like '%Blend%'", returnTypesDataTable.ReturnTypeColumn.ColumnName));
            lookupEdit.Properties.View.Columns[returnTypesDataTable.StringValueColumn.ColumnName].Visible = true;
            lookupEdit.Properties.View.OptionsView.ShowHorzLines = false;
            // This back-reference from view to editor is what the filter handler and
            // UpdatePopupFormSize cast to reach the editor and its popup.
            lookupEdit.Properties.View.Tag = lookupEdit;

            // Removing before adding keeps a single subscription when the same editor is set up
            // more than once.
            lookupEdit.Properties.View.ColumnFilterChanged -= OnGridLookupEditViewColumnFilterChanged;
            lookupEdit.Properties.View.ColumnFilterChanged += OnGridLookupEditViewColumnFilterChanged;

            // Reset to null for safety
            lookupEdit.Tag = null;
        }

        private void OnGridLookupEditViewColumnFilterChanged(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            // Filter changes while the popup is closed are ignored; the size is recalculated only
            // for an open popup.
            if (((GridLookUpEdit)view.Tag).IsPopupOpen)
            {
                UpdatePopupFormSize(view);
            }
        }

        private void UpdatePopupFormSize(GridView view)
        {
            // The editor stored in view.Tag is cast to IPopupControl to reach its popup window.
            PopupGridLookUpEditForm form = (PopupGridLookUpEditForm)((IPopupControl)view.Tag).PopupWindow;
            GridViewInfo info = view.GetViewInfo() as GridViewInfo;

            form.Width = ((GridLookUpEdit)view.Tag).Width;
            // Height is the view's real height measured against a 500 by 500 area, plus the close
            // button and 2 pixels; for example, 120 for the rows and a 20-pixel button gives 142.
            form.Height = (info.CalcRealViewHeight(new Rectangle(0, 0, 500, 500)) + form.CloseButton.Height + 2);

            form.Refresh();
        }

        /// <summary>
        /// Returns the field without creating it, so it is null before InitializeReturnDataSet
        /// runs.
        /// </summary>
        protected ReturnDataSet ReturnDataSet { get { return m_ReturnDataSet; } }
    }
}
