using System;
using System.Collections.Generic;

namespace BelteTroTypes
{
    //This class contains the base class for storage of an input or output value in the system
    //The ObjectModelData class implements the IObservable interface for use in the new, reactive dependancy structure
    //This structure is being created as a replacement for the old, ClearDependants structure so that these relationships
    //can be better understood when passing objects, and potentially split up into different libraries
    [Serializable]
    public class ObjectModelData : IObservable<ObjectModelData>
    {
        #region Data

        //The dependancy/observer structures in place
        [NonSerialized]
        protected HashSet<IWObserver<ObjectModelData>> m_Observers;
        /// <summary>
        /// An input flagged dirty must have the model rerun before its value takes effect, and
        /// NotifyChange stops notifying observers once this flips from true to false during the
        /// pass.
        /// </summary>
        protected bool m_Dirty;                                 //Data is for inputs, "Dirty" means that the model 
                                                                    //needs to be run for that value to take effect
        protected bool m_DerivedData;                               //That value is derived from a calculation.
        /// <summary>
        /// This is rebuilt only by the constructor, so after deserialization it stays null until
        /// dependants are attached again.
        /// </summary>
        [NonSerialized]
        protected DataDependants m_DataDependants;  //Class for managing what objects are the dependants of this object
        /// <summary>
        /// This is static, so it is shared by every instance across all scenarios.
        /// </summary>
        protected static TScenarioID m_PrimaryScenarioID;
        protected bool m_CriticalLoss;                          //Indicates that an error has occurred in a dependant, and
                                                                    //This object no longer has meaning in the model
        protected Type m_UnderlyingType;                        //For items that are derived from the ObjectModelData class without
                                                                    //being interfaced, this attribute indicates what class is beneath
                                                                    //the items that derive from ObjectModelData - used in serialization
        protected string m_Key;
        /// <summary>
        /// This must be nonzero before GetDependentKeys runs on any object that depends on this
        /// one, because a zero key makes saving throw.
        /// </summary>
        protected Int64 m_LongKey;
        /// <summary>
        /// This is static and shared by every subclass, so keys are unique per process until
        /// ResetLongKeyCounter is called.
        /// </summary>
        protected static Int64 m_LongKeyCounter = 0;
        /// <summary>
        /// This is a nesting count rather than a flag, so notifications stay blocked until every
        /// PauseUpdating call has been matched by a ResumeUpdating call.
        /// </summary>
        protected int m_UpdateObservers;                        //Counter that indicates whether this object is intentionally
                                                                    //Ignoring updates so that observers won't be notified.  This is
                                                                    //Commonly used when loading a scenario to improve speed.
        protected bool m_UpdateRequired;                        //Indicates that the object will need a NotifyChange call when resumed

        /// <summary>
        /// This records the observers that were present while paused, so a resumed NotifyChange
        /// skips the ones already captured.
        /// </summary>
        [NonSerialized]
        protected OMDMonitor m_PausedOMDMonitor;
        protected bool m_IgnorePausedOMDMonitor;

        //Identifiers for this object - to track for various conditions in the model
        protected Dictionary<int, ExternalObserverID> m_ExternalObjectIDs; //used when loading
        [NonSerialized]
        protected IExternalObserver m_ExternalObserver;         //The class the acts as an ExternalObserver for this object
        
        protected string m_Descriptive_string;

        //Unused in most cases, this if for debug info so that when a class gets destroyed, we know what it was
        //so that monitoring the application becomes easier
        #endregion

        //Default Constructor
        public ObjectModelData()
        {

            // The dependant manager observes the objects this one depends on and raises
            // DirtyChangeHandler when one of them changes.
            m_DataDependants = new DataDependants(this);
            m_DataDependants.DirtyChangeHandler += new EventHandler<DataDependants.DirtyChangeEventArgs>(DataDependentsDirtyChangeHandler);
            m_Observers = new HashSet<IWObserver<ObjectModelData>>();

            // This is created empty so the HasAlreadyReacted checks in NotifyChange work before
            // any pause happens.
            m_PausedOMDMonitor = new OMDMonitor();
            m_IgnorePausedOMDMonitor = false;
            m_DerivedData = false;

        }//public ObjectModelData()

