/*
 * Saves a Model into a persistence backend picked by provider at construction, and loads it back;
 * every write and load step forwards to that one IPersistence object. SaveModelToCasefile first
 * resets the model keys. It then writes scenario variables, constraints and simulation matrices,
 * time series ahead of assets, the asset collection and each asset, the market portfolio asset,
 * group definitions, correlations, portfolios with their track records, the stream dictionary and
 * finally versioning. LoadFromCasefile checks versioning, lets the user cancel over missing time
 * series or factors, loads the model parts in a fixed order, resolves references, rebuilds the
 * track-record series list and posts a checksum message. BeginSave/EndSave and BeginLoad/EndLoad
 * are forwarded separately, and neither SaveModelToCasefile nor LoadFromCasefile calls them
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BelteTroTypes;

using System.Windows.Forms;

using WPA30Messaging;
using Message = WPA30Messaging.Message;
using SoldaNor;

namespace BelteTro
{
    public class Casefile
    {
        /// <summary>
        /// Backend that every save and load call is forwarded to; the constructor builds it for the
        /// SQLite provider.
        /// </summary>
        private IPersistence m_Casefile;
        /// <summary>
        /// Handed to the backend when it is built; afterwards the SaveSimulations property reads
        /// and writes only this field.
        /// </summary>
        private bool m_SaveSimulations;
       
        /// <summary>
        /// For SQLite, databaseLocation, createNew, the simulation flag and the model all go to the
        /// SQLCasefile constructor.
        /// </summary>
        public Casefile(BelteTroTypes.TCasefileProvider provider, string databaseLocation, bool createNew, bool saveSimulations, Model m)
        {
            this.m_SaveSimulations = saveSimulations;
            switch (provider)
            {
                case BelteTroTypes.TCasefileProvider.SQLite:
                    m_Casefile = new SQLCasefile(databaseLocation, createNew, this.m_SaveSimulations, m);
                    break;
                default: break;
            }
        }
        ~Casefile()
        {
        }
        #region Save Functions
        /// <summary>
        /// Scenario variables are written one at a time together with their ScenarioModel key,
        /// unlike the whole-object writes below.
        /// </summary>
        private void WriteScenarioVariableToDatabase(BelteTroTypes.ObjectModelData obj, ScenarioModel.Key key)
        {
            m_Casefile.WriteScenarioVariable(obj, key);
        }
        /// <summary>
        /// This writer and the next four all hand the object to the same WriteObjectModelData call;
        /// they differ only in which model part the caller passes.
        /// </summary>
        private void WriteMinMaxConstraintsToDatabase(BelteTroTypes.ObjectModelData obj)
        {
            m_Casefile.WriteObjectModelData(obj);
        }
        private void WriteConstraintsToDatabase(ObjectModelData obj)
        {
            m_Casefile.WriteObjectModelData(obj);
        }
        private void WriteSimulationMatriciesToCasefile(BelteTroTypes.ObjectModelData obj)
        {
            m_Casefile.WriteObjectModelData(obj);
        }
        private void WriteWealthMatriciesToDatabase(BelteTroTypes.ObjectModelData obj)
        {
            m_Casefile.WriteObjectModelData(obj);
        }
        private void WriteGroupDefinitionsToDatabase(BelteTroTypes.ObjectModelData obj)
        {
            m_Casefile.WriteObjectModelData(obj);
        }
        private void WriteAssetCorrelationsToDatabase(BelteTroTypes.ObjectModelData obj)
        {
            m_Casefile.WriteObjectModelData(obj);
        }
        /// <summary>
        /// SaveModelToCasefile calls this after the selected assets' time series are written and
        /// before any individual asset is written.
        /// </summary>
        private void WriteAssetCollectionToDatabase(BelteTroTypes.ObjectModelData obj)
        {
            m_Casefile.WriteAssetCollectionID(obj);
        }
        /// <summary>
        /// Writes the asset row, then its attributes, return estimates and risk estimates; obj must
        /// be an Asset, or the casts throw InvalidCastException.
        /// </summary>
        private void WriteAssetToDatabase(BelteTroTypes.ObjectModelData obj, ICollectionKey key)
        {
            m_Casefile.WriteAsset(obj, key);
            m_Casefile.WriteAttributesCollection(((Asset)obj).Attributes);
            m_Casefile.WriteObjectModelData(((Asset)obj).ReturnEstimates);
            m_Casefile.WriteObjectModelData(((Asset)obj).RiskEstimates);
        }
        private void WriteTimeSeriesToDatabase(ObjectModelData obj, ICollectionKey key)
        {
            m_Casefile.WriteTimeSeries(obj, key);
        }
        /// <summary>
        /// SaveModelToCasefile uses this overload for every series, always passing the primary
        /// scenario's active frequency.
        /// </summary>
        private void WriteTimeSeriesToDatabase(ObjectModelData obj, ICollectionKey key, TFrequency freq)
        {
            m_Casefile.WriteTimeSeries(obj, key, freq);
        }
        /// <summary>
        /// Writes the portfolio, then its asset holdings and attributes; obj must be a Portfolio.
        /// Its track record is written by the caller, not here.
        /// </summary>
        private void WritePortfolioToDatabase(ObjectModelData obj)
        {
            m_Casefile.WriteObjectModelData(obj);
            m_Casefile.WriteObjectModelData(((Portfolio)obj).PortfolioAssets);
            m_Casefile.WriteAttributesCollection(((Portfolio)obj).Attributes);
        }
        private void WriteStreamDictionaryToDatabase(Dictionary<int, object> toWrite)
        {
            m_Casefile.WriteStreamDictionary(toWrite);
        }
        /// <summary>
        /// Called last when saving; LoadFromCasefile reads versioning first and stops with false if
        /// LoadVersioning fails.
        /// </summary>
        private void WriteVersioningToDatabase()
        {
            m_Casefile.WriteVersioning();
        }
        #endregion
        #region Load Functions
        /// <summary>
        /// Returns false with an empty errorString when the user cancels a missing-data prompt. It
        /// returns false with the LoadVersioning message when that check fails, or with the
        /// exception text on a WPAException. Other exception types are not caught here.
        /// </summary>
        public bool LoadFromCasefile(Model model, out string errorString)
        {
            bool success = true;
            errorString = String.Empty;
            try
            {
                if (m_Casefile.LoadVersioning(out errorString))
                {
                    string missingTimeSeries;
                    DialogResult result;

                    // Missing time series are listed in a warning box; OK carries on and Cancel
                    // abandons the load before any model data is read.
                    if (!m_Casefile.CheckTimeSeries(model, out missingTimeSeries))
                    {
                        result = MessageBox.Show(String.Format("Attention: the following time series were not found in the database:\n\n{0}\nTo proceed and exclude the missing time series from your case file, click OK. To find the missing time series file click Cancel and go to File->Options->Custom Time Series Location", missingTimeSeries), "Attention: Missing Time Series", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (result == DialogResult.Cancel)
                            return false;
                    }

                    string missingFactors;
                    DialogResult result2;

                    // Same choice for factors; this check only runs once the time-series prompt
                    // was passed or not needed.
                    if (!m_Casefile.CheckFactors(model, out missingFactors))
                    {
                        result2 = MessageBox.Show(String.Format("Attention: the following factors were not found in the database:\n\n{0}\nTo proceed and exclude the missing factors from your case file, click OK.", missingFactors), "Attention: Missing Factors", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (result2 == DialogResult.Cancel)
                            return false;
                    }

                    // Load order: scenario variables, then assets with correlations and min/max
                    // constraints, then portfolios, group definitions with constraints, and
                    // simulations. ResolveReferences runs only after all of them are in the model.
                    LoadScenarioVariablesFromCasefile(model.ScenarioModel);

                    LoadAssetsFromCasefile(model);
                    LoadPortfoliosFromCasefile(model);
                    LoadGroupDefinitionsAndConstraintsFromCasefile(model);
                    LoadSimulationMatrices(model);

                    ResolveDependencies(model);

                    #region Build the Track Record Date Series
                    // Read after the scenario variables were loaded, so this is the case file's
                    // stored active frequency; the inner Value.Value throws if the stored enum
                    // value is empty.
                    TFrequency primaryFrequency = (TFrequency)((EnumData)model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.ActiveFrequency)).Value.Value;

                    CollectionData<LongKey, StringData> timestampStringCollection = (CollectionData<LongKey, StringData>)model.ScenarioModel.ScenarioLookup(SystemDefinedScenarios.CasefileSystemInformation, TScenarioParameterID.TrackRecordTimeseriesAvailableIDs);
                    CollectionData<LongKey, StringData> newTimestampStringCollection = new CollectionData<LongKey, StringData>();
                    long idx = 0L;
                    // Keeps only entries whose series was loaded and offers the primary frequency,
                    // renumbering them from 0 with no gaps: keeping entries 0 and 2 out of three
                    // gives keys 0 and 1.
                    foreach (KeyValuePair<LongKey, StringData> kvp in timestampStringCollection.Dictionary)
                    {
                        // split the current string into timseries ID and source...
                        string[] split = kvp.Value.Value.Split(new string[] { "^^" }, StringSplitOptions.None);
                        // The part after "^^" must be a TTimeSeriesSource member name, or
                        // Enum.Parse throws ArgumentException, which the catch below does not
                        // handle.
                        TimeSeries.Key timeseriesKey = new TimeSeries.Key(split[0], (TTimeSeriesSource)Enum.Parse(typeof(TTimeSeriesSource), split[1]));

                        if (model.TimeSeriesModel.TimeSeries.Contains(timeseriesKey))
                        {
                            if (model.TimeSeriesModel.TimeSeries[timeseriesKey].AvaiableFrequencies.Contains(primaryFrequency))
                                newTimestampStringCollection.Add(new LongKey(idx++), kvp.Value, false);
                        }
                    }
                    // Replaces the stored list with the filtered one under the same system
                    // scenario and parameter ID.
                    model.ScenarioModel.AddScenarioVariable(SystemDefinedScenarios.CasefileSystemInformation, TScenarioParameterID.TrackRecordTimeseriesAvailableIDs, newTimestampStringCollection);
                    #endregion

                    // calculate the checksum incase the user wants to find missing timeseries...
                    Message msg = CaseFileUtility.CalculateTimeseriesChecksum(ObjectModelData.PrimaryScenarioID);
                    // The request is handed to the model's message handler and carries only the
                    // primary scenario ID.
                    model.ModelManagerMessageHandler(msg);
                }
                else { success = false; }
            }
            catch (WPAException e)
            {
                success = false;
                errorString = e.Message;
            }

            return success;
        }
        private ObjectModelData LoadObjectModelData(Type typeToLoad, long valueKey)
        {
            return m_Casefile.LoadObjectModelData(typeToLoad, valueKey);
        }
        private void LoadScenarioVariablesFromCasefile(ScenarioModel SM)
        {
            m_Casefile.LoadScenarioVariablesFromCasefile(SM);
        }
        private void LoadDataStorageFromCasefile(Model M)
        {
            m_Casefile.LoadStreamDictionaryFromCasefile(M);
        }
        private void LoadTimeSeriesFromCasefile(Model M)
        {
            m_Casefile.LoadTimeSeriesFromCasefile(M);
        }
        /// <summary>
        /// Asset updating is paused while assets, correlations and min/max constraints load, then
        /// resumed once all three are in.
        /// </summary>
        private void LoadAssetsFromCasefile(Model M)
        {
            M.AssetModel.PauseUpdating();
            m_Casefile.LoadAssetsFromCasefile(M);
            m_Casefile.LoadAssetCorrelationsFromCasefile(M);
            m_Casefile.LoadMinMaxConstraints(M.ScenarioModel);
            M.AssetModel.ResumeUpdating();
        }
        private void LoadPortfoliosFromCasefile(Model M)
        {
            m_Casefile.LoadPortfoliosFromCasefile(M);
        }
        private void LoadGroupDefinitionsAndConstraintsFromCasefile(Model M)
        {
            m_Casefile.LoadGroupDefinitionsFromCasefile(M);
            m_Casefile.LoadConstraints(M.ScenarioModel);
        }
        private void LoadSimulationMatrices(Model M)
        {
            m_Casefile.LoadSimulations(M.ScenarioModel);
        }

        private void ResolveDependencies(Model M)
        {
            m_Casefile.ResolveReferences(M);
        }
        #endregion
        #region Save/Load Helper Functions
        /// <summary>
        /// Resets the shared ObjectModelData long-key counter and gives each of the four models a
        /// fixed key string, so numbering on every save starts from the same point.
        /// </summary>
        private void PrepareModelKeys(Model model)
        {
            ObjectModelData.ResetLongKeyCounter();
            model.AssetModel.SetKey("AM#AC");
            model.ScenarioModel.SetKey("SM#SV");
            model.PortfolioModel.SetKey("PM#P");
            model.TimeSeriesModel.SetKey("TM#TS");
        }
        #endregion
        #region Save/Load functions
        /// <summary>
        /// Write order matters: each selected asset's time series goes before the asset collection
        /// and the assets, and every series is written with the primary scenario's active frequency
        /// read once at the start.
        /// </summary>
        public void SaveModelToCasefile(Model model)
        {
            PrepareModelKeys(model);           // give all objects storing keys reasonable starting points for casefile
            
            #region write scenario data to database
            // write what primary portfolio is to the database...
            foreach (KeyValuePair<ScenarioModel.Key, ObjectModelData> kvpScenarioData in model.ScenarioModel.ScenarioVariables)
            {
                // When the current portfolio is an efficient-frontier portfolio, the value is
                // switched to the first non-frontier portfolio found; with none found it stays as
                // is. The IntData object in the live model is changed, not a copy.
                if (kvpScenarioData.Key.m_ParameterID == TScenarioParameterID.CurrentPortfolioID && kvpScenarioData.Value.IsValidData())
                {
                    DoubleData temp = new DoubleData();
                    int? IntValue = (kvpScenarioData.Value as IntData).Value;
                    Portfolio.Key key = new Portfolio.Key(IntValue.Value);
                    if (model.PortfolioModel.Portfolios.Contains(key))
                    {
                        if (model.PortfolioModel.Portfolios[key].EfficientFrontierPortfolio == TPortfolioType.EfficientFrontier)
                        {
                            foreach (Portfolio p in model.PortfolioModel.Portfolios.Collection)
                            {
                                if (p.EfficientFrontierPortfolio != TPortfolioType.EfficientFrontier)
                                {
                                    (kvpScenarioData.Value as IntData).Value = p.PortfolioID;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Seven parameter IDs are left out of the per-variable write; every other scenario
                // variable is written with its key.
                if ((kvpScenarioData.Key.m_ParameterID != TScenarioParameterID.LowerMinMaxConstraint)
                    && (kvpScenarioData.Key.m_ParameterID != TScenarioParameterID.UpperMinMaxConstraint)
                    && (kvpScenarioData.Key.m_ParameterID != TScenarioParameterID.GroupMinMaxLowerConstraints)
                    && (kvpScenarioData.Key.m_ParameterID != TScenarioParameterID.GroupMinMaxUpperConstraints)                    
                    && (kvpScenarioData.Key.m_ParameterID != TScenarioParameterID.WealthMatrixXAsset)
                    && (kvpScenarioData.Key.m_ParameterID != TScenarioParameterID.WealthMatrixYAsset)
                    && (kvpScenarioData.Key.m_ParameterID != TScenarioParameterID.WealthMatrixTimeframe)
                    )
                {
                    WriteScenarioVariableToDatabase(kvpScenarioData.Value, kvpScenarioData.Key);
                }

            }

            // write constraints to casefile...
            WriteMinMaxConstraintsToDatabase(model.ScenarioModel.MinMaxConstraints);
            WriteConstraintsToDatabase(model.ScenarioModel.Constraints);
            // write simulation matricies to file/not file...
            WriteSimulationMatriciesToCasefile(model.ScenarioModel.SimulationMatrices);
            #endregion

            EnumData freq;
            // freq is read once here and reused for every time series written below.
            model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.ActiveFrequency, out freq);

            #region write AssetModel data to casefile
            // have to write all the time series first, or we'll violate a constraint!
            foreach (KeyValuePair<Asset.Key, Asset> kvpAssetData in model.AssetModel.SelectedAssets.Dictionary)
            {
                // The series is turned into its TimeSeries.Key by an explicit conversion before
                // being written.
                TimeSeries ts = kvpAssetData.Value.TimeSeries;
                // casefile stuff
                WriteTimeSeriesToDatabase(ts, (TimeSeries.Key)ts, (TFrequency)freq.Value.Value);
            }

            // write out the asset collection first...
            WriteAssetCollectionToDatabase(model.AssetModel.SelectedAssets);

            // then write out each asset...
            foreach (KeyValuePair<Asset.Key, Asset> kvpAssetData in model.AssetModel.SelectedAssets.Dictionary)
            {
                WriteAssetToDatabase(kvpAssetData.Value, kvpAssetData.Key);
            }

            // write mkt portoflio asset to the database
            // call the write asset to database stuff
            if (model.AssetModel.MarketPortfolioAsset != null)
            {
                // The market portfolio asset is keyed with -1 as the second Asset.Key part, and
                // its time series is written after the asset rather than before it.
                WriteAssetToDatabase(model.AssetModel.MarketPortfolioAsset, new Asset.Key(model.AssetModel.MarketPortfolioAsset.AssetModelID, -1));

                TimeSeries ts = model.AssetModel.MarketPortfolioAsset.TimeSeries;
                // casefile stuff
                WriteTimeSeriesToDatabase(ts, (TimeSeries.Key)ts, (TFrequency)freq.Value.Value);
            }

            // write group definitions out to database
            WriteGroupDefinitionsToDatabase(model.AssetModel.GroupDefinitions);
            // write correlations to database
            WriteAssetCorrelationsToDatabase(model.AssetModel.AssetCorrelations);
            #endregion 
            
            // write portfolios to Casefile
            foreach (Portfolio portfolio in model.PortfolioModel.Portfolios.Dictionary.Values)
            {
                WritePortfolioToDatabase(portfolio);

                // Portfolios without a track record write only the portfolio data.
                if (portfolio.TrackRecord != null)
                {
                    WriteTimeSeriesToDatabase(portfolio.TrackRecord, (TimeSeries.Key)portfolio.TrackRecord, (TFrequency)freq.Value.Value);
                }
            }

            // Written after all model objects; only versioning follows it.
            WriteStreamDictionaryToDatabase(model.ScenarioModel.DataStorageDictionary);

            WriteVersioningToDatabase();
        }
        public void BeginSave()
        {
            m_Casefile.BeginSave();
        }
        /// <summary>
        /// Returns whatever the backend's EndSave reports.
        /// </summary>
        public bool EndSave()
        {
            return m_Casefile.EndSave();
        }
        public void BeginLoad()
        {
            m_Casefile.BeginLoad();
        }
        public void EndLoad()
        {
            m_Casefile.EndLoad();
        }
        #endregion

        /// <summary>
        /// Setting this changes only the local flag, not the value already handed to the backend.
        /// </summary>
        public bool SaveSimulations
        {
            get { return this.m_SaveSimulations; }
            set { this.m_SaveSimulations = value; }
        }
    }
}
