using System;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;

namespace BelteTro
{
    /// <summary>
    /// AssetReturnEstimates hold the dictionary of estimated returns of an asset.
    /// </summary>
    public class AssetReturnEstimates : ObjectModelData
    {
        /// <summary>
        /// Key is a scenario*frequency*type of relevant returns.
        /// </summary>
        public struct Key : ICollectionKey
        {
            /// <summary>
            /// Equality is the default field-wise struct comparison, so two keys match only when
            /// scenario, frequency and return type are all equal.
            /// </summary>
            public TScenarioID m_ScenarioID;
            /// <summary>
            /// m_Freqency can be Simulation, Quarterly, Monthly, Weekly
            /// </summary>
            public TFrequency m_Frequency;
            public TAssetReturnEstimates m_ReturnType;
            /// <summary>
            /// The full key constructor
            /// </summary>
            public Key(TScenarioID sID, TFrequency f, TAssetReturnEstimates a)
            {
                m_ScenarioID = sID;
                m_Frequency = f;
                m_ReturnType = a;
            }
            /// <summary>
            /// Shorthand for the primary scenario. The view fallback in the indexer looks estimates
            /// up under this scenario.
            /// </summary>
            public Key(TFrequency f, TAssetReturnEstimates a)
            {
                m_ScenarioID = PrimaryScenarioID;
                m_Frequency = f;
                m_ReturnType = a;
            }
            /// <summary>
            /// Gives "scenario|frequency|type". SetKey appends this to the parent key to name each
            /// child estimate.
            /// </summary>
            public string GetModelKey()
            {
                return m_ScenarioID.ToString() + '|' + m_Frequency.ToString() + '|' + m_ReturnType.ToString();
            }
        }

        /// <summary>
        /// Dictionary of estimates of returns.
        /// The key is scenario*frequency*type.
        /// </summary>
        protected Dictionary<Key, DoubleData> m_ReturnEstimates;

        /// <summary>
        /// The asset is kept so that external notifications can report its AssetModelID with the
        /// estimate type that changed.
        /// </summary>
        public AssetReturnEstimates(Asset myAsset)
            : base()
        {
            m_Asset = myAsset;
            m_ReturnEstimates = new Dictionary<Key, DoubleData>();
            m_IgnorePausedOMDMonitor = true;
        }

        private Asset m_Asset;

        /// <summary>
        /// Alerts whether there is a return estimate with a value for the input key
        /// </summary>
        public bool HasReturnEstimate(Key k)
        {
            // A key can be present while its DoubleData has no value. That case also counts as no
            // estimate, unlike HasRiskEstimate, which only tests the key.
            if (m_ReturnEstimates.ContainsKey(k))
            {
                return m_ReturnEstimates[k].Value.HasValue;
            }
            //Not contain a key, meaning no estimate assigned yet.
            return false;
        }

        /// <summary>
        /// Indexer with the option to add
        /// </summary>
        public DoubleData this[Key k]
        {
            get
            {
                // Sets that are looked up are stored through the setter. Each key therefore hits
                // OMDInitializer only once and is registered as a dependant.
                if (m_ReturnEstimates.ContainsKey(k))
                    return m_ReturnEstimates[k];

                //Key not found. Try to find view-corresponding estimate.
                if (Utility.IsReturnTypeViews(k.m_ReturnType, true))
                {
                    Key k2 = new Key(PrimaryScenarioID, k.m_Frequency, k.m_ReturnType);
                    if (m_ReturnEstimates.ContainsKey(k2))
                        return m_ReturnEstimates[k2];

                    //OK now we just have to look up the value
                    DoubleData k2_v = OMDInitializer.ReturnEstimateLookup(k.m_ReturnType);
                    // This goes through the setter, not a direct Add, so the new entry is
                    // subscribed with AddDependant.
                    this[k2] = k2_v;
                    return m_ReturnEstimates[k2];
                }
                
                //If neither k nor k2 are keys, then we never looked up the initial value
                //So, we need to look up the initial value and set it.
                DoubleData k_v = OMDInitializer.ReturnEstimateLookup(k.m_ReturnType);
                this[k] = k_v;
                return m_ReturnEstimates[k];
            }
            set
            {
                // An existing entry keeps its object identity. Observers that hold that DoubleData
                // keep seeing updates, because the new value is copied into it and not swapped in.
                if (m_ReturnEstimates.ContainsKey(k))
                {
                    //Data that is already in the dictionary must be Copied and its subscribers (dependents) take the same action.
                    //Calling CopyValueAndDependents should cause NotifyChange to occur.
                    m_ReturnEstimates[k].CopyValueAndDependents(value);
                }
                else
                {
                    m_ReturnEstimates.Add(k, value);
                    AddDependant(m_ReturnEstimates[k]);
                }
            }
        }