         //Destructor
        ~ObjectModelData()
        {
            // The finalizer tells observers this object is finishing, then releases its
            // subscriptions and the paused monitor.
            OnCompleted();

            if (m_DataDependants != null && m_DataDependants.Dependants.Count > 0)
            {
                m_DataDependants.Unsubscribe();
            }

            // The null check matters because the field is NonSerialized and can be null.
            if (m_PausedOMDMonitor != null)  //This line is here in case the application is being closed before the scenario is loaded
            {
                m_PausedOMDMonitor.Unsubscribe();
            }

        }//~ObjectModelData()

        #region Dependant Tracking Functions

        public virtual void AddDependant(List<ObjectModelData> dependencies)
        {
            if (dependencies != null)
            {
                foreach (ObjectModelData OMD in dependencies)
                {
                    AddDependant(OMD);
                }
            }

        }//AddDependant(List<ObjectModelData>)

         //Takes as an input the observable object and adds the a re-route
        public virtual void AddDependant(IObservable<ObjectModelData> d)
        {
            if (d != null)
            {
                m_DataDependants.AddDependant(d);
            }
        }//public virtual AddDependant(IObservable<ObjectModelData> d)

        //adds a dependant that will be re-routed on call - with an additional property to
        //be used in the descriptive string
        public virtual void AddDependant(IObservable<ObjectModelData> d, string dd)
        {
            if (d != null)
            {
                m_DataDependants.AddDependant(d, dd);
            }
        }//AddDependant(IObservable<ObjectModelData>, string))

         //Adds a dependant to a critical observable object - so it'll fail out if this object dies
        public virtual void AddCriticalDependant(IObservable<ObjectModelData> d)
        {
            if (d != null)
            {
                m_DataDependants.AddCriticalDependant(d);
            }
        }//AddCriticalDependant(IObservable<ObjectModelData>)

        /// <summary>
        /// Removing a critical dependant raises a critical event and returns without removing it,
        /// unless cancelCritical is true.
        /// </summary>
        public virtual void RemoveDependent(ObjectModelData obj, bool cancelCritical = false)
        {
            m_DataDependants.Unsubscribe(obj, cancelCritical);
        }

        public virtual void RemoveAllDependants()
        {
            m_DataDependants.Unsubscribe();
        }

        /// <summary>
        /// This re-subscribes each entry's Object and keeps its Critical flag. Objects that have
        /// already been collected appear as null Targets here.
        /// </summary>
        public virtual void SetNewDependants(List<Unsubscriber> newDependents)
        {
            foreach (ObjectModelData.Unsubscriber obj in newDependents)
            {
                if (obj.Critical == true)
                {
                    m_DataDependants.AddCriticalDependant(obj.Object);
                }
                else
                {
                    m_DataDependants.AddDependant(obj.Object);
                }
            }
        }//public void SetNewDependants(List<ObjectModelData.Unsubscriber> newDependents)

        public virtual List<Unsubscriber> GetDependents()
        {
            return m_DataDependants.Dependants;
        }

        //Optional function that can be used to detect critical loss of a dependent
        //and override the standard destruction action associated with critical errors
        protected virtual void CriticalDependencyHandler(ObjectModelData obj)
        {
            //nop
        }

        #endregion

        #region OMD Copy Functions

