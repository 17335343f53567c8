/*
 * Stores portfolio-model objects in a SQLite database through one shared connection, and reads
 * typed values back by their long database key. Each writer inserts a row that links an object's
 * LongKey to the keys of the objects it refers to. Several writers then call WriteObjectModelData
 * so that the referenced value is stored as well. Most commands are built on first use, together
 * with their parameter objects, and kept in fields; later calls only overwrite parameter values
 * and execute again. Loading goes through LoadObjectModelData, which picks a per-type loader by
 * exact type and then attaches the derived-data flag and dirty state read from the DerivedData
 * table.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using WPA30Messaging;
using BelteTroTypes;

namespace BelteTro
{
    public partial class SQLCasefile : IPersistence, IDisposable 
    {
        /// <summary>
        /// Each cached command is bound to this connection when it is first built and keeps using
        /// that connection object afterwards.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection m_MainConnection = null;

        /// <summary>
        /// Cached insert for scenario variable links, built on the first WriteScenarioVariable call
        /// and reused with the three parameters below.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand m_Command_WriteScenarioVariable = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteScenarioVariableModelKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteScenarioVariableTableKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteScenarioVariableDBKey = null;

        /// <summary>
        /// Records that the scenario model key refers to obj, storing which value table holds obj
        /// and obj's database key, then writes obj itself through WriteObjectModelData. The link
        /// row is inserted first, so if that insert throws, obj is not written.
        /// </summary>
        public void WriteScenarioVariable(ObjectModelData obj, ScenarioModel.Key key)
        {
            // Built only once per instance; the parameter objects are kept, so later calls only
            // replace their values.
            if (m_Command_WriteScenarioVariable == null)
            {
                m_Command_WriteScenarioVariable = new System.Data.SQLite.SQLiteCommand(
                    "INSERT INTO 'ScenarioVariables' Values(@Modelkey, @TableKey, @DBKey)",
                     m_MainConnection);

                m_Parameter_WriteScenarioVariableModelKey = new System.Data.SQLite.SQLiteParameter("@Modelkey");
                m_Parameter_WriteScenarioVariableTableKey = new System.Data.SQLite.SQLiteParameter("@TableKey");
                m_Parameter_WriteScenarioVariableDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");

                m_Command_WriteScenarioVariable.Parameters.Add(m_Parameter_WriteScenarioVariableModelKey);
                m_Command_WriteScenarioVariable.Parameters.Add(m_Parameter_WriteScenarioVariableTableKey);
                m_Command_WriteScenarioVariable.Parameters.Add(m_Parameter_WriteScenarioVariableDBKey);

            }

            m_Parameter_WriteScenarioVariableModelKey.Value = key.GetKey();
            // The table is chosen from obj's runtime type, not the declared ObjectModelData type,
            // via TypeToValueTable.
            m_Parameter_WriteScenarioVariableTableKey.Value = TypeToValueTable(obj.GetType());
            m_Parameter_WriteScenarioVariableDBKey.Value = obj.LongKey;

            // Each call inserts a new row with the values just bound; nothing here checks whether
            // the key already exists.
            m_Command_WriteScenarioVariable.ExecuteNonQuery();

            // Runs only after the link row has been inserted.
            WriteObjectModelData(obj);
        }

        /// <summary>
        /// Inserts one CollectionData row for obj, with type text "AssetCollection" and Deps false.
        /// Unlike most writers here, it builds and disposes a fresh command on every call instead
        /// of caching one.
        /// </summary>
        public void WriteAssetCollectionID(ObjectModelData obj)
        {
            using (System.Data.SQLite.SQLiteCommand m_Command_WriteAssetCollection =
                new System.Data.SQLite.SQLiteCommand("INSERT INTO CollectionData Values(@DBKey, @Type, @Deps);", m_MainConnection))
            {
                var parameter_WriteAssetCollectionKey = new System.Data.SQLite.SQLiteParameter("@DBKey");
                var parameter_WriteAssetCollectionType = new System.Data.SQLite.SQLiteParameter("@Type");
                var parameter_WriteAssetCollectionDeps = new System.Data.SQLite.SQLiteParameter("@Deps");

                parameter_WriteAssetCollectionKey.Value = obj.LongKey;
                parameter_WriteAssetCollectionType.Value = "AssetCollection";
                // The Deps column is always written as false for asset collections.
                parameter_WriteAssetCollectionDeps.Value = false;

                m_Command_WriteAssetCollection.Parameters.Add(parameter_WriteAssetCollectionKey);
                m_Command_WriteAssetCollection.Parameters.Add(parameter_WriteAssetCollectionType);
                m_Command_WriteAssetCollection.Parameters.Add(parameter_WriteAssetCollectionDeps);

                m_Command_WriteAssetCollection.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Cached insert for Assets rows and its five parameters, built on the first WriteAsset
        /// call.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand m_Command_WriteAsset = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAssetDBKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAssetModelKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAssetTimeSeriesKey  = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAssetReturnKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAssetRiskKey  = null;

        /// <summary>
        /// Inserts one Assets row joining obj's key with the model key from key and with the keys
        /// of obj's time series, return estimates and risk estimates. obj must be an Asset, since
        /// every field read goes through a cast. Only the keys of the referenced objects are
        /// stored; the objects themselves are not written here.
        /// </summary>
        public void WriteAsset(ObjectModelData obj, ICollectionKey key)
        {
            if (m_Command_WriteAsset == null)
            {
                m_Command_WriteAsset = new System.Data.SQLite.SQLiteCommand(
                    "INSERT INTO 'Assets' Values(@DBKey,@ModelKey, @TSDBKey, @ReturnDBKey, @RiskDBKey)",
                     m_MainConnection);

                m_Parameter_WriteAssetDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");
                m_Parameter_WriteAssetModelKey = new System.Data.SQLite.SQLiteParameter("@ModelKey");
                m_Parameter_WriteAssetTimeSeriesKey = new System.Data.SQLite.SQLiteParameter("@TSDBKey");
                m_Parameter_WriteAssetReturnKey = new System.Data.SQLite.SQLiteParameter("@ReturnDBKey");
                m_Parameter_WriteAssetRiskKey = new System.Data.SQLite.SQLiteParameter("@RiskDBKey");

                m_Command_WriteAsset.Parameters.Add(m_Parameter_WriteAssetDBKey);
                m_Command_WriteAsset.Parameters.Add(m_Parameter_WriteAssetModelKey);
                m_Command_WriteAsset.Parameters.Add(m_Parameter_WriteAssetTimeSeriesKey);
                m_Command_WriteAsset.Parameters.Add(m_Parameter_WriteAssetReturnKey);
                m_Command_WriteAsset.Parameters.Add(m_Parameter_WriteAssetRiskKey);

            }

            m_Parameter_WriteAssetDBKey.Value = obj.LongKey;

            // An asset may have no time series; in that case null is assigned instead of reading a
            // key.
            if (((Asset)obj).TimeSeries != null)
            {
                m_Parameter_WriteAssetTimeSeriesKey.Value = ((Asset)obj).TimeSeries.LongKey;
            }
            else
            {
                m_Parameter_WriteAssetTimeSeriesKey.Value = null;
            }

            // The model key comes from the collection key passed in, not from obj.
            m_Parameter_WriteAssetModelKey.Value = key.GetModelKey();
 
            m_Parameter_WriteAssetReturnKey.Value = ((Asset)obj).ReturnEstimates.LongKey;
            m_Parameter_WriteAssetRiskKey.Value = ((Asset)obj).RiskEstimates.LongKey;

            m_Command_WriteAsset.ExecuteNonQuery();
        }
        /// <summary>
        /// Cached insert for attribute rows, shared by every TAttributeType instantiation of
        /// WriteAttributesCollection.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand m_Command_WriteAttributesCollection = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAttributesCollectionParentKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAttributesCollectionModelKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAttributesCollectionValueTableKey  = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteAttributesCollectionValueDBKey  = null;

        /// <summary>
        /// Writes one Attributes row per dictionary entry, tying the collection's LongKey to the
        /// entry's model key, the value's table and the value's key. Each value is written right
        /// after its row. An empty dictionary inserts nothing and leaves the cached command
        /// unbuilt.
        /// </summary>
        public void WriteAttributesCollection<TAttributeType>(AttributesCollection<TAttributeType> atts)
        {
            foreach (var kvp in atts.Dictionary)
            {
                // Checked on every pass, but only the first pass of the first non-empty call
                // builds the command.
                if (m_Command_WriteAttributesCollection == null)
                {
                    m_Command_WriteAttributesCollection = new System.Data.SQLite.SQLiteCommand(
                        "INSERT INTO 'Attributes'(ParentDBKey, ModelKey,ValueTable,ValueDBKey) Values(@ParentDBKey, @ModelKey,@ValueTable, @ValueDBKey )",
                         m_MainConnection);

                    m_Parameter_WriteAttributesCollectionParentKey = new System.Data.SQLite.SQLiteParameter("@ParentDBKey");
                    m_Parameter_WriteAttributesCollectionModelKey = new System.Data.SQLite.SQLiteParameter("@ModelKey");
                    m_Parameter_WriteAttributesCollectionValueTableKey = new System.Data.SQLite.SQLiteParameter("@ValueTable");
                    m_Parameter_WriteAttributesCollectionValueDBKey = new System.Data.SQLite.SQLiteParameter("@ValueDBKey");

                    m_Command_WriteAttributesCollection.Parameters.Add(m_Parameter_WriteAttributesCollectionParentKey);
                    m_Command_WriteAttributesCollection.Parameters.Add(m_Parameter_WriteAttributesCollectionModelKey);
                    m_Command_WriteAttributesCollection.Parameters.Add(m_Parameter_WriteAttributesCollectionValueTableKey);
                    m_Command_WriteAttributesCollection.Parameters.Add(m_Parameter_WriteAttributesCollectionValueDBKey);

                }

                // Every row of one collection shares the collection's own LongKey as its parent
                // key.
                m_Parameter_WriteAttributesCollectionParentKey.Value = atts.LongKey;
                m_Parameter_WriteAttributesCollectionModelKey.Value = kvp.Key.GetKey();
                // The table comes from each value's runtime type, so entries of one collection may
                // land in different value tables.
                m_Parameter_WriteAttributesCollectionValueTableKey.Value = TypeToValueTable(kvp.Value.GetType());
                m_Parameter_WriteAttributesCollectionValueDBKey.Value = kvp.Value.LongKey;


                m_Command_WriteAttributesCollection.ExecuteNonQuery();
                WriteObjectModelData(kvp.Value);
            }
        }

        /// <summary>
        /// Cached insert for TimeSeries rows, shared by both WriteTimeSeries overloads; whichever
        /// runs first builds it.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand m_Command_WriteTimeSeries = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteTimeSeriesSourceKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteTimeSeriesModelKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WriteTimeSeriesDBKey = null;

        /// <summary>
        /// Inserts a TimeSeries row for obj plus one TimeSeriesData row per entry in its Data
        /// collection. Each data row carries that entry's Frequency metadata as text and the
        /// series' TimeSeriesDatabaseID. obj must be a TimeSeries. The data rows are inserted
        /// before the parent row.
        /// </summary>
        public void WriteTimeSeries(ObjectModelData obj, ICollectionKey key)
        {
            if (m_Command_WriteTimeSeries == null)
            {
                m_Command_WriteTimeSeries = new System.Data.SQLite.SQLiteCommand(
                    "INSERT INTO 'TimeSeries' Values(@DBKey, @ModelKey, @Source )",
                     m_MainConnection);

                m_Parameter_WriteTimeSeriesSourceKey = new System.Data.SQLite.SQLiteParameter("@Source");
                m_Parameter_WriteTimeSeriesModelKey = new System.Data.SQLite.SQLiteParameter("@ModelKey");
                m_Parameter_WriteTimeSeriesDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");

                m_Command_WriteTimeSeries.Parameters.Add(m_Parameter_WriteTimeSeriesSourceKey);
                m_Command_WriteTimeSeries.Parameters.Add(m_Parameter_WriteTimeSeriesModelKey);
                m_Command_WriteTimeSeries.Parameters.Add(m_Parameter_WriteTimeSeriesDBKey);

            }
            // Source is stored as its ToString text.
            m_Parameter_WriteTimeSeriesSourceKey.Value = ((TimeSeries)obj).Source.ToString();
            m_Parameter_WriteTimeSeriesModelKey.Value = key.GetModelKey();
            m_Parameter_WriteTimeSeriesDBKey.Value = obj.LongKey;

            // With no data entries, only the parent TimeSeries row is written.
            if (((TimeSeries)obj).Data.Count > 0)
            {

                foreach (var kvp in ((TimeSeries)obj).Data)
                {
                    // This cached command and its parameters are shared with the other
                    // WriteTimeSeries overload.
                    if (m_Command_WriteTimeSeriesData == null)
                    {
                        m_Command_WriteTimeSeriesData = new System.Data.SQLite.SQLiteCommand(
                            "INSERT INTO 'TimeSeriesData'(ParentDBKey, Frequency, DatabaseID) Values(@ParentDBKey, @Frequency, @DatabaseID )",
                             m_MainConnection);

                        m_Parameter_WriteTimeSeriesDataFrequency = new System.Data.SQLite.SQLiteParameter("@Frequency");
                        m_Parameter_WriteTimeSeriesDataDatabaseID = new System.Data.SQLite.SQLiteParameter("@DatabaseID");
                        m_Parameter_WriteTimeSeriesDataParentKey = new System.Data.SQLite.SQLiteParameter("@ParentDBKey");

                        m_Command_WriteTimeSeriesData.Parameters.Add(m_Parameter_WriteTimeSeriesDataFrequency);
                        m_Command_WriteTimeSeriesData.Parameters.Add(m_Parameter_WriteTimeSeriesDataDatabaseID);
                        m_Command_WriteTimeSeriesData.Parameters.Add(m_Parameter_WriteTimeSeriesDataParentKey);

                    }
                    // The frequency is read from the entry's metadata, not from the dictionary
                    // key, and stored as text. Every row of one series gets the same DatabaseID
                    // and ParentDBKey.
                    m_Parameter_WriteTimeSeriesDataFrequency.Value = (kvp.Value.GetMetadata()[TTimeSeriesMetadata.Frequency]).ToString();
                    m_Parameter_WriteTimeSeriesDataDatabaseID.Value = ((TimeSeries)obj).TimeSeriesDatabaseID;
                    m_Parameter_WriteTimeSeriesDataParentKey.Value = obj.LongKey;
                    m_Command_WriteTimeSeriesData.ExecuteNonQuery();
                }
            }

            // The parent TimeSeries row is inserted last, after all of its data rows.
            m_Command_WriteTimeSeries.ExecuteNonQuery();
        }

        /// <summary>
        /// Works like the overload above but writes at most one TimeSeriesData row: the entry
        /// stored under freq, and only when Data is not empty. For example, with entries for two
        /// frequencies and freq naming one of them, one data row and then one TimeSeries row are
        /// inserted.
        /// </summary>
        public void WriteTimeSeries(ObjectModelData obj, ICollectionKey key, TFrequency freq)
        {
            if (m_Command_WriteTimeSeries == null)
            {
                m_Command_WriteTimeSeries = new System.Data.SQLite.SQLiteCommand(
                    "INSERT INTO 'TimeSeries' Values(@DBKey, @ModelKey, @Source )",
                     m_MainConnection);

                m_Parameter_WriteTimeSeriesSourceKey = new System.Data.SQLite.SQLiteParameter("@Source");
                m_Parameter_WriteTimeSeriesModelKey = new System.Data.SQLite.SQLiteParameter("@ModelKey");
                m_Parameter_WriteTimeSeriesDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");

                m_Command_WriteTimeSeries.Parameters.Add(m_Parameter_WriteTimeSeriesSourceKey);
                m_Command_WriteTimeSeries.Parameters.Add(m_Parameter_WriteTimeSeriesModelKey);
                m_Command_WriteTimeSeries.Parameters.Add(m_Parameter_WriteTimeSeriesDBKey);

            }
            m_Parameter_WriteTimeSeriesSourceKey.Value = ((TimeSeries)obj).Source.ToString();
            m_Parameter_WriteTimeSeriesModelKey.Value = key.GetModelKey();
            m_Parameter_WriteTimeSeriesDBKey.Value = obj.LongKey;

            if (((TimeSeries)obj).Data.Count > 0)
            {
                // The lookup is keyed by freq, but the frequency written below still comes from
                // the entry's own metadata.
                ITimeSeriesData timeSeriesData = ((TimeSeries)obj).Data[freq];

                if (m_Command_WriteTimeSeriesData == null)
                {
                    m_Command_WriteTimeSeriesData = new System.Data.SQLite.SQLiteCommand(
                        "INSERT INTO 'TimeSeriesData'(ParentDBKey, Frequency, DatabaseID) Values(@ParentDBKey, @Frequency, @DatabaseID )",
                         m_MainConnection);

                    m_Parameter_WriteTimeSeriesDataFrequency = new System.Data.SQLite.SQLiteParameter("@Frequency");
                    m_Parameter_WriteTimeSeriesDataDatabaseID = new System.Data.SQLite.SQLiteParameter("@DatabaseID");
                    m_Parameter_WriteTimeSeriesDataParentKey = new System.Data.SQLite.SQLiteParameter("@ParentDBKey");

                    m_Command_WriteTimeSeriesData.Parameters.Add(m_Parameter_WriteTimeSeriesDataFrequency);
                    m_Command_WriteTimeSeriesData.Parameters.Add(m_Parameter_WriteTimeSeriesDataDatabaseID);
                    m_Command_WriteTimeSeriesData.Parameters.Add(m_Parameter_WriteTimeSeriesDataParentKey);

                }
                m_Parameter_WriteTimeSeriesDataFrequency.Value = (timeSeriesData.GetMetadata()[TTimeSeriesMetadata.Frequency]).ToString();
                m_Parameter_WriteTimeSeriesDataDatabaseID.Value = ((TimeSeries)obj).TimeSeriesDatabaseID;
                m_Parameter_WriteTimeSeriesDataParentKey.Value = obj.LongKey;
                m_Command_WriteTimeSeriesData.ExecuteNonQuery();
            }

            m_Command_WriteTimeSeries.ExecuteNonQuery();
        }

        /// <summary>
        /// Cached insert for Portfolios rows and its five parameters, built on the first
        /// WritePortfolio call.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand m_Command_WritePortfolio = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioDBKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioModelKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioPortfolioAssetsKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioTimeSeriesDBKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioDependents = null;

        /// <summary>
        /// Inserts one Portfolios row for obj, which must be a Portfolio. The row holds its key,
        /// its PortfolioID as text in the ModelKey column, the key of its PortfolioAssets
        /// collection, its optional track record key and the writeDependents flag. None of the
        /// referenced objects are written here.
        /// </summary>
        public void WritePortfolio(ObjectModelData obj, bool writeDependents)
        {
            if (m_Command_WritePortfolio == null)
            {
                m_Command_WritePortfolio = new System.Data.SQLite.SQLiteCommand(
                    "INSERT INTO Portfolios Values(@DBKey, @ModelKey, @PortfolioAssetsKey, @TimeSeriesDBKey, @Dependents);",
                     m_MainConnection);

                m_Parameter_WritePortfolioDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");
                m_Parameter_WritePortfolioModelKey = new System.Data.SQLite.SQLiteParameter("@ModelKey");
                m_Parameter_WritePortfolioPortfolioAssetsKey = new System.Data.SQLite.SQLiteParameter("@PortfolioAssetsKey");
                m_Parameter_WritePortfolioTimeSeriesDBKey = new System.Data.SQLite.SQLiteParameter("@TimeSeriesDBKey");
                m_Parameter_WritePortfolioDependents = new System.Data.SQLite.SQLiteParameter("@Dependents");

                m_Command_WritePortfolio.Parameters.Add(m_Parameter_WritePortfolioDBKey);
                m_Command_WritePortfolio.Parameters.Add(m_Parameter_WritePortfolioModelKey);
                m_Command_WritePortfolio.Parameters.Add(m_Parameter_WritePortfolioPortfolioAssetsKey);
                m_Command_WritePortfolio.Parameters.Add(m_Parameter_WritePortfolioTimeSeriesDBKey);
                m_Command_WritePortfolio.Parameters.Add(m_Parameter_WritePortfolioDependents);

            }

            m_Parameter_WritePortfolioDBKey.Value = obj.LongKey;
            // Unlike the asset and time series writers, the model key comes from the portfolio's
            // own ID rather than from a key passed in.
            m_Parameter_WritePortfolioModelKey.Value = ((Portfolio)obj).PortfolioID.ToString();
            m_Parameter_WritePortfolioPortfolioAssetsKey.Value = ((Portfolio)obj).PortfolioAssets.LongKey;
            // A portfolio without a track record gets null in place of a time series key.
            if (((Portfolio)obj).TrackRecord != null)
            {
                m_Parameter_WritePortfolioTimeSeriesDBKey.Value = ((Portfolio)obj).TrackRecord.LongKey;
            }
            else
            {
                m_Parameter_WritePortfolioTimeSeriesDBKey.Value = null;
            }
            // The flag is stored as the integer 1 or 0; for example, true becomes 1.
            m_Parameter_WritePortfolioDependents.Value = (writeDependents == true ? 1 : 0);

            m_Command_WritePortfolio.ExecuteNonQuery();
        }
        /// <summary>
        /// Cached insert for PortfolioAssets rows, built on the first WritePortfolioAsset call.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand m_Command_WritePortfolioAsset = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioAssetDBKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioAssetAssetDBKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioAssetWeightDBKey = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_WritePortfolioAssetTimeSeriesDBKey = null;

        /// <summary>
        /// Inserts one PortfolioAssets row linking obj's key to its asset's key and its weight's
        /// key, then writes the weight value itself. The asset is referenced only by key and is not
        /// written here.
        /// </summary>
        public void WritePortfolioAsset(ObjectModelData obj)
        {
            if (m_Command_WritePortfolioAsset == null)
            {
                m_Command_WritePortfolioAsset = new System.Data.SQLite.SQLiteCommand(
                    "INSERT INTO PortfolioAssets Values(@DBKey, @AssetDBKey, @WeightDBKey);",
                     m_MainConnection);

                m_Parameter_WritePortfolioAssetDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");
                m_Parameter_WritePortfolioAssetAssetDBKey = new System.Data.SQLite.SQLiteParameter("@AssetDBKey");
                m_Parameter_WritePortfolioAssetWeightDBKey = new System.Data.SQLite.SQLiteParameter("@WeightDBKey");

                m_Command_WritePortfolioAsset.Parameters.Add(m_Parameter_WritePortfolioAssetDBKey);
                m_Command_WritePortfolioAsset.Parameters.Add(m_Parameter_WritePortfolioAssetAssetDBKey);
                m_Command_WritePortfolioAsset.Parameters.Add(m_Parameter_WritePortfolioAssetWeightDBKey);

            }

            m_Parameter_WritePortfolioAssetDBKey.Value = obj.LongKey;
            m_Parameter_WritePortfolioAssetAssetDBKey.Value = ((PortfolioAsset)obj).Asset.LongKey;
            m_Parameter_WritePortfolioAssetWeightDBKey.Value = ((PortfolioAsset)obj).Weight.LongKey;

            m_Command_WritePortfolioAsset.ExecuteNonQuery();
            // The weight is written after the link row, through the same WriteObjectModelData path
            // used for scenario variables and attributes.
            WriteObjectModelData(((PortfolioAsset)obj).Weight);
        }

        /// <summary>
        /// Loads the value stored under valueDBKey, choosing the loader by exact equality with
        /// typeToLoad, so a subclass of a listed type falls through to NotImplementedException.
        /// Each loader returns null when no row matches. For a value that is found, DerivedData and
        /// Dirty are then filled from the DerivedData table.
        /// </summary>
        public ObjectModelData LoadObjectModelData(Type typeToLoad, long valueDBKey)
        {
            ObjectModelData valueToLoad = null;
            bool loadDerived = false;

            if (typeToLoad == typeof(StringData))
            {
                valueToLoad = LoadStringData(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(DateData))
            {
                valueToLoad = LoadDateData(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(BoolData))
            {
                valueToLoad = LoadBoolData(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(DoubleData))
            {
                valueToLoad = LoadDoubleData(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(EnumData))
            {
                valueToLoad = LoadEnumData(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(IntData))
            {
                valueToLoad = LoadIntData(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(BlackLittermanViewCollection))
            {
                valueToLoad = LoadBlackLittermanViewCollection(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(BlackLittermanView))
            {
                valueToLoad = LoadBlackLittermanView(valueDBKey, out loadDerived);
            }
            else if (typeToLoad.IsGenericType && typeToLoad.GetGenericTypeDefinition() == typeof(CollectionData<LongKey, ObjectModelData>).GetGenericTypeDefinition())
            {
                valueToLoad = LoadCollectionData(valueDBKey, out loadDerived);

            }
            else if (typeToLoad == typeof(GroupDefinition))
            {
                valueToLoad = LoadGroupDefinition(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(MinMaxConstraint))
            {
                valueToLoad = LoadMinMaxConstraint(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(Constraint))
            {
                valueToLoad = LoadConstraint(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(PortfolioAsset))
            {
                valueToLoad = LoadPortfolioAsset(valueDBKey, out loadDerived);
            }
            else if (typeToLoad == typeof(MatrixData))
            {
                valueToLoad = LoadMatrixData(valueDBKey, out loadDerived);
            }
            else
            {
                // A type with no branch above is rejected with an exception instead of producing
                // null.
                throw new NotImplementedException();
            }

            // A missing row yields null and skips the derived-data lookup.
            if(valueToLoad != null)
            {
                valueToLoad.DerivedData = LookupDerived(valueDBKey, out bool dirty);
                valueToLoad.Dirty= dirty;
            }

            return valueToLoad;
        }

        /// <summary>
        /// Cached query for the DerivedData Dirty column, keyed by the value's database key.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand m_Command_LookupDerived = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_LookupDerivedDBKey = null;

        /// <summary>
        /// Returns true when a DerivedData row exists for valueDBKey and sets dirty from its Dirty
        /// column. With no row, it returns false and dirty is false. Only the first row read is
        /// used.
        /// </summary>
        private bool LookupDerived(long valueDBKey, out bool dirty)
        {
            if (m_Command_LookupDerived == null)
            {
                m_Command_LookupDerived = new System.Data.SQLite.SQLiteCommand(
                    "SELECT Dirty FROM DerivedData WHERE DBKey=@DBKey;",
                     m_MainConnection);


                m_Parameter_LookupDerivedDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");

                m_Command_LookupDerived.Parameters.Add(m_Parameter_LookupDerivedDBKey);

            }

            m_Parameter_LookupDerivedDBKey.Value = valueDBKey;

            // The reader is closed before returning, so the same cached command can run again on
            // the next call.
            m_Reader_LookupDerived = m_Command_LookupDerived.ExecuteReader();

            bool hasDependents = false;

            if (m_Reader_LookupDerived.Read())
            {
                hasDependents = true;
                dirty = m_Reader_LookupDerived.GetBoolean(0);
            }
            else
            {
                hasDependents = false;
                dirty = false;
            }
            m_Reader_LookupDerived.Close();

            return hasDependents;
        }

        /// <summary>
        /// Cached query for StringData rows, built on the first LoadStringData call.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand m_Command_LoadStringData = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_LoadStringDataDBKey = null;

        /// <summary>
        /// Reads one StringData row, or returns null with hasDependents false when none matches. A
        /// database NULL in Value becomes a StringData holding null rather than a missing result.
        /// </summary>
        private StringData LoadStringData(long valueDBKey, out bool hasDependents)
        {
            if (m_Command_LoadStringData == null)
            {
                m_Command_LoadStringData = new System.Data.SQLite.SQLiteCommand(
                    "SELECT Value,Dependents FROM StringData WHERE DBkey=@DBKey;",
                     m_MainConnection);


                m_Parameter_LoadStringDataDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");


                m_Command_LoadStringData.Parameters.Add(m_Parameter_LoadStringDataDBKey);

            }

            m_Parameter_LoadStringDataDBKey.Value = valueDBKey;
            // Set before the query so the out parameter has a value on the no-row path.
            hasDependents = false;

            StringData valueToLoad = null;
            m_Reader_LoadStringData = m_Command_LoadStringData.ExecuteReader();
            if (m_Reader_LoadStringData.Read())
            {
                string stringVal = null;
                if (!m_Reader_LoadStringData.IsDBNull(0))
                {
                    stringVal = m_Reader_LoadStringData.GetString(0);
                }
                valueToLoad = new StringData(stringVal);
                // Column 1 holds the dependents flag passed back through the out parameter.
                hasDependents = m_Reader_LoadStringData.GetBoolean(1);
            }

            m_Reader_LoadStringData.Close();

            return valueToLoad;
        }

        private System.Data.SQLite.SQLiteCommand m_Command_LoadDateData = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_LoadDateDataDBKey = null;

        /// <summary>
        /// Reads one DateData row whose value is a 64-bit integer decoded with DateTime.FromBinary.
        /// The stored value -1 means no date and yields a DateData modified to null. Returns null
        /// when no row matches.
        /// </summary>
        private DateData LoadDateData(long valueDBKey, out bool hasDependents)
        {
            if (m_Command_LoadDateData == null)
            {
                m_Command_LoadDateData = new System.Data.SQLite.SQLiteCommand(
                    "SELECT Value,Dependents FROM DateData WHERE DBKey=@DBKey;",
                     m_MainConnection);


                m_Parameter_LoadDateDataDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");


                m_Command_LoadDateData.Parameters.Add(m_Parameter_LoadDateDataDBKey);

            }

            m_Parameter_LoadDateDataDBKey.Value = valueDBKey;
            hasDependents = false;

            DateData valueToLoad = null;
            m_Reader_LoadDateData = m_Command_LoadDateData.ExecuteReader();
            if (m_Reader_LoadDateData.Read())
            {
                Int64 valueLoaded = m_Reader_LoadDateData.GetInt64(0);
                valueToLoad = new DateData();
                if (valueLoaded != -1)
                {
                    // Any stored value other than -1 is decoded as a DateTime; for example, -1
                    // gives Modify(null) and every other integer gives a date.
                    valueToLoad.Modify(System.DateTime.FromBinary(valueLoaded));
                }
                else
                {
                    valueToLoad.Modify(null);
                }
                hasDependents = m_Reader_LoadDateData.GetBoolean(1);
            }

            m_Reader_LoadDateData.Close();

            return valueToLoad;
        }

        private System.Data.SQLite.SQLiteCommand m_Command_LoadBoolData = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_LoadBoolDataDBKey = null;

        /// <summary>
        /// Reads one BoolData row into a new BoolData, or returns null with hasDependents false
        /// when none matches.
        /// </summary>
        private BoolData LoadBoolData(long valueDBKey, out bool hasDependents)
        {
            if (m_Command_LoadBoolData == null)
            {
                m_Command_LoadBoolData = new System.Data.SQLite.SQLiteCommand(
                    "SELECT Value,Dependents FROM BoolData WHERE DBKey=@DBKey;",
                     m_MainConnection);

                m_Parameter_LoadBoolDataDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");

                m_Command_LoadBoolData.Parameters.Add(m_Parameter_LoadBoolDataDBKey);

            }

            m_Parameter_LoadBoolDataDBKey.Value = valueDBKey;
            hasDependents = false;

            BoolData valueToLoad = null;
            m_Reader_LoadBoolData = m_Command_LoadBoolData.ExecuteReader();
            if (m_Reader_LoadBoolData.Read())
            {
                valueToLoad = new BoolData(m_Reader_LoadBoolData.GetBoolean(0));
                hasDependents = m_Reader_LoadBoolData.GetBoolean(1);
            }

            m_Reader_LoadBoolData.Close();
            return valueToLoad;
        }

        private System.Data.SQLite.SQLiteCommand m_Command_LoadDoubleData = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_LoadDoubleDataDBKey = null;

        /// <summary>
        /// Reads one DoubleData row. A database NULL becomes NaN and is wrapped as a DoubleData of
        /// NaN. The stored value double.MinValue instead produces a DoubleData from the
        /// parameterless constructor. Returns null when no row matches.
        /// </summary>
        private DoubleData LoadDoubleData(long valueDBKey, out bool hasDependents)
        {
            if (m_Command_LoadDoubleData == null)
            {
                m_Command_LoadDoubleData = new System.Data.SQLite.SQLiteCommand(
                    "SELECT Value,Dependents FROM DoubleData WHERE DBKey=@DBKey;",
                     m_MainConnection);

                m_Parameter_LoadDoubleDataDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");

                m_Command_LoadDoubleData.Parameters.Add(m_Parameter_LoadDoubleDataDBKey);

            }

            m_Parameter_LoadDoubleDataDBKey.Value = valueDBKey;
            hasDependents = false;

            DoubleData valueToLoad = null;
            m_Reader_LoadDoubleData = m_Command_LoadDoubleData.ExecuteReader();
            if (m_Reader_LoadDoubleData.Read())
            {
                double valueLoaded = Double.NaN;
                if (!m_Reader_LoadDoubleData.IsDBNull(0))
                {
                    valueLoaded = m_Reader_LoadDoubleData.GetDouble(0);
                }
                // For example, a stored 2.5 gives DoubleData(2.5); NULL gives DoubleData(NaN),
                // because NaN never equals MinValue; and MinValue gives new DoubleData().
                if (valueLoaded != double.MinValue)
                {
                    valueToLoad = new DoubleData(valueLoaded);
                }
                else
                {
                    valueToLoad = new DoubleData();
                }
                hasDependents = m_Reader_LoadDoubleData.GetBoolean(1);
            }

            m_Reader_LoadDoubleData.Close();
            return valueToLoad;
        }

        private System.Data.SQLite.SQLiteCommand m_Command_LoadEnumData = null;
        private System.Data.SQLite.SQLiteParameter m_Parameter_LoadEnumDataDBKey = null;

        /// <summary>
        /// Reads one EnumData row: the integer value from column 0, the dependents flag from column
        /// 1, and the enum type from the type name in column 2. Returns null when no row matches.
        /// </summary>
        private EnumData LoadEnumData(long valueDBKey, out bool hasDependents)
        {
            if (m_Command_LoadEnumData == null)
            {
                m_Command_LoadEnumData = new System.Data.SQLite.SQLiteCommand(
                    "SELECT Value,Dependents,Type FROM EnumData WHERE DBKey =@DBKey;",
                     m_MainConnection);


                m_Parameter_LoadEnumDataDBKey = new System.Data.SQLite.SQLiteParameter("@DBKey");


                m_Command_LoadEnumData.Parameters.Add(m_Parameter_LoadEnumDataDBKey);

            }

            m_Parameter_LoadEnumDataDBKey.Value = valueDBKey;
            hasDependents = false;

            EnumData valueToLoad = null;
            m_Reader_LoadEnumData = m_Command_LoadEnumData.ExecuteReader();
            if (m_Reader_LoadEnumData.Read())
            {
                valueToLoad = new EnumData();
                valueToLoad.Value = m_Reader_LoadEnumData.GetInt32(0);
                // Type.GetType returns null for a name it cannot resolve, which leaves Type null
                // while Value is still set.
                valueToLoad.Type = Type.GetType(m_Reader_LoadEnumData.GetString(2));
                hasDependents = m_Reader_LoadEnumData.GetBoolean(1);
            }

            m_Reader_LoadEnumData.Close();

            return valueToLoad;
        }
    }
}