        protected override void CriticalDependencyHandler(ObjectModelData obj)
        {
            //An internal object has discovered a critical dependency problem. We must remove it and return it to the critical handler
            bool foundit = false;
            // A default Key could equal a real key, so foundit, not k, decides whether anything is
            // removed. Only the first entry holding obj is dropped.
            Key k = new Key();
            foreach (KeyValuePair<Key, DoubleData> kvp in m_ReturnEstimates)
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
                m_ReturnEstimates.Remove(k);
            }
        }

        /// <summary>
        /// This notifies observers that one of the subscribed items was changed.
        /// </summary>
        public override void NotifyChange(DataDependants.DirtyChangeEventArgs e)
        {
            // While updates are suspended (m_UpdateObservers non-zero), nothing is forwarded,
            // including the critical-loss handling below.
            if (m_UpdateObservers == 0)
            {
                // Observers are copied first because OnNext or OnCompleted may change m_Observers
                // during the loop. They are called in reverse registration order.
                IWObserver<ObjectModelData>[] obsCopy = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(obsCopy);
                for (int i = obsCopy.Length - 1; i >= 0; i--)
                {
                    obsCopy[i].OnNext(this);
                }
                // After a critical loss, this object completes its observers and stops listening
                // to its own dependants.
                if (m_CriticalLoss)
                {
                    OnCompleted();
                    m_DataDependants.Unsubscribe();
                }
                
                if (m_ExternalObserver != null && e != null)
                {
                    DoubleData doubleData = e.ChangedObject as DoubleData;
                    // MaxReturnEstimate is passed on as the type when the changed object is not
                    // one of these estimates.
                    TAssetReturnEstimates assetReturnEstimateType = TAssetReturnEstimates.MaxReturnEstimate;

                    foreach (KeyValuePair<Key, DoubleData> kvp in m_ReturnEstimates)
                    {
                        if (kvp.Value == doubleData)
                        {
                            assetReturnEstimateType = kvp.Key.m_ReturnType;
                            break;
                        }
                    }

                    //One of the items in the return estimates are dependent, because one of the external observers says so.
                    foreach (ExternalObserverID obs in ExternalObjectIDs.Values)
                    {
                        m_ExternalObserver.NotifyExternalObserver(obs, m_CriticalLoss, new object[] { m_Asset.AssetModelID, assetReturnEstimateType });
                    }
                    // Once critical loss is reported, the external observer is dropped, so later
                    // changes are no longer sent to it.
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
            // Values are copied to an array first. Destroying an estimate can reach
            // CriticalDependencyHandler, which removes it from the dictionary, and that would
            // break a live enumeration.
            DoubleData[] misc = new DoubleData[ReturnEstimates.Values.Count];
            ReturnEstimates.Values.CopyTo(misc, 0);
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
            // Example: parent "X" gives "X#ReE", and each estimate gets
            // "X#ReE#scenario|frequency|type".
            m_Key = parentKeyString + "#ReE";
            m_LongKey = LongKeyCounter;

            foreach (KeyValuePair<Key, DoubleData> kvp in m_ReturnEstimates)
            {
                kvp.Value.SetKey(m_Key + '#' + kvp.Key.GetModelKey());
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
            foreach (KeyValuePair<Key, DoubleData> kvp in m_ReturnEstimates)
            {
                // One line per estimate: tab-indented type, frequency and value, with " Dirty"
                // appended when the value is dirty.
                ModelOutput.OutputQueue.Enqueue(
                    tabsString + '\t' + 
                    kvp.Key.m_ReturnType + ' ' + 
                    kvp.Key.m_Frequency + " : " + 
                    kvp.Value.Value.ToString() + (kvp.Value.Dirty ? " Dirty" : ""));
            }
        }

        public IEnumerator<KeyValuePair<Key, DoubleData>> GetEnumerator()
        {
            return m_ReturnEstimates.GetEnumerator();
        }

        public Dictionary<Key, DoubleData> ReturnEstimates
        {
            get
            {
                return m_ReturnEstimates;
            }
        }
    }
}
