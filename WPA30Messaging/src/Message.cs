/*
 * Base message passed through the messaging layer: a subject, an action, a response code, a
 * session number and a dictionary of payload values keyed by TMessageData, which subclasses wrap
 * in typed properties. Messages can be copied, serialized to a binary stream, written to a small
 * XML form and listed as a key/value DataTable. The static constructor builds shared not-handled,
 * success and dirty instances. A ReadOnly flag makes the Subject, Action, Code, Data, ScenarioID
 * and CallbackID setters throw, while SessionID, AddData, SetData and the other data methods
 * ignore it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BelteTroTypes;
using System.IO;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.XPath;

namespace WPA30Messaging
{
	[Serializable]
	public class Message : IBaseMessage
	{
		/// <summary>
		/// One formatter shared by every SerializeMessage call; it is static and never written with
		/// an instance.
		/// </summary>
		[NonSerialized]
		private static BinaryFormatter m_BinaryFormatter;

		// variables
		protected TMessageSubject m_Subject;
		protected TMessageAction m_Action;
		protected Dictionary<TMessageData, object> m_Data;
		protected TMessageResponseCode m_Code;
		private int m_SessionID;
		[NonSerialized]
		private static Message m_NotHandledMessage;
		[NonSerialized]
		private static readonly Message m_SuccessMessage;
		[NonSerialized]
		private static readonly Message m_DirtyMessage;

		private bool m_ReadOnly;


		/// <summary>
		/// The success instance is locked with ReadOnly; the dirty and not-handled instances stay
		/// writable.
		/// </summary>
		static Message()
		{
			m_NotHandledMessage = new Message();
			m_SuccessMessage = new Message(TMessageResponseCode.Success);
			m_SuccessMessage.ReadOnly = true;
			m_DirtyMessage = new Message(TMessageResponseCode.Dirty);
			m_DirtyMessage.ReadOnly = false;

			m_BinaryFormatter = new BinaryFormatter();

		}


		public Message()
		{
			m_ReadOnly = false;
			m_Subject = TMessageSubject.None;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			m_Data = new Dictionary<TMessageData, object>();
		}

		/// <summary>
		/// The response code and ReadOnly keep their field defaults here.
		/// </summary>
		public Message(TMessageSubject sub, TMessageAction act)
		{
			m_Subject = sub;
			m_Action = act;
			m_Data = new Dictionary<TMessageData, object>();
		}

		public Message(TMessageResponseCode code)
		{
			m_Subject = TMessageSubject.None;
			m_Action = TMessageAction.None;
			m_Data = new Dictionary<TMessageData, object>();
			m_Code = code;
		}

		/// <summary>
		/// Copies Subject, Action and Code but not SessionID, and the copy starts writable even
		/// when the source is read-only. The dictionary is new, but its values are the same objects
		/// as in the source.
		/// </summary>
		public Message(Message m)
		{
			m_Subject = m.Subject;
			m_Action = m.Action;
			m_Code = m.Code;

			m_ReadOnly = false;

			this.CopyData(m);
		}


		public void AddData(TMessageData key, object obj)
		{
			m_Data.Add(key, obj);
		}

		/// <summary>
		/// Adds or replaces, whereas AddData throws ArgumentException when the key already exists.
		/// </summary>
		public void SetData(TMessageData key, object obj)
		{
			if (HasData(key))
			{
				m_Data[key] = obj;
			}
			else
			{
				m_Data.Add(key, obj);
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException for an absent key; call HasData first when it may be
		/// missing.
		/// </summary>
		public object GetData(TMessageData key)
		{
			return m_Data[key];
		}

		public bool HasData(TMessageData key)
		{
			return m_Data.ContainsKey(key);
		}

		public void RemoveData(TMessageData key)
		{
			m_Data.Remove(key);
		}

		public void ClearData()
		{
			m_Data.Clear();
		}

		/// <summary>
		/// Assigns m_Data directly, so it works even on a read-only message. An ErrorMessage keeps
		/// its detail in a field, so that detail is added under the ErrorMessage key.
		/// </summary>
		public void CopyData(Message m)
		{
			m_Data = new Dictionary<TMessageData, object>(m.Data);
			if (m is ErrorMessage)
			{
				m_Data[TMessageData.ErrorMessage] = ((ErrorMessage)m).ErrorDetail;
			}
		}


		/// <summary>
		/// Rewinds the stream to position 0 so the caller can read or send it at once; the caller
		/// owns the stream.
		/// </summary>
		public static System.IO.MemoryStream SerializeMessage(Message m)
		{

			MemoryStream stream = new MemoryStream();
			m_BinaryFormatter.Serialize(stream, m);
			stream.Position = 0;
			return stream;
		}

		/// <summary>
		/// Reads from the stream's current position; the result is typed as Message, but its
		/// runtime type is the serialized subclass.
		/// </summary>
		public static Message DeserializeMessage(System.IO.Stream inputStream)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			Message m2 = (Message)formatter.Deserialize(inputStream);
			return m2;
		}


		/// <summary>
		/// Writes Subject, Action and data keys as integers and data values as escaped ToString
		/// text. Code and SessionID are left out, and a null value throws NullReferenceException.
		/// </summary>
		public string ToXML()
		{
			string xml = "";

			xml += "<Message>";
			xml += "<Subject>" + (int)m_Subject + "</Subject>";
			xml += "<Action>" + (int)m_Action + "</Action>";
			foreach (KeyValuePair<TMessageData,object> item in m_Data)
			{
				xml += "<Data id='" + (int)item.Key + "'>" + System.Security.SecurityElement.Escape(item.Value.ToString()) + "</Data>";
			}
			
			xml += "</Message>";
			return xml;
		}

		/// <summary>
		/// Restores only Subject and Action, each from the first matching element anywhere in the
		/// text, writing the fields directly past the ReadOnly guard; data, Code and SessionID stay
		/// as they were. DTDs are refused and no resolver is used.
		/// </summary>
		public void FromXML(string messageXML)
		{
			System.IO.StringReader stringReader = new StringReader(messageXML);
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			XPathDocument doc = new XPathDocument(XmlReader.Create(stringReader, settings));
			XPathNavigator nav = doc.CreateNavigator();
			XPathNodeIterator nodeIter;
			XPathExpression expr;
			string xpathStr;

			xpathStr = "//Subject";
			expr = nav.Compile(xpathStr);
			nodeIter = nav.Select(expr);
			if (nodeIter.MoveNext()) 
				m_Subject = (TMessageSubject) Convert.ToInt32(nodeIter.Current.Value);

			xpathStr = "//Action";
			expr = nav.Compile(xpathStr);
			nodeIter = nav.Select(expr);
			if (nodeIter.MoveNext()) 
				m_Action = (TMessageAction) Convert.ToInt32(nodeIter.Current.Value);
		}

		/// <summary>
		/// One row each for Code, Subject and Action, then one row per data entry. The CallbackID
		/// setter stores an Int32, so that entry is cast back to TGUIElementID before ToString.
		/// </summary>
		public virtual System.Data.DataTable ToDataTable()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("Key", typeof(string));
			dt.Columns.Add("Value", typeof(string));

			DataRow row = dt.NewRow();
			row["Key"] = "Code";
			row["Value"] = m_Code;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["Key"] = "Subject";
			row["Value"] = m_Subject;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["Key"] = "Action";
			row["Value"] = m_Action;
			dt.Rows.Add(row);

            TGUIElementID el;
            
			foreach (KeyValuePair<TMessageData, object> pair in m_Data)
			{
				row = dt.NewRow();
				row["Key"] = pair.Key;
                if (pair.Key == TMessageData.CallbackID)
                {
                    el = (TGUIElementID)pair.Value;
                    row["Value"] = el.ToString();
                }
				else row["Value"] = pair.Value.ToString();
                
				dt.Rows.Add(row);
			}
			return dt;
		}


		/// <summary>
		/// ReadOnly is set only after Subject, Action and the data are copied, because the Subject
		/// and Action setters throw once it is on.
		/// </summary>
		public static Message GenericSuccessMessage(Message m)
		{
			Message m2 = new Message(TMessageResponseCode.Success);
			m2.Subject = m.Subject;
			m2.Action = m.Action;
			m2.CopyData(m);
			m2.ReadOnly = true;
			return m2;
		}


		#region Properties
		/// <summary>
		/// The same ReadOnly guard appears on Action, Data, Code, ScenarioID and CallbackID;
		/// SessionID and ReadOnly have none.
		/// </summary>
		public TMessageSubject Subject
		{
			get { return m_Subject; }
			set
			{
				if (m_ReadOnly) throw new Exception("error: this is the generic Success or Dirty Message object. Should not be setting properties");
				m_Subject = value;
			}
		}

		public TMessageAction Action
		{
			get { return m_Action; }
			set
			{
				if (m_ReadOnly) throw new Exception("error: this is the generic Success or Dirty Message object. Should not be setting properties");
				m_Action = value;
			}
		}

		protected Dictionary<TMessageData, object> Data
		{
			get { return m_Data; }
			set
			{
				if (m_ReadOnly) throw new Exception("error: this is the generic Success or Dirty Message object. Should not be setting properties");
				m_Data = value;
			}
		}

		public TMessageResponseCode Code
		{
			get { return m_Code; }
			set
			{
				if (m_ReadOnly) throw new Exception("error: this is the generic Success or Dirty Message object. Should not be setting properties");
				m_Code = value;
			}
		}

		/// <summary>
		/// True only for the Success code, so NotHandled, Dirty and Error replies all count as
		/// unsuccessful.
		/// </summary>
		public bool Successful { get { return m_Code == TMessageResponseCode.Success; } }

		public int SessionID
		{
			get { return m_SessionID; }
			set { m_SessionID = value; }
		}


		/// <summary>
		/// Each call returns the same shared instance, so changes made to the writable ones are
		/// seen by every holder.
		/// </summary>
		public static Message NotHandledMessage { get { return m_NotHandledMessage; } }
		public static Message SuccessMessage { get { return m_SuccessMessage; } }
        public static Message DirtyMessage { get { return m_DirtyMessage; } }

        public TScenarioID ScenarioID
        {
			get { return (TScenarioID) m_Data[TMessageData.ScenarioID]; }
			set 
			{
				if (m_ReadOnly) throw new Exception("error: this is the generic Success or Dirty Message object. Should not be setting properties");
				if (m_Data.ContainsKey(TMessageData.ScenarioID))
					m_Data[TMessageData.ScenarioID] = value;
				else
					m_Data.Add(TMessageData.ScenarioID, value);
			}
        }

		/// <summary>
		/// The value is stored as an Int32, not as TGUIElementID; ToDataTable casts it back the
		/// same way as this getter.
		/// </summary>
		public TGUIElementID CallbackID
		{
			get { return (TGUIElementID) m_Data[TMessageData.CallbackID]; }
			set
			{
				if (m_ReadOnly) throw new Exception("error: this is the generic Success or Dirty Message object. Should not be setting properties");
				if (m_Data.ContainsKey(TMessageData.CallbackID))
					m_Data[TMessageData.CallbackID] = (Int32)value;
				else
					m_Data.Add(TMessageData.CallbackID, (Int32)value);
			}
		}


		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; }
		}
		#endregion
	}
}
