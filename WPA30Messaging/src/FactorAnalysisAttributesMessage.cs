/*
 * Requests or returns a factor regression for either one asset or a whole portfolio, chosen in the
 * constructor through the Subject. Inputs (asset, portfolio, regression type) and the results are
 * kept in the inherited data store. Data4 and Data5 are each reachable either as a keyed
 * collection or as a single DoubleData. IsDataDirty reports whether any result object has been
 * changed.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    [Serializable()]
    public class FactorAnalysisAttributesMessage : Message, IFactorAnalysisAttributesMessage
    {
        public FactorAnalysisAttributesMessage(bool isPortfolioLevel, TRegressionType regressionType)
        {
            // IsPortfolioLevel is read back from this Subject, not stored separately, so assigning
            // Subject later changes it as well.
            m_Subject = (isPortfolioLevel ? TMessageSubject.PortfolioFactorAnalysis : TMessageSubject.AssetFactorAnalysis);
            // Only Subject, Action and the regression type are set; the response code keeps its
            // default and no result keys exist yet.
            m_Action = TMessageAction.Get;
            m_Data = new Dictionary<TMessageData, object>();
            RegressionType = regressionType;
        }

        public Boolean IsPortfolioLevel
        {
            get 
            {
                return (m_Subject == TMessageSubject.PortfolioFactorAnalysis);
            }
        }
        
        /// <summary>
        /// GetData throws KeyNotFoundException for these getters until the matching setter has run.
        /// </summary>
        public String AssetID
        {
            get { return (String)this.GetData(TMessageData.AssetID); }
            set { this.SetData(TMessageData.AssetID, value); }
        }

        public Int32 PortfolioID
        {
            get { return (Int32)this.GetData(TMessageData.PortfolioID); }
            set { this.SetData(TMessageData.PortfolioID, value); }
        }

        public TRegressionType RegressionType
        {
            get { return (TRegressionType)this.GetData(TMessageData.RegressionType); }
            set { this.SetData(TMessageData.RegressionType, value); }
        }

        public CollectionData<StringKey, DoubleData> FactorLoadings
        {
            get { return (CollectionData<StringKey, DoubleData>)this.GetData(TMessageData.Data); }
            set { this.SetData(TMessageData.Data, value); }
        }

        public CollectionData<StringKey, DoubleData> TStats
        {
            get { return (CollectionData<StringKey, DoubleData>)this.GetData(TMessageData.Data2); }
            set { this.SetData(TMessageData.Data2, value); }
        }

        public CollectionData<StringKey, DoubleData> RiskDecomposition
        {
            get { return (CollectionData<StringKey, DoubleData>)this.GetData(TMessageData.Data3); }
            set { this.SetData(TMessageData.Data3, value); }
        }

        public CollectionData<StringKey, DoubleData> RSquaredCollection
        {
            get { return (CollectionData<StringKey, DoubleData>)this.GetData(TMessageData.Data4); }
            set { this.SetData(TMessageData.Data4, value); }
        }

        /// <summary>
        /// Shares Data4 with RSquaredCollection: whichever was set last decides which getter works,
        /// and the other cast throws InvalidCastException. The intercept pair on Data5 behaves the
        /// same way.
        /// </summary>
        public DoubleData RSquaredDouble
        {
            get { return (DoubleData)this.GetData(TMessageData.Data4); }
            set { this.SetData(TMessageData.Data4, value); }
        }

        public CollectionData<StringKey, DoubleData> InterceptCollection
        {
            get { return (CollectionData<StringKey, DoubleData>)this.GetData(TMessageData.Data5); }
            set { this.SetData(TMessageData.Data5, value); }
        }

        public DoubleData InterceptDouble
        {
            get { return (DoubleData)this.GetData(TMessageData.Data5); }
            set { this.SetData(TMessageData.Data5, value); }
        }

        /// <summary>
        /// Each key reached must exist, or GetData throws KeyNotFoundException, and its value must
        /// cast to ObjectModelData. The checks stop at the first dirty result, so later keys are
        /// not read then.
        /// </summary>
        public Boolean IsDataDirty
        {
            get
            {
                return (((ObjectModelData)this.GetData(TMessageData.Data)).Dirty ||
                    ((ObjectModelData)this.GetData(TMessageData.Data2)).Dirty ||
                    ((ObjectModelData)this.GetData(TMessageData.Data3)).Dirty ||
                    ((ObjectModelData)this.GetData(TMessageData.Data4)).Dirty ||
                    ((ObjectModelData)this.GetData(TMessageData.Data5)).Dirty);
            }
        }
    }
}
