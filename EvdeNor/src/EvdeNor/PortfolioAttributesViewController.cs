namespace EvdeNor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using BelteTroTypes;
    using EvdeNor.Datasets;
    using WPA30Messaging;

    /// <summary>
    /// This class represents the various functions that can be performed on
    /// a <see cref="PortfolioAttributesDataSet">PortfolioAttributesDataSource</see>.
    /// </summary>
    /// <seealso cref="PortfolioAttributesDataSet">PortfolioAttributesDataSource</seealso>
    public class PortfolioAttributesViewController : ViewController
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(PortfolioAttributesViewController));

        protected double m_absoluteLossThreshold;
        protected double m_relativeLossThreshold;
        protected double m_varThreshold;

        /// <summary>
        /// This member represents the DataSource being controlled by this ViewController.
        /// </summary>
        private PortfolioAttributesDataSet m_PortfolioAttributesDataSet = null;
        private PortfoliosDataSet m_portfoliosDataSet;

        /// <summary>
        /// Initializes a new instance of the <b>PortfolioAttributesViewController</b> class.
        /// </summary>
        /// <param name="session">A <see cref="Session">Session</see> to be used by this object.</param>
        public PortfolioAttributesViewController(WPA30Session.Session session) :
            base(session)
        {
        }

        /// <summary>
        /// Gets the string display name of the specified portfolio attribute type.
        /// </summary>
        /// <param name="attributeType">The portfolio attribute whose display name will be fetched.</param>
        /// <returns>The display name of the portfolio attribute.</returns>
        protected string GetPortfolioAttributeDisplayName(TPortfolioAttributeType attributeType)
        {
            string displayName = string.Empty;

            switch (attributeType)
            {
                // The VaR and 5th-percentile types get the VaR threshold appended, for example
                // "Name (5%)". The exact text depends on the format string from the preferences.
                case TPortfolioAttributeType.EndVaR:
                case TPortfolioAttributeType.EndVaRD:
                case TPortfolioAttributeType.EndVaRDCap5:
                case TPortfolioAttributeType.EndVaROld:
                case TPortfolioAttributeType.EndVaROldD:
                case TPortfolioAttributeType.EndVaRPreset:
                case TPortfolioAttributeType.EndVaRPresetD:
                case TPortfolioAttributeType.EndVaRPreset2D:
                case TPortfolioAttributeType.Ending5thPercentile:
                case TPortfolioAttributeType.Ending5thPercentileD:
                case TPortfolioAttributeType.Ending5thPercentilePresetD:
                case TPortfolioAttributeType.Ending5thPercentilePreset2D:
                case TPortfolioAttributeType.ProbabilityOfVaRIncurredD:
                case TPortfolioAttributeType.ProbabilityOfVaRIncurredPresetD:
                    displayName = Utility.PortfolioAttributeTypeToString(attributeType) + " (" + VaRThresholdLabel + ")";
                    break;
                // Absolute-loss probability types show the absolute-loss threshold, not the VaR
                // threshold.
                case TPortfolioAttributeType.ProbabilityOfAbsoluteLossIncurredD:
                case TPortfolioAttributeType.ProbabilityOfAbsoluteLossIncurredPresetD:
                case TPortfolioAttributeType.ProbabilityOfSingleAssetAbsoluteLossIncurredD:
                case TPortfolioAttributeType.ProbabilityOfMultiAssetAbsoluteLossIncurredD:
                    displayName = Utility.PortfolioAttributeTypeToString(attributeType) + " (" + AbsoluteLossThresholdLabel + ")";
                    break;
                // Relative-loss probability types show the relative-loss threshold.
                case TPortfolioAttributeType.ProbabilityOfRelativeLossIncurredD:
                case TPortfolioAttributeType.ProbabilityOfRelativeLossIncurredPresetD:
                    displayName = Utility.PortfolioAttributeTypeToString(attributeType) + " (" + RelativeLossThresholdLabel + ")";
                    break;
                // Any type not listed above gets its plain name with no threshold suffix.
                default:
                    displayName = Utility.PortfolioAttributeTypeToString(attributeType);
                    break;
            }

            return displayName;
        }

        /// <summary>
        /// Create the <see cref="PortfoliosDataSet">PortfoliosDataSource</see> if it hasn't already been created.
        /// </summary>
        private void InitializePortfoliosDataSet()
        {
            if (m_portfoliosDataSet == null)
            {
                m_portfoliosDataSet = new PortfoliosDataSet();
            }
        }

        /// <summary>
        /// Create the <see cref="PortfolioAttributesDataSet">PortfolioAttributesDataSource</see> if it hasn't already been created.
        /// </summary>
        private void InitializePortfolioAttributesDataSet()
        {
            // Creation happens only once, so the change handler is attached once here. This avoids
            // duplicate handlers that would save the preference several times per change.
            if (m_PortfolioAttributesDataSet == null)
            {
                m_PortfolioAttributesDataSet = new PortfolioAttributesDataSet();

                // Hook up a change handler so that we update the preferences so that we will get these values back next time.
                // We don't do it by hooking up a handler in the PortfolioAttributesDataTable class because we need to be able
                // to do a MapPortfolioAttributesDataSet when we don't have a session (before initializing ViewControllers).
                m_PortfolioAttributesDataSet.PortfolioAttributes.ColumnChanged +=
                    new System.Data.DataColumnChangeEventHandler(this.DisplayedAttributesColumnChanged);
            }
        }

        /// <summary>
        /// This handler will be called when the 'Display' or 'Order' columns change in the 
        /// PortfolioAttributesDataTable.  It will update the session with the new preference which will 
        /// be saved when the session is saved.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments passed when the event is sent.</param>
        private void DisplayedAttributesColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // This rebuilds the whole displayed list from the table on every column change, not
            // just the changed row. The saved preference is all Displayed rows sorted by Order, so
            // the first entry has the lowest Order.
            IEnumerable<PortfolioAttributesDataSet.PortfolioAttributesRow> selectedRows =
                from row
                          in m_PortfolioAttributesDataSet.PortfolioAttributes.Cast<PortfolioAttributesDataSet.PortfolioAttributesRow>()
                where row.Displayed
                orderby row.Order
                select row;

            List<TPortfolioAttributeType> attributeTypes = new List<TPortfolioAttributeType>();
            foreach (PortfolioAttributesDataSet.PortfolioAttributesRow row in selectedRows)
            {
                attributeTypes.Add((TPortfolioAttributeType)row.Attribute);
            }

            // Update the user session
            m_Session.Preferences.SetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.SelectedPortfolioAttributes, attributeTypes);
            // This call passes no list, so it only makes sure the data set exists and does not
            // rebuild the table. Passing a list here would re-enter the table rebuild from inside
            // a change event.
            SetDisplayedAttributes();
        }

        /// <summary>
        /// Create the <see cref="PortfolioAttributesDataSet">PortfolioAttributesDataSource</see> and 
        /// specify which attribute are displayed. 
        /// </summary>
        /// <param name="newList">The list of attributes and whether they will be displayed</param>
        protected void SetDisplayedAttributes(Dictionary<TPortfolioAttributeType, TDisplayMode> newList = null)
        {
            Logger.DebugFormat("Entering: PortfolioAttributesViewController.SetDisplayedAttributes(this = {{{0}}}, {{{1}}})", this, newList);

            InitializePortfolioAttributesDataSet();
            if (newList != null)
            {
                InitializePortfolioAttributesDataTable(newList);
            }
        }

        private void InitializePortfolioAttributesDataTable(Dictionary<TPortfolioAttributeType, TDisplayMode> attributeList)
        {
            // Remove the change handler because we will change columns in this method, and that will just make a bunch of unnecessary updates.
            m_PortfolioAttributesDataSet.PortfolioAttributes.ColumnChanged -=
                    new System.Data.DataColumnChangeEventHandler(this.DisplayedAttributesColumnChanged);

            // This cast assumes the preference holds a List<TPortfolioAttributeType>. A null here
            // makes the Contains call below throw.
            List<TPortfolioAttributeType> displayedAttributes = (List<TPortfolioAttributeType>)m_Session.Preferences.GetSystemPreference(
                WPA30Session.UserPreferences.TSystemPreferences.SelectedPortfolioAttributes);

            // Order is the position in the attribute list's key order, so the first key gets Order
            // 0. Enumeration order of a Dictionary is not guaranteed, although it follows
            // insertion order when nothing has been removed.
            for (int i = 0; i < attributeList.Keys.Count; i++)
            {
                // find the row that matches this attribute
                TPortfolioAttributeType attributeType = attributeList.Keys.ElementAt(i);

                bool isDisplayed = false;
                // Display state comes from the saved preference, not from the TDisplayMode values
                // in attributeList. An attribute missing from the preference list starts hidden.
                if (displayedAttributes.Contains(attributeType))
                {
                    isDisplayed = true;
                }

                IEnumerable<PortfolioAttributesDataSet.PortfolioAttributesRow> queryResult =
                    m_PortfolioAttributesDataSet.PortfolioAttributes.AsQueryable<PortfolioAttributesDataSet.PortfolioAttributesRow>()
                        .Cast<PortfolioAttributesDataSet.PortfolioAttributesRow>()
                        .Where(row => row.Attribute == (int)attributeType);

                bool found = false;
                // Every existing row for this attribute is updated. A new row is added only when
                // none matches, so calling this again with the same list updates rows rather than
                // duplicating them.
                foreach (PortfolioAttributesDataSet.PortfolioAttributesRow row in queryResult)
                {
                    row.Order = i;
                    row.Displayed = isDisplayed;
                    found = true;
                }

                if (!found)
                {
                    PortfolioAttributesDataSet.PortfolioAttributesRow row =
                        m_PortfolioAttributesDataSet.PortfolioAttributes.NewPortfolioAttributesRow();
                    row.Attribute = (int)attributeType;
                    row.Displayed = isDisplayed;
                    row.Order = i;

                    m_PortfolioAttributesDataSet.PortfolioAttributes.AddPortfolioAttributesRow(row);
                }
            }

            // Set up the change handler again, because we don't want other code to have to deal with the stuff we just did.
            m_PortfolioAttributesDataSet.PortfolioAttributes.ColumnChanged +=
                new System.Data.DataColumnChangeEventHandler(this.DisplayedAttributesColumnChanged);
        }

        #region Asset Table
        /// <summary>
        /// Sets the selected portfolio id.
        /// </summary>
        /// <param name="value">The value.</param>
        public void SetSelectedPortfolioID(int value, TGUIElementID elementID)
        {
            Logger.DebugFormat("Entering: PortfolioAttributesViewController.SetSelectedPortfolioID(this = {{{0}}}, {1}, {{{2}}})", this, value, elementID);

            // The selection is stored in the primary scenario, where the page's grids read it.
            this.SetScenarioVariable(
                TScenarioParameterID.Int_ModelingSelPortfolio,
                elementID,
                value,
                TScenarioID.Default);
        }
        #endregion

        public void SetSelectedPortfolioAttributeList()
        {
            Logger.DebugFormat("Entering: PortfolioAttributesViewController.SetSelectedPortfolioAttributeList(this = {{{0}}})", this);
            // Both actions look up their control in m_GUIElementControlDictionary by element ID. A
            // missing entry makes the indexer throw KeyNotFoundException.
            m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridSelection, this.m_GUIElementControlDictionary[TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridSelection]);
            m_CommonViewController.InitiateGUIElementAction(TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridPortfolios, this.m_GUIElementControlDictionary[TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridPortfolios]);
        }

        protected bool IsAttributeWithLegend(TPortfolioAttributeType attribute)
        {
            bool isAttributeWithLegend = false;
            switch (attribute)
            {
                // Only these tax-rate-level types report true. Every other attribute type has no
                // legend.
                case TPortfolioAttributeType.PortfolioExpectedTaxRateLevelMedian:
                case TPortfolioAttributeType.PortfolioExpectedTaxRateLevelMin:
                case TPortfolioAttributeType.PortfolioExpectedTaxRateLevelMax:
                case TPortfolioAttributeType.PortfolioExpectedTaxRateLevel5thPercentile:
                case TPortfolioAttributeType.PortfolioExpectedTaxRateLevel95thPercentile:
                case TPortfolioAttributeType.PortfolioExpectedTaxRateLevel99thPercentile:
                case TPortfolioAttributeType.PortfolioExpectedTaxRateLevelRealMedian:
                    isAttributeWithLegend = true;
                    break;
                default:
                    isAttributeWithLegend = false;
                    break;
            }

            return isAttributeWithLegend;
        }

        protected void InitializeRelativePortfoliosDataTable(PortfolioAttributesDataSet.RelativePortfoliosDataTable dt,
            IPortfoliosMessage m)
        {
            // load AssetClassIDs and PortfolioIDs
            dt.BeginLoadData();

            // Clear the data because if a session has been reloaded without our knowledge, we need fresh data.
            dt.Clear();

            // One row per asset, with Order equal to the asset's index in the message. This
            // assumes AssetDisplayNames is at least as long as AssetIDs.
            for (int x = 0; x < m.AssetIDs.Count; x++)
            {
                DataRow row = dt.NewRow();
                row.SetField(dt.OrderColumn, x);
                row.SetField(dt.SeriesNameColumn, m.AssetIDs[x]);
                row.SetField(dt.DisplayNameColumn, m.AssetDisplayNames[x]);
                dt.Rows.Add(row);
            }
            dt.EndLoadData();

            // Portfolio columns are only ever added, never removed. Clear() drops rows, so columns
            // from an earlier session stay. FixedIP portfolios get no column, and a duplicate ID
            // is added once.
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                // EfficientFrontier is indexed in step with PortfolioIDs, so both must have the
                // same length.
                if (!dt.Columns.Contains(m.PortfolioIDs[i].ToString()) &&
                    m.EfficientFrontier[i] != TPortfolioType.FixedIP)
                {
                    dt.Columns.Add(m.PortfolioIDs[i].ToString(), typeof(double));
                }
            }
        }

        protected void PopulateRelativePortfoliosDataTable(PortfolioAttributesDataSet.RelativePortfoliosDataTable dt,
            IPortfoliosMessage m, bool isNumeric = true)
        {
            // load AssetClassIDs and PortfolioIDs
            dt.BeginLoadData();
            // FixedIP portfolios are skipped here too. That keeps writes aimed only at columns
            // that InitializeRelativePortfoliosDataTable created.
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                // don't add Efficient Frontier in drop down
                if (m.EfficientFrontier[i] != TPortfolioType.FixedIP)
                {
                    for (int x = 0; x < m.AssetIDs.Count; x++)
                    {
                        // Rows are matched to assets by position, not by SeriesName. This relies
                        // on the table still holding the rows in the same asset order as the
                        // message.
                        if (x < dt.Rows.Count)
                        {
                            // Weights is indexed [portfolio][asset]. For example, Weights[2][0] is
                            // portfolio 2's weight for the first asset.
                            dt.Rows[x].SetField(m.PortfolioIDs[i].ToString(), m.Weights[i][x]);
                        }
                        else
                        {
                            // A missing row is created and inserted at index x, so the positional
                            // match holds for later portfolios in this loop.
                            DataRow row = dt.NewRow();
                            row.SetField(dt.OrderColumn, x);
                            row.SetField(dt.SeriesNameColumn, m.AssetIDs[x]);
                            row.SetField(dt.DisplayNameColumn, m.AssetDisplayNames[x]);
                            // Both branches store the same value, so NaN weights are kept as NaN
                            // rather than skipped.
                            if (!Double.IsNaN(m.Weights[i][x]))
                            {
                                row.SetField(m.PortfolioIDs[i].ToString(), m.Weights[i][x]);
                            }
                            else
                            {
                                row.SetField(m.PortfolioIDs[i].ToString(), Double.NaN);
                            }
                            dt.Rows.InsertAt(row, x);
                        }
                    }
                }
            }
            dt.EndLoadData();
        }

        protected void InitializeRelativeAttributesDisplayDataTable(PortfolioAttributesDataSet.RelativeAttributesDisplayDataTable dt,
            PortfolioAttributesDataSet.PortfolioAttributesDataTable attributesTable, IPortfoliosMessage m)
        {
            dt.BeginLoadData();

            // Clear the data because if a session has been reloaded without our knowledge, we need fresh data.
            dt.Clear();

            // The selected-portfolio column holds doubles, while the per-portfolio columns added
            // below hold strings.
            if (!dt.Columns.Contains(PortfolioAttributesDataSource.RelativePortfolios.SelectedPortfolioColumn.ColumnName))
            {
                dt.Columns.Add(PortfolioAttributesDataSource.RelativePortfolios.SelectedPortfolioColumn.ColumnName, typeof(double));
            }
            for (int i = 0; i < m.PortfolioIDs.Count; i++)
            {
                if (!dt.Columns.Contains(m.PortfolioIDs[i].ToString()) &&
                    m.EfficientFrontier[i] != TPortfolioType.FixedIP)
                {
                    // Columns are named by the portfolio ID's string form. Callers that look up
                    // cells must use that same text, for example "17" for ID 17.
                    dt.Columns.Add(m.PortfolioIDs[i].ToString(), typeof(string));
                }
            }

            dt.EndLoadData();
        }
        #region Properties
        /// <summary>
        /// Gets the absolute probability threshold label.
        /// </summary>
        /// <value>AbsoluteLossThresholdLabel</value>
        protected string AbsoluteLossThresholdLabel
        {
            // The format is fetched from the session's preferences on each read, so a change to
            // the preference takes effect in the next label built.
            get { return m_absoluteLossThreshold.ToString(WFFormattingHelper.GetSwitchableValueFormatString(this.Session.Preferences)); }
        }

        /// <summary>
        /// Gets the relative probability threshold label.
        /// </summary>
        /// <value>RelativeLossThresholdLabel</value>
        protected string RelativeLossThresholdLabel
        {
            get { return m_relativeLossThreshold.ToString(WFFormattingHelper.GetSwitchableValueFormatString(this.Session.Preferences)); }
        }

        /// <summary>
        /// Gets the VaR threshold label.
        /// </summary>
        /// <value>VaRThresholdLabel</value>
        protected string VaRThresholdLabel
        {
            get { return m_varThreshold.ToString(WFFormattingHelper.GetSwitchableValueFormatString(this.Session.Preferences)); }
        }

        /// <summary>
        /// Gets the <see cref="PortfolioAttributesDataSet">PortfolioAttributesDataSource</see>.
        /// </summary>
        /// <value>PortfolioAttributesDataSource value.</value>
        public PortfolioAttributesDataSet PortfolioAttributesDataSource
        {
            get
            {
                // Lazy creation also hooks up the preference-saving change handler, so callers
                // never see a data set without it.
                InitializePortfolioAttributesDataSet();
                return m_PortfolioAttributesDataSet;
            }
        }

        /// <summary>
        /// Gets the PortfoliosDataSource.
        /// </summary>
        /// <value>The PortfoliosDataSource.</value>
        public PortfoliosDataSet PortfoliosDataSource
        {
            get
            {
                // Lazily created only while no data set is held. After the setter stores null, the
                // next read creates a new empty one.
                InitializePortfoliosDataSet();
                return m_portfoliosDataSet;
            }
            set
            {
                m_portfoliosDataSet = value;
            }
        }
        #endregion
    }
}
