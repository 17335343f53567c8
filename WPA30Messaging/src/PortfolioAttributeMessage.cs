/*
 * Carries a portfolio attribute request or reply: the attribute type and portfolio ID under Type
 * and PortfolioID, a passive-request flag, and one value under the Data key. That value is a
 * single wrapper object whose kind depends on the accessor used: EnumData, DoubleData, StringData,
 * IntData, BoolData or MatrixData. Once the slot exists, the scalar setters cast the stored object
 * to their own wrapper type and change it in place, so anything holding that object sees the new
 * value. EnumType and EnumIntValue fill the same EnumData.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    [Serializable()]
    public class PortfolioAttributeMessage : Message, IPortfolioAttributeMessage
    {
        public PortfolioAttributeMessage()
        {
            m_Subject = TMessageSubject.PortfolioAttribute;
            m_Action = TMessageAction.None;
            m_Code = TMessageResponseCode.NotHandled;
            m_Data = new Dictionary<TMessageData, object>();
            // Setting the flag here means a new message reads false instead of throwing; the copy
            // constructor does not add it, so a copied message has the key only if the source did.
            IsPassiveRequest = false;
        }

        public PortfolioAttributeMessage(Message m) : base(m)
        {

        }
        public bool IsPassiveRequest
        {
            get
            {
                return ((bool)m_Data[TMessageData.IsPassiveRequest]);
            }
            set
            {
                m_Data[TMessageData.IsPassiveRequest] = value;
            }
        }
        public TPortfolioAttributeType AttributeType
        {
            get
            {
                return ((TPortfolioAttributeType)m_Data[TMessageData.Type]);
            }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Type))
                {
                    m_Data[TMessageData.Type] = value;
                }
                else
                {
                    m_Data.Add(TMessageData.Type, value);
                }
            }
        }

        public Int32 PortfolioID
        {
            get
            {
                return ((Int32)m_Data[TMessageData.PortfolioID]);
            }
            set
            {
                if (m_Data.ContainsKey(TMessageData.PortfolioID))
                {
                    m_Data[TMessageData.PortfolioID] = value;
                }
                else
                {
                    m_Data.Add(TMessageData.PortfolioID, value);
                }
            }
        }

        /// <summary>
        /// Shares one EnumData with EnumIntValue, so the two can be set in either order: setting
        /// EnumType to an enum type and then EnumIntValue to 2 leaves a single EnumData that holds
        /// both.
        /// </summary>
        public Type EnumType
        {
            get
            {
                EnumData ed = (EnumData)m_Data[TMessageData.Data];
                return (ed.Type);

            }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    // Do not create a new EnumData, just set the one we already have, because
                    // the ValuePlug is expecting the same enum.
                    EnumData ed = (EnumData)m_Data[TMessageData.Data];
                    ed.Type = value;
                }
                else
                {
                    EnumData ed = new EnumData();
                    ed.Type = value;
                    m_Data.Add(TMessageData.Data, ed);
                }
            }
        }

        public Int32 EnumIntValue
        {
            get
            {
                EnumData ed = (EnumData)m_Data[TMessageData.Data];
                // Throws when the EnumData has no Value, for instance when only EnumType was set.
                return ((Int32)ed.Value);
            }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    // Do not create a new EnumData, just set the one we already have, because
                    // the ValuePlug is expecting the same enum.
                    EnumData ed = (EnumData)m_Data[TMessageData.Data];
                    ed.Value = (Int32?)value;
                }
                else
                {
                    EnumData ed = new EnumData();
                    ed.Value = (Int32?)value;
                    m_Data.Add(TMessageData.Data, ed);
                }
            }
        }

        /// <summary>
        /// A null value with no slot yet still adds an empty DoubleData, so the slot exists for
        /// later in-place updates; when a slot is present, the null is written into it.
        /// </summary>
        public Double? DoubleValue
        {
            get
            {
                return ((Double?)((DoubleData)m_Data[TMessageData.Data]));
            }
            set
            {
                // Reuse the existing data object because ValuePlug is expecting to recieve the same Plug
                // that it previously requested
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    ((DoubleData)m_Data[TMessageData.Data]).Value = value;
                }
                else if (value != null)
                {
                    // The cast cannot fail because value was checked for null above.
                    m_Data.Add(TMessageData.Data, new DoubleData((Double)value));
                }
                else
				{
                    m_Data.Add(TMessageData.Data, new DoubleData());
                }
            }
        }

        /// <summary>
        /// Only a StringData, or a subtype of it, in Data passes these casts; the getter relies on
        /// the wrapper's own conversion to String.
        /// </summary>
        public String StringValue
        {
            get
            {
                return ((String)((StringData)m_Data[TMessageData.Data]));
            }
            set
            {
                // Reuse the existing data object because ValuePlug is expecting to recieve the same Plug
                // that it previously requested
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    ((StringData)m_Data[TMessageData.Data]).Value = value;
                }
                else
                {
                    m_Data.Add(TMessageData.Data, new StringData(value));
                }
            }
        }

        /// <summary>
        /// The (Int32?) cast only widens the int, so the IntData written by this setter always gets
        /// a value.
        /// </summary>
        public Int32 IntValue
        {
            get
            {
                return ((Int32)((IntData)m_Data[TMessageData.Data]));
            }
            set
            {
                // Reuse the existing data object because ValuePlug is expecting to recieve the same Plug
                // that it previously requested
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    ((IntData)m_Data[TMessageData.Data]).Value = (Int32?)value;
                }
                else
                {
                    m_Data.Add(TMessageData.Data, new IntData((Int32?)value));
                }
            }
        }

        public Boolean BoolValue
        {
            get
            {
                return ((Boolean)((BoolData)m_Data[TMessageData.Data]));
            }
            set
            {
                // Reuse the existing data object because ValuePlug is expecting to recieve the same Plug
                // that it previously requested
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    ((BoolData)m_Data[TMessageData.Data]).Value = (Boolean?)value;
                }
                else
                {
                    m_Data.Add(TMessageData.Data, new BoolData(value));
                }
            }
        }

        /// <summary>
        /// Unlike the scalar setters, this one swaps in the caller's object when the slot already
        /// exists. On first set it stores the result of Duplicate() instead of value itself, while
        /// later sets store value itself. A null value reaches Duplicate() on first set and throws
        /// NullReferenceException.
        /// </summary>
        public MatrixData MatrixData
        {
            get
            {
                return ((MatrixData)m_Data[TMessageData.Data]);
            }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    m_Data[TMessageData.Data] = value;
                }
                else
                {
                    MatrixData dup = (MatrixData)((ObjectModelData)value).Duplicate();
                    m_Data.Add(TMessageData.Data, dup);
                }
            }
        }
    }
}
