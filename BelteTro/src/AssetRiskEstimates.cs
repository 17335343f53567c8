using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WPA30Messaging;
using BelteTroTypes;

namespace BelteTro
{
    /// <summary>
    /// AssetRiskEstimates hold the dictionary of estimated risks of an asset.
    /// </summary>
    public class AssetRiskEstimates : ObjectModelData
    {
        /// <summary>
        /// Key is a scenario*frequency*type of relevant risks.
        /// </summary>
        public struct Key
        {
            /// <summary>
            /// This key does not implement ICollectionKey, and it names its key method GetKey
            /// rather than GetModelKey.
            /// </summary>
            public TScenarioID m_ScenarioID;
            /// <summary>
            /// m_Freqency can be Simulation, Quarterly, Monthly, Weekly
            /// </summary>
            public TFrequency m_Frequency;
            public TAssetRiskEstimates m_RiskType;
            /// <summary>
            /// The full key constructor
            /// </summary>
            public Key(TScenarioID sID, TFrequency f, TAssetRiskEstimates a)
            {
                m_ScenarioID = sID;
                m_Frequency = f;
                m_RiskType = a;
            }
            public Key(TFrequency f, TAssetRiskEstimates a)
            {
                m_ScenarioID = PrimaryScenarioID;
                m_Frequency = f;
                m_RiskType = a;
            }
            public string GetKey()
            {
                return m_ScenarioID.ToString() + '|' + m_Frequency.ToString() + '|' + m_RiskType.ToString();
            }
        }

        /// <summary>
        /// Dictionary of estimates of risks.
        /// The key is scenario*frequency*type.
        /// </summary>
        protected Dictionary<Key, DoubleData> m_RiskEstimates;

        public AssetRiskEstimates(Asset myAsset)
            : base()
        {
            m_Asset = myAsset;
            m_RiskEstimates = new Dictionary<Key, DoubleData>();
            m_IgnorePausedOMDMonitor = true;
        }

        private Asset m_Asset;

        /// <summary>
        /// Alerts whether there is a risk estimate with the input key
        /// </summary>
        public bool HasRiskEstimate(Key k)
        {
            // Only the key is checked. A present entry counts even if its value is empty, unlike
            // HasReturnEstimate.
            if (m_RiskEstimates.ContainsKey(k))
            {
                return true;
            }
            //Not contain a key, meaning no estimate assigned yet.
            return false;
        }
        public IEnumerator<KeyValuePair<Key, DoubleData>> GetEnumerator()
        {
            return m_RiskEstimates.GetEnumerator();
        }

        /// <summary>
        /// Indexer with the option to add
        /// </summary>
        public DoubleData this[Key k]
        {
            get
            {
                if (m_RiskEstimates.ContainsKey(k)) return m_RiskEstimates[k];

                //Key not found. Try to find view-corresponding estimate.
                if (Utility.IsRiskTypeViews(k.m_RiskType, true))
                {
                    Key k2 = new Key(PrimaryScenarioID, k.m_Frequency, k.m_RiskType);
                    if (m_RiskEstimates.ContainsKey(k2)) return m_RiskEstimates[k2];

                    //OK now we just have to look up the value
                    DoubleData k2_v = OMDInitializer.RiskEstimateLookup(k.m_RiskType);
                    // This goes through the setter so the looked-up value is stored once and
                    // subscribed as a dependant.
                    this[k2] = k2_v;
                    return m_RiskEstimates[k2];
                }

                //Key not found. Look up the intial value
                //So, we need to look up the initial value and set it.
                DoubleData k_v = OMDInitializer.RiskEstimateLookup(k.m_RiskType);
                this[k] = k_v;
                return m_RiskEstimates[k];

            }
            set
            {
                // The existing object is kept and overwritten, so anything that subscribed to it
                // continues to receive changes.
                if (m_RiskEstimates.ContainsKey(k))
                {
                    //Data that is already in the dictionary must be Copied and its subscribers (dependents) take the same action.
                    //Calling CopyValueAndDependents should cause NotifyChange to occur.
                    m_RiskEstimates[k].CopyValueAndDependents(value);
                }
                else
                {
                    m_RiskEstimates.Add(k, value);
                    AddDependant(m_RiskEstimates[k]);
                }
            }
        }

