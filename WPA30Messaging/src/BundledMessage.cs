/*
 * Groups a two-dimensional grid of messages, plus an optional primer message, into one message
 * whose success depends on all of them. The grid lives under the Data key and the primer under
 * Message; their getters return null, and Rows and Columns return 0, while the key is absent.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;


namespace WPA30Messaging
{
	[Serializable]
	public class BundledMessage : Message, IBundledMessage
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public BundledMessage()
		{
			m_Subject = TMessageSubject.None;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			m_Data = new Dictionary<TMessageData, object>();
		}

		/// <summary>
		/// Constructor that takes a message, used in IMessageHandler when converting message to proper type
		/// </summary>
		public BundledMessage(Message m) : base(m) { }


		#region Properties -- IBundledMessage
		public Message[,] MessageArray
		{
			get
			{
				if (HasData(TMessageData.Data))
					return (Message[,])m_Data[TMessageData.Data];
				return null;
			}
			set { m_Data[TMessageData.Data] = value; }
		}

		public Message PrimerMessage
		{
			get
			{
				if (HasData(TMessageData.Message))
					return (Message)m_Data[TMessageData.Message];
				return null;
			}
			set { m_Data[TMessageData.Message] = value; }
		}

		public int Rows
		{
			get
			{
				if (HasData(TMessageData.Data))
					return ((Message[,])m_Data[TMessageData.Data]).GetLength(0);
				return 0;
			}
		}

		public int Columns
		{
			get
			{
				if (HasData(TMessageData.Data))
					return ((Message[,])m_Data[TMessageData.Data]).GetLength(1);
				return 0;
			}
		}

		/// <summary>
		/// Declared with new, so this check runs only through a BundledMessage reference; through a
		/// Message reference the base Code test runs instead. For a 2x3 grid it visits up to six
		/// cells, returning false at the first unsuccessful one, before checking the primer and
		/// this message's own Code.
		/// </summary>
		new public bool Successful
		{
			get
			{
				for (int i = 0; i < Rows; i++)
				{
					for (int j = 0; j < Columns; j++)
					{
						if (!MessageArray[i, j].Successful)
							return false;
					}
				}
				if (PrimerMessage != null)
					return PrimerMessage.Successful && base.Successful;
				return base.Successful;
			}
		}
		#endregion
	}
}
