/*
 * Backs the exposure-to-loss screen by filling an analysis-type list box, building two tables in
 * an ExposureToLossDataSet, requesting portfolio attributes and forwarding user inputs as scenario
 * variables. The all-portfolios table gets a fixed set of attribute rows and one text column per
 * portfolio ID, and PopulatePortfoliosExposureToLossDataTable writes formatted values into it. The
 * selected-portfolio table gets one double column per non-continuous attribute in
 * ExposureToLossAttributes. Both datasets are created lazily, so an initialize method must run
 * before populating or reading them. Each setter writes one parameter of the Default scenario,
 * tagged with the calling GUI element's ID.
 */
using System;
using System.Collections.Generic;

using log4net;
using DevExpress.XtraEditors;

using WPA30Messaging;
using SoldaNor;
using BelteTroTypes;
using WPA30Session;
using EvdeNor.Datasets;
using WPA30Licensing;

namespace EvdeNor
{
    /// <summary>
    /// This ViewController class addresses requirements for AL03_S020_R001_MakeAssetAllocationDecisionFirm.
    /// </summary>
    public class ExposureToLossViewController : ViewController
    {
        /// <summary>
        /// One logger per instance, named after this type; every setter checks IsDebugEnabled
        /// before formatting its entry message.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(ExposureToLossViewController));

        #region fields

        /// <summary>
        /// Null until InitializeExposureToLossDataSet or a successful
        /// InitializePortfoliosExposureToLossDataTable creates it; after that it is reused, never
        /// replaced.
        /// </summary>
        protected ExposureToLossDataSet m_exposureToLossDataSet;

        /// <summary>
        /// Null until InitializePortfoliosDataSet runs, and kept from then on.
        /// </summary>
        protected PortfoliosDataSet m_portfoliosDataSet;        

        protected Int32 m_selectedPortfolioId;

        /// <summary>
        /// Backs AllPortfoliosSelected and starts false, so the first set to true triggers a grid
        /// action.
        /// </summary>
        protected Boolean m_allPortfoliosDisplayed;

        /// <summary>
        /// This list contains the portfolio attributes used in the exposure to loss analysis.
        /// </summary>
        protected List<TPortfolioAttributeType> ExposureToLossAttributes =
            new List<TPortfolioAttributeType> 
            {
                TPortfolioAttributeType.PortfolioReturn,
                TPortfolioAttributeType.GeometricReturn,
                TPortfolioAttributeType.PortfolioRisk,
                TPortfolioAttributeType.HigherMomentsSkewness,
                TPortfolioAttributeType.ContinuousProbabilityOfLossPortfolioProportional,
                TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional,
                // The figures the selected portfolio's grid and chart show (end of horizon, and
                // within it under the Continuous name).
                TPortfolioAttributeType.ValueAtRiskPortfolioProportional,
                TPortfolioAttributeType.ContinuousValueAtRiskPortfolioProportional,
                TPortfolioAttributeType.ValueAtRiskPositionProportional,
                TPortfolioAttributeType.ContinuousValueAtRiskPositionProportional,
                TPortfolioAttributeType.ConditionalValueAtRiskPortfolioProportional,
                TPortfolioAttributeType.ContinuousConditionalValueAtRiskPortfolioProportional,
                TPortfolioAttributeType.ConditionalValueAtRiskPositionProportional,
                TPortfolioAttributeType.ContinuousConditionalValueAtRiskPositionProportional,
                TPortfolioAttributeType.ProbabilityOfLossPositionProportional,
                TPortfolioAttributeType.ContinuousProbabilityOfLossPositionProportional,
                TPortfolioAttributeType.ProbabilityOfLossJoint,
                TPortfolioAttributeType.ProbabilityOfLossSingle
            };

        #endregion

        #region constructors

        /// <summary>
        /// Only hands the session to the base class; both datasets stay null until an initialize
        /// method is called.
        /// </summary>
        public ExposureToLossViewController(Session session) : base(session)
        {
        }

        #endregion

        #region initialization methods

        public void InitializeExposureToLossAnalysisTypeListbox(ListBoxControl listBox)
        {
             // When the continuous loss feature is licensed, the joint probability of loss is left out of the list;
             // otherwise the list has four entries.
             bool isContinuousLossEnabled = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.PROBABALILITY_LOSS_CONTINUOUS);

