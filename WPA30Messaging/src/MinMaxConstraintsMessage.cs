/*
 * Holds per-asset minimum and maximum constraints in the keyed data dictionary inherited from
 * Message. The default constructor marks the message as an unhandled min/max constraint and seeds
 * only an empty asset ID list. Each plural property reads and writes a list under one key. AssetID
 * and AssetDisplayName store a single value under the same key as their plural forms. The other
 * getters cast without checking, so they throw until their key has been set.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
	[System.Serializable()]
	public class MinMaxConstraintsMessage : Message, IMinMaxConstraintsMessage
	{
		public MinMaxConstraintsMessage()
		{
			m_Subject = TMessageSubject.MinMaxConstraint;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			// A new dictionary replaces whatever the base constructor set up, so only the asset ID
			// entry exists at first.
			m_Data = new Dictionary<TMessageData, object>();
			List<string> AssetIDs = new List<string>();
			// AssetIDs is seeded empty, but Mins, Maxs and display names are not, so their getters
			// throw until set.
			m_Data.Add(TMessageData.AssetID, AssetIDs);
		}

		/// <summary>
		/// Adds no entries of its own, so each getter works only if the copied data already holds
		/// its key.
		/// </summary>
		public MinMaxConstraintsMessage(Message m) : base(m)
		{
		}
		// ---------------- Get/Set ---------------------
		public List<string> AssetIDs
		{
			get
			{
				// The AssetID setter stores a single string under the same key; it is returned
				// as a one-item list.
				object value = m_Data[TMessageData.AssetID];
				return value is string ? new List<string> { (string)value } : (List<string>)value;
			}
			set
			{
				// Dictionary.Add throws on a duplicate key, so the setter overwrites when the key
				// exists; every setter below follows the same pattern.
				if (m_Data.ContainsKey(TMessageData.AssetID))
				{
					m_Data[TMessageData.AssetID] = value;
				}
				else
				{
					m_Data.Add(TMessageData.AssetID, value);
				}
			}
		}

		public string AssetID
		{
			set
			{
				if (m_Data.ContainsKey(TMessageData.AssetID))
				{
					m_Data[TMessageData.AssetID] = value;
				}
				else
				{
					m_Data.Add(TMessageData.AssetID, value);
				}
			}
		}

		public List<string> AssetDisplayNames
		{
			get
			{
				// Throws KeyNotFoundException before any display name is set, and
				// InvalidCastException if AssetDisplayName stored a single string last.
				return ((List<string>)m_Data[TMessageData.Data3]);
			}
			set
			{
				if (m_Data.ContainsKey(TMessageData.Data3))
				{
					m_Data[TMessageData.Data3] = value;
				}
				else
				{
					m_Data.Add(TMessageData.Data3, value);
				}
			}
		}

		public string AssetDisplayName
		{
			set
			{
				if (m_Data.ContainsKey(TMessageData.Data3))
				{
					m_Data[TMessageData.Data3] = value;
				}
				else
				{
					m_Data.Add(TMessageData.Data3, value);
				}
			}
		}

		public List<double> Mins
		{
			get
			{
				return ((List<double>)m_Data[TMessageData.Data]);
			}
			set
			{
				if (m_Data.ContainsKey(TMessageData.Data))
				{
					m_Data[TMessageData.Data] = value;
				}
				else
				{
					m_Data.Add(TMessageData.Data, value);
				}
			}
		}

		public double Min
		{
			set
			{
				if (m_Data.ContainsKey(TMessageData.Min))
				{
					m_Data[TMessageData.Min] = value;
				}
				else
				{
					m_Data.Add(TMessageData.Min, value);
				}
			}
		}

		public List<double> Maxs
		{
			get
			{
				// Maximums live under Data2, a separate key from the Mins list under Data, so each
				// list is set and read on its own.
				return ((List<double>)m_Data[TMessageData.Data2]);
			}
			set
			{
				if (m_Data.ContainsKey(TMessageData.Data2))
				{
					m_Data[TMessageData.Data2] = value;
				}
				else
				{
					m_Data.Add(TMessageData.Data2, value);
				}
			}
		}

		public double Max
		{
			set
			{
				if (m_Data.ContainsKey(TMessageData.Max))
				{
					m_Data[TMessageData.Max] = value;
				}
				else
				{
					m_Data.Add(TMessageData.Max, value);
				}
			}
		}
	}
}
