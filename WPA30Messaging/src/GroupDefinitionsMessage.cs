using System.Collections.Generic;

namespace WPA30Messaging
{
	/// <summary>
	/// Each plural property and its singular partner share one data key, so setting the singular
	/// form replaces the whole list with a single value and the plural getter will then throw on
	/// the cast; only AssetIDs reads a single asset ID back, as one group holding that asset.
	/// </summary>
	[System.Serializable()]
	public class GroupDefinitionsMessage : Message, IGroupDefinitionsMessage
	{
		public GroupDefinitionsMessage()
		{
			m_Subject = TMessageSubject.GroupDefinition;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			// A new dictionary replaces whatever the base constructor set up, so this message
			// starts with only the asset ID entry.
			m_Data = new Dictionary<TMessageData, object>();
			// The asset ID slot starts as an empty List of string arrays, matching the type the
			// AssetIDs getter casts to.
			List<string[]> AssetIDs = new List<string[]>();
			m_Data.Add(TMessageData.AssetID, AssetIDs);
		}

		public GroupDefinitionsMessage(Message m) : base(m)
		{
		}

		// ---------------- Get/Set ---------------------
		/// <summary>
		/// An array of IDs defined by the client
		/// </summary>
		public List<long> GroupIDs
		{
			get
			{
				// Throws KeyNotFoundException until GroupIDs or GroupID has been set; the
				// constructor does not seed this key.
				return ((List<long>)m_Data[TMessageData.GroupID]);
			}
			set
			{
				if (m_Data.ContainsKey(TMessageData.GroupID))
				{
					m_Data[TMessageData.GroupID] = value;
				}
				else
				{
					m_Data.Add(TMessageData.GroupID, value);
				}
			}
		}

		public long GroupID
		{
			set
			{
				if (m_Data.ContainsKey(TMessageData.GroupID))
				{
					m_Data[TMessageData.GroupID] = value;
				}
				else
				{
					m_Data.Add(TMessageData.GroupID, value);
				}
			}
		}

		/// <summary>
		/// Optional string that is displayed for the group
		/// </summary>
		public List<string> GroupDisplayNames
		{
			get
			{
				// Display names share the Data3 key with GroupDisplayName; whichever setter ran
				// last decides the stored type.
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

		public string GroupDisplayName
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

		/// <summary>
		/// List of lists of the assets' IDs
		/// </summary>
		public List<string[]> AssetIDs
		{
			get
			{
				object value = m_Data[TMessageData.AssetID];
				return value is string ? new List<string[]> { new[] { (string)value } } : (List<string[]>)value;
			}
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

		public List<double[]> Weights
		{
			get
			{
				return ((List<double[]>)m_Data[TMessageData.Data2]);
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

		public double Weight
		{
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

		public List<bool[]> SelectedAssets
		{
			get
			{
				// Data4 holds one bool array per group, or a single bool after SelectedAsset is
				// set.
				return ((List<bool[]>)m_Data[TMessageData.Data4]);
			}
			set
			{
				if (m_Data.ContainsKey(TMessageData.Data4))
				{
					m_Data[TMessageData.Data4] = value;
				}
				else
				{
					m_Data.Add(TMessageData.Data4, value);
				}
			}
		}

		public bool SelectedAsset
		{
			set
			{
				if (m_Data.ContainsKey(TMessageData.Data4))
				{
					m_Data[TMessageData.Data4] = value;
				}
				else
				{
					m_Data.Add(TMessageData.Data4, value);
				}
			}
		}

		/// <summary>
		/// List of whether each group is strong or not.
		/// </summary>
		public List<bool> StrongGroups
		{
			get
			{
				// Data holds the strength flags; the key is not seeded, so reading before setting
				// throws.
				return ((List<bool>)m_Data[TMessageData.Data]);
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

		public bool StrongGroup
		{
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
	}
}
