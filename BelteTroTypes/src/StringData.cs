/*
 * Holds an observable string in the data model. The Value setter notifies only when the text
 * differs. The copy routines take the string from another StringData, and the dependents copy
 * reports whether it differed. Null means no value, and IsValidData reports it as invalid.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public class StringData : ObjectModelData
    {
        private string m_Value;
        public StringData(string s)
        {
            m_Value = s;
        }
        public StringData()
        {
            // The parameterless form starts valid with an empty string, while StringData(null)
            // starts invalid.
            m_Value = String.Empty;
        }
        public override void CopyValue(ObjectModelData obj)
        {
            m_Value = ((StringData)obj).m_Value;
            base.CopyValue(obj);
        }
        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            // String != compares content ordinally, so two separate instances of "abc" count as
            // unchanged. The incoming argument is replaced.
            valueChanged = m_Value != ((StringData)obj).m_Value;

            m_Value = ((StringData)obj).m_Value;
            
            base.CopyValueAndDependentsWorker(obj, valueChanged);
        }
        public override ObjectModelData Duplicate()
        {
            StringData newData = new StringData();
            newData.CopyValueAndDependents(this);

            return newData;
        }

        public static implicit operator String(StringData s)
        {
            // Returns null for a null value. A null StringData throws NullReferenceException.
            return s.m_Value;
        }
        public override void SetKey(string parentKeyString)
        {
            // "#SD" marks a string leaf in the composed key.
            m_Key = parentKeyString + "#SD";
            m_LongKey = ObjectModelData.LongKeyCounter;
        }
        public override void OutputToModelOutput(int tabs)
        {
            string tr = "";
            for (int i = 0; i < tabs; i++)
            {
                tr = tr + "\t";
            }
            if (m_DerivedData == true)
            {
                tr += m_Dirty.ToString() + " ";
            }
            base.OutputToModelOutput(tabs + 1);
        }
        public override string ToString()
        {
            // Returns null rather than an empty string, so callers concatenating it get "" but
            // callers calling members on it throw.
            if (m_Value == null)
                return null;
            return m_Value.ToString();
        }
        public override bool IsValidData()
        {
            return m_Value != null;
        }

        #region Accessors
        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Content comparison: assigning an equal string does not notify.
                if( m_Value != value )
                {
                    m_Value = value;
                    NotifyChange(null);
                }
            }
        }
        #endregion

    }

}