        protected override void CriticalDependencyHandler(ObjectModelData obj)
        {
            //An internal object has discovered a critical dependency problem. We must remove it and return it to the critical handler
            bool foundit = false;
            // foundit decides removal, because a default Key may equal a stored key. Only the
            // first match is removed.
            Key k = new Key();
            foreach (KeyValuePair<Key, DoubleData> kvp in m_RiskEstimates)
            {
                if (kvp.Value == obj)
                {
                    foundit = true;
                    k = kvp.Key;
                    break;
                }
            }
            if (foundit)
            {
                m_RiskEstimates.Remove(k);
            }
        }

        /// <summary>
        /// This notifies observers that one of the subscribed items was changed.
        /// </summary>
        public override void NotifyChange(DataDependants.DirtyChangeEventArgs e)
        {
            if (m_UpdateObservers == 0)
            {
                // Observers are copied before callbacks, which may change the list. They are
                // notified in reverse order.
                IWObserver<ObjectModelData>[] obsCopy = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(obsCopy);
                for (int i = obsCopy.Length - 1; i >= 0; i--)
                {
                    obsCopy[i].OnNext(this);
                }
                if (m_CriticalLoss)
                {
                    OnCompleted();
                    m_DataDependants.Unsubscribe();
                }
                
                if (m_ExternalObserver != null && e != null)
                {
                    DoubleData doubleData = e.ChangedObject as DoubleData;
                    // MaxRiskEstimate is reported when the changed object is not found among the
                    // estimates.
                    TAssetRiskEstimates assetRiskEstimateType = TAssetRiskEstimates.MaxRiskEstimate;

                    foreach (KeyValuePair<Key, DoubleData> kvp in m_RiskEstimates)
                    {
                        if (kvp.Value == doubleData)
                        {
                            assetRiskEstimateType = kvp.Key.m_RiskType;
                            break;
                        }
                    }

                    //One of the items in the risk estimates are dependent, because one of the external observers says so.
                    foreach (ExternalObserverID obs in ExternalObjectIDs.Values)
                    {
                        m_ExternalObserver.NotifyExternalObserver(obs, m_CriticalLoss, new object[] { m_Asset.AssetModelID, assetRiskEstimateType });
                    }
                    // The external observer is dropped after critical loss is reported, so it
                    // receives nothing more.
                    if (m_CriticalLoss)
                    {
                        //This value is dependent on an external observer. Essentially, the value is
                        //derived from supplied data. If the external observer is destroyed,
                        //we would need to be notified.
                        m_ExternalObserver = null;
                    }
                }
            }
        }

        /// <summary>
        /// Destroys this data.
        /// </summary>
        public override void Destroy()
        {
            // Values are copied first because destroying an estimate can remove it from the
            // dictionary during the loop.
            DoubleData[] misc = new DoubleData[RiskEstimates.Values.Count];
            RiskEstimates.Values.CopyTo(misc, 0);
            for (int i = 0; i < misc.Length; i++)
            {
                misc[i].Destroy();
            }
            base.Destroy();
        }

        /// <summary>
        /// Sets the key from the parent key. If this class has multiple properties that are 
        /// DataDependants, then they all look to the parent class
        /// </summary>
        /// <param name="parentKeyString"></param>
        public override void SetKey(string parentKeyString)
        {
            // Example: parent "X" gives "X#RiE", and each estimate gets
            // "X#RiE#scenario|frequency|type".
            m_Key = parentKeyString + "#RiE";
            m_LongKey = LongKeyCounter;

            foreach (KeyValuePair<Key, DoubleData> kvp in m_RiskEstimates)
            {
                kvp.Value.SetKey(m_Key + '#' + kvp.Key.GetKey());
            }
        }

        /// <summary>
        /// Outputs basic information to the output queue.
        /// </summary>
        public override void OutputToModelOutput(int tabs)
        {
            string tabsString = "";
            for (int i = 0; i < tabs; i++)
                tabsString += '\t';

            ModelOutput.OutputQueue.Enqueue(tabsString + GetType().ToString());
            foreach (KeyValuePair<Key, DoubleData> kvp in m_RiskEstimates)
            {
                ModelOutput.OutputQueue.Enqueue(
                    tabsString + '\t' +
                    kvp.Key.m_RiskType + ' ' +
                    kvp.Key.m_Frequency + " : " +
                    kvp.Value.Value.ToString() + (kvp.Value.Dirty ? " Dirty" : ""));
            }
        }

        public Dictionary<Key, DoubleData> RiskEstimates
        {
            get
            {
                return m_RiskEstimates;
            }
        }
    }
}
