/*
 * Carries one return estimate for an asset: the number wrapped in a DoubleData under Data, the
 * estimate kind under Type, and the asset's name under the AssetID key.
 */
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    [System.Serializable()]
    public class ReturnEstimateMessage : Message, IReturnEstimateMessage
    {
        public ReturnEstimateMessage()
        {
            m_Subject = TMessageSubject.ReturnEstimate;
            m_Action = TMessageAction.None;
            m_Code = TMessageResponseCode.NotHandled;
            m_Data = new Dictionary<TMessageData, object>();
        }

		public ReturnEstimateMessage(Message m) : base(m)
		{

		}

        public double ReturnEstimate
        {
            get
            {
                // Data must hold a DoubleData, so a plain boxed double fails this cast, unlike in
                // RiskEstimateMessage; the value comes from the wrapper's own conversion to
                // double.
                double retVal = (double)((DoubleData)m_Data[TMessageData.Data]);
                return retVal;
            }
            set
            {
                // An existing wrapper is changed in place rather than replaced, so any other
                // holder of that DoubleData sees the new estimate.
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    ((DoubleData)m_Data[TMessageData.Data]).Value = value;
                }
                else
                {
                    DoubleData d = new DoubleData(value);
                    m_Data.Add(TMessageData.Data, d);
                }
            }
        }

        public TAssetReturnEstimates ReturnType
        {
            get
            {
                return ((TAssetReturnEstimates)m_Data[TMessageData.Type]);
            }
            set
            {
                // Add runs only when the key is absent, so setting the value twice replaces it
                // rather than throwing on a duplicate key.
                if (m_Data.ContainsKey(TMessageData.Type))
                {
                    m_Data[TMessageData.Type] = value;
                }
                else
                {
                    m_Data.Add(TMessageData.Type, value);
                }
            }
        }

        public string AssetName
        {
            get
            {
                // Reads the AssetID key, which this class uses for the asset name.
                return ((string)m_Data[TMessageData.AssetID]);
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
    }
}
