/*
 * Carries one attribute of a named asset in the key/value store inherited from Message. The
 * attribute kind sits under Type and the asset name under AssetID. The attribute's value sits
 * under the single Data key, wrapped in an EnumData, BoolData, DoubleData or StringData. Each
 * typed value property reads or mutates that one wrapper, so a message holds one kind of value at
 * a time, and callers must use the property that matches the wrapper already stored. Setters
 * create the entry on first use and otherwise update it.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;
using System.Runtime.Serialization.Formatters.Binary;

namespace WPA30Messaging
{
	[Serializable]
	public class AssetAttributeMessage : Message, IAssetAttributeMessage
	{
		// default constructor
		public AssetAttributeMessage()
		{
			// Starts as an unhandled AssetAttribute message with no entries, so every getter
			// throws KeyNotFoundException until its setter has run.
			m_Subject = TMessageSubject.AssetAttribute;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			m_Data = new Dictionary<TMessageData, object>();
		}
		// constructor that takes a message, used in IMessageHandler when converting message to proper type
		public AssetAttributeMessage(Message m) : base(m) { }


		public TAssetAttributeType AttributeType
		{
			get { return (TAssetAttributeType) m_Data[TMessageData.Type]; }
			set
			{
				// Replaces the stored value if present and adds it otherwise, so repeated sets
				// never hit the duplicate-key exception of Dictionary.Add.
				if (m_Data.ContainsKey(TMessageData.Type))
					m_Data[TMessageData.Type] = value;
				else
					m_Data.Add(TMessageData.Type, value);
			}
		}

		public string AssetName
		{
			get { return (string) m_Data[TMessageData.AssetID]; }
			set
			{
				if (m_Data.ContainsKey(TMessageData.AssetID))
					m_Data[TMessageData.AssetID] = value;
				else
					m_Data.Add(TMessageData.AssetID, value);
			}
		}

        /// <summary>
        /// EnumType and EnumIntValue share one EnumData under Data: whichever is set first creates
        /// it, and the other then fills its own field on that same object.
        /// </summary>
        public Type EnumType
        {
            get{ return ((EnumData)m_Data[TMessageData.Data]).Type;}
            set
            {
                // If Data already holds a BoolData, DoubleData or StringData, this cast throws
                // InvalidCastException instead of replacing the entry; the other value setters
                // behave the same way.
                if (m_Data.ContainsKey(TMessageData.Data))
                    (( EnumData)m_Data[TMessageData.Data]).Type = value ;
                else 
                {
                    EnumData d = new EnumData();
                    d.Type = value;
                    m_Data.Add(TMessageData.Data, d);
                }
            }
        }

        public int EnumIntValue
        {
            get { return (int) ((EnumData) m_Data[TMessageData.Data]).Value; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    (( EnumData)m_Data[TMessageData.Data]).Value = value;
                else 
                {
                    EnumData d = new EnumData();
                    d.Value = value;
                    m_Data.Add(TMessageData.Data, d);
                }
            }
        }
		
        public bool? BoolValue
		{
			get { return (bool?) ((BoolData) m_Data[TMessageData.Data]); }
			set
			{
                if (m_Data.ContainsKey(TMessageData.Data))
                    (( BoolData)m_Data[TMessageData.Data]).Value = value;
                else 
                {
                    // A null value still stores a BoolData built with the parameterless
                    // constructor, so the Data key exists afterwards.
                    if (value.HasValue)
                        m_Data.Add(TMessageData.Data, new BoolData(value.Value));
                    else
                        m_Data.Add(TMessageData.Data, new BoolData());
                }
			}
		}

		public double? DoubleValue
		{
			get { return (double?) ((DoubleData) m_Data[TMessageData.Data]); }
			set
			{
                if (m_Data.ContainsKey(TMessageData.Data))
                    (( DoubleData)m_Data[TMessageData.Data]).Value = value;
                else 
                {
                    if (value.HasValue)
                        m_Data.Add(TMessageData.Data, new DoubleData(value.Value));
                    else
                        m_Data.Add(TMessageData.Data, new DoubleData());
                }
			}
		}

		public string StringValue
		{
			get { return (string) ((StringData) m_Data[TMessageData.Data]); }
			set
			{
                if (m_Data.ContainsKey(TMessageData.Data))
                    (( StringData)m_Data[TMessageData.Data]).Value = value;
                else 
                {
                    m_Data.Add(TMessageData.Data, new StringData(value));
                }
			}
		}

	}
}
