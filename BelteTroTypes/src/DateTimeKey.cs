/*
 * Wraps a DateTime so it can act as an ordered collection key, and converts implicitly to and from
 * DateTime.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
namespace BelteTroTypes
{
    [Serializable]
    public struct DateTimeKey : ICollectionKey, IComparable
    {
        #region accessors
        public DateTime m_DateTime;
        #endregion
        public DateTimeKey( DateTime dt )
        {
            m_DateTime= dt;
        }
        /// <summary>
        /// The key is the ToBinary value in decimal, which also encodes Kind, so one clock time
        /// marked Utc and Local gives two keys.
        /// </summary>
        public string GetModelKey() { return this.m_DateTime.ToBinary().ToString(); }
        public static implicit operator DateTime(DateTimeKey dt)
        {
            return dt.m_DateTime;
        }
        public static implicit operator DateTimeKey(DateTime dt)
        {
            return new DateTimeKey(dt);
        }
        public int CompareTo(object obj)
        {
            // A null argument also fails this test, so it throws as well.
            if (obj is DateTimeKey)
            {
                DateTimeKey temp = (DateTimeKey)obj;
                return this.m_DateTime.CompareTo(temp.m_DateTime);
            }
            throw new ArgumentException("object is not a DateTimeKey");
        }
    }
}
