/*
 * Reads a SQLite case file back into the in-memory model and checks that it fits the running
 * model. Per-row loaders (portfolio assets, constraints, matrices, file blobs) each create their
 * SQL command and @DBKey parameter once, keep them in fields, and only rebind the key on later
 * calls. Collection-level loaders fill the scenario model and record keys of derived data in
 * member lists, which ResolveReferences later turns into request messages. LoadVersioning sets
 * m_case_file_version, which the constraint and scenario-variable loaders read to decide which
 * old-format conversions to apply, so it has to run before them. CheckTimeSeries and CheckFactors
 * compare stored time-series keys with the model's time series at the stored active frequency and
 * report the mismatches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Xml;
using BelteTroTypes;
using SoldaNor;

namespace BelteTro
{
    public partial class SQLCasefile : IPersistence, System.IDisposable
    {
        /// <summary>
        /// Reads one PortfolioAssets row and wraps the matching user-defined selected asset, with
        /// its weight loaded through LoadDoubleData. It returns null if no row matches, if the
        /// asset DBKey has no entry in m_assetDBKeyToAssetID, or if that asset id is not among the
        /// selected assets, so unknown assets are skipped rather than raising an error.
        /// hasDependents is always false.
        /// </summary>
        private ObjectModelData LoadPortfolioAsset(long valueDBKey, out bool hasDependents)
        {
            // The command and its parameter are built on the first call only and kept in fields;
            // every later call just sets a new @DBKey value on the same objects.
            if (m_Command_LoadPortfolioAsset == null)
            {
                m_Command_LoadPortfolioAsset = new SQLiteCommand("SELECT AssetDBKey,WeightDBKey FROM PortfolioAssets WHERE DBKey=@DBKey;", m_MainConnection);

                m_Parameter_LoadPortfolioAssetDBKey = new SQLiteParameter("@DBKey");

                m_Command_LoadPortfolioAsset.Parameters.Add(m_Parameter_LoadPortfolioAssetDBKey);
            }

            m_Parameter_LoadPortfolioAssetDBKey.Value = valueDBKey;

            hasDependents = false;

            PortfolioAsset portaf = null;

            m_Reader_LoadPortfolioAsset = m_Command_LoadPortfolioAsset.ExecuteReader();

            if (m_Reader_LoadPortfolioAsset.Read())
            {
                // Column 0 is the asset's DBKey in the file and column 1 is the DBKey of the
                // weight's DoubleData row.
                long assetDBKey = m_Reader_LoadPortfolioAsset.GetInt64(0);
                long weightDBKey = m_Reader_LoadPortfolioAsset.GetInt64(1);

                if (m_assetDBKeyToAssetID.ContainsKey(assetDBKey))
                {
                    string assetmodelID = m_assetDBKeyToAssetID[assetDBKey];
                    // The key is always built with the UserDefined source, so an asset id is
                    // matched only against user-defined selected assets.
                    if (m_Model.AssetModel.SelectedAssets.Contains(new Asset.Key(assetmodelID, (int)TAssetSource.UserDefined)))
                    {
                        portaf = new PortfolioAsset(m_Model.AssetModel.SelectedAssets[new Asset.Key(assetmodelID, (int)TAssetSource.UserDefined)]);

                        bool tmpHasDependents;
                        // The weight's own dependents flag is read into a local and not passed on.
                        DoubleData wei = LoadDoubleData(weightDBKey, out tmpHasDependents);
                        portaf.Weight = wei;
                    }
                }
            }
            m_Reader_LoadPortfolioAsset.Close();

            return portaf;
        }




        /// <summary>
        /// Builds a Constraint from one 'Constraint' row. The column indexes are 0 ActsOnDBKey, 1
        /// ActsOnTwoDBKey, 2 Type, 3 Operator, 4 ValueType, 5 Value and 6 Identifier. The DBKey
        /// columns are turned into model objects according to the type: one selected asset, one
        /// group, or two groups. Group-based rows from files older than version 115 come back as
        /// null.
        /// </summary>
        private ObjectModelData LoadConstraint(long valueDBKey, out bool hasDependents)
        {
            if (m_Command_LoadConstraint == null)
            {
                m_Command_LoadConstraint = new SQLiteCommand("SELECT ActsOnDBKey, ActsOnTwoDBKey,Type,Operator,ValueType,Value,Identifier FROM 'Constraint' WHERE DBKey=@DBKey;", m_MainConnection);

                m_Parameter_LoadConstraintDBKey = new SQLiteParameter("@DBKey");

                m_Command_LoadConstraint.Parameters.Add(m_Parameter_LoadConstraintDBKey);
            }

            m_Parameter_LoadConstraintDBKey.Value = valueDBKey;

            hasDependents = false;

            Constraint constraint = null;

            m_Reader_LoadConstraint = m_Command_LoadConstraint.ExecuteReader();

            if (m_Reader_LoadConstraint.Read())
            {
                // The type, operator and value type are stored as enum names in text and parsed
                // through ConvertStringToEnum. The type is given to the constructor so that the
                // switch below can branch on constraint.Type.
                constraint = new Constraint((TConstraintType)ConvertStringToEnum(typeof(TConstraintType), m_Reader_LoadConstraint.GetString(2)));
                constraint.Identifier = m_Reader_LoadConstraint.GetInt32(6);
                constraint.Operator = (TConstraintOperator)ConvertStringToEnum(typeof(TConstraintOperator), m_Reader_LoadConstraint.GetString(3));
                constraint.ValueType = (TConstraintValueType)ConvertStringToEnum(typeof(TConstraintValueType), m_Reader_LoadConstraint.GetString(4));
                constraint.Value = m_Reader_LoadConstraint.GetDouble(5);

                switch (constraint.Type)
                {
                    case TConstraintType.AssetConstraint:
                        {
                            // The asset id is looked up straight through m_assetDBKeyToAssetID and
                            // the selected-asset indexer, with none of the ContainsKey or Contains
                            // checks that LoadPortfolioAsset makes.
                            Asset.Key assetKey = new Asset.Key(m_assetDBKeyToAssetID[m_Reader_LoadConstraint.GetInt64(0)], (int)TAssetSource.UserDefined);
                            constraint.ActsOn = m_Model.AssetModel.SelectedAssets[assetKey];
                            constraint.ActsOnTwo = null;
                            constraint.AddCriticalDependant(constraint.ActsOn);
                        }
                        break;
                    case TConstraintType.GroupConstraint:
                        // m_case_file_version is in the integer form that LoadVersioning produces,
                        // so a "1.14" file (114) takes this branch and a "1.15" file (115) loads
                        // the group.
                        if (m_case_file_version < 115)
                        {
                            // skip group allocation constraints in pre-115
                            // but still need to load the constraint so we can throw it away
                            constraint = null;
                        }
                        else
                        {
                            // Group DBKeys are mapped to group ids through m_groupDBKeyToGroupID,
                            // and the id is cast to LongKey to index GroupDefinitions.
                            constraint.ActsOn = m_Model.AssetModel.GroupDefinitions[(LongKey)m_groupDBKeyToGroupID[m_Reader_LoadConstraint.GetInt64(0)]];
                            constraint.ActsOnTwo = null;
                            constraint.AddCriticalDependant(constraint.ActsOn);
                        }
                        break;
                    // A relative group constraint ties two groups: ActsOnDBKey gives the first and
                    // ActsOnTwoDBKey the second, and both are registered as critical dependants.
                    case TConstraintType.RelativeGroupConstraint:
                        if (m_case_file_version < 115)
                        {
                            constraint = null;
                        }
                        else
                        {
                            constraint.ActsOn = m_Model.AssetModel.GroupDefinitions[(LongKey)m_groupDBKeyToGroupID[m_Reader_LoadConstraint.GetInt64(0)]];
                            constraint.ActsOnTwo = m_Model.AssetModel.GroupDefinitions[(LongKey)m_groupDBKeyToGroupID[m_Reader_LoadConstraint.GetInt64(1)]];
                            constraint.AddCriticalDependant(constraint.ActsOn);
                            constraint.AddCriticalDependant(constraint.ActsOnTwo);
                        }
                        break;
                    // Other constraint types, such as the cash allocation constraint that
                    // LoadConstraints looks for, leave this method without ActsOn or ActsOnTwo
                    // being assigned here.
                    default:
                        break;
                }
            }
            m_Reader_LoadConstraint.Close();

            return constraint;
        }



        /// <summary>
        /// Reads a matrix as WriteMatrixData stores it: the values as 8-byte doubles in row order,
        /// the shape as "d0|d1|...". A simulation matrix keeps only its descriptor.
        /// </summary>
        private ObjectModelData LoadMatrixData(long valueDBKey, out bool hasDependents)
        {
            if (m_Command_LoadMatrixData == null)
            {
                m_Command_LoadMatrixData = new SQLiteCommand("SELECT Value,Dimensions,Simulation,Type,Dependents FROM MatrixData WHERE DBKey=@DBKey;", m_MainConnection);

                m_Parameter_LoadMatrixDataDBKey = new SQLiteParameter("@DBKey");

                m_Command_LoadMatrixData.Parameters.Add(m_Parameter_LoadMatrixDataDBKey);
            }

            m_Parameter_LoadMatrixDataDBKey.Value = valueDBKey;

            hasDependents = false;

            MatrixData matrix = null;

            m_Reader_LoadMatrixData = m_Command_LoadMatrixData.ExecuteReader();

            if (m_Reader_LoadMatrixData.Read())
            {
                // A NULL or empty Dimensions column gives null dimensions; "3|4" becomes {3, 4}.
                string dimensionsString = m_Reader_LoadMatrixData.IsDBNull(1) ? "" : m_Reader_LoadMatrixData.GetString(1);
                int[] dimensions = dimensionsString.Length == 0 ? null : Array.ConvertAll(dimensionsString.Split('|'), int.Parse);
                // The Value column is the raw blob of 8-byte doubles, or null when the column is
                // NULL.
                byte[] valueAsBytes = m_Reader_LoadMatrixData.IsDBNull(0) ? null : (byte[])m_Reader_LoadMatrixData.GetValue(0);

                matrix = new MatrixData();
                // Column 2 marks a simulation matrix. For those, only the dimensions and the type
                // text are kept in a TMatrixBinaryFile, any Value blob is ignored, and
                // matrix.Value is not set.
                if (m_Reader_LoadMatrixData.GetBoolean(2))
                {
                    TMatrixBinaryFile binaryFile = new TMatrixBinaryFile();
                    binaryFile.Dimensions = dimensions;
                    binaryFile.Type = m_Reader_LoadMatrixData.IsDBNull(3) ? null : m_Reader_LoadMatrixData.GetString(3);
                    matrix.MatrixBinaryFile = binaryFile;
                    matrix.IsBinaryFile = true;
                }
                else if (valueAsBytes != null && dimensions != null)
                {
                    // The blob length divided by 8 gives the number of doubles; for example 96
                    // bytes give 12 values. Any bytes beyond the last whole multiple of 8 are not
                    // copied.
                    double[] values = new double[valueAsBytes.Length / 8];
                    Buffer.BlockCopy(valueAsBytes, 0, values, 0, values.Length * 8);
                    Array value;
                    // A one-dimensional matrix whose Type column reads "DateTime" stores each date
                    // as the bits of a DateTime.ToBinary value. Each double is reinterpreted bit
                    // for bit as an Int64 and passed to DateTime.FromBinary. Any other type keeps
                    // the double[] as it is.
                    if (dimensions.Length == 1)
                        value = "DateTime" == (m_Reader_LoadMatrixData.IsDBNull(3) ? null : m_Reader_LoadMatrixData.GetString(3))
                            ? (Array)Array.ConvertAll(values, v => DateTime.FromBinary(BitConverter.DoubleToInt64Bits(v))) : values;
                    else if (dimensions.Length == 2)
                        value = Array.CreateInstance(typeof(double), dimensions[0], dimensions[1]);
                    else
                        value = Array.CreateInstance(typeof(double), dimensions[0], dimensions[1], dimensions[2]);
                    // For two or three dimensions, BlockCopy fills the rectangular array in
                    // row-major order, matching the stored layout. With dimensions {3, 4} and 12
                    // doubles, values[5] ends up at [1, 1], because 1*4 + 1 = 5.
                    if (dimensions.Length > 1)
                        Buffer.BlockCopy(values, 0, value, 0, values.Length * 8);
                    matrix.Value = value;
                    matrix.Dimensions = dimensions;
                }
                else
                {
                    // With no blob, or no dimensions, only the dimensions are kept and Value stays
                    // unset.
                    matrix.Dimensions = dimensions;
                }
                // Among the loaders shown here, this is the only one that reports a stored
                // Dependents flag to its caller.
                hasDependents = m_Reader_LoadMatrixData.GetBoolean(4);
            }
            m_Reader_LoadMatrixData.Close();

            return matrix;
        }

        /// <summary>
        /// Copies one FileData blob from the separate file database into a new temporary file and
        /// returns a wrapper around its path. m_FileConnection is opened at the start and closed
        /// before the method returns, so it stays open only for the length of this call. The
        /// command is bound to that connection the first time and reused afterwards.
        /// </summary>
        private TemporaryFile LoadFile(long key)
        {
            TemporaryFile file = null;

            m_FileConnection.Open();

            if (m_Command_LoadFile == null)
            {
                m_Command_LoadFile = new SQLiteCommand("SELECT Value FROM FileData WHERE DBkey=@DBKey;", m_FileConnection);

                m_Parameter_LoadFileDBKey = new SQLiteParameter("@DBKey");

                m_Command_LoadFile.Parameters.Add(m_Parameter_LoadFileDBKey);
            }

            m_Parameter_LoadFileDBKey.Value = key;

            // SequentialAccess lets GetBytes read the blob column in pieces at increasing offsets
            // instead of loading the whole row at once.
            m_Reader_LoadFile = m_Command_LoadFile.ExecuteReader(CommandBehavior.SequentialAccess);

            if (m_Reader_LoadFile.Read())
            {
                // Path.GetTempFileName creates an empty file under a unique name; FileMode.Create
                // then opens that same file and truncates it.
                file = new TemporaryFile(Path.GetTempFileName());
                System.IO.FileStream fs = new System.IO.FileStream(file.Path, FileMode.Create);
                long buffersize = 1024;
                Byte[] outByte = new Byte[buffersize];

                long bytesRead = 0;
                long startIndex = 0;
                // The first chunk of up to 1024 bytes is read from offset 0 of column 0.
                bytesRead = m_Reader_LoadFile.GetBytes(0, startIndex, outByte, 0, (int)buffersize);

                // A full 1024-byte chunk means more data may follow; a shorter read marks the end.
                // A 2500-byte blob is read as 1024, 1024 and 452 bytes: the loop writes the first
                // two and the write after the loop writes the 452. A blob of exactly 2048 bytes
                // ends with a read of 0, so the last write adds nothing.
                while (bytesRead == buffersize)
                {
                    fs.Write(outByte, 0, (int)bytesRead);
                    startIndex += bytesRead;

                    bytesRead = m_Reader_LoadFile.GetBytes(0, startIndex, outByte, 0, (int)buffersize);
                }

                // we need to write the last <= buffersize bytes
                fs.Write(outByte, 0, (int)bytesRead);
                fs.Flush();

                fs.Close();
                fs.Dispose();
            }
            m_Reader_LoadFile.Close();

            // The file connection is closed whether or not a row was found. With no matching key
            // the method returns null.
            m_FileConnection.Close();

            return file;
        }





        /// <summary>
        /// Turns the keys gathered during loading into messages for M.ModelManagerMessageHandler.
        /// Missing-time-series clears go first, then requests for derived scenario variables, asset
        /// attributes, return estimates, risk estimates, views correlations, portfolio attributes
        /// and simulation matrices, in that order. The member lists are not cleared here, so a
        /// second call sends every message again.
        /// </summary>
        public void ResolveReferences(Model M)
        {
            // First add messages for assets missing time series
            foreach (string assetid in m_assetsWithMissingTimeSeries)
            {
                var message = SoldaNor.CaseFileUtility.ClearAssetMessage(assetid);
                M.ModelManagerMessageHandler(message);
            }

            // now send the request messages for all the derived data that must be loaded
            foreach (ScenarioModel.Key entry in m_derivedScenarioVariables)
            {
                var message = SoldaNor.CaseFileUtility.LoadDerivedScenarioVariableMessage(
                    entry.m_ScenarioID, entry.m_ParameterID);
                M.ModelManagerMessageHandler(message);
            }

            foreach (AttributesCollection<TAssetAttributeType>.Key entry in m_derivedAssetAttributes)
            {
                var message = SoldaNor.CaseFileUtility.LoadDerivedAssetAttributeMessage(
                    entry.m_ScenarioID, entry.m_AttributeType);
                M.ModelManagerMessageHandler(message);
            }

            foreach (AssetReturnEstimates.Key entry in m_derivedReturnEstimates)
            {
                var message = SoldaNor.CaseFileUtility.LoadReturnEstimateMessage(
                    entry.m_ScenarioID, entry.m_Frequency, entry.m_ReturnType);
                M.ModelManagerMessageHandler(message);
            }

            foreach (AssetRiskEstimates.Key entry in m_derivedRiskandCorrelationEstimates)
            {
                var message = SoldaNor.CaseFileUtility.LoadRiskEstimateMessage(
                    entry.m_ScenarioID, entry.m_Frequency, entry.m_RiskType);
                M.ModelManagerMessageHandler(message);
            }

            foreach (AssetRiskEstimates.Key entry in m_viewsCorrelationEstimates)
            {
                var message = SoldaNor.CaseFileUtility.LoadViewsCorrelationsMessage(
                    entry.m_ScenarioID, entry.m_Frequency, entry.m_RiskType);
                M.ModelManagerMessageHandler(message);
            }

            // Each portfolio-attribute key maps to a set of simulation model keys, and one message
            // is sent for each pair; a key with three simulation model keys produces three
            // messages.
            foreach (var pair in m_derivedPortfolioAttributes)
            {
                foreach (int simulationModelKey in pair.Value)
                {
                    var message = SoldaNor.CaseFileUtility.LoadDerivedPortfolioAttributeMessage(
                        pair.Key.m_ScenarioID, pair.Key.m_AttributeType, simulationModelKey);
                    M.ModelManagerMessageHandler(message);
                }
            }

            // LoadSimulations fills this list with every key of SM.SimulationMatrices.
            foreach (ScenarioModel.SimulationKey entry in m_simulaltionMatrices)
            {
                var message = SoldaNor.CaseFileUtility.LoadSimulationMatrixMessage(
                    entry.m_ScenarioID, entry.m_Type);
                M.ModelManagerMessageHandler(message);
            }

        }

        /// <summary>
        /// Gives the integer version that LoadVersioning parsed, for example 115 for a file stored
        /// as "1.15".
        /// </summary>
        public int GetVersion()
        {
            return m_case_file_version;
        }

        public bool LoadVersioning(out string errorMessage)
        {
            bool isGALLATROFile;

            // first check to see if this is a real database file.
            using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA integrity_check;", m_MainConnection))
            {
                try
                {
                    cmd.ExecuteScalar();
                }
                catch (SQLiteException)
                {
                    isGALLATROFile = false;
                    errorMessage = "This file is not a valid database. Please verify that this is a valid GALLATRO case file.";
                    return isGALLATROFile;
                }
            }
            // sqlite_master lists the tables in the schema; the reader has rows only when a table
            // named Versioning exists.
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM sqlite_master WHERE type='table' AND name='Versioning';", m_MainConnection))
            using (SQLiteDataReader rdr = cmd.ExecuteReader())
            {
                if (rdr.HasRows)
                {
                    using (SQLiteCommand cmd2 = new SQLiteCommand("SELECT DBKey, Value FROM Versioning;", m_MainConnection))
                    using (SQLiteDataReader rdr2 = cmd2.ExecuteReader())
                    {
                        while (rdr2.Read())
                        {
                            try
                            {
                                int dbkey = rdr2.GetInt32(0);
                                // Each Versioning row's DBKey is cast to TVersioning. A cast from
                                // int to an enum never throws, so an unknown key simply falls
                                // through to the default case and is ignored.
                                TVersioning version = (TVersioning)dbkey;

                                switch (version)
                                {
                                    case TVersioning.CaseFileVersion:
                                        // The stored value is "major.minor" as text (a comma where
                                        // the saving system's culture uses one); multiplying
                                        // by 100 gives the integer form, e.g. "1.15" becomes 115.
                                        // Convert.ToInt32 rounds, so floating error such as
                                        // 114.99999 still lands on 115.
                                        double temp = Convert.ToDouble(rdr2.GetString(1).Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture) * 100; // change major and minor to match GALLATRO convention (major * 100 + minor)
                                        m_case_file_version = Convert.ToInt32(temp);
                                        break;
                                    case TVersioning.SoftwareVersion:
                                        m_software_version = rdr2.GetString(1);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                //I don't mind eating these. They're expected if version file is too old.
                            }
                        }
                    }

                    // test if the version is valid for this build of GALLATRO
                    if (m_case_file_version != -1)
                    {
                        // The accepted range is MinimumVersion < version <= LatestCaseFileVersion.
                        // A file at exactly MinimumVersion is rejected too, while one at exactly
                        // LatestCaseFileVersion is accepted.
                        if (m_case_file_version <= (int)TVersioning.MinimumVersion)
                        {
                            isGALLATROFile = false;
                            errorMessage = string.Format("This release does not support case files earlier than version {0}.\nThe case file you are trying to load is version {1}.", ((int)TVersioning.MinimumVersion).ToString(),
                                                          m_case_file_version.ToString());
                        }
                        else if (m_case_file_version > (int)TVersioning.LatestCaseFileVersion)
                        {
                            isGALLATROFile = false;
                            errorMessage = string.Format("This release supports case files up to version {0}.\nThe case file you are trying to load is version {1}.", ((int)TVersioning.LatestCaseFileVersion).ToString(),
                                                          m_case_file_version.ToString());
                        }
                        else
                        {
                            isGALLATROFile = true;
                            errorMessage = string.Empty;
                        }
                    }
                    else
                    {
                        // This branch runs when m_case_file_version is still -1 after all rows are
                        // read, as happens when no CaseFileVersion row parsed successfully.
                        isGALLATROFile = false;
                        errorMessage = string.Format("The version of the case file could not be established. Please verify that this is a valid GALLATRO case file.");
                    }
                }
                else
                {
                    // No Versioning table exists, so no version can be read.
                    isGALLATROFile = false;
                    errorMessage = string.Format("The version of the case file could not be established. Please verify that this is a valid GALLATRO case file.");
                }
            }
            return isGALLATROFile;
        }

        /// <summary>
        /// Checks every TimeSeries row of the file against M: a key is invalid if M has no such
        /// time series, or if that series lacks the active frequency. The first five invalid keys
        /// are listed, one "id (source)" line each, and any beyond that are summed up in an "and N
        /// others..." line; eight invalid keys give five lines plus "and 3 others...". The method
        /// returns false when at least one key is invalid. It reports problems instead of throwing,
        /// unlike LoadTimeSeriesFromCasefile.
        /// </summary>
        public bool CheckTimeSeries(Model M, out string errorString)
        {
            bool isTimeseriesGood = true;
            int invalidCount = 0;
            StringBuilder invalidITSOLines = new StringBuilder();

            // need to load the selected frequency as this is where the time series data are stored.
            EnumData eFreq = LoadSingleScenarioVariableFromCasefile<EnumData>(TScenarioParameterID.ActiveFrequency);
            // Annual is assumed when the file has no stored ActiveFrequency.
            TFrequency frequency = TFrequency.Yearly;
            if (eFreq != null)
                frequency = (TFrequency)eFreq.Value;


            //gets all stored time series
            string command = "SELECT DBKey,ModelKey FROM TimeSeries;";
            using (SQLiteCommand commandObj = new SQLiteCommand(command, m_MainConnection))
            {
                using (SQLiteDataReader rdr = commandObj.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // ModelKey is stored as "id|source"; the source part is an enum name
                        // parsed into TTimeSeriesSource.
                        string[] keyItems = rdr.GetString(1).Split("|".ToCharArray());
                        TimeSeries.Key key = new TimeSeries.Key(keyItems[0], (TTimeSeriesSource)ConvertStringToEnum(typeof(TTimeSeriesSource), keyItems[1]));

                        // is this time series present and valid in the selected frequency?
                        if (!M.TimeSeriesModel.TimeSeries.Contains(key) || M.TimeSeriesModel.TimeSeries[key].AvaiableFrequencies.Contains(frequency) == false)
                        {
                            // isTimeseriesGood is only cleared inside this branch, but the first
                            // invalid key always takes it, so any invalid key makes the result
                            // false.
                            if (invalidCount < 5)
                            {
                                isTimeseriesGood = false;
                                invalidITSOLines.AppendFormat("{0} ({1})\n", key.m_TimeSeriesModelID, key.m_Source);
                            }
                            invalidCount++;

                        }
                    }
                }
            }
            // The test is strictly greater than 5, so exactly five invalid keys produce no
            // trailing summary line.
            if (invalidCount > 5)
            {
                invalidITSOLines.AppendFormat("and {0} others...\n", invalidCount - 5);
            }
            errorString = invalidITSOLines.ToString();
            return isTimeseriesGood;
        }

        /// <summary>
        /// Does the same check as CheckTimeSeries, but takes its keys from the EstimationFactors
        /// scenario variable of the Default scenario instead of from the TimeSeries table. If no
        /// such row exists, or the collection loads as null, it returns true with an empty
        /// errorString.
        /// </summary>
        public bool CheckFactors(Model M, out string errorString)
        {
            bool isTimeseriesGood = true;
            int invalidCount = 0;
            StringBuilder invalidFactorLines = new StringBuilder();

            // need to load the selected frequency as this is where the time series data are stored.
            EnumData eFreq = LoadSingleScenarioVariableFromCasefile<EnumData>(TScenarioParameterID.ActiveFrequency);
            TFrequency frequency = TFrequency.Yearly;
            if (eFreq != null)
                frequency = (TFrequency)eFreq.Value;

            string modelkey = TScenarioID.Default.ToString() + "|" + TScenarioParameterID.EstimationFactors.ToString();

            using (SQLiteCommand cmd = new SQLiteCommand("SELECT ValueDBKey FROM ScenarioVariables WHERE ModelKey=@ModelKey;", m_MainConnection))
            {
                SQLiteParameter pm_Parameter_LoadObjectModelData_ModelKey = new SQLiteParameter("@ModelKey");
                pm_Parameter_LoadObjectModelData_ModelKey.Value = modelkey;
                cmd.Parameters.Add(pm_Parameter_LoadObjectModelData_ModelKey);

                using (SQLiteDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        int valueDBKey = rdr.GetInt32(0);
                        bool hasDependents;
                        // The loaded value is cast through object to a collection of strings, so a
                        // value of a different type stored under this key throws
                        // InvalidCastException here.
                        CollectionData<LongKey, StringData> cdata = (CollectionData<LongKey, StringData>)(object)LoadCollectionData(valueDBKey, out hasDependents);

                        if (cdata != null)
                        {
                            foreach (StringData value in cdata.Collection)
                            {
                                // Each factor string uses "^^" between the id and the source,
                                // unlike the "|" used in TimeSeries model keys.
                                string[] keyItems = value.Value.Split(new string[] { "^^" }, StringSplitOptions.None);
                                TimeSeries.Key key = new TimeSeries.Key(keyItems[0], (TTimeSeriesSource)ConvertStringToEnum(typeof(TTimeSeriesSource), keyItems[1]));

                                // is this time series present and valid in the selected frequency?
                                if (!M.TimeSeriesModel.TimeSeries.Contains(key) || M.TimeSeriesModel.TimeSeries[key].AvaiableFrequencies.Contains(frequency) == false)
                                {
                                    if (invalidCount < 5)
                                    {
                                        isTimeseriesGood = false;
                                        invalidFactorLines.AppendFormat("{0} ({1})\n", key.m_TimeSeriesModelID, key.m_Source);
                                    }
                                    invalidCount++;

                                }
                            }
                        }
                    }
                }
            }
            if (invalidCount > 5)
            {
                invalidFactorLines.AppendFormat("and {0} others...\n", invalidCount - 5);
            }
            errorString = invalidFactorLines.ToString();
            return isTimeseriesGood;
        }

        /// <summary>
        /// Loads every ScenarioVariables row. The value is read from the table named in ValueTable
        /// through LoadObjectModelData, then the "scenario|parameter" key is parsed, and rows
        /// written by older file versions are converted. Each value is added to SM and then either
        /// queued for derived-data reload in ResolveReferences or marked dirty. Any exception in a
        /// row is rethrown, which stops the whole load.
        /// </summary>
        public void LoadScenarioVariablesFromCasefile(ScenarioModel SM)
        {
            string command1 = "SELECT ModelKey, ValueTable, ValueDBKey FROM ScenarioVariables;";

            using (SQLiteCommand commandObj = new SQLiteCommand(command1, m_MainConnection))
            {
                using (SQLiteDataReader rdr = commandObj.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        try
                        {
                            string[] keyItems = rdr.GetString(0).Split("|".ToCharArray());

                            long valueDBKey = rdr.GetInt64(2);

                            string valueTable = rdr.GetString(1);

                            ObjectModelData value = null;
                            // The value is loaded before the key is parsed, so a row whose key
                            // does not parse still loads its value and is then dropped.
                            value = LoadObjectModelData(ValueTableToType(valueTable), valueDBKey);

                            TScenarioID scenarioID;
                            TScenarioParameterID paramID;

                            // If either key part is not a valid enum name, the row is skipped
                            // without an error.
                            if (ConvertStringToEnum<TScenarioID>(keyItems[0], out scenarioID))
                            {
                                if (ConvertStringToEnum<TScenarioParameterID>(keyItems[1], out paramID))
                                {
                                    switch (paramID)
                                    {
                                        case TScenarioParameterID.BaseCurrency:
                                            // Files older than version 114 get USD as base
                                            // currency, whatever value they stored.
                                            if (m_case_file_version < 114)
                                            {
                                                ((StringData)value).Value = TCurrency.USD.ToString();
                                            }

                                            break;
                                        case TScenarioParameterID.RoundingMethod:
                                            // Up to version 122 this value was a BoolData; false
                                            // becomes enum value 0 and true becomes 1 of
                                            // THistoricalEstimationType, so a stored true turns
                                            // into EnumData(…, 1).
                                            if (m_case_file_version <= 122)
                                            {
                                                //  return type was changed from BoolData to EnumData
                                                bool bValue = ((BoolData)value).Value.Value;
                                                value = new EnumData(typeof(THistoricalEstimationType), Convert.ToInt32(bValue));


                                            }
                                            break;
                                        case TScenarioParameterID.DeprecateRiskMetrics:
                                            //   old case files default to risk metrics enabled (which is the opposite of what new technology deprecation should default too) => Set deprecation to true
                                            if (m_case_file_version <= 121)
                                            {

                                                // Up to version 121 the stored flag is not
                                                // converted. It is translated into the FundDisplay
                                                // variable of m_Model's scenario model, not of SM:
                                                // true selects ConventionalOnly and false selects
                                                // ConventionalAndRiskMetrics. The flag itself is
                                                // still added unchanged below.
                                                bool rmEnabled = ((BoolData)value).Value.Value;
                                                if (rmEnabled)
                                                {
                                                    EnumData ed = (EnumData)m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.FundDisplay);
                                                    ed.Value = (int)TFundDisplay.ConventionalOnly;
                                                }
                                                else
                                                {
                                                    EnumData ed = (EnumData)m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.FundDisplay);
                                                    ed.Value = (int)TFundDisplay.ConventionalAndRiskMetrics;
                                                }
                                            }
                                            break;
                                        case TScenarioParameterID.PortfolioAssets:
                                        case TScenarioParameterID.AvailableAssets:
                                            //  Need to mark these as containing derived data and dirty so that upon the GUI
                                            //  having completed loading the GUI has sent the messages to load the derived data.
                                            if (!value.DerivedData)
                                            {
                                                // Setting Dirty makes the check below fail its
                                                // !Dirty test, so these values are kept dirty
                                                // instead of being queued in
                                                // m_derivedScenarioVariables. Values that were
                                                // already derived and clean are queued there as
                                                // usual.
                                                value.DerivedData = true;
                                                value.Dirty = true;
                                            }
                                            break;
                                        case TScenarioParameterID.ThresholdWF:
                                            //  removed ThresholdWF from cashflowrules xml; it is in CashFlowMethod now.
                                            //  if this is an old case file then we need to cut it out of the xml.
                                            if (m_case_file_version <= 117)
                                            {
                                                var xmlDoc = new XmlDocument();
                                                var returnString = string.Empty;
                                                // The helper returns true only when it changed the
                                                // XML, and then returnString holds the new text;
                                                // otherwise the stored value is left as it was.
                                                if (Utility.DeprecateHasSpendingLimitsInCashFlowRulesXML(((StringData)value).Value,
                                                    out returnString))
                                                {
                                                    ((StringData)value).Value = returnString;
                                                }
                                            }
                                            break;
                                    }
                                    // A value that loaded as null is neither added to SM nor
                                    // marked.
                                    if (value != null)
                                    {
                                        SM.AddScenarioVariable(scenarioID, paramID, value);
                                        // Make sure this is imported as dirty, so that if we load a backup it will re-attempt to reload properly.
                                        if (value.IsValidData() && !value.Dirty) // need to bypass other bool function for the derived cases
                                        {
                                            // Only values that are valid, clean and derived are
                                            // queued, so that ResolveReferences asks for them to
                                            // be rebuilt. The two weight seeds are left out of
                                            // that queue.
                                            if (value.DerivedData)
                                            {
                                                // skip the Frequency Weigts Seeds which are supposed to be derived each run
                                                // We need to do that for the case this run is the result of loading a backup case
                                                if (paramID != TScenarioParameterID.FrequencyWeightsSeed &&
                                                    paramID != TScenarioParameterID.IterationWeightsSeed)
                                                {
                                                    m_derivedScenarioVariables.Add(new ScenarioModel.Key(scenarioID, paramID));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            value.Dirty = true;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // The row's ModelKey, ValueDBKey and ValueTable are read into locals
                            // before the exception is rethrown.
                            string s = rdr.GetString(0);
                            long l = rdr.GetInt64(2);
                            string s2 = rdr.GetString(1);
                            throw e;
                        }

                    }
                }
            }
        }

        public T LoadSingleScenarioVariableFromCasefile<T>(TScenarioParameterID paramID)
            where T : ObjectModelData
        {
            T variable = default(T);
            string command1 = "SELECT ValueTable, ValueDBKey FROM ScenarioVariables WHERE ModelKey=@ModelKey;";

            using (SQLiteCommand commandObj = new SQLiteCommand(command1, m_MainConnection))
            {
                SQLiteParameter pm_Parameter_LoadObjectModelData_ModelKey = new SQLiteParameter("@ModelKey");
                pm_Parameter_LoadObjectModelData_ModelKey.Value = ObjectModelData.PrimaryScenarioID.ToString() + "|" + paramID.ToString();
                commandObj.Parameters.Add(pm_Parameter_LoadObjectModelData_ModelKey);

                using (SQLiteDataReader rdr = commandObj.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        string valueTable = rdr.GetString(0);
                        long valueDBKey = rdr.GetInt64(1);

                        variable = (T)((object)LoadObjectModelData(ValueTableToType(valueTable), valueDBKey));
                    }
                }
            }

            return variable;
        }

        /// <summary>
        /// Fills SM.MinMaxConstraints from the first CollectionData row of type
        /// 'MinMaxConstraints'. Any further rows of that type are ignored, and a file without one
        /// makes this method throw a GALLATROException.
        /// </summary>
        public void LoadMinMaxConstraints(ScenarioModel SM)
        {
            string command1 = "SELECT DBKey FROM CollectionData WHERE Type='MinMaxConstraints';";

            using (SQLiteCommand commandObj = new SQLiteCommand(command1, m_MainConnection))
            using (SQLiteDataReader rdr = commandObj.ExecuteReader())
            {
                if (rdr.Read())
                {
                    long valueDBKey = rdr.GetInt64(0);

                    FillCollectionData(SM.MinMaxConstraints, valueDBKey);
                }
                else
                {
                    throw new GALLATROException("MinMaxConstraint Collection not found in database.");
                }
            }
        }
        
        /// <summary>
        /// Fills SM.Constraints from the first 'Constraints' collection row and throws if there is
        /// none. It then makes sure that at least one cash allocation constraint with a Percent
        /// value type exists, adding a default one when it does not.
        /// </summary>
        public void LoadConstraints(ScenarioModel SM)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT DBKey FROM CollectionData WHERE Type='Constraints';", m_MainConnection))
            using (SQLiteDataReader rdr = cmd.ExecuteReader())
            {
                if (rdr.Read())
                {
                    long valueDBKey = rdr.GetInt64(0);

                    FillCollectionData(SM.Constraints, valueDBKey);
                }
                else
                {
                    throw new GALLATROException("Constraints Collection not found in database.");
                }
            }

            // Ensure there exists a minimum cash constraint at all times

            bool isContainsMinCashConstraint = false;
            // Any cash allocation constraint measured in percent counts here, whatever its
            // operator, value or active scenarios.
            foreach (Constraint cons in SM.Constraints.Collection)
            {
                if (cons.Type == TConstraintType.CashAllocationConstraint && cons.ValueType == TConstraintValueType.Percent)
                {
                    isContainsMinCashConstraint = true;
                    break;
                }
            }

            if (isContainsMinCashConstraint == false)
            {
                // add a new one
                LongKey key;
                if (SM.Constraints.Collection.Count > 0)
                {
                    // The new key is one above the largest existing key, so keys {0, 3, 7} give 8
                    // and an empty collection gives 0. The Identifier is set to the same number
                    // below.
                    key = (LongKey)((long)SM.Constraints.Dictionary.Keys.ToArray().Max() + 1);
                }
                else
                {
                    key = (LongKey)0;
                }

                // Create this constraint in the default scenario (which is global)
                Constraint newCons = new Constraint();
                newCons.Identifier = Convert.ToInt32((long)key);
                // The added constraint requires the cash allocation to be greater than or equal to
                // 1, with the Percent value type, and it is active in the Default scenario.
                newCons.AddActiveScenario(TScenarioID.Default);
                newCons.Type = TConstraintType.CashAllocationConstraint;
                newCons.Operator = TConstraintOperator.GreaterOrEqual;
                newCons.ValueType = TConstraintValueType.Percent;
                newCons.Value = 1;
                SM.Constraints.Add(key, newCons, false);

            }
        }


        /// <summary>
        /// Fills SM.SimulationMatrices from the first 'SimulationMatrices' collection row and
        /// throws if there is none. Every key loaded into it is recorded in m_simulaltionMatrices,
        /// so that ResolveReferences sends one LoadSimulationMatrixMessage for each.
        /// </summary>
        public void LoadSimulations(ScenarioModel SM)
        {
            string command1 = "SELECT DBKey FROM CollectionData WHERE Type='SimulationMatrices';";

            using (SQLiteCommand commandObj = new SQLiteCommand(command1, m_MainConnection))
            using (SQLiteDataReader rdr = commandObj.ExecuteReader())
            {
                if (rdr.Read())
                {
                    long valueDBKey = rdr.GetInt64(0);

                    FillCollectionData(SM.SimulationMatrices, valueDBKey);

                    foreach (KeyValuePair<ScenarioModel.SimulationKey, MatrixData> pair in SM.SimulationMatrices.Dictionary)
                    {
                        m_simulaltionMatrices.Add(pair.Key);
                    }
                }
                else
                {
                    throw new GALLATROException("Simulation Matrices Collection not found in database.");
                }
            }
        }



        //  For each dbkey and frequency, check for time series data
        public void LoadTimeSeriesFromCasefile(Model M)
        {
            // Loads no data; it only checks the file against M. Each stored time-series key must
            // exist in M, and each frequency listed for it in TimeSeriesData must be present in
            // that series' Data. The first mismatch throws a GALLATROException.
            string command1 = "SELECT DBKey,ModelKey FROM TimeSeries;";

            using (SQLiteCommand commandObj = new SQLiteCommand(command1, m_MainConnection))
            using (SQLiteDataReader rdr = commandObj.ExecuteReader())
            {
                while (rdr.Read())
                {
                    string[] keyItems = rdr.GetString(1).Split("|".ToCharArray());

                    TimeSeries.Key key = new TimeSeries.Key(keyItems[0], (TTimeSeriesSource)ConvertStringToEnum(typeof(TTimeSeriesSource), keyItems[1]));

                    if (M.TimeSeriesModel.TimeSeries.Contains(key))
                    {
                        // just verify the time series data are actually present
                        long dbKey = rdr.GetInt64(0);
                        string tsDataCommand = "SELECT Frequency FROM TimeSeriesData WHERE ParentDBKey=@ParentDBKey;";
                        // The TimeSeriesData query runs on the same connection while the outer
                        // TimeSeries reader is still open, and it selects rows by the parent
                        // series' DBKey.
                        using (SQLiteCommand tsCommand = new SQLiteCommand(tsDataCommand, m_MainConnection))
                        {
                            SQLiteParameter pm_Parameter = new SQLiteParameter("@ParentDBKey");
                            pm_Parameter.Value = dbKey;
                            tsCommand.Parameters.Add(pm_Parameter);

                            using (SQLiteDataReader dataRdr = tsCommand.ExecuteReader())
                            {
                                while (dataRdr.Read())
                                {
                                    // Frequencies are stored as enum names and parsed back into
                                    // TFrequency before the lookup.
                                    TFrequency f = (TFrequency)ConvertStringToEnum(typeof(TFrequency), dataRdr.GetString(0));
                                    if (M.TimeSeriesModel.TimeSeries[key].Data.ContainsKey(f) == false)
                                    {
                                        throw new GALLATROException(string.Format("TimeSeriesData for '{0} {1}' not found.", key.m_TimeSeriesModelID, f.ToString()));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new GALLATROException(string.Format("TimeSeries '{0}' not found.", key.m_TimeSeriesModelID));
                    }
                }
            }
        }
    }
}
