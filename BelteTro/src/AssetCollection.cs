/*
 * Holds Asset objects keyed by Asset.Key and answers change notifications when observer updates
 * are not held back. It first passes itself to every registered observer and then sends each
 * external observer ID the changed asset's model ID and the change's criticality. On a critical
 * loss it completes, unsubscribes its dependants and drops the external observer, so no later
 * external notices go out.
 */
using System;
using System.Collections.Generic;

namespace BelteTro
{

    using BelteTroTypes;
    public class AssetCollection : CollectionData<Asset.Key, Asset>
    {
        #region CONSTRUCTOR
        public AssetCollection()
            : base()
        {
        }
        #endregion

        #region EVENT HANDLING
        protected override void CriticalDependencyHandler(ObjectModelData obj)
        {
            base.CriticalDependencyHandler(obj);
        }
        public override void NotifyChange(DataDependants.DirtyChangeEventArgs e)
        {
            if (m_UpdateObservers == 0)
            {
                // The observer set is copied into an array first, so observers that detach during
                // OnNext do not disturb the loop, which walks the array from last to first.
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

                if (m_ExternalObserver != null)
                {
                    // With no event args, the external payload is an empty model ID and a
                    // non-critical flag.
                    string ameID = "";
                    bool crit = false;
                    if (e != null)
                    {
                        Asset aMD = e.ChangedObject as Asset;
                        ameID = aMD.AssetModelID;
                        crit = e.Critical;
                    }

                    foreach (ExternalObserverID E in ExternalObjectIDs.Values)
                    {
                        m_ExternalObserver.NotifyExternalObserver(E, m_CriticalLoss, new Object[] { ameID, crit });
                    }
                    // This is cleared only after the loop, so every external ID receives the
                    // critical notice before the link is dropped.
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
