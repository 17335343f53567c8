/*
 * Stores attribute values keyed by scenario ID and attribute type: a generic base for any
 * attribute enum, and an asset subclass that reports which attribute changed. The indexer's getter
 * resolves a missing key in stages: derived-data types are stored from the type lookup, then a
 * Default-scenario entry is returned, and only after that is a looked-up value inserted. The
 * setter either copies into an existing entry or adds the value and registers it as a dependant,
 * and both Copy and the getter go through it. SetKey builds hierarchical string keys that child
 * values extend.
 */
using System;
using System.Collections.Generic;

namespace BelteTro
{
    using BelteTroTypes;

    public class AttributesCollection<TAttributesEnum> : CollectionData<AttributesCollection<TAttributesEnum>.Key, ObjectModelData>
    {
        #region CONSTRUCTOR
        public AttributesCollection() : base()
        {
        }
        #endregion
        
        #region InterfaceFunctions
        public bool HasAttibute(AttributesCollection<TAttributesEnum>.Key k)
        {
            return m_Dictionary.ContainsKey(k);
        }

        public ObjectModelData this[AttributesCollection<TAttributesEnum>.Key k]
        {
            get
            {
                if (m_Dictionary.ContainsKey(k))
                {
                    return m_Dictionary[k];
                }
                // A derived-data type is stored under k itself from the lookup and never falls
                // back to the Default scenario.
                if (OMDInitializer.AttributeTypeLookup(k.m_AttributeType).DerivedData)
                {
                    this[k] = OMDInitializer.AttributeTypeLookup(k.m_AttributeType);
                    return m_Dictionary[k];
                }
                // The Default entry is returned but not added under k, so later reads of k repeat
                // this search.
                AttributesCollection<TAttributesEnum>.Key key1; //Get default if available.
                key1 = new Key(TScenarioID.Default, k.m_AttributeType);
                if (m_Dictionary.ContainsKey(key1))
                    return m_Dictionary[key1];
                this[k] = OMDInitializer.AttributeTypeLookup(k.m_AttributeType);
                return m_Dictionary[k];
            }
            set
            {
                if (m_Dictionary.ContainsKey(k))
                {
                    // The stored object is kept and takes value and dependents from the new value,
                    // rather than being replaced.
                    m_Dictionary[k].CopyValueAndDependents(value);
                }
                else
                {
                    m_Dictionary.Add(k, value);
                    AddDependant(m_Dictionary[k]);
                }
            }
        }

        public void Copy(AttributesCollection<TAttributesEnum> toCopy)
        {
            foreach (KeyValuePair<AttributesCollection<TAttributesEnum>.Key, ObjectModelData> KVP in toCopy.Dictionary)
            {
                // Only keys absent here are copied, as duplicates, so entries already present take
                // precedence.
                if (!(m_Dictionary.ContainsKey(KVP.Key)))
                    this[KVP.Key] = KVP.Value.Duplicate();
            }
        }

        public override void Destroy()
        {
            // Values are copied out first because destroying an entry may change the collection
            // being iterated.
            ObjectModelData[] AMD = new ObjectModelData[Collection.Count];
            Collection.CopyTo(AMD, 0);
            for (int i = 0; i < AMD.Length; ++i)
            {
                AMD[i].Destroy();
            }

            base.Destroy();
        }

        public void SetKey(string parentKey)
        {
            // For example, parent key "A1" gives "A1#ATS", and an entry for the Default scenario
            // and type T gets "A1#ATS#Default|T".
            m_Key = parentKey + "#ATS";
            this.m_LongKey = ObjectModelData.LongKeyCounter;
            foreach (KeyValuePair<Key, ObjectModelData> KVP in m_Dictionary)
            {
                KVP.Value.SetKey(m_Key + "#" + KVP.Key.GetKey());
            }
        }

        public string GetKey()
        {
            return m_Key;
        }

        public void OutputToModel(int tabs)
        {
            // The indent holds one tab per level, and zero or negative tabs give none; one queued
            // line is produced per entry.
            string s = "";
            for (int i = 0; i < tabs; ++i)
            {
                s += "\t";
            }
            foreach (KeyValuePair<Key, ObjectModelData> kvp in m_Dictionary)
            {
                ModelOutput.OutputQueue.Enqueue(s + kvp.Key.m_ScenarioID + " " + kvp.Key.m_AttributeType + " : " + kvp.Value);
            }
        }
        #endregion

        #region INTERNAL DATA STRUCTURES
        /// <summary>
        /// Dictionary lookups compare both fields, so the same attribute type under two scenarios
        /// gives two distinct entries.
        /// </summary>
        [Serializable]
        public struct Key : ICollectionKey
        {
            public TScenarioID m_ScenarioID;
            public TAttributesEnum m_AttributeType;
            
            #region Constructor
            public Key(TScenarioID sID, TAttributesEnum t)
            {
                m_ScenarioID = sID;
                m_AttributeType = t;
            }
            #endregion

            #region ICollectionKey members
            public string GetKey()
            {
                return m_ScenarioID.ToString() + "|" + m_AttributeType.ToString();
            }

            string ICollectionKey.GetModelKey()
            {
                return GetKey();
            }

            #endregion
        }
        #endregion
    }

    /// <summary>
    /// The owning Asset supplies the model ID in external notifications; the private parameterless
    /// constructor leaves it unset.
    /// </summary>
    public class AssetAttributes : AttributesCollection<TAssetAttributeType>
    {
        #region INTERNAL DATA
        Asset m_MyAsset;
        #endregion
        
        #region CONSTRUCTOR
        private AssetAttributes() { }

        public AssetAttributes(Asset A)
            : base()
        {
            m_MyAsset = A;
        }
        #endregion

        #region EVENT HANDLING
        public override void NotifyChange(DataDependants.DirtyChangeEventArgs e)
        {
            if (m_UpdateObservers == 0)
            {
                IWObserver<ObjectModelData>[] AC = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(AC);

                for (int i = AC.Length - 1; i >= 0; --i)
                {
                    AC[i].OnNext(this);
                }

                if (m_CriticalLoss)
                {
                    OnCompleted();
                    m_DataDependants.Unsubscribe();
                }

                // Unlike AssetCollection, null event args send nothing externally.
                if ((m_ExternalObserver != null) && (e != null))
                {
                    ObjectModelData changedMD = e.ChangedObject;
                    Key k = new Key();
                    bool foundIt = false;
                    // A linear search by reference finds the key holding the changed object. If
                    // none matches, no external notice is sent, but a critical loss still clears
                    // the observer.
                    foreach (KeyValuePair<Key, ObjectModelData> KVP in m_Dictionary)
                    {
                        if (KVP.Value == changedMD)
                        {
                            k = KVP.Key;
                            foundIt = true;
                            break;
                        }
                    }
                    if (foundIt)
                    {
                        foreach (ExternalObserverID E in ExternalObjectIDs.Values)
                        {
                            m_ExternalObserver.NotifyExternalObserver(E, m_CriticalLoss, new Object[] { m_MyAsset.AssetModelID, k.m_AttributeType });
                        }
                    }
                    if (m_CriticalLoss)
                    {
                        m_ExternalObserver = null;
                    }
                }
            }
        }
        #endregion
    }
}
