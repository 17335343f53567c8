/*
 * Runs the factor analysis screen on top of FactorAnalysisViewController. The constructor binds
 * each GUI element ID to a data or scenario-parameter callback, and RepopulateForm later starts
 * those elements. The portfolio and asset callbacks build master-detail grids and request
 * attributes for each regression type. The attribute callbacks map each attribute type to a
 * regression type, an analysis type and a row label, then pass it to
 * WriteAttributeToFactorAnalysisTable. The scenario callbacks cache the active regression type,
 * analysis type and portfolio ID, and apply them as grid filters, bold columns and panel captions.
 * Risk factor ticks are sent back as "ID^^Source" strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using Janus.Windows.UI.Dock;

using WPA30Messaging;
using BelteTroTypes;
using WPA30Session;
using EvdeNor.Datasets;

namespace EvdeNor   
{
    /// <summary>
    /// Several fields read below are inherited rather than declared here: the data sets, the
    /// attribute maps per regression type, and the cached m_regressionType, m_factorAnalysisType
    /// and m_selectedPortfolioId. The callbacks share this state, so the order in which they run
    /// decides what a caption or filter shows.
    /// </summary>
    public class WFFactorAnalysisViewController : FactorAnalysisViewController
    {
        /// <summary>
        /// This is the masked text editor for double cells in rows that are not FactorLoadings. It
        /// stays null until GridViewCustomRowCellEdit first needs it, and the same instance is then
        /// handed to every matching cell for the life of this controller.
        /// </summary>
        private RepositoryItemTextEdit m_SwitchableRepositoryItem = null;

        /// <summary>
        /// The constructor only registers callbacks and creates the data sets. It requests no data,
        /// so RepopulateForm must be called afterwards before any grid, list box or caption is
        /// filled.
        /// </summary>
        public WFFactorAnalysisViewController(Session session)
            : base(session)
        {
            // Each entry binds a GUI element ID to the message it fetches, its callback and its
            // change handler. The final flag is passed as given, and its meaning is set in the
            // base class.
            PopulateCommonObserverDictionary(TGUIElementID.portfolioSave_ListBox,              TMessageSubject.Portfolio,       TMessageAction.Get, TExternalObserverObject.Portfolios,                   GetPortfoliosForListBoxCallback,                                             OnExternalObserverObjectChange, true);
            // The all-portfolios grid listens to the same Portfolios observer as the save list
            // box. One portfolio change therefore refreshes both, each through its own callback.
            PopulateCommonObserverDictionary(TGUIElementID.portfolioAnalysisAllPortfoliesGrid, TMessageSubject.Portfolio,       TMessageAction.Get, TExternalObserverObject.Portfolios,                   GetPortfoliosForAllPortfoliosGridCallback,                                   OnExternalObserverObjectChange, true);
            // Attribute results for the portfolio grid arrive under this ID, because
            // GetPortfoliosForAllPortfoliosGridCallback sends its requests and monitoring
            // registrations with it. Its changes go to OnPortfolioAttributesExternalObjectChange
            // instead of the generic handler.
            PopulateCommonObserverDictionary(TGUIElementID.factorAnalysisPortfoliosGrid,                 TMessageSubject.PortfolioAttribute, TMessageAction.Get, TExternalObserverObject.PortfolioAttributeObserver,        GetFactorAnalysisPortfolioAttributesForAllPortfoliosGridCallback,            OnPortfolioAttributesExternalObjectChange, false);
            // The risk factor grid is fed by the available time series. RepopulateForm starts it
            // through GetRiskFactorTimeSeriesList rather than InitiateGUIElementAction.
            PopulateCommonObserverDictionary(TGUIElementID.riskFactorsGrid,                              TMessageSubject.TimeSeries,       TMessageAction.Get, TExternalObserverObject.AvailableTimeSeries,                  GetRiskFactorsForRiskFactorsGrid,                                            OnExternalObserverObjectChange, false);
            // The assets grid follows SelectedAssets. Its callback then requests attributes under
            // factorAnalysisAssetsGrid_Attributes, the ID registered on the next line.
            PopulateCommonObserverDictionary(TGUIElementID.factorAnalysisAssetsGrid,                     TMessageSubject.Asset,           TMessageAction.Get, TExternalObserverObject.SelectedAssets,                       GetAssetsForAllAssetsGridCallback,                                           OnExternalObserverObjectChange, true);
            // Asset attribute results go to the asset-specific mapping callback, and change
            // notices go to OnAssetAttributesExternalObjectChange.
            PopulateCommonObserverDictionary(TGUIElementID.factorAnalysisAssetsGrid_Attributes,          TMessageSubject.AssetAttribute,  TMessageAction.Get, TExternalObserverObject.AssetAttributes,             GetFactorAnalysisAssetAttributesForAllAssetsGridCallback,                    OnAssetAttributesExternalObjectChange, false);

            // Several elements share one scenario parameter, so one change to a value such as
            // FactorAnalysisPortfolioID or FactorAnalysisType reaches every registered list box,
            // grid and panel.
            PopulateCommonScenarioDictionary(TGUIElementID.factorAnalysisSelectedPortfolio_ListBox,     TScenarioParameterID.FactorAnalysisPortfolioID,      GetSelectedPortfolioIDForListBoxCallback,             OnScenarioVariableExternalObjectChange);
            // This element's callback casts its control to GridControl, so the control registered
            // under portfolioSavePanel must be a grid.
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioSavePanel,        TScenarioParameterID.FactorAnalysisPortfolioID,      GetSelectedPortfolioIDForSelectedPortfolioGridCallback, OnScenarioVariableExternalObjectChange);
            // The callback for this element bolds the selected portfolio's column in both views of
            // the all-portfolios grid.
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid, TScenarioParameterID.FactorAnalysisPortfolioID,      GetSelectedPortfolioIDForAllPortfoliosGridCallback, OnScenarioVariableExternalObjectChange);
            // The caption callback combines the selected portfolio's display name with the cached
            // m_factorAnalysisType. It runs on portfolio changes only.
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioSavePanelCaption, TScenarioParameterID.FactorAnalysisPortfolioID,      GetSelectedPortfolioIDForPanelCallback,       OnScenarioVariableExternalObjectChange);

            // The list box callback also caches m_regressionType, alongside updating the
            // selection.
            PopulateCommonScenarioDictionary(TGUIElementID.factorAnalysisRegressionTypes_ListBox, TScenarioParameterID.FactorAnalysisRegressionType,      GetActiveRegressionTypeForListBoxCallback,            OnScenarioVariableExternalObjectChange);
            // Three grids share one regression filter callback. Each applies the same filter to
            // its own main view, so all three show the same regression type.
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioFactorAnalysisPanelHost_PortfolioPanelGrid_RegressionType, TScenarioParameterID.FactorAnalysisRegressionType,      GetActiveRegressionTypeForGridCallback,               OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid_RegressionType,  TScenarioParameterID.FactorAnalysisRegressionType,      GetActiveRegressionTypeForGridCallback,               OnScenarioVariableExternalObjectChange);
            // The asset grid is filtered by regression type in the same way as the two portfolio
            // grids.
            PopulateCommonScenarioDictionary(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanelGrid_RegressionType,          TScenarioParameterID.FactorAnalysisRegressionType,      GetActiveRegressionTypeForGridCallback,               OnScenarioVariableExternalObjectChange);

            // Among the callbacks here, only this list box callback sets m_factorAnalysisType, and
            // the portfolio caption callback reads that field.
            PopulateCommonScenarioDictionary(TGUIElementID.factorAnalysisAnalysisTypes_ListBox, TScenarioParameterID.FactorAnalysisType,      GetActiveFactorAnalysisTypeForListBoxCallback,        OnScenarioVariableExternalObjectChange);
            // Each analysis-type grid callback hides the rows of the two inactive analysis types
            // on its grid.
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioFactorAnalysisPanelHost_PortfolioPanelGrid_AnalysisType, TScenarioParameterID.FactorAnalysisType,      GetActiveFactorAnalysisTypeForGridCallback,           OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid_AnalysisType,  TScenarioParameterID.FactorAnalysisType,      GetActiveFactorAnalysisTypeForGridCallback,           OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanelGrid_AnalysisType,          TScenarioParameterID.FactorAnalysisType,      GetActiveFactorAnalysisTypeForGridCallback,           OnScenarioVariableExternalObjectChange);

            // This pushes the stored factor selection into the Selected column of the matching
            // risk factor rows.
            PopulateCommonScenarioDictionary(TGUIElementID.riskFactorsGrid_SelectedFactors, TScenarioParameterID.FactorAnalysisSourceFactors, GetSelectedRiskFactorsForRiskFactorsGridCallback, OnScenarioVariableExternalObjectChange);

            // The analysis type also drives three panel captions. The selected-portfolio caption
            // also depends on m_selectedPortfolioId, which the portfolio list box callback sets.
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioFactorAnalysisSelectedPortfolioPanel,  TScenarioParameterID.FactorAnalysisType, GetActiveFactorAnalysisTypeForSelectedPortfolioPanelCallback, OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosPanel, TScenarioParameterID.FactorAnalysisType, GetActiveFactorAnalysisTypeForAllPortfoliosPanelCallback,       OnScenarioVariableExternalObjectChange);
            PopulateCommonScenarioDictionary(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanel,        TScenarioParameterID.FactorAnalysisType, GetActiveFactorAnalysisTypeForAllAssetsPanelCallback,           OnScenarioVariableExternalObjectChange);

            // The data sets are created last, after all registrations. Callbacks fire later, when
            // the elements are started from RepopulateForm.
            InitializeDataSetsAndTables();
        }

        /// <summary>
        /// Starts every registered element in a fixed order. The risk factor callback skips factors
        /// it already holds, so calling this method again adds no duplicate factor rows.
        /// </summary>
        public void RepopulateForm()
        {
            // Risk factors are loaded first, so their rows exist before the selected-factors
            // scenario callback marks them Selected.
            GetRiskFactorTimeSeriesList(TGUIElementID.riskFactorsGrid);
            // Each of these three elements sends its Get message. Their callbacks fill
            // PortfoliosList, the factor analysis tables and the selected assets list.
            InitiateGUIElementAction(TGUIElementID.portfolioSave_ListBox);
            InitiateGUIElementAction(TGUIElementID.portfolioAnalysisAllPortfoliesGrid);
            InitiateGUIElementAction(TGUIElementID.factorAnalysisAssetsGrid);
            // The scenario elements are refreshed after the data elements were started, so the
            // selection, filter and caption callbacks find the grids and tables they work on.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.riskFactorsGrid_SelectedFactors);
            // The portfolio list box, whose callback sets m_selectedPortfolioId, is requested
            // before the selected-portfolio panel that reads that field.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.factorAnalysisSelectedPortfolio_ListBox);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioSavePanel);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid);
            // This caption reads m_factorAnalysisType but is registered only for the portfolio
            // parameter. A change of analysis type alone therefore does not rewrite this caption;
            // it is refreshed only when the portfolio parameter fires again.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioSavePanelCaption);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.factorAnalysisRegressionTypes_ListBox);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.factorAnalysisAnalysisTypes_ListBox);
            // Each grid filter element is started separately even where one callback serves
            // several IDs, because each ID names a different grid to filter.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioFactorAnalysisPanelHost_PortfolioPanelGrid_AnalysisType);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioFactorAnalysisPanelHost_PortfolioPanelGrid_RegressionType);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid_AnalysisType);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosGrid_RegressionType);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanelGrid_AnalysisType);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanelGrid_RegressionType);
            // The three panel captions are set last, once the portfolio ID and analysis type have
            // been pushed to the elements above.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioFactorAnalysisSelectedPortfolioPanel);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.portfolioFactorAnalysisPanelHost_AllPortfoliosPanel);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.assetFactorAnalysisPanelHost_AssetPanel);
        }

        /// <summary>
        /// Rebuilds PortfoliosList from the message and binds it to the list box. An unsuccessful
        /// message leaves the table and the list box unchanged. The ID and caption callbacks later
        /// look up display names in this same table.
        /// </summary>
        private void GetPortfoliosForListBoxCallback(object control, IPortfoliosMessage m)
        {
            if (m.Successful)
            {
                InitializePortfoliosListDataTable(m_portfoliosDataSet.PortfoliosList, m);
                WFViewController.InitializePortfoliosListbox(control as ListBoxControl, m_portfoliosDataSet.PortfoliosList, false);
            }
        }

        /// <summary>
        /// Builds the portfolio factor analysis tables, puts the grid into master-detail mode and
        /// hides asset columns. It then asks for every tracked attribute of each portfolio that is
        /// not assetClass, and registers to watch those attributes for changes.
        /// </summary>
        private void GetPortfoliosForAllPortfoliosGridCallback(object control, IPortfoliosMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;

                InitializeFactorAnalysisDataTablesForPortfolios(m);
                // InitializeMasterDetailMode returns the detail view, which gets the same
                // asset-column hiding as the main view.
                GridView detailGridView = InitializeMasterDetailMode(gridControl);

                // Asset columns are hidden in both views because this grid shows results keyed by
                // portfolio ID only.
                HideAssetColumns(gridView);
                HideAssetColumns(detailGridView);

                // PortfolioIDs and EfficientFrontier are read by the same index, so they must be
                // parallel lists of equal length. Portfolios of type assetClass get no factor
                // analysis results and no attribute monitoring.
                for (int i = 0; i < m.PortfolioIDs.Count; ++i)
                {
                    if (m.EfficientFrontier[i] != TPortfolioType.assetClass)
                    {
                        // One request is sent per regression type, for every TRegressionType
                        // value. The grid then only filters by type and never fetches again when
                        // the active type changes.
                        foreach (TRegressionType regressionType in Enum.GetValues(typeof(TRegressionType)))
                        {
                            // Only regression types that have an entry in
                            // m_factorAnalysisPortfolioAttributes are requested. For example, if
                            // that map holds Multiple and Stepwise, each portfolio that is not
                            // assetClass gets two requests here, and Single is skipped.
                            if (m_factorAnalysisPortfolioAttributes.ContainsKey(regressionType))
                                GetFactorAnalysisPortfolioAttributes(m.PortfolioIDs[i], regressionType, TGUIElementID.factorAnalysisPortfoliosGrid);
                        }

                        // The registration uses the attributes grid ID, so later attribute changes
                        // for this portfolio come back through
                        // OnPortfolioAttributesExternalObjectChange.
                        RegisterToMonitorExternalPortfolioAttributes(m.PortfolioIDs[i], TGUIElementID.factorAnalysisPortfoliosGrid);
                    }
                }
            }
        }

        /// <summary>
        /// Asset counterpart of the all-portfolios callback. It builds the asset tables and the
        /// selected assets list, hides portfolio columns in both views, then requests attributes
        /// and change monitoring for each asset name.
        /// </summary>
        private void GetAssetsForAllAssetsGridCallback(object control, IAssetsMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;

                InitializeFactorAnalysisDataTablesForAssets(m);
                // SelectedAssetsList is filled from the same message that built the factor
                // analysis tables.
                InitializeSelectedAssetsListDataTable(PortfoliosDataSet.SelectedAssetsList, m);
                GridView detailGridView = InitializeMasterDetailMode(gridControl);

                HidePortfolioColumns(gridView);
                HidePortfolioColumns(detailGridView);

                // Every asset gets requests for all regression types and attribute monitoring.
                // Unlike portfolios, there is no type-based exclusion.
                for (int i = 0; i < m.AssetNames.Count; ++i)
                {
                    foreach (TRegressionType regressionType in Enum.GetValues(typeof(TRegressionType)))
                    {                        
                        // As with portfolios, a regression type is skipped when
                        // m_factorAnalysisAssetAttributes has no entry for it.
                        if (m_factorAnalysisAssetAttributes.ContainsKey(regressionType))
                            GetFactorAnalysisAssetAttributes(m.AssetNames[i], regressionType, TGUIElementID.factorAnalysisAssetsGrid_Attributes);
                    }

                    // Assets are identified by name here, while portfolios use their numeric ID.
                    RegisterToMonitorExternalAssetObserver(m.AssetNames[i], TGUIElementID.factorAnalysisAssetsGrid_Attributes, TExternalObserverObject.AssetAttributes);
                }
            }
        }

        /// <summary>
        /// Turns one portfolio attribute result into a FactorAnalysis table row. For example,
        /// eStepwisePValue gives regression type Stepwise, analysis type ReturnAttribution, label
        /// Intercept and setpoint 99998. The row is written under the portfolio ID as a string, the
        /// same text that names the portfolio's grid column.
        /// </summary>
        private void GetFactorAnalysisPortfolioAttributesForAllPortfoliosGridCallback(object control, IPortfolioAttributeMessage m)
        {
            if (m.Successful)
            {
                // The R², LogLRMSE and FStat cases leave the label empty and setpoint 0. Only the
                // labelled cases change these defaults.
                string regressionType = string.Empty;
                string additionalRegressionType = string.Empty;
                string factorAnalysisType = string.Empty;
                bool found = false;
                bool removeRow = false;
                int setpoint = 0;

                // Each attribute type is mapped to a regression type, an analysis type and an
                // optional row label. The setpoint value and removeRow flag are passed on to
                // WriteAttributeToFactorAnalysisTable; their meaning is decided there. Attribute
                // types not listed leave found false and are ignored.
                switch (m.AttributeType)
                {
                    // The three R² attributes go to FactorLoadings with no label, one for each
                    // regression type.
                    case TPortfolioAttributeType.eMultipleR2:
                        regressionType = TRegressionType.Multiple.ToString();
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        found = true; 
                        break;

                    case TPortfolioAttributeType.eSingleR2:
                        regressionType = TRegressionType.Single.ToString();
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        found = true; 
                        break;

                    case TPortfolioAttributeType.eStepwiseR2:
                        regressionType = TRegressionType.Stepwise.ToString();
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        found = true; 
                        break;

                    // The LogLRMSE attributes go to RiskDecomposition, also without a label.
                    case TPortfolioAttributeType.eMultipleLogLRMSE:
                        regressionType = TRegressionType.Multiple.ToString();
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        found = true;
                        break;

                    case TPortfolioAttributeType.eSingleLogLRMSE:
                        regressionType = TRegressionType.Single.ToString();
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        found = true;
                        break;

                    case TPortfolioAttributeType.eStepwiseLogLRMSE:
                        regressionType = TRegressionType.Stepwise.ToString();
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        found = true;
                        break;

                    // The FStat attributes go to ReturnAttribution without a label.
                    case TPortfolioAttributeType.eMultipleFStat:
                        regressionType = TRegressionType.Multiple.ToString();
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        found = true;
                        break;

                    case TPortfolioAttributeType.eSingleFStat:
                        regressionType = TRegressionType.Single.ToString();
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        found = true;
                        break;

                    case TPortfolioAttributeType.eStepwiseFStat:
                        regressionType = TRegressionType.Stepwise.ToString();
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        found = true;
                        break;

                    // Only Multiple and Stepwise have a LogLMAE case. No Single variant is listed,
                    // so no Residuals row is written here for Single regression.
                    case TPortfolioAttributeType.eMultipleLogLMAE:
                        regressionType = TRegressionType.Multiple.ToString();
                        // Rows with an extra label ("Residuals", "Intercept", "t-Intercept", "R²")
                        // carry a non-zero setpoint, and each label keeps the same setpoint in
                        // every regression variant, for example R² is 100003 for OLS and Vasicek.
                        // Robust R² uses 200000 instead.
                        additionalRegressionType = "Residuals";
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        setpoint = 99999;
                        found = true;
                        break;

                    case TPortfolioAttributeType.eStepwiseLogLMAE:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "Residuals";
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        setpoint = 99999;
                        found = true;
                        break;

                    // The PValue attributes feed the ReturnAttribution Intercept row at setpoint
                    // 99998, for Multiple and Stepwise only.
                    case TPortfolioAttributeType.eMultiplePValue:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        setpoint = 99998;
                        found = true;
                        break;

                    case TPortfolioAttributeType.eStepwisePValue:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        setpoint = 99998;
                        found = true;
                        break;

                    // RMSE fills the FactorLoadings Intercept row at setpoint 100000, while the
                    // ReturnAttribution Intercept row uses 99998. The label alone therefore does
                    // not fix the setpoint; the analysis type matters too.
                    case TPortfolioAttributeType.eMultipleRMSE:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100000;
                        found = true;
                        break;

                    case TPortfolioAttributeType.eStepwiseRMSE:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100000;
                        found = true;
                        break;

                    // MAE maps to the t-Intercept row at 100001. No Stepwise MAE case is listed,
                    // so only Multiple and Single produce this row.
                    case TPortfolioAttributeType.eMultipleMAE:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "t-Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100001;
                        found = true;
                        break;

                    // Observations map to the R² row at 100003 for Multiple and Stepwise. Single
                    // uses a different setpoint further down.
                    case TPortfolioAttributeType.eMultipleObservations:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "R²";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100003;
                        found = true;
                        break;

                    case TPortfolioAttributeType.eStepwiseObservations:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "R²";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100003;
                        found = true;
                        break;

                    // LR2 maps to the t-Stat label for each of the three regression types, always
                    // with setpoint 0.
                    case TPortfolioAttributeType.eMultipleLR2:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "t-Stat";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        // The t-Stat cases set removeRow with setpoint 0, as do the single
                        // regression's intercept and R² cases below.
                        setpoint = 0;
                        removeRow = true;
                        found = true;
                        break;

                    case TPortfolioAttributeType.eStepwiseLR2:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "t-Stat";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 0;
                        removeRow = true;
                        found = true;
                        break;

                    // From here on, every Single case sets removeRow, including the ones with a
                    // non-zero setpoint.
                    case TPortfolioAttributeType.eSingleLR2:
                        regressionType = TRegressionType.Single.ToString();
                        additionalRegressionType = "t-Stat";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 0;
                        removeRow = true;
                        found = true;
                        break;

                    // Single RMSE uses the same label and setpoint as Multiple and Stepwise, but
                    // with removeRow set.
                    case TPortfolioAttributeType.eSingleRMSE:
                        regressionType = TRegressionType.Single.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100000;
                        removeRow = true;
                        found = true;
                        break;

                    case TPortfolioAttributeType.eSingleMAE:
                        regressionType = TRegressionType.Single.ToString();
                        additionalRegressionType = "t-Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100001;
                        removeRow = true;
                        found = true;
                        break;

                    // Single Observations is the only case that uses setpoint 200000 for the R²
                    // row instead of 100003.
                    case TPortfolioAttributeType.eSingleObservations:
                        regressionType = TRegressionType.Single.ToString();
                        additionalRegressionType = "R²";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 200000;
                        removeRow = true;
                        found = true;
                        break;
                }

                // Unmatched attribute types are dropped without a message. An attribute added to
                // m_factorAnalysisPortfolioAttributes therefore also needs a case here before it
                // appears in the grid.
                if (found)
                {
                    // The message data is cast to ObjectModelData. The portfolio ID becomes the
                    // string key that also names the grid column.
                    WriteAttributeToFactorAnalysisTable(regressionType, factorAnalysisType, additionalRegressionType, removeRow, setpoint, m.PortfolioID.ToString(), (ObjectModelData)m.GetData(TMessageData.Data));
                }
            }
        }

        /// <summary>
        /// Asset version of the attribute mapping. The row is keyed by asset name instead of
        /// portfolio ID, and the labels and setpoints match case for case.
        /// </summary>
        private void GetFactorAnalysisAssetAttributesForAllAssetsGridCallback(object control, IAssetAttributeMessage m)
        {
            if (m.Successful)
            {
                string regressionType = string.Empty;
                string additionalRegressionType = string.Empty;
                string factorAnalysisType = string.Empty;
                bool found = false;
                bool removeRow = false;
                int setpoint = 0;

                // This mapping mirrors the portfolio attribute callback case for case. A change to
                // one should be made in both, or portfolio and asset grids will show different
                // rows.
                switch (m.AttributeType)
                {
                    case TAssetAttributeType.eMultipleR2:
                        regressionType = TRegressionType.Multiple.ToString();
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        found = true; 
                        break;

                    case TAssetAttributeType.eSingleR2:
                        regressionType = TRegressionType.Single.ToString();
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        found = true; 
                        break;

                    case TAssetAttributeType.eStepwiseR2:
                        regressionType = TRegressionType.Stepwise.ToString();
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        found = true; 
                        break;

                    case TAssetAttributeType.eMultipleLogLRMSE:
                        regressionType = TRegressionType.Multiple.ToString();
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        found = true;
                        break;

                    case TAssetAttributeType.eSingleLogLRMSE:
                        regressionType = TRegressionType.Single.ToString();
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        found = true;
                        break;

                    case TAssetAttributeType.eStepwiseLogLRMSE:
                        regressionType = TRegressionType.Stepwise.ToString();
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        found = true;
                        break;

                    case TAssetAttributeType.eMultipleFStat:
                        regressionType = TRegressionType.Multiple.ToString();
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        found = true;
                        break;

                    case TAssetAttributeType.eSingleFStat:
                        regressionType = TRegressionType.Single.ToString();
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        found = true;
                        break;

                    case TAssetAttributeType.eStepwiseFStat:
                        regressionType = TRegressionType.Stepwise.ToString();
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        found = true;
                        break;

                    // As in the portfolio mapping, Residuals exists only for Multiple and
                    // Stepwise.
                    case TAssetAttributeType.eMultipleLogLMAE:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "Residuals";
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        setpoint = 99999;
                        found = true;
                        break;

                    case TAssetAttributeType.eStepwiseLogLMAE:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "Residuals";
                        factorAnalysisType = TFactorAnalysisType.RiskDecomposition.ToString();
                        setpoint = 99999;
                        found = true;
                        break;

                    case TAssetAttributeType.eMultiplePValue:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        setpoint = 99998;
                        found = true;
                        break;

                    case TAssetAttributeType.eStepwisePValue:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.ReturnAttribution.ToString();
                        setpoint = 99998;
                        found = true;
                        break;

                    case TAssetAttributeType.eMultipleRMSE:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100000;
                        found = true;
                        break;

                    case TAssetAttributeType.eStepwiseRMSE:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100000;
                        found = true;
                        break;

                    case TAssetAttributeType.eMultipleMAE:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "t-Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100001;
                        found = true;
                        break;

                    case TAssetAttributeType.eMultipleObservations:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "R²";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100003;
                        found = true;
                        break;

                    case TAssetAttributeType.eStepwiseObservations:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "R²";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100003;
                        found = true;
                        break;

                    case TAssetAttributeType.eMultipleLR2:
                        regressionType = TRegressionType.Multiple.ToString();
                        additionalRegressionType = "t-Stat";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 0;
                        removeRow = true;
                        found = true;
                        break;

                    case TAssetAttributeType.eStepwiseLR2:
                        regressionType = TRegressionType.Stepwise.ToString();
                        additionalRegressionType = "t-Stat";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 0;
                        removeRow = true;
                        found = true;
                        break;

                    case TAssetAttributeType.eSingleLR2:
                        regressionType = TRegressionType.Single.ToString();
                        additionalRegressionType = "t-Stat";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 0;
                        removeRow = true;
                        found = true;
                        break;

                    // Single RMSE sets removeRow and keeps setpoint 100000, matching the portfolio
                    // case.
                    case TAssetAttributeType.eSingleRMSE:
                        regressionType = TRegressionType.Single.ToString();
                        additionalRegressionType = "Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100000;
                        removeRow = true;
                        found = true;
                        break;      
      
                    case TAssetAttributeType.eSingleMAE:
                        regressionType = TRegressionType.Single.ToString();
                        additionalRegressionType = "t-Intercept";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 100001;
                        removeRow = true;
                        found = true;
                        break;

                    // Setpoint 200000 for the Single R² row matches the portfolio mapping.
                    case TAssetAttributeType.eSingleObservations:
                        regressionType = TRegressionType.Single.ToString();
                        additionalRegressionType = "R²";
                        factorAnalysisType = TFactorAnalysisType.FactorLoadings.ToString();
                        setpoint = 200000;
                        removeRow = true;
                        found = true;
                        break;
                }

                // Attribute types outside the switch write nothing to the table.
                if (found)
                {
                    // AssetName is passed unchanged as the row key, while the portfolio callback
                    // converts its numeric ID to a string.
                    WriteAttributeToFactorAnalysisTable(regressionType, factorAnalysisType, additionalRegressionType, removeRow, setpoint, m.AssetName, (ObjectModelData)m.GetData(TMessageData.Data));
                }
            }
        }

        /// <summary>
        /// Adds newly reported risk factors from a time series message, binds the grid to the
        /// RiskFactors table, and shows only the display name and Selected columns.
        /// </summary>
        private void GetRiskFactorsForRiskFactorsGrid(object control, ITimeSeriesMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;

                // AssetNames, AssetDisplayNames and TimeSeriesSources are read by the same index
                // and must be parallel. Rows are appended, never cleared, and a factor already in
                // the table is skipped. New factors start unselected.
                for (int i = 0; i < m.AssetNames.Count; ++i)
                {
                    // Factors are looked up by ID and source together, so the same ID from two
                    // sources gives two rows.
                    if (FactorAnalysisDataSet.RiskFactors.FindByFactorIDSource(m.AssetNames[i], m.TimeSeriesSources[i].ToString()) == null)
                    {
                        // New rows start with Selected false. The stored selection is applied
                        // later by GetSelectedRiskFactorsForRiskFactorsGridCallback, which
                        // RepopulateForm starts after this grid.
                        FactorAnalysisDataSet.RiskFactors.AddRiskFactorsRow(m.AssetNames[i], m.AssetDisplayNames[i], false, (m.TimeSeriesSources[i].ToString()));
                    }
                }

                // The data binding is wrapped in BeginUpdate/EndUpdate so the grid redraws once.
                // It must be bound before the formatting calls below, because the columns only
                // exist on the view after binding.
                gridControl.BeginUpdate();
                gridControl.DataSource = FactorAnalysisDataSet;
                gridControl.DataMember = FactorAnalysisDataSet.RiskFactors.ToString();
                gridControl.EndUpdate();
                gridControl.Refresh();

                WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.tdmGeneral, new List<string> { FactorAnalysisDataSet.RiskFactors.SelectedColumn.ColumnName, FactorAnalysisDataSet.RiskFactors.FactorDisplayNameColumn.ColumnName }, true, false, 120);
                // Every column is hidden first, then only the display name and Selected columns
                // are shown with the captions Factor and Selected. The ID and Source columns stay
                // hidden.
                WFFormattingHelper.HideAllGridColumns(gridView);
                WFFormattingHelper.ShowGridColumn(gridView, FactorAnalysisDataSet.RiskFactors.FactorDisplayNameColumn.ColumnName, "Factor");
                WFFormattingHelper.ShowGridColumn(gridView, FactorAnalysisDataSet.RiskFactors.SelectedColumn.ColumnName, "Selected");
                // The display name column is placed after Selected, so the grid reads Selected
                // first, then Factor.
                WFFormattingHelper.MoveGridColumnAfter(gridView, FactorAnalysisDataSet.RiskFactors.FactorDisplayNameColumn.ColumnName, FactorAnalysisDataSet.RiskFactors.SelectedColumn.ColumnName);

                // Selected is the only column the user can edit. Its changes reach
                // OnRiskFactorsGridViewCellValueChanged.
                gridView.Columns[FactorAnalysisDataSet.RiskFactors.SelectedColumn.ColumnName].OptionsColumn.AllowEdit = true;
                gridView.Columns[FactorAnalysisDataSet.RiskFactors.SelectedColumn.ColumnName].Width = 50;
            }
        }
        /// <summary>
        /// Updates the list box selection through the shared WFViewController helper, then caches
        /// the portfolio ID for the selected-portfolio panel caption.
        /// </summary>
        private void GetSelectedPortfolioIDForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                WFViewController.SelectedPortfolioListboxCallback(control, m, m_portfoliosDataSet.PortfoliosList, this);

                // The ID is cached only when the message carries a value.
                // GetActiveFactorAnalysisTypeForSelectedPortfolioPanelCallback reads this cache,
                // so it keeps the previous ID if the scenario value is empty.
                if (m.IntValue.HasValue)
                {
                    m_selectedPortfolioId = m.IntValue.Value;
                }
            }
        }

        /// <summary>
        /// Shows only the selected portfolio's result column in the portfolio grid. All portfolio
        /// columns are hidden first, so after a switch only the new portfolio's column stays
        /// visible.
        /// </summary>
        private void GetSelectedPortfolioIDForSelectedPortfolioGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;
                // Master-detail mode is set up again before columns are shown, so the detail view
                // exists for the column calls below.
                GridView detailGridView = InitializeMasterDetailMode(gridControl);

                HidePortfolioColumns(gridView);
                HidePortfolioColumns(detailGridView);

                // If the message gives no ID, or PortfoliosList has no row for it, all portfolio
                // columns stay hidden in both views.
                int? id = GetSelectedPortfolioIDFromMessageSafe(m, m_portfoliosDataSet.PortfoliosList);
                if (id.HasValue)
                {
                    PortfoliosDataSet.PortfoliosListRow row = PortfoliosDataSet.PortfoliosList.FindByPortfolioID(id.Value);
                    if (row != null)
                    {
                        string displayName = row.PortfolioDisplayName;
                        // Grid columns are named by the portfolio ID as a string. Only the
                        // selected portfolio's column is shown, bolded and placed after the factor
                        // name column in both master and detail views.
                        WFFormattingHelper.ShowGridColumn(gridView, id.Value.ToString(), displayName);
                        WFFormattingHelper.MoveGridColumnAfter(gridView, id.Value.ToString(), FactorAnalysisDataSet.FactorAnalysis.FactorDisplayNameColumn.ColumnName);
                        WFFormattingHelper.ShowGridColumn(detailGridView, id.Value.ToString(), displayName);
                        WFFormattingHelper.MoveGridColumnAfter(detailGridView, id.Value.ToString(), FactorAnalysisDataSet.FactorAnalysis.FactorDisplayNameColumn.ColumnName);
                        // A nullable int that holds a value gives the same text from id.ToString()
                        // as from id.Value.ToString(), so these calls use the same column name as
                        // the show calls above.
                        WFFormattingHelper.BoldGridColumn(gridView, id.ToString(), true);
                        WFFormattingHelper.BoldGridColumn(detailGridView, id.ToString(), true);
                    }
                }

                // With auto width off, columns keep their own widths instead of being stretched to
                // fill the grid.
                gridView.OptionsView.ColumnAutoWidth = false;
            }
        } 

        /// <summary>
        /// Sets the save panel caption to the portfolio display name, then " Portfolio ", then the
        /// text of the cached analysis type. It is registered for the portfolio parameter only.
        /// </summary>
        private void GetSelectedPortfolioIDForPanelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                int? id = GetSelectedPortfolioIDFromMessageSafe(m, m_portfoliosDataSet.PortfoliosList);
                if (id.HasValue)
                {
                    PortfoliosDataSet.PortfoliosListRow row = PortfoliosDataSet.PortfoliosList.FindByPortfolioID(id.Value);
                    if (row != null)
                    {
                        (control as UIPanel).Text = row.PortfolioDisplayName + " Portfolio " + Utility.FactorAnalysisTypeToString(m_factorAnalysisType);
                    }
                }
            }
        }

        /// <summary>
        /// Bolds the selected portfolio's column in the main view and in the first level's detail
        /// template of the all-portfolios grid.
        /// </summary>
        private void GetSelectedPortfolioIDForAllPortfoliosGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                int? id = GetSelectedPortfolioIDFromMessageSafe(m, m_portfoliosDataSet.PortfoliosList);
                if (id.HasValue)
                {
                    WFFormattingHelper.BoldGridColumn((control as GridControl).MainView as GridView, id.Value.ToString(), true); 
                    // The detail view is taken from the first level tree node's template, so the
                    // grid must already be in master-detail mode, with at least one level node.
                    WFFormattingHelper.BoldGridColumn(((control as GridControl).LevelTree.Nodes[0].LevelTemplate as GridView), id.Value.ToString(), true);
                }
            }
        }

        /// <summary>
        /// Caches the active regression type and selects its text in the list box.
        /// </summary>
        private void GetActiveRegressionTypeForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // The value is cached for other callbacks before the list box is updated.
                m_regressionType = (TRegressionType)m.EnumIntValue;
                
                ListBoxControl listBox = (ListBoxControl)control;
                // The Tag is set to a non-null object around the SelectedItem assignment so the
                // programmatic selection can be told apart from a user pick, then cleared again.
                // Keep the order: set, select, clear.
                listBox.Tag = new object();
                // The item text comes from Utility.RegressionTypeToString, so it has to match an
                // item's text in the list box for the selection to take effect.
                listBox.SelectedItem = Utility.RegressionTypeToString((TRegressionType)m.EnumIntValue);
                listBox.Tag = null;

                WFFormattingHelper.FormatListBox(listBox, m_Session.Preferences, TDisplayMode.tdmGeneral);
            }
        }

        /// <summary>
        /// Filters a grid to rows of the active regression type. For example, Stepwise gives the
        /// filter [column] = 'Stepwise' on the RegressionType column, and rows of the other types
        /// are hidden but kept in the table.
        /// </summary>
        private void GetActiveRegressionTypeForGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;
                FactorAnalysisDataSet.FactorAnalysisDataTable factorAnalysisDataTable = FactorAnalysisDataSet.FactorAnalysis;

                // The filter compares against the enum name from ToString(), so the RegressionType
                // column must hold the same text the attribute callbacks write; a renamed enum
                // member silently hides its rows.
                gridView.Columns[factorAnalysisDataTable.RegressionTypeColumn.ColumnName].FilterInfo =
                    new ColumnFilterInfo("[" +
                                         factorAnalysisDataTable.RegressionTypeColumn.ColumnName +
                                         "] = '" +
                                         ((TRegressionType)m.EnumIntValue).ToString() +
                                         "'");

                // The detail row position is realigned after the filter changes which master rows
                // are visible.
                WFFormattingHelper.AlignDetailRowPosition(gridView);
            }
        }

        /// <summary>
        /// Caches the active analysis type and selects its text in the list box, in the same way as
        /// the regression list box callback.
        /// </summary>
        private void GetActiveFactorAnalysisTypeForListBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                // This cached type supplies the panel caption in
                // GetSelectedPortfolioIDForPanelCallback.
                m_factorAnalysisType = (TFactorAnalysisType)m.EnumIntValue;
                
                ListBoxControl listBox = (ListBoxControl)control;
                // Same Tag bracketing as the regression list box, so that setting SelectedItem
                // here is not taken as a user choice of analysis type.
                listBox.Tag = new object();
                listBox.SelectedItem = Utility.FactorAnalysisTypeToString((TFactorAnalysisType)m.EnumIntValue);
                listBox.Tag = null;

                WFFormattingHelper.FormatListBox(listBox, m_Session.Preferences, TDisplayMode.tdmGeneral);
            }
        }

        /// <summary>
        /// Example: ReturnAttribution sets secondFilter to FactorLoadings, so the filter excludes
        /// RiskDecomposition and FactorLoadings and keeps ReturnAttribution rows. FactorLoadings
        /// keeps both defaults and so excludes the other two types.
        /// </summary>
        private void GetActiveFactorAnalysisTypeForGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;
                FactorAnalysisDataSet.FactorAnalysisDataTable factorAnalysisDataTable = FactorAnalysisDataSet.FactorAnalysis;

                // These defaults are the two types to exclude when FactorLoadings is active; each
                // other case replaces one of them.
                TFactorAnalysisType firstFilter = TFactorAnalysisType.RiskDecomposition;
                TFactorAnalysisType secondFilter = TFactorAnalysisType.ReturnAttribution;
                // The grid keeps only rows whose AnalysisType equals the active type, by excluding
                // the other two of the three types. For example, RiskDecomposition excludes
                // FactorLoadings and ReturnAttribution. Adding a TFactorAnalysisType value requires
                // a new case here, otherwise the default case throws.
                switch ((TFactorAnalysisType)m.EnumIntValue)
                {
                    case TFactorAnalysisType.RiskDecomposition:
                        firstFilter = TFactorAnalysisType.FactorLoadings;
                        break;
                    case TFactorAnalysisType.ReturnAttribution:
                        secondFilter = TFactorAnalysisType.FactorLoadings;
                        break;
                    case TFactorAnalysisType.FactorLoadings:
                        break;
                    default:
                        throw new NotImplementedException();
                }

                // The filter is a string compared against AnalysisTypeColumn, so it relies on the
                // enum name text that the attribute callbacks write into that column via
                // ToString().
                gridView.Columns[factorAnalysisDataTable.AnalysisTypeColumn.ColumnName].FilterInfo =
                    new ColumnFilterInfo(string.Format("[{0}] != '{1}' && [{0}] != '{2}'",
                                                        factorAnalysisDataTable.AnalysisTypeColumn.ColumnName,
                                                        firstFilter.ToString(), 
                                                        secondFilter.ToString()));

                WFFormattingHelper.AlignDetailRowPosition(gridView);
            }
        }

        /// <summary>
        /// Rewrites the selected-portfolio panel caption when the analysis type changes. It uses
        /// the cached portfolio ID rather than anything carried in this message.
        /// </summary>
        private void GetActiveFactorAnalysisTypeForSelectedPortfolioPanelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                UIPanel uiPanel = control as UIPanel;

                // This relies on m_selectedPortfolioId, which is set by the list box callback. If
                // no portfolio has been selected yet, the lookup finds no row and the caption is
                // left unchanged.
                PortfoliosDataSet.PortfoliosListRow row = PortfoliosDataSet.PortfoliosList.FindByPortfolioID(m_selectedPortfolioId);
                if (row != null)
                {
                    uiPanel.Text = row.PortfolioDisplayName + " Portfolio " + Utility.FactorAnalysisTypeToString((TFactorAnalysisType)m.EnumIntValue);
                }
            }
        }

        /// <summary>
        /// The all-portfolios caption is the fixed prefix "All Portfolios " followed by the
        /// analysis type text. It does not depend on any portfolio.
        /// </summary>
        private void GetActiveFactorAnalysisTypeForAllPortfoliosPanelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                UIPanel uiPanel = control as UIPanel;
                uiPanel.Text = "All Portfolios " + Utility.FactorAnalysisTypeToString((TFactorAnalysisType)m.EnumIntValue);
            }
        }

        /// <summary>
        /// Same as the all-portfolios caption, but with the prefix "Assets ".
        /// </summary>
        private void GetActiveFactorAnalysisTypeForAllAssetsPanelCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                UIPanel uiPanel = control as UIPanel;
                uiPanel.Text = "Assets " + Utility.FactorAnalysisTypeToString((TFactorAnalysisType)m.EnumIntValue);
            }
        }

        /// <summary>
        /// Ticks each risk factor named in the stored selection. Rows not named in the list are not
        /// unticked here. Entries with no matching row, for example a factor absent from the time
        /// series list, are skipped.
        /// </summary>
        private void GetSelectedRiskFactorsForRiskFactorsGridCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;
                // A non-null Tag marks this update as coming from the scenario variable rather
                // than the user. The Tag is reset to null after the loop, and an exception inside
                // the loop would leave it set.
                gridView.Tag = new object();

                string[] ids;
                FactorAnalysisDataSet.RiskFactorsRow row;
                foreach (string id in m.StringCollection.Collection)
                {
                    // Each entry is expected as "FactorID^^Source", the same form built in
                    // OnRiskFactorsGridViewCellValueChanged. An entry without the separator leaves
                    // ids with one element, and ids[1] throws IndexOutOfRangeException.
                    ids = id.Split(new string[] { "^^" }, StringSplitOptions.None);
                    // For example, "F1^^S2" splits into F1 and S2. Text after a second separator
                    // ends up in later elements, which are ignored.
                    row = FactorAnalysisDataSet.RiskFactors.FindByFactorIDSource(ids[0], ids[1]);
                    if (row != null) row.Selected = true;
                }

                gridView.Tag = null;
            }
        }

        /// <summary>
        /// Handles an edit of a Selected cell. It rebuilds the full selection, deletes the results
        /// of a factor that was just unticked, and sends the new selection to the scenario
        /// variable.
        /// </summary>
        public void OnRiskFactorsGridViewCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == FactorAnalysisDataSet.RiskFactors.SelectedColumn.ColumnName)
            {
                CollectionData<LongKey, StringData> selectedFactorsId = new CollectionData<LongKey, StringData>();
                // The whole selection is rebuilt from every row with Selected set, not just the
                // edited cell. The scenario variable therefore always receives the complete set,
                // with keys numbered from 0.
                var selectedRiskFactors = FactorAnalysisDataSet.RiskFactors.AsEnumerable().Where(r => r.Selected);

                // Keys follow table order. With three ticked rows the keys are 0, 1 and 2,
                // whatever their factor IDs.
                int count = 0;
                foreach (FactorAnalysisDataSet.RiskFactorsRow row in selectedRiskFactors)
                {
                    // "^^" joins the ID and source.
                    // GetSelectedRiskFactorsForRiskFactorsGridCallback splits on the same
                    // separator, so the two must stay in step.
                    selectedFactorsId.Add(count++, new StringData(row.FactorID + "^^" + row.Source), false);
                }

                // The edited row is read from the sender view, so this handler has to be attached
                // to a GridView bound to the RiskFactors table.
                FactorAnalysisDataSet.RiskFactorsRow activeRow = (FactorAnalysisDataSet.RiskFactorsRow)(sender as GridView).GetDataRow(e.RowHandle);
                // When a factor is unticked, its result rows are deleted from the FactorAnalysis
                // table immediately, so no stale values remain. Ticking a factor adds nothing
                // here; those rows only come back when new attribute results arrive.
                if (!activeRow.Selected)
                {
                    // Result rows match when FactorModelID equals the factor's ID and the source
                    // is the same, so one factor from another source keeps its results.
                    var rows = FactorAnalysisDataSet.FactorAnalysis.AsEnumerable().Where(r => r.FactorModelID == activeRow.FactorID && r.Source == activeRow.Source);
                    // ToList() takes a snapshot first, because calling Delete on rows while
                    // enumerating the live table query would change the sequence being iterated.
                    foreach (FactorAnalysisDataSet.FactorAnalysisRow row in rows.ToList())
                    {
                        // DataRow.Delete removes rows still in the Added state outright. Other
                        // rows are marked Deleted until AcceptChanges.
                        row.Delete();
                    }
                }

                // The selection is sent after the deletions, so the table no longer holds the
                // unticked factor's results when the scenario update is sent.
                SetSelectedRiskFactors(selectedFactorsId, TGUIElementID.riskFactorsGrid_SelectedFactors);
            }
        }

        /// <summary>
        /// Chooses the editor for each cell. Double cells in rows whose AnalysisType is not
        /// FactorLoadings get the shared masked editor; all other cells keep the default.
        /// </summary>
        public void GridViewCustomRowCellEdit(GridView gridView, CustomRowCellEditEventArgs e)
        {
            if (e.Column.ColumnType == typeof(double))
            {
                // The row is cast to FactorAnalysisRow, so this handler is meant for grids bound
                // to the FactorAnalysis table.
                FactorAnalysisDataSet.FactorAnalysisRow row = (FactorAnalysisDataSet.FactorAnalysisRow)gridView.GetDataRow(e.RowHandle);
                // Only rows that are not FactorLoadings get the masked editor. FactorLoadings
                // rows keep the grid's default editor.
                if (row.AnalysisType != TFactorAnalysisType.FactorLoadings.ToString())
                {
                    // One editor is built lazily and shared by all matching cells. Its formats are
                    // read from preferences only the first time, so later preference changes are
                    // not picked up.
                    if (m_SwitchableRepositoryItem == null)
                    {
                        string numericDisplayFormat;
                        string parsingFormat;
                        string dateDisplayFormat;
                        MaskType numericMaskType;
                        // The formats come from the Switchable display mode, not the tdmGeneral
                        // mode used for the list boxes and the risk factor grid.
                        WFFormattingHelper.BuildFormattingStrings(Session.Preferences, TDisplayMode.Switchable, out numericDisplayFormat, out parsingFormat, out dateDisplayFormat, out numericMaskType);

                        m_SwitchableRepositoryItem = new RepositoryItemTextEdit();
                        // UseMaskAsDisplayFormat makes the mask also format the value while the
                        // cell is not being edited.
                        m_SwitchableRepositoryItem.Mask.UseMaskAsDisplayFormat = true;
                        m_SwitchableRepositoryItem.Mask.EditMask = numericDisplayFormat;
                        m_SwitchableRepositoryItem.Mask.MaskType = numericMaskType;
                    }

                    e.RepositoryItem = m_SwitchableRepositoryItem;
                }
            }
        }

        /// <summary>
        /// Fetches a changed portfolio attribute again under the callback ID carried by the change
        /// message, always for the default scenario. Types found in none of the per-regression
        /// lists are ignored.
        /// </summary>
        private void OnPortfolioAttributesExternalObjectChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
        {
            // An attribute is fetched again only if it is one of the factor analysis attributes
            // for some regression type. The loop breaks after the first match so each change is
            // requested only once.
            foreach (KeyValuePair<TRegressionType, List<TPortfolioAttributeType>> kvp in m_factorAnalysisPortfolioAttributes)
            {
                if (kvp.Value.Contains(m.AttributeType))
                {
                    GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);

                    break;
                }
            }
        }

        /// <summary>
        /// Asset counterpart of the portfolio change handler. Unlike the portfolio version, it
        /// passes no scenario ID.
        /// </summary>
        private void OnAssetAttributesExternalObjectChange(object control, OnAssetAttributesExternalObjectChangeMessage m)
        {
            // This applies the same single refetch rule to asset attributes.
            foreach (KeyValuePair<TRegressionType, List<TAssetAttributeType>> kvp in m_factorAnalysisAssetAttributes)
            {
                if (kvp.Value.Contains(m.AttributeType))
                {
                    // The refetch uses the asset ID from the change message, while the first
                    // requests were made by asset name.
                    GetAssetAttribute(m.AssetID, m.AttributeType, m.CallbackID);
                    break;                
                }
            }
        }
    }
}
