/*
 * Base validator for object-model data, with static checks that test a value's wrapper type. Some
 * checks also require a value to be present and, for numbers, to fall within a range. Subclasses
 * override ValidateData to decide, per parameter ID, whether data is acceptable. A null argument
 * fails every check because the type test is false for null.
 */
using System;
using BelteTroTypes;

namespace BelteTro
{
    /// <summary>
    /// ObjectModelDataValidator:  This is the base class that provides common validation for ObjectModel data types.
    /// </summary>
    public class ObjectModelDataValidator
    {
        public ObjectModelDataValidator()
        {
        }

        /// <summary>
        /// Every static helper below matches this signature, so any of them can be held as a
        /// DataValidator.
        /// </summary>
        protected delegate bool DataValidator(object data);

        /// <summary>
        /// The base version rejects everything; only an override can accept data.
        /// </summary>
        public virtual bool ValidateData(object parameterID, object data)
        {
            return false;
        }

        /// <summary>
        /// Checks only the wrapper type, not whether a value is present; the string, int and date
        /// checks work the same way.
        /// </summary>
        protected static bool ValidateDoubleData(object data)
        {
            bool    retVal=false;

            if (data is DoubleData){retVal=true;}

            return retVal;
        }

        protected static bool ValidateStringData(object data)
        {
            bool    retVal=false;

            if (data is StringData){retVal=true;}

            return retVal;
        }

        /// <summary>
        /// Also fails a BoolData with no value.
        /// </summary>
        protected static bool ValidateBoolData(object data)
        {
            bool    retVal=false;

            if (data is BoolData)
            {
                BoolData bd=(data as BoolData);

                if(bd.Value.HasValue){retVal=true;}
            }

            return retVal;
        }

        protected static bool ValidateIntData(object data)
        {
            bool    retVal=false;

            if (data is IntData){retVal=true;}

            return retVal;
        }

        protected static bool ValidateDateData(object data)
        {
            bool    retVal=false;

            if (data is DateData){retVal=true;}

            return retVal;
        }

        /// <summary>
        /// Requires a non-null Type and a present Value.
        /// </summary>
        protected static bool ValidateEnumData(object data)
        {
            bool    retVal=false;

            if (data is EnumData)
            {
                EnumData    ed=data as EnumData;

                if (ed.Type!=null)
                {
                    if (ed.Value.HasValue)
                    {
                        retVal=true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Both ends are inclusive: 0.0 and 1.0 pass, while 1.0001 and -0.1 fail. NaN fails because
        /// every comparison with NaN is false.
        /// </summary>
        protected static bool ValidateDoubleDataRange_Zero2One(object data)
        {
            bool    retVal=false;

            if (data is DoubleData)
            {
                DoubleData  dd=data as DoubleData;

                if(dd.Value.HasValue){if(dd.Value.Value>=0.0 && dd.Value.Value<=1.0){retVal=true;}}
            }

            return retVal;
        }

        protected static bool ValidateDoubleData_GreaterOrEqualTo_Zero(object data)
        {
            bool    retVal=false;

            if (data is DoubleData)
            {
                DoubleData  dd=data as DoubleData;

                if(dd.Value.HasValue){if(dd.Value.Value>=0.0){retVal=true;}}
            }

            return retVal;
        }

        /// <summary>
        /// Zero itself fails here, unlike ValidateDoubleData_GreaterOrEqualTo_Zero.
        /// </summary>
        protected static bool ValidateDoubleData_GreaterThan_Zero(object data)
        {
            bool    retVal=false;

            if (data is DoubleData)
            {
                DoubleData  dd=data as DoubleData;

                if(dd.Value.HasValue){if(dd.Value.Value>0.0){retVal=true;}}
            }

            return retVal;
        }

        protected static bool ValidateIntData_GreaterThan_Zero(object data)
        {
            bool    retVal=false;

            if (data is IntData)
            {
                IntData id=data as IntData;

                if(id.Value.HasValue){if(id.Value.Value>0){retVal=true;}}
            }

            return retVal;
        }
    }
}
