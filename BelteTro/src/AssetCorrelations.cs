using System;
using System.Collections.Generic;
using System.Linq;

using WPA30Messaging;
using BelteTroTypes;

namespace BelteTro
{
    /// <summary>
    /// AssetCorrelations hold the dictionary of correlation matrices of the selected assets.
    /// </summary>
    public class AssetCorrelations : ObjectModelData
    {
        /// <summary>
        /// Key is a scenario*frequency*type of relevant correlations.
        /// </summary>
        public struct Key : ICollectionKey
        {
            /// <summary>
            /// Unlike the estimate keys, there is no scenario-less constructor, so the scenario
            /// must always be given.
            /// </summary>
            public TScenarioID m_ScenarioID;
            /// <summary>
            /// m_Freqency can be Simulation, Quarterly, Monthly, Weekly
            /// </summary>
            public TFrequency m_Frequency;
            public TAssetRiskEstimates m_CorrelationType;
            /// <summary>
            /// The full key constructor
            /// </summary>
            public Key(TScenarioID sID, TFrequency f, TAssetRiskEstimates a)
            {
                m_ScenarioID = sID;
                m_Frequency = f;
                m_CorrelationType = a;
            }
            public string GetModelKey()
            {
                return m_ScenarioID.ToString() + '|' + m_Frequency.ToString() + '|' + m_CorrelationType.ToString();
            }
        }

        /// <summary>
        /// Dictionary of packed correlation matrices by key.
        /// </summary>
        protected Dictionary<AssetCorrelations.Key, MatrixData> m_Correlations;

        /// <summary>
        /// Weak reference to assetModel
        /// </summary>
        private WeakReference m_AssetModelWeakReference;

        /// <summary>
        /// This is held weakly, so the correlations do not keep the asset model alive. Target
        /// returns null once the model has been collected.
        /// </summary>
        protected AssetModel AssetModel
        {
            get
            {
                AssetModel target = m_AssetModelWeakReference.Target as AssetModel;
                return target;  
            }
            set
            {
                m_AssetModelWeakReference = new WeakReference(value);
            }
        }
        public AssetCorrelations(AssetModel AM)
            : base()
        {
            m_Correlations = new Dictionary<Key, MatrixData>();
            AssetModel = AM;
            m_IgnorePausedOMDMonitor = true;
        }

        /// <summary>
        /// Checks the value of the full correlation matrix
        /// </summary>
        public Message GetFullCorrelationsMatrix(Key k, out MatrixData correlations)
        {
            Message msg = Message.SuccessMessage;
            correlations = null;
            if (m_Correlations.ContainsKey(k))
            {
                if (!m_Correlations[k].Dirty)
                {
                    // The packed form holds only the strict upper triangle: n(n-1)/2 values. For
                    // example, 4 selected assets give 6 values.
                    long numAssets = AssetModel.SelectedAssets.Collection.Count;
                    long correlationLength = (numAssets) * (numAssets - 1) / 2;
                    // A length that does not match the current selection, for example after assets
                    // are added or removed, gives DataDoesNotFit and no matrix.
                    if (m_Correlations[k].Value.Length == correlationLength)
                    {
                        double[,] output = new double[numAssets, numAssets];
                        for (int i = 0; i < numAssets; i++)
                        {
                            for (int j = 0; j < numAssets; j++)
                            {
                                // Upper cells map to packed slot i*n + j - (i+1)(i+2)/2. For n =
                                // 3: (0,1) maps to 0, (0,2) to 1, and (1,2) to 5 - 3 = 2.
                                long index = i * numAssets + j;
                                // The diagonal is not stored and is always rebuilt as 1.0.
                                if (i == j) { output[i, j] = 1.0; continue; }
                                // Lower cells mirror the upper triangle, so (i,j) reads the slot
                                // for (j,i).
                                if (i > j) { output[i, j] = ((double[])m_Correlations[k].Value)[j * numAssets + i - (j + 1) * (j + 2) / 2]; }
                                else { output[i, j] = ((double[])m_Correlations[k].Value)[index - (i + 1) * (i + 2) / 2]; }
                            }
                        }
                        correlations = new MatrixData();
                        correlations.Value = output;
                        correlations.Dimensions = new int[2] { (int)numAssets, (int)numAssets };
                    }
                    else
                    {
                        msg = new Message();
                        msg.Code = TMessageResponseCode.DataDoesNotFit;
                    }
                }
                else
                {
                    // A dirty matrix is treated as having no usable data. correlations stays null.
                    msg = new Message();
                    msg.Code = TMessageResponseCode.DataDoesNotExist;
                }
            }
            else
            {
                msg = new ErrorMessage(TMessageErrorCode.DataRetrievalFailure, "There are no correlations for Scenario " + k.m_ScenarioID.ToString() + " and risk type " + k.m_CorrelationType.ToString());
            }
            return msg;
        }
        public Message StoreFullCorrelationMatrix(Key k, MatrixData input)
        {
            // NotHandledMessage is returned in every case, including a successful store.
            Message msg = Message.NotHandledMessage;
            long numAssets = AssetModel.SelectedAssets.Collection.Count;
            long correlationLength = (numAssets) * (numAssets - 1) / 2;
            // The input must be a square matrix sized to the current selection. Otherwise nothing
            // is stored and the input is left unchanged.
            if (input.Dimensions.Length == 2 && input.Dimensions[0] == numAssets && input.Dimensions[1] == numAssets)
            {
                double[] output = new double[correlationLength];
                int count = 0;
                int i = 0;
                int j = 1;
                // Walks the upper triangle row by row, left to right. For n = 3 the order is
                // (0,1), (0,2), (1,2), which matches the slots the getter reads.
                while (count < correlationLength)
                {
                    if (j < numAssets)
                    {
                        output[count++] = ((double[,])input.Value)[i, j];
                        j++;
                    }
                    else
                    {
                        i++;
                        j = i + 1;
                    }
                }
                // The caller's MatrixData is rewritten in place into packed, clean,
                // one-dimensional form before it is stored or copied.
                input.Value = output;
                input.Dirty = false;
                input.Dimensions = new int[1] { (int)correlationLength };
                // For an existing key, values are copied into the stored object so its subscribers
                // stay attached. External observers hear of this only through NotifyChange.
                if (m_Correlations.ContainsKey(k))
                {
                    m_Correlations[k].CopyValueAndDependents(input);
                }
                else
                {
                    m_Correlations[k] = input;
                    AddDependant(m_Correlations[k]);
                    // External observers are told directly only when a new correlation type is
                    // first added.
                    if (m_ExternalObserver != null)
                    {
                        foreach (ExternalObserverID obs in ExternalObjectIDs.Values)
                        {
                            m_ExternalObserver.NotifyExternalObserver(obs, false, new object[] { k.m_CorrelationType });
                        }
                    }
                }
            }
            return msg;
        }
        /// <summary>
        /// Indexer with the option to add.
        /// </summary>
        public MatrixData this[Key k]
        {
            get
            {
                // A missing key is filled from OMDInitializer and stored through the setter, so
                // later reads return the same object.
                if (m_Correlations.ContainsKey(k)) return m_Correlations[k];

                //Key not found. Look up the intial value
                //So, we need to look up the initial value and set it.
                MatrixData md = OMDInitializer.CorrelationsLookup(k.m_CorrelationType);
                this[k] = md;
                return m_Correlations[k];
            }
            set
            {
                if (m_Correlations.ContainsKey(k))
                {
                    //Data that is already in the dictionary must be Copied and its subscribers (dependents) take the same action.
                    //Calling CopyValueAndDependents should cause NotifyChange to occur.
                    m_Correlations[k].CopyValueAndDependents(value);
                }
                else
                {
                    m_Correlations.Add(k, value);
                    AddDependant(m_Correlations[k]);
                }
            }
        }

