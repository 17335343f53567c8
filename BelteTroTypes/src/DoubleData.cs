/*
 * Holds an observable nullable double in the data model. The Value setter and Modify notify
 * observers only when the stored value actually differs. The copy routines move the value from
 * another DoubleData, and the dependents copy decides whether anything changed, treating NaN to
 * NaN as no change. Null means no value, and IsValidData reports it as invalid.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public class DoubleData : ObjectModelData
    {
        /// <summary>
        /// The description-only constructor leaves this null, while the parameterless one sets NaN,
        /// which IsValidData counts as valid.
        /// </summary>
        protected double? m_Value = null;
        public DoubleData(double d, string description)
        {
            m_Value = d;
            m_Descriptive_string = description;
        }
        public DoubleData(string description)
        {
            m_Descriptive_string = description;
        }
        public DoubleData(double d)
        {
            m_Value = d;
        }
        public DoubleData()
        {
            m_Value = double.NaN;
        }
        public void Modify(double d)
        {
            double? tmp = this.m_Value;
            // Lifted comparison: null to 5 counts as a change, null to null does not, and NaN to
            // NaN does, because NaN != NaN is true.
            if (tmp != d)
            {
                m_Value = d;
                NotifyChange(null);
            }
        }
        //nullable double value
        public double? Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                double? tmp = m_Value;
                if (tmp != value) 
                {
                    m_Value = value;
                    NotifyChange(null);
                }
            }
        }
        public bool IsNaN
        {
            get
            {
                // The cast throws InvalidOperationException when Value is null, so callers need a
                // non-null value first.
                if (!double.IsNaN((double)this.Value))
                    return false;
                else
                    return true;
            }
        }
        public override string ToString()
        {
            if (m_Value == null)
            {
                return "Null";
            }
            return m_Value.ToString();
        }
        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            double? tmp = m_Value;
            // The incoming valueChanged argument is overwritten here. For example, NaN over NaN
            // first gives true, and the checks below reset it to false.
            valueChanged = tmp != ((DoubleData)obj).m_Value;
            if (valueChanged && m_Value != null)
            {
                if (((obj as DoubleData).Value != null) && (double.IsNaN((double)m_Value)))
                    if (double.IsNaN((double)((obj as DoubleData).Value)))
                        valueChanged = false;
            }
            m_Value = ((DoubleData)obj).m_Value;
            base.CopyValueAndDependentsWorker(obj, valueChanged);
            

        }
        public override void CopyValue(ObjectModelData obj)
        {
            // Assigns the field directly rather than going through the Value setter, so its change
            // check and NotifyChange are skipped.
            m_Value = ((DoubleData)obj).Value;
            base.CopyValue(obj);
        }
        public override ObjectModelData Duplicate()
        {
            DoubleData newData = new DoubleData();
            newData.CopyValueAndDependents(this);

            return newData;
        }
    
        public override void SetKey(string parentPlusKeyString)
        {
            // "#DD" marks a double leaf in the composed key, as "#ID", "#ED", "#MD" and "#SD" do
            // for the sibling types.
            m_Key = parentPlusKeyString + "#DD";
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


        public static implicit operator Double(DoubleData d)
        {
            // Throws InvalidOperationException when the value is null.
            return (Double)(d.m_Value);
        }

        public static implicit operator double?(DoubleData d)
        {
            return d.m_Value;
        }
        public override bool IsValidData()
        {
            return m_Value != null;
        }

    }
}
