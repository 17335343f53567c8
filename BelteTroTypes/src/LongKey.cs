/*
 * Wraps a long so it can act as an ordered collection key, and converts implicitly to and from
 * long.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public struct LongKey : ICollectionKey, IComparable
    {
        #region accessors
        public Int64 m_Value;
        #endregion
        public LongKey(Int64 l )
        {
            m_Value= l;
        }
        public string GetModelKey() { return this.m_Value.ToString(); }
        public static implicit operator Int64(LongKey lk)
        {
            return lk.m_Value;
        }
        public static implicit operator LongKey(Int64 l)
        {
            return new LongKey(l);
        }
        public int CompareTo(object obj)
        {
            // Only an exact LongKey matches. A null argument throws NullReferenceException from
            // GetType, and any other type gets a plain Exception naming that type.
            if(obj.GetType() == typeof(LongKey))
                return this.m_Value.CompareTo(((LongKey)obj).m_Value);
            throw new Exception( "Cannot compare a LongKey to a " + obj.GetType().ToString());
        }
    }
}
