/*
 * Wraps a double so it can act as an ordered collection key, and converts implicitly to and from
 * double.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public struct DoubleKey : ICollectionKey, IComparable
    {
        #region accessors
        public Double m_Value;
        #endregion
        public DoubleKey(Double d )
        {
            m_Value= d;
        }
        /// <summary>
        /// The key is double.ToString, which uses the current culture, so 1.5 can give "1.5" or
        /// "1,5".
        /// </summary>
        public string GetModelKey() { return this.m_Value.ToString(); }
        public static implicit operator Double(DoubleKey dk)
        {
            return dk.m_Value;
        }
        public static implicit operator DoubleKey(Double d)
        {
            return new DoubleKey(d);
        }

        public int CompareTo(object obj)
        {
            // Only an exact DoubleKey matches. A null argument throws NullReferenceException from
            // GetType, and any other type gets a plain Exception.
            if (obj.GetType().Equals(typeof(DoubleKey)))
                return this.m_Value.CompareTo(((DoubleKey)obj).m_Value);
            throw new Exception("Cannot compare a DoubleKey to a " + obj.GetType().ToString());
        }
    }
}