             // Display strings come from Utility in a fixed order of value at risk, conditional
             // value at risk, then probability of loss, so those three always take the same
             // positions.
             List<string> analysisTypes = new List<string>();                                          
             analysisTypes.Add(Utility.ExposureToLossAnalysisTypeToString (TExposureToLossAnalysisType.ValueAtRisk));                 
             analysisTypes.Add(Utility.ExposureToLossAnalysisTypeToString (TExposureToLossAnalysisType.ConditionalValueAtRisk));
             analysisTypes.Add(Utility.ExposureToLossAnalysisTypeToString (TExposureToLossAnalysisType.ProbabilityOfLoss));

             if (!isContinuousLossEnabled) 
             {
                 analysisTypes.Add(Utility.ExposureToLossAnalysisTypeToString (TExposureToLossAnalysisType.JointProbabilityOfLoss));
             }

             // Tag holds a non-null object only while the items are cleared and re-added, and is
             // null again once they are in place.
             listBox.Tag = new Object();
             // Clearing first means calling this again replaces the entries instead of appending a
             // second set.
             listBox.Items.Clear();   
             listBox.Items.AddRange(analysisTypes.ToArray());
             listBox.Tag = null;
        }


        /// <summary>
        /// Idempotent: a second call keeps the existing dataset and its data.
        /// </summary>
        protected void InitializePortfoliosDataSet ()
        {
			if (this.m_portfoliosDataSet == null)
			{
				this.m_portfoliosDataSet = new PortfoliosDataSet();
			}
        }

        protected void InitializeExposureToLossDataSet ()
        {
            if (this.m_exposureToLossDataSet == null)
            {
                this.m_exposureToLossDataSet = new ExposureToLossDataSet();
            }
        }

        /// <summary>
        /// Does nothing unless the message reports Success, so on a failed message the dataset may
        /// remain null.
        /// </summary>
        protected void InitializePortfoliosExposureToLossDataTable(IPortfoliosMessage m)
        {
			if (m.Code == TMessageResponseCode.Success)
			{
				if (this.m_exposureToLossDataSet == null)
				{
                    this.m_exposureToLossDataSet = new ExposureToLossDataSet();
				}

                // Columns are typed String because PopulatePortfoliosExposureToLossDataTable
                // stores preformatted text in the cells rather than numbers.
                InitializePortfoliosDataTable(m_exposureToLossDataSet.PortfoliosExposureToLossDisplay, m, typeof(String), false, true, false);
                // These eight attributes become the table's rows, added in this order the first
                // time.
                List<TPortfolioAttributeType> rowList = new List<TPortfolioAttributeType>();
                rowList.Add( TPortfolioAttributeType.HigherMomentsSkewness);
                rowList.Add( TPortfolioAttributeType.RANGE_OF_LIKELY_EXPERIENCE);
                rowList.Add( TPortfolioAttributeType.PEAK_TO_TROUGH_DRAWDOWN_LOWER_BOUND);
                rowList.Add( TPortfolioAttributeType.PEAK_TO_TROUGH_DRAWDOWN_UPPER_BOUND);
                rowList.Add( TPortfolioAttributeType.PortfolioReturn);
                rowList.Add( TPortfolioAttributeType.GeometricReturn);
                rowList.Add( TPortfolioAttributeType.ContinuousProbabilityOfLossPortfolioProportional);
                rowList.Add( TPortfolioAttributeType.ProbabilityOfLossPortfolioProportional);
                foreach (TPortfolioAttributeType t in rowList)
                {
                        // Rows are found by display string in the RowName column and added only
                        // when missing, so repeated successful messages never duplicate a row.
                        if (FindAttributesDisplayRowByRowName(m_exposureToLossDataSet.PortfoliosExposureToLossDisplay, Utility.PortfolioAttributeTypeToString(t), "RowName") == null)
                        {
                            // Each row stores the display string and the enum name; the enum name
                            // is what PopulatePortfoliosExposureToLossDataTable later matches.
                            m_exposureToLossDataSet.PortfoliosExposureToLossDisplay.AddPortfoliosExposureToLossDisplayRow(Utility.PortfolioAttributeTypeToString(t), t.ToString());
                        }
                }
            }
        }

