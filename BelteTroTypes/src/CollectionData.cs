using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTroTypes
{
    //Base mechanism to contain a multitude of OMD's
    [Serializable]
    public class CollectionData<K, T> : ObjectModelData
                                where K : ICollectionKey
                                where T : ObjectModelData, new()
    {
        protected Dictionary<K, T> m_Dictionary;   //storage mechanism - a dictionary
        protected Type m_KeyType;                   //Underlying types of the collection - for use in collection management
        protected Type m_ValueType;
        protected List<K> m_KeyList;
        protected List<T> m_SortedList;
        protected bool m_Sorted;                    //Bool cache that indicates if a sort needs to be performed on this object

        //Default constructor
        public CollectionData()
        {
            m_Dictionary = new Dictionary<K, T>();
            m_KeyType = typeof(K);
            m_ValueType = typeof(T);
            m_Sorted = false;
            m_SortedList = new List<T>();
            m_KeyList = new List<K>();
            // Collections opt out of the paused monitor, and this only sets the flag that
            // IgnorePausedOMDMonitor exposes.
            m_IgnorePausedOMDMonitor = true;

        }

        //The modify functions in most of the ObjectModelDatas - mostly for symmetry and better integration
        //into the read/write mechanism in the ComponentSheetModels - which only use the Modify functions of inputs
        public bool Modify(CollectionData<K, T> newCollection)
        {

            this.CopyValueAndDependents(newCollection);
            return true;
        }

        #region Dictionary Wrappers

        public virtual void Add(K key, T obj, bool critical = false)
        {
            m_Sorted = false;
            // Dictionary.Add throws on a duplicate key before any dependant is attached.
            m_Dictionary.Add(key, obj);
            if(critical == true)
            {
                AddCriticalDependant(obj);
            }
            else
            {
                AddDependant(obj);
            }

            // The event carries the added object, so a critical add is treated as a critical
            // change from a named object and does not set CriticalLoss here.
            NotifyChange(new DataDependants.DirtyChangeEventArgs(critical, obj));

        }//Add(K, T)

        //this command is dangerous, it'll leave the observer chain intact
        public void AddNoDependency(K key, T obj)
        {
            m_Sorted = false;
            m_Dictionary.Add(key, obj);
        }

        public void Remove(K key)
        {
            // A missing key throws KeyNotFoundException here, before anything is changed.
            T obj = m_Dictionary[key];

            // For a critical child, RemoveDependent raises a critical event and leaves the
            // subscription in place, but the entry is still dropped from the dictionary.
            this.RemoveDependent(obj);   
            obj.OnCompleted();
            
            m_Dictionary.Remove(key);
            m_Sorted = false;
        }//remove(K)

        public void Remove(T obj)
        {
            bool found = false;
            K key = default(K);

            //necessary to enumerate a search the dictionary for the object
            foreach (KeyValuePair<K, T> kvp in m_Dictionary)
            {
                if (ReferenceEquals(kvp.Value, obj))
                {
                    found = true;
                    key = kvp.Key;
                    break;
                }
            }

            if (found == true)
            {
                Remove(key);
            }

        }//Remove(T)

        /// <summary>
        /// Clearing does not unsubscribe the children and does not notify observers.
        /// </summary>
        public void Clear()
        {
            m_Dictionary.Clear();
            m_Sorted = false;
        }//Clear()

        #endregion

        #region OMD Copy

        //very dangerous copy that leaves observers observing references from another object
        public override void CopyValue(ObjectModelData obj)
        {
            // The items are shared by reference with obj, not duplicated.
            this.Clear();
            foreach (KeyValuePair<K, T> kvp in (obj as CollectionData<K, T>).Dictionary)
            {
                this.AddNoDependency(kvp.Key, kvp.Value);
            }
            base.CopyValue(obj);
        }

        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            valueChanged = true;
            // Copying one empty collection onto another does not count as a value change, so it
            // triggers no notification.
            if(this.Collection.Count == 0 && ((CollectionData<K,T>)obj).Collection.Count == 0)
            {
                valueChanged = false;
            }
            CopyValue(obj);
            base.CopyValueAndDependentsWorker(obj, valueChanged);
        }

        #endregion

        #region Search Functions

        public bool Contains(K key)
        {
            return m_Dictionary.ContainsKey(key);
        }//Contains(K)

        public bool Contains(T obj)
        {
            return m_Dictionary.ContainsValue(obj);
        }//Contains(T)

        #endregion

        #region Sorting

        public List<T> GetSortedList(out List<K> keyList)
        {
            if (m_Sorted == false)
            {
                if (m_SortedList == null)
                {
                    m_SortedList = new List<T>();
                }
                else
                {
                    m_SortedList.Clear();
                }

                // The keys are sorted by K's default comparer, so K must be comparable or Sort
                // throws.
                m_KeyList = m_Dictionary.Keys.ToList<K>();
                m_KeyList.Sort();
                foreach (K key in m_KeyList)
                {
                    m_SortedList.Add(m_Dictionary[key]);
                }

                m_Sorted = true;
            }
            // The cached lists are returned directly, so callers that change them corrupt the
            // cache until the next invalidation.
            keyList = m_KeyList;
            return m_SortedList;
        }

        public List<T> GetSortedList()
        {
            List<K> tempKeyList;
            List<T> tempSortedList = GetSortedList(out tempKeyList);
            tempKeyList = null;
            return tempSortedList;
        }

        public List<K> GetSortedKeyList()
        {
            List<K> tempKeyList;
            List<T> discardList = GetSortedList(out tempKeyList);
            return tempKeyList;
        }

        #endregion

        #region Misc Mgmt

        //The map accessor that you can use like a list, except that it doesn't throw an exception
        //if the number
        //Is outside the allowable range (it returns null values instead).
        public T this[K k]
        {
            get
            {
                if (m_Dictionary.ContainsKey(k))
                {
                    return m_Dictionary[k];
                }
                else
                {
                    // A missing key returns null instead of throwing.
                    return default(T);
                }
            }
            set
            {
                //The standard Model architecture won't use this property - instead
                //The "GetSortedList" should be used and the Modify method called on the 
                //elements of the returned list.  However, I've left it in just in case
                //you want to use it in the future.
                if (m_Dictionary.ContainsKey(k))
                {
                    T obj = m_Dictionary[k];
                    obj.CopyValueAndDependents((ObjectModelData)value);
                }
                else
                {
                    m_Sorted = false;
                    m_Dictionary.Add(k, value);
                    AddDependant(m_Dictionary[k]);
                    NotifyChange();
                }
            }
        }//public T[K k]

        public void SwapKeys(K oldKey, K newKey)
        {
            if (m_Dictionary.ContainsKey(oldKey))
            {
                T Obj = m_Dictionary[oldKey];
                m_Dictionary.Remove(oldKey);
                // Dictionary.Add throws if newKey is already present, and by then oldKey has
                // already been removed.
                m_Dictionary.Add(newKey, Obj);     //do this to preserve keys
                m_Sorted = false;
            }
        }

        public void SetNewKeys(K[] newKeys)
        {
            if (newKeys.Length == m_Dictionary.Count)
            {
                for (int counter = 0; counter < newKeys.Length; counter++)
                {
                    // Each key is swapped with itself, so for any key already in the collection
                    // the entry is re-inserted under the same key.
                    this.SwapKeys(newKeys[counter], newKeys[counter]);
                }
                m_Sorted = false;
            }
            else
            {
                throw new Exception("The supplied new key list must be the same length as the collection");
            }
        }

        #endregion

        #region ObjectModelData reimplementation

        //Creates an exact copy of this object
        public override ObjectModelData Duplicate()
        {
            CollectionData<K, T> tempCol = new CollectionData<K, T>();
            tempCol.CopyValueAndDependents(this);
            return tempCol;
        }//Duplicate()

        public override void OutputToModelOutput(int tabs)
        {
            string spacer = "";
            for (int count = 0; count < tabs; count++)
            {
                spacer += "\t";
            }
            foreach (KeyValuePair<K, T> kvp in m_Dictionary)
            {
            }
        }

        public override void SetKey(string parentKeyString)
        {
            SetKey(parentKeyString, true);
            // This takes a second key after the one already taken by SetKey(string, bool), so each
            // call consumes two counter values.
            m_LongKey = LongKeyCounter;
        }

        //Key given to the object recursively so the registrar can keep hold of it
        public void SetKey(string parentKeyString, bool recurse)
        {
            // The key embeds the key and value type names; for example, a parent key "P" gives
            // "P#<K type>|<T type>#CD".
            m_Key = parentKeyString + "#" + m_KeyType.ToString() + "|" + m_ValueType.ToString() + "#CD";

            m_LongKey = LongKeyCounter;
            
            if(recurse == false)
            {
                return;
            }
            //Recursive call to set the children as well
            foreach (KeyValuePair<K, T> kvp in m_Dictionary)
            {
                kvp.Value.SetKey(m_Key + "#" + kvp.Key.GetModelKey());
            }
        }

        public void SetKeyExplicit(string parentKeyString, string name, bool recurse)
        {
            m_Key = parentKeyString + "#" +name;
            m_LongKey = LongKeyCounter;
            //Recursive call to set the children as well
            if(recurse == true)
            {
                foreach (KeyValuePair<K, T> kvp in m_Dictionary)
                {
                    kvp.Value.SetKey(m_Key + "#" + kvp.Key.GetModelKey());
                }
            }
        }

        #endregion

        #region Critical Error Handling Interfaces

        //Special handling procedure for critical dependent erasure
        protected override void CriticalDependencyHandler(ObjectModelData obj)
        {
            bool found = false;
            K key = default(K);

                //necessary to enumerate a search the dictionary for the object
                foreach (KeyValuePair<K, T> kvp in m_Dictionary)
                {
                    if (ReferenceEquals(kvp.Value, obj))
                    {
                        key = kvp.Key;
                        found = true;
                        break;
                    }
                }
                if (found == true)
                {
                    // The child is removed without unsubscribing, because the sender unsubscribes
                    // itself after raising the critical event.
                    m_Dictionary.Remove(key);
                    m_SortedList.Clear();       //Clear the cached lists - the problem is that different objects
                    m_KeyList.Clear();          //might require different sorting orders for propper handling - but since a call
                                            //has been issued to nullify data, the cached list is however probably in a state
                                            // unusable since everything is not synchronized anyway.
                    m_Sorted = false;       //ensure that the list will be re-calculated with next call to GetSortedList
                }
        }//CriticalDependencyHandler(ObjectModelData)

        #endregion

        #region System.Object Overrides

        public override string ToString()
        {
            return "Collection contains " + m_Dictionary.Count.ToString() + "items";
        }

        public override bool IsValidData()
        {
            return m_Dictionary != null;
        }

        #endregion

        #region get-set Properties

        public Dictionary<K, T> Dictionary
        {
            get
            {
                return m_Dictionary;
            }
        }

        public System.Collections.Generic.ICollection<T> Collection
        {
            get
            {
                return m_Dictionary.Values;
            }
        }

        #endregion
    }//CollectionData
}
