/*
 * Pairs an asset with a lower and an upper bound and writes them as one indented line to the
 * shared model output queue. Setting a bound to a new value raises a change notification. The
 * nested Key struct builds a collection key from a scenario id and the asset's own key.
 */
using System;
using BelteTroTypes;
using static BelteTroTypes.DataDependants;

namespace BelteTro
{
    [Serializable]
    public class MinMaxConstraint : ObjectModelData
    {
        private Asset m_Asset;
        private double m_Min;
        private double m_Max;

        public override void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString + "#MMC";
            m_LongKey = ObjectModelData.LongKeyCounter;
        }

        public override void OutputToModelOutput(int tabs)
        {
            string output = "";
            int i;
            for (i = 0; i < tabs; i++)
            {
                output += "\t";
            }

            // m_Asset must be set before output, since a null asset throws here. The line reads
            // asset model id, min and max, separated by spaces.
            output += m_Asset.AssetModelID + " " + m_Min + " " + m_Max;
            ModelOutput.OutputQueue.Enqueue(output);
        }

        #region properties

        public Asset Asset
        {
            get
            { return m_Asset; }
            set
            { m_Asset = value; }
        }

        public double Min
        {
            get
            { return m_Min; }
            set
            {
                // Assigning an equal value raises no notification, so repeated sets of the same
                // bound do not trigger change handling.
                if (m_Min != value)
                {
                    m_Min = value;
                    this.NotifyChange(null);
                }
            }
        }

        public double Max
        {
            get
            { return m_Max; }
            set
            {
                // Same rule as Min: only a differing value is stored and notified.
                if (m_Max != value)
                {
                    m_Max = value;
                    this.NotifyChange(null);
                }
            }
        }
        #endregion

        public struct Key : ICollectionKey
        {
            public Asset.Key m_AssetKey;
            public TScenarioID m_Scenario;

            public Key(TScenarioID sID, Asset.Key assetID)
            {
                m_Scenario = sID;
                m_AssetKey = assetID;
            }

            #region ICollectionKey Members

            /// <summary>
            /// Joins the scenario and the asset's model key with "|". For example, scenario S1 and
            /// asset model key "A7" give "S1|A7".
            /// </summary>
            public string GetModelKey()
            {
                return m_Scenario + "|" + m_AssetKey.GetModelKey();
            }

            #endregion
        }
    }
}