        //Helper worker class that handles the details of what happens when copying an 
        // OMD's value and dependants to another OMD 
        protected virtual void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {

            // The dirty state is captured before copying so a clean-to-dirty transition still
            // notifies observers even when the value itself is unchanged.
            bool oldDirty = m_Dirty;

            // The dependants are moved only when copying from another object; copying an object
            // onto itself would otherwise unsubscribe its own dependants.
            if (ReferenceEquals(this, obj) == false)
            {
                //This object has nothing to do with
                this.RemoveAllDependants();        //the existance of this object - remove it's dependants
                // GetDependents returns the live list, so the entries must be read here before
                // obj.RemoveAllDependants clears it below.
                this.SetNewDependants(obj.GetDependents());       //Convert the object's dependants into this one's

                obj.RemoveAllDependants();   //Remove the old object's dependants
            }
            //Now that the basic operations have concluded, copy the pehinomenal cosmic power
            // (or at least some basic values)
            //This function is meant to be overridden by the derived classes
            m_DerivedData = obj.DerivedData;
            m_Dirty = obj.Dirty;
            this.m_Descriptive_string = obj.DescriptiveString;

            if ((oldDirty == false && m_Dirty == true) || valueChanged)
            {
                NotifyChange();
            }

        }//protected virtual void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)

        //Copy an OMD's Value and dependants onto this - overwriting all existing dependants
        public virtual void CopyValueAndDependents(ObjectModelData obj)
        {
            CopyValueAndDependentsWorker(obj, true);
        }//public virtual void CopyValueAndDependents(ObjectModelData obj)

        //Copies just data values and doesn't notify observers nor update dependants - used
        //Only for very specific cases - like the B/C Economic proforma
        public virtual void CopyValue(ObjectModelData obj)
        {
            m_Dirty = obj.Dirty;
        }//virtual public void CopyValue(ObjectModelData obj)

        //Creates an exact duplicate of this OMD, including value, scope, and dependents
        public virtual ObjectModelData Duplicate()
        {
            throw new NotSupportedException();
        }//virtual public ObjectModelData Duplicate()

        #endregion

        #region IObservable Implementation 

        //This code essentially implements the discreet observer/observable interfaces per Microsoft's Recs
        //I altered the standard interface so that the observer object is passed during an OnNext call,
        //so that objects like the output table can generate the necessary macros.  It's not a
        //Pure implementation of the .NET reactive interface

        //Observer registration function - meant to mirror the MS Recs
        public IDisposable Subscribe(IWObserver<ObjectModelData> observer)
        {
            // The observer set is a HashSet, so subscribing the same observer twice yields one
            // notification but returns two unsubscribers.
            m_Observers.Add(observer);
            return new Unsubscriber(m_Observers, observer, this);

        }//public IDisposable Subscribe(IWObserver<ObjectModelData> observer)

        public IDisposable Subscribe(IObserver<ObjectModelData> observer)
        {
            // This throws InvalidCastException unless the observer also implements IWObserver.
            m_Observers.Add((IWObserver<ObjectModelData>)observer);
            return new Unsubscriber(m_Observers, (IWObserver<ObjectModelData>)observer, this);
        }//IDisposable Subscribe(IObserver<ObjectModelData> observer)

        public bool HasObservers()
        {
            return (m_Observers.Count > 0);
        }

        //Very similar to the standard uses for OnCompleted in the MS Recs
        public virtual void OnCompleted()
        {
            if (m_Observers != null)
            {
                // The observers are copied first because OnCompleted callbacks can unsubscribe and
                // change m_Observers while it is being iterated.
                IWObserver<ObjectModelData>[] Observers = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(Observers);
                for (int counter = Observers.Length - 1; counter >= 0; counter--)
                {
                    Observers[counter].OnCompleted(this);
                }
            }
        }//public virtual void OnCompleted()

        //Command to initiate critical loss scenario in all observers
        public virtual void Destroy()
        {
            m_CriticalLoss = true;
            // Setting CriticalLoss first makes NotifyChange call OnCompleted on the observers and
            // drop all dependants after notifying them.
            NotifyChange();
        }