        /// <summary>
        /// Handles the removal of any data items that have depency losses.
        /// </summary>
        protected override void CriticalDependencyHandler(ObjectModelData obj)
        {
            //An internal object has discovered a critical dependency problem. We must remove it and return it to the critical handler
            bool foundit = false;
            // foundit is what decides removal, because a default Key can equal a real key.
            Key k = new Key();
            foreach (KeyValuePair<Key, MatrixData> kvp in m_Correlations)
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
                m_Correlations.Remove(k);
            }
        }
        /// <summary>
        /// Notifies all of the observers of change
        /// </summary>
        public override void NotifyChange(DataDependants.DirtyChangeEventArgs e)
        {
            if (m_UpdateObservers == 0)
            {
                // Observers are copied because callbacks may change m_Observers. They are notified
                // in reverse order.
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
                
                if (m_ExternalObserver != null)
                {
                    MatrixData doubleData = e.ChangedObject as MatrixData;
                    // MaxRiskEstimate is passed on when the changed object is not one of the
                    // stored matrices.
                    TAssetRiskEstimates assetReturnEstimateType = TAssetRiskEstimates.MaxRiskEstimate;

                    foreach (KeyValuePair<Key, MatrixData> kvp in m_Correlations)
                    {
                        if (kvp.Value == doubleData)
                        {
                            assetReturnEstimateType = kvp.Key.m_CorrelationType;
                            break;
                        }
                    }

                    //One of the correlationions are dependent, because one of the external observers says so.
                    foreach (ExternalObserverID obs in ExternalObjectIDs.Values)
                    {
                        m_ExternalObserver.NotifyExternalObserver(obs, m_CriticalLoss, new object[] { assetReturnEstimateType });
                    }
                    // After a critical loss, the external observer is released, so no further
                    // external notifications are sent.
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
        /// Sets the key based on the given full key.
        /// </summary>
        public override void SetKey(string parentKeyString)
        {
            // Each matrix is keyed "parent#Cor#scenario|frequency|type".
            m_Key = parentKeyString + "#Cor";
            m_LongKey = LongKeyCounter;

            foreach (KeyValuePair<Key, MatrixData> kvp in m_Correlations)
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
            foreach (KeyValuePair<Key, MatrixData> kvp in m_Correlations)
            {
                ModelOutput.OutputQueue.Enqueue(
                    tabsString + '\t' +
                    kvp.Key.m_CorrelationType + " - " +
                    kvp.Key.m_Frequency + " - " +
                    kvp.Value.Value.ToString() + (kvp.Value.Dirty ? " Dirty" : ""));
            }
        }

        public Dictionary<Key, MatrixData> CorrelationsDictionary
        {
            get
            {
                return m_Correlations;
            }
        }
    }
}