        /// <summary>
        /// Requires m_exposureToLossDataSet to exist already, since it is dereferenced before any
        /// null check; only the table itself is tested.
        /// </summary>
        protected void PopulatePortfoliosExposureToLossDataTable(TPortfolioAttributeType attributeType, Int32 portfolioID, Double value)
        {
            if (this.m_exposureToLossDataSet.PortfoliosExposureToLossDisplay != null)
            {
                // Matches attributeType.ToString() against TAttributeTypeColumn, so an attribute
                // outside the eight rows, such as ValueAtRiskPortfolioProportional, finds no row
                // and is skipped.
                ExposureToLossDataSet.PortfoliosExposureToLossDisplayRow row = FindAttributesDisplayRowByRowName(m_exposureToLossDataSet.PortfoliosExposureToLossDisplay,
                    attributeType.ToString(), m_exposureToLossDataSet.PortfoliosExposureToLossDisplay.TAttributeTypeColumn.ColumnName) as ExposureToLossDataSet.PortfoliosExposureToLossDisplayRow;
                
                // Columns are named by the portfolio ID's decimal text, so portfolio 42 is written
                // to column "42".
                String portfolioIDString = portfolioID.ToString();

                // A portfolio the table has no column for (a frontier portfolio, which
                // InitializePortfoliosExposureToLossDataTable leaves out) is passed over.
                if (row != null && row.Table.Columns.Contains(portfolioIDString))
                {
                    // The format string comes from the session preferences and the attribute's
                    // display mode, so the same value can render differently per attribute.
                    row[portfolioIDString] = value.ToString(WFFormattingHelper.GetFormatString(Session.Preferences, Utility.PortfolioAttributeTypeToDisplayMode(attributeType)));
                }
            }
        }

        /// <summary>
        /// Clear removes rows but keeps columns, so existing columns are reused on later calls.
        /// </summary>
        protected void InitializeSelectedPortfolioExposureToLossDataTable()
        {
            InitializeExposureToLossDataSet();

            var dataTable = this.m_exposureToLossDataSet.SelectedPortfolioETL;
            dataTable.Clear();

            foreach (var attributeType in ExposureToLossAttributes)
            {
                // Of the 18 attributes, the 6 whose names contain "Continuous" are skipped,
                // leaving at most 12 double columns; the Contains check stops a repeat call from
                // adding a column twice.
                if ((!dataTable.Columns.Contains(attributeType.ToString()))
                    &&
                    (!attributeType.ToString().Contains("Continuous")))
                {
                    dataTable.Columns.Add(attributeType.ToString(), typeof(double));
                }
            }
        }

        /// <summary>
        /// Only ensures the dataset exists; no chart columns or rows are set up here.
        /// </summary>
        protected void InitializeSelectedPortfolioChartDataTable()
        {
            InitializeExposureToLossDataSet();
        }
        #endregion  //initialization methods

        #region public methods

        /// <summary>
        /// Sends one request per entry of ExposureToLossAttributes, 18 in all, before registering.
        /// </summary>
        protected void GetPortfolioExposureToLossAttributes(TGUIElementID callbackID, Int32 portfolioID)
        {
            // Requests every attribute in ExposureToLossAttributes for the Default scenario;
            // results arrive through callbackID.
            foreach (var portfolioAttribute in ExposureToLossAttributes)
            {
                GetPortfolioAttribute(portfolioAttribute, callbackID, portfolioID, TScenarioID.Default); 
            }
            // Uses the same portfolioID and callbackID as the requests above.
            RegisterToMonitorExternalPortfolioAttributes(portfolioID, callbackID);
        }

        public void SetExposureToLossAnalysisType(TExposureToLossAnalysisType enumType, TGUIElementID id)
        {
            if (this.logger.IsDebugEnabled)
            {
                // Each {{{0}}} prints the argument wrapped in literal braces, since doubled braces
                // escape in a .NET format string.
                this.logger.DebugFormat("Entering: ExposureToLossViewController.SetExposureToLossAnalysisType(this = {{{0}}}, {{{1}}}, {{{2}}})", this, enumType, id);
            }

            // The enum is passed as its Int32 value together with its type, so the scenario
            // variable keeps which enum the number belongs to.
            SetScenarioVariable(TScenarioParameterID.ExposureToLossAnalysisType, id, typeof(TExposureToLossAnalysisType), (Int32) enumType, TScenarioID.Default);
        }