        //Virtual function to call the notify change in all the observers subscribed to this object.
        //This will generally be called from derived class' Modify functions
        //Formerly "Expire", but expiring had the connotation of running through the ConnectTo lists
        //Meaning the entire model would have to run every time an individual value was changed - not viable
        public virtual void NotifyChange(DataDependants.DirtyChangeEventArgs e = null)
        {
            // If a callback clears m_Dirty during this pass, propagation to the remaining
            // observers stops.
            bool oldDirty = m_Dirty;    //Used to determine if propogation is required

            var forceProp = e != null ? e.ForcePropogation : false; //if the dependants need to be reset - this
                                                                    // means that values downstream in the system must change even
                                                                    // if it's not major enough to cause a critical loss
                                                                    //Usually handle the "m_Dirty" status

            if (m_UpdateObservers == 0)
            {
                // The count is taken now so the loop can detect observers that subscribe or
                // unsubscribe during a callback.
                var observerCounter = m_Observers.Count;
                var observersCopy = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(observersCopy);   //Necessary for situations where the number of m_observers changes

                var observersCopy2 = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(observersCopy2);   //Make a second copy to create the OMD Monitor so it doesn't ignore Observers that 
                                                      //Were subscribed at the beginning of the operation
                var omdMonitor = new OMDMonitor(observersCopy2);

                for (int counter = 0; counter < observersCopy.Length; counter++)
                {
                    if (oldDirty == true && m_Dirty == false)  //stop propogation
                    {
                        break;
                    }
                    // When the set has changed, only observers that are still subscribed are
                    // notified.
                    if (observerCounter != m_Observers.Count)
                    {
                        //si the number of observers has changed, check to verify that the observer wasn't already
                        //notified this round
                        if (m_Observers.Contains(observersCopy[counter]) && !omdMonitor.HasAlreadyReacted(observersCopy[counter])
                            && !m_PausedOMDMonitor.HasAlreadyReacted(observersCopy[counter]))
                        {
                            observersCopy[counter].OnNext(this, forceProp);
                        }
                    }
                    else if (!omdMonitor.HasAlreadyReacted(observersCopy[counter]) && !m_PausedOMDMonitor.HasAlreadyReacted(observersCopy[counter]))
                    {
                        observersCopy[counter].OnNext(this, forceProp);
                    }

                }
                // This releases the per-call monitor so it holds no references after the pass.
                omdMonitor.Unsubscribe();

                if (m_CriticalLoss == true)
                {
                    OnCompleted();
                    m_DataDependants.Unsubscribe();
                }

                // External observers are told about the change too, and after a critical loss the
                // link to them is dropped.
                if (m_ExternalObserver != null)
                {
                    foreach (ExternalObserverID Key in this.ExternalObjectIDs.Values)
                    {
                        if (oldDirty == true && m_Dirty == false)  //stop propogation
                        {
                            break;
                        }

                        m_ExternalObserver.NotifyExternalObserver(Key, m_CriticalLoss, null);
                    }

                    if (m_CriticalLoss == true)
                    {
                        m_ExternalObserver = null;
                    }
                }
            
        }
        else
            {
                // While paused, the notification is deferred and the current observers are
                // recorded so the later resumed call can tell which ones already reacted.
                m_UpdateRequired = true;
                m_PausedOMDMonitor.Unsubscribe();
                var arrIWO = new IWObserver<ObjectModelData>[m_Observers.Count];
                m_Observers.CopyTo(arrIWO);
                m_PausedOMDMonitor.SubscribeAll(arrIWO);
            }
        }//public virtual void NotifyChange()

        #endregion

        #region State Change Responses

