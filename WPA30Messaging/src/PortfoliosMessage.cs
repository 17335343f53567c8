/*
 * Holds portfolio data returned as parallel lists in m_Data: IDs under PortfolioID, names under
 * Data, display orders under Data2, weights under Data3, and asset details under AssetID, Data4
 * and Data5. The single PortfolioID shares its key with PortfolioIDs, so setting it replaces the
 * list, and PortfolioIDs then fails its cast. Data and Data2 likewise serve as names and display
 * orders in one use, and as DestroyedPortfolioID's ID and flag in another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;

namespace WPA30Messaging
{
    [Serializable]
    public class PortfoliosMessage : Message, IPortfoliosMessage
    {
        public PortfoliosMessage()
        {
            m_Subject = TMessageSubject.Portfolio;
            m_Action = TMessageAction.None;
            m_Code = TMessageResponseCode.NotHandled;
            m_Data = new Dictionary<TMessageData, object>();
        }

        public PortfoliosMessage(Message m) : base(m)
        {
        }

		// ---------------- Get/Set ---------------------
		// Returned data

		/// <summary>
		/// Returns a list of the integer PortfolioIDs, sorted in portfolio display order
		/// </summary>
		/// <returns>List of integer portfolioIDs, sorted in portfolio display order</returns>
		public List<Int32> GetSortedPortfolioIDs()
		{
			// Sorts copies of the display orders and moves the IDs alongside, leaving the stored
			// lists unchanged: orders [2, 0, 1] with IDs [10, 11, 12] give [11, 12, 10].
			// Array.Sort throws ArgumentException when there are fewer IDs than orders, and ties
			// come back in no set order.
			Int32[] PDOA = PortfolioDisplayOrders.ToArray();
			Int32[] PIDA = PortfolioIDs.ToArray();
			Array.Sort(PDOA, PIDA);
			return PIDA.ToList();
		}

		// ---------------- Get/Set ---------------------
		public List<Int32> PortfolioIDs
		{
			get
			{
				return ((List<Int32>)m_Data[TMessageData.PortfolioID]);
			}
		}

		public List<String> PortfolioNames
        {
            get
            {
                return ((List<String>)m_Data[TMessageData.Data]);
            }
        }

        public List<Int32> PortfolioDisplayOrders
        {
            get
            {
                return ((List<Int32>)m_Data[TMessageData.Data2]);
            }
        }

        public List<String> AssetIDs
        {
            get
            {
                return ((List<String>)m_Data[TMessageData.AssetID]);
            }
        }

        public List<String> AssetDisplayNames
        {
            get
            {
                return ((List<String>)m_Data[TMessageData.Data4]);
            }
        }

        public List<TAssetType> AssetTypes
        {
            get
            {
                return ((List<TAssetType>)m_Data[TMessageData.Data5]);
            }
        }

        public List<double[]> Weights
        {
            get
            {
                return ((List<double[]>)m_Data[TMessageData.Data3]);
            }
        }

        public List<TPortfolioType> EfficientFrontier
        {
            get
            {
                return ((List<TPortfolioType>)m_Data[TMessageData.Data6]);
            }
        }

		// Sent data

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
		
		public Nullable<Int32> DestroyedPortfolioID
		{
			get
			{
				// Yields the ID only when Data holds exactly an Int32 and Data2 holds exactly a
				// Boolean that is true. Data 5 with Data2 true gives 5, with false gives null, and
				// a names list in Data gives null.
				return ((HasData(TMessageData.Data) &&
						HasData(TMessageData.Data2) &&
						m_Data[TMessageData.Data].GetType() == typeof(Int32) &&
						m_Data[TMessageData.Data2].GetType() == typeof(Boolean)) ?
						((bool)m_Data[TMessageData.Data2] ? (Nullable<Int32>)((Int32)m_Data[TMessageData.Data]) : null) :
						null);
			}
		}
    }
}
