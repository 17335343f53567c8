using System;
using System.Collections.Generic;

namespace BelteTroTypes
{
    [Serializable]
    public class DataDependants : IWObserver<ObjectModelData>, IObserver<ObjectModelData>
    {
        //This class is used for managing dependants - as the name indicates
        //Why this wasn't originally provided by the base ObjectModelData class
        //is beyond me

        public event EventHandler<DirtyChangeEventArgs> DirtyChangeHandler;

        protected List<ObjectModelData.Unsubscriber> m_Dependants;
        protected ObjectModelData m_MyOMD;

        public DataDependants(ObjectModelData obj)
        {
            m_Dependants = new List<ObjectModelData.Unsubscriber>();
            m_MyOMD = obj;
        }

        //expansion of the ms recs Observer reaction function
        //It notifies the data dependants when it recieves
        //and OnNext call

        #region IObserver<ObjectModelData> Members

        public virtual void OnError(Exception e) { }

        //I reimplemented this function from the base "implementation" to pass a creator
        //object to allow the table objects better control in generating macros.
        public virtual void OnNext(ObjectModelData value)
        {
            OnNext(value, false);
        }
        public virtual void OnNext(ObjectModelData value, bool ForcePropogation)
        {

            // A source that has critical loss is reported as critical together with the object
            // itself, and is then unsubscribed here.
            if (value.CriticalLoss == true) //If this object decided suddenly to die this step
            {
                DirtyChangeEventArgs e = new DirtyChangeEventArgs(true, value);
                e.ForcePropogation = ForcePropogation;
                // This throws NullReferenceException if no handler is attached; ObjectModelData
                // always attaches one in its constructor.
                DirtyChangeHandler(this, e);     //Send out the "value" along with the message about it wanting to
                //die, to give callbacks a chance to handle that 
                Unsubscribe(value);           //This call was OnCompleted - OnCompleted calls this command and 
                                              //cancels the critical dependency

            }
            else
            {

                DirtyChangeEventArgs e = new DirtyChangeEventArgs(false, value);
                e.ForcePropogation = ForcePropogation;
                DirtyChangeHandler(this, e);
            }
        }//OnNext(ObjectModelData, bool)

        public ObjectModelData GetObject()
        { return m_MyOMD; }

        /// <summary>
        /// Only the subscriptions whose observer is this instance are disposed, but the whole list
        /// is cleared.
        /// </summary>
        public virtual void Unsubscribe()
        {
            foreach (ObjectModelData.Unsubscriber usd in m_Dependants)
            {
                if (ReferenceEquals(usd.Observer, this))
                    usd.Dispose();
            }
            m_Dependants.Clear();
        }//Unsubscribe()

        //Removes observer subscription to the particular observable object
        //And removes observable from unsubscriber list as well
        public virtual void Unsubscribe(ObjectModelData obj, bool cancelCritical = false)
        {
                        // The loop runs backwards so that RemoveAt does not skip entries.
                        for (int count = m_Dependants.Count - 1; count >= 0; count--)
                        {
                            if (!ReferenceEquals(m_Dependants[count].Object, obj))
                            {
                                continue;
                            }

                            if (!ReferenceEquals(m_Dependants[count].Observer, this))
                            {
                                continue;
                            }

                            //the "cancelCritical" code was to ignore the critical loss
                            //issue on object destruction - in some circumstances you
                            //just want to delete the object and RemoveDependent it
                            //and you don't care about the subsequent critical loss
                            if (m_Dependants[count].Critical == true && cancelCritical == false)
                            {
                                // The critical event has no ChangedObject, so the owning OMD marks
                                // itself as lost and the subscription stays.
                                DirtyChangeHandler(this, new DirtyChangeEventArgs(true));
                                return;     //Critical Dependancies can't be modified - first indicate - unsubscribe if nullification has occured
                            }

                            //remove the observable from the table
                            m_Dependants[count].Dispose();
                            m_Dependants.RemoveAt(count);
                        }

        }//Unsubscribe

        //Standard IObserver Callback for OnCompleted - calls base 
        //"Unsubscribe()" which presently unsubscribes all Observables
        public virtual void OnCompleted()
        {
            Unsubscribe();
        }

        public virtual void OnCompleted(ObjectModelData obj)
        {
            Unsubscribe(obj);
        }

        #endregion

        #region Dependant Additions/Subtractions
        //this function is used to setup an observer and an unsubscriber for this 
        //datadependants object
        public virtual void AddDependant(IObservable<ObjectModelData> d)
        {
            // The cast requires the observable's Subscribe to return an
            // ObjectModelData.Unsubscriber.
            ObjectModelData.Unsubscriber u = (ObjectModelData.Unsubscriber)d.Subscribe(this);
            m_Dependants.Add(u);
        }

        public virtual void AddDependant(IObservable<ObjectModelData> d, string dd)
        {
            ObjectModelData.Unsubscriber u = (ObjectModelData.Unsubscriber)d.Subscribe(this);
            u.UnSubDDDescriptiveString = dd;
            m_Dependants.Add(u);
        }
        //this function is used to setup an observer and an unsubscriber for this 
        //datadependants object but in a critical way so this object and observer
        //know that if anything goes wrong - the entire operation should fail out
        public virtual void AddCriticalDependant(IObservable<ObjectModelData> d)
        {
            ObjectModelData.Unsubscriber u = (ObjectModelData.Unsubscriber)d.Subscribe(this);
            u.Critical = true;
            m_Dependants.Add(u);
        }
        #endregion

        public List<ObjectModelData.Unsubscriber> Dependants
        {
            get { return m_Dependants; }
        }



        //This child class is required to give indication of what just occurred
        public class DirtyChangeEventArgs : EventArgs
        {
            private bool m_Critical;

            private bool m_ForcePropogation;

            private ObjectModelData m_ChangedObject;

            //Constructor for the class - called when the DirtyChange event is fired off
            public DirtyChangeEventArgs(bool critical)
            {
                m_Critical = critical;
                m_ChangedObject = null;
                m_ForcePropogation = false;
            }

            public DirtyChangeEventArgs(bool critical, ObjectModelData obj)
            {
                m_Critical = critical;
                m_ChangedObject = obj;
                m_ForcePropogation = false;
            }

            //Indicates whether or not we can no longer explain the solution to this equation
            public bool Critical
            {
                get { return m_Critical; }
            }

            public bool ForcePropogation
            {
                get { return m_ForcePropogation; }
                set { m_ForcePropogation = value; }
            }

            //Part of the reactive mechanism - this is the actual value that generated the "OnNext" command
            //to cause the re-send of all the missing data away from this object as "DirtyChange"s
            public ObjectModelData ChangedObject
            {
                get { return m_ChangedObject; }
            }

        }//DirtyChangeEventArgs
    }//DataDependants
}
