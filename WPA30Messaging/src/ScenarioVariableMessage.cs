/*
 * Implements the scenario-variable message on top of Message's keyed data dictionary. ParameterID
 * lives under its own key, so it can coexist with the value. Every value property reads and writes
 * one shared Data slot that holds a typed wrapper. The first value setter to run creates a wrapper
 * of its own kind, and later setters cast that slot to their kind and update it in place. As a
 * result, only one value kind works per message, and a getter or setter of another kind fails with
 * an invalid cast.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    [Serializable]
    public class ScenarioVariableMessage : Message, IScenarioVariableMessage
    {
        /// <summary>
        /// Starts as an unhandled scenario-variable message with no action and an empty dictionary.
        /// Until the matching setter has stored its key, every getter below fails the dictionary
        /// lookup.
        /// </summary>
        public ScenarioVariableMessage()
        {
            m_Subject = TMessageSubject.ScenarioVariable;
            m_Action = TMessageAction.None;
            m_Code = TMessageResponseCode.NotHandled;
            m_Data = new Dictionary<TMessageData, object>();
        }

        /// <summary>
        /// State comes entirely from Message's copy constructor; subject, action and code are not
        /// reset here.
        /// </summary>
        public ScenarioVariableMessage(Message m) : base(m)
        {
        }

        public TScenarioParameterID ParameterID
        {
            get { return (TScenarioParameterID)m_Data[TMessageData.ParameterID]; }
            set
            {
                // The update-or-add step keeps the key unique, because calling Dictionary.Add a
                // second time with the same key would throw.
                if (m_Data.ContainsKey(TMessageData.ParameterID))
                    m_Data[TMessageData.ParameterID] = value;
                else
                    m_Data.Add(TMessageData.ParameterID, value);
            }
        }

        /// <summary>
        /// Setting null when no slot exists still stores an empty DoubleData, so the Data key
        /// exists afterwards. Setting null on an existing slot passes null to that wrapper's Value.
        /// </summary>
        public double? DoubleValue
        {
            // The read goes through DoubleData's conversion to double?, so the slot must already
            // hold a DoubleData.
            get { return (double?)(DoubleData)m_Data[TMessageData.Data]; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((DoubleData)m_Data[TMessageData.Data]).Value = value;
                else if (value != null)
                    m_Data.Add(TMessageData.Data, new DoubleData((double)value));
                else
                    m_Data.Add(TMessageData.Data, new DoubleData());
            }
        }

        public string StringValue
        {
            get { return (string)(StringData)m_Data[TMessageData.Data]; }
            set
            {
                // A null string is passed straight into the new or existing StringData wrapper.
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((StringData)m_Data[TMessageData.Data]).Value = value;
                else
                    m_Data.Add(TMessageData.Data, new StringData(value));
            }
        }

        /// <summary>
        /// The value is a non-nullable bool here, unlike the interface's nullable doubles, so the
        /// wrapper always receives true or false.
        /// </summary>
        public bool BoolValue
        {
            get { return (bool)(BoolData)m_Data[TMessageData.Data]; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((BoolData)m_Data[TMessageData.Data]).Value = value;
                else
                    m_Data.Add(TMessageData.Data, new BoolData(value));
            }
        }

        /// <summary>
        /// EnumType and EnumIntValue share one EnumData wrapper. Whichever is set first creates it,
        /// and the other fills the remaining field. For example, setting EnumType and then
        /// EnumIntValue to 3 leaves a single EnumData holding both.
        /// </summary>
        public Type EnumType
        {
            get { return ((EnumData)m_Data[TMessageData.Data]).Type; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((EnumData)m_Data[TMessageData.Data]).Type = value;
                else
                {
                    EnumData data = new EnumData();
                    data.Type = value;
                    m_Data.Add(TMessageData.Data, data);
                }
            }
        }

        public int EnumIntValue
        {
            get { return ((EnumData)m_Data[TMessageData.Data]).Value.Value; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((EnumData)m_Data[TMessageData.Data]).Value = value;
                else
                {
                    EnumData data = new EnumData();
                    data.Value = value;
                    m_Data.Add(TMessageData.Data, data);
                }
            }
        }

        /// <summary>
        /// IntValue and DateValue hand the value to the wrapper's Modify method instead of
        /// assigning Value. They do this both when updating the existing slot and when filling a
        /// freshly created wrapper.
        /// </summary>
        public int? IntValue
        {
            get { return ((IntData)m_Data[TMessageData.Data]).Value; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((IntData)m_Data[TMessageData.Data]).Modify(value);
                else
                {
                    IntData data = new IntData();
                    data.Modify(value);
                    m_Data.Add(TMessageData.Data, data);
                }
            }
        }

        public DateTime? DateValue
        {
            get { return ((DateData)m_Data[TMessageData.Data]).Value; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((DateData)m_Data[TMessageData.Data]).Modify(value);
                else
                {
                    DateData data = new DateData();
                    data.Modify(value);
                    m_Data.Add(TMessageData.Data, data);
                }
            }
        }

        /// <summary>
        /// The collection setters never store the passed collection itself. They call Modify on the
        /// existing slot or on a newly created collection, so the getter returns that stored object
        /// rather than the argument.
        /// </summary>
        public CollectionData<LongKey, IntData> IntCollection
        {
            get { return (CollectionData<LongKey, IntData>)m_Data[TMessageData.Data]; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((CollectionData<LongKey, IntData>)m_Data[TMessageData.Data]).Modify(value);
                else
                {
                    CollectionData<LongKey, IntData> data = new CollectionData<LongKey, IntData>();
                    data.Modify(value);
                    m_Data.Add(TMessageData.Data, data);
                }
            }
        }

        /// <summary>
        /// This uses the same update-or-create pattern as IntCollection, with string items. A slot
        /// that already holds an IntData collection fails the cast here.
        /// </summary>
        public CollectionData<LongKey, StringData> StringCollection
        {
            get { return (CollectionData<LongKey, StringData>)m_Data[TMessageData.Data]; }
            set
            {
                if (m_Data.ContainsKey(TMessageData.Data))
                    ((CollectionData<LongKey, StringData>)m_Data[TMessageData.Data]).Modify(value);
                else
                {
                    CollectionData<LongKey, StringData> data = new CollectionData<LongKey, StringData>();
                    data.Modify(value);
                    m_Data.Add(TMessageData.Data, data);
                }
            }
        }
    }
}
