/*
 * Reads assets, asset correlations, group definitions and portfolios from a SQLite case file into
 * a Model, and brackets load and save sessions in a single transaction. Each loader queries one
 * table and splits the pipe-separated ModelKey column into parts. It turns those parts into enum
 * keys, loads each stored value through LoadObjectModelData by its DB key, and places the value in
 * a model collection. While loading, valid entries flagged as derived are recorded in the
 * m_derived sets, invalid or dirty entries are marked Dirty, and database keys are mapped to model
 * IDs. BeginLoad must run first, since it creates those sets and maps and opens the transaction;
 * EndSave commits, releases the connection and copies the temporary file over the permanent one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using WPA30Messaging;
using System.Data.SqlTypes;
using BelteTroTypes;
using SoldaNor;
using System.IO;

namespace BelteTro
{
    public partial class SQLCasefile : IPersistence, IDisposable
    {
        /// <summary>
        /// Groups a loaded object model item and its own database key with a referenced key and two
        /// flags; the constructor leaves the special-case flag false unless it is given.
        /// </summary>
        private struct Dependency
        {
            public ObjectModelData m_Object;
            public long m_Reference;
            public bool m_Critical;
            public bool m_SpecialCase;
            public long m_ObjectDBkey;
            public Dependency(
                ObjectModelData obj,
                long obj_db_key,
                long reference,
                bool crit,
                bool special = false)
            {
                m_Object = obj;
                m_Reference = reference;
                m_Critical = crit;
                m_SpecialCase = special;
                m_ObjectDBkey = obj_db_key;
            }
        }
        /// <summary>
        /// Builds one Asset per Assets row and adds it to the asset model. The row's stored time
        /// series is reused when the time series model has it with the primary scenario's active
        /// frequency; otherwise a placeholder is made. Rows whose stored source string does not
        /// parse as TTimeSeriesSource are skipped entirely: no asset, no key mapping and no
        /// attributes. The scenario model and time series model must already be loaded, because
        /// both are consulted here.
        /// </summary>
        public void LoadAssetsFromCasefile(Model M)
        {
            // The list is only cleared, not created, so BeginLoad must have run; clearing keeps it
            // limited to the assets of this load.
            m_assetsWithMissingTimeSeries.Clear();
            using (SQLiteCommand command = new SQLiteCommand("SELECT DBKey,ModelKey,TimeSeriesDBKey,ReturnEstimateDBKey,RiskEstimateDBKey FROM Assets;", m_MainConnection))
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    // Read once before the loop; an existing series is accepted for an asset only
                    // if it offers this frequency.
                    TFrequency primary_scenario_freq =
                        (TFrequency)(
                        (EnumData)M.ScenarioModel.ScenarioLookup(
                        BelteTroTypes.ObjectModelData.PrimaryScenarioID,
                        TScenarioParameterID.ActiveFrequency)).Value.Value;

                    while (reader.Read())
                    {
                        Int64 asset_db_key = reader.GetInt64(0);
                        // ModelKey holds "AssetID|PortfolioID", so "ABC|3" gives AssetID "ABC" and
                        // PortfolioID 3. A key without a second part throws
                        // IndexOutOfRangeException, and a non-integer second part makes int.Parse
                        // throw.
                        string[] mkey_parts = reader.GetString(1).Split("|".ToCharArray());
                        Int64 tsdbkey = reader.GetInt64(2);
                        String AssetID = mkey_parts[0];
                        int PortfolioID = int.Parse(mkey_parts[1]);

                        string ts_name, ts_source_str;
                        CaseFileUtility.GetTimeSeriesByDBKey
                            (m_MainConnection, tsdbkey, out ts_name, out ts_source_str);
                        BelteTroTypes.TTimeSeriesSource ts_source;

                        // A failed parse skips the row rather than falling back to a placeholder
                        // asset.
                        if (Enum.TryParse(ts_source_str, out ts_source))
                        {
                            Asset asset;
                            // Both checks are needed: the series must exist, and it must offer the
                            // primary scenario frequency.
                            if (M.TimeSeriesModel.TimeSeries.Contains(new TimeSeries.Key(ts_name, ts_source))
                                && M.TimeSeriesModel.TimeSeries[new TimeSeries.Key(ts_name, ts_source)].AvaiableFrequencies.Contains(primary_scenario_freq))
                            {
                                asset = M.TimeSeriesModel.SelectTimeSeriesAsAsset(new TimeSeries.Key(ts_name, ts_source));
                            }
                            else
                            {
                                // Placeholder series of source Calculated named after the asset
                                // ID; the ID is listed so the missing series can be reported or
                                // handled after loading.
                                asset = new Asset(new TimeSeries(TTimeSeriesSource.Calculated, AssetID));
                                m_assetsWithMissingTimeSeries.Add(AssetID);
                            }
                            // Set in both branches, so the stored ID wins over any ID the selected
                            // series carried.
                            asset.AssetModelID = AssetID;
                            // Dictionary.Add throws ArgumentException if two rows share a DB key.
                            m_assetDBKeyToAssetID.Add(asset_db_key, AssetID);
                            
                            // Asset attributes are stored with the asset's own DB key as their
                            // ParentDBKey.
                            LoadAttributesCollectionObject(asset.Attributes, asset_db_key);

                            Int64 returnEstimateKey = reader.GetInt64(3);
                            // Columns 3 and 4 hold the DB keys of the collections whose entries
                            // become this asset's return and risk estimates.
                            LoadReturnEstimates(returnEstimateKey, asset.ReturnEstimates);

                            Int64 riskEstimateKey = reader.GetInt64(4);
                            LoadRiskEstimates(riskEstimateKey, asset.RiskEstimates);

                            // PortfolioID -1 marks the market portfolio asset, which is assigned
                            // rather than added; a later row with -1 replaces an earlier one.
                            if (PortfolioID != -1)
                                M.AssetModel.AddAsset(asset, PortfolioID);
                            else
                                M.AssetModel.MarketPortfolioAsset = asset;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Locates the CollectionData row of type AssetCorrelations and fills the model's
        /// correlations from its entries. Only the first matching row is used, and a case file
        /// without one throws WPAException.
        /// </summary>
        public void LoadAssetCorrelationsFromCasefile(Model M)
        {
            SQLiteCommand command = new SQLiteCommand(
                 "SELECT DBKey FROM CollectionData WHERE Type = 'AssetCorrelations';", m_MainConnection);
            SQLiteDataReader reader = command.ExecuteReader();
            
            if (reader.Read())
            {
                 Int64 corrDBKey = reader.GetInt64(0);
                 LoadAssetCorrelations(corrDBKey, M.AssetModel.AssetCorrelations);
            }
            else { throw new WPAException("Asset Correlations CollectionData entry not found."); }
        }

         

        /// <summary>
        /// Each entry's ModelKey holds "scenario|frequency|estimate". The matrix is stored under a
        /// correlation key built from those three parts. Valid, non-dirty matrices then have the
        /// same parts, as a risk-estimates key, recorded in the derived or the views set; every
        /// other matrix is marked Dirty.
        /// </summary>
        private void LoadAssetCorrelations(Int64 corrCollectionKey, 
                                           AssetCorrelations corr)
        {
            SQLiteCommand command = new SQLiteCommand(
                "SELECT DBKey,ModelKey FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey;", m_MainConnection);
            SQLiteParameter parameter = new SQLiteParameter("@ParentDBKey");
            parameter.Value = corrCollectionKey;
            command.Parameters.Add(parameter);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                Int64 DBKey = reader.GetInt64(0);
                string[] mkey_parts = reader.GetString(1).Split("|".ToCharArray());
                BelteTroTypes.MatrixData obj = (BelteTroTypes.MatrixData)
                    LoadObjectModelData(typeof(BelteTroTypes.MatrixData), DBKey);

                AssetCorrelations.Key assetCorrelationKey =
                    new AssetCorrelations.Key(
                        (TScenarioID)ConvertStringToEnum(typeof(TScenarioID), mkey_parts[0]),
                        (TFrequency)ConvertStringToEnum(typeof(TFrequency), mkey_parts[1]),
                        (TAssetRiskEstimates)ConvertStringToEnum(typeof(TAssetRiskEstimates), mkey_parts[2]));

                // Built from the same three parts because the tracking sets hold
                // AssetRiskEstimates keys. A derived correlation and a derived risk estimate for
                // one scenario, frequency and estimate therefore share one entry in
                // m_derivedRiskandCorrelationEstimates.
                AssetRiskEstimates.Key riskEstimatesKey =
                    new AssetRiskEstimates.Key(
                        (TScenarioID)ConvertStringToEnum(typeof(TScenarioID), mkey_parts[0]),
                        (TFrequency)ConvertStringToEnum(typeof(TFrequency), mkey_parts[1]),
                        (TAssetRiskEstimates)ConvertStringToEnum(typeof(TAssetRiskEstimates), mkey_parts[2]));

                // Stored before validation, so invalid matrices still enter the collection, only
                // flagged Dirty.
                corr[assetCorrelationKey] = obj;
                if (obj.IsValidData() && !obj.Dirty)
                {
                    if (obj.DerivedData)
                        m_derivedRiskandCorrelationEstimates.Add(riskEstimatesKey);
                    else
                        m_viewsCorrelationEstimates.Add(riskEstimatesKey);
                }
                else
                    obj.Dirty = true;
            }
            command.Dispose();
        }
        
        /// <summary>
        /// Fills an asset's return estimates from the CollectionEntries rows under the given
        /// collection key. One parameterized command is created on the first call and reused for
        /// every asset; only the parameter value changes. Valid derived entries are recorded in
        /// m_derivedReturnEstimates, valid non-derived ones are recorded nowhere, and the rest are
        /// marked Dirty.
        /// </summary>
        private void LoadReturnEstimates(Int64 returnEstimationKey, AssetReturnEstimates RE)
        {
            if (m_Command_LoadReturnEstimates == null)
            {
                m_Command_LoadReturnEstimates =
                    new SQLiteCommand("SELECT DBKey,ModelKey FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey;", m_MainConnection);
                m_Parameter_LoadReturnEstimatesDBKey = new SQLiteParameter("@ParentDBKey");                
                m_Command_LoadReturnEstimates.Parameters.Add(m_Parameter_LoadReturnEstimatesDBKey);
            }
            m_Parameter_LoadReturnEstimatesDBKey.Value = returnEstimationKey;
            // The reader is kept in a field and closed after the loop, before the next asset calls
            // this method again.
            m_Reader_LoadReturnEstimates = m_Command_LoadReturnEstimates.ExecuteReader();
            while (m_Reader_LoadReturnEstimates.Read())
            {
                Int64 DBKey = m_Reader_LoadReturnEstimates.GetInt64(0);
                string[] mkey_parts = m_Reader_LoadReturnEstimates.GetString(1).Split("|".ToCharArray());
                BelteTroTypes.DoubleData obj = (BelteTroTypes.DoubleData)
                    LoadObjectModelData(typeof(BelteTroTypes.DoubleData), DBKey);

                // ModelKey parts are scenario, frequency and return-estimate type, e.g. three
                // pipe-separated enum names.
                AssetReturnEstimates.Key k =
                    new AssetReturnEstimates.Key(
                        (TScenarioID)ConvertStringToEnum(typeof(TScenarioID), mkey_parts[0]),
                        (TFrequency)ConvertStringToEnum(typeof(TFrequency), mkey_parts[1]),
                        (TAssetReturnEstimates)ConvertStringToEnum(typeof(TAssetReturnEstimates), mkey_parts[2]));

                // Entries are stored whether valid or not; validity only decides between recording
                // as derived and marking Dirty.
                RE[k] = obj;
                if (obj.IsValidData() && !obj.Dirty)
                {
                    if (obj.DerivedData)
                        m_derivedReturnEstimates.Add(k);
                }
                else
                    obj.Dirty = true;
            }
            m_Reader_LoadReturnEstimates.Close();
        }
        /// <summary>
        /// Same reuse pattern as LoadReturnEstimates, but for risk estimates: the key passed by
        /// LoadAssetsFromCasefile comes from the asset row's risk-estimate column. Valid derived
        /// entries go into m_derivedRiskandCorrelationEstimates, the set that derived correlations
        /// also feed.
        /// </summary>
        private void LoadRiskEstimates(Int64 returnEstimationKey, AssetRiskEstimates RE)
        {
            if (m_Command_LoadRiskEstimates == null)
            {
                m_Command_LoadRiskEstimates =
                    new SQLiteCommand("SELECT DBKey,ModelKey FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey;", m_MainConnection);
                m_Parameter_LoadRiskEstimatesDBKey = new SQLiteParameter("@ParentDBKey");
                m_Command_LoadRiskEstimates.Parameters.Add(m_Parameter_LoadRiskEstimatesDBKey);
            }
            m_Parameter_LoadRiskEstimatesDBKey.Value = returnEstimationKey;
            m_Reader_LoadRiskEstimates = m_Command_LoadRiskEstimates.ExecuteReader();
            while (m_Reader_LoadRiskEstimates.Read())
            {
                Int64 DBKey = m_Reader_LoadRiskEstimates.GetInt64(0);
                string[] mkey_parts = m_Reader_LoadRiskEstimates.GetString(1).Split("|".ToCharArray());
                BelteTroTypes.DoubleData obj = (BelteTroTypes.DoubleData)
                    LoadObjectModelData(typeof(BelteTroTypes.DoubleData), DBKey);

                AssetRiskEstimates.Key k =
                    new AssetRiskEstimates.Key(
                        (TScenarioID)ConvertStringToEnum(typeof(TScenarioID), mkey_parts[0]),
                        (TFrequency)ConvertStringToEnum(typeof(TFrequency), mkey_parts[1]),
                        (TAssetRiskEstimates)ConvertStringToEnum(typeof(TAssetRiskEstimates), mkey_parts[2]));

                RE[k] = obj;
                // An entry that is invalid, or already dirty, is flagged Dirty and is not recorded
                // as derived even if its DerivedData flag is set.
                if (obj.IsValidData() && !obj.Dirty)
                {
                    if (obj.DerivedData)
                        m_derivedRiskandCorrelationEstimates.Add(k);
                }
                else
                    obj.Dirty = true;
            }
            m_Reader_LoadRiskEstimates.Close();
        }
        /// <summary>
        /// Loads group definitions only from case files of version 115 or later; older files leave
        /// GroupDefinitions untouched.
        /// </summary>
        public void LoadGroupDefinitionsFromCasefile(Model M)
        {
            if (m_case_file_version >= 115)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT DBKey FROM GroupDefinition;", m_MainConnection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Int64 group_dbkey = reader.GetInt64(0);
                            bool derived;
                            // The derived flag returned through the out argument is not consulted
                            // here.
                            GroupDefinition group_definition = (GroupDefinition)LoadGroupDefinition(group_dbkey, out derived);
                            // The definition is keyed by its own value converted to long, wrapped
                            // in a LongKey.
                            M.AssetModel.GroupDefinitions.Add(new LongKey((long)group_definition), group_definition, false);
                            // Maps the group's DB key to its Identifier; a repeated DB key makes
                            // Dictionary.Add throw.
                            m_groupDBKeyToGroupID.Add(group_dbkey, group_definition.Identifier);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one Portfolio per Portfolios row, adds it to the portfolio model, and records the
        /// DB key to portfolio ID mapping. Files of version 111 or later also carry a
        /// TimeSeriesDBKey column used for the track record. The time series model must already be
        /// loaded for that lookup to succeed.
        /// </summary>
        public void LoadPortfoliosFromCasefile(Model M)
        {
            SQLiteCommand command;
            SQLiteDataReader reader;

            // The two queries differ only in the trailing TimeSeriesDBKey column, which files
            // before version 111 lack.
            if (m_case_file_version >= 111)
            {
                command = new SQLiteCommand(
                    "SELECT DBKey,ModelKey,PortfolioAssetsDBKey,Dependents,TimeSeriesDBKey FROM Portfolios;", m_MainConnection);
                reader = command.ExecuteReader();
            }
            else
            {
                command = new SQLiteCommand(
                    "SELECT DBKey,ModelKey,PortfolioAssetsDBKey,Dependents FROM Portfolios;", m_MainConnection);
                reader = command.ExecuteReader();
            }

            while (reader.Read())
            {
                Int64 DBKey = reader.GetInt64(0);
                Int64 PortfolioAssetsDBKey = reader.GetInt64(2);
                // Here ModelKey holds only the integer portfolio ID, e.g. "4", with no
                // pipe-separated parts.
                Portfolio.Key portfolioKey = new Portfolio.Key(int.Parse(reader.GetString(1)));
                Portfolio portfolio = new Portfolio(portfolioKey.m_PortfolioID);

                // The version check guards column index 4, which the older query does not select;
                // a null column means no track record was stored.
                if (m_case_file_version >= 111 && !reader.IsDBNull(4))
                {
                    var tsdbkey = reader.GetInt64(4);

                    string ts_name, ts_source_str;
                    CaseFileUtility.GetTimeSeriesByDBKey
                        (m_MainConnection, tsdbkey, out ts_name, out ts_source_str);
                    BelteTroTypes.TTimeSeriesSource ts_source;

                    // If the source string does not parse or the series is absent, TrackRecord
                    // keeps whatever the Portfolio constructor gave it.
                    if (Enum.TryParse(ts_source_str, out ts_source)
                        && M.TimeSeriesModel.TimeSeries.Contains(new TimeSeries.Key(ts_name, ts_source)))
                    {
                        portfolio.TrackRecord = M.TimeSeriesModel.TimeSeries[new TimeSeries.Key(ts_name, ts_source)];
                    }
                }

                // Added before the attributes are loaded, because LoadAttributesCollectionObject
                // looks up this mapping by the same DB key when it records derived portfolio
                // attributes.
                m_portfolioDBKeyToPortfolioID.Add(DBKey, portfolioKey.m_PortfolioID);

                FillCollectionData(portfolio.PortfolioAssets, PortfolioAssetsDBKey);
                // Each loaded PortfolioAsset is linked back to its owning portfolio after the
                // collection is filled.
                foreach (PortfolioAsset pm in portfolio.PortfolioAssets.Collection)
                    pm.Portfolio = portfolio;
                LoadAttributesCollectionObject(portfolio.Attributes, DBKey);
                M.PortfolioModel.AddPortfolio(portfolio);
            }
            // The reader is closed before the command is disposed.
            reader.Close(); command.Dispose();
        }


        /// <summary>
        /// Fills an attributes collection from the Attributes rows whose ParentDBKey equals the
        /// owner's DB key, working for both asset and portfolio attribute types. ValueTable names
        /// the table holding each value, and ValueTableToType maps it to the type to load. ModelKey
        /// holds "scenario|attributeType". Rows whose parts fail to convert, or whose value loads
        /// as null, are skipped and stored nowhere. The command is created once and reused across
        /// calls, as in the estimate loaders.
        /// </summary>
        private void LoadAttributesCollectionObject<TAttributeType>(AttributesCollection<TAttributeType> atts,
                                                               Int64 attsDBKey
                                )
                              where TAttributeType : struct
        {
            if (m_Command_LoadAttributesCollection == null)
            {
                 m_Command_LoadAttributesCollection = new SQLiteCommand(
                    "SELECT ModelKey,ValueTable,ValueDBKey FROM Attributes WHERE ParentDBKey=@ParentDBKey;", m_MainConnection);
                m_Parameter_LoadAttributesCollectionDBKey = new SQLiteParameter("@ParentDBKey");
                m_Command_LoadAttributesCollection.Parameters.Add(m_Parameter_LoadAttributesCollectionDBKey);
            }
            m_Parameter_LoadAttributesCollectionDBKey.Value = attsDBKey;
            m_Reader_LoadAttributesCollection = m_Command_LoadAttributesCollection.ExecuteReader();

            while (m_Reader_LoadAttributesCollection.Read())
            {
                string valueTable = m_Reader_LoadAttributesCollection.GetString(1);
                Int64 valueDBKey = m_Reader_LoadAttributesCollection.GetInt64(2);
                // The value object is loaded before the key is validated, so it is built even for
                // rows that are then skipped.
                ObjectModelData obj = LoadObjectModelData(ValueTableToType(valueTable), valueDBKey);

                string[] mkey_parts = m_Reader_LoadAttributesCollection.GetString(0).Split("|".ToCharArray());
                TScenarioID scenarioID;
                TAttributeType attributeType;

                if (ConvertStringToEnum<TScenarioID>(mkey_parts[0], out scenarioID)
                    && ConvertStringToEnum<TAttributeType>(mkey_parts[1], out attributeType))
                {
                    AttributesCollection<TAttributeType>.Key attsKey
                        = new AttributesCollection<TAttributeType>.Key(
                            scenarioID, attributeType);

                    if (obj != null)
                    {
                        atts[attsKey] = obj;
                       
                        // Since && binds tighter than ||, an entry is kept as-is when it is valid
                        // and not dirty, or when it is a matrix backed by a binary file regardless
                        // of validity.
                        if (obj.IsValidData() && !obj.Dirty || (obj is BelteTroTypes.MatrixData && (obj as BelteTroTypes.MatrixData).IsBinaryFile))
                        {
                            if (obj.DerivedData)
                            {
                                // TAttributeType is only known at run time, so typeof comparisons
                                // choose the branch. The cast through object is needed because a
                                // generic enum cannot be cast straight to a specific enum type.
                                if (typeof(TAssetAttributeType) == typeof(TAttributeType))
                                {
                                    AttributesCollection<TAssetAttributeType>.Key k =
                                        new AttributesCollection<TAssetAttributeType>.Key(
                                            attsKey.m_ScenarioID, (TAssetAttributeType)(object)attsKey.m_AttributeType);
                                    m_derivedAssetAttributes.Add(k);
                                }
                                else if (typeof(TPortfolioAttributeType) == typeof(TAttributeType))
                                {
                                    AttributesCollection<TPortfolioAttributeType>.Key pk =
                                        new AttributesCollection<TPortfolioAttributeType>.Key(
                                            attsKey.m_ScenarioID, (TPortfolioAttributeType)(object)attsKey.m_AttributeType);

                                    // For portfolios attsDBKey is the portfolio's DB key, so the
                                    // lookup yields its portfolio ID. If portfolios 2 and 5 share
                                    // a derived key, the list becomes [2, 5]; an unmapped DB key
                                    // makes the indexer throw KeyNotFoundException.
                                    if (m_derivedPortfolioAttributes.ContainsKey(pk))
                                        m_derivedPortfolioAttributes[pk].Add(m_portfolioDBKeyToPortfolioID[attsDBKey]);
                                    else
                                        m_derivedPortfolioAttributes.Add(pk, new List<int>() { m_portfolioDBKeyToPortfolioID[attsDBKey] });
                                }
                            }
                            else if (typeof(TAssetAttributeType) != typeof(TAttributeType)
                                && typeof(TPortfolioAttributeType) == typeof(TAttributeType))
                            {
                                // Older case files stored this attribute as BoolData; convert it to EnumData.
                                TPortfolioAttributeType portfolioAttributeType = (TPortfolioAttributeType)(object)attsKey.m_AttributeType;
                                // Applies only to valid, non-derived ProbabilityNormalDists
                                // entries read from files of version 121 or lower. The old object
                                // is destroyed first. True becomes Std_Finite_Portfolio and false
                                // becomes Gen_Finite_Portfolio; a value that is not BoolData makes
                                // the cast throw InvalidCastException.
                                if (portfolioAttributeType == TPortfolioAttributeType.ProbabilityNormalDists 
                                    && m_case_file_version <= 121)
                                {
                                    atts[attsKey].Destroy();
                                    if (((BoolData)(object)obj).Value.Value)
                                        atts[attsKey] = new EnumData(typeof(TPortfolioType),(int)(TPortfolioType.Std_Finite_Portfolio));
                                    else
                                        atts[attsKey] = new EnumData(typeof(TPortfolioType),(int)(TPortfolioType.Gen_Finite_Portfolio));
                                }
                            }
                        }
                        else
                            obj.Dirty = true;
                    }
                }
            }
            m_Reader_LoadAttributesCollection.Close(); 
        }

        /// <summary>
        /// Opens the case file and starts a transaction, so every write made before EndSave is
        /// committed together.
        /// </summary>
        public void BeginSave()
        {
            this.Open();
            using (SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION;", m_MainConnection))
            {
                command.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Commits the save transaction, disposes whichever cached write commands were created, and
        /// closes the connection. It then copies the temporary file over the permanent location,
        /// overwriting it, and deletes the temporary file. Any exception in these steps is caught
        /// and reported as false. The steps after the failing one do not run; for example, a failed
        /// copy leaves the temporary file in place.
        /// </summary>
        public bool EndSave()
        {
            bool result = true;
            try
            {
                using (SQLiteCommand command = new SQLiteCommand("END TRANSACTION;", m_MainConnection))
                {
                    command.ExecuteNonQuery();
                }
                // Each command is created on demand during saving, so any of them may still be
                // null here.
                if (m_Command_WriteAsset != null) { m_Command_WriteAsset.Dispose(); }
                if (m_Command_WriteAttributesCollection != null) { m_Command_WriteAttributesCollection.Dispose(); }
                if (m_Command_WriteBoolData != null) { m_Command_WriteBoolData.Dispose(); }
                if (m_Command_WriteCollectionData != null) { m_Command_WriteCollectionData.Dispose(); }
                if (m_Command_WriteCollectionDataEntries != null) { m_Command_WriteCollectionDataEntries.Dispose(); }
                if (m_Command_WriteDateData != null) { m_Command_WriteDateData.Dispose(); }
                if (m_Command_WriteDoubleData != null) { m_Command_WriteDoubleData.Dispose(); }
                if (m_Command_WriteEnumData != null) { m_Command_WriteEnumData.Dispose(); }
                if (m_Command_WriteIntData != null) { m_Command_WriteIntData.Dispose(); }
                if (m_Command_WriteMatrixData != null) { m_Command_WriteMatrixData.Dispose(); }
                if (m_Command_WriteMinMaxConstraint != null) { m_Command_WriteMinMaxConstraint.Dispose(); }
                if (m_Command_WritePortfolio != null) { m_Command_WritePortfolio.Dispose(); }
                if (m_Command_WritePortfolioAsset != null) { m_Command_WritePortfolioAsset.Dispose(); }
                if (m_Command_WriteScenarioVariable != null) { m_Command_WriteScenarioVariable.Dispose(); }
                if (m_Command_WriteStringData != null) { m_Command_WriteStringData.Dispose(); }
                if (m_Command_WriteTimeSeries != null) { m_Command_WriteTimeSeries.Dispose(); }
                if (m_Command_WriteTimeSeriesData != null) { m_Command_WriteTimeSeriesData.Dispose(); }
                if (m_Command_WriteVersioning != null) { m_Command_WriteVersioning.Dispose(); }

                // The connection is closed and disposed before the copy so the committed file is
                // no longer held by it when it is copied and deleted.
                m_MainConnection.Close();
                m_MainConnection.Dispose();

                File.Copy(this.m_TempLocation, this.m_PermLocation, true);
                File.Delete(this.m_TempLocation);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates fresh tracking sets and key maps for this load. The loaders add to them without
        /// checking for null, so this must run before any of them. It then opens the case file and
        /// starts a transaction that stays open until EndLoad.
        /// </summary>
        public void BeginLoad()
        {
            m_derivedScenarioVariables = new HashSet<ScenarioModel.Key>();
            m_derivedAssetAttributes = new HashSet<AttributesCollection<TAssetAttributeType>.Key>();
            m_derivedPortfolioAttributes = new Dictionary<AttributesCollection<TPortfolioAttributeType>.Key, List<int>>();
            m_derivedReturnEstimates = new HashSet<AssetReturnEstimates.Key>();
            m_derivedRiskandCorrelationEstimates = new HashSet<AssetRiskEstimates.Key>();
            m_viewsCorrelationEstimates = new HashSet<AssetRiskEstimates.Key>();
            m_assetsWithMissingTimeSeries = new List<string>();
            m_simulaltionMatrices = new HashSet<ScenarioModel.SimulationKey>();
            m_assetDBKeyToAssetID = new Dictionary<Int64,string>();
            m_portfolioDBKeyToPortfolioID = new Dictionary<Int64,int>();
            m_groupDBKeyToGroupID = new Dictionary<Int64, long>();

            Open();
            SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION;", m_MainConnection);
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Ends the transaction begun in BeginLoad and closes the case file. The tracking sets and
        /// key maps filled during loading are not cleared here.
        /// </summary>
        public void EndLoad()
        {
            SQLiteCommand command = new SQLiteCommand("END TRANSACTION;", m_MainConnection);
            command.ExecuteNonQuery();
            Close();
        }

    }
}
