using System;
using System.Collections.Generic;
using System.Linq;
using WPA30Messaging;
using WPA30Session;
using BelteTroTypes;
using EvdeNor.Datasets;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Nevron.Chart.WinForm;
using Nevron.Chart;
using System.Windows.Forms;
using log4net;
using Oli.Controls;

namespace EvdeNor
{
    /// <summary>
    /// A ViewController class for the Higher Moments View that can trigger calculations of higher-moments attributes for selected portfolios. Closely coupled with Views: HigherMomentsScrenView and CustomizeHigherMomentsAnalysisView.
    /// </summary>
    public class HigherMomentsViewController : ViewController
    {
        private static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger(typeof(HigherMomentsViewController));


        /// <summary>
        /// These data sets stay null until InitializeDataSetsAndTables runs; the constructor does
        /// not create them.
        /// </summary>
        protected PortfoliosDataSet m_portfoliosDataSet;
        protected PortfolioAttributesDataSet m_portfolioAttributesDataSet;
        protected HigherMomentsDataSet m_higherMomentsDataSet;

        /// <summary>
        /// PortfolioID of the optimal portfolio currently selected by the user
        /// </summary>
        protected int m_selectedPortfolioId;
        /// <summary>
        /// The portfolio attributes to show in the summary table.
        /// </summary>
        protected List<TPortfolioAttributeType> m_displayedPortfolioAttributes;
        /// <summary>
        /// The asset attributes to show in the table for individual assets.
        /// </summary>
        protected List<TAssetAttributeType> m_displayedAssetAttributes;
        /// <summary>
        /// Mapping of the attributes shown in the distribution details cards to the corresoponding rows in the distribution details table.
        /// </summary>
        protected Dictionary<TPortfolioAttributeType, int> m_distributionAttributesToRow;

        #region Init methods

        /// <summary>
        /// Constructs an instance of HigherMomentsViewController.
        /// </summary>
        /// <param name="session">The active Session.</param>
        public HigherMomentsViewController(Session session) : base(session)
        {

        }

        /// <summary>
        /// Initialize those data sets and tables that are shared by all the sub-view's of the Higher Moments analysis View.
        /// </summary>
        protected void InitializeDataSetsAndTables()
        {
            // Each data set is created only once, so repeated initialisation keeps existing
            // instances that grids may already be bound to.
            if (m_portfoliosDataSet == null)
            {
                m_portfoliosDataSet = new PortfoliosDataSet();
            }

            if (m_portfolioAttributesDataSet == null)
            {
                m_portfolioAttributesDataSet = new PortfolioAttributesDataSet();
            }

            if (m_higherMomentsDataSet == null)
            {
                m_higherMomentsDataSet = new HigherMomentsDataSet();
            }

            // InitializeSummaryDataTable iterates m_displayedPortfolioAttributes, so
            // InitializeDisplayedAttributesLists must run before this method.
            InitializeSummaryDataTable();
        }

        /// <summary>
        /// Initialize the lists of attributes that ought to be displayed.
        /// </summary>
        protected void InitializeDisplayedAttributesLists()
        {
            m_displayedPortfolioAttributes =
                new List<TPortfolioAttributeType>
                {
                    TPortfolioAttributeType.HigherMomentsSkewness,
                    TPortfolioAttributeType.HigherMomentsExcessKurtosis,
                    TPortfolioAttributeType.AssetExposure,
                    TPortfolioAttributeType.SampleValueAtRisk,
                    TPortfolioAttributeType.SampleProbabilityOfLoss,
                    TPortfolioAttributeType.ExpectedLoss_Threshold,
                    TPortfolioAttributeType.ExpectedGain_Threshold
                };

            m_displayedAssetAttributes =
                new List<TAssetAttributeType>
                {
                    TAssetAttributeType.AssetPoL,
                    TAssetAttributeType.AssetVaR,
                    TAssetAttributeType.AssetES
                };

        }