        //Graceful Degradation procedure to respond to dependant dirty state change without loss of critical value
        protected void DataDependentsDirtyChangeHandler(object sender, DataDependants.DirtyChangeEventArgs e)
        {
            bool propogate = true;  //flag indicates whether to broadcast the NotifyChange call

            // Derived data that is already dirty stops the cascade unless the event forces
            // propagation, which avoids recalculating branches already known to be stale.
            if (m_DerivedData == true)      //if it's derived data, then check to see if
            {
                if (m_Dirty == false)
                {
                    m_Dirty = true;     //make it dirty first, then update it's up-flow dependecies so
                    //they know they'll need to be recalculated
                }
                else if (e != null)
                {
                    propogate = e.ForcePropogation;
                }
                else
                {
                    propogate = false;  //if it's derived and already dirty and this is a call
                    //To change it's up-flow dependency (because it recieved
                    //a dirty call) without a critical error - cease notificaiton
                }
            }


            // A critical event with no object marks this object as lost, while a critical event
            // from a named dependency goes to the overridable handler instead.
            if (e.Critical == true && e.ChangedObject == null)
            {
                m_CriticalLoss = true;
            }
            else if (e.Critical == true && e.ChangedObject != null) //Something has occurred and one of the objects that it depends on is destroyed
            {
                CriticalDependencyHandler(e.ChangedObject);
            }

            if (propogate == true) //if the dirty state of this object had already been fired it would have propogated "up" to
            //All its observers.  Blocking this propogation prevents re-calculation of values that
            //are already known to be dirty.
            {
                NotifyChange(e);
            }
        }//DataDependentsDirtyChangeHandler(object,DataDependants.DirtyChangeEventArgs)

        #endregion

        #region Persistence Methods

        /// <summary>
        /// This returns parallel arrays of dependency keys and critical flags for saving, and
        /// throws if any dependency still has a LongKey of 0.
        /// </summary>
        public virtual Int64[] GetDependentKeys(out bool[] criticals)
        {
            Int64[] returnKeys = new Int64[m_DataDependants.Dependants.Count];
            criticals = new bool[m_DataDependants.Dependants.Count];

            for (int counter = 0; counter < m_DataDependants.Dependants.Count; counter++)
            {
                returnKeys[counter] = m_DataDependants.Dependants[counter].Object.LongKey;
                if(returnKeys[counter] == 0)
                {
                    throw new Exception("Error Saving.  Dependent key is 0");
                }
                criticals[counter] = m_DataDependants.Dependants[counter].Critical;
            }
            return returnKeys;
        }

        //Registers an external observer for this object under the given identifier
        public virtual void SetExternalObserver(ExternalObserverID id, IExternalObserver obs)
        {
            // The id is registered only if new, but a single external observer field is kept and
            // the latest call replaces it.
            if (!ExternalObjectIDs.ContainsKey(id.m_ID))
            {
                ExternalObjectIDs.Add(id.m_ID, id);
            }
            m_ExternalObserver = obs;
        }

        public virtual void RemoveExternalObserver(int id, IExternalObserver obs = null)
        {
            if (ExternalObjectIDs.ContainsKey(id))
            {
                ExternalObjectIDs.Remove(id);
            }
        }

        //Stops observers from being notified until ResumeUpdating is called
        public virtual void PauseUpdating()
        {
            m_UpdateObservers++;
        }

        /// <summary>
        /// The deferred update fires only on the outermost resume; for example, after two pauses
        /// the first resume leaves the count at 1 and does nothing.
        /// </summary>
        public virtual void ResumeUpdating()
        {
            m_UpdateObservers--;
            if (m_UpdateObservers == 0 && m_UpdateRequired == true)
            {
                NotifyChange();
                m_UpdateRequired = false;
                m_PausedOMDMonitor.Unsubscribe();
            }
        }

        //Helper function to output all the data of an OMD
        public virtual void OutputToModelOutput(int tabs)
        {
            List<Unsubscriber>.Enumerator Enum = m_DataDependants.Dependants.GetEnumerator();
            while (Enum.MoveNext())
            {
                Enum.Current.Object.OutputToModelOutput(tabs + 1);
            }
        }

        public virtual void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString;
        }

        #endregion

