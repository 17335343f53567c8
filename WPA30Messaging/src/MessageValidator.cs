using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
	/// <summary>
	/// This type allows us to verify that messages coming in are of the proper type - that is,
	/// they contain all critical data they require, each of the expected type.
	/// </summary>
	public class MessageValidator
	{
		/// <summary>
		/// Key is the subject and action of our message. We construct it in our AddToValidator function
		/// </summary>
		public struct Key
		{
			public Key(TMessageSubject subject, TMessageAction action)
			{
				m_MessageSubject = subject;
				m_MessageAction = action;
			}

			public TMessageSubject m_MessageSubject;
			public TMessageAction m_MessageAction;
		}

		/// <summary>
		/// This lets us simply iterate over a verification object composed of these three
		/// parameters (parameter, type, critical)
		/// </summary>
		public struct Value
		{
			public Value(TMessageData[] p, Type[] t, bool[] c)
			{
				m_Parameters = p;
				m_Types = t;
				m_Critical = c;
			}

			public TMessageData[] m_Parameters;
			public Type[] m_Types;
			public bool[] m_Critical;
		}

		/// <summary>
		/// This is really just for ease of calling AddToValidator()
		/// </summary>
		public struct Triplet
		{
			public Triplet(int p, Type t, bool c)
			{
				m_Parameter = (TMessageData)p;
				m_Type = t;
				m_Critical = c;
			}

			public Triplet(TMessageData p, Type t, bool c)
			{
				m_Parameter = p;
				m_Type = t;
				m_Critical = c;
			}

			public TMessageData m_Parameter;
			public Type m_Type;
			public bool m_Critical;
		}

		private Dictionary<Key, Value> m_Dictionary;

		/// <summary>
		/// Constructor sets the dictionary
		/// </summary>
		public MessageValidator()
		{
			m_Dictionary = new Dictionary<Key, Value>();
		}

		/// <summary>
		/// Will add validator requirements to the dictionary for a given message subject and action,
		/// unless requirements for that pair are already present.
		/// </summary>
		/// <param name="s">Subject to associate the validator behavior to</param>
		/// <param name="a">Action</param>
		/// <param name="trips">Validator Triplets associated with s and a</param>
		public void AddToValidator(TMessageSubject s, TMessageAction a, params Triplet[] trips)
		{
			// Only the first registration for a subject and action pair is stored; later calls
			// just compare against it.
			if (!m_Dictionary.ContainsKey(new Key(s, a)))
			{
				TMessageData[] parameters = new TMessageData[trips.Length];
				Type[] types = new Type[trips.Length];
				bool[] critical = new bool[trips.Length];
				for (int i = 0; i < trips.Length; i++)
				{
					parameters[i] = trips[i].m_Parameter;
					types[i] = trips[i].m_Type;
					critical[i] = trips[i].m_Critical;
				}
				m_Dictionary.Add(new Key(s, a), new Value(parameters, types, critical));
			}
			else
			{
				// Check to see if a different validator for that subject/action pair is already
				// present. If so, throw an error.
				bool validated = true;
				Value existingValue = m_Dictionary[new Key(s, a)];
				// Only parameters present in both the stored entry and the new triplets are
				// compared, so a later call that adds or omits parameters passes without changing
				// the stored entry.
				for (int i = 0; i < existingValue.m_Parameters.Length; i++)
				{
					for (int j = 0; j < trips.Length; j++)
					{
						if (trips[j].m_Parameter == existingValue.m_Parameters[i])
						{
							if (trips[j].m_Critical == existingValue.m_Critical[i])
							{
								// A type mismatch counts only when the critical flags agree;
								// differing critical flags fail on their own.
								if (trips[j].m_Type != existingValue.m_Types[i])
								{
									validated = false;
								}
							}
							else
							{
								validated = false;
							}
						}
					}
				}
				if (!validated)
				{
					throw new System.Exception("A different Validator for that subject/action pair has already been assigned");
				}
			}
		}

		/// <summary>
		/// Validate a message.
		/// </summary>
		/// Refer to m_Dictionary, and see if the message 'm' is validated. It has to have every critical parameter in m_Dictionary,
		/// and every parameter of m_Dictionary that it has must be of the listed type or a subclass of it.
		/// <param name="m">Message to be validated against m_Dictionary.</param>
		/// <returns>Returns a response code for the message m.</returns>
		public Message Validate(Message m)
		{
			// The starting value is replaced by either an error or a Success message, so
			// NotHandled is never returned.
			Message response = Message.NotHandledMessage;
			Key testKey = new Key(m.Subject, m.Action);
			if (m_Dictionary.ContainsKey(testKey))
			{
				for (int i = 0; i < m_Dictionary[testKey].m_Parameters.Length; i++)
				{
					if (m.HasData(m_Dictionary[testKey].m_Parameters[i]))
					{
						// An exact type match or a derived type passes, but a type that only
						// implements an interface named here fails, because IsSubclassOf does not
						// check interfaces.
						if ((m.GetData(m_Dictionary[testKey].m_Parameters[i]).GetType().Equals(m_Dictionary[testKey].m_Types[i])) ||
							(m.GetData(m_Dictionary[testKey].m_Parameters[i]).GetType().IsSubclassOf(m_Dictionary[testKey].m_Types[i])))
						{
							continue;
						}
						else
						{
							response = new ErrorMessage(TMessageErrorCode.ValidationError, "The element at key "
								+ m_Dictionary[testKey].m_Parameters[i] + " is not of type " + m_Dictionary[testKey].m_Types[i].ToString()
								+ ". Element type was " + m.GetData(m_Dictionary[testKey].m_Parameters[i]).GetType().ToString());
							// The check stops at the first failure, so only one problem is
							// reported per message.
							break;
						}
					}
					else if (m_Dictionary[testKey].m_Critical[i])
					{
						response = new ErrorMessage(TMessageErrorCode.ValidationError,
							"The element at key " + m_Dictionary[testKey].m_Parameters[i] + " was not present, and it is critical to this message's recipient");
						break;
					}
				}
				if (response.Code != TMessageResponseCode.Error)
				{
					response = new Message(TMessageResponseCode.Success);
				}
			}
			else
			{
				response = new ErrorMessage(TMessageErrorCode.ValidationError, "No validator entry for message with Subject " + m.Subject + " and Action " + m.Action);
			}
			return response;
		}
	}
}