        /// <summary>
        /// Initialize the dictionary that maps the attributes shown in the distribution details cards to the corresoponding rows in the distribution details table.
        /// </summary>
        protected void InitializeDistributionAttributesToRow()
        {
            // The row numbers skip 2, 5, 6, 8, 11 and 13; those rows of the distribution details
            // table get no value from this map.
            m_distributionAttributesToRow = new Dictionary<TPortfolioAttributeType, int>();

            // Dictionary.Add throws on a repeated key, so each attribute can map to only one row.
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.LPMHigh_Order_3_Gain, 0);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.LPMHigh_Order_3_Loss, 1);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.LogRetLPMHigh_Order_3_Gain, 3);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.LogRetLPMHigh_Order_3_Loss, 4);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.LogRetSkewness, 7);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.AssetExposure, 9);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.ExpectedGainExpectedLoss_Ratio, 10);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.SampleValueAtRisk, 12);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.ExpectedLoss_Threshold, 14);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.ExpectedGain_Threshold, 15);
            m_distributionAttributesToRow.Add(TPortfolioAttributeType.SecondOrderES_Threshold, 16);
        }

        /// <summary>
        /// Initialize the data table that holds the asset attributes for the individual assets' tables in the HigherMomentsDataSet instance.
        /// 
        /// The reason why the individual assets' tables are initialized as rows are added rather than before adding the rows is that individual assets tables are used in scenarios other than this one and thus may have a different set of columns.
        /// </summary>
        protected void InitializeHigherMomentsAssetAttributesDataTable()
        {
            // Clear removes rows only; columns from an earlier call stay, which is why the loop
            // below checks before adding.
            m_higherMomentsDataSet.HigherMomentsAssetAttributes.Clear();
            foreach (TAssetAttributeType attributeEnum in m_displayedAssetAttributes)
            {
                // since there might be duplicates, we need to filter out the ones that have been already added.
                if (!m_higherMomentsDataSet.HigherMomentsAssetAttributes.Columns.Contains(attributeEnum.ToString()))
                {
                    Type attributeType;
                    switch (attributeEnum)
                    {
                        // AssetES gets a string column while every other asset attribute is a
                        // double, so its values must be written as text.
                        case TAssetAttributeType.AssetES:
                            attributeType = typeof(String);
                            break;
                        default:
                            attributeType = typeof(Double);
                            break;
                    }
                    m_higherMomentsDataSet.HigherMomentsAssetAttributes.Columns.Add(attributeEnum.ToString(), attributeType);
                    // The column name is the enum name, so values can be looked up by attribute,
                    // while the caption holds the display text.
                    m_higherMomentsDataSet.HigherMomentsAssetAttributes.Columns[attributeEnum.ToString()].Caption = Utility.AssetAttritubeTypeToString(attributeEnum);
                }
            }
        }

        /// <summary>
        /// Initialize the data table that holds the key portfolio attributes for the summary table.
        /// </summary>
        protected void InitializeSummaryDataTable()
        {
            HigherMomentsDataSet.SummaryDataTable summaryTable = m_higherMomentsDataSet.Summary;
            // Clearing first keeps the three fixed rows below from being added a second time when
            // this method runs again.
            summaryTable.Clear();
            foreach (TPortfolioAttributeType attributeEnum in m_displayedPortfolioAttributes)
            {
                // Columns are only ever added, so an attribute dropped from the displayed list
                // keeps its column in the table.
                if (!summaryTable.Columns.Contains(attributeEnum.ToString()))
                {
                    summaryTable.Columns.Add(attributeEnum.ToString(), typeof(Double));
                    summaryTable.Columns[attributeEnum.ToString()].Caption = Utility.PortfolioAttributeTypeToString(attributeEnum);
                }
            }
            summaryTable.PortfolioDisplayNameColumn.Caption = "Portfolio";

            HigherMomentsDataSet.SummaryRow summaryRow;
            summaryRow = summaryTable.NewSummaryRow();
            // The IDs 100000, 100001 and 100002 identify the three fixed rows; responses for these
            // portfolios must use the same IDs to land in the right row.
            summaryRow.PortfolioID = 100000;
            summaryRow.PortfolioDisplayName = "Full Scale: Optimal";
            summaryTable.AddSummaryRow(summaryRow);

            summaryRow = summaryTable.NewSummaryRow();
            summaryRow.PortfolioID = 100001;
            summaryRow.PortfolioDisplayName = "Full Scale: MV Same-Return";
            summaryTable.AddSummaryRow(summaryRow);

            summaryRow = summaryTable.NewSummaryRow();
            summaryRow.PortfolioID = 100002;
            summaryRow.PortfolioDisplayName = "Selected Portfolio";
            summaryTable.AddSummaryRow(summaryRow);
        }

        #endregion Init methods

        /// <summary>
        /// Populates a listbox with all the values of the enum THigherMomentsAnalysisType as strings.
        /// </summary>
        /// <param name="listBox">The listbox to populate.</param>
        public void InitializeHigherMomentsEstimationTypeListbox(ListBoxControl listBox)
        {
            List<string> estimationTypeStrings = new List<string>();
            foreach (THigherMomentsAnalysisType analysisType in System.Enum.GetValues(typeof(THigherMomentsAnalysisType)))
            {
                estimationTypeStrings.Add(Utility.HigherMomentsAnalysisTypeToString(analysisType));
            }
            // A non-null Tag marks the control as being filled in code while items change, and it
            // is reset to null afterwards.
            listBox.Tag = new object();
            listBox.Items.Clear();
            listBox.Items.AddRange(estimationTypeStrings.ToArray());
            listBox.Tag = null;
        }

        /// <summary>
        /// Initialize the items in the CustomizeHigherMomentsAnalysisView's Utility Periodicity field.
        /// </summary>
        /// <param name="comboBox">The combo box to be populated.</param>
        public void InitialiteUtilityPeriodicityComboBox(ComboBoxEdit comboBox)
        {
            List<string> periodicities = new List<string>();
            foreach (TFrequency frequency in System.Enum.GetValues(typeof(TFrequency)))
            {
                // The combo box shows the raw enum names, which is the form SetUtilityPeriodicity
                // in FullScaleViewController parses back with Enum.TryParse.
                periodicities.Add(frequency.ToString());
            }
            comboBox.Tag = new object();
            comboBox.Properties.Items.Clear();
            comboBox.Properties.Items.AddRange(periodicities);
            comboBox.Tag = null;
        }

        #region Command methods

        /// <summary>
        /// Set the type of analysis to apply to the distribution data in order to delivr expected higher moments measures.
        /// </summary>
        /// <param name="analysisType">The desired type of analysis.</param>
        /// <param name="callback">The GUI element to accept the service provider's response. </param>
        public void SetHigherMomentsAnalysisType(THigherMomentsAnalysisType analysisType, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat(
                    "Entering: HigherMomentsViewController.SetHigherMomentsAnalysisType(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this, analysisType, callback);
            }

            // The analysis type is sent as the enum type plus its integer value, like the other
            // enum-valued scenario variables.
            SetScenarioVariable(TScenarioParameterID.HigherMomentsAnalysisType, callback, typeof(THigherMomentsAnalysisType), (int)analysisType);
        }

        /// <summary>
        /// Set the "selected" portfolio and trigger calculations of the portfolio higher-moments attributes.
        /// </summary>
        /// <param name="value">The PortfolioID assigned to the "selected" portfolio.</param>
        /// <param name="callback">The GUI element to accept the service provider's response. </param>
        public void SetSelectedPortfolioID(int value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat(
                    "Entering: HigherMomentsViewController.SetSelectedPortfolioID(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            //set the selected portfolio ID on the session
            SetScenarioVariable(TScenarioParameterID.SelectedPortfolioID, callback, value);

        }

        /// <summary>
        /// Set the PoL threshold.
        /// </summary>
        /// <param name="value">The numerical value of the threshold.</param>
        /// <param name="callback">The GUI element to accept the service provider's response. </param>
        public void SetSamplePoLThreshold(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat(
                    "Entering: HigherMomentsViewController.SetSamplePoLThreshold(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // set the varaible on the session object
            SetScenarioVariable(TScenarioParameterID.SampleProbabilityOfLossThreshold, callback, value);

        }

        /// <summary>
        /// Set the utility periodicity.
        /// </summary>
        /// <param name="value">The utility periodicity.</param>
        /// <param name="callback">The GUI element to accept the service provider's response. </param>
        public void SetUtilityPeriodicity(TFrequency value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat(
                    "Entering: HigherMomentsViewController.SetUtilityPeriodicity(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this, value, callback);
            }

            // set the variable on the session object
            SetScenarioVariable(TScenarioParameterID.UtilityPeriodicity, callback, typeof(TFrequency), (int)value);
        }

        /// <summary>
        /// Set the VaR critical quantile.
        /// </summary>
        /// <param name="value">The critical quantile (e.g. 0.001)</param>
        /// <param name="callback">The GUI element to accept the service provider's response. </param>
        public void SetSampleVaRThreshold(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat(
                    "Entering: HigherMomentsViewController.SetSampleVaRThreshold(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // set the variable on the session object
            SetScenarioVariable(TScenarioParameterID.SampleValueAtRiskThreshold, callback, value);

        }

        /// <summary>
        /// Set the portfolio value.
        /// </summary>
        /// <param name="value">The value of a portfolio.</param>
        /// <param name="callback">The GUI element to accept the service provider's response. </param>
        public void SetPortfolioValue(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat(
                    "Entering: HigherMomentsViewController.SetPortfolioValue(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // set the variable on the session object
            SetScenarioVariable(TScenarioParameterID.PortfolioValue, callback, value);

        }

        /// <summary>
        /// Set the number of bins for the data underlying the histograms and empirical CDFs.
        /// </summary>
        /// <param name="value">The number of bins.</param>
        /// <param name="callback">The GUI element to accept the service provider's response. </param>
        public void SetHistogramBinCount(int value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat(
                    "Entering: HigherMomentsViewController.SetHistogramBinCount(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // set the variable on the session object
            SetScenarioVariable(TScenarioParameterID.HistogramBinCount, callback, value);

        }

        #endregion
        #region data retrieval methods

        /// <summary>
        /// Initiate requests for the portfolio attributes that ought to be displayed in the view.
        /// </summary>
        /// <param name="portfolioID">The ID of th portfolio whose attributes are to be retrieved.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        protected void GetDisplayedPortfolioAttributes(int portfolioID, TGUIElementID callback)
        {
            foreach (TPortfolioAttributeType portfolioAttribute in m_displayedPortfolioAttributes)
            {
                GetPortfolioAttribute(portfolioAttribute, callback, portfolioID);
            }
        }

        /// <summary>
        /// Initiate requests for the asset attributes that ought to be displayed in the view.
        /// </summary>
        /// <param name="assetID">The ID of th asset whose attributes are to be retrieved.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        protected void GetDisplayedAssetAttributes(string assetID, TGUIElementID callback)
        {
            foreach (TAssetAttributeType assetAttribute in m_displayedAssetAttributes)
            {
                GetAssetAttribute(assetID, assetAttribute, callback);
            }
        }

        /// <summary>
        /// Initiate requests for the portfolio attributes that ought to be displayed in the distribution details table.
        /// </summary>
        /// <param name="portfolioID">The ID of th portfolio whose attributes are to be retrieved.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        protected void GetDistributionPortfolioAttributes(int portfolioID, TGUIElementID callback)
        {
            // Attributes are requested in key order, and each response has to be put into its
            // table row using m_distributionAttributesToRow.
            foreach (TPortfolioAttributeType portfolioAttribute in m_distributionAttributesToRow.Keys)
            {
                GetPortfolioAttribute(portfolioAttribute, callback, portfolioID);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Highlight attributes in the wealth measures grid that are dynamic.
        /// </summary>
        public void AllPortfolioAttributesCustomRowCellEdit(
            GridView gridView,
            CustomRowCellEditEventArgs e)
        {
            //call the WFFormattingHelper method for cell highlighting
            WFFormattingHelper.GridViewCustomRowCellEditForPortfolioAttributes(
                gridView,
                e,
                m_Session.Preferences,
                m_portfolioAttributesDataSet.AbsoluteAttributesDisplay.Columns["Attribute"].ColumnName,
                false);
        }

        #endregion

        #region Accessors
        #region PortfoliosDataSet
        /// <summary>
        /// The data wrapper that holds portfolio-specific information to be displayed in the view.
        /// </summary>
        public PortfoliosDataSet PortfoliosDataSet
        {
            get { return m_portfoliosDataSet; }
        }
        #endregion PortfoliosDataSet
        #region PortfolioAttributesDataSet
        /// <summary>
        /// The data wrapper that holds portfolio-specific attribute values to be displayed in the view.
        /// </summary>
        public PortfolioAttributesDataSet PortfolioAttributesDataSet
        {
            get { return m_portfolioAttributesDataSet; }
        }
        #endregion PortfolioAttributesDataSet
        #region HigherMomentsDataSet
        /// <summary>
        /// The data wrapper that holds various higher-moments attribute values to be displayed in the view.
        /// </summary>
        public HigherMomentsDataSet HigherMomentsDataSet
        {
            get { return m_higherMomentsDataSet; }
        }
        #endregion HigherMomentsDataSet
        #endregion Accessors
    }
}
