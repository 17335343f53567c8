/*
 * Portfolio holds a keyed collection of PortfolioAsset entries, an integer ID, an attribute
 * collection and an optional track-record series. Assets enter through the AddPortfolioAsset
 * overloads, or through AlignAssetsToAssetCollection, which removes, adds and reorders entries to
 * match a given asset collection while updates are paused. Display name, display order and
 * efficient-frontier type are stored as primary-scenario attributes rather than fields. The
 * display name attribute is created in the constructor; the other two are created on first set and
 * read as defaults until then. OutputToModelOutput writes the portfolio, its assets in sorted
 * order and its per-scenario risk data.
 */
using System;

using BelteTroTypes;

namespace BelteTro
{
    public class Portfolio : ObjectModelData
    {
        /// <summary>
        /// Entries are keyed by Asset.Key, so equality follows the asset's model ID.
        /// </summary>
        protected CollectionData<Asset.Key, PortfolioAsset> m_PortfolioAssets;
        protected int m_PortfolioID;
        private PortfolioAttributes m_Attributes;
        private TimeSeries m_LiveTrackRecord;

        /// <summary>
        /// Chains to the ID constructor with ID 0.
        /// </summary>
        public Portfolio() : this (0)
        {
            m_LiveTrackRecord = null;
        }

