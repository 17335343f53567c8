/*
 * Carries one risk estimate for an asset: the number under Data, the risk kind under Type, and the
 * asset's name under the AssetID key.
 */
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    [System.Serializable()]
    public class RiskEstimateMessage : Message, IRiskEstimateMessage
    {
        public RiskEstimateMessage()
        {
            m_Subject = TMessageSubject.RiskEstimate;
            m_Action = TMessageAction.None;
            m_Code = TMessageResponseCode.NotHandled;
            m_Data = new Dictionary<TMessageData, object>();
        }

		public RiskEstimateMessage(Message m) : base(m)
		{

		}

        public double RiskEstimate
        {
            get
            {
                // The estimate may arrive either as a plain double or wrapped in a DoubleData.
                if (m_Data[TMessageData.Data] is double)
                {
                    // A boxed double is unboxed directly, without a wrapper.
                    double retVal = (double)m_Data[TMessageData.Data];
                    return retVal;
                }
                else
                {
                    // Throws when the DoubleData holds no value.
                    double retVal = (double)((DoubleData)m_Data[TMessageData.Data]).Value;
                    return retVal;
                }
            }
            set
            {
                // The setter always works through a DoubleData: it updates an existing one in
                // place, and a slot holding the plain double that the getter accepts fails this
                // cast.
                if (m_Data.ContainsKey(TMessageData.Data))
                {
                    ((DoubleData)m_Data[TMessageData.Data]).Value = value;
                }
                else
                {
                    // Only a message without Data gets a fresh wrapper, so the getter takes its
                    // second branch afterwards.
                    DoubleData d = new DoubleData(value);
                    m_Data.Add(TMessageData.Data, d);
                }
            }
        }

        public TAssetRiskEstimates RiskType
        {
            get
            {
                return ((TAssetRiskEstimates)m_Data[TMessageData.Type]);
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
