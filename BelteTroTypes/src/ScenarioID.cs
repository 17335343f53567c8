/*
 * Wraps a TScenarioID enum value as a collection key, and converts implicitly to and from the
 * enum.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public struct ScenarioID : ICollectionKey
    {
        #region accessors
        public TScenarioID m_sID;
        #endregion
        /// <summary>
        /// For a struct, new ScenarioID() with no arguments zero-fills instead of calling this, so
        /// m_sID is the enum's zero value.
        /// </summary>
        public ScenarioID(TScenarioID sID = TScenarioID.Default)
        {
            m_sID = sID;
        }
        public string GetModelKey()
        {
            // Gives the member name, or the number for a value with no name.
            return m_sID.ToString();
        }
        public static implicit operator TScenarioID(ScenarioID s)
        {
            return s.m_sID;
        }
        public static implicit operator ScenarioID(TScenarioID s)
        {
            return new ScenarioID(s);
        }
    }
}
