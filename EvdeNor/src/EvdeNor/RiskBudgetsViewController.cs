/*
 * Backs the risk budgets screens: it owns two datasets, fills a list box and a chart with one
 * entry per risk budget type, turns a portfolios message into per-asset weight rows, and passes
 * user edits and attribute requests to the base class's scenario calls. Several calls depend on
 * order. InitializeRiskBudgetsDataSet must run before InitializeSummaryGridPortfolioAttributes or
 * PopulateRiskBudgetsTable, because both read m_riskBudgetsDataSet.
 * InitializeSummaryGridPortfolioAttributes must run before GetPortfolioAttributesForSummaryGrid,
 * which loops over the map it builds. Results of the attribute requests come back through the
 * TGUIElementID callback passed in, not through a return value.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BelteTroTypes;
using WPA30Messaging;
using WPA30Session;
using EvdeNor.Datasets;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace EvdeNor
{
    /// <summary>
    /// The ViewController for the "Risk Budgets" screens.
    /// </summary>
    public class RiskBudgetsViewController : ViewController
    {
        /**********************************************************************
        ***********************************************************************
         * Instance Variables
        ***********************************************************************
        **********************************************************************/
        #region Instance Variables
        // DataSets
        protected PortfoliosDataSet m_portfoliosDataSet;
        /// <summary>
        /// Null until InitializeRiskBudgetsDataSet creates it; the summary map builder and
        /// PopulateRiskBudgetsTable read it without a null check.
        /// </summary>
        protected RiskBudgetsDataSet m_riskBudgetsDataSet;

        // The selected portfolio
        protected int m_selectedPortfolioId;

        // Known portfolio attributes for the summary grid
        protected Dictionary<TPortfolioAttributeType, string[]> m_summaryAttributes;
        #endregion Instance Variables

        /**********************************************************************
        ***********************************************************************
         * Constructors
        ***********************************************************************
        **********************************************************************/
        #region Constructors

        /// <summary/>
        public RiskBudgetsViewController(WPA30Session.Session session)
            : base(session)
        {
        }
        #endregion Constructors

        /**********************************************************************
        ***********************************************************************
         * Initializers
        ***********************************************************************
        **********************************************************************/
        #region Initializers
        public void InitializeRiskBudgetTypeListBox(
            DevExpress.XtraEditors.ListBoxControl listBox)
        {
            // Display strings are collected in Enum.GetValues order, which sorts by the enum's
            // underlying value, so list position follows that order rather than declaration order.
            List<string> budgetTypes = new List<string>();

            foreach(TRiskBudgetsType budgetType in Enum.GetValues(
                typeof(TRiskBudgetsType)))
            {
                budgetTypes.Add(Utility.RiskBudgetsTypeToString(budgetType));
            }

            // Tag is non-null only while Clear and AddRange replace the items and is reset to null
            // at the end, which marks the control as being refilled for that span.
            listBox.Tag = new Object();
            listBox.Items.Clear();
            listBox.Items.AddRange(budgetTypes.ToArray());
            listBox.Tag = null;
        }

        /// <summary/>
        public void InitializeSummaryGridPortfolioAttributes()
        {
            // Populate a dictionary that maps individual portfolio attributes to summary grid cells
            m_summaryAttributes =
                new Dictionary<TPortfolioAttributeType, string[]>();
            // Each entry maps an attribute to a pair {row label, column name} of the summary
            // table. For example, PortfolioTrackingErrorTwo maps to {"Risk", RelativeTwo column}.
            // A new dictionary is built on every call, so calling again replaces the map rather
            // than failing on duplicate keys in Dictionary.Add.
            RiskBudgetsDataSet.SummaryDataTable tSummary =
                m_riskBudgetsDataSet.Summary;

            // Risk rows
            m_summaryAttributes.Add(TPortfolioAttributeType.PortfolioRisk,
                new string[] { "Risk", tSummary.AbsoluteColumn.ColumnName });
            // In the Risk row, the two tracking errors fill the relative and second relative
            // columns, beside absolute risk.
            m_summaryAttributes.Add(TPortfolioAttributeType.PortfolioTrackingErrorOne,
                new string[] { "Risk", tSummary.RelativeColumn.ColumnName });
            m_summaryAttributes.Add(TPortfolioAttributeType.PortfolioTrackingErrorTwo,
                new string[] { "Risk", tSummary.RelativeTwoColumn.ColumnName });

            // Return rows
            m_summaryAttributes.Add(TPortfolioAttributeType.PortfolioReturn,
                new string[] { "Return", tSummary.AbsoluteColumn.ColumnName });
            m_summaryAttributes.Add(TPortfolioAttributeType.RelativeReturnRB,
                new string[] { "Return", tSummary.RelativeColumn.ColumnName });
            m_summaryAttributes.Add(TPortfolioAttributeType.ReturnRelativeIB,
                new string[] { "Return", tSummary.RelativeTwoColumn.ColumnName });

            // VAR rows
            m_summaryAttributes.Add(TPortfolioAttributeType.ValueAtRiskPortfolioProportional,
                new string[] { "End-of-horizon VaR", tSummary.AbsoluteColumn.ColumnName });
            // The two VaR rows map only absolute and relative columns, so their RelativeTwo cells
            // get no attribute. Ten attributes are mapped in total.
            m_summaryAttributes.Add(TPortfolioAttributeType.ValueAtRiskPositionProportional,
                new string[] { "End-of-horizon VaR", tSummary.RelativeColumn.ColumnName });
            m_summaryAttributes.Add(TPortfolioAttributeType.ContinuousValueAtRiskPortfolioProportional,
                new string[] { "Within-horizon VaR", tSummary.AbsoluteColumn.ColumnName });
            m_summaryAttributes.Add(TPortfolioAttributeType.ContinuousValueAtRiskPositionProportional,
                new string[] { "Within-horizon VaR", tSummary.RelativeColumn.ColumnName });
        }


        #region CreateDataSet...
        /// <summary>
        /// Creates the dataset only on the first call. Later calls keep the existing instance and
        /// whatever data it already holds.
        /// </summary>
        protected void InitializePortfoliosDataSet()
        {
            if (m_portfoliosDataSet == null)
            {
                m_portfoliosDataSet = new EvdeNor.Datasets.PortfoliosDataSet();
            }
        }

        /// <summary>
        /// Same lazy creation as above. InitializeRiskBudgetsChart also calls it, but only when the
        /// chart has at least one series.
        /// </summary>
        protected void InitializeRiskBudgetsDataSet()
        {
            if (m_riskBudgetsDataSet == null)
            {
                m_riskBudgetsDataSet = new EvdeNor.Datasets.RiskBudgetsDataSet();
            }
        }
        #endregion CreateDataSet...


        /// <summary>
        /// The table is cleared first, so each message replaces the previous rows instead of adding
        /// to them. The message's lists are read as parallel arrays, and Weights is indexed
        /// [portfolio][asset]. For example, three portfolios, one of them NotOnFrontier, and four
        /// assets give 2 × 4 = 8 rows. If EfficientFrontier, Weights, AssetDisplayNames or a
        /// Weights row is shorter than the counts used, indexing throws.
        /// </summary>
        protected void PopulateRiskBudgetsTable(IPortfoliosMessage m)
        {
            RiskBudgetsDataSet.RiskBudgetsDataTable tRB = m_riskBudgetsDataSet.RiskBudgets;
            tRB.Clear();
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                if (m.EfficientFrontier[i] != TPortfolioType.NotOnFrontier)
                {
                    for (int j = 0; j < m.AssetIDs.Count; j++)
                    {
                        RiskBudgetsDataSet.RiskBudgetsRow r = tRB.NewRiskBudgetsRow();
                        r.AssetID = m.AssetIDs[j];
                        r.AssetDisplayName = m.AssetDisplayNames[j];
                        r.PortfolioID = m.PortfolioIDs[i];
                        r.Weight = m.Weights[i][j];
                        tRB.AddRiskBudgetsRow(r);
                    }
                }
            }
        }

        /// <summary>
        /// The chart's first series serves as a template, so its look is kept. The chart ends up
        /// with one clone per budget type, named by the enum's ToString rather than the Utility
        /// display string. If the chart has no series, nothing changes and the dataset is not
        /// created either.
        /// </summary>
        public void InitializeRiskBudgetsChart(DevExpress.XtraCharts.ChartControl chart)
        {
            if (chart.Series.Count > 0)
            {
                InitializeRiskBudgetsDataSet();
                DevExpress.XtraCharts.Series protoSeries =
                    (DevExpress.XtraCharts.Series)chart.Series[0].Clone();
                // These settings carry into every clone, so all the per-type series start hidden
                // and out of the legend.
                protoSeries.ShowInLegend = false;
                protoSeries.Visible = false;
                chart.Series.Clear();
                foreach (TRiskBudgetsType budgetType in Enum.GetValues(typeof(TRiskBudgetsType)))
                {
                    // Each series is cloned from the prototype, not from the previous one, so the
                    // series don't share state with each other.
                    DevExpress.XtraCharts.Series s = (DevExpress.XtraCharts.Series)protoSeries.Clone();
                    s.Name = budgetType.ToString();
                    chart.Series.Add(s);
                }
            }
        }
        #endregion Initializers

        /**********************************************************************
                ***********************************************************************
                 * Change portfolio attribute delegates
        ***********************************************************************
        **********************************************************************/
        #region Change portfolio attribute delegates
        /// <summary>
        /// Gets the designated portfolio's summary attributes.
        /// </summary>
        /// <param name="portfolioID">The portfolio for which to retrieve portfolio attributes.</param>
        protected void GetPortfolioAttributesForSummaryGrid(int portfolioID,
            TGUIElementID callback)
        {
            // Throws if InitializeSummaryGridPortfolioAttributes has not run, because
            // m_summaryAttributes is still null. It sends one request per mapped attribute, ten in
            // all, each with the same callback and the default scenario.
            ICollection<TPortfolioAttributeType> keys = m_summaryAttributes.Keys;
            foreach (TPortfolioAttributeType attributeType in keys)
            {
                GetPortfolioAttribute(attributeType, callback,
                    portfolioID, TScenarioID.Default);
            }
        }

        /// <summary>
        /// Unlike the summary request, the four attributes here are fixed and don't depend on
        /// m_summaryAttributes, so this method works before that map is built.
        /// </summary>
        protected void GetPortfolioAttributesForRiskBudgetsGrid(int portfolioID,
            TGUIElementID callback)
        {
            // The budgets and each asset's share of the portfolio's VaR are requested at the end of
            // the horizon and within it, so the grid can show either. Results come back through the given callback element.
            GetPortfolioAttribute(TPortfolioAttributeType.ComponentValueAtRisk,
                callback, portfolioID, TScenarioID.Default);
            GetPortfolioAttribute(TPortfolioAttributeType.ContinuousComponentValueAtRisk,
                callback, portfolioID, TScenarioID.Default);
            GetPortfolioAttribute(TPortfolioAttributeType.MarginalValueAtRisk,
                callback, portfolioID, TScenarioID.Default);
            GetPortfolioAttribute(TPortfolioAttributeType.ContinuousMarginalValueAtRisk,
                callback, portfolioID, TScenarioID.Default);
        }
        #endregion Change portfolio attribute delegates
        #region Simple dataset setters

        /// <summary>
        /// The selection is stored as a default-scenario variable through the base class. This
        /// method does not write m_selectedPortfolioId.
        /// </summary>
        public void SetSelectedPortfolioID(
            int value,
            TGUIElementID id)
        {
            // The guard skips formatting when debug logging is off. The triple braces print
            // literal braces around the formatted values, so {{{2}}} with id X yields "{X}".
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: RiskBudgetsViewController.SetSelectedPortfolioID(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, id);

            SetScenarioVariable(
                 TScenarioParameterID.SelectedPortfolioID,
                 id,
                 value,
                 TScenarioID.Default);
        }

        /// <summary>
        /// The budget type is sent as its underlying int together with the TRiskBudgetsType type,
        /// using the overload that also takes a Type.
        /// </summary>
        public void SetActiveRiskBudgetsType(TRiskBudgetsType budgetType,
            TGUIElementID id)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: RiskBudgetsViewController.SetActiveRiskBudgetsType(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this, budgetType, id);

            SetScenarioVariable(
                TScenarioParameterID.RiskBudgetsType,
                TGUIElementID.RiskBudgetsSetActiveRiskBudgetsType,
                typeof(TRiskBudgetsType),
                (int)budgetType,
                TScenarioID.Default);
        }

        public void SetTimeHorizon(
            double value,
            TGUIElementID id)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: RiskBudgetsViewController.SetTimeHorizon(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, id);

            // The cast gives the argument the static type Nullable<double>, which decides the
            // SetScenarioVariable overload the compiler binds. The other double setters below do
            // the same, while SetSelectedPortfolioID passes a plain int.
            SetScenarioVariable(
                 TScenarioParameterID.TimeHorizon,
                 id,
                 (Nullable<double>)value,
                 TScenarioID.Default);
        }

        public void SetProbabilityThreshold(
            double value,
            TGUIElementID id)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: RiskBudgetsViewController.SetProbabilityThreshold(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, id);

            // The probability threshold is stored as a default-scenario variable in the same way
            // as the time horizon.
            SetScenarioVariable(
                 TScenarioParameterID.ProbabilityThreshold,
                 id,
                 (Nullable<double>)value,
                 TScenarioID.Default);
        }

        public void SetPortfolioValue(
            double value,
            TGUIElementID id)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: RiskBudgetsViewController.SetPortfolioValue(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, id);

            // The portfolio value is stored as a default-scenario variable, following the same
            // pattern as the other double setters.
            SetScenarioVariable(
                 TScenarioParameterID.PortfolioValue,
                 id,
                 (Nullable<double>)value,
                 TScenarioID.Default);
        }

        public void SetIncrement(
            double value,
            TGUIElementID id)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: RiskBudgetsViewController.SetIncrement(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, id);

            // The increment goes through the same nullable-double path, keyed by
            // TScenarioParameterID.Increment.
            SetScenarioVariable(
                 TScenarioParameterID.Increment,
                 id,
                 (Nullable<double>)value,
                 TScenarioID.Default);
        }
        #endregion Simple dataset setters
        #region Properties
        /// <summary />
        public PortfoliosDataSet PortfoliosDataSet
        {
            // Returns null until InitializePortfoliosDataSet has run.
            get { return m_portfoliosDataSet; }
        }

        public RiskBudgetsDataSet RiskBudgetsDataSet
        {
            // Returns null until InitializeRiskBudgetsDataSet has run, either directly or through
            // InitializeRiskBudgetsChart on a chart that has series.
            get { return m_riskBudgetsDataSet; }
        }
        #endregion Properties
    }
}
