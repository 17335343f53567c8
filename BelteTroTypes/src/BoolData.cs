/*
 * Wraps a nullable bool as an observable model value. Modify and the Value setter store a new
 * value and call NotifyChange only when it differs from the current one. CopyValue copies without
 * notifying anyone. The copy worker works out whether the value changed and passes that flag to
 * the base worker, which moves the dependants over and may notify. Duplicate builds a default
 * instance and copies this one's value and dependants onto it.
 */
using System;

namespace BelteTroTypes
{   //This class is the expansion of the "ObjectModelData" class to assume a "boolean" data type.
    //It has a nullable boolean value, but returns that that value is false by default.
    [Serializable]
    public class BoolData : ObjectModelData
    {

        private Nullable<bool> m_Value;

        public BoolData(bool b)
        {
            m_Value = b;
        }

        public BoolData()
        {
            m_Value = false;
        }

        public void Modify(bool b)
        {
            Nullable<bool> CurVal = m_Value;
            bool newVal = b;
            // A null current value compares unequal to any bool, so Modify always stores and
            // notifies when no value is held.
            if (CurVal != newVal || !CurVal.HasValue)
            {
                m_Value = new Nullable<bool>(b);

                NotifyChange();
            }

        }//Modify(bool b)

        public override void CopyValue(ObjectModelData obj)
        {
            m_Value = ((BoolData)obj).Value;
            base.CopyValue(obj);
        }

        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            Nullable<bool> CurVal = m_Value;
            Nullable<bool> newVal = ((BoolData)obj).Value;
            // The result goes to the base worker, which notifies when it is true. For example,
            // current true and incoming null gives true.
            valueChanged = ((CurVal != newVal) || ((CurVal.HasValue != newVal.HasValue))) 
                               ? true : false;

            m_Value = ((BoolData)obj).Value;
            base.CopyValueAndDependentsWorker(obj, valueChanged);
        }

        public override ObjectModelData Duplicate()
        {
            BoolData toRet = new BoolData();
            //copy the value and dependents
            toRet.CopyValueAndDependents(this);
            return toRet;
        }//public override ObjectModelData Duplicate()

        public override void SetKey(string parentKeyString)
        {
            // The "#BD" suffix is appended to the parent's key string.
            m_Key = parentKeyString + "#BD";

            // Reading LongKeyCounter increments the shared static counter, so each call yields a
            // new number.
            m_LongKey = LongKeyCounter;
        }

        public override void OutputToModelOutput(int tabs)
        {
            string spacer = "";
            for (int count = 0; count < tabs; count++)
            {
                spacer += "\t";
            }
            if (m_DerivedData)
            {
                spacer += this.m_Dirty + " ";
            }

            base.OutputToModelOutput(tabs + 1);
        }

        public override string ToString()
        {
            if (m_Value.HasValue == true)
            {
                return m_Value.ToString();
            }
            else
            {
                // With no value held, ToString returns null rather than an empty string.
                return null;
            }
        }

        public static implicit operator bool(BoolData b)
        {
            // Reading Value.Value throws InvalidOperationException when the stored value is null.
            return b.Value.Value;
        }

        public override bool IsValidData()
        {
            // The constructors always set a value, but the Value setter can assign null and make
            // this false.
            return m_Value.HasValue;
        }

        public Nullable<bool> Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                Nullable<bool> CurVal = m_Value;
                Nullable<bool> newVal = value;
                if (CurVal != newVal || (CurVal.HasValue != newVal.HasValue))
                {
                    m_Value = value;
                    NotifyChange();
                }
            }
        }

    }//BoolData
}
