using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    /// <summary>
    /// Watches the objects behind a set of observers and records which of them have reported a
    /// change since the last full unsubscribe.
    /// </summary>
    [Serializable]
    public class OMDMonitor : IWObserver<ObjectModelData>
    {
        protected System.Collections.Generic.List<ObjectModelData.Unsubscriber>m_ObjectsWatched;
        protected List<ObjectModelData> m_ReactedObjects;
        public OMDMonitor()
        {
            m_ObjectsWatched = new List<ObjectModelData.Unsubscriber>();
            m_ReactedObjects = new List<ObjectModelData>();
        }
        public OMDMonitor(IWObserver<ObjectModelData>[]observers):this()
        {
            SubscribeAll(observers);
        }
        ~OMDMonitor()
        {
            this.Unsubscribe();
        }
        public void SubscribeAll(IWObserver<ObjectModelData>[]observers)
        {
            ObjectModelData.Unsubscriber unsubber;
            foreach (IWObserver<ObjectModelData> observer in observers)
            {
                // Subscribes this monitor to the object behind each observer, not to the observer
                // itself. Observers with no object are skipped, and that includes any OMDMonitor,
                // whose GetObject returns null.
                if (observer.GetObject() != null)
                {
                    unsubber = (ObjectModelData.Unsubscriber)observer.GetObject().Subscribe(this);
                    this.m_ObjectsWatched.Add(unsubber);
                }
            }
        }
        public ObjectModelData GetObject()
        {
            return null;
        }
        public virtual void OnError(Exception e) { }
        /// <summary>
        /// ForcePropogation is ignored, and both overloads record in the same way. Objects flagged
        /// IgnorePausedOMDMonitor are never recorded.
        /// </summary>
        public virtual void OnNext(ObjectModelData value, bool ForcePropogation)
        {
            if (value.IgnorePausedOMDMonitor)
                return;
            // Repeated changes add the same object again. The list is emptied only by the
            // parameterless Unsubscribe.
            m_ReactedObjects.Add(value);
        }
        public virtual void OnNext(ObjectModelData value)
        {
            if (value.IgnorePausedOMDMonitor)
                return;
            m_ReactedObjects.Add(value);
        }
        public virtual void OnCompleted() 
        {
            Unsubscribe();
        }

        public virtual void OnCompleted(ObjectModelData obj)
        {
            Unsubscribe(obj);
        }
        public virtual void Unsubscribe(ObjectModelData obj)
        {
            // Walks backwards so that RemoveAt does not skip the entry after one that was removed.
            for (int i = m_ObjectsWatched.Count - 1; i >= 0; i--)
            {
                if ((m_ObjectsWatched[i].Object == obj) && (m_ObjectsWatched[i].Observer == this))
                {
                    m_ObjectsWatched[i].Dispose();
                    m_ObjectsWatched.RemoveAt(i);
                }
            }
            
        }
        public virtual void Unsubscribe()
        {
            foreach (BelteTroTypes.ObjectModelData.Unsubscriber unsubscriber in m_ObjectsWatched)
            {
                // Only entries whose observer is this monitor are disposed, but the list is
                // cleared of all of them.
                if (unsubscriber.Observer == this)
                    unsubscriber.Dispose();
            }
            m_ObjectsWatched.Clear();
            m_ReactedObjects.Clear();
        }
        
        /// <summary>
        /// This function returns true if the observer passed in as an argument has already reacted to the event in this monitor.
        /// It is necessary to check whether an observer has already reacted to an event because if a monitor has a Derived Data (DD) as an observer, it must wait to trigger 
        /// until the DD has already updated on its OnNext (as DDs cannot reverse dependency) - therefore it checks to see if the watched object reacted before it reacts,
        /// if not, it calls derivedDataObject.CheckReady() to tell the derivedDataObject that the DD should be ignored, and the observerThatReacted can then react and call the monitor's OnNext
        /// which then makes another call to CheckReady() - this time returning true so that the monitor is then able to trigger 
        /// </summary>
        public bool HasAlreadyReacted(IWObserver<ObjectModelData>observer)
        {
            // Looks up the object behind the observer, not the observer itself.
            return m_ReactedObjects.Contains(observer.GetObject());
        }
    }   
}