        #region System.Object Reimplementation
        /// <summary>
        /// This should be reimplemented as all model items with the exception of the very top level,
        /// where it's meaningless - but is useful for invoking instantiation of the IL for the Dynamic Linking in the
        /// Serialization Binder
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ToString() not provided for " + this.GetType().ToString();
        }

        public virtual bool IsValidData()
        {
            throw new Exception("IsValidData() is not implemented for this class type");
        }
        #endregion

        #region get-set Properties
        public bool Dirty
        {
            get { return m_Dirty; }
            set { m_Dirty = value; }
        }

        public bool DerivedData
        { 
            get { return m_DerivedData; }
            set { m_DerivedData = value; }
        }

        public static TScenarioID PrimaryScenarioID
        {
            get { return m_PrimaryScenarioID; }
            set { m_PrimaryScenarioID = value; }
        }

        public bool CriticalLoss
        {
            get
            {
                return m_CriticalLoss;
            }
        }

        public Type UnderlyingType
        {
            get
            {                
                return m_UnderlyingType;
            }
        }

        public string GetKey() { return m_Key; }
        public Int64 LongKey { get { return m_LongKey; } set { m_LongKey = value; } }
        /// <summary>
        /// Every read increments the counter, so reading this property consumes a key; for example,
        /// two reads return 0 and then 1.
        /// </summary>
        public static Int64 LongKeyCounter { get { return m_LongKeyCounter++; } }
        public static void ResetLongKeyCounter() { m_LongKeyCounter = 0; }

        public bool IgnorePausedOMDMonitor { get { return m_IgnorePausedOMDMonitor; } }
        protected Dictionary<int, ExternalObserverID> ExternalObjectIDs { 
            get 
            {
                if (m_ExternalObjectIDs == null)
                {
                    m_ExternalObjectIDs = new Dictionary<int, ExternalObserverID>();
                }
                return m_ExternalObjectIDs;
            } 
        }

        public string DescriptiveString { get { return m_Descriptive_string; } set { m_Descriptive_string = value; } }

        #endregion

        #region Internal Classes

        //Mechanism that allows us to disconnect this OMD from all its observers and subscribed observables
        //to break connection when destroying a class.  This is actually very similar to NotifyChanged calls
        //for propogation, with the exception that there's no forced propogation
        [Serializable]
        public class Unsubscriber : IDisposable
        {
            //These weakreferences each affect some aspect of what needs to be broken OnDispose
            private WeakReference m_observers;
            private WeakReference m_observer;
            private WeakReference m_object;
            private bool m_critical;
            private string m_descriptive_string;

            //Getter for optional string parameter helping to understand what occurred when Dispose is run
            public string UnSubDDDescriptiveString { get { return m_descriptive_string; }
                                                     set { m_descriptive_string = value; }
            }

            //Getter-setter for the OMD this object is removing
            public ObjectModelData Object { 
                // This is null once the target has been garbage collected, because the reference
                // is weak.
                get { return (ObjectModelData)m_object.Target; }
            }
            
            //Getter for this object observing the OMD
            public IWObserver<ObjectModelData> Observer { 
                get { return (IWObserver<ObjectModelData>)m_observer.Target; }
            }

            //Constructor - sets all the values needed to setup the connection between the OMD and the Observer
            public Unsubscriber(HashSet<IWObserver<ObjectModelData>> observers, IWObserver<ObjectModelData> observer, ObjectModelData obj, bool critical = false)
            {
                // Weak references keep the subscription from holding either side alive, so an OMD
                // can still be finalized.
                m_observers = new WeakReference(observers);
                m_observer = new WeakReference(observer);
                m_object = new WeakReference(obj);
                if(obj.DescriptiveString != null)
                    m_descriptive_string = new string(obj.DescriptiveString.ToCharArray());
                m_critical = critical;
            }
            //Function used to sever connection between OMD and Observer
            public void Dispose()
            {
                 // Disposing does nothing if either side has already been collected.
                 if(m_observer.Target != null && m_observers.Target != null)
                    ((HashSet<IWObserver<ObjectModelData>>)m_observers.Target).Remove((IWObserver<ObjectModelData>)m_observer.Target);
            }

            //Getter-setter for critical parameter controlling whether a severe system error is going to require an
            //immediate solution (in a critical situation) or just update the dependants (in a non-critical situation)
            public bool Critical { get { return m_critical; }
                                    set { m_critical = value; }
            }
        }//Unsubscriber

        #endregion


    }//ObjectModelData
}
