/*
 * Carries one asset's ID, a portfolio ID and a weight in m_Data under AssetID, PortfolioID and
 * Data; the setters add or replace through the indexer.
 */
using System.Collections.Generic;
using System;
using BelteTroTypes;

namespace WPA30Messaging
{
	[System.Serializable()]
	public class PortfolioAssetMessage : Message, IPortfolioAssetMessage
	{
		public PortfolioAssetMessage()
		{
			m_Subject = TMessageSubject.PortfolioAsset;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			m_Data = new Dictionary<TMessageData, object>();
		}
		
		public PortfolioAssetMessage(Message m) : base(m)
		{

		}

		public string AssetID
		{
			get 
			{
				return ((string)m_Data[TMessageData.AssetID]);
			}
			set
			{
				m_Data[TMessageData.AssetID] = value;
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
				m_Data[TMessageData.PortfolioID] = value;
			}
		}

		/// <summary>
		/// The getter unboxes, so Data must hold a boxed double exactly; an int stored there throws
		/// InvalidCastException.
		/// </summary>
		public double Weight
		{
			get
			{
				return ((double)m_Data[TMessageData.Data]);
			}
			set
			{
				m_Data[TMessageData.Data] = value;
			}
		}
	}
}