        /// <summary>
        /// Registers the asset collection as a dependant and creates the display-name attribute up
        /// front, so the DisplayName getter and setter always find it.
        /// </summary>
        public Portfolio(int id)
        {
            m_PortfolioID = id;
            m_PortfolioAssets = new CollectionData<Asset.Key, PortfolioAsset>();
            AddDependant(m_PortfolioAssets);
            m_Attributes = new PortfolioAttributes(this);
            m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.DisplayName)] = new StringData();
            m_LiveTrackRecord = null;
        }

        /// <summary>
        /// Identifies a portfolio by its integer ID; ToString, GetKey and GetModelKey all return
        /// that ID as text, for example 7 gives "7".
        /// </summary>
        [Serializable]
        public struct Key : IComparable,ICollectionKey
        {
            public int m_PortfolioID;

            public Key(int k)
            {
                m_PortfolioID = k;
            }

            public override string ToString()
            {
                return m_PortfolioID.ToString();
            }

            public string GetKey()
            {
                return m_PortfolioID.ToString();
            }

            /// <summary>
            /// Compares by ID only; a non-Key argument throws Exception, and a null argument throws
            /// on the GetType call.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj.GetType() == typeof(Key))
                    return m_PortfolioID.CompareTo(((Key)obj).m_PortfolioID);
                throw new Exception("Can only prepare two portfolio keys");
            }

            public string GetModelKey()
            {
                return m_PortfolioID.ToString();
            }
        }

        /// <summary>
        /// Wraps the asset in a new PortfolioAsset and, when Contains reports it is not yet
        /// present, sets its weight, registers it as a dependant, stores it under the asset's
        /// implicit key and links it back to this portfolio.
        /// </summary>
        public PortfolioAsset AddPortfolioAsset(Asset k, Double d)
        {
            PortfolioAsset PA = new PortfolioAsset(k);
            if (!m_PortfolioAssets.Contains(PA))
            {
                PA.Weight.Value = d;
                AddDependant(PA);
                m_PortfolioAssets.Add(PA.Asset, PA);
                PA.Portfolio = this;
            }
            // Returns the new wrapper in both cases, so when the asset was already present the
            // caller gets an entry that is not in the collection.
            return PA;
        }

        /// <summary>
        /// Adds a caller-built entry under the given key, setting its weight and registering it as
        /// a dependant before storing it.
        /// </summary>
        public void AddPortfolioAsset(Asset.Key k, PortfolioAsset p, Double d)
        {
            p.Weight.Value = d;
            AddDependant(p);
            m_PortfolioAssets.Add(k, p);
            p.Portfolio = this;
        }

        /// <summary>
        /// Stores the entry and links it back without touching its weight or registering it as a
        /// dependant.
        /// </summary>
        public void AddPortfolioAsset(Asset.Key k, PortfolioAsset p)
        {
            m_PortfolioAssets.Add(k, p);
            p.Portfolio = this;
        }

        /// <summary>
        /// Makes the portfolio's entries match the given asset collection in membership and order,
        /// with updates paused so observers are not notified for each step.
        /// </summary>
        public void AlignAssetsToAssetCollection(CollectionData<Asset.Key, Asset> assetCollection)
        {
            m_PortfolioAssets.PauseUpdating();
            //remove old
            System.Collections.Generic.List<Asset.Key> removeTheseKeys = new System.Collections.Generic.List<Asset.Key>();
            // Keys are gathered first and destroyed in a second loop, so nothing Destroy changes
            // happens while Dictionary is being enumerated.
            foreach (var kvp in PortfolioAssets.Dictionary)
                if (!assetCollection.Contains(kvp.Value.Asset))
                    removeTheseKeys.Add(kvp.Key);
            foreach (var k in removeTheseKeys)
                PortfolioAssets[k].Destroy();

            //Add any missing
            foreach (var kvp in assetCollection.Dictionary)
                if (!PortfolioAssets.Contains(kvp.Key))
                    this.AddPortfolioAsset(kvp.Key, new PortfolioAsset(kvp.Value));

            //Sort
            System.Collections.Generic.List<Asset.Key> keyList;
            // The source collection's sorted key order becomes this collection's key order; for
            // example if the sorted source keys are B, A, then the portfolio's entries are rekeyed
            // as B, A.
            assetCollection.GetSortedList(out keyList);
            PortfolioAssets.SetNewKeys(keyList.ToArray());
            // Must pair with the PauseUpdating call at the start.
            m_PortfolioAssets.ResumeUpdating();
        }

        // Helper method for solvers, etc, that don't want all the assets
        public Asset[] GetActiveAssets() // get assets that will be included in optimization
        {
            System.Collections.Generic.List<Asset> returnObject = new System.Collections.Generic.List<Asset>();
            System.Collections.Generic.List<Asset.Key> sortedKeyList;
            System.Collections.Generic.List<PortfolioAsset> sortedList = PortfolioAssets.GetSortedList(out sortedKeyList);
            foreach (PortfolioAsset boundAsset in sortedList)
            {
                if (boundAsset.Weight.Value != null)
                    returnObject.Add(boundAsset.Asset);
            }
            return returnObject.ToArray();
        }

        /// <summary>
        /// Pauses the asset collection, then the attributes, then the base object; each call should
        /// be matched by ResumeUpdating.
        /// </summary>
        public  virtual void PauseUpdating()
        {
            m_PortfolioAssets.PauseUpdating();
            m_Attributes.PauseUpdating();
            base.PauseUpdating();
        }

        /// <summary>
        /// Resumes in the same order as PauseUpdating.
        /// </summary>
        public virtual void ResumeUpdating()
        {
            m_PortfolioAssets.ResumeUpdating();
            m_Attributes.ResumeUpdating();
            base.ResumeUpdating();
        }

        /// <summary>
        /// Appends "#P" to the parent key and gives the result to the asset collection and the
        /// attributes; the attributes also share this portfolio's long key.
        /// </summary>
        public override void SetKey(String parentPlusKeyString)
        {
            m_Key = parentPlusKeyString + "#P";
            m_LongKey = ObjectModelData.LongKeyCounter;
            m_PortfolioAssets.SetKey(m_Key);
            m_Attributes.SetKey(m_Key);
            m_Attributes.LongKey = m_LongKey;
        }

        /// <summary>
        /// Writes a header line with the type, ID and display name, then each entry in sorted
        /// order, the attributes, and the risk data of every scenario one level deeper.
        /// </summary>
        public override void OutputToModelOutput(int tabs)
        {
            string tabbed = "";
            for (int i = 0; i < tabs; i++)
                tabbed += "\t";
            ModelOutput.OutputQueue.Enqueue(tabbed + this.GetType().ToString() + "\t" + m_PortfolioID + "\t" + DisplayName);

            System.Collections.Generic.List<Asset.Key> sortedKeyList;
            System.Collections.Generic.List<PortfolioAsset> sortedList = m_PortfolioAssets.GetSortedList(out sortedKeyList);
            foreach (PortfolioAsset portfolioAsset in sortedList)
                portfolioAsset.OutputToModelOutput(tabs + 1);

            ModelOutput.OutputQueue.Enqueue(tabbed + "Attributes:");
            m_Attributes.OutputToModel(tabs + 1);

            // Walks every TScenarioID value and writes only the risk budgets that exist; all
            // budgets come out before any sensitivity, because the second loop starts after the
            // first ends.
            TScenarioID[] scenarios = (TScenarioID[])Enum.GetValues(typeof(TScenarioID));
            foreach (TScenarioID scenario in scenarios)
            {
                var budgetKey = new AttributesCollection<TPortfolioAttributeType>.Key(scenario, TPortfolioAttributeType.RiskBudget);
                if (m_Attributes.HasAttibute(budgetKey))
                {
                    ModelOutput.OutputQueue.Enqueue(tabbed + "Risk Budget " + scenario + ":");
                    m_Attributes[budgetKey].OutputToModelOutput(tabs + 1);
                }
                var continuousBudgetKey = new AttributesCollection<TPortfolioAttributeType>.Key(scenario, TPortfolioAttributeType.ContinuousRiskBudget);
                if (m_Attributes.HasAttibute(continuousBudgetKey))
                {
                    ModelOutput.OutputQueue.Enqueue(tabbed + "Continuous Risk Budget " + scenario + ":");
                    m_Attributes[continuousBudgetKey].OutputToModelOutput(tabs + 1);
                }
            }
            foreach (TScenarioID scenario in scenarios)
            {
                var sensitivityKey = new AttributesCollection<TPortfolioAttributeType>.Key(scenario, TPortfolioAttributeType.ValueAtRiskSensitivity);
                if (m_Attributes.HasAttibute(sensitivityKey))
                {
                    ModelOutput.OutputQueue.Enqueue(tabbed + "Value at Risk Sensitivity " + scenario + ":");
                    m_Attributes[sensitivityKey].OutputToModelOutput(tabs + 1);
                }
                var continuousSensitivityKey = new AttributesCollection<TPortfolioAttributeType>.Key(scenario, TPortfolioAttributeType.ContinuousValueAtRiskSensitivity);
                if (m_Attributes.HasAttibute(continuousSensitivityKey))
                {
                    ModelOutput.OutputQueue.Enqueue(tabbed + "Continuous Value at Risk Sensitivity " + scenario + ":");
                    m_Attributes[continuousSensitivityKey].OutputToModelOutput(tabs + 1);
                }
            }
        }

        /// <summary>
        /// Lets a Portfolio be used wherever a Portfolio.Key is expected, using its ID.
        /// </summary>
        public static implicit operator Key(Portfolio p)
        {
            return new Key(p.PortfolioID);
        }

        public CollectionData<Asset.Key, PortfolioAsset> PortfolioAssets
        {
            get 
            { 
                return m_PortfolioAssets;
            }
        }

        public int PortfolioID
        {
            get
            {
                return m_PortfolioID;
            }
        }

        public PortfolioAttributes Attributes
        {
            get
            {
                return m_Attributes;
            }
        }

        /// <summary>
        /// The getter relies on StringData converting to String; the setter changes the existing
        /// attribute in place and then calls NotifyChange.
        /// </summary>
        public String DisplayName
        {
            get
            {
                return (StringData)m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.DisplayName)];
            }
            set
            {
                ((StringData)m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.DisplayName)]).Value = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Returns 0 while no primary-scenario display-order attribute exists.
        /// </summary>
        public int DisplayOrder
        {
            get
            {
                int order = 0;
                if (m_Attributes.HasAttibute(new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.DisplayOrder)))
                    order = (IntData)m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.DisplayOrder)];
                return order;
            }
            set
            {
                // When no display order attribute exists, one is created instead of updating it in
                // place; until one exists the getter reads 0.
                if (m_Attributes.HasAttibute(new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.DisplayOrder)))
                    ((IntData)m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.DisplayOrder)]).Value = value;
                else
                    m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.DisplayOrder)] = new IntData(value);
            }
        }

        /// <summary>
        /// Returns Manual while no efficient-frontier attribute exists; the setter creates an
        /// EnumData of TPortfolioType the first time and later updates its int value in place.
        /// </summary>
        public BelteTroTypes.TPortfolioType EfficientFrontierPortfolio
        {
            get 
            {
                BelteTroTypes.TPortfolioType type = BelteTroTypes.TPortfolioType.Manual;
                if (m_Attributes.HasAttibute(new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.EfficentFrontier)))
                    type = (BelteTroTypes.TPortfolioType)((EnumData)m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.EfficentFrontier)]).Value;
                return type;
            }
            set
            {
                if (m_Attributes.HasAttibute(new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.EfficentFrontier)))
                    ((EnumData)m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.EfficentFrontier)]).Value = (int)value;
                else
                    m_Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(PrimaryScenarioID, TPortfolioAttributeType.EfficentFrontier)] = new EnumData(typeof(BelteTroTypes.TPortfolioType), (int)value);
            }
        }

        /// <summary>
        /// Unlike the asset's time series, this reference is held strongly; setting it calls
        /// NotifyChange.
        /// </summary>
        public TimeSeries TrackRecord
        {
            get
            {
                return m_LiveTrackRecord;
            }
            set
            {
                m_LiveTrackRecord = value;
                NotifyChange();
            }
        }
    }
}
