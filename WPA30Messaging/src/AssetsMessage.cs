/*
 * Lists assets and their time series as parallel lists kept in the inherited data store under
 * AssetID, Data, Data2, TimeSeriesID and Source. The properties only read, so callers fill the
 * returned lists in place or add the missing keys through SetData.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;
using System.Runtime.Serialization.Formatters.Binary;

namespace WPA30Messaging
{
	[Serializable]
	public class AssetsMessage : Message, IAssetsMessage
	{
		// default constructor
		public AssetsMessage()
		{
			m_Subject = TMessageSubject.Asset;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			m_Data = new Dictionary<TMessageData, object>();
			// Only the AssetID list is seeded, so the other getters throw KeyNotFoundException
			// until their keys are added; the constructor taking a Message seeds nothing.
			m_Data.Add(TMessageData.AssetID, new List<string>());
		}
		// constructor that takes a message, used in IMessageHandler when converting message to proper type
		public AssetsMessage(Message m) : base(m) { }


		public List<string> AssetNames { get { return (List<string>)m_Data[TMessageData.AssetID]; } }

        public List<string> AssetDisplayNames { get { return (List<string>)m_Data[TMessageData.Data]; } }

		public List<string> DefaultAssetDisplayNames { get { return (List<string>)m_Data[TMessageData.Data2]; } }

		public List<string> TimeSeriesNames { get { return (List<string>)m_Data[TMessageData.TimeSeriesID]; } }

		public List<TTimeSeriesSource> TimeSeriesSources { get { return (List<TTimeSeriesSource>)m_Data[TMessageData.Source]; } }
	}
}
