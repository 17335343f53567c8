/*
 * Builds WPA30Messaging messages that ask the model to add, set, delete, derive, write or evaluate
 * case file data. It also reads single values from a case file's SQLite tables by DBKey. Most
 * builders fill a typed message subclass's address fields and attach further values with AddData;
 * Casefile.LoadFromCasefile sends the one from CalculateTimeseriesChecksum. The query helpers run
 * parameterized SELECT statements on a connection supplied by the caller and neither open nor
 * close it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using WPA30Messaging;
using BelteTroTypes;
using BelteTro;
using SoldaNor;
namespace SoldaNor
{
    public static class CaseFileUtility
    {
        /// <summary>
        /// Derive messages ask the model to recompute a value rather than carry one. The derived
        /// value messages below go under the subjects the model reads the values by.
        /// </summary>
        public static Message LoadDerivedScenarioVariableMessage(TScenarioID scenarioID, TScenarioParameterID parameterID)
        {
            // No payload is attached; the scenario and parameter IDs alone say what to derive.
            Message msg = new ScenarioVariableMessage()
            {
                Subject = TMessageSubject.ScenarioVariable,
                Action = TMessageAction.MessageAction_Derive,
                ScenarioID = scenarioID,
                ParameterID = parameterID
            };
            return msg;
        }
        /// <summary>
        /// source must be a TTimeSeriesSource member name, or Enum.Parse throws ArgumentException;
        /// the parsed enum, not the string, goes into the data, and displayOrder is passed through
        /// unchanged.
        /// </summary>
        public static Message LoadAssetMessage(string timeSeriesID, string source, int displayOrder)
        {
            Message msg = new Message()
            {
                Subject = TMessageSubject.AssetsMessage,
                Action = TMessageAction.ADD,
            };
            msg.AddData(TMessageData.TimeSeriesID, timeSeriesID);
            msg.AddData(TMessageData.TIME_SERIES_SOURCE, Enum.Parse(typeof(TTimeSeriesSource), source));
            msg.AddData(TMessageData.DisplayOrder, displayOrder);

            return msg;
        }
        /// <summary>
        /// Unlike the derive builders, this carries a concrete value under TMessageData.Data,
        /// addressed by scenario, asset name and attribute type.
        /// </summary>
        public static Message SetAssetAttributeMessage(TScenarioID scenarioID, TAssetAttributeType attributeType, string assetID, ObjectModelData value)
        {
            Message msg = new AssetAttributeMessage()
            {
                Subject = TMessageSubject.AssetAttribute,
                Action = TMessageAction.Set,
                ScenarioID = scenarioID,
                AssetName = assetID,
                AttributeType = attributeType
            };

            msg.AddData(TMessageData.Data, value);

            return msg;
        }

        /// <summary>
        /// No AssetName is set, so the derive request is addressed only by scenario and attribute
        /// type.
        /// </summary>
        public static Message LoadDerivedAssetAttributeMessage(TScenarioID scenarioID, TAssetAttributeType attributeType)
        {
            Message msg = new AssetAttributeMessage()
            {
                Subject = TMessageSubject.AssetAttribute,
                Action = TMessageAction.MessageAction_Derive,
                ScenarioID = scenarioID,
                AttributeType = attributeType
            };

            return msg;
        }

        /// <summary>
        /// The estimate type is a message field while the frequency goes into the data payload; the
        /// risk and correlation builders below use the same layout.
        /// </summary>
        public static Message LoadReturnEstimateMessage(TScenarioID scenarioID, TFrequency freq, TAssetReturnEstimates estimateType)
        {
            Message msg = new ReturnEstimateMessage()
            {
                Subject = TMessageSubject.ReturnEstimate,
                Action = TMessageAction.MessageAction_Derive,
                ScenarioID = scenarioID,
                ReturnType = estimateType
            };
            msg.AddData(TMessageData.TimeSeriesFrequency, freq);

            return msg;
        }

        public static Message LoadRiskEstimateMessage(TScenarioID scenarioID, TFrequency freq, TAssetRiskEstimates estimateType)
        {
            Message msg = new RiskEstimateMessage()
            {
                Subject = TMessageSubject.RiskEstimate,
                Action = TMessageAction.MessageAction_Derive,
                ScenarioID = scenarioID,
                RiskType = estimateType
            };
            msg.AddData(TMessageData.TimeSeriesFrequency, freq);

            return msg;
        }

        /// <summary>
        /// Built as a CorrelationMessage under the AssetCorrelations subject, but its estimate type
        /// is taken from the risk-estimate enum.
        /// </summary>
        public static Message LoadViewsCorrelationsMessage(TScenarioID scenarioID, TFrequency freq, TAssetRiskEstimates estimateType)
        {
            Message msg = new CorrelationMessage()
            {
                Subject = TMessageSubject.AssetCorrelations,
                Action = TMessageAction.MessageAction_Derive,
                ScenarioID = scenarioID,
                RiskType = estimateType
            };
            msg.AddData(TMessageData.TimeSeriesFrequency, freq);

            return msg;
        }

        /// <summary>
        /// Addressed by scenario, attribute type and portfolio ID, with no payload.
        /// </summary>
        public static Message LoadDerivedPortfolioAttributeMessage(TScenarioID scenarioID, TPortfolioAttributeType attributeType, int portfolioID)
        {
            Message msg = new PortfolioAttributeMessage()
            {
                Subject = TMessageSubject.PortfolioAttribute,
                Action = TMessageAction.MessageAction_Derive,
                ScenarioID = scenarioID,
                AttributeType = attributeType,
                PortfolioID = portfolioID
            };

            return msg;
        }

        /// <summary>
        /// Flattens the group into three parallel arrays in the order Assets enumerates: index i of
        /// the ID, weight and hard-min arrays all describe the same asset. A group of two assets
        /// yields three arrays of length two.
        /// </summary>
        public static Message CreateGroupDefinitionMessage(GroupDefinition group)
        {
            List<string> assetIDs = new List<string>();
            List<double> weights = new List<double>();
            List<bool> hardMins = new List<bool>();

            foreach (KeyValuePair<Asset.Key, GroupDefinition.Value> kvp in group.Assets)
            {
                assetIDs.Add(kvp.Key.m_AssetModelID);
                weights.Add(kvp.Value.Weight);
                // The hard-min flag is taken from each asset entry's Selected value.
                hardMins.Add(kvp.Value.Selected);
            }
            // then initialize the message.
            Message msg = new Message()
            {
                Action = TMessageAction.ADD,
                Subject = TMessageSubject.GroupDefinitionMessage
            };
            // add the values to the message as indicated to match the specification
            msg.AddData(TMessageData.StrongGroup, group.StrongGroup);
            msg.AddData(TMessageData.AssetID, assetIDs.ToArray());
            msg.AddData(TMessageData.WEIGHT, weights.ToArray());
            msg.AddData(TMessageData.HardMin, hardMins.ToArray());
            msg.AddData(TMessageData.DisplayName, group.DisplayName);

            return msg;
        }
        /// <summary>
        /// The asset to delete goes into the message's AssetNames list rather than into AddData.
        /// </summary>
        public static Message ClearAssetMessage(string assetId)
        {
            AssetsMessage msg = new AssetsMessage()
            {
                Action = TMessageAction.DELETE
            };

            msg.AssetNames.Add(assetId);

            return msg;
        }
        /// <summary>
        /// min and max are passed through as given for the single asset named by assetID.
        /// </summary>
        public static Message SetMinMaxConstraintMessage(string assetID, double min, double max)
        {
            Message msg = new MinMaxConstraintsMessage()
            {
                Subject = TMessageSubject.MinMaxConstraintsMessage,
                Action = TMessageAction.Set,
                AssetID = assetID,
                Min = min,
                Max = max
            };

            return msg;
        }
        /// <summary>
        /// The simulation type is sent as message data, not as a field on the message. A simulation
        /// matrix is kept in a file the case file does not hold: it is made again by a Write, which the
        /// simulation calculator answers as a recalculation, drawing with the seed the case file kept.
        /// </summary>
        public static Message LoadSimulationMatrixMessage(TScenarioID sID, TSimulationType simType)
        {
            Message msg = new Message()
            {
                Subject = TMessageSubject.ScenarioSimulationMatrix,
                Action = TMessageAction.Write,
                ScenarioID = sID,
            };
            msg.AddData(TMessageData.SimulationType, simType);
            return msg;
        }
        /// <summary>
        /// Carries no payload; scenario sID is the only thing that addresses what to evaluate.
        /// </summary>
        public static Message CalculateTimeseriesChecksum(BelteTroTypes.TScenarioID sID)
        {
            Message msg = new Message()
            {
                Subject = TMessageSubject.TimeSeriesCorruptionMessage,
                Action = TMessageAction.MessageAction_Evaluate,
                ScenarioID = sID,
            };

            return msg;
        }
        /// <summary>
        /// ModelKey is stored as the series ID and source joined by '|', split back into the two
        /// out values. If no row matches, both stay empty, and if several match, the last row read
        /// wins. A ModelKey without '|' makes split[1] throw IndexOutOfRangeException.
        /// </summary>
        public static void GetTimeSeriesByDBKey(SQLiteConnection connection, long dbKey, out string timeSeriesID, out string source)
        {
            timeSeriesID = String.Empty;
            source = String.Empty;

            string command = "SELECT ModelKey FROM TimeSeries WHERE DBKey=@DBKey;";

            using (SQLiteCommand cmd = new SQLiteCommand(command, connection))
            {
                SQLiteParameter key = new SQLiteParameter("@DBKey");
                key.Value = dbKey;
                cmd.Parameters.Add(key);

                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] split = reader.GetString(0).Split('|');
                        timeSeriesID = split[0];
                        source = split[1];
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the text before the first '|', or the whole ModelKey when it has none;
        /// assetID stays empty when no row matches.
        /// </summary>
        public static void GetAssetByDBKey(SQLiteConnection connection, long dbKey, out string assetID)
        {
            assetID = String.Empty;

            string command = "SELECT ModelKey FROM Assets WHERE DBKey=@DBKey;";

            using (SQLiteCommand cmd = new SQLiteCommand(command, connection))
            {
                SQLiteParameter key = new SQLiteParameter("@DBKey");
                key.Value = dbKey;
                cmd.Parameters.Add(key);

                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] split = reader.GetString(0).Split('|');
                        assetID = split[0];
                    }
                }
            }
        }
        /// <summary>
        /// True when the DerivedData table has any row with this DBKey; only the presence of rows
        /// is checked, no column is read.
        /// </summary>
        public static bool IsDerivedData(SQLiteConnection mainConnection, long dbKey)
        {
            bool result = false;

            string command = "SELECT * FROM DerivedData WHERE DBKey=@DBKey;";

            using (SQLiteCommand cmd = new SQLiteCommand(command, mainConnection))
            {
                SQLiteParameter key = new SQLiteParameter("@DBKey");
                key.Value = dbKey;
                cmd.Parameters.Add(key);

                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }
    }
}
