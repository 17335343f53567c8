using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Data.SQLite;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using BelteTroTypes;

namespace WPA30Session
{
    public class UserPreferences : IDisposable
    {
        #region Enums

        /// <summary>
        /// Corresponds to the keys of the appearance preferences table
        /// </summary>
        public enum TAppearancePreferences
        {
            DecimalPlaces,
            UsePercentFormatting,
            CurrencySymbol,
            VisibleRiskEstimations,
            VisibleReturnEstimations,
            VisibleExecutiveSummaryAttributes,
            ShowCurrencyDecimals,
            NumberOfAssetsToShow
        }

        /// <summary>
        /// Corresponds to the keys of the default values table
        /// </summary>
        public enum TDefaultValuePreferences
        {
            CurrencySymbol = 2000,
            BaseCurrency = 2001,
            AdjustForInflation = 2002,
            UseAfterTaxEstimates = 2003,
            QualifiedDividendTaxRate = 2004,
            LongTermCapitalGainsTaxRate = 2005,
            RiskFreeRate = 2006,
            InflationRate = 2007,
            MarketReturnRate = 2008,
            MarketPortfolio = 2009,
            ExponentialDecayFactor = 2010,
            TurbulentThreshold = 2011,
            QuietTurbulentBlendLevel = 2012,
            BlendedReturnTypes = 2013,
            NumberOfOptimizationPortfolios = 2014,
            AbsoluteLossThreshold = 2015,
            RelativeLossThreshold = 2016,
            VaRLevel = 2017,
            InvestmentHorizon = 2018,
            PortfolioValue = 2019,
            PrintPageNumbers = 2020,
        }

        /// <summary>
        /// Corresponds to the keys of the system preferences table
        /// </summary>
        public enum TSystemPreferences
        {
            TimeSeriesLocations = 1000,
            AllowDuplicateAssets = 1001,
            CustomReportTemplateLocation = 1002,
            SelectedPortfolioAttributes = 1003,
            CurrentMessageLogPath = 1004,
            SaveMessageLog = 1005,
            ZenrifenReportTemplateLocation = 1006,
            UseCustomReportTemplateLocation = 1007,
            ZenrifenTimeSeriesLocation = 1008,
            CustomTimeSeriesLocation = 1009,
            LogsLocation = 1010,
            TimeSeriesXSDLocation = 1011,
            RecentFiles = 1012,
            IncludeHeaderAndFooter = 1013,
            PostSharpLogsLocation = 1014,
            AlmeRioMode = 1015,
            // Names the view controllers read that no member above holds.
            ShowHiddenAssets = 1016,
            HostedReportPath = 1017,
            IsGXVersion = 1018,
            ModeledReturnDefaultMonthlyPath = 1019,
            ModeledReturnDefaultQuarterlyPath = 1020,
            UseReportDefaults = 1021,
            ReportResultsLocationConstant = 1022,
            ReportResultsLocation = 1023,
            AllowCrossSourceSelection = 1024,
            // Names the main window reads that no member above holds.
            DemoMode = 1025,
            UserCaseFile = 1026,
            CapitalMarketDataPath = 1027,
            EconomicModelPath = 1028,
            // The folder the report interpreter's chart layouts (Charts\*.xml) are read from.
            RootPath = 1029,

        };

        #endregion

        #region Class Variables

        /// <summary>
        /// Database connection
        /// </summary>
        private SQLiteConnection m_connection;

        /// <summary>
        /// Indicates whether or not the connection is open
        /// </summary>
        private bool m_open = false;

        private Dictionary<TAppearancePreferences, object> m_appearancePreferencesDictionary;
        private Dictionary<TSystemPreferences, object> m_systemPreferencesDictionary;

        private Dictionary<TAppearancePreferences, object> m_defaultAppearancePreferences;
        private Dictionary<TSystemPreferences, object> m_defaultSystemPreferences;

        /// <summary>
        /// Object has been disposed
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// Path to the Zenrifen or AlmeRio (depending on mode) folder
        /// </summary>
        private string m_ZenrifenFilesPath;

