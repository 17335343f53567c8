/*
 * Describes one or more constraints as parallel columns in the inherited data store: IDs under
 * ConstraintID, types under Type, the two acted-on objects under Data and Data2, operators under
 * Data3, values under Data4 and value types under Data5. Each column has a list property for
 * reading and writing and a set-only singular property that writes to the same key. Every setter
 * adds the key when missing and replaces it otherwise.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;
using System.Data;


namespace WPA30Messaging
{
	[Serializable]
	public class ConstraintsMessage : Message, IConstraintsMessage
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConstraintsMessage()
		{
			// No keys are seeded, so each list getter throws KeyNotFoundException until that
			// column has been set.
			m_Subject = TMessageSubject.Constraint;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			m_Data = new Dictionary<TMessageData, object>();
		}
		/// <summary>
		/// Constructor that takes a message used in IMessageHandler when converting message to proper type.
		/// </summary>
		public ConstraintsMessage(Message m) : base(m) { }

		public List<long> ConstraintIDs
		{
			get { return (List<long>)m_Data[TMessageData.ConstraintID]; }
			set { if (m_Data.ContainsKey(TMessageData.ConstraintID)) m_Data[TMessageData.ConstraintID] = value; else m_Data.Add(TMessageData.ConstraintID, value); }
		}
		/// <summary>
		/// Stores a bare long in place of the list, after which ConstraintIDs throws
		/// InvalidCastException; each singular setter has this effect on its list counterpart.
		/// </summary>
		public long ConstraintID
		{
			set	{ if (m_Data.ContainsKey(TMessageData.ConstraintID)) m_Data[TMessageData.ConstraintID] = value; else m_Data.Add(TMessageData.ConstraintID, value);}
		}

		public List<TConstraintType> ConstraintTypes
		{
			get { return (List<TConstraintType>)m_Data[TMessageData.Type]; }
			set { if (m_Data.ContainsKey(TMessageData.Type)) m_Data[TMessageData.Type] = value; else m_Data.Add(TMessageData.Type, value); }
		}
		public TConstraintType ConstraintType
		{
			set { if (m_Data.ContainsKey(TMessageData.Type)) m_Data[TMessageData.Type] = value; else m_Data.Add(TMessageData.Type, value); }
		}

		/// <summary>
		/// Entries are kept as object, so nothing here checks the element types of the acted-on
		/// lists.
		/// </summary>
		public List<object> ActsOns
		{
			get { return (List<object>)m_Data[TMessageData.Data]; }
			set { if (m_Data.ContainsKey(TMessageData.Data)) m_Data[TMessageData.Data] = value; else m_Data.Add(TMessageData.Data, value); }
		}
		public object ActsOn
		{
			set { if (m_Data.ContainsKey(TMessageData.Data)) m_Data[TMessageData.Data] = value; else m_Data.Add(TMessageData.Data, value); }
		}

		public List<object> ActsOnTwos
		{
			get { return (List<object>)m_Data[TMessageData.Data2]; }
			set { if (m_Data.ContainsKey(TMessageData.Data2)) m_Data[TMessageData.Data2] = value; else m_Data.Add(TMessageData.Data2, value); }
		}
		public object ActsOnTwo
		{
			set { if (m_Data.ContainsKey(TMessageData.Data2)) m_Data[TMessageData.Data2] = value; else m_Data.Add(TMessageData.Data2, value); }
		}

		public List<TConstraintOperator> Operators
		{
			get { return (List<TConstraintOperator>)m_Data[TMessageData.Data3]; }
			set { if (m_Data.ContainsKey(TMessageData.Data3)) m_Data[TMessageData.Data3] = value; else m_Data.Add(TMessageData.Data3, value); }
		}
		public TConstraintOperator Operator
		{
			set { if (m_Data.ContainsKey(TMessageData.Data3)) m_Data[TMessageData.Data3] = value; else m_Data.Add(TMessageData.Data3, value); }
		}

		public List<double> Values
		{
			get { return (List<double>)m_Data[TMessageData.Data4]; }
			set { if (m_Data.ContainsKey(TMessageData.Data4)) m_Data[TMessageData.Data4] = value; else m_Data.Add(TMessageData.Data4, value); }
		}
		/// <summary>
		/// The double is boxed and stored directly, so Values can be read only after a
		/// List&lt;double&gt; has been written back under Data4.
		/// </summary>
		public double Value
		{
			set { if (m_Data.ContainsKey(TMessageData.Data4)) m_Data[TMessageData.Data4] = value; else m_Data.Add(TMessageData.Data4, value); }
		}

		public List<TConstraintValueType> ValueTypes
		{
			get { return (List<TConstraintValueType>)m_Data[TMessageData.Data5]; }
			set { if (m_Data.ContainsKey(TMessageData.Data5)) m_Data[TMessageData.Data5] = value; else m_Data.Add(TMessageData.Data5, value); }
		}
		/// <summary>
		/// Writes the Data5 key, which ValueTypes also uses, so the last write decides whether that
		/// getter succeeds.
		/// </summary>
		public TConstraintValueType ValueType
		{
			set { if (m_Data.ContainsKey(TMessageData.Data5)) m_Data[TMessageData.Data5] = value; else m_Data.Add(TMessageData.Data5, value); }
		}
	}
}
