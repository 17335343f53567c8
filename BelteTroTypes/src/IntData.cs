/*
 * Holds an observable nullable int in the data model. The Value setter and Modify notify only on
 * change. The copy routines take the value from another IntData, and the dependents copy passes
 * down whether it differed. Null means no value, and IsValidData reports it as invalid.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public class IntData : ObjectModelData
    {
        protected int? m_Value = null;
        public IntData(int? i, string description)
        {
            m_Value = i;
            m_Descriptive_string = description;
        }
        public IntData(int? i)
        {
            m_Value = i;
        }
        public IntData()
        {
            // Unlike DoubleData's NaN default, a parameterless IntData starts null and so is
            // invalid.
            m_Value = null;
        }
        public void Modify(int? d)
        {
            int? tmp = m_Value;
            // Lifted comparison: null to 3 notifies, and null to null or 3 to 3 does not.
            if (tmp != d)
            {
                m_Value = d;
                NotifyChange(null);
            }
        }
        //nullable int value
        public int? Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                int? tmp = m_Value;
                if (tmp != value)  
                {
                    m_Value = value;
                    NotifyChange(null);
                }
            }
        }
        public override string ToString()
        {
            // Nullable ToString gives an empty string when there is no value.
            return m_Value.ToString();
        }
        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            int? tmp = m_Value;
            // The incoming argument is replaced by a fresh comparison of the two values.
            valueChanged = (tmp != ((IntData)obj).m_Value);

            m_Value = ((IntData)obj).m_Value;
            
            base.CopyValueAndDependentsWorker(obj, valueChanged);
        }
        public override void CopyValue(ObjectModelData obj)
        {
            m_Value = ((IntData)obj).Value;
            base.CopyValue(obj);
        }
        public override ObjectModelData Duplicate()
        {
            IntData newData = new IntData();
            newData.CopyValueAndDependents(this);

            return newData;
        }
        public override void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString + "#ID";
            // "#ID" marks an int leaf in the composed key.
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
        public override bool IsValidData()
        {
            return m_Value != null;
        }

        public static implicit operator Int32(IntData i)
        {
            // Throws InvalidOperationException when the value is null.
            return (Int32)(i.m_Value);
        }
    }
}
