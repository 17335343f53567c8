/*
 * Stores an enum value in the model as its Type plus an int, so one class serves any enum. The
 * Type and Value setters notify only on change. Copies take both parts and count a change when
 * either differs. Modify changes the value only when the types match. ToString turns the pair back
 * into a member name.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
namespace BelteTroTypes
{
    [Serializable]
    public class EnumData : ObjectModelData
    {
        #region member_variables
        private Type m_Type;
        private int? m_Value;
        #endregion
        public EnumData()
        {
            m_Type = null;
            m_Value = null;
        }
        public EnumData(Type type, int enumIntValue)
        {
            m_Type = type;
            m_Value = enumIntValue;
        }
        /// <summary>
        /// Convert.ToInt32 throws OverflowException when the member's underlying value falls
        /// outside the int range, as in a long-based enum.
        /// </summary>
        public EnumData(Type type, Enum enumValue) : this(type, Convert.ToInt32(enumValue))
        {
        }

        #region accessors
        public Type Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    NotifyChange(null);
                }       
            }
        }
        // nullable int ==> type int or null value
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
        #endregion
        public override void CopyValue(ObjectModelData obj)
        {
            m_Value = ((EnumData)obj).Value;
            m_Type = ((EnumData)obj).Type;
            base.CopyValue(obj);
        }
        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            int? tmp_m_value = m_Value;
            // The incoming argument is replaced. A change in either value or Type counts, so the
            // same number under another enum type still notifies dependents.
            valueChanged = (tmp_m_value != ((EnumData)obj).m_Value) || m_Type != ((EnumData)obj).Type;
            m_Value = ((EnumData)obj).Value;
            m_Type = ((EnumData)obj).Type;
            base.CopyValueAndDependentsWorker(obj, valueChanged);
        }
        public override ObjectModelData Duplicate()
        {
            EnumData newData = new EnumData();
            newData.CopyValueAndDependents(this);

            return newData;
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
        }

        public override string ToString()
        {
            // For example, typeof(DayOfWeek) with Value 1 gives "System.DayOfWeek:Monday". A
            // number with no named member gives an empty name after the colon, and a null Type
            // throws.
            return this.m_Type.ToString() + ":" + Enum.GetName(this.Type, this.Value);
        }
        
        public override void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString + "#ED";
            m_LongKey = ObjectModelData.LongKeyCounter;
        }
        public void Modify(EnumData data)
        {
            // Type objects are compared by reference. When the types differ the call does nothing,
            // and Modify never changes Type.
            if (m_Type == data.Type)
            {
                int? tmp = m_Value;
                if (tmp != data.Value)
                {
                    m_Value = data.Value;
                    NotifyChange(null);
                }
            }
        }
        public static implicit operator int(EnumData e)
        {
                // Throws InvalidOperationException when Value is null.
                return (e.m_Value).Value;
        }
        public override bool IsValidData()
        {
            return m_Value != null;
        }

    }
}
