/*
 * Defines a base notification for changes to external objects, fixed to the ExternalObserver
 * subject and ExternalObjectChange action, and subclasses that only add typed accessors over the
 * base class's m_Data dictionary. Several subclasses reuse the same keys with different meanings:
 * Type holds a different enum in each subclass, and Data holds the CriticalLoss flag. Each setter
 * writes through the indexer, so it adds or replaces. Each getter casts, so an absent key throws
 * KeyNotFoundException. Hashing and the text dump both leave out the CallStack entry.
 */
using System;
using System.Linq;
using System.Text;
using BelteTroTypes;

namespace WPA30Messaging
{
	[Serializable]
	public class OnExternalObjectChangeMessage : Message
	{
		/// <summary>
		/// m_Data is not assigned here, so the accessors work on whatever dictionary the base
		/// constructor left.
		/// </summary>
		public OnExternalObjectChangeMessage()
		{
            m_Subject = TMessageSubject.ExternalObserver;
			m_Action = TMessageAction.ExternalObjectChange;
			m_Code = TMessageResponseCode.None;
		}

		/// <summary>
		/// Folds each key and value into a running hash, h = h * 29 + x, starting at 17. CallStack
		/// is skipped, so notifications that differ only in call stack hash alike. With one entry
		/// the result is (17 * 29 + key hash) * 29 + value hash, wrapping on overflow. The result
		/// follows the dictionary's enumeration order, and a null value throws
		/// NullReferenceException.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 17;
			foreach (var kvp in m_Data)
			{
				if (kvp.Key == TMessageData.CallStack)
				{
					continue;
				}
				else
				{
					hash = hash * 29 + kvp.Key.GetHashCode();
					hash = hash * 29 + kvp.Value.GetHashCode();
				}
			}
			return hash;
		}

		/// <summary>
		/// Writes one "Key: value" line per entry except CallStack; Convert.ToString turns a null
		/// value into an empty string.
		/// </summary>
		public string DataDictionaryToString()
        {
			StringBuilder sb = new StringBuilder();
			foreach (var kvp in m_Data)
			{
				if (kvp.Key == TMessageData.CallStack)
				{
					continue;
				}
				sb.Append(kvp.Key.ToString() + ": " + Convert.ToString(kvp.Value));
				sb.AppendLine();
			}
			return sb.ToString();
		}

		/// <summary>
		/// Read before it is set, the getter throws KeyNotFoundException.
		/// </summary>
		public TGUIElementID CallbackID
		{
			get
			{
				return ((TGUIElementID)m_Data[TMessageData.CallbackID]);
			}
			set
			{
				m_Data[TMessageData.CallbackID] = value;
			}
		}
	}


	[Serializable]
	public class OnScenarioVariableExternalObjectChangeMessage : OnExternalObjectChangeMessage
	{
		public TScenarioParameterID ScenarioVariableID
		{
			get
			{
				return (TScenarioParameterID)m_Data[TMessageData.ParameterID];
			}
			set
			{
				m_Data[TMessageData.ParameterID] = value;
			}
		}
	}

	[Serializable]
	public class OnAssetAttributesExternalObjectChangeMessage : OnExternalObjectChangeMessage
	{
		public string AssetID
		{
			get
			{
				return (string)m_Data[TMessageData.AssetID];
			}
			set
			{
				m_Data[TMessageData.AssetID] = value;
			}
		}

		/// <summary>
		/// Type holds a TAssetAttributeType here but other enums in sibling classes, so the message
		/// is read through the subclass that wrote it.
		/// </summary>
		public TAssetAttributeType AttributeType
		{
			get
			{
				return (TAssetAttributeType)m_Data[TMessageData.Type];
			}
			set
			{
				m_Data[TMessageData.Type] = value;
			}
		}
	}

	[Serializable]
	public class OnAssetCollectionExternalObjectChangeMessage : OnExternalObjectChangeMessage
	{
		public string AssetID
		{
			get
			{
				return (string)m_Data[TMessageData.AssetID];
			}
			set
			{
				m_Data[TMessageData.AssetID] = value;
			}
		}

		public Boolean CriticalLoss
		{
			get
			{
				return (Boolean)m_Data[TMessageData.Data];
			}
			set
			{
				m_Data[TMessageData.Data] = value;
			}
		}
	}


	[Serializable]
	public class OnPortfolioAttributesExternalObjectChangeMessage : OnExternalObjectChangeMessage
	{
		public Int32 PortfolioID
		{
			get
			{
				return (Int32)m_Data[TMessageData.PortfolioID];
			}
			set
			{
				m_Data[TMessageData.PortfolioID] = value;
			}
		}

		public TPortfolioAttributeType AttributeType
		{
			get
			{
				return (TPortfolioAttributeType)m_Data[TMessageData.Type];
			}
			set
			{
				m_Data[TMessageData.Type] = value;
			}
		}
	}

	[Serializable]
	public class OnPortfolioCollectionExternalObjectChangeMessage : OnExternalObjectChangeMessage
	{
		public Int32 PortfolioID
		{
			get
			{
				return (Int32)m_Data[TMessageData.PortfolioID];
			}
			set
			{
				m_Data[TMessageData.PortfolioID] = value;
			}
		}

		public Boolean CriticalLoss
		{
			get
			{
				return (Boolean)m_Data[TMessageData.Data];
			}
			set
			{
				m_Data[TMessageData.Data] = value;
			}
		}
	}

	[Serializable]
	public class OnAssetReturnEstimatesExternalObjectChangeMessage : OnExternalObjectChangeMessage
	{
		public string AssetID
		{
			get
			{
				return (string)m_Data[TMessageData.AssetID];
			}
			set
			{
				m_Data[TMessageData.AssetID] = value;
			}
		}

		public TAssetReturnEstimates DirtyEstimateType
		{
			get
			{
				return (TAssetReturnEstimates)m_Data[TMessageData.Type];
			}
			set
			{
				m_Data[TMessageData.Type] = value;
			}
		}
	}

	[Serializable]
	public class OnAssetRiskEstimatesExternalObjectChangeMessage : OnExternalObjectChangeMessage
	{
		public string AssetID
		{
			get
			{
				return (string)m_Data[TMessageData.AssetID];
			}
			set
			{
				m_Data[TMessageData.AssetID] = value;
			}
		}

		public TAssetRiskEstimates DirtyEstimateType
		{
			get
			{
				return (TAssetRiskEstimates)m_Data[TMessageData.Type];
			}
			set
			{
				m_Data[TMessageData.Type] = value;
			}
		}
	}

	[Serializable]
	public class OnAssetCorrelationsExternalObjectChangeMessage : OnExternalObjectChangeMessage
	{
		public TAssetRiskEstimates RiskType
		{
			get
			{
				return (TAssetRiskEstimates)m_Data[TMessageData.Type];
			}
			set
			{
				m_Data[TMessageData.Type] = value;
			}
		}
	}
}
