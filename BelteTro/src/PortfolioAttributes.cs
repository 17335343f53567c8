/*
 * PortfolioAttributes is the attribute collection of one portfolio. It notifies observers when an
 * attribute changes and tells each external observer ID which portfolio and attribute type
 * changed.
 */
using BelteTroTypes;

namespace BelteTro
{
    public class PortfolioAttributes : AttributesCollection<TPortfolioAttributeType>
    {
        private Portfolio m_MyPortfolio;

        /// <summary>
        /// Sets only the descriptive text and leaves the owning portfolio null.
        /// </summary>
        private PortfolioAttributes()
        {
            m_Descriptive_string = "Portfolio Attribute Collection";
        }

        public PortfolioAttributes(Portfolio P)
        {
            m_MyPortfolio = P;
        }

        /// <summary>
        /// Does nothing while m_UpdateObservers is nonzero; otherwise it notifies observers from a
        /// copied array, in reverse order, so changes to m_Observers during OnNext do not disturb
        /// the loop.
        /// </summary>
        public override void NotifyChange(BelteTroTypes.DataDependants.DirtyChangeEventArgs e)
        {
            if (m_UpdateObservers == 0)
            {
                IWObserver<ObjectModelData>[] tmpO = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(tmpO);
                for (int i = tmpO.Length - 1; i >= 0; i--)
                    tmpO[i].OnNext(this);
                // After a critical loss the collection completes its observers and unsubscribes
                // from its dependants.
                if (m_CriticalLoss)
                {
                    OnCompleted();
                    m_DataDependants.Unsubscribe();
                }
                if (m_ExternalObserver != null)
                {
                    ObjectModelData changedObject = e.ChangedObject;
                    AttributesCollection<TPortfolioAttributeType>.Key foundKey = new AttributesCollection<TPortfolioAttributeType>.Key();
                    bool foundIt = false;
                    // Finds the attribute key by reference match against the changed object; when
                    // no entry matches, external observers are not called.
                    foreach (var pair in m_Dictionary)
                    {
                        if (pair.Value == changedObject)
                        {
                            foundKey = pair.Key;
                            foundIt = true;
                            break;
                        }
                    }
                    if (foundIt)
                    {
                        foreach (ExternalObserverID id in ExternalObjectIDs.Values)
                        {
                            // Each message carries the portfolio ID and the attribute type that
                            // changed.
                            m_ExternalObserver.NotifyExternalObserver(id, m_CriticalLoss, new object[] { m_MyPortfolio.PortfolioID, foundKey.m_AttributeType });
                        }
                    }
                    // Clearing the external observer after a critical loss stops any later
                    // external notification.
                    if (m_CriticalLoss)
                        m_ExternalObserver = null;
                }
            }
        }
    }
}
