/*
 * Manages a SQLite case file through two connections: a main connection that holds the case data,
 * and an optional second connection to a simulation file beside it. The constructor picks the data
 * source for the main connection. For a new case it uses a temporary file and builds the tables
 * and indices there; for an existing case it points at the permanent path. The fields hold
 * prepared command, parameter and reader objects, grouped by the kind of value written or loaded,
 * plus lookup sets and key maps. Open and Close use a flag to switch the main connection on and
 * off. Dispose releases both connections once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Data.SQLite;
using System.Collections.Generic;


using BelteTroTypes;
using WPA30Messaging;

namespace BelteTro
{
    #region SQLCasefile Class
    
    public partial class SQLCasefile : IPersistence, IDisposable
    {
        #region Variables

        //Writing prepared statement variables.
        #region DoubleData
        SQLiteCommand m_Command_WriteDoubleData;
        /// <summary>
        /// Bound to m_Command_WriteDoubleData together with the next two parameters; each write
        /// group follows this pattern of one command plus its value, key and dependents parameters.
        /// </summary>
        SQLiteParameter m_Parameter_DoubleDataValue;
        SQLiteParameter m_Parameter_DoubleDataDBKey;
        SQLiteParameter m_Parameter_DoubleDataDependents;
        #endregion
        #region StringData
        SQLiteCommand m_Command_WriteStringData;
        SQLiteParameter m_Parameter_StringDataValue;
        SQLiteParameter m_Parameter_StringDataDBKey;
        SQLiteParameter m_Parameter_StringDataDependents;
        #endregion
        #region EnumData
        SQLiteCommand m_Command_WriteEnumData;
        SQLiteParameter m_Parameter_EnumDataValue;
        SQLiteParameter m_Parameter_EnumDataDBKey;
        SQLiteParameter m_Parameter_EnumDataDependents;
        /// <summary>
        /// Enum values carry an extra type parameter that the other scalar write groups lack.
        /// </summary>
        SQLiteParameter m_Parameter_EnumDataType;
        #endregion
        #region IntData
        SQLiteCommand m_Command_WriteIntData;
        SQLiteParameter m_Parameter_IntDataValue;
        SQLiteParameter m_Parameter_IntDataDBKey;
        SQLiteParameter m_Parameter_IntDataDependents;
        #endregion
        #region DateData
        SQLiteCommand m_Command_WriteDateData;
        SQLiteParameter m_Parameter_DateDataValue;
        SQLiteParameter m_Parameter_DateDataDBKey;
        SQLiteParameter m_Parameter_DateDataDependents;
        #endregion
        #region BoolData
        SQLiteCommand m_Command_WriteBoolData;
        SQLiteParameter m_Parameter_BoolDataValue;
        SQLiteParameter m_Parameter_BoolDataDBKey;
        SQLiteParameter m_Parameter_BoolDataDependents;
        #endregion
        #region CollectionData
        SQLiteCommand m_Command_WriteCollectionData;
        /// <summary>
        /// Collection headers have no value parameter, only their key, a type key and dependents;
        /// the entries group below links each entry to its parent.
        /// </summary>
        SQLiteParameter m_Parameter_WriteCollectionDataDBKey;
        SQLiteParameter m_Parameter_WriteCollectionDataTypeKey;
        SQLiteParameter m_Parameter_WriteCollectionDataDependents;
        #endregion
        #region CollectionDataEntries
        SQLiteCommand m_Command_WriteCollectionDataEntries;
        SQLiteParameter m_Parameter_WriteCollectionDataEntriesDBKey;
        SQLiteParameter m_Parameter_WriteCollectionDataEntriesParentKey;
        SQLiteParameter m_Parameter_WriteCollectionDataEntriesModelKey;
        SQLiteParameter m_Parameter_WriteCollectionDataEntriesTableKey;
        #endregion
        #region MinMaxData
        SQLiteCommand m_Command_WriteMinMaxConstraint;
        SQLiteParameter m_Parameter_WriteMinMaxConstraintDBKey;
        SQLiteParameter m_Parameter_WriteMinMaxConstraintAssetID;
        SQLiteParameter m_Parameter_WriteMinMaxConstraintMin;
        SQLiteParameter m_Parameter_WriteMinMaxConstraintMax;
        #endregion
        #region MatrixData
        SQLiteCommand m_Command_WriteMatrixData;
        SQLiteParameter m_Parameter_WriteMatrixDataValue;
        SQLiteParameter m_Parameter_WriteMatrixDataDBKey;
        SQLiteParameter m_Parameter_WriteMatrixDataDimensions;
        SQLiteParameter m_Parameter_WriteMatrixDataSimulation;
        SQLiteParameter m_Parameter_WriteMatrixDataDependents;
        SQLiteParameter m_Parameter_WriteMatrixDataSize;
        /// <summary>
        /// Matrices need the most parameters of any write group: value, key, dimensions,
        /// simulation, dependents, size and type.
        /// </summary>
        SQLiteParameter m_Parameter_WriteMatrixDataType;
        #endregion
        #region Versioning
        SQLiteCommand m_Command_WriteVersioning;
        SQLiteParameter m_Parameter_VersioningDBKey;
        SQLiteParameter m_Parameter_VersioningValue;
        #endregion
        #region ScenarioVariable
        #endregion
        #region Asset(base)
        #endregion
        #region AttributesCollection<BelteTroTypes.AssetAttributeType>
        #endregion
        #region TimeSeries
        #endregion
        #region TimeSeriesData
        SQLiteCommand m_Command_WriteTimeSeriesData;
        /// <summary>
        /// Time series rows are keyed by a parent key rather than their own key, alongside
        /// frequency and a database id.
        /// </summary>
        SQLiteParameter m_Parameter_WriteTimeSeriesDataParentKey;
        SQLiteParameter m_Parameter_WriteTimeSeriesDataFrequency;
        SQLiteParameter m_Parameter_WriteTimeSeriesDataDatabaseID;
        #endregion
        #region Portfolio
        #endregion
        #region PortfolioAsset
        #endregion

        //Reading prepared statement variables
        #region LookupDerived
        SQLiteDataReader m_Reader_LookupDerived;
        #endregion
        #region LoadStringData
        /// <summary>
        /// The load groups above int data keep only a reader, with no command or parameter of their
        /// own.
        /// </summary>
        SQLiteDataReader m_Reader_LoadStringData;
        #endregion
        #region LoadDateData
        SQLiteDataReader m_Reader_LoadDateData;
        #endregion
        #region LoadBoolData
        SQLiteDataReader m_Reader_LoadBoolData;
        #endregion
        #region LoadDoubleData
        SQLiteDataReader m_Reader_LoadDoubleData;
        #endregion
        #region LoadEnumData
        SQLiteDataReader m_Reader_LoadEnumData;
        #endregion
        #region LoadIntData
        /// <summary>
        /// From here on, each load group keeps its own command, key parameter and reader.
        /// </summary>
        SQLiteCommand m_Command_LoadIntData;
        SQLiteParameter m_Parameter_LoadIntDataDBKey;
        SQLiteDataReader m_Reader_LoadIntData;
        #endregion
        #region LoadMinMaxConstraintData
        SQLiteCommand m_Command_LoadMinMaxConstraintData;
        SQLiteParameter m_Parameter_LoadMinMaxConstraintDataDBKey;
        SQLiteDataReader m_Reader_LoadMinMaxConstraintData;
        #endregion
        #region LoadBlackLittermanViewData
        SQLiteCommand m_Command_LoadBlackLittermanViewCollectionData;
        /// <summary>
        /// Parameter names such as this one are used exactly as spelled.
        /// </summary>
        SQLiteParameter m_Parameter_LoadBlackLittermanViewCollectionDataParenDBKey;
        SQLiteDataReader m_Reader_LoadBlackLittermanViewCollectionData;
        SQLiteCommand m_Command_LoadBlackLittermanView;
        SQLiteParameter m_Parameter_LoadBlackLittermanViewParentDBKey;
        SQLiteDataReader m_Reader_LoadBlackLittermanView;
        SQLiteCommand m_Command_LoadBlackLittermanViewSelectAssetList;
        SQLiteParameter m_Parameter_LoadBlackLittermanViewCollectionParentDBKey;
        SQLiteDataReader m_Reader_LoadBlackLittermanViewSelectAssetList;
        SQLiteCommand m_Command_LoadBlackLittermanViewSelectIndicatorList;
        SQLiteParameter m_Parameter_LoadBlackLittermanViewSelectIndicatorListParenDBKey;
        SQLiteDataReader m_Reader_LoadBlackLittermanViewSelectIndicatorList;
        #endregion
        #region LoadCollectionData
        SQLiteCommand m_Command_LoadCollectionData;
        SQLiteParameter m_Parameter_LoadCollectionDataDBKey;
        SQLiteDataReader m_Reader_LoadCollectionData;
        SQLiteCommand m_Command_LoadCollectionDataSelectEntries;
        SQLiteParameter m_Parameter_LoadCollectionDataSelectEntriesParentDBKey;
        SQLiteDataReader m_Reader_LoadCollectionDataSelectEntries;
        #endregion
        #region FillCollectionData
        SQLiteCommand m_Command_FillCollectionData;
        SQLiteParameter m_Parameter_FillCollectionDataDBKey;
        SQLiteDataReader m_Reader_FillCollectionData;
        SQLiteCommand m_Command_FillCollectionDataSelectEntries;
        SQLiteParameter m_Parameter_FillCollectionDataSelectEntriesParentDBKey;
        SQLiteDataReader m_Reader_FillCollectionDataSelectEntries;
        #endregion
        #region LoadGroupDefinition
        SQLiteCommand m_Command_LoadGroupDefinition;
        SQLiteParameter m_Parameter_LoadGroupDefinitionDBKey;
        SQLiteDataReader m_Reader_LoadGroupDefinition;
        SQLiteCommand m_Command_LoadGroupDefinitionSelectEntries;
        SQLiteParameter m_Parameter_LoadGroupDefinitionSelectEntriesParentDBKey;
        SQLiteDataReader m_Reader_LoadGroupDefinitionSelectEntries;
        SQLiteCommand m_Command_LoadGroupDefinitionSelectEntryWeight;
        SQLiteParameter m_Parameter_LoadGroupDefinitionSelectEntryWeightParentDBKey;
        SQLiteParameter m_Parameter_LoadGroupDefinitionSelectEntryWeightModelDBKey;
        SQLiteDataReader m_Reader_LoadGroupDefinitionSelectEntryWeight;
        SQLiteCommand m_Command_LoadGroupDefinitionSelectEntrySelected;
        SQLiteParameter m_Parameter_LoadGroupDefinitionSelectEntrySelectedParentDBKey;
        SQLiteParameter m_Parameter_LoadGroupDefinitionSelectEntrySelectedModelDBKey;
        SQLiteDataReader m_Reader_LoadGroupDefinitionSelectEntrySelected;
        #endregion
        #region LoadPortfolioAsset
        SQLiteCommand m_Command_LoadPortfolioAsset;
        SQLiteParameter m_Parameter_LoadPortfolioAssetDBKey;
        SQLiteDataReader m_Reader_LoadPortfolioAsset;
        #endregion
        #region LoadConstraint
        SQLiteCommand m_Command_LoadConstraint;
        SQLiteParameter m_Parameter_LoadConstraintDBKey;
        SQLiteDataReader m_Reader_LoadConstraint;
        #endregion
        #region LoadMatrixData
        SQLiteCommand m_Command_LoadMatrixData;
        SQLiteParameter m_Parameter_LoadMatrixDataDBKey;
        SQLiteDataReader m_Reader_LoadMatrixData;
        #endregion
        #region LoadFile
        SQLiteCommand m_Command_LoadFile;
        SQLiteParameter m_Parameter_LoadFileDBKey;
        SQLiteDataReader m_Reader_LoadFile;
        #endregion
        #region LoadReturnEstimate
        SQLiteCommand m_Command_LoadReturnEstimates;
        SQLiteParameter m_Parameter_LoadReturnEstimatesDBKey;
        SQLiteDataReader m_Reader_LoadReturnEstimates;
        #endregion
        #region LoadRiskEstimate
        SQLiteCommand m_Command_LoadRiskEstimates;
        SQLiteParameter m_Parameter_LoadRiskEstimatesDBKey;
        SQLiteDataReader m_Reader_LoadRiskEstimates;
        #endregion
        #region LoadAttributesCollection
        SQLiteCommand m_Command_LoadAttributesCollection;
        SQLiteParameter m_Parameter_LoadAttributesCollectionDBKey;
        SQLiteDataReader m_Reader_LoadAttributesCollection;

        #endregion
        /// <summary>
        /// Only assigned when the constructor is called with saveSimulations set, so it can be
        /// null, which Dispose checks before releasing it.
        /// </summary>
        SQLiteConnection m_FileConnection;
        /// <summary>
        /// True only between a call to Open and the matching Close, so repeated calls to either do
        /// nothing.
        /// </summary>
        bool m_Open;

        //SOFTWARE VERSION
        int m_case_file_version = -1;
        /// <summary>
        /// Starts as the string "-1", alongside the integer case file version that also starts at
        /// -1.
        /// </summary>
        string m_software_version = "-1";

        //Derived Scenario Variable Flag, since some of them are derived and some are base.
        HashSet<ScenarioModel.Key> m_derivedScenarioVariables;
        //Derived Attributes flag
        HashSet<AttributesCollection<TAssetAttributeType>.Key> m_derivedAssetAttributes;
        //Derived Return Estimates
        HashSet<AssetReturnEstimates.Key> m_derivedReturnEstimates;
        //Derived Risk and Correlation Estimates
        HashSet<AssetRiskEstimates.Key> m_derivedRiskandCorrelationEstimates;
        //Same as above + loaded views
        HashSet<AssetRiskEstimates.Key> m_viewsCorrelationEstimates;
        //Derived Portfolio Attributes
        Dictionary<AttributesCollection<TPortfolioAttributeType>.Key, List<int>> m_derivedPortfolioAttributes;

        /// <summary>
        /// Not initialised in the constructor, so it stays null until something assigns it.
        /// </summary>
        private List<string> m_assetsWithMissingTimeSeries;

        //Speed Variables - For Indexing
        HashSet<ScenarioModel.SimulationKey> m_simulaltionMatrices;
       
        /// <summary>
        /// These three maps are not initialised in the constructor and stay null until assigned.
        /// </summary>
        Dictionary<long, string> m_assetDBKeyToAssetID;
        Dictionary<long, int> m_portfolioDBKeyToPortfolioID;
        Dictionary<long, long> m_groupDBKeyToGroupID;

        /// <summary>
        /// The model passed to the constructor, kept by reference.
        /// </summary>
        Model m_Model;
        
        string m_PermLocation;
        /// <summary>
        /// Only set when a new case is created; for an opened file it stays null.
        /// </summary>
        string m_TempLocation;
        #endregion




        #region constructor / destructor stuff

        /// <summary>
        /// Creates a new case file in a temporary location or opens an existing one.
        /// </summary>
        /// <param name="databaseLocation">Permanent Database Location</param>
        /// <param name="createNew">Create New(true) or Open Existing(false) connection</param>
        public SQLCasefile(string databaseLocation, bool createNew, bool saveSimulations, Model m)
        {
            // The model and the permanent path are stored first, whichever branch runs below.
            m_Model = m;
            m_PermLocation = databaseLocation;

            // The simulation connection is set up before the main one, so it exists when
            // CreateFileDatabaseTables runs in the createNew branch.
            if (saveSimulations)
            {
                // The path is copied one character at a time, leaving out the last four
                // characters.
                char[] array = databaseLocation.ToCharArray();
                StringBuilder sb = new StringBuilder();
                // Drops the last four characters, whatever they are: "case.wpa" becomes "case",
                // and with the suffix appended it becomes "case-Simulation.wpa". A path of four
                // characters or fewer gives just "-Simulation.wpa".
                for (int i = 0; i < array.Length - 4; i++)
                {
                    sb.Append(array[i]);
                }
                sb.Append("-Simulation.wpa");

                // The connection object is only constructed here and not opened.
                m_FileConnection = new SQLiteConnection("Data Source=" + sb.ToString() + ";");
            }

            if (createNew)
            {
                // Path.GetTempFileName creates an empty file in the user's temp folder and returns
                // its path, so a new case never writes to the permanent location at this stage.
                m_TempLocation = Path.GetTempFileName();

                m_MainConnection = new SQLiteConnection("Data Source=" + m_TempLocation + ";");
                // Tables must exist before the indices that refer to them, so this order matters.
                CreateMainDatabaseTables();
                CreateIndicies();

                // Uses the same flag that built m_FileConnection, so the simulation tables are
                // only created when that connection exists.
                if (saveSimulations)
                    CreateFileDatabaseTables();
            }
            else
            {
                //Read from existing file.  
                m_MainConnection = new SQLiteConnection("Data Source=" + m_PermLocation + ";");
            }
        }

        #region IDisposable Support
        private bool m_disposed = false;

        /// <summary>
        /// Standard dispose pattern: releases the connections, then tells the runtime not to run
        /// the finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Guards against a second release. The connections are also set to null, so later
            // checks see them as gone.
            if (!m_disposed)
            {
                // Release all managed resources.
                if (m_MainConnection != null)
                {
                    // Disposing the connection closes it if it is open, but m_Open is not reset
                    // here.
                    m_MainConnection.Dispose();
                    m_MainConnection = null;
                }
                if (m_FileConnection != null)
                {
                    m_FileConnection.Dispose();
                    m_FileConnection = null;
                }
            }

            // Set even on the first pass, so every later call to Dispose skips the release block.
            m_disposed = true;
        }

        /// <summary>
        /// Only runs if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~SQLCasefile()
        {
            Dispose(false);
        }

        #endregion

        /// <summary>
        /// Opens the main connection only when the flag says it is closed. Callers can call this
        /// freely before running commands.
        /// </summary>
        private void Open()
        {
            if (m_Open == false)
            {
                m_Open = true;
                m_MainConnection.Open();
            }
        }

        /// <summary>
        /// The mirror of Open: it closes only when the flag says the connection is open, then
        /// clears the flag.
        /// </summary>
        private void Close()
        {
            if (m_Open == true)
            {
                m_MainConnection.Close();
                m_Open = false;
            }
        }
        #endregion
    }
    #endregion
}
