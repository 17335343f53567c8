/*
 * Holds an optional date as a model value that tells its observers, through the base class, when
 * it changes. Modify and the dependant-copy path compare presence and exact value and notify only
 * on a difference, while CopyValue and the Value setter change it silently. Duplicate builds a
 * fresh instance and moves this object's dependants onto it via CopyValueAndDependents.
 */
using System;

namespace BelteTroTypes
{
    [Serializable]
    public class DateData : ObjectModelData
    {

        private Nullable<DateTime> m_Value;

        #region Constructors
        public DateData()
        {
            m_Value = null;
        }

        public DateData(string d) : this()
        {
            m_Descriptive_string = d;
        }

        /// <summary>
        /// This does not chain to the default constructor, so the descriptive string stays null.
        /// </summary>
        public DateData(Nullable<DateTime> date)
        {
            m_Value = date;
        }

        /// <summary>
        /// Always returns true; notification happens only on a real change, for example null to a
        /// date, or one date to another, but not a date to the same date.
        /// </summary>
        public bool Modify(Nullable<DateTime> newTime)
        {
            Nullable<DateTime> curVal = m_Value;
            Nullable<DateTime> newVal = newTime;
            // A DateTime comparison covers the full value, including time of day, even though
            // ToString shows only the date.
            if (curVal.HasValue != newVal.HasValue ||
                (curVal.HasValue && curVal.Value != newVal.Value))
            {
                m_Value = newTime;

                NotifyChange();
            }
            return true;
        }
        #endregion

        #region OMD Standards
        public override string ToString()
        {
            if (this.m_Value.HasValue == false)
                return null;
            else
            {
                // This is formatted with the current culture's short date pattern.
                return m_Value.Value.Date.ToShortDateString();
            }
        }

        public override void CopyValue(ObjectModelData obj)
        {
            m_Value = ((DateData)obj).Value;
            base.CopyValue(obj);
        }

        /// <summary>
        /// The incoming valueChanged is replaced by this comparison; for example, copying null onto
        /// null gives false, so the base notifies only if the dirty flag goes from false to true.
        /// </summary>
        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            Nullable<DateTime> CurVal = m_Value;
            Nullable<DateTime> newVal = ((DateData)obj).Value;
            valueChanged = ((CurVal.HasValue != newVal.HasValue) 
                || (CurVal.HasValue && 
                (CurVal.Value != newVal.Value)))
                    ? true : false;
            m_Value = ((DateData)obj).Value;
            base.CopyValueAndDependentsWorker(obj, valueChanged);
        }

        public override ObjectModelData Duplicate()
        {
            DateData toRet = new DateData();

            toRet.CopyValueAndDependents(this);

            return toRet;
        } //Duplicate()

        /// <summary>
        /// A parent key "P" gives "P#DT", and reading LongKeyCounter consumes one counter value.
        /// </summary>
        public override void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString + "#DT";
            m_LongKey = LongKeyCounter;
        }

        public override void OutputToModelOutput(int tabs)
        {
            string spacer = "";
            for (int count = 0; count < tabs; count++)
            {
                spacer += "\t";
            }
            base.OutputToModelOutput(tabs);
        }

        #endregion

        #region Helper Functions and get-set

        public static implicit operator DateTime(DateData dt)
        {
            // This throws when Value is null.
            return dt.Value.Value;
        }

        /// <summary>
        /// This is true only when a date is set.
        /// </summary>
        public override bool IsValidData()
        {
            return this.m_Value != null;
        }

        public Nullable<DateTime> Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Unlike Modify, this setter does not notify observers.
                m_Value = value;
            }
        }

        #endregion
    }//DateData
}
