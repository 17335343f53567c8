/*
 * Fills report templates with data that arrives through the session's messaging layer. The
 * constructor registers each report GUI element ID with a message subject, an action, an observed
 * object type, a result callback and a change handler, so that replies and later change
 * notifications reach the methods below. StartNewReport has to run before the callbacks, because
 * the included portfolio IDs, the portfolio-name map, the IPS portfolio ID, the asset map and the
 * real-wealth flag are only set there. Single-value and cell-insert callbacks write directly into
 * XPath nodes of the template. The table and chart callbacks first turn the reply into a DataTable
 * or dataset, then hand it to TableCreator or ChartCreator along with sizes and labels read from
 * the template node. Many insert callbacks mark cells done so that a later reply leaves them
 * alone, and several deregister their callback ID after their first fill.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.XtraCharts;
using BelteTroTypes;
using WPA30Messaging;
using WPA30Session;
using EvdeNor;
using EvdeNor.Datasets;
using SoldaNor;
using static WPA30Session.UserPreferences;

namespace WPA30ReportInterpreter
{
    /// <summary>
    /// Every callback receives a state object as its first argument and casts it to the insert
    /// struct or navigator it expects. A wrong state type therefore throws InvalidCastException on
    /// the direct casts, or yields a null navigator on the as casts. Registration goes through the
    /// base class's PopulateCommonObserverDictionary in the constructor.
    /// </summary>
    public class ReportViewController : ViewController
    {
        /// <summary>
        /// Fixed series colours, set only by these initializers and read back through get-only
        /// properties, so no code in this class changes them afterwards.
        /// </summary>
        private Color m_CurrentPortfolioColor = Color.LightBlue;
        private Color m_BenchmarkOnePortfolioColor = Color.Beige;
        private Color m_BenchmarkTwoPortfolioColor = Color.Coral;
        /// <summary>
        /// Stored here and exposed through the DisplayFormatString and EditFormatString properties.
        /// They start out null until a caller sets them.
        /// </summary>
        private string m_DisplayFormatString, m_EditFormatString;
        /// <summary>
        /// Starts null and changes only through the MaskString setter.
        /// </summary>
        private string m_MaskString;
        /// <summary>
        /// Protected, so derived controllers can read or replace it. StartNewReport overwrites it
        /// at the start of each report, discarding any value set earlier through OutputFilePath.
        /// </summary>
        protected String m_OutputFilePath;
        /// <summary>
        /// Holds one callback dictionary per open sub-report and behaves as a queue.
        /// StartNewSubreport appends at the end, EndCurrentSubreport removes from the front, and
        /// StartNewReport empties the whole list.
        /// </summary>
        private List<Dictionary<CallbackKeyStruct, List<ComponentCallbackStruct>>> m_CallbackDictionaries =
            new List<Dictionary<CallbackKeyStruct, List<ComponentCallbackStruct>>>();
        /// <summary>
        /// Null until StartNewReport runs. Its order decides the column or row order in most tables
        /// and charts below, and several callbacks assume the bundle's rows or columns follow this
        /// same order.
        /// </summary>
        List<Int32> m_IncludedPortfolioIDs;
        /// <summary>
        /// Maps portfolio IDs to display names and is supplied by the caller of StartNewReport.
        /// Callbacks index it directly, so an ID missing from it throws KeyNotFoundException.
        /// Several callbacks build their own map from the bundle's primer message instead.
        /// </summary>
        Dictionary<Int32, String> m_AllPortfolios;
        /// <summary>
        /// The single portfolio used by the IPS pie chart and the IPS allocation table.
        /// </summary>
        Int32 m_IPSPortfolioID;
        /// <summary>
        /// Maps the asset ID carried as a message's ObjectID to the text that asset value cells
        /// carry in their key attribute.
        /// </summary>
        Dictionary<String, String> m_Assets;
        /// <summary>
        /// Set by StartNewReport and exposed through SecondClient.
        /// </summary>
        Boolean m_SecondClient;
        /// <summary>
        /// Copied from the ReportInflationAdjusted scenario variable in StartNewReport and exposed
        /// through ShowRealWealth.
        /// </summary>
        Boolean m_ShowRealWealth;
        /// <summary>
        /// Name of the sub-report most recently started. GetPortfolioAttributeSingleValueCallback
        /// includes it in its error message.
        /// </summary>
        String m_CurrentSubReport;

        /// <summary>
        /// Creates the chart creator, then registers every report element ID with its message
        /// subject, callback and change handler. The registrations run in a fixed sequence, but
        /// none depends on another.
        /// </summary>
        public ReportViewController(Session session)
            : base(session)
        {
            // This is the only assignment of m_chartCreator, and every chart callback below calls
            // through it.
            m_chartCreator = new ChartCreator(this);

            #region CommonObserverDictionary population

            // This one flag is reused for every registration. Debug.Assert is compiled only into
            // debug builds, so in a release build a false result goes unreported and construction
            // carries on.
            Boolean populateCommonObserverDictionarySuccess;
            //TGUIElementID_ReportPage
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
            TGUIElementID.TGUIElementID_ReportPage,
            WPA30Messaging.TMessageSubject.TMessageSubject_Report,
            WPA30Messaging.TMessageAction.Get,
            BelteTroTypes.TExternalObserverObject.DerivedReportComponent,
            new BaseCallbackDelegate(SubReportCompleteCallback),
            new OnExternalObjectChangeCallbackDelegate(DummyExternalObjectChange),
            false);
            // The entry above ties the report page ID to SubReportCompleteCallback, which is how
            // the reply to SendReportDoneMessage reaches a sub-report's output function. Change
            // notifications for it go to DummyExternalObjectChange and are dropped.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioAttribute
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute,
                WPA30Messaging.TMessageSubject.PortfolioAttribute,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new PortfolioAttributeCallbackDelegate(GetPortfolioAttributeSingleValueCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfolioAttributeExternalObjectChange),
                false);
            // Single portfolio attribute values use the attribute change handler, which asks again
            // for the changed attribute. Most report-subject entries use the dummy handler
            // instead.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_ClientInformation
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_ClientInformation,
                WPA30Messaging.TMessageSubject.ScenarioVariable,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.DerivedReportComponent,
                new ScenarioCallbackDelegate(GetClientInformationSingleValueCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // Client information and report parameters, registered above and next, both use the
            // ScenarioVariable subject. They differ in callback and in change handling: client
            // information uses OnExternalObserverObjectChange, while report parameters use the
            // dummy handler.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_ReportParameter
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_ReportParameter,
                WPA30Messaging.TMessageSubject.ScenarioVariable,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.DerivedReportComponent,
                new ScenarioCallbackDelegate(GetScenarioVariableSingleValueCallback),
                new OnExternalObjectChangeCallbackDelegate(DummyExternalObjectChange),
                false);
            // Report parameter values are written by GetScenarioVariableSingleValueCallback, which
            // deregisters after its first successful fill.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioLossValue
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioLossValue,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.DerivedReportComponent,
                new BundledMessageCallbackDelegate(GetPortfolioLossValueSingleValueCallback),
                new OnExternalObjectChangeCallbackDelegate(DummyExternalObjectChange),
                false);
            // The loss value entry expects a bundle of scenario variables, which
            // GetPortfolioLossValueSingleValueCallback picks apart by DataID.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfoliosPieChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfoliosPieChart,
                WPA30Messaging.TMessageSubject.Portfolio,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Portfolios,
                new PortfoliosCallbackDelegate(GetPortfoliosPieChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObjectChange),
                false);
            // The portfolios pie chart and the IPS pie chart, registered above and next, share the
            // Portfolio subject and OnPortfoliosExternalObjectChange. That handler requests the
            // portfolio list again under the same callback ID.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_IPSPortfolioPieChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_IPSPortfolioPieChart,
                WPA30Messaging.TMessageSubject.Portfolio,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Portfolios,
                new PortfoliosCallbackDelegate(GetIPSPortfolioPieChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObjectChange),
                false);
            // The IPS pie chart reads its single portfolio from m_IPSPortfolioID, which is why
            // StartNewReport must already have stored it.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfoliosChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfoliosChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.DerivedReportComponent,
                new BundledMessageCallbackDelegate(GetPortfoliosChartCallback),
                new OnExternalObjectChangeCallbackDelegate(DummyExternalObjectChange),
                false);
            // The portfolios bar chart takes its attribute list from its template node, not from
            // this registration.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_TurbulenceChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_TurbulenceChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.DerivedReportComponent,
                new BundledMessageCallbackDelegate(GetTurbulenceChartCallback),
                new OnExternalObjectChangeCallbackDelegate(DummyExternalObjectChange),
                false);
            // The turbulence and portfolios charts use the dummy change handler, so a change
            // notification does not trigger a new request for them.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);            

            //TGUIElementID_ReportPage_PortfolioCumulativeReturnsChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioCumulativeReturnsChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetPortfolioCumulativeReturnsChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The chart entries from here on observe PortfolioAttributeComponent and use
            // OnExternalObserverObjectChange for change notifications.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioExpectedReturnAndRiskChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioExpectedReturnAndRiskChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetPortfolioExpectedReturnAndRiskChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The return and risk chart expects bundle row 0 to hold returns and row 1 to hold
            // risks.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioStatisticsChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioStatisticsChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetHistoricalPerformanceChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioAttributionsChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioAttributionsChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetHistoricalPerformanceChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PercentileContributionsChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PercentileContributionsChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetHistoricalPerformanceChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_MonthlyAnnualizedReturnsChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_MonthlyAnnualizedReturnsChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetHistoricalPerformanceChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The four registrations above, from statistics to monthly annualized returns, all
            // route to GetHistoricalPerformanceChartCallback. That callback tells them apart only
            // by which list attribute type the bundle carries.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_WealthDistributionChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_WealthDistributionChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetWealthDistributionChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The wealth distribution chart and table are separate entries with separate
            // callbacks, even though both read bundle row 0 one portfolio per column.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_WealthChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_WealthChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetWealthChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_WealthDistributionTulipChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_WealthDistributionTulipChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetWealthDistributionTulipChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_WealthPotentialChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_WealthPotentialChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetWealthChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The wealth chart and the wealth potential chart share GetWealthChartCallback. The
            // callback does not branch on the element ID, so only the data in each bundle makes
            // the two charts differ.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioTrackRecordChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioTrackRecordChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetPortfolioTrackRecordChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The track record chart expects each portfolio's data as a collection keyed by date.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_EfficientFrontierChart
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_EfficientFrontierChart,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetEfficientFrontierChartCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The efficient frontier chart needs the primer portfolio list to carry the frontier
            // flag read in its callback.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);
            
            //TGUIElementID_ReportPage_Portfolios_PortfolioColumnsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioColumnsTable,
                WPA30Messaging.TMessageSubject.Portfolio,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Portfolios,
                new PortfoliosCallbackDelegate(GetPortfolioColumnsTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObjectChange),
                false);
            // The portfolio column and row tables both observe the Portfolios object and refresh
            // through the portfolios change handler.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_Portfolios_PortfolioRowsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioRowsTable,
                WPA30Messaging.TMessageSubject.Portfolio,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Portfolios,
                new PortfoliosCallbackDelegate(GetPortfolioRowsTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsTable,
                WPA30Messaging.TMessageSubject.Portfolio,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Portfolios,
                new PortfoliosCallbackDelegate(GetPortfolioAllocationsTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObjectChange),
                false);
            // The plain allocation table covers the included portfolios, while the IPS variant
            // registered further down covers only the IPS portfolio.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsValueTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsValueTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Portfolios,
                new BundledMessageCallbackDelegate(GetPortfolioAllocationsValueTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObjectChange),
                false);
            // The allocations value table uses the Report subject with a bundled callback, yet
            // keeps the portfolios change handler like the plain allocation tables.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_IPSPortfolios_PortfolioAllocationsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_IPSPortfolios_PortfolioAllocationsTable,
                WPA30Messaging.TMessageSubject.Portfolio,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Portfolios,
                new PortfoliosCallbackDelegate(GetIPSPortfolioAllocationsTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfoliosExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_Assets_AssetsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_Assets_AssetsTable,
                WPA30Messaging.TMessageSubject.SubjectAssets,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Assets,
                new AssetsCallbackDelegate(GetAssetsTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The assets table and the asset key table, registered next, both use the
            // SubjectAssets subject. Their rows follow the order of AssetDisplayNames in the
            // reply.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_Assets_EffectiveTaxRatesTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                 TGUIElementID.TGUIElementID_ReportPage_Assets_EffectiveTaxRatesTable,
                 WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                 WPA30Messaging.TMessageAction.Get,
                 BelteTroTypes.TExternalObserverObject.DerivedReportComponent,
                 new BundledMessageCallbackDelegate(GetEffectiveTaxRatesTableCallback),
                 new OnExternalObjectChangeCallbackDelegate(DummyExternalObjectChange),
                 false);
            // Effective tax rates use the dummy change handler, unlike the asset tables around
            // them.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_Assets_AssetKeyTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_Assets_AssetKeyTable,
                WPA30Messaging.TMessageSubject.SubjectAssets,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.Assets,
                new AssetsCallbackDelegate(GetAssetKeyTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_Assets_CorrelationsMatrixTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_Assets_CorrelationsMatrixTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.CorrelationMatrix,
                new BundledMessageCallbackDelegate(GetCorrelationsMatrixTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);

            //TGUIElementID_ReportPage_PortfolioStatisticsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioStatisticsTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetHistoricalPerformanceTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The four historical performance tables, starting with the statistics table above,
            // share GetHistoricalPerformanceTableCallback. This mirrors the chart entries.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioAttributionsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioAttributionsTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetHistoricalPerformanceTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PercentileContributionsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PercentileContributionsTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetHistoricalPerformanceTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_MonthlyAnnualizedReturnsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_MonthlyAnnualizedReturnsTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetHistoricalPerformanceTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_WealthDistributionTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_WealthDistributionTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetWealthDistributionTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_CashInflowsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_CashInflowsTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetCashFlowsTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // Cash inflows, outflows and flows tables all use GetCashFlowsTableCallback. That
            // callback does not look at which table asked, so the bundle contents decide what gets
            // summed.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_CashOutflowsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_CashOutflowsTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetCashFlowsTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_CashFlowsTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_CashFlowsTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetCashFlowsTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioFactorAnalysisTable
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioFactorAnalysisTable,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetPortfolioFactorAnalysisTableCallback),
                new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange),
                false);
            // The factor analysis table deregisters its callback ID once written, so later change
            // notifications do not redraw it.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            /* PORTFOLIO ATTRIBUTE SECTION */

            //TGUIElementID_ReportPage_PortfolioAttribute_Row_Insert
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute_Row_Insert,
                WPA30Messaging.TMessageSubject.PortfolioAttribute,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new PortfolioAttributeCallbackDelegate(GetPortfolioAttributeRowInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfolioAttributeExternalObjectChange),
                false);
            // The portfolio attribute row and column inserts differ only in their callback. Both
            // ask for the attribute again on change through
            // OnPortfolioAttributeExternalObjectChange.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_ReturnRiskRatio_Row_Insert
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_ReturnRiskRatio_Row_Insert,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetReturnRiskRatioRowInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfolioAttributeExternalObjectChange),
                false);
            // The return/risk ratio entries use the Report subject and a bundled callback, but
            // share the attribute change handler with the plain attribute inserts.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_PortfolioAttribute_Column_Insert
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute_Column_Insert,
                WPA30Messaging.TMessageSubject.PortfolioAttribute,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new PortfolioAttributeCallbackDelegate(GetPortfolioAttributeColumnInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfolioAttributeExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_ReturnRiskRatio_Column_Insert
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_ReturnRiskRatio_Column_Insert,
                WPA30Messaging.TMessageSubject.TMessageSubject_Report,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.PortfolioAttributeComponent,
                new BundledMessageCallbackDelegate(GetReturnRiskRatioColumnInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnPortfolioAttributeExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);
            
            /* ASSET ATTRIBUTE SECTION */
            //TGUIElementID_ReportPage_AssetAttribute_Row_Insert
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_AssetReturnEstimate_Row_Insert,
                WPA30Messaging.TMessageSubject.ReturnEstimate,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.ReturnEstimates,
                new ReturnEstimateCallbackDelegate(GetAssetAttributeColumnInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnAssetReturnEstimateExternalObjectChange),
                false);
            // Asset inserts are registered once per data kind: return estimate, risk estimate and
            // plain attribute. Each has its own delegate type and change handler, and all point at
            // the same insert method.
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            // Like the return estimate entry above, this row-insert ID is routed to
            // GetAssetAttributeColumnInsertCallback, which searches th cells by attributeColumn.
            // The column-insert IDs further down are routed to the row variant.
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_AssetRiskEstimate_Row_Insert,
                WPA30Messaging.TMessageSubject.RiskEstimate,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.RiskEstimates,
                new RiskEstimateCallbackDelegate(GetAssetAttributeColumnInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnAssetRiskEstimateExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            // Plain asset attributes use the AssetAttribute subject and the
            // AssetAttributeComponent object type. On change, they are fetched again by asset ID
            // and attribute type through OnAssetAttributeExternalObjectChange.
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_AssetAttribute_Row_Insert,
                WPA30Messaging.TMessageSubject.AssetAttribute,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.AssetAttributeComponent,
                new AssetAttributeCallbackDelegate(GetAssetAttributeColumnInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnAssetAttributeExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            //TGUIElementID_ReportPage_AssetAttribute_Column_Insert
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_AssetReturnEstimate_Column_Insert,
                WPA30Messaging.TMessageSubject.ReturnEstimate,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.ReturnEstimates,
                new ReturnEstimateCallbackDelegate(GetAssetAttributeRowInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnAssetReturnEstimateExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            // The column-insert entries repeat the three data kinds with
            // GetAssetAttributeRowInsertCallback, which matches td cells by attributeRow.
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_AssetRiskEstimate_Column_Insert,
                WPA30Messaging.TMessageSubject.RiskEstimate,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.RiskEstimates,
                new RiskEstimateCallbackDelegate(GetAssetAttributeRowInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnAssetRiskEstimateExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);

            // The plain attribute column insert also deregisters after its first successful fill,
            // as both asset insert callbacks do.
            populateCommonObserverDictionarySuccess = base.PopulateCommonObserverDictionary(
                TGUIElementID.TGUIElementID_ReportPage_AssetAttribute_Column_Insert,
                WPA30Messaging.TMessageSubject.AssetAttribute,
                WPA30Messaging.TMessageAction.Get,
                BelteTroTypes.TExternalObserverObject.AssetAttributeComponent,
                new AssetAttributeCallbackDelegate(GetAssetAttributeRowInsertCallback),
                new OnExternalObjectChangeCallbackDelegate(OnAssetAttributeExternalObjectChange),
                false);
            System.Diagnostics.Debug.Assert(populateCommonObserverDictionarySuccess);


            #endregion
        }

        /// <summary>
        /// A finalizer runs on the garbage collector's finalizer thread at no fixed time after the
        /// controller becomes unreachable. Deregistration here is therefore not tied to any report
        /// step.
        /// </summary>
        ~ReportViewController()
        {
            DeregisterAllComponents();
        }

        /// <summary>
        /// Has an empty body, so OnFormStart does no work.
        /// </summary>
        public void RepopulateForm()
        {
        }

        /// <summary>
        /// Stores the report-wide inputs that later callbacks read, and the folder the report is
        /// written to, and clears any sub-report callback dictionaries left from a previous report.
        /// </summary>
        public void StartNewReport(List<Int32> includedPortfolios, Dictionary<Int32, String> allPortfolios, Int32 IPSportfolioID, Dictionary<String, String> assets,
            Boolean secondClient)
        {
            // These are stored by reference, not copied, so later changes the caller makes to the
            // list or dictionaries are seen by every callback that runs afterwards.
            m_IncludedPortfolioIDs = includedPortfolios;
            m_AllPortfolios = allPortfolios;
            m_IPSPortfolioID = IPSportfolioID;
            m_Assets = assets;
            m_SecondClient = secondClient;
            // Replaces any path set earlier through the OutputFilePath property.
            m_OutputFilePath = GetReportLocation();
            Message response;
            Message request = new Message {
                                        Subject = WPA30Messaging.TMessageSubject.TMessageSubject_ScenarioPortfolio,
                                        Action = WPA30Messaging.TMessageAction.Get
            };
            // Asks for the scenario portfolio list first. Only if that request fails is a save
            // request sent with the same OriginalData flag, and the save's response replaces the
            // failed one.
            request.AddData(TMessageData.Data, true);
            response = HandleMessageSynchronous(request);
            // Execution continues past this block whether or not the final response succeeded.
            if (!response.Successful)
            {
                Message saveRequest = new Message
                {
                    Subject = WPA30Messaging.TMessageSubject.TMessageSubject_ScenarioPortfolio,
                    Action = WPA30Messaging.TMessageAction.Save
                };
                saveRequest.AddData(TMessageData.Data, true);
                response = HandleMessageSynchronous(saveRequest);
            }

            // Reads the inflation-adjusted flag once per report. ShowRealWealth then stays fixed
            // until the next StartNewReport.
            ScenarioVariableMessage inflationAdjustedMessage = new ScenarioVariableMessage(GetScenarioVariableSynchronous(TScenarioParameterID.TScenarioParameterID_ReportInflationAdjusted));

            // Read here, before any sub-report callback runs, so every chart and table in the
            // report sees the same setting.
            m_ShowRealWealth = inflationAdjustedMessage.BoolValue;
            // Because clearing comes last, starting a report while sub-reports are still open
            // discards their dictionaries.
            m_CallbackDictionaries.Clear();
        }

        /// <summary>
        /// Each sub-report appends its own callback dictionary and becomes the current sub-report,
        /// whose name appears in error messages.
        /// </summary>
        public void StartNewSubreport(String subreport)
        {
            // Appends, so overlapping StartNewSubreport calls leave several dictionaries in the
            // list at once.
            m_CallbackDictionaries.Add(new Dictionary<CallbackKeyStruct, List<ComponentCallbackStruct>>());

            // Overwrites the previous name even if that sub-report was never ended.
            m_CurrentSubReport = subreport;
        }
        /// <summary>
        /// Removes index 0, the oldest dictionary, not the most recently added one. Calling this
        /// with no open sub-reports does nothing.
        /// </summary>
        public void EndCurrentSubreport()
        {
            if (m_CallbackDictionaries.Count > 0)
            {
                // With two open sub-reports, this drops the first one opened and keeps the second.
                m_CallbackDictionaries.RemoveAt(0);
            }
        }

        /// <summary>
        /// Sends a Report/Get message tagged with the report page callback ID. Its response reaches
        /// SubReportCompleteCallback through the dictionary entry registered in the constructor.
        /// </summary>
        public void SendReportDoneMessage()
        {
            // The request carries no payload apart from the callback ID added below.
            Message report_message = new Message
            {
                Action = WPA30Messaging.TMessageAction.Get,
                Subject = WPA30Messaging.TMessageSubject.TMessageSubject_Report
            };
            report_message.AddData(TMessageData.CallbackID, TGUIElementID.TGUIElementID_ReportPage);
            // The reply does not come back from this call. It arrives later through the callback
            // registered for the report page ID.
            this.HandleMessage(report_message);
        }

        public void OnFormStart()
        {
            RepopulateForm();
        }

        /// <summary>
        /// Stays null until ChartPalette is first read.
        /// </summary>
        DevExpress.XtraCharts.Palette m_chartPalette;
        /// <summary>
        /// Builds the chart palette from Colors.css. A colour is read only when a line is exactly
        /// ".color1", ".color2" and so on, in that order, so a gap in the numbering stops any later
        /// classes from being read.
        /// </summary>
        private DevExpress.XtraCharts.Palette InitializeColorPaletteForChart()
        {
            // A stylesheet in the custom reports folder takes precedence. The Zenrifen reports
            // folder is used only when the custom file does not exist.
            String colors_css_path = CustomReportsPath + "\\CSS\\Colors.css";
            if (!File.Exists(colors_css_path))
            {
                colors_css_path = ZenrifenReportsPath + "\\CSS\\Colors.css";
            }
            if (!File.Exists(colors_css_path))
            {
                // Neither file exists, and the message names the fallback path.
                throw new WPAException("The file " + colors_css_path + " doesn't exist.");
            }

            // Colours are appended in the order they are found, so .color1 becomes the palette's
            // first entry.
            Palette palette = new Palette("Main");
            
            String line;
            // Starts at 1 because the first class searched for is .color1.
            int colorNumber = 1;
            string pattern = "background-color:";
            using (StreamReader file = File.OpenText(colors_css_path))
            {
                // The inner loop reads from the same reader, so after a colour is found the outer
                // loop resumes on the line after the colour line.
                while ((line = file.ReadLine()) != null)
                {
                    // Line matching is exact, so leading whitespace or "{" on the same line keeps
                    // the class from matching.
                    if (line.Equals(".color" + colorNumber))
                    {
                        // Stops at the first line containing the pattern, even if that line
                        // belongs to a later class's block.
                        while ((line = file.ReadLine()) != null)
                        {
                            if (line.Contains(pattern))
                            {
                                // Takes exactly 7 characters right after "background-color:", so
                                // the value must follow the colon with no space, in the form
                                // "#RRGGBB". A space before it would shift the substring and break
                                // parsing.
                                String colorString = line.Substring(line.IndexOf(pattern) + pattern.Length, 7);
                                // For the line "background-color:#336699;", the start index moves
                                // past the 17 characters of the pattern, and the substring is
                                // "#336699", which FromHtml turns into a Color. A line with fewer
                                // than 7 characters after the colon makes Substring throw
                                // ArgumentOutOfRangeException.
                                palette.Add(ColorTranslator.FromHtml(colorString));
                                break;
                            }
                        }
                        // The counter advances only after a class has been matched and scanned. If
                        // the file ends while looking for the pattern, the outer loop ends too.
                        colorNumber++;
                    }
                }
            }
            // If no line equals ".color1", the palette comes back empty.
            return palette;
        }

        /// <summary>
        /// The output struct carries its own output delegate, which is invoked with the struct
        /// itself once the Report/Get reply succeeds.
        /// </summary>
        private void SubReportCompleteCallback(Object outputStruct, IBaseMessage m)
        {
            // Failed replies are dropped silently, so that sub-report's output function is not
            // called.
            if (m.Code == TMessageResponseCode.Success)
            {
                ReportInterpreter.SubreportOutputStruct subreportOutputStruct = (ReportInterpreter.SubreportOutputStruct)outputStruct;
                // DynamicInvoke binds at run time. A parameter type that does not accept the
                // struct throws ArgumentException, and an exception raised inside the output
                // function arrives wrapped in TargetInvocationException.
                subreportOutputStruct.m_OutputFunction.DynamicInvoke(subreportOutputStruct);
            }
        }

        /// <summary>
        /// Fills a row-oriented attribute table. Name cells match on attributeRow, and value cells
        /// also match on a key equal to the portfolio ID. Only messages whose attribute type equals
        /// the first requested type are handled.
        /// </summary>
        private void GetPortfolioAttributeRowInsertCallback(Object someStruct, IPortfolioAttributeMessage m)
        {
            // A non-success reply leaves every cell untouched.
            if (m.Code == TMessageResponseCode.Success)
            {
                // Throws InvalidCastException if the state object is not a
                // TablePortfolioValueInsertStruct.
                ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct tableValueInsertStruct = (ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)someStruct;
                // Later entries in m_AttributeTypes are not consulted, so a reply carrying any of
                // them leaves the table as it is.
                if (tableValueInsertStruct.m_AttributeTypes[0] == m.AttributeType)
                {
                    XPathNavigator tableNavigator = tableValueInsertStruct.m_TableNavigator;
                    String identifier = tableValueInsertStruct.m_Identifier.ToString();
                    String format = tableValueInsertStruct.m_Format;

                    // The identifier is unquoted here but quoted in the value query below. Both
                    // compare correctly in XPath only while the identifier is numeric.
                    XPathNodeIterator attributeNameIterator = tableNavigator.Clone().Select("descendant::td" +
                    "[@identifier='attributeName'" +
                    " and " + "@attributeRow=" + identifier + "]");
                    while (attributeNameIterator.MoveNext())
                    {
                        // Name cells are checked for the done flag, but this method never sets it
                        // on them. Every later matching reply therefore writes the name again.
                        if (Utility.GetDoneAttribute(attributeNameIterator.Current.Clone()) == false)
                        {
                            switch (m.AttributeType)
                            {
                                // Period start and end attributes label their row with the month
                                // of the last date in the portfolio date range, for example "March
                                // 2011", rather than with the caption.
                                case TPortfolioAttributeType.TPortfolioAttributeType_InceptionToDateStart:
                                case TPortfolioAttributeType.TPortfolioAttributeType_InceptionToDateEnd:
                                case TPortfolioAttributeType.TPortfolioAttributeType_TrailingOneYearStart:
                                case TPortfolioAttributeType.TPortfolioAttributeType_TrailingOneYearEnd:
                                    // A synchronous date-range request is sent for each unfinished
                                    // name cell of a period attribute, so a table with several
                                    // such cells makes several round trips.
                                    ScenarioVariableMessage scenarioVariableMessage = new ScenarioVariableMessage();
                                    scenarioVariableMessage.Subject = TMessageSubject.ScenarioVariable;
                                    scenarioVariableMessage.Action = TMessageAction.Get;
                                    scenarioVariableMessage.ParameterID = TScenarioParameterID.TScenarioParameterID_PortfolioDateRange;
                                    Message scenarioVariableUpdate_Message = scenarioVariableMessage;
                                    scenarioVariableUpdate_Message = new ScenarioVariableMessage(HandleMessageSynchronous(scenarioVariableUpdate_Message));
                                    // If the request fails, the name cell keeps its template
                                    // content.
                                    if (scenarioVariableUpdate_Message.Successful)
                                    {
                                        CollectionData<LongKey, DateData> dateCollection = (CollectionData<LongKey, DateData>)scenarioVariableUpdate_Message.GetData(TMessageData.Data);
                                        XPathNavigator node = attributeNameIterator.Current;
                                        // ElementAt(Count - 1) takes the last entry in the
                                        // collection's enumeration order.
                                        Nullable<DateTime> nullableDate = dateCollection.Collection.ElementAt(dateCollection.Collection.Count - 1).Value;
                                        // Throws InvalidOperationException if the last date in the
                                        // collection is null.
                                        DateTime date = nullableDate.Value;
                                        // MMMM uses the current culture's month names, so the
                                        // label text depends on the machine's culture settings.
                                        node.InnerXml = date.ToString("MMMM yyyy");
                                    }
                                    break;
                                default:
                                    // Escape replaces the XML special characters, so a caption
                                    // such as "Risk & Return" is stored as "Risk &amp; Return" and
                                    // the InnerXml assignment does not fail to parse.
                                    attributeNameIterator.Current.InnerXml = System.Security.SecurityElement.Escape(tableValueInsertStruct.m_Caption);
                                    break;
                            }
                        }
                    }

                    // A value cell must match both the row number and the portfolio ID in its key
                    // attribute, so one row holds one cell per portfolio.
                    XPathNodeIterator attributeValueIterator = tableNavigator.Clone().Select("descendant::td" +
                        "[@identifier='attributeValue'" +
                        " and " + "@attributeRow='" + identifier + "'" +
                        " and " + "@key='" + m.PortfolioID + "']");
                    while (attributeValueIterator.MoveNext())
                    {
                        if (Utility.GetDoneAttribute(attributeValueIterator.Current.Clone()) == false)
                        {

                            // Cells are marked done only after valid data is written, so an
                            // invalid value leaves the cell open for a later callback.
                            if (((ObjectModelData)m.GetData(TMessageData.Data)).IsValidData())
                            {
                                // The exact runtime type is compared, so a subclass of one of
                                // these data types matches none of the branches.
                                Type type = m.GetData(TMessageData.Data).GetType();
                                if (type.Equals(typeof(MatrixData)))
                                {
                                    TPortfolioAttributeType attributeType = m.AttributeType;
                                    switch (attributeType)
                                    {
                                        case TPortfolioAttributeType.TPortfolioAttributeType_CumulativeReturns:
                                            {
                                                // For a 12 x 1 matrix, Length - 1 is 11 and the cell
                                                // shows the value in row 11.
                                                MatrixData matrixData = (MatrixData)m.GetData(TMessageData.Data);
                                                // Array.Length is the total element count. Length -
                                                // 1 therefore names the last element only when the
                                                // matrix has a single column here, or a single row
                                                // in the default case below.
                                                attributeValueIterator.Current.InnerXml = ((Double)matrixData.Value.GetValue(matrixData.Value.Length - 1, 0)).ToString(format);
                                            }
                                            break;
                                        default:
                                            {
                                                MatrixData matrixData = (MatrixData)m.GetData(TMessageData.Data);
                                                // For a 1 x 12 matrix this reads column 11, the last
                                                // one.
                                                attributeValueIterator.Current.InnerXml = ((Double)matrixData.Value.GetValue(0, matrixData.Value.Length - 1)).ToString(format);
                                            }
                                            break;
                                    }
                                }
                                else if (type.Equals(typeof(DoubleData)))
                                {
                                    // DoubleValue.Value throws InvalidOperationException if the
                                    // double is null.
                                    attributeValueIterator.Current.InnerXml = m.DoubleValue.Value.ToString(format);
                                }
                                else if (type.Equals(typeof(StringData)))
                                {
                                    attributeValueIterator.Current.InnerXml = System.Security.SecurityElement.Escape(m.StringValue);
                                }

                                // This runs after whichever branch matched, or none, so a valid
                                // reply of some other data type marks the cell done without
                                // changing its content.
                                Utility.WriteDoneAttribute(attributeValueIterator.Current.Clone(), true);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The column-oriented counterpart. Header cells are th elements matched on
        /// attributeColumn, and value cells are keyed by the escaped portfolio name instead of its
        /// ID.
        /// </summary>
        private void GetPortfolioAttributeColumnInsertCallback(Object someStruct, IPortfolioAttributeMessage m)
        {
            // As in the row variant, a non-success reply changes nothing.
            if (m.Code == TMessageResponseCode.Success)
            {
                ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct tableValueInsertStruct = (ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)someStruct;
                // Only the first requested attribute type is compared.
                if (tableValueInsertStruct.m_AttributeTypes[0] == m.AttributeType)
                {
                    XPathNavigator tableNavigator = tableValueInsertStruct.m_TableNavigator;
                    String identifier = tableValueInsertStruct.m_Identifier.ToString();
                    String format = tableValueInsertStruct.m_Format;

                    XPathNodeIterator attributeNameIterator = tableNavigator.Clone().Select("descendant::th" +
                        "[@identifier='attributeName'" +
                        " and " + "@attributeColumn=" + identifier + "]");
                    while (attributeNameIterator.MoveNext())
                    {
                        // Unlike the row variant, header cells are marked done once written, so a
                        // later reply does not overwrite them.
                        if (Utility.GetDoneAttribute(attributeNameIterator.Current.Clone()) == false)
                        {
                            attributeNameIterator.Current.InnerXml = System.Security.SecurityElement.Escape(tableValueInsertStruct.m_Caption);
                            Utility.WriteDoneAttribute(attributeNameIterator.Current.Clone(), true);
                        }
                    }

                    // Throws KeyNotFoundException if the reply's portfolio ID is not in
                    // AllPortfolios.
                    XPathNodeIterator attributeValueIterator = tableNavigator.Clone().Select("descendant::td" +
                        "[@identifier='attributeValue'" +
                        " and " + "@attributeColumn='" + identifier + "'" +
                        " and " + "@key='" + System.Security.SecurityElement.Escape(AllPortfolios[m.PortfolioID]) + "']");
                    while (attributeValueIterator.MoveNext())
                {
                        if (Utility.GetDoneAttribute(attributeValueIterator.Current.Clone()) == false)
                    {
                            // This variant writes without checking IsValidData, whereas the row
                            // variant skips invalid data.
                            Type type = m.GetData(TMessageData.Data).GetType();
                            if (type.Equals(typeof(MatrixData)))
                        {
                                MatrixData matrixData = (MatrixData)m.GetData(TMessageData.Data);
                                // Subtracts 1 from the last cumulative value, so a stored 1.25 is
                                // shown as 0.25. The row insert above writes the cumulative value
                                // without this subtraction.
                                attributeValueIterator.Current.InnerXml = ((Double)matrixData.Value.GetValue(matrixData.Value.Length - 1, 0) - 1).ToString(format);
                            }
                            else if (type.Equals(typeof(DoubleData)))
                            {
                                attributeValueIterator.Current.InnerXml = m.DoubleValue.Value.ToString(format);
                            }
                            else if (type.Equals(typeof(StringData)))
                            {
                                attributeValueIterator.Current.InnerXml = System.Security.SecurityElement.Escape(m.StringValue);
                            }

                            // The cell is marked done even when none of the three data types
                            // matched.
                            Utility.WriteDoneAttribute(attributeValueIterator.Current.Clone(), true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Bundle row 0 holds the return (numerator) and row 1 the risk (denominator), both in
        /// column 0. For example, 0.08 / 0.16 writes 0.5 in the given format.
        /// </summary>
        private void GetReturnRiskRatioRowInsertCallback(Object insertStruct, IBundledMessage bundle)
        {
            // The whole bundle is checked first, then the two individual messages below.
            if (bundle.Successful)
            {
                XPathNavigator tableNavigator = ((ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)insertStruct).m_TableNavigator;
                String identifier = ((ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)insertStruct).m_Identifier.ToString();
                String format = ((ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)insertStruct).m_Format;
                // The portfolio ID comes from the insert struct, not from the messages.
                int portfolioID = (int)((ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)insertStruct).m_Key;

                int rows = bundle.MessageArray.GetLength(0);
                int cols = bundle.MessageArray.GetLength(1);
                // The condition reads [1, 0], so the bundle needs at least two rows for it to be
                // evaluated.
                if (rows > 0 &&
                    cols > 0 &&
                    bundle.MessageArray[0, 0].Code == TMessageResponseCode.Success &&
                    bundle.MessageArray[1, 0].Code == TMessageResponseCode.Success)
                {
                    // Both values go through DoubleData's explicit conversion to double.
                    double numerator = (double)(DoubleData)bundle.MessageArray[0, 0].GetData(TMessageData.Data);
                    double denominator = (double)(DoubleData)bundle.MessageArray[1, 0].GetData(TMessageData.Data);

                    XPathNodeIterator attributeNameIterator = tableNavigator.Clone().Select("descendant::td" +
                        "[@identifier='attributeName'" +
                        " and " + "@attributeRow=" + identifier + "]");
                    while (attributeNameIterator.MoveNext())
                    {
                        if (Utility.GetDoneAttribute(attributeNameIterator.Current.Clone()) == false)
                        {
                            // Fixed text, not the insert struct's caption.
                            attributeNameIterator.Current.InnerXml = "Return/Risk Ratio";
                            Utility.WriteDoneAttribute(attributeNameIterator.Current.Clone(), true);
                        }
                    }

                    XPathNodeIterator attributeValueIterator = tableNavigator.Clone().Select("descendant::td" +
                        "[@identifier='attributeValue'" +
                        " and " + "@attributeRow='" + identifier + "'" +
                        " and " + "@key='" + portfolioID + "']");
                    while (attributeValueIterator.MoveNext())
                    {
                        if (Utility.GetDoneAttribute(attributeValueIterator.Current.Clone()) == false)
                        {
                            // Double division does not throw. A zero risk gives positive or
                            // negative infinity, or NaN when the return is zero too, and that
                            // value is what gets formatted.
                            attributeValueIterator.Current.InnerXml = (numerator / denominator).ToString(format);
                            Utility.WriteDoneAttribute(attributeValueIterator.Current.Clone(), true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same ratio as the row variant, but value cells are keyed by the escaped portfolio name,
        /// looked up through AllPortfolios.
        /// </summary>
        private void GetReturnRiskRatioColumnInsertCallback(Object insertStruct, IBundledMessage bundle)
        {
            // The same two-row bundle layout as the row variant.
            if (bundle.Successful)
            {
                XPathNavigator tableNavigator = ((ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)insertStruct).m_TableNavigator;
                String identifier = ((ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)insertStruct).m_Identifier.ToString();
                String format = ((ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)insertStruct).m_Format;
                int portfolioID = (int)((ZenrifenNodeInterpreter.TablePortfolioValueInsertStruct)insertStruct).m_Key;

                int rows = bundle.MessageArray.GetLength(0);
                int cols = bundle.MessageArray.GetLength(1);
                if (rows > 0 &&
                    cols > 0 &&
                    bundle.MessageArray[0, 0].Code == TMessageResponseCode.Success &&
                    bundle.MessageArray[1, 0].Code == TMessageResponseCode.Success)
                {
                    double numerator = (double)(DoubleData)bundle.MessageArray[0, 0].GetData(TMessageData.Data);
                    double denominator = (double)(DoubleData)bundle.MessageArray[1, 0].GetData(TMessageData.Data);

                    XPathNodeIterator attributeNameIterator = tableNavigator.Clone().Select("descendant::th" +
                        "[@identifier='attributeName'" +
                        " and " + "@attributeColumn=" + identifier + "]");
                    while (attributeNameIterator.MoveNext())
                    {
                        if (Utility.GetDoneAttribute(attributeNameIterator.Current.Clone()) == false)
                        {
                            // Fixed caption, written once because the header is then marked done.
                            attributeNameIterator.Current.InnerXml = "Return/Risk Ratio";
                            Utility.WriteDoneAttribute(attributeNameIterator.Current.Clone(), true);
                        }
                    }

                    // The lookup throws KeyNotFoundException if the struct's key is not in
                    // AllPortfolios.
                    XPathNodeIterator attributeValueIterator = tableNavigator.Clone().Select("descendant::td" +
                        "[@identifier='attributeValue'" +
                        " and " + "@attributeColumn='" + identifier + "'" +
                        " and " + "@key='" + System.Security.SecurityElement.Escape(AllPortfolios[portfolioID]) + "']");
                    while (attributeValueIterator.MoveNext())
                    {
                        if (Utility.GetDoneAttribute(attributeValueIterator.Current.Clone()) == false)
                        {
                            attributeValueIterator.Current.InnerXml = (numerator / denominator).ToString(format);
                            Utility.WriteDoneAttribute(attributeValueIterator.Current.Clone(), true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one row per time period, attribution or percentile label, with one Double column
        /// per included portfolio.
        /// </summary>
        private void GetHistoricalPerformanceTableCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                // The as cast yields null for any other state type, and the Clone call when the
                // table is written would then throw NullReferenceException.
                XPathNavigator tableNavigator = navigator as XPathNavigator;

                DataTable dataTable = new DataTable();

                // The primer message carries the portfolio list used for the column captions.
                Dictionary<int, string> allPortfolios = this.InitializePortfolioIDToNameDictionary(new PortfoliosMessage(bundle.PrimerMessage));

                // Starts as an empty message so the variable is assigned even for an empty bundle.
                // foreach over the two-dimensional array visits row 0 left to right before row 1,
                // so the first list message in that order is the one used.
                PortfolioAttributeMessage listAttributeMessage = new PortfolioAttributeMessage();
                // Stops at the first message of a list attribute type. If none is found, the
                // variable is left holding the last message in the array.
                foreach(Message message in bundle.MessageArray)
                {
                    listAttributeMessage = new PortfolioAttributeMessage(message);
                    if (listAttributeMessage.AttributeType == TPortfolioAttributeType.TPortfolioAttributeType_TimePeriodList ||
                        listAttributeMessage.AttributeType == TPortfolioAttributeType.TPortfolioAttributeType_AttributionList ||
                        listAttributeMessage.AttributeType == TPortfolioAttributeType.TPortfolioAttributeType_PercentileList)
                    {
                        break;
                    }
                }

                CollectionData<LongKey, StringData> monthCollection = null;
                // Without data, monthCollection stays null and the row loop below dereferences it.
                // The bundle must therefore contain a list message that carries data.
                if (listAttributeMessage.HasData(TMessageData.Data))
                {
                    monthCollection = (CollectionData<LongKey, StringData>)listAttributeMessage.GetData(TMessageData.Data);
                }

    	        DataColumn timePeriodColumn = dataTable.Columns.Add("timePeriod", typeof(String));
	            timePeriodColumn.Caption = "";
                // Columns are named by the portfolio ID as text, and their captions carry the
                // display names.
                foreach (int portfolioID in IncludedPortfolioIDs)
                {
                    string column_name = portfolioID.ToString();
                    DataColumn portfolioIdColumn = dataTable.Columns.Add(column_name, typeof(Double));
                    // Throws KeyNotFoundException if an included ID is missing from the primer's
                    // portfolio list.
                    portfolioIdColumn.Caption = allPortfolios[portfolioID];
                }

                // Column j of the bundle is written to table column j + 1, which assumes the
                // bundle's columns follow the IncludedPortfolioIDs order. Column 0 holds the time
                // period.
                int numberOfPortfolios = bundle.MessageArray.GetLength(1);

                // The list is indexed by LongKey values 0 to Count - 1, so its keys must cover
                // exactly that range. With 3 periods and two portfolios, the table gets 3 rows and
                // columns timePeriod, id1 and id2.
                for (int i = 0; i < monthCollection.Collection.Count; i++)
                {
                    DataRow row = dataTable.NewRow();
                    row[timePeriodColumn] = monthCollection[(LongKey)i].Value;
                    for (int j = 0; j < numberOfPortfolios; j++)
                    {
                        // A portfolio without data leaves its cell as DBNull for this period.
                        if (bundle.MessageArray[0, j].HasData(TMessageData.Data))
                        {
                            // GetValue(int) needs a one-dimensional array and throws
                            // ArgumentException otherwise. Element i must exist for every period,
                            // or IndexOutOfRangeException follows.
                            MatrixData matrixData = (MatrixData)bundle.MessageArray[0, j].GetData(TMessageData.Data);
                            // Row 0 of the bundle holds each portfolio's vector. Element i fills
                            // the row of period i.
                            row[j + 1] = (double)matrixData.Value.GetValue(i);
                        }
                    }
                    dataTable.Rows.Add(row);
                }
                // A third bundle row, when it holds ClientOptimalityLoss, adds a final row of loss
                // values for each portfolio.
                if (bundle.MessageArray.GetLength(0) > 2)
                {
                    // Only [2, 0] is checked, and the rest of row 2 is then assumed to hold loss
                    // values as well.
                    PortfolioAttributeMessage maxMessage =
                        new PortfolioAttributeMessage(bundle.MessageArray[2, 0]);
                    if (maxMessage.AttributeType == TPortfolioAttributeType.TPortfolioAttributeType_ClientOptimalityLoss)
                    {
                        DataRow loss_row = dataTable.NewRow();
                        loss_row[timePeriodColumn] = EvdeNor.Utility.PortfolioAttributeTypeToString(TPortfolioAttributeType.TPortfolioAttributeType_ClientOptimalityLoss);

                        for (int j = 0; j < numberOfPortfolios; j++)
                        {
                            // Each loss message must carry a non-null DoubleData, since
                            // .Value.Value throws InvalidOperationException on null.
                            loss_row[j + 1] = ((DoubleData)bundle.MessageArray[2, j].GetData(TMessageData.Data)).Value.Value;
                        }
                        dataTable.Rows.Add(loss_row);
                    }
                }

                // The header flag is fixed to true, and the narrow-heading flag is read from the
                // template node.
                TableCreator.CreateTableXML(
                    tableNavigator.Clone(),
                    dataTable,
                    true,
                    false,
                    Utility.GetIsNarrowTableHeading(tableNavigator.Clone()));
            }
        }

        /// <summary>
        /// Builds a factor table with one row per factor name, plus a " t-Stats" row after it when
        /// t-stats are present, and one column per included portfolio.
        /// </summary>
        private void GetPortfolioFactorAnalysisTableCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                XPathNavigator tableNavigator = navigator as XPathNavigator;

                // The primer supplies three parallel lists, AssetNames, TimeSeriesSources and
                // AssetDisplayNames, which the loop below reads by the same index.
                TimeSeriesMessage timeSeriesMessage = new TimeSeriesMessage(bundle.PrimerMessage);

                //Create an auxiliary data table
                DataTable assets = new DataTable();
                DataColumn id = new DataColumn("id", typeof(String));
                DataColumn source = new DataColumn("source", typeof(String));
                DataColumn name = new DataColumn("name", typeof(String));
                assets.Columns.Add(id);
                assets.Columns.Add(source);
                assets.Columns.Add(name);
                // Factors are identified by the pair of asset name and time series source, so one
                // name can appear under several sources.
                assets.PrimaryKey = new DataColumn[] { id, source };

                // A repeated pair of name and source violates the primary key and makes Rows.Add
                // throw ConstraintException.
                for (int i = 0; i < timeSeriesMessage.AssetNames.Count; i++)
                {
                    assets.Rows.Add(timeSeriesMessage.AssetNames[i],
                        timeSeriesMessage.TimeSeriesSources[i].ToString(),
                        timeSeriesMessage.AssetDisplayNames[i]);
                }

                //check if t-stats were included. if so, include them as well
                Boolean hasTStats = false;
                // A second bundle column means each portfolio also has t-statistics, keyed the
                // same way as its coefficients.
                if (bundle.MessageArray.GetLength(1) > 1)
                    hasTStats = true;

                //Create the output table
                DataTable output = new DataTable();
                // Column 0 holds the factor's display name, or the name with " t-Stats" appended.
                DataColumn assetName = new DataColumn("displayName", typeof(String));
                assetName.Caption = String.Empty;
                output.Columns.Add(assetName);

                // One Double column per included portfolio, named by its ID. Bundle row i must
                // therefore belong to IncludedPortfolioIDs[i].
                for (int j = 0; j < IncludedPortfolioIDs.Count; j++)
                {
                    int id_usage = IncludedPortfolioIDs[j];
                    DataColumn portfolio = new DataColumn(id_usage.ToString(), typeof(Double));
                    portfolio.Caption = AllPortfolios[IncludedPortfolioIDs[j]];
                    output.Columns.Add(portfolio);
                }
                // Output rows are keyed by display name, so factors sharing a display name write
                // into the same row.
                output.PrimaryKey = new DataColumn[] { assetName };

                // Reads bundle column 0 as coefficients keyed "name^^source". Column 1, when
                // present, holds the t-statistics under the same keys.
                for (int i = 0; i < IncludedPortfolioIDs.Count; i++)
                {
                    CollectionData<StringKey, DoubleData> portfolio_correlation = (CollectionData<StringKey, DoubleData>)bundle.MessageArray[i, 0].GetData(TMessageData.Data);
                    CollectionData<StringKey, DoubleData> portfolio_tstats = null;
                    if (hasTStats) portfolio_tstats = (CollectionData<StringKey, DoubleData>)bundle.MessageArray[i, 1].GetData(TMessageData.Data);

                    foreach (KeyValuePair<StringKey, DoubleData> kvp in portfolio_correlation.Dictionary)
                    {
                        // Rows.Find takes the split array as the values of the two-column key, so
                        // "Value^^Daily" searches id "Value" and source "Daily". Find returns null
                        // when nothing matches, and reading assetRow[name] would then throw
                        // NullReferenceException, so every key must appear in the primer list.
                        string keyString = kvp.Key.m_Value;

                        // Keys have the form "name^^source". The two parts match the (id, source)
                        // primary key of the auxiliary table.
                        string[] split = keyString.Split(new String[] { "^^" }, StringSplitOptions.None);

                        //find this combination of name and source in the data table
                        DataRow assetRow = assets.Rows.Find(split);

                        //look through the output table for a row containing this name
                        DataRow row = output.Rows.Find(assetRow[name]);

                        // If two factors of one portfolio share a display name, the later
                        // coefficient overwrites the earlier one in that portfolio's column.
                        if (row == null)
                        {
                            //creating the data row
                            row = output.NewRow();
                            // New rows go to the end. The first time factor A is met, its
                            // coefficient row is followed by "A t-Stats", then the rows for B.
                            row[assetName] = assetRow[name];
                            output.Rows.Add(row);
                        }

                        //add the coefficient value to the output table
                        row[IncludedPortfolioIDs[i].ToString()] = kvp.Value.Value;

                        //if there were t-stats, set the corresponding value as well
                        if (hasTStats)
                        {
                            //create the t-stats suffixed name
                            string tValueName = assetRow[name] + " t-Stats";

                            //Get or create the row
                            row = output.Rows.Find(tValueName);
                            if (row == null)
                            {
                                //create the data row
                                row = output.NewRow();
                                // A t-stats row is created only the first time its name is met.
                                // Its position follows the coefficient row created in the same
                                // pass.
                                row[assetName] = tValueName;
                                output.Rows.Add(row);
                            }

                            //write the value to the table
                            row[IncludedPortfolioIDs[i].ToString()] = portfolio_tstats[kvp.Key].Value.Value;
                        }
                    }
                }

                // hasTStats is the fourth argument, the one the other plain tables pass as false.
                TableCreator.CreateTableXML(
                    tableNavigator.Clone(),
                    output,
                    true,
                    hasTStats,
                    Utility.GetIsNarrowTableHeading(tableNavigator.Clone()));

                // Deregisters after the table is written, so this component does not refill on
                // later notifications.
                DeregisterComponentByCallbackID((int)bundle.CallbackID);
            }
        }

        /// <summary>
        /// Writes utility factor × average value. For example, 0.5 × 200 writes 100. A parameter
        /// missing from the bundle leaves its factor at 0, so the result is 0.
        /// </summary>
        private void GetPortfolioLossValueSingleValueCallback(Object insertStruct, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                XPathNavigator nodeNavigator = ((ZenrifenNodeInterpreter.ScenarioVariableSingleValueStruct)insertStruct).m_NodeNavigator;
                string format = ((ZenrifenNodeInterpreter.ScenarioVariableSingleValueStruct)insertStruct).m_Format;

                // Both start at 0, so a missing parameter yields a product of 0 instead of an
                // exception.
                double utility_factor = 0.0;
                double average_value = 0.0;

                // Visits every message of the two-dimensional bundle, wherever it sits. Messages
                // for other parameters fall to the default branch.
                foreach (Message message in bundle.MessageArray)
                {
                    switch ((TScenarioParameterID)message.GetData(TMessageData.DataID))
                    {
                        case TScenarioParameterID.TScenarioParameterID_ClientUtilityFactor:
                            double? utlityFactor = ((DoubleData)message.GetData(TMessageData.Data)).Value;
                            // Throws InvalidOperationException if the factor is null.
                            utility_factor = utlityFactor.Value;
                            break;
                        case TScenarioParameterID.TScenarioParameterID_ClientAverageValue:
                            average_value = ((DoubleData)message.GetData(TMessageData.Data)).Value.Value;
                            break;
                        default:
                            break;
                    }
                }

                // The product is written into the node as formatted text, replacing its previous
                // content.
                nodeNavigator.InnerXml = (utility_factor * average_value).ToString(format);
            }
        }

        /// <summary>
        /// Writes a single attribute only when both the attribute type and the portfolio ID match
        /// the placeholder.
        /// </summary>
        private void GetPortfolioAttributeSingleValueCallback(Object someStruct, IPortfolioAttributeMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ZenrifenNodeInterpreter.AttributeSingleValueStruct attributeSingleValueStruct = (ZenrifenNodeInterpreter.AttributeSingleValueStruct)someStruct;
                // The identifier here is a portfolio ID, so replies for other portfolios or other
                // attributes leave this node alone.
                if (attributeSingleValueStruct.m_AttributeType == m.AttributeType &&
                    (int)attributeSingleValueStruct.m_Identifier == m.PortfolioID)
                {
                    XPathNavigator nodeNavigator = attributeSingleValueStruct.m_NodeNavigator;
                    // The format is read from the node itself, not from the struct as in the table
                    // inserts.
                    string formatString = Utility.GetFormatString(nodeNavigator.Clone());

                    Type type = m.GetData(TMessageData.Data).GetType();
                    if (type.Equals(typeof(DoubleData)))
                    {
                        // A null double writes nothing and falls through without error. Only types
                        // other than double and string throw.
                        if (m.DoubleValue != null)
                        {
                            // A double reply formats with the node's format string. With an empty
                            // format string, ToString gives the general format.
                            nodeNavigator.InnerXml = m.DoubleValue.Value.ToString(formatString);
                            return;
                        }
                    }
                    else
                    {
                        if (type.Equals(typeof(StringData)))
                        {
                            nodeNavigator.InnerXml = System.Security.SecurityElement.Escape(m.StringValue);
                            return;
                        }
                        // The message names the current sub-report and includes the node's outer
                        // XML so the placeholder can be located.
                        throw new WPAException(string.Format("An error occurred on page \"{0}\". Unable to process single portfolio attribute of type {1}.\n\n{2}",
                            m_CurrentSubReport, type.ToString(), nodeNavigator.OuterXml));
                    }
                }
            }
        }

        /// <summary>
        /// Client entries are keyed by the numeric value of TReportClientInformationType. The first
        /// matching entry is written.
        /// </summary>
        private void GetClientInformationSingleValueCallback(Object insertStruct, IScenarioVariableMessage m)
        {
            // This callback does not deregister, so a later successful reply writes the node
            // again.
            if (m.Code == TMessageResponseCode.Success)
            {
                TReportClientInformationType informationType = ((ZenrifenNodeInterpreter.ClientInformationSingleValueStruct)insertStruct).m_InformationType;
                CollectionData<LongKey, StringData> clientEntries =
                    (CollectionData<LongKey, StringData>)m.GetData(TMessageData.Data);
                string value = string.Empty;
                foreach (KeyValuePair<LongKey, StringData> entry in clientEntries.Dictionary)
                {
                    // Compares numeric values, so a collection key must equal the enum's
                    // underlying number. If no entry matches, the node keeps its template content.
                    if ((int)entry.Key.m_Value == (int)informationType)
                    {
                        XPathNavigator node = ((ZenrifenNodeInterpreter.ClientInformationSingleValueStruct)insertStruct).m_NodeNavigator;
                        // Escaping keeps a value containing "<" or "&" from making the InnerXml
                        // assignment fail to parse.
                        node.InnerXml = System.Security.SecurityElement.Escape(entry.Value.Value);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Formats by the runtime data type. Booleans for tax and inflation adjustment are turned
        /// into report wording, and a date-range collection shows only its last date.
        /// </summary>
        private void GetScenarioVariableSingleValueCallback(Object insertStruct, IScenarioVariableMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                XPathNavigator nodeNavigator = ((ZenrifenNodeInterpreter.ScenarioVariableSingleValueStruct)insertStruct).m_NodeNavigator;
                string formatString = ((ZenrifenNodeInterpreter.ScenarioVariableSingleValueStruct)insertStruct).m_Format;

                // Branches on the data's runtime type. A type that matches no branch leaves the
                // node unchanged but still deregisters below.
                Type type = m.GetData(TMessageData.Data).GetType();
                if (type == typeof(DoubleData))
                {
                    // Numeric, integer and date values throw InvalidOperationException through
                    // .Value if null.
                    nodeNavigator.InnerXml = m.DoubleValue.Value.ToString(formatString);
                }
                else if (type == typeof(IntData))
                {
                    nodeNavigator.InnerXml = m.IntValue.Value.ToString(formatString);
                }
                else if (type == typeof(StringData))
                {
                    nodeNavigator.InnerXml = System.Security.SecurityElement.Escape(m.StringValue);
                }
                else if (type == typeof(DateData))
                {
                    // Dates use the struct's format string, and an empty format gives DateTime's
                    // general format.
                    nodeNavigator.InnerXml = m.DateValue.Value.ToString(formatString);
                }
                else if (type == typeof(BoolData))
                {
                    TScenarioParameterID scenarioParameterID = (TScenarioParameterID)m.GetData(TMessageData.DataID);
                    switch (scenarioParameterID)
                    {
                        case TScenarioParameterID.TScenarioParameterID_AdjustForTaxes:
                            {
                                // Adds a suffix only when true, so false leaves the node empty.
                                nodeNavigator.InnerXml = m.BoolValue ? ", Tax Adjusted" : string.Empty;
                                break;
                            }
                        case TScenarioParameterID.TScenarioParameterID_ReportInflationAdjusted:
                            {
                                // Unlike the tax flag, both outcomes produce visible text.
                                nodeNavigator.InnerXml = m.BoolValue ? "Inflation Adjusted" : "Nominal";
                                break;
                            }
                        default:
                            {
                                // Any other boolean prints as "True" or "False".
                                nodeNavigator.InnerXml = m.BoolValue.ToString();
                                break;
                            }
                    }
                }
                else if (type == typeof(CollectionData<LongKey, DateData>))
                {
                    TScenarioParameterID id = (TScenarioParameterID)m.GetData(TMessageData.DataID);
                    if (id == TScenarioParameterID.TScenarioParameterID_PortfolioDateRange)
                    {
                        CollectionData<LongKey, DateData> dateCollection = (CollectionData<LongKey, DateData>)m.GetData(TMessageData.Data);
                        // An empty collection gives index -1, and ElementAt throws
                        // ArgumentOutOfRangeException, so the date range must hold at least one
                        // date.
                        nodeNavigator.InnerXml = dateCollection.Collection.ElementAt(dateCollection.Collection.Count - 1).Value.Value.ToString(formatString);
                    }
                }
                // One-shot: deregisters after the first successful fill.
                DeregisterComponentByCallbackID((int)m.CallbackID);
            }
        }
        /// <summary>
        /// Unlike the portfolio inserts, this writes every matching cell without checking done
        /// flags. Value cells are keyed by the Assets entry for the message's object ID.
        /// </summary>
        private void GetAssetAttributeRowInsertCallback(Object someStruct, IBaseMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                // Throws InvalidCastException if the state object is not a
                // TableAssetValueInsertStruct.
                ZenrifenNodeInterpreter.TableAssetValueInsertStruct tableValueInsertStruct = (ZenrifenNodeInterpreter.TableAssetValueInsertStruct)someStruct;

                XPathNavigator tableNavigator = tableValueInsertStruct.m_TableNavigator;
                String identifier = tableValueInsertStruct.m_Identifier.ToString();
                String format = tableValueInsertStruct.m_Format;

                XPathNodeIterator attributeNameIterator = tableNavigator.Clone().Select("descendant::td" +
                    "[@identifier='attributeName'" +
                    " and " + "@attributeRow=" + identifier + "]");
                while (attributeNameIterator.MoveNext())
                {
                    attributeNameIterator.Current.InnerXml = System.Security.SecurityElement.Escape(tableValueInsertStruct.m_Caption);
                }

                // The ObjectID must be a string key present in m_Assets, or KeyNotFoundException
                // is thrown. This variant inserts the mapped value unescaped, while the column
                // variant escapes it.
                XPathNodeIterator attributeValueIterator = tableNavigator.Clone().Select("descendant::td" +
                    "[@identifier='attributeValue'" +
                    " and " + "@attributeRow='" + identifier + "'" +
                    " and " + "@key='" + m_Assets[(String)m.GetData(TMessageData.ObjectID)] + "']");
                while (attributeValueIterator.MoveNext())
                {
                    // Types other than DoubleData and StringData leave the cell unchanged.
                    Type type = m.GetData(TMessageData.Data).GetType();
                    if (type.Equals(typeof(DoubleData)))
                    {
                        // .Value.Value throws InvalidOperationException for a null double.
                        attributeValueIterator.Current.InnerXml = ((DoubleData)m.GetData(TMessageData.Data)).Value.Value.ToString(format);
                        }

                    else if (type.Equals(typeof(StringData)))
                    {
                        attributeValueIterator.Current.InnerXml = System.Security.SecurityElement.Escape(((StringData)m.GetData(TMessageData.Data)).Value);
                    }
                }
                // Deregisters this callback ID after the first successful reply, so later change
                // notifications for it do not refill the table.
                DeregisterComponentByCallbackID((int)m.CallbackID);
            }
        }

        /// <summary>
        /// Column-oriented asset insert. Headers are th cells, and the value key is the escaped
        /// Assets entry.
        /// </summary>
        private void GetAssetAttributeColumnInsertCallback(Object someStruct, IBaseMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                ZenrifenNodeInterpreter.TableAssetValueInsertStruct tableValueInsertStruct = (ZenrifenNodeInterpreter.TableAssetValueInsertStruct)someStruct;

                XPathNavigator tableNavigator = tableValueInsertStruct.m_TableNavigator;
                String identifier = tableValueInsertStruct.m_Identifier.ToString();
                String format = tableValueInsertStruct.m_Format;

                XPathNodeIterator attributeNameIterator = tableNavigator.Clone().Select("descendant::th" +
                    "[@identifier='attributeName'" +
                    " and " + "@attributeColumn=" + identifier + "]");
                while (attributeNameIterator.MoveNext())
                {
                    // Header cells are rewritten on every reply, since no done flag is read or
                    // written here.
                    attributeNameIterator.Current.InnerXml = System.Security.SecurityElement.Escape(tableValueInsertStruct.m_Caption);
                }

                // Escaping removes apostrophes from the key text, so the quoted XPath literal
                // stays well-formed.
                XPathNodeIterator attributeValueIterator = tableNavigator.Clone().Select("descendant::td" +
                    "[@identifier='attributeValue'" +
                    " and " + "@attributeColumn='" + identifier + "'" +
                    " and " + "@key='" + System.Security.SecurityElement.Escape(m_Assets[(String)m.GetData(TMessageData.ObjectID)]) + "']");
                while (attributeValueIterator.MoveNext())
                {
                    Type type = m.GetData(TMessageData.Data).GetType();
                    if (type.Equals(typeof(DoubleData)))
                    {
                        attributeValueIterator.Current.InnerXml = ((DoubleData)m.GetData(TMessageData.Data)).Value.Value.ToString(format);
                    }
                    else if (type.Equals(typeof(StringData)))
                    {
                        attributeValueIterator.Current.InnerXml = System.Security.SecurityElement.Escape(((StringData)m.GetData(TMessageData.Data)).Value);
                    }
                }
                // Like the row variant, this is a one-shot fill for its callback ID.
                DeregisterComponentByCallbackID((int)m.CallbackID);
            }
        }

        /// <summary>
        /// Builds an allocation table for the included portfolios from the portfolio-list reply and
        /// writes it into the template node.
        /// </summary>
        public void GetPortfolioAllocationsTableCallback(Object navigator, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DataTable dataTable = new DataTable();
                dataTable.Clear();

                // The last argument is 1 here, where the value-table variant passes a number taken
                // from the bundle.
                Utility.SetupPortfolioAllocationsReportDataTable(dataTable, m, m_IncludedPortfolioIDs, 1);

                // A state object that is not a navigator makes nav null, and the Clone calls below
                // then throw NullReferenceException.
                XPathNavigator nav = navigator as XPathNavigator;

                //create table naviagtor
                TableCreator.CreateAllocationTableXML(nav.Clone()
                                                     , dataTable
                                                     , Utility.GetShowHeader(nav.Clone())
                                                     , true);
            }
        }

        /// <summary>
        /// Uses the same allocation layout as the plain table, but the portfolio list comes from
        /// the bundle's primer message.
        /// </summary>
        public void GetPortfolioAllocationsValueTableCallback(Object navigator, IBundledMessage bundle)
        {
            // This method checks the bundle's Code, whereas the other bundled callbacks check
            // Successful.
            if (bundle.Code == TMessageResponseCode.Success)
            {
                DataTable dataTable = new DataTable();
                dataTable.Clear();

                // The value in bundle cell [0,0] is truncated to long and passed where the plain
                // allocation tables pass 1.
                Utility.SetupPortfolioAllocationsReportDataTable(dataTable, new PortfoliosMessage(bundle.PrimerMessage), m_IncludedPortfolioIDs,
                    (long)((DoubleData)bundle.MessageArray[0, 0].GetData(TMessageData.Data)).Value.Value);

                XPathNavigator nav = navigator as XPathNavigator;

                //create table naviagtor
                TableCreator.CreateAllocationTableXML(nav.Clone()
                                                     , dataTable
                                                     , Utility.GetShowHeader(nav.Clone())
                                                     , true);
            }
        }

        /// <summary>
        /// Writes a table of portfolio names, limited to the portfolio IDs that the node selects.
        /// </summary>
        public void GetPortfolioColumnsTableCallback(Object navigator, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                //Beginning of the callback
                XPathNavigator nav = navigator as XPathNavigator;
                DataTable dataTable = new DataTable();
                dataTable.Clear();

                // Which portfolios are shown can be limited by the table node itself. Otherwise
                // the included list is used.
                int[] portfolioIDs = Utility.GetPortfolioIDs(nav.Clone(), m_IncludedPortfolioIDs);

                //Set up the report datatable
                Utility.SetupPortfolioNamesReportDataTable(dataTable, m, portfolioIDs);

                // The header flag is fixed to true, while the rows table reads it from the node.
                TableCreator.CreateTableXML(nav.Clone(), dataTable, true, false, Utility.GetIsNarrowTableHeading(nav.Clone()));
            }
        }

        /// <summary>
        /// Writes one row per included portfolio, holding the portfolio's name.
        /// </summary>
        public void GetPortfolioRowsTableCallback(Object navigator, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                XPathNavigator nav = navigator as XPathNavigator;
                DataTable dataTable = new DataTable();

                // Names come from this reply rather than from AllPortfolios.
                Dictionary<int, string> allPortfolios = InitializePortfolioIDToNameDictionary(m);

                String portfolioName = "PortfolioName";
                DataColumn nameColumn = new DataColumn(portfolioName, typeof(String));
                nameColumn.Caption = "";
                dataTable.Columns.Add(nameColumn);

                // Rows follow IncludedPortfolioIDs, and an ID absent from the reply throws
                // KeyNotFoundException.
                foreach (int portfolioID in IncludedPortfolioIDs)
                {
                    DataRow row = dataTable.NewRow();
                    row[portfolioName] = allPortfolios[portfolioID];
                    dataTable.Rows.Add(row);
                }

                TableCreator.CreateTableXML(
                    nav.Clone(),
                    dataTable,
                    Utility.GetShowHeader(nav.Clone()),
                    false,
                    Utility.GetIsNarrowTableHeading(nav.Clone()));
            }
        }

        /// <summary>
        /// Writes one row per asset display name, in the reply's order, with the header flag fixed
        /// to true.
        /// </summary>
        public void GetAssetsTableCallback(Object navigator, IAssetsMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                XPathNavigator nav = navigator as XPathNavigator;
                DataTable dataTable = new DataTable();

                String assetDisplayName = "AssetDisplayName";
                DataColumn nameColumn = new DataColumn(assetDisplayName, typeof(String));
                nameColumn.Caption = "";
                dataTable.Columns.Add(nameColumn);

                foreach (String name in m.AssetDisplayNames)
                {
                    DataRow row = dataTable.NewRow();
                    row[assetDisplayName] = name;
                    dataTable.Rows.Add(row);
                }

                TableCreator.CreateTableXML(
                    nav.Clone(), 
                    dataTable, 
                    true, 
                    false, 
                    Utility.GetIsNarrowTableHeading(nav.Clone()));
            }
        }
        /// <summary>
        /// Pairs each asset's index-based label with its display name, as a legend for the
        /// correlation matrix's labelled rows and columns.
        /// </summary>
        public void GetAssetKeyTableCallback(Object navigator, IAssetsMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                //Beginning of the callback
                XPathNavigator nav = navigator as XPathNavigator;
                DataTable dataTable = new DataTable();
                                
                String keyHeader = "key";
	            DataColumn keyCol = dataTable.Columns.Add(keyHeader, typeof(String));
	            keyCol.Caption = "";
		
                String assetHeader = "asset";
	            DataColumn assetCol = dataTable.Columns.Add(assetHeader, typeof(String));
	            assetCol.Caption = "Asset Class Key";
	
	            for(int i =  0; i < m.AssetDisplayNames.Count; i++)
	            {
		            //create row
                    DataRow row = dataTable.NewRow();
                    // Keys come from the asset's index, matching the column names of the
                    // correlation matrix table.
                    row[keyHeader] = Utility.GetColumnNameFromIndex(i);
                    // Row i pairs the label for index i with the i-th display name, so both lists
                    // must follow the same asset order.
                    row[assetHeader] = m.AssetDisplayNames[i]; 
		            
		            //append to table
		            dataTable.Rows.Add(row);
	            }

                TableCreator.CreateTableXML(
                    nav.Clone(), 
                    dataTable, 
                    Utility.GetShowHeader(nav.Clone()), 
                    false, 
                    Utility.GetIsNarrowTableHeading(nav.Clone()));
            }
        } 
        /// <summary>
        /// Expands a packed correlation vector into a lower-triangular matrix with 1.0 on the
        /// diagonal. Cells above the diagonal stay empty.
        /// </summary>
        public void GetCorrelationsMatrixTableCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                XPathNavigator nav = navigator as XPathNavigator;

                // Only the first bundle message is read, and its Correlation1D vector holds the
                // packed lower triangle.
                CorrelationMessage message = new CorrelationMessage(bundle.MessageArray[0,0]);
                double[] correlations = message.Correlation1D;

                // The asset count comes from the primer message's name list, not from the length
                // of the correlation vector.
                int numberOfAssets = new AssetsMessage(bundle.PrimerMessage).AssetNames.Count;

                DataTable dataTable = new DataTable();

                // Column 0 holds the row labels, and asset i occupies column i + 1.
                DataColumn assetNames = dataTable.Columns.Add("Name", typeof(String));
                assetNames.Caption = assetNames.ColumnName;
                for (int i = 0; i < numberOfAssets; i++)
                {
                    assetNames = dataTable.Columns.Add(Utility.GetColumnNameFromIndex(i), typeof(Double));
                    assetNames.Caption = assetNames.ColumnName;
                }

                for (int i = 0; i < numberOfAssets; i++)
                {
                    DataRow row = dataTable.NewRow();
                    row[0] = Utility.GetColumnNameFromIndex(i);
                    // Sets the diagonal cell, because column i + 1 belongs to asset i.
                    row[i+1] = 1.0;
                    dataTable.Rows.Add(row);
                }

                int correlationIndex = 0;
                // Fills column by column, below the diagonal. With three assets, the vector [a, b,
                // c] fills (row 1, col A) = a, (row 2, col A) = b and (row 2, col B) = c. Outer
                // passes past the last asset do nothing because the inner bound is the row count.
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    // For n assets the loops use n(n - 1) / 2 entries, which is 3 for three assets
                    // and 6 for four. A shorter vector throws IndexOutOfRangeException, and extra
                    // entries are ignored.
                    for (int j = 1 + i; j < dataTable.Rows.Count; j++)
                    {
                        // Writes row j, column i + 1, the column of asset i. Since j starts above
                        // i, values land strictly below the diagonal.
                        dataTable.Rows[j][i+1] = correlations[correlationIndex++];
                    }
                } 

                TableCreator.CreateTableXML(
                    nav.Clone(),
                    dataTable,
                    true,
                    false,
                    Utility.GetIsNarrowTableHeading(nav.Clone()));

            }
        }

        /// <summary>
        /// Bundle rows are assets and columns are tax rate types. The column headers come from the
        /// SecondData of row 0.
        /// </summary>
        public void GetEffectiveTaxRatesTableCallback(Object navigator, IBundledMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DataTable dataTable = new DataTable();
                dataTable.Clear();

                //Create columns for data table
                int numberOfAssets = m.MessageArray.GetLength(0);
                // Bundle rows are assets and columns are tax rate types. An empty dimension skips
                // the table entirely and leaves the node as it was.
                int numberOfTaxRates = m.MessageArray.GetLength(1);
                if (numberOfAssets > 0 &&
                    numberOfTaxRates > 0)
                {
                    //Asset Names
                    DataColumn assetNames = new DataColumn("AssetDisplayName", typeof(String));
                    assetNames.Caption = string.Empty;
                    dataTable.Columns.Add(assetNames);

                    //Individual Tax Rates
                    for (int i = 0; i < numberOfTaxRates; i++)
                    {
                        // Column names are enum names, so a rate type repeated across bundle
                        // columns makes Add throw DuplicateNameException.
                        TAssetAttributeType type = (TAssetAttributeType)m.MessageArray[0,i].GetData(TMessageData.SecondData);
                        DataColumn taxRateColumn = new DataColumn(type.ToString(), typeof(Double));
                        taxRateColumn.Caption = EvdeNor.Utility.AssetAttritubeTypeToString(type);
                        dataTable.Columns.Add(taxRateColumn);
                    }

                    //Add all rows
                    for (int i = 0; i < numberOfAssets; i++)
                    {
                        DataRow row = dataTable.NewRow();
                        // The first cell gets the asset's ObjectID string, not a display name from
                        // m_Assets.
                        row[0] = (String)m.MessageArray[i,0].GetData(TMessageData.ObjectID);
                        for (int j = 0; j < numberOfTaxRates; j++)
                        {
                            DoubleData data = (DoubleData)m.MessageArray[i, j].GetData(TMessageData.Data);
                            if (data.IsValidData())
                            {
                                row[j + 1] = data.Value.Value;
                            }
                            else
                            {
                                // Invalid rates are shown as 0.0 rather than left blank.
                                row[j + 1] = 0.0;
                            }
                        }
                        dataTable.Rows.Add(row);
                    }

                    // The fourth argument is false here, where the allocation tables pass true.
                    XPathNavigator nav = navigator as XPathNavigator;

                    //create table naviagtor
                    TableCreator.CreateAllocationTableXML(nav.Clone()
                                                        , dataTable
                                                        , Utility.GetShowHeader(nav.Clone())
                                                        , false);
                }
            }
        }

        #region Charts
        /// <summary>
        /// Draws a pie chart from the included portfolios' allocations, using the same setup call
        /// as the allocation table.
        /// </summary>
        private void GetPortfoliosPieChartCallback(Object navigator, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DataTable dataTable = new DataTable();
                Utility.SetupPortfolioAllocationsReportDataTable(dataTable, m, m_IncludedPortfolioIDs, 1);

                XPathNavigator nav = navigator as XPathNavigator;

                // Pie slices are built for every included portfolio, in the included order.
                int[] portfolioIDs = m_IncludedPortfolioIDs.ToArray();

                // Size, title, font size, legend and text colour are all read from the chart node
                // through Utility.
                m_chartCreator.CreatePieChartXML(nav.Clone(), 
                                                   dataTable, 
                                                   portfolioIDs, 
                                                   Utility.GetChartWidth(nav.Clone()), 
                                                   Utility.GetChartHeight(nav.Clone()), 
                                                   Utility.GetChartTitle(nav.Clone()), 
                                                   Utility.GetChartFontSize(nav.Clone()),
                                                   Utility.GetShowLegend(nav.Clone()),
                                                   Utility.GetChartTextColor(nav.Clone()));
            }
        }
        /// <summary>
        /// Assigned once in the constructor and used by every chart callback.
        /// </summary>
        ChartCreator m_chartCreator;
        /// <summary>
        /// Same pie chart, limited to the single IPS portfolio.
        /// </summary>
        private void GetIPSPortfolioPieChartCallback(Object navigator, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DataTable dataTable = new DataTable();

                List<int> portfolioIDs = new List<int>();
                // Both this list and the array passed below hold only the IPS ID, so this chart
                // does not depend on IncludedPortfolioIDs.
                portfolioIDs.Add(m_IPSPortfolioID);

                Utility.SetupPortfolioAllocationsReportDataTable(dataTable, m, portfolioIDs, 1);

                XPathNavigator nav = navigator as XPathNavigator;

                m_chartCreator.CreatePieChartXML(nav.Clone(),
                    dataTable, 
                    new int[] {m_IPSPortfolioID},
                    Utility.GetChartWidth(nav.Clone()),
                    Utility.GetChartHeight(nav.Clone()),
                    Utility.GetChartTitle(nav.Clone()),
                    Utility.GetChartFontSize(nav.Clone()),
                    Utility.GetShowLegend(nav.Clone()),
                    Utility.GetChartTextColor(nav.Clone()));
            }
        }
        /// <summary>
        /// The allocation table limited to the IPS portfolio.
        /// </summary>
        public void GetIPSPortfolioAllocationsTableCallback(Object navigator, IPortfoliosMessage m)
        {
            if (m.Code == TMessageResponseCode.Success)
            {
                DataTable dataTable = new DataTable();

                List<int> portfolioIDs = new List<int>();
                portfolioIDs.Add(m_IPSPortfolioID);

                Utility.SetupPortfolioAllocationsReportDataTable(dataTable, m, portfolioIDs, 1);

                XPathNavigator nav = navigator as XPathNavigator;

                //create table naviagtor
                TableCreator.CreateAllocationTableXML(nav.Clone()
                                                     , dataTable
                                                     , Utility.GetShowHeader(nav.Clone())
                                                     , true);
            }
        }
        /// <summary>
        /// One row per included portfolio and one Double column per attribute listed on the chart
        /// node. Nothing is drawn if the node lists no attributes.
        /// </summary>
        private void GetPortfoliosChartCallback(Object navigator, IBundledMessage m)
        {
            if (m.Successful)
            {
                // Create a new chart
                XPathNavigator nav = navigator as XPathNavigator;
                List<TPortfolioAttributeType> attributeTypes;
                List<String> attributeNames;

                // Reads the attribute types and display names listed on the chart node. A false
                // return skips the chart and leaves the node untouched.
                if (Utility.GetValuesAsPortfolioAttributes(nav.Clone(), out attributeTypes, out attributeNames))
                {
                    DataTable dataTable = new DataTable();
                    // Added without a name and then renamed, so it stays at ordinal 0.
                    DataColumn nameColumn = dataTable.Columns.Add();
                    nameColumn.ColumnName = "Name";
                    nameColumn.Caption = string.Empty;

                    // Rows follow IncludedPortfolioIDs, so bundle row j must be the reply for the
                    // j-th included portfolio.
                    foreach (int portfolioID in m_IncludedPortfolioIDs)
                    {
                        DataRow row = dataTable.NewRow();
                        row[nameColumn] = m_AllPortfolios[portfolioID];
                        dataTable.Rows.Add(row);
                    }

                    for (int i = 0; i < attributeTypes.Count; i++)
                    {
                        // The column name is the enum name, so listing one attribute twice on the
                        // node throws DuplicateNameException.
                        DataColumn column = dataTable.Columns.Add(attributeTypes[i].ToString(), typeof(Double));
                        column.Caption = attributeNames[i];
                        // m.Rows must not exceed the number of included portfolios, or Rows[j]
                        // throws IndexOutOfRangeException.
                        for (int j = 0; j < m.Rows; j++)
                        {
                            // Ordinal - 1 skips the name column, so attribute i reads bundle
                            // column i, while bundle row j fills table row j.
                            PortfolioAttributeMessage attributeMessage = new PortfolioAttributeMessage(m.MessageArray[j, column.Ordinal - 1]);
                            // With the attributes Return and Risk, the Risk column has ordinal 2
                            // and reads bundle column 1, so message [j, 1] fills row j's Risk
                            // cell.
                            dataTable.Rows[j][column] = attributeMessage.DoubleValue;
                        }
                    }

                    m_chartCreator.CreateBarChart(nav.Clone(), 
                        dataTable, 
                        Utility.GetChartWidth(nav.Clone()),
                        Utility.GetChartHeight(nav.Clone()),
                        Utility.GetChartTitle(nav.Clone()), 
                        Utility.GetShowLegend(nav.Clone()),
                        Utility.GetChartTextColor(nav.Clone()),
                        Utility.GetYAxisFormat(nav.Clone()),
                        Utility.GetYAxisPrecision(nav.Clone()),
                        Utility.GetXAxisLabel(nav.Clone()),
                        Utility.GetYAxisLabel(nav.Clone()));
                }
            }
        }

        /// <summary>
        /// One date row per monthly date and one column per included portfolio. A portfolio missing
        /// from the primer list gets its ID as caption.
        /// </summary>
        private void GetPortfolioCumulativeReturnsChartCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                XPathNavigator nav = navigator as XPathNavigator;
                DataTable dataTable = new DataTable();

                // Starts empty, so a bundle without a ScenarioVariable message yields no date
                // rows.
                CollectionData<LongKey, DateData> monthlyDateCollection = new CollectionData<LongKey, DateData>();
                foreach (Message message in bundle.MessageArray)
                {
                    // If several ScenarioVariable messages are present, the last one in row-major
                    // order supplies the dates.
                    switch (message.Subject)
                    {
                        case TMessageSubject.ScenarioVariable:
                            monthlyDateCollection = (CollectionData<LongKey, DateData>)message.GetData(TMessageData.Data);
                            break;
                    }
                }

                Dictionary<int, string> allPortfolios = this.InitializePortfolioIDToNameDictionary(new PortfoliosMessage(bundle.PrimerMessage));

                DataColumn monthColumn = dataTable.Columns.Add("Date", typeof(DateTime));
                monthColumn.Caption = "";
                foreach (int portfolioID in IncludedPortfolioIDs)
                {
                    string column_name = portfolioID.ToString();
                    DataColumn portfolioIdColumn = dataTable.Columns.Add(column_name, typeof(Double));
                    // Falling back to the ID text gives the series a caption even when the primer
                    // lacks that portfolio.
                    if (allPortfolios.ContainsKey(portfolioID))
                    {
                        portfolioIdColumn.Caption = allPortfolios[portfolioID];
                    }
                    else
                    {
                        portfolioIdColumn.Caption = portfolioID.ToString();
                    }
                }

                // Rows follow the collection's enumeration order.
                foreach (DateData date in monthlyDateCollection.Collection)
                {
                    DataRow row = dataTable.Rows.Add();
                    row["Date"] = date.Value;
                }
            

                foreach (Message message in bundle.MessageArray)
                {
                    switch (message.Subject)
                    {
                        case TMessageSubject.PortfolioAttribute:
                            MatrixData matrix = (MatrixData)message.GetData(TMessageData.Data);
                            // The column is looked up by this ID's text, so a portfolio outside
                            // IncludedPortfolioIDs throws ArgumentException from the row indexer.
                            int currentPortfolioID = (int)message.GetData(TMessageData.PortfolioID);
                            // Length counts all matrix elements, while GetValue(i, 0) reads column
                            // 0, so the matrix must be n x 1.
                            for (int i = 0; i < matrix.Value.Length; i++)
                            {
                                // Matrix row i goes to date row i, so each matrix must have no
                                // more rows than there are dates.
                                dataTable.Rows[i][currentPortfolioID.ToString()] = (double)matrix.Value.GetValue(i, 0);
                            }

                            break;
                    }
                }


                

                m_chartCreator.CreateLineChart(nav.Clone(), 
                    dataTable, 
                    Utility.GetChartWidth(nav.Clone()),
                    Utility.GetChartHeight(nav.Clone()),
                    Utility.GetChartTitle(nav.Clone()), 
                    Utility.GetShowLegend(nav.Clone()),
                    Utility.GetChartTextColor(nav.Clone()),
                    Utility.GetYAxisFormat(nav.Clone()),
                    Utility.GetYAxisPrecision(nav.Clone()),
                    Utility.GetXAxisLabel(nav.Clone()),
                    Utility.GetYAxisLabel(nav.Clone()));
            }
        }

        /// <summary>
        /// Portfolios whose return or risk is NaN get no columns at all, so they do not appear on
        /// the chart.
        /// </summary>
        private void GetPortfolioExpectedReturnAndRiskChartCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                XPathNavigator nav = navigator as XPathNavigator;
                
                DataTable dataTable = new DataTable();

                Dictionary<int, string> allPortfolios = this.InitializePortfolioIDToNameDictionary(new PortfoliosMessage(bundle.PrimerMessage));
                
                // These three lists stay index-aligned: entry j of each describes the same
                // portfolio.
                List<double> returns = new List<double>();
                List<double> risks = new List<double>();
                List<int> ids = new List<int>();

                // Row 0 of the bundle holds returns and row 1 holds risks, one column per
                // portfolio.
                for (int j = 0; j < bundle.MessageArray.GetLength(1); j++)
                {
                    Message returnMessage = bundle.MessageArray[0, j];
                    Message riskMessage = bundle.MessageArray[1, j];
                    Double returnData;
                    // .Value.Value throws InvalidOperationException if either value is null.
                    returnData = ((DoubleData)returnMessage.GetData(TMessageData.Data)).Value.Value;
                    double riskData = ((DoubleData)riskMessage.GetData(TMessageData.Data)).Value.Value;
                    // The ID comes only from the return message, so the risk message in the same
                    // column is taken to be for the same portfolio.
                    int id = (int)returnMessage.GetData(TMessageData.PortfolioID);

                    if (!double.IsNaN(returnData) &&
                        !double.IsNaN(riskData))
                    {
                        //Data doesn't like to have NaN or infinite
                        DataColumn returnColumn = dataTable.Columns.Add(id.ToString() + "_Return", typeof(Double));
                        // Both columns carry the portfolio name as caption. Throws
                        // KeyNotFoundException if the ID is missing from the primer list, and
                        // DuplicateNameException if an ID repeats.
                        returnColumn.Caption = allPortfolios[id];
                        DataColumn riskColumn = dataTable.Columns.Add(id.ToString() + "_Risk", typeof(Double));
                        riskColumn.Caption = allPortfolios[id];
                        ids.Add(id);
                        returns.Add(returnData);
                        risks.Add(riskData);
                    }

                }

                    // All points share the one row, with each portfolio in its own _Return and
                    // _Risk pair.
                    DataRow row = dataTable.Rows.Add();
                    for (int j = 0; j < ids.Count; j++)
                    {
                        row[ids[j] + "_Return"] = returns[j];
                        row[ids[j] + "_Risk"] = risks[j];
                    }

                // A bundle in which every portfolio is NaN still reaches the chart, as one row
                // with no columns.
                m_chartCreator.CreateReturnRiskPointChart(nav.Clone(), 
                    dataTable, 
                    Utility.GetChartWidth(nav.Clone()),
                    Utility.GetChartHeight(nav.Clone()),
                    Utility.GetChartTitle(nav.Clone()), 
                    Utility.GetShowLegend(nav.Clone()),
                    Utility.GetChartTextColor(nav.Clone()),
                    Utility.GetXAxisLabel(nav.Clone()),
                    Utility.GetYAxisLabel(nav.Clone()));
            }                    
        }

        /// <summary>
        /// Scenario variables may arrive in any order and are identified by their DataID. Every row
        /// gets the same output ID.
        /// </summary>
        private void GetTurbulenceChartCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                XPathNavigator nav = navigator as XPathNavigator;
                CollectionData<LongKey, DateData> dateCollection = new CollectionData<LongKey, DateData>();

                // ID stays 0, and the date and distance locals stay empty, if their messages are
                // missing from the bundle.
                Double ID = 0;
                MatrixData distances = new MatrixData();

                foreach (Message message in bundle.MessageArray)
                {
                    if (message.Subject == TMessageSubject.ScenarioVariable)
                    {
                        // Messages are told apart by DataID, so their positions in the bundle do
                        // not matter.
                        switch ((TScenarioParameterID)message.GetData(TMessageData.DataID))
                        {
                            case TScenarioParameterID.ActiveFrequency:
                                TFrequency frequency = (TFrequency)((EnumData)message.GetData(TMessageData.Data)).Value.Value;
                                break;
                                
                            case TScenarioParameterID.TScenarioParameterID_TurbulenceOutputID:
                                ID = ((DoubleData)message.GetData(TMessageData.Data)).Value.Value;
                                break;
                                
                            case TScenarioParameterID.TScenarioParameterID_TurbulenceValues:
                                distances = (MatrixData)message.GetData(TMessageData.Data);
                                break;

                            case TScenarioParameterID.TScenarioParameterID_TurbulenceObservations:
                                dateCollection = (CollectionData<LongKey, DateData>)message.GetData(TMessageData.Data);
                                break;
                        }
                    }
                }

                DataTable dataTable = new DataTable();

                string dateHeader = "Date";
                dataTable.Columns.Add(dateHeader, typeof(DateTime));

                string idHeader = "ID";
                dataTable.Columns.Add(idHeader, typeof(double));

                string distanceHeader = "Distance";
                dataTable.Columns.Add(distanceHeader, typeof(double));

                // One row per observation date. The distance vector must hold at least as many
                // entries as there are dates.
                for(int i = 0; i < dateCollection.Collection.Count; i++)
                {
                    //creating the row
                    DataRow row = dataTable.Rows.Add();
                    // ElementAt walks the collection from its start for each i, and .Value.Value
                    // throws InvalidOperationException for a null date.
                    row[dateHeader] = dateCollection.Collection.ElementAt(i).Value.Value;
                    row[idHeader] = ID;
                    // Distance i pairs with observation date i by position.
                    row[distanceHeader] = (double)distances.Value.GetValue(i);
                }

                m_chartCreator.CreateTurbulenceChart(nav.Clone(), 
                    dataTable, 
                    Utility.GetChartWidth(nav.Clone()),
                    Utility.GetChartHeight(nav.Clone()),
                    Utility.GetChartTitle(nav.Clone()), 
                    Utility.GetShowLegend(nav.Clone()),
                    Utility.GetChartTextColor(nav.Clone()),
                    Utility.GetXAxisLabel(nav.Clone()),
                    Utility.GetYAxisLabel(nav.Clone()));
            }
        }

        /// <summary>
        /// One row per portfolio and one column per period label. A trailing loss column is added
        /// when bundle row 2 holds ClientOptimalityLoss.
        /// </summary>
        private void GetHistoricalPerformanceChartCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful)
            {
                XPathNavigator nav = navigator as XPathNavigator;
                DataTable dataTable = new DataTable();

                Dictionary<int, string> allPortfolios = this.InitializePortfolioIDToNameDictionary(new PortfoliosMessage(bundle.PrimerMessage));

                //summary chart will have extra column for loss value
                bool hasLossValue = false;
                // Loss detection looks only at [2, 0], as in the historical performance table.
                if (bundle.MessageArray.GetLength(0) > 2)
                {
                    PortfolioAttributeMessage maxMessage =
                        new PortfolioAttributeMessage(bundle.MessageArray[2, 0]);
                    if (maxMessage.AttributeType == TPortfolioAttributeType.TPortfolioAttributeType_ClientOptimalityLoss)
                    {
                        hasLossValue = true;
                    }
                }

                PortfolioAttributeMessage listAttributeMessage = new PortfolioAttributeMessage();
                // The same search as the table variant: the first list-type message in row-major
                // order, or the last message if none matches.
                foreach (Message message in bundle.MessageArray)
                {
                    listAttributeMessage = new PortfolioAttributeMessage(message);
                    if (listAttributeMessage.AttributeType == TPortfolioAttributeType.TPortfolioAttributeType_TimePeriodList ||
                        listAttributeMessage.AttributeType == TPortfolioAttributeType.TPortfolioAttributeType_AttributionList ||
                        listAttributeMessage.AttributeType == TPortfolioAttributeType.TPortfolioAttributeType_PercentileList)
                    {
                        break;
                    }
                }

                CollectionData<LongKey, StringData> monthCollection = null;
                if (listAttributeMessage.HasData(TMessageData.Data))
                {
                    monthCollection = (CollectionData<LongKey, StringData>)listAttributeMessage.GetData(TMessageData.Data);
                }

	            // Column 0 holds the portfolio name, so period labels start at column 1.
	            DataColumn nameColumn = dataTable.Columns.Add("Name", typeof(string));
	
	            nameColumn.Caption = "";
	
                // A null monthCollection throws NullReferenceException here. A label repeated in
                // the list throws DuplicateNameException, since labels become column names.
                foreach (StringData string_name in monthCollection.Collection)
	            {
		            string column_name = (string)string_name;
		            DataColumn column = dataTable.Columns.Add(column_name, typeof(Double));	            
	            }

                // This is captured before the loss column is added, so it is both the end of the
                // period columns and the index of the loss column. With 12 periods, the name is at
                // 0, the periods at 1–12, and the loss at 13.
                int lastMonthIndex = dataTable.Columns.Count; //because there's already a column for portfolio name 

                // The loss column, when present, comes after every period column.
                if (hasLossValue)
                {
                    DataColumn loss_column = dataTable.Columns.Add(
                        EvdeNor.Utility.PortfolioAttributeTypeToString(TPortfolioAttributeType.TPortfolioAttributeType_ClientOptimalityLoss), 
                        typeof(Double));
                }

                // One row per bundle column, in bundle order rather than IncludedPortfolioIDs
                // order.
                for (int i = 0; i < bundle.MessageArray.GetLength(1); i++)
                {
                    PortfolioAttributeMessage message = new PortfolioAttributeMessage(bundle.MessageArray[0, i]);
                    DataRow row = dataTable.NewRow();
                    // Names come from the primer list, and an unknown ID throws
                    // KeyNotFoundException.
                    row[nameColumn] = allPortfolios[message.PortfolioID];
                    MatrixData matrixData = null;
                    if (message.HasData(TMessageData.Data))
                    {
                        matrixData = (MatrixData)message.GetData(TMessageData.Data);

                        for (int j = 1; j < lastMonthIndex; j++)
                        {
                            // Reads a one-dimensional vector: element j - 1 fills period column j.
                            row[j] = matrixData.Value.GetValue(j-1);
                        }

                        if (hasLossValue)
                        {
                            // A portfolio whose row-0 message has no data gets no loss value
                            // either, because this sits inside the data check.
                            row[lastMonthIndex] = ((DoubleData)bundle.MessageArray[2, i].GetData(TMessageData.Data)).Value;
                        }
                    }
                    // Rows are added even without data, so such a portfolio appears with only its
                    // name.
                    dataTable.Rows.Add(row);
                }

                m_chartCreator.CreateBarChart(nav.Clone(), 
                    dataTable, 
                    Utility.GetChartWidth(nav.Clone()),
                    Utility.GetChartHeight(nav.Clone()),
                    Utility.GetChartTitle(nav.Clone()), 
                    Utility.GetShowLegend(nav.Clone()),
                    Utility.GetChartTextColor(nav.Clone()),
                    Utility.GetYAxisFormat(nav.Clone()),
                    Utility.GetYAxisPrecision(nav.Clone()), 
                    Utility.GetXAxisLabel(nav.Clone()),
                    Utility.GetYAxisLabel(nav.Clone()));
            }        
        }

        /// <summary>
        /// Collects one wealth-distribution series per bundle column into a typed dataset, keeping
        /// the bundle's portfolio order for the chart.
        /// </summary>
        private void GetWealthDistributionChartCallback(Object navigator, IBundledMessage bundle)
        {
            // Empty bundles are skipped, leaving the node untouched.
            if (bundle.Successful &&
                bundle.Rows > 0 &&
                bundle.Columns > 0)
            {
                XPathNavigator nav = navigator as XPathNavigator;

                WealthAnalysisDataSet dataSet = new WealthAnalysisDataSet();
                List<IntData> sortedIDs = new List<IntData>();
                for (int i = 0; i < bundle.Columns; i++)
                {
                    PortfolioAttributeMessage message = new PortfolioAttributeMessage(bundle.MessageArray[0, i]);
                    sortedIDs.Add(new IntData(message.PortfolioID));
                    // Only row 0 of the bundle is read. Each column supplies one portfolio's
                    // matrix, which PopulateWealthDistributionTable adds to the shared dataset
                    // under the portfolio's name.
                    PopulateWealthDistributionTable(
                        message.PortfolioID, message.MatrixData, m_AllPortfolios[message.PortfolioID], dataSet);
                }

                m_chartCreator.CreateWealthDistributionChart(nav.Clone(), 
                    dataSet, 
                    sortedIDs, 
                    Utility.GetChartWidth(nav.Clone()), 
                    Utility.GetChartHeight(nav.Clone()),
                    Utility.GetShowLegend(nav.Clone()));
            }
        }

        /// <summary>
        /// Five fixed confidence rows. Matrix column j of each portfolio fills row j, so values
        /// must come in the order 5%, 25%, 50%, 75%, 95%.
        /// </summary>
        private void GetWealthDistributionTableCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful &&
                bundle.Rows > 0 &&
                bundle.Columns > 0)
            {
                XPathNavigator nav = navigator as XPathNavigator;
                
                DataTable dataTable = new DataTable();
                DataColumn confidenceLevelColumn = dataTable.Columns.Add("Confidence", typeof(String));
                confidenceLevelColumn.Caption = "Confidence";
                // The five rows exist before any data is read, so row index j maps to the j-th
                // confidence label.
                DataRow confidenceRow = dataTable.Rows.Add();
                confidenceRow[confidenceLevelColumn] = "5%"; 
                confidenceRow = dataTable.Rows.Add();
                confidenceRow[confidenceLevelColumn] = "25%";
                confidenceRow = dataTable.Rows.Add();
                confidenceRow[confidenceLevelColumn] = "50%";
                confidenceRow = dataTable.Rows.Add();
                confidenceRow[confidenceLevelColumn] = "75%";
                confidenceRow = dataTable.Rows.Add();
                confidenceRow[confidenceLevelColumn] = "95%";


                for (int i = 0; i < bundle.Columns; i++)
                {
                    //Add this to the data table
                    PortfolioAttributeMessage attributeMessage = new PortfolioAttributeMessage(bundle.MessageArray[0, i]);
                    // Columns are named by portfolio ID, so a portfolio appearing in two bundle
                    // columns throws DuplicateNameException.
                    DataColumn column = dataTable.Columns.Add(attributeMessage.PortfolioID.ToString(), typeof(double));
                    
                    // Throws KeyNotFoundException if the ID is not in m_AllPortfolios.
                    column.Caption = m_AllPortfolios[attributeMessage.PortfolioID];
                    
                    //Add the matrix to the data table
                    if (attributeMessage.MatrixData.IsValidData())
                    {
                        Array array = attributeMessage.MatrixData.Value;
                        // Reads row 0 of the matrix only. A matrix with more than five columns
                        // throws IndexOutOfRangeException at Rows[5].
                        for (int j = 0; j < array.GetLength(1); j++)
                        {
                            dataTable.Rows[j][column] = array.GetValue(0, j);
                        }
                    }
                }
                TableCreator.CreateTableXML(
                    nav.Clone(),
                    dataTable,
                    true,
                    false,
                    Utility.GetIsNarrowTableHeading(nav.Clone()));
            }        
        }

        /// <summary>
        /// Builds the WealthPotential table of a wealth dataset, with dates from the primer and one
        /// series per bundle column, and draws it as a line chart.
        /// </summary>
        private void GetWealthChartCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful &&
                bundle.Rows > 0 &&
                bundle.Columns > 0)
            {
                XPathNavigator nav = navigator as XPathNavigator;
                WealthAnalysisDataSet dataSet = new WealthAnalysisDataSet();
                // Only the WealthPotential table of the dataset is filled and charted.
                WealthAnalysisDataSet.WealthPotentialDataTable dataTable = dataSet.WealthPotential;

                // The primer message supplies the date vector that sets the rows before any
                // portfolio series is added.
                InitializeDataTableWithDateVector(dataTable, new ScenarioVariableMessage(bundle.PrimerMessage));

                // Each portfolio adds its series to the same table, captioned from
                // m_AllPortfolios, and an ID missing there throws KeyNotFoundException.
                for (int i = 0; i < bundle.Columns; i++)
                {
                    //Add this to the data table
                    PortfolioAttributeMessage message = new PortfolioAttributeMessage(bundle.MessageArray[0, i]);
                    PopulateTimeVaryingWealthStatisticDataTable(dataTable, message.PortfolioID, message.MatrixData, m_AllPortfolios[message.PortfolioID]);
                }

                m_chartCreator.CreateLineChart(nav.Clone(), 
                    dataTable, 
                    Utility.GetChartWidth(nav.Clone()), 
                    Utility.GetChartHeight(nav.Clone()), 
                    Utility.GetChartTitle(nav.Clone()), 
                    Utility.GetShowLegend(nav.Clone()),
                    Utility.GetChartTextColor(nav.Clone()),
                    Utility.GetYAxisFormat(nav.Clone()),
                    Utility.GetYAxisPrecision(nav.Clone()), 
                    Utility.GetXAxisLabel(nav.Clone()),
                    Utility.GetYAxisLabel(nav.Clone()));
            }
        }

        /// <summary>
        /// Draws a tulip chart of one portfolio's wealth distribution, with the confidence interval
        /// and frequency taken from fixed bundle positions.
        /// </summary>
        private void GetWealthDistributionTulipChartCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful &&
                bundle.Rows > 0 &&
                bundle.Columns > 0)
            {
                XPathNavigator nav = navigator as XPathNavigator;

                WealthAnalysisDataSet dataSet = new WealthAnalysisDataSet();
                WealthAnalysisDataSet.WealthDistributionTulipDataTable dataTable = dataSet.WealthDistributionTulip;

                // Dates are loaded from the primer before the distribution matrix is added.
                InitializeDataTableWithDateVector(dataTable, new ScenarioVariableMessage(bundle.PrimerMessage));

                // Fixed bundle layout: [0,0] confidence interval, [0,1] frequency, [0,2] the
                // portfolio's distribution matrix.
                double confidenceInterval = (double)(DoubleData)bundle.MessageArray[0, 0].GetData(TMessageData.Data);
                TFrequency frequency = (TFrequency)((EnumData)bundle.MessageArray[0, 1].GetData(TMessageData.Data)).Value.Value;
                PortfolioAttributeMessage message = new PortfolioAttributeMessage(bundle.MessageArray[0, 2]);
                // Only one portfolio's distribution is charted, so any bundle columns after 2 are
                // not read.
                PopulateWealthDistributionTulipTable(message.MatrixData, dataSet);

                m_chartCreator.CreateWealthDistributionTulipChart(nav.Clone(),
                    dataSet, 
                    confidenceInterval, 
                    frequency,
                    Utility.GetChartWidth(nav.Clone()), 
                    Utility.GetChartHeight(nav.Clone()), 
                    Utility.GetShowLegend(nav.Clone()));
                // One-shot: later change notifications for this callback ID do not redraw the
                // chart.
                DeregisterComponentByCallbackID((int)bundle.CallbackID);
            }
        }

        /// <summary>
        /// Sums monthly cash flows per portfolio. A row is written at the first month, at each
        /// December and at the last date, each holding the total since the previous row.
        /// </summary>
        private void GetCashFlowsTableCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful &&
                bundle.Rows > 0 &&
                bundle.Columns > 0)
            {
                XPathNavigator nav = navigator as XPathNavigator;

                DataTable dataTable = new DataTable();
                
                // Both scenario requests run synchronously on every invocation, before any table
                // content is built.
                ScenarioVariableMessage dates_Request = new ScenarioVariableMessage
                    {
                        Subject = TMessageSubject.ScenarioVariable,
                        Action = TMessageAction.Get,
                        ParameterID = TScenarioParameterID.TScenarioParameterID_PortfolioDateRange
                    };
                ScenarioVariableMessage dates_message = new ScenarioVariableMessage(HandleMessageSynchronous(dates_Request));
                
                ScenarioVariableMessage reinvestment_Request = new ScenarioVariableMessage
                    {
                        Subject = TMessageSubject.ScenarioVariable,
                        Action = TMessageAction.Get,
                        ParameterID = TScenarioParameterID.TScenarioParameterID_ReinvestIncome
                    };
                ScenarioVariableMessage reinvestment_message = new ScenarioVariableMessage(HandleMessageSynchronous(reinvestment_Request));

                // If either request fails, the table node is left unchanged.
                if(dates_message.Successful &&
                    reinvestment_message.Successful)
                {
                    // Index i of this list pairs with month i of every series.
                    List<DateData> monthlyDateCollection = ((CollectionData<LongKey, DateData>)dates_message.GetData(TMessageData.Data)).GetSortedList();

                    double? reinvestNum = reinvestment_message.DoubleValue;
                    if (reinvestNum != null)
                    {
                        double reinvestment = (double)reinvestment_message.DoubleValue;
                    }

                    // Dates are stored as MM/yyyy text, which is why the column type is String.
                    DataColumn monthColumn = dataTable.Columns.Add("Date", typeof(String));
	                monthColumn.Caption = "Date";

                    Dictionary<int, MatrixData> outputDictionary = new Dictionary<int, MatrixData>();
                    Dictionary<int, double> lastYearOutputDictionary = new Dictionary<int, double>();

                    int numberOfMonths = 0;
                    for (int j = 0; j < bundle.Columns; j++)
                    {
                        //Dictionary versions
                        PortfolioAttributeMessage message = new PortfolioAttributeMessage(bundle.MessageArray[0, j]);
                        // A failed portfolio message gets no column at all.
                        if (message.Successful)
                        {
                            // A successful message with invalid data still gets a column, which
                            // stays empty.
                            DataColumn portfolioColumn = dataTable.Columns.Add(message.PortfolioID.ToString(), typeof(Double));
                            portfolioColumn.Caption = m_AllPortfolios[message.PortfolioID];
                            if (message.MatrixData.IsValidData())
                            {
                                // Dictionary.Add throws ArgumentException if the same portfolio ID
                                // appears twice.
                                outputDictionary.Add(message.PortfolioID, message.MatrixData);
                                // The month count is taken from the last portfolio with valid
                                // data, and all series are read to that length.
                                numberOfMonths = message.MatrixData.Value.GetLength(1);
                            }
                        }
                    }

                    // Running totals start at 0 for each portfolio with valid data.
                    foreach (int key in outputDictionary.Keys)
                    {
                        lastYearOutputDictionary[key] = 0;
                    }

                    for (int i = 0; i < numberOfMonths; i++)
                    {
                        foreach (int key in outputDictionary.Keys)
                        {
                            // The cast needs a two-dimensional double array, and month i is read
                            // from row 0, column i. A series shorter than numberOfMonths throws
                            // IndexOutOfRangeException.
                            lastYearOutputDictionary[key] += ((double[,])outputDictionary[key].Value)[0, i];
                        }
                        // For dates Jan 2010 to Mar 2011, rows appear for 01/2010 (January alone),
                        // 12/2010 (February to December) and 03/2011 (January to March).
                        if (i == 0 || i == monthlyDateCollection.Count - 1 || monthlyDateCollection[i].Value.Value.Month == 12)
                        {
                            // The last-date row is written only when i reaches
                            // monthlyDateCollection.Count - 1, so the series must be as long as
                            // the date list for the final partial year to appear. If the date list
                            // is shorter than the series, the indexer throws.
                            DataRow row = dataTable.Rows.Add();
                            row[monthColumn] = monthlyDateCollection[i].Value.Value.ToString("MM/yyyy");

                            foreach (int key in outputDictionary.Keys)
                            {
                                row[key.ToString()] = lastYearOutputDictionary[key];
                            }

                            // Resets the running totals after each written row, so every row holds
                            // only its own span.
                            foreach (int key in outputDictionary.Keys)
                            {
                                // Resetting inside the row branch keeps months after a written row
                                // out of that row's total.
                                lastYearOutputDictionary[key] = 0;
                            }
                        }
                    }

                     // The header flag is fixed to true, and the narrow-heading flag is read from
                     // the node.
                     TableCreator.CreateTableXML(
                                nav.Clone(),
                                dataTable,
                                true,
                                false,
                                Utility.GetIsNarrowTableHeading(nav.Clone()));
                }
            }
        }

        /// <summary>
        /// Each portfolio adds a date and value column pair, named "d&lt;ID&gt;" and "v&lt;ID&gt;".
        /// Rows are shared by position, so row k holds the k-th entry of every series, whatever its
        /// date.
        /// </summary>
        private void GetPortfolioTrackRecordChartCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful &&
               bundle.Rows > 0 &&
               bundle.Columns > 0)
            {
                XPathNavigator nav = navigator as XPathNavigator;

                DataTable dataTable = new DataTable();

                for (int i = 0; i < bundle.Columns; ++i)
                {
                    // Only row 0 of the bundle is read, one portfolio per column.
                    PortfolioAttributeMessage m = new PortfolioAttributeMessage(bundle.MessageArray[0, i]);

                    if (m.Successful)
                    {
                        // The as cast gives null for any other data type, which skips that
                        // portfolio silently.
                        CollectionData<DateTimeKey, DoubleData> data = m.GetData(TMessageData.Data) as CollectionData<DateTimeKey, DoubleData>;
                        if (data != null)
                        {
                            // Column names are the ID prefixed with d and v, so an ID appearing
                            // twice throws DuplicateNameException.
                            DataColumn colDate = new DataColumn("d" + m.PortfolioID, typeof(DateTime));
                            DataColumn colReturn = new DataColumn("v" + m.PortfolioID, typeof(double));
                            colReturn.Caption = m_AllPortfolios[m.PortfolioID];

                            dataTable.Columns.AddRange(new DataColumn[] { colDate, colReturn });
                            int index = 0;
                            // Entries are taken in the dictionary's enumeration order, which
                            // decides the row each one lands in.
                            foreach (KeyValuePair<DateTimeKey, DoubleData> kvp in data.Dictionary)
                            {
                                DataRow row;
                                // The table grows to the length of the longest series, and shorter
                                // series leave DBNull in the extra rows.
                                if (index >= dataTable.Rows.Count)
                                {
                                    row = dataTable.NewRow();
                                    dataTable.Rows.Add(row);
                                }
                                else
                                {
                                    row = dataTable.Rows[index];
                                }
                                row[colDate] = kvp.Key.m_DateTime;
                                // .Value.Value throws InvalidOperationException for a null return.
                                row[colReturn] = kvp.Value.Value.Value;
                                index++;
                            }
                        }
                    }
                }

                m_chartCreator.CreateTrackRecordChart(nav.Clone(), 
                    dataTable, 
                    Utility.GetChartWidth(nav.Clone()), 
                    Utility.GetChartHeight(nav.Clone()), 
                    Utility.GetChartTitle(nav.Clone()), 
                    Utility.GetShowLegend(nav.Clone()),
                    Utility.GetChartTextColor(nav.Clone()),
                    Utility.GetYAxisFormat(nav.Clone()),
                    Utility.GetYAxisPrecision(nav.Clone()));
            }
        }

        /// <summary>
        /// Non-frontier portfolios write into the first row, in their own _Return and _Risk
        /// columns. Each frontier point adds its own row, filling only the EF columns.
        /// </summary>
        private void GetEfficientFrontierChartCallback(Object navigator, IBundledMessage bundle)
        {
            if (bundle.Successful &&
                bundle.Rows > 0 &&
                bundle.Columns > 0)
            {
                XPathNavigator nav = navigator as XPathNavigator;

                DataTable dataTable = new DataTable();
                // Both the names and the frontier flags come from the primer's portfolio list.
                Dictionary<int, string> allPortfolios = this.InitializePortfolioIDToNameDictionary(new PortfoliosMessage(bundle.PrimerMessage));

                Dictionary<int, bool> isEFFrontier = this.InitializePortfolioIDToEffFrontierDictionary(new PortfoliosMessage(bundle.PrimerMessage));

                //Here we create one column per portfolio id for returns and risks
                foreach (int portfolioID in IncludedPortfolioIDs)
                {
                    // Column pairs are created up front for every included portfolio, including
                    // those whose values turn out to be NaN.
                    DataColumn portfolioReturnColumn = dataTable.Columns.Add(portfolioID.ToString() + "_Return", typeof(Double));
                    portfolioReturnColumn.Caption = allPortfolios[portfolioID];
                    DataColumn portfolioRiskColumn = dataTable.Columns.Add(portfolioID.ToString() + "_Risk", typeof(Double));
                    portfolioRiskColumn.Caption = allPortfolios[portfolioID];
                }

                //Now create some columns for the edge.  These will be the left over portfolios
                string efHeader = "EF_Return";
                string riskHeader = "EF_Risk";
                DataColumn efReturnColumn = dataTable.Columns.Add(efHeader, typeof(Double));
                efReturnColumn.Caption = "Efficient Frontier";
                DataColumn efRiskColumn = dataTable.Columns.Add(riskHeader, typeof(Double));
                efRiskColumn.Caption = "Efficient Frontier";

                //just one row for now
                DataRow row = dataTable.Rows.Add();

                for (int i = 0; i < bundle.MessageArray.GetLength(1); i++)
                {
                    PortfolioAttributeMessage returnMessage = new PortfolioAttributeMessage(bundle.MessageArray[0, i]);
                    PortfolioAttributeMessage riskMessage = new PortfolioAttributeMessage(bundle.MessageArray[1, i]);
                    // The explicit cast throws InvalidOperationException when the return is null.
                    // The risk check below casts the same way.
                    Double returnNumeric = (double)returnMessage.DoubleValue;
                    if (!double.IsNaN(returnNumeric) &&
                        !double.IsNaN((double)riskMessage.DoubleValue))
                    {
                        // Throws if the portfolio ID is missing from the frontier map built from
                        // the primer list.
                        if (!isEFFrontier[returnMessage.PortfolioID])
                        {

                            //Grab the return value and append it to the table
                            string returnString = returnMessage.PortfolioID + "_Return";
                            // The column must exist, so a non-frontier portfolio outside
                            // IncludedPortfolioIDs throws ArgumentException from the row indexer.
                            row[returnString] = returnMessage.DoubleValue;

                            //Grab the risk value and append it to the table
                            string riskString = riskMessage.PortfolioID + "_Risk";
                            // Uses the risk message's own ID, which must match the return
                            // message's ID in the same bundle column.
                            row[riskString] = riskMessage.DoubleValue;
                        }
                        else
                        {
                            //Add row to data table
                            DataRow efRow = dataTable.NewRow();

                            //Grab the edge value
                            efRow[efHeader] = returnMessage.DoubleValue;

                            //Grab the risk value and append it to the table
                            efRow[riskHeader] = riskMessage.DoubleValue;

                            //add row to table
                            dataTable.Rows.Add(efRow);
                        }
                    }
                }
                // With two included non-frontier portfolios and three frontier points, the table
                // has four rows: row 0 with the two column pairs, then one row per frontier point
                // with only EF_Return and EF_Risk set.
                m_chartCreator.CreateEfficientFrontierChart(
                    nav.Clone(),
                    dataTable,
                    Utility.GetChartWidth(nav.Clone()),
                    Utility.GetChartHeight(nav.Clone()),
                    Utility.GetChartTitle(nav.Clone()),
                    Utility.GetShowLegend(nav.Clone()),
                    Utility.GetChartTextColor(nav.Clone()),
                    Utility.GetXAxisLabel(nav.Clone()),
                    Utility.GetYAxisLabel(nav.Clone()));
            }
        }

        #endregion Charts

        #region Change Notifications

        // Portfolios
        public void OnPortfoliosExternalObjectChange(Object navigator, OnExternalObjectChangeMessage m)
        {
            // Any change to the portfolios triggers a fresh portfolio request under the same
            // callback ID.
            this.GetPortfolios(m.CallbackID);
        }

        // Portfolio Attribute
        public void OnPortfolioAttributeExternalObjectChange(Object navigator, OnExternalObjectChangeMessage m)
        {
            // The as cast yields null for other message types, and the property reads below then
            // throw NullReferenceException.
            OnPortfolioAttributesExternalObjectChangeMessage portfolioAttributeDetails = m as OnPortfolioAttributesExternalObjectChangeMessage;
            // Refetches the changed attribute for the current scenario.
            this.GetPortfolioAttribute(portfolioAttributeDetails.AttributeType,
                                        portfolioAttributeDetails.CallbackID,
                                        portfolioAttributeDetails.PortfolioID,
                                        TScenarioID.Default);
        }

        /// <summary>
        /// Fetches the changed return estimate again for the asset, under the same callback ID.
        /// </summary>
        public void OnAssetReturnEstimateExternalObjectChange(Object navigator, OnExternalObjectChangeMessage m)
        {
            // A message of any other type makes data null, and the next line then throws
            // NullReferenceException.
            var data = m as OnAssetReturnEstimatesExternalObjectChangeMessage;
            GetReturnEstimate(data.AssetID, data.DirtyEstimateType, data.CallbackID);
        }

        /// <summary>
        /// Fetches the changed risk estimate again for the asset, under the same callback ID.
        /// </summary>
        public void OnAssetRiskEstimateExternalObjectChange(Object navigator, OnExternalObjectChangeMessage m)
        {
            var data = m as OnAssetRiskEstimatesExternalObjectChangeMessage;
            GetRiskEstimate(data.AssetID, data.DirtyEstimateType, data.CallbackID);
        }

                
        /// <summary>
        /// Fetches the changed asset attribute again by asset ID and attribute type.
        /// </summary>
        public void OnAssetAttributeExternalObjectChange(Object navigator, OnExternalObjectChangeMessage m)
        {
            OnAssetAttributesExternalObjectChangeMessage assetAttributeDetails = m as OnAssetAttributesExternalObjectChangeMessage;
            this.GetAssetAttribute(assetAttributeDetails.AssetID,
                                   assetAttributeDetails.AttributeType,
                                   assetAttributeDetails.CallbackID);
        }
        /// <summary>
        /// Registered for elements whose content is not refreshed on change. The notification is
        /// accepted and dropped.
        /// </summary>
        public void DummyExternalObjectChange(Object navigator, OnExternalObjectChangeMessage m)
        {
            // do nothing
        }
        #endregion Change Notifications

        #region Properties
        /// <summary>
        /// Read-only access to the fixed colour set in the field initializer.
        /// </summary>
        public Color CurrentPortfolioColor
        {
            get { return m_CurrentPortfolioColor; }
        }
        public Color BenchmarkOnePortfolioColor
        {
            get { return m_BenchmarkOnePortfolioColor; }
        }
        public Color BenchmarkTwoPortfolioColor
        {
            get { return m_BenchmarkTwoPortfolioColor; }
        }
        /// <summary>
        /// Stored only; no method in this class reads it.
        /// </summary>
        public String DisplayFormatString
        {
            get { return m_DisplayFormatString; }
            set { m_DisplayFormatString = value; }
        }
        public String EditFormatString
        {
            get { return m_EditFormatString; }
            set { m_EditFormatString = value; }
        }
        public String MaskString
        {
            get { return m_MaskString; }
            set { m_MaskString = value; }
        }
        /// <summary>
        /// Settable, but StartNewReport replaces the value at the start of each report.
        /// </summary>
        public String OutputFilePath
        {
            get { return m_OutputFilePath; }
            set { m_OutputFilePath = value; }
        }
        /// <summary>
        /// Returns the stored list itself, so a caller that modifies it changes what later
        /// callbacks iterate over.
        /// </summary>
        public List<Int32> IncludedPortfolioIDs
        {
            get { return m_IncludedPortfolioIDs; }
        }
        /// <summary>
        /// Returns the dictionary passed to StartNewReport, not a copy.
        /// </summary>
        public Dictionary<Int32, String> AllPortfolios
        {
            get { return m_AllPortfolios; }
        }
        public Int32 IPSPortfolioID
        {
            get { return m_IPSPortfolioID; }
        }
        public Dictionary<String, String> Assets
        {
            get { return m_Assets; }
        }
        public Boolean SecondClient
        {
            get { return m_SecondClient; }
        }

        /// <summary>
        /// Fixed for the duration of a report, since it is set only in StartNewReport.
        /// </summary>
        public Boolean ShowRealWealth
        {
            get { return m_ShowRealWealth; }
        }

        /// <summary>
        /// Read from the session's system preferences on each access. The cast throws
        /// InvalidCastException if the stored preference is not a string.
        /// </summary>
        public String CustomReportsPath
        {
            get { return (String)m_Session.Preferences.GetSystemPreference(TSystemPreferences.CustomReportTemplateLocation); }
        }

        /// <summary>
        /// The fallback folder that InitializeColorPaletteForChart uses when the custom stylesheet
        /// is absent.
        /// </summary>
        public String ZenrifenReportsPath
        {
            get { return (String)m_Session.Preferences.GetSystemPreference(TSystemPreferences.ZenrifenReportTemplateLocation); }
        }

        /// <summary>
        /// Null until StartNewSubreport is first called.
        /// </summary>
        public String CurrentSubReport { get { return m_CurrentSubReport; } }

        public DevExpress.XtraCharts.Palette ChartPalette
        {
            get
            {
                // The palette is read from the stylesheet only on first access and is then reused
                // for the life of this controller.
                if (m_chartPalette == null)
                {
                    // An exception here leaves the field null, so the next read tries the
                    // stylesheet again.
                    m_chartPalette = InitializeColorPaletteForChart();
                }
                return m_chartPalette;
            }
        }
        #endregion Properties
    }
}
