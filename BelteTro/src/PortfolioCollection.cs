/*
 * Holds portfolios keyed by Portfolio.Key, creates new ones with a free integer key and a default
 * name, and finds or creates the full-scale portfolio for a requested type. When a change is
 * reported, NotifyChange informs the subscribed observers and any external observer. On critical
 * loss it also completes, drops its dependants and releases the external observer.
 * CreateNewPortfolio takes its key from NewPortfolioKey, and GetFullScalePortfolio falls back to
 * CreateNewPortfolio when no portfolio matches.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace BelteTro
{
    public class PortfolioCollection : CollectionData<Portfolio.Key, Portfolio>
    {
        public PortfolioCollection()
        {
        }

        protected override void CriticalDependencyHandler(ObjectModelData obj)
        {
            base.CriticalDependencyHandler(obj);
        }

        public override void NotifyChange(DataDependants.DirtyChangeEventArgs e)
        {
            // Notifications go out only while m_UpdateObservers is zero.
            if (m_UpdateObservers == 0)
            {
                // The loop walks a copied array, so it keeps a fixed set of observers even if
                // m_Observers changes during an OnNext call.
                var observerSet = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(observerSet);
                // Propagate other notifications to the observer as well.
                for (int i = observerSet.Length - 1; i >= 0; i--)
                {
                    observerSet[i].OnNext(this);
                }

                if (m_CriticalLoss)
                {
                    // Do this first.  Why?  The observer might be the GUI hub.
                    OnCompleted();
                    // Finish off by removing both observers and any further dependanta since the 
                    // object has been lost and no further action will be taken on it.
                    m_DataDependants.Unsubscribe();
                }
                if (m_ExternalObserver != null)
                {
                    var port = e.ChangedObject as Portfolio;
                    foreach (ExternalObserverID id in ExternalObjectIDs.Values)
                    {
                        // Each external ID receives the same payload: the changed portfolio's ID
                        // and that portfolio's own critical-loss flag.
                        m_ExternalObserver.NotifyExternalObserver(id, m_CriticalLoss, new Object[] { port.PortfolioID, port.CriticalLoss });
                    }
                    if (m_CriticalLoss)
                    {
                        m_ExternalObserver = null;
                    }
                }
            }
        }

        public Portfolio CreateNewPortfolio(CollectionData<Asset.Key, Asset> assetCollection, string displayName = null)
        {
            int key = NewPortfolioKey;
            Portfolio port;
            port = new Portfolio(key);
            if (displayName != null)
                port.DisplayName = displayName;
            else
                port.DisplayName = "Portfolio " + key.ToString();
            port.DisplayOrder = -1;
            port.AlignAssetsToAssetCollection(assetCollection);
            Add((Portfolio.Key)port, port, false);
            return port;
        }

        public Portfolio GetFullScalePortfolio(CollectionData<Asset.Key, Asset> assetCollection, TPortfolioType fullScaleType)
        {
            // The first portfolio whose EfficientFrontierPortfolio equals the requested type is
            // returned; assetCollection is only used when one has to be created.
            foreach (Portfolio port in Collection)
            {
                if (port.EfficientFrontierPortfolio == fullScaleType)
                    return port;
            }
            // If the portfolio is not found, create a new one.
            string portfolioName = null;
            // Any other type leaves the name null, so CreateNewPortfolio gives the portfolio the
            // default name, such as "Portfolio 4".
            switch (fullScaleType)
            {
                case TPortfolioType.FullScale:
                    portfolioName = "Full-Scale: Optimal";
                    break;
                case TPortfolioType.FullScaleMV:
                    portfolioName = "Full-Scale: MV Same-Return";
                    break;
            }

            var newPort = CreateNewPortfolio(assetCollection, portfolioName);
            newPort.EfficientFrontierPortfolio = fullScaleType;
            return newPort;
        }

        public int NewPortfolioKey
        {
            get
            {
                // Starting from the count and stepping up finds an unused key: with keys 0, 1 and
                // 3 present, the count 3 is already taken, so 4 is returned.
                int key = Dictionary.Count;
                while (Dictionary.ContainsKey(new Portfolio.Key(key)))
                    key++;
                return key;
            }
        }
    }
}