        /// <summary>
        /// AlmeRio mode bool
        /// </summary>
        private bool m_almeRio;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public UserPreferences(bool almeRio)
        {
            m_almeRio = almeRio;
            m_ZenrifenFilesPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + (m_almeRio ? @"\GX Portfolio Lab Files\v3.0\" : @"\Zenrifen Files\v3.0\");
            InitializeDatabase();
            InitializeTables();

            InitializeDictionaries();
            LoadDatabase();
            Synchronize();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does actual disposal
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.m_disposed)
            {
                this.m_connection.Dispose();
                this.m_connection = null;
                m_disposed = true;
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~UserPreferences()
        {
            Dispose(false);
        }
        #endregion

        #region Create Database Functions

        /// <summary>
        /// Opens the database and creates and opens connection.
        /// </summary>
        private void InitializeDatabase()
        {
            if (ConfigurationManager.AppSettings["DeploymentMode"].Equals("Desktop"))
            {
                // Check if that the folders are there and if not create them
                string appDir = AppDomain.CurrentDomain.BaseDirectory + @"\Profiles\Default\";

                // Create the Zenrifen Directories if they do not exist and create the user preferences file if it does not exist
                string logDir = m_ZenrifenFilesPath + @"\Log Files\";
                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }

                string reportsDir = m_ZenrifenFilesPath + @"\Report Templates\";
                if (!Directory.Exists(reportsDir))
                {
                    DirectoryCopy(appDir + @"\Report Templates\", reportsDir, true);
                }

                string timeSeriesDir = m_ZenrifenFilesPath + @"\Time Series\";
                if (!Directory.Exists(timeSeriesDir))
                {
                    DirectoryCopy(appDir + @"\Time Series\", timeSeriesDir, true);
                }

                string dbPath = CreatePrefsFile();

                m_connection = new SQLiteConnection("Data Source=" + dbPath + ";");

                // See if the file is valid by opening it and running a simple query. If it is
                // an invalid database file an exception will be thrown and we will create a 
                // new valid file.
                Open();
                using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA integrity_check;", m_connection))
                {
                    try
                    {
                        cmd.ExecuteScalar();
                    }
                    catch (SQLiteException)
                    {
                        // In the case where the file is not in the correct format, we need to close the connection
                        // first, then delete the corrupted file and initialize the default preferences file.
                        try
                        {
                            Close();

                            File.Delete(dbPath);
                            
                            // creating the UserPreferences file
                            dbPath = CreatePrefsFile();
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(string.Format("Unable to access the user preferences file {0}. The file may be in use by another process. Please contact support.\n\n The following error occurred: \n{1}", dbPath, e.Message));
                        }
                    }
                }
            }
            else if (ConfigurationManager.AppSettings["DeploymentMode"].Equals("WebService"))
            {
                m_connection = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "UserPreferences.pref") + ";");
            }
        }

        /// <summary>
        /// Creates the preferences file if it does not exist and returns its path.
        /// </summary>
        /// <returns></returns>
        private string CreatePrefsFile()
        {
            string prefFilePath = m_ZenrifenFilesPath + @"\Preferences\UserPreferences.pref";

            if (!File.Exists(prefFilePath))
            {
                Directory.CreateDirectory(m_ZenrifenFilesPath + @"\Preferences\");
                FileStream fs = File.Create(prefFilePath, 1024, FileOptions.SequentialScan);
                fs.Close();
            }

            return prefFilePath;
        }

        /// <summary>
        /// Creates the tables if necessary.
        /// </summary>
        private void InitializeTables()
        {
            Open();

            // Start Transaction
            SQLiteCommand cmd = new SQLiteCommand("BEGIN TRANSACTION;", m_connection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS 'AppearancePreferences' (Key INTEGER PRIMARY KEY ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,Value BLOB)", m_connection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            
            cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS 'SystemPreferences' (Key INTEGER PRIMARY KEY ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,Value BLOB)", m_connection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS 'DefaultValues' (Key INTEGER PRIMARY KEY ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL DEFAULT '',Value BLOB)", m_connection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS 'FileInfo' ( Key TEXT PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, Value Text)", m_connection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            // End Transaction
            cmd = new SQLiteCommand("COMMIT;", m_connection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Fills in dictionaries with default values.
        /// </summary>
        private void InitializeDictionaries()
        {
            string documents = m_ZenrifenFilesPath;
            string zenrifenTemplatePath = documents + @"\Report Templates\";
            string logsLocation = m_ZenrifenFilesPath + @"\Log Files\";
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;

            m_appearancePreferencesDictionary = new Dictionary<TAppearancePreferences, object>();
            m_systemPreferencesDictionary = new Dictionary<TSystemPreferences, object>();

            m_defaultAppearancePreferences = new Dictionary<TAppearancePreferences, object>();
            m_defaultAppearancePreferences.Add(TAppearancePreferences.CurrencySymbol, "$");
            m_defaultAppearancePreferences.Add(TAppearancePreferences.DecimalPlaces, 2);
            m_defaultAppearancePreferences.Add(TAppearancePreferences.UsePercentFormatting, true);
            m_defaultAppearancePreferences.Add(TAppearancePreferences.VisibleExecutiveSummaryAttributes, true);
            m_defaultAppearancePreferences.Add(TAppearancePreferences.VisibleReturnEstimations, true);
            m_defaultAppearancePreferences.Add(TAppearancePreferences.VisibleRiskEstimations, true);
            m_defaultAppearancePreferences.Add(TAppearancePreferences.ShowCurrencyDecimals, false);
            m_defaultAppearancePreferences.Add(TAppearancePreferences.NumberOfAssetsToShow, 10);

            m_defaultSystemPreferences = new Dictionary<TSystemPreferences, object>();
            m_defaultSystemPreferences.Add(TSystemPreferences.CustomReportTemplateLocation, zenrifenTemplatePath + "Custom Report Templates\\");
            m_defaultSystemPreferences.Add(TSystemPreferences.AllowDuplicateAssets, false);
            List<TPortfolioAttributeType> selectedPortfolioAttributes = new List<TPortfolioAttributeType>()
                                                                                {
                                                                                    TPortfolioAttributeType.Income,
                                                                                    TPortfolioAttributeType.Allocation,
                                                                                    TPortfolioAttributeType.CostShare, 
                                                                                    TPortfolioAttributeType.TaxableIncome, 
                                                                                    TPortfolioAttributeType.AllocationRange
                                                                                };
            m_defaultSystemPreferences.Add(TSystemPreferences.SelectedPortfolioAttributes, selectedPortfolioAttributes);
            m_defaultSystemPreferences.Add(TSystemPreferences.TimeSeriesLocations, "");
            m_defaultSystemPreferences.Add(TSystemPreferences.CurrentMessageLogPath, string.Empty);
            m_defaultSystemPreferences.Add(TSystemPreferences.SaveMessageLog, false);
            string reportFolder = "Zenrifen Report Templates\\";
            if (m_almeRio)
            {
                reportFolder = "Default Report Templates\\";
            }
            m_defaultSystemPreferences.Add(TSystemPreferences.ZenrifenReportTemplateLocation, baseDir + reportFolder);
            m_defaultSystemPreferences.Add(TSystemPreferences.UseCustomReportTemplateLocation, false);
            m_defaultSystemPreferences.Add(TSystemPreferences.ZenrifenTimeSeriesLocation, m_ZenrifenFilesPath + "\\Time Series\\tsdocument.xml");
            m_defaultSystemPreferences.Add(TSystemPreferences.CustomTimeSeriesLocation, string.Empty);
            m_defaultSystemPreferences.Add(TSystemPreferences.LogsLocation, logsLocation);
            m_defaultSystemPreferences.Add(TSystemPreferences.TimeSeriesXSDLocation, System.AppDomain.CurrentDomain.BaseDirectory + "\\DataFiles\\tsdocument.xsd");
            
            ArrayList recentFilesArr = new ArrayList();
            if (!m_almeRio)
            {
                recentFilesArr.Add(System.AppDomain.CurrentDomain.BaseDirectory + @"\Demo Cases\BaseCase.wpax");
            }

            m_defaultSystemPreferences.Add(TSystemPreferences.RecentFiles, recentFilesArr);
            m_defaultSystemPreferences.Add(TSystemPreferences.IncludeHeaderAndFooter, true);
            m_defaultSystemPreferences.Add(TSystemPreferences.PostSharpLogsLocation, logsLocation + @"\PostSharp Logs\");
            m_defaultSystemPreferences.Add(TSystemPreferences.AlmeRioMode, false);
            m_defaultSystemPreferences.Add(TSystemPreferences.ShowHiddenAssets, false);
            m_defaultSystemPreferences.Add(TSystemPreferences.HostedReportPath, documents + @"\Reports\");
            m_defaultSystemPreferences.Add(TSystemPreferences.IsGXVersion, false);
            m_defaultSystemPreferences.Add(TSystemPreferences.ModeledReturnDefaultMonthlyPath, baseDir + @"DataFiles\ModeledReturnsMonthly.xml");
            m_defaultSystemPreferences.Add(TSystemPreferences.ModeledReturnDefaultQuarterlyPath, baseDir + @"DataFiles\ModeledReturnsQuarterly.xml");
            m_defaultSystemPreferences.Add(TSystemPreferences.UseReportDefaults, true);
            m_defaultSystemPreferences.Add(TSystemPreferences.ReportResultsLocationConstant, documents + @"\Reports\");
            m_defaultSystemPreferences.Add(TSystemPreferences.ReportResultsLocation, documents + @"\Reports\");
            m_defaultSystemPreferences.Add(TSystemPreferences.AllowCrossSourceSelection, false);
            m_defaultSystemPreferences.Add(TSystemPreferences.DemoMode, false);
            m_defaultSystemPreferences.Add(TSystemPreferences.UserCaseFile, "");
            m_defaultSystemPreferences.Add(TSystemPreferences.CapitalMarketDataPath, "");
            m_defaultSystemPreferences.Add(TSystemPreferences.EconomicModelPath, "");
            m_defaultSystemPreferences.Add(TSystemPreferences.RootPath, baseDir);
        }

        /// <summary>
        /// Load Preferences from the database into the dictionaries.
        /// </summary>
        private void LoadDatabase()
        {
            // Need to make sure that the database is open before using it.
            Open();

            // first use reflection to get a list of all the enum values...
            Array vals = Enum.GetValues(typeof(TAppearancePreferences));

            foreach (TAppearancePreferences pref in vals)
            {
                object storedValue = LoadAppearancePreferenceFromDB(pref);
                if (storedValue != null)
                {
                    m_appearancePreferencesDictionary.Add(pref, storedValue);
                }
                else
                {
                    m_appearancePreferencesDictionary.Add(pref, GetDefaultAppearancePreference(pref));
                }
            }

            vals = Enum.GetValues(typeof(TSystemPreferences));

            foreach (TSystemPreferences pref in vals)
            {
                object storedValue = LoadSystemPreferenceFromDB(pref);
                if (storedValue != null)
                {
                    m_systemPreferencesDictionary.Add(pref, storedValue);
                }
                else
                {
                    m_systemPreferencesDictionary.Add(pref, GetDefaultSystemPreference(pref));
                }
            }

            Close();
        }

        /// <summary>
        /// Ensures that the Zenrifen Report Template dictionary values correspond to the default.
        ///   If they do not, it sets them to the default.
        ///   
        /// This MUST be called AFTER Initialize...Dictionaries.
        /// </summary>
        private void Synchronize()
        {
            TSystemPreferences reportTemplateKey = TSystemPreferences.ZenrifenReportTemplateLocation;
            string reportTemplatePath = (string)GetSystemPreference(reportTemplateKey);
            string reportTemplateDefaultPath = (string)GetDefaultSystemPreference(reportTemplateKey);

            // if the paths differ then set the path in the dictionary to the default path.
            if(!reportTemplateDefaultPath.Equals(reportTemplatePath))
            {
                // Note: This will not save to the database. It must be saved separately using: SetSystemPreference()
                SetSystemPreference(reportTemplateKey, reportTemplateDefaultPath);
            }
        }

        /// <summary>
        /// Gets the default appearance preference based on the requested key and returns it.
        /// </summary>
        /// <param name="pref"></param>
        /// <returns></returns>
        private object GetDefaultAppearancePreference(UserPreferences.TAppearancePreferences pref)
        {
            return m_defaultAppearancePreferences[pref];
        }

        /// <summary>
        /// Gets the default system preference based on the requested key and returns it.
        /// </summary>
        /// <param name="pref"></param>
        /// <returns></returns>
        private object GetDefaultSystemPreference(UserPreferences.TSystemPreferences pref)
        {
            return m_defaultSystemPreferences[pref];
        }

        #endregion

        #region Setters/Getters

        /// <summary>
        /// Sets the AppearancePreference in the dictionary.
        /// </summary>
        /// <param name="prefKey"></param>
        /// <param name="prefValue"></param>
        public void SetAppearancePreference(TAppearancePreferences prefKey, object prefValue)
        {
            if (m_appearancePreferencesDictionary.ContainsKey(prefKey))
            {
                m_appearancePreferencesDictionary[prefKey] = prefValue;
            }
            else
            {
                m_appearancePreferencesDictionary.Add(prefKey, prefValue);
            }
        }

        /// <summary>
        /// Sets the SystemPreference in the dictionary.
        /// </summary>
        /// <param name="prefKey"></param>
        /// <param name="prefValue"></param>
        public void SetSystemPreference(TSystemPreferences prefKey, object prefValue)
        {
            if (m_systemPreferencesDictionary.ContainsKey(prefKey))
            {
                m_systemPreferencesDictionary[prefKey] = prefValue;
            }
            else
            {
                m_systemPreferencesDictionary.Add(prefKey, prefValue);
            }
        }

        /// <summary>
        /// Gets the AppearancePreference from the dictionary.
        /// </summary>
        /// <param name="prefKey"></param>
        /// <returns></returns>
        public object GetAppearancePreference(TAppearancePreferences prefKey)
        {
            if (m_appearancePreferencesDictionary.ContainsKey(prefKey))
            {
                return m_appearancePreferencesDictionary[prefKey];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the SystemPreference from the dictionary.
        /// </summary>
        /// <param name="prefKey"></param>
        /// <returns></returns>
        public object GetSystemPreference(TSystemPreferences prefKey)
        {
            if (m_systemPreferencesDictionary.ContainsKey(prefKey))
            {
                return m_systemPreferencesDictionary[prefKey];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Database Functions

        /// <summary>
        /// Loads a AppearancePreferences from the database
        /// </summary>
        /// <returns></returns>
        private object LoadAppearancePreferenceFromDB(TAppearancePreferences prefKey)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT Value FROM AppearancePreferences WHERE Key=@Key", m_connection);
            SQLiteParameter param1 = new SQLiteParameter("@Key") { Value = prefKey };
            cmd.Parameters.Add(param1);

            SQLiteDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess);

            object value = GetDataFromReader(reader);

            reader.Dispose();
            cmd.Dispose();

            return value;
        }

        /// <summary>
        /// Loads a SystemPreference from the database
        /// </summary>
        /// <returns></returns>
        private object LoadSystemPreferenceFromDB(TSystemPreferences prefKey)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT Value FROM SystemPreferences WHERE Key=@Key", m_connection);
            SQLiteParameter param1 = new SQLiteParameter("@Key") { Value = prefKey };
            cmd.Parameters.Add(param1);

            SQLiteDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess);

            object value = GetDataFromReader(reader);

            reader.Dispose();
            cmd.Dispose();

            return value;
        }

        /// <summary>
        /// Loads a DefaultValuePreference from the database
        /// </summary>
        /// <returns></returns>
        private object LoadDefaultValuePreferenceFromDB(TDefaultValuePreferences prefKey)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT Value FROM DefaultValues WHERE Key=@Key", m_connection);
            SQLiteParameter param1 = new SQLiteParameter("@Key") { Value = prefKey };
            cmd.Parameters.Add(param1);

            SQLiteDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess);

            object value = GetDataFromReader(reader);

            reader.Dispose();
            cmd.Dispose();

            return value;
        }

        private object GetDataFromReader(SQLiteDataReader reader)
        {
            if (reader.Read())
            {
                MemoryStream ms = new MemoryStream();
                const int ChunkSize = 1024;
                byte[] chunk = new byte[ChunkSize];
                long StartIndex = 0;
                long ReadSize = reader.GetBytes(0, StartIndex, chunk, 0, ChunkSize);
                while (ReadSize == ChunkSize)
                {
                    ms.Write(chunk, 0, (int)ReadSize);
                    StartIndex += ReadSize;
                    ReadSize = reader.GetBytes(0, StartIndex, chunk, 0, ChunkSize);
                }
                ms.Write(chunk, 0, (int)ReadSize);

                // Need to move position to 0 or serialization will read 0 bytes
                ms.Position = 0;

                // Deserialize the value
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new BelteTro.PlainDataTypeBinder("preferences", type => type == typeof(ArrayList) || type == typeof(object)
                    || type.Assembly == typeof(TPortfolioAttributeType).Assembly);
                object o = bf.Deserialize(ms);
                return o;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Saves the preferences into the database, specified by the table name and key.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SavePreferenceToDB(string tableName, int key, object value)
        {
            SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO " + tableName + " VALUES(@Key,@Value);", m_connection);
            SQLiteParameter param1 = new SQLiteParameter("@Key") { Value = key };
            cmd.Parameters.Add(param1);

            // Serialize object to binary format
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, value);

            // Convert serialized binary data to an array of bytes
            byte[] bytes = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(bytes, 0, (int)ms.Length);

            // Tell sqlite about the insert
            SQLiteParameter param2 = new SQLiteParameter("@Value", System.Data.DbType.Binary, bytes.Length, System.Data.ParameterDirection.Input, false, 0, 0, null, System.Data.DataRowVersion.Current, bytes);
            cmd.Parameters.Add(param2);

            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Saves all the properties to the database
        /// </summary>
        public void SaveToDatabase()
        {
            // First open connection
            try
            {
                Open();
                foreach (KeyValuePair<TAppearancePreferences, object> kvp in m_appearancePreferencesDictionary)
                {
                    SavePreferenceToDB("AppearancePreferences", (int)kvp.Key, kvp.Value);
                }

                foreach (KeyValuePair<TSystemPreferences, object> kvp in m_systemPreferencesDictionary)
                {
                    SavePreferenceToDB("SystemPreferences", (int)kvp.Key, kvp.Value);
                }
            }
            catch { }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// Copies a directory
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                
                // Do not overwrite - only copy if it does not already exist
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Opens connection.
        /// </summary>
        private void Open()
        {
            m_connection.Close();
            if (!m_open || m_connection.State == System.Data.ConnectionState.Closed)
            {
                m_open = true;
                m_connection.Open();
            }
        }

        /// <summary>
        /// Closes connection.
        /// </summary>
        private void Close()
        {
            if(m_connection != null && m_open)
            {
                m_connection.Close();
            }
        }

        /// <summary>
        /// Attempts to pull the version numbers from the file if the file was saved in 3.1.
        /// If the file pre-dates 3.1, the cfVersion and appVersion will be "".
        /// </summary>
        /// <param name="cfVersion"></param>
        /// <param name="appVersion"></param>
        public void GetCaseFileInfo(string path, out string cfVersion, out string appVersion)
        {
            cfVersion = string.Empty;
            appVersion = string.Empty;
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + path + ";");
            connection.Open();
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT DBKey, Value FROM Versioning;", connection))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // loop
                        while (reader.Read())
                        {
                            int iDBKey = reader.GetInt32(0);
                            TVersioning key = (TVersioning)iDBKey;
                            switch(key)
                            {
                                case TVersioning.CaseFile:
                                {
                                    cfVersion = reader.GetString(1);
                                    break;
                                }
                                case TVersioning.Application:
                                {
                                    appVersion = reader.GetString(1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception)
            {
                // database may not exist or not have the versioning table yet, in which case nothing will be returned
            }
            finally
            {
                connection.Close();
            }
        }
        #endregion
    }
}
