using System;

namespace BelteTroTypes
{
    /// <summary>
    /// Identifies an external observer of a model object: the observer's ID and the data it
    /// registered with (the request message), handed back when the object changes.
    /// </summary>
    [Serializable]
    public class ExternalObserverID
    {
        public int m_ID;
        public object m_Data;

        public ExternalObserverID(int id, object data)
        {
            m_ID = id;
            m_Data = data;
        }
    }
}
