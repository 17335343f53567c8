/*
 * Wraps a string so it can act as an ordered collection key, and converts implicitly to and from
 * string.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public struct StringKey : ICollectionKey, IComparable
    {
        #region accessors
        public String m_Value;
        #endregion
        public StringKey(String s )
        {
            m_Value= s;
        }

        public string GetModelKey() 
        { 
            // A default StringKey has a null m_Value, and this call throws NullReferenceException.
            return this.m_Value.ToString(); 
        }

        public static implicit operator String(StringKey sk)
        {
            return sk.m_Value;
        }

        public static implicit operator StringKey(String s)
        {
            return new StringKey(s);
        }

        public int CompareTo(object obj)
        {
            // Only an exact StringKey matches. A null argument throws NullReferenceException from
            // GetType.
            if (obj.GetType() == typeof(StringKey))
                return this.m_Value.CompareTo(((StringKey)obj).m_Value);
            throw new Exception("Cannot compare a StringKey to a " + obj.GetType().ToString());
        }
    }
}