        public void SetSelectedPortfolioID(Int32 value, TGUIElementID id)
        {
            if (this.logger.IsDebugEnabled)
            {
                this.logger.DebugFormat("Entering: ExposureToLossViewController.SetSelectedPortfolioID(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
            
            // Writes to Default, the same scenario variable DefinePortfoliosViewController sets,
            // so both screens share one selection.
            SetScenarioVariable(TScenarioParameterID.SelectedPortfolioID, id, value, TScenarioID.Default);
        }

        /// <summary>
        /// Stores the value unchanged in ABSOLUTE_THRESHOLD; no range check is made here.
        /// </summary>
        public void SetAbsoluteLossThreshold(Double value, TGUIElementID id)
        {
            if (this.logger.IsDebugEnabled)
            {
                this.logger.DebugFormat("Entering: ExposureToLossViewController.SetAbsoluteLossThreshold(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
           
            SetScenarioVariable(TScenarioParameterID.ABSOLUTE_THRESHOLD, id, value, TScenarioID.Default);
        }
        
        /// <summary>
        /// The horizon is written unchanged to TimeHorizon, with no conversion or range check.
        /// </summary>
        public void SetInvestmentHorizon(Double value, TGUIElementID id)
        {
            if (this.logger.IsDebugEnabled)
            {
                this.logger.DebugFormat("Entering: ExposureToLossViewController.SetInvestmentHorizon(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
           
            SetScenarioVariable(TScenarioParameterID.TimeHorizon, id, value, TScenarioID.Default);
        }

        /// <summary>
        /// The value goes to PortfolioValue in the Default scenario, unchecked.
        /// </summary>
        public void SetPortfolioValue(Double value, TGUIElementID id)
        {
            if (this.logger.IsDebugEnabled)
            {
                this.logger.DebugFormat("Entering: ExposureToLossViewController.SetPortfolioValue(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }

            SetScenarioVariable(TScenarioParameterID.PortfolioValue, id, value, TScenarioID.Default);
        }

        /// <summary>
        /// Written unchanged to RELATIVE_THRESHOLD; this method does not compare it with the
        /// absolute threshold.
        /// </summary>
        public void SetRelativeLossThreshold(Double value, TGUIElementID id)
        {
            if (this.logger.IsDebugEnabled)
            {
                this.logger.DebugFormat("Entering: ExposureToLossViewController.SetRelativeLossThreshold(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
            
            SetScenarioVariable(TScenarioParameterID.RELATIVE_THRESHOLD, id, value, TScenarioID.Default);
        }
        
        /// <summary>
        /// Written unchanged to VALUE_AT_RISK, like the other setters.
        /// </summary>
        public void SetValueAtRiskThreshold(Double value, TGUIElementID id)
        {
            if (this.logger.IsDebugEnabled)
            {
                this.logger.DebugFormat("Entering: ExposureToLossViewController.SetValueAtRiskThreshold(this = {{{0}}}, {1}, {{{2}}})", this, value, id);
            }
            
            SetScenarioVariable(TScenarioParameterID.VALUE_AT_RISK, id, value, TScenarioID.Default);
        }

        #endregion  //public methods
        #region properties

        /// <summary>
        /// Returns null until one of the initialize methods has created the dataset.
        /// </summary>
        public ExposureToLossDataSet ExposureToLossDataSet
        {
            get
            {
                return this.m_exposureToLossDataSet;
            }
        }

        /// <summary>
        /// Returns null until InitializePortfoliosDataSet has run.
        /// </summary>
        public PortfoliosDataSet PortfoliosDataSet
		{
			get
			{
				return this.m_portfoliosDataSet;
			}
		}

        public Boolean AllPortfoliosSelected
        {
            get
            {
                return this.m_allPortfoliosDisplayed;
            }
            set
            {
                // Shown again, the all-portfolios grid asks for the figures whose changes it passed over while hidden.
                if (value && !this.m_allPortfoliosDisplayed)
                {
                    // Fires only on a false-to-true change and runs while the field still reads
                    // false; setting true twice or setting false triggers nothing.
                    InitiateGUIElementAction(TGUIElementID.AllPortfolioExposureToLossGrid_ControllableItem);
                }
                // Updated after the action call, so the new value is stored whether or not an
                // action was started.
                this.m_allPortfoliosDisplayed = value;
            }
        }

        #endregion  //properties
    }
}
