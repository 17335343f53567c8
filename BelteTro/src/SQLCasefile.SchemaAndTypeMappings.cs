/*
 * Builds the SQLite schema for a case file and converts between .NET data types and the table or
 * type names stored in it. CreateMainDatabaseTables drops and recreates every table of the main
 * database in one transaction. CreateFileDatabaseTables does the same for the single blob table
 * reached through the separate file connection. CreateIndicies then adds indexes to the main
 * tables, so it has to run after the tables exist. Attributes, CollectionEntries and
 * ScenarioVariables name a value table as text, and ValueTableToType and TypeToValueTable convert
 * those names to and from types. The collection helpers and enum helpers turn closed
 * CollectionData types and stored enum text back into runtime values.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using BelteTroTypes;
using WPA30Messaging;

namespace BelteTro
{
    public partial class SQLCasefile : IPersistence, IDisposable
    {
        #region Schema creation
        /// <summary>
        /// Wipes and rebuilds the whole main schema: each table is dropped if present and created
        /// again, so any data already in the main database is lost. All statements run between an
        /// explicit BEGIN TRANSACTION and COMMIT on m_MainConnection, so the rebuild is written as
        /// one unit instead of each DROP and CREATE committing on its own. An exception from any
        /// statement leaves the method before COMMIT and Close run. CreateIndicies has to be called
        /// after this, because its indexes name these tables.
        /// </summary>
        private void CreateMainDatabaseTables()
        {
            /*****
             * Create database Table
             */
            this.Open();
            // The transaction is opened by plain SQL on this connection, so every later command
            // must also use m_MainConnection to be part of it.
            SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION;", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();
            //Recreate tables
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'FileInfo'; " +
                "CREATE TABLE 'FileInfo' ( Key TEXT PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, Value Text);",
                m_MainConnection);
            // FileInfo is a text key/value store. Because of PRIMARY KEY ON CONFLICT REPLACE,
            // inserting an existing Key overwrites that row instead of failing, so writing the
            // same setting twice keeps only the last value. A NULL Key fails the statement.
            command.ExecuteNonQuery();
            command.Dispose();

            // Each Assets row ties a ModelKey to three integer keys for its time series, return
            // estimate and risk estimate. No foreign keys are declared, so the schema does not
            // check that those keys point at existing rows. An insert with an existing DBKey
            // replaces the old row.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'Assets'; " +
                "CREATE TABLE 'Assets' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL," +
                "ModelKey TEXT," +
                "TimeSeriesDBKey INTEGER," +
                "ReturnEstimateDBKey INTEGER, " +
                "RiskEstimateDBKey INTEGER);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // Attributes can hold many rows per owner, because ParentDBKey is not unique and ID is
            // generated by AUTOINCREMENT. Each row reaches its value indirectly: ValueTable holds
            // a table name as text, such as BoolData, and ValueDBKey is the row key inside that
            // table.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'Attributes'; " +
                "CREATE TABLE 'Attributes' (ParentDBKey INTEGER NOT NULL ON CONFLICT FAIL," +
                "ID INTEGER PRIMARY KEY ON CONFLICT REPLACE AUTOINCREMENT UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, " +
                "ModelKey TEXT," +
                "ValueTable TEXT," +
                "ValueDBKey INTEGER);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // A view row holds only three integer keys (ViewDBKey, ConfidenceDBKey,
            // CollectionDBKey) that refer to rows stored in other tables.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'BlackLittermanView'; " +
                "CREATE TABLE 'BlackLittermanView' ( DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, " +
                "ViewDBKey INTEGER, " +
                "ConfidenceDBKey INTEGER, " +
                "CollectionDBKey INTEGER);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // BoolData is the only table whose Dependents column declares DEFAULT 0. In the other
            // value tables, an insert that omits Dependents stores NULL.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'BoolData'; " +
                "CREATE TABLE 'BoolData' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, " +
                "Value BOOLEAN," +
                "Dependents BOOLEAN DEFAULT 0" +
                ");",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // One row per collection. Type is a text column, the same form that
            // GetCollectionDataType returns and GetCollectionDataTypeFromString reads.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'CollectionData'; " +
                    "CREATE TABLE 'CollectionData' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, Type TEXT, Dependents BOOLEAN);",
                    m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // CollectionEntries has no primary key or unique constraint, so the same (ParentDBKey,
            // DBKey) pair can be stored more than once. Each row ties one entry to its parent
            // collection and names, in ValueTable, the table where a row with that DBKey is
            // stored. TypeToValueTable also maps BlackLittermanViewCollection to this table name.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'CollectionEntries'; " +
                    "CREATE TABLE 'CollectionEntries' (ParentDBKey INTEGER NOT NULL ON CONFLICT FAIL,DBKey INTEGER NOT NULL ON CONFLICT FAIL,ModelKey TEXT, ValueTable TEXT);",
                    m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // The table name has to be quoted because CONSTRAINT is an SQL keyword; the index
            // statement in CreateIndicies quotes it as well. A row can refer to one or two other
            // rows through ActsOnDBKey and ActsOnTwoDBKey, and it stores Operator and ValueType as
            // text and a REAL Value.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'Constraint'; " +
                    "CREATE TABLE 'Constraint' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, Identifier INTEGER, Type TEXT, ActsOnDBKey INTEGER, ActsOnTwoDBKey INTEGER, Operator TEXT, ValueType TEXT, Value REAL);",
                    m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'DateData'; " +
                "CREATE TABLE 'DateData' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,Value BLOB,Dependents BOOLEAN);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'DoubleData'; " +
                "CREATE TABLE 'DoubleData' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,Value REAL,Dependents BOOLEAN);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'EnumData'; " +
                "CREATE TABLE 'EnumData' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,Value BOOLEAN, Type TEXT,Dependents BOOLEAN);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'GroupDefinition'; " +
                    "CREATE TABLE 'GroupDefinition' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, ModelKey TEXT, StrongGroup BOOLEAN);",
                    m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'IntData'; " +
                "CREATE TABLE 'IntData' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,Value INTEGER,Dependents BOOLEAN);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // A matrix is stored whole in one BLOB alongside Size, Dimensions text, a Simulation
            // flag and Type, rather than as one row per element.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'MatrixData'; " +
                "CREATE TABLE 'MatrixData' ( DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, " +
                "Value BLOB, " +
                "Size INTEGER, " +
                "Dimensions TEXT, " +
                "Simulation BOOLEAN, " +
                "Type TEXT, " +
                "Dependents BOOLEAN);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // Each row holds one Min/Max REAL pair tied to an asset through AssetDBKey.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'MinMaxConstraint'; " +
                "CREATE TABLE 'MinMaxConstraint' ( DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL," +
                "AssetDBKey INTEGER, " +
                "Min REAL," +
                "Max REAL);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // PortfolioAssets stores only keys: each row pairs an AssetDBKey with a WeightDBKey,
            // and both are integers that refer to rows elsewhere.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'PortfolioAssets'; " +
                "CREATE TABLE 'PortfolioAssets' ( DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL," +
                "AssetDBKey INTEGER," +
                "WeightDBKey INTEGER);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'Portfolios'; " +
                "CREATE TABLE 'Portfolios' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,ModelKey TEXT, PortfolioAssetsDBKey INTEGER, TimeSeriesDBKey INTEGER, Dependents BOOLEAN);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // This table is keyed by the text ModelKey instead of an integer DBKey. With ON
            // CONFLICT REPLACE there is at most one row per ModelKey, and a second insert for the
            // same key overwrites the first. As in Attributes, the value is found through
            // ValueTable plus ValueDBKey.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'ScenarioVariables'; " +
                "CREATE TABLE 'ScenarioVariables' (ModelKey TEXT PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, ValueTable TEXT, ValueDBKey INTEGER);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'StringData'; " +
                "CREATE TABLE 'StringData' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, Value TEXT, Dependents BOOLEAN);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'TimeSeries'; " +
                "CREATE TABLE 'TimeSeries' ( DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,ModelKey TEXT,Source TEXT);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // TimeSeriesData has its own AUTOINCREMENT ID and a ParentDBKey that is not unique, so
            // one TimeSeries row can own several Frequency/DatabaseID rows.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'TimeSeriesData'; " +
                "CREATE TABLE 'TimeSeriesData' ( ParentDBKey INTEGER, Frequency TEXT, DatabaseID TEXT,ID INTEGER PRIMARY KEY AUTOINCREMENT);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'Cashflow'; " +
                "CREATE TABLE 'Cashflow' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,ContributionsDBKey INTEGER,DisbursementsDBKey INTEGER, StartDateDBKey INTEGER,Type TEXT);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'DerivedData'; " +
                "CREATE TABLE 'DerivedData' (DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL,Dirty BOOLEAN);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // DataStorage has the same columns as FileData in CreateFileDatabaseTables (DBKey, a
            // BLOB Value and Size), but it lives in the main database.
            command = new SQLiteCommand("DROP TABLE IF EXISTS 'DataStorage'; " +
                "CREATE TABLE 'DataStorage' ( DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, Value BLOB, Size INTEGER);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("DROP TABLE IF EXISTS 'Versioning'; " +
                "CREATE TABLE 'Versioning' ( DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, Value TEXT);",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // COMMIT makes every DROP and CREATE above durable together. Close runs only after it
            // succeeds.
            command = new SQLiteCommand("COMMIT;",
                m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();
            Close();
        }
        /// <summary>
        /// Builds the one-table schema of the second database behind m_FileConnection, dropping any
        /// existing FileData first, so its contents are lost. It opens and closes that connection
        /// itself instead of going through Open and Close, and it runs a single statement without
        /// an explicit transaction. The using block disposes the command even if ExecuteNonQuery
        /// throws, but Close is then skipped.
        /// </summary>
        private void CreateFileDatabaseTables()
        {
            //Open and close database
            m_FileConnection.Open();
            using (SQLiteCommand command = new SQLiteCommand(
                "DROP TABLE IF EXISTS 'FileData'; " +
                "CREATE TABLE 'FileData' ( DBKey INTEGER PRIMARY KEY ON CONFLICT REPLACE UNIQUE ON CONFLICT REPLACE NOT NULL ON CONFLICT FAIL, Value BLOB, Size INTEGER);",
                m_FileConnection))
            {
                command.ExecuteNonQuery();
            }
            m_FileConnection.Close();
        }
        /// <summary>
        /// Adds indexes on the key and parent-key columns of the main tables. Each statement runs
        /// on its own, with no transaction around them. None of them uses IF NOT EXISTS, so an
        /// index name that already exists makes the call fail. Running it right after
        /// CreateMainDatabaseTables works because dropping a table also drops its indexes.
        /// </summary>
        private void CreateIndicies()
        {
            Open();
            SQLiteCommand command = new SQLiteCommand("CREATE UNIQUE INDEX AssetsIndex on Assets(DBKey ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // Attributes, CollectionEntries and TimeSeriesData get non-unique indexes on
            // ParentDBKey because several rows share one parent. A UNIQUE index would reject those
            // repeated values.
            command = new SQLiteCommand("CREATE INDEX AttributesIndex on Attributes(ParentDBKey ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX BoolDataIndex on BoolData('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX DateDataIndex on DateData('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX StringDataIndex on StringData('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX IntDataIndex on IntData('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX EnumDataIndex on EnumData('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX MatrixDataIndex on MatrixData('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX CollectionDataIndex on CollectionData('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE INDEX CollectionEntriesIndex on CollectionEntries(ParentDBKey ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // 'Constraint' is quoted here as in its CREATE TABLE. Unlike the other DBKey indexes,
            // this one is not declared UNIQUE.
            command = new SQLiteCommand("CREATE INDEX ConstraintIndex on 'Constraint'('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX GroupDefinitionIndex on GroupDefinition('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX MinMaxConstraintIndex on MinMaxConstraint('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX PortfolioAssetsIndex on PortfolioAssets('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX PortfoliosIndex on Portfolios('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            // ScenarioVariables has no DBKey column, so its index is on ModelKey, its text primary
            // key.
            command = new SQLiteCommand("CREATE UNIQUE INDEX ScenarioVariablesIndex on ScenarioVariables('ModelKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE UNIQUE INDEX TimeSeriesIndex on TimeSeries('DBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SQLiteCommand("CREATE INDEX TimeSeriesDataIndex on TimeSeriesData('ParentDBKey' ASC)", m_MainConnection);
            command.ExecuteNonQuery();
            command.Dispose();

            Close();
        }
        #endregion
        #region Datatype Mappings
        /// <summary>
        /// Maps a value-table name to the .NET type stored there, using exact, case-sensitive
        /// string comparison. Any other name, including null or an empty string, throws
        /// NotImplementedException. TypeToValueTable reverses it over the same 13 names. Two pairs
        /// are spelled differently: "CollectionEntries" maps to BlackLittermanViewCollection and
        /// "PortfolioAssets" maps to PortfolioAsset.
        /// </summary>
        private Type ValueTableToType(string valueTable)
        {
            Type type = null;
            if (valueTable == "BoolData")
            {
                type = typeof(BoolData);
            }
            else if (valueTable == "DoubleData")
            {
                type = typeof(DoubleData);
            }
            else if (valueTable == "DateData")
            {
                type = typeof(DateData);
            }
            else if (valueTable == "StringData")
            {
                type = typeof(StringData);
            }
            else if (valueTable == "EnumData")
            {
                type = typeof(EnumData);
            }
            else if (valueTable == "IntData")
            {
                type = typeof(IntData);
            }
            else if (valueTable == "MatrixData")
            {
                type = typeof(MatrixData);
            }
            else if (valueTable == "CollectionData")
            {
                // For CollectionData only the open generic definition CollectionData<,> is
                // returned, because the table name does not tell which key and value types the
                // collection uses. That type cannot be instantiated until its type arguments are
                // supplied, for example by the closed type that GetCollectionDataTypeFromString
                // returns.
                type = typeof(CollectionData<LongKey, ObjectModelData>).GetGenericTypeDefinition();
            }
            else if (valueTable == "GroupDefinition")
            {
                type = typeof(GroupDefinition);
            }
            else if (valueTable == "MinMaxConstraint")
            {
                type = typeof(MinMaxConstraint);
            }
            else if (valueTable == "CollectionEntries")
            {
                type = typeof(BlackLittermanViewCollection);
            }
            else if (valueTable == "Constraint")
            {
                type = typeof(Constraint);
            }
            else if (valueTable == "PortfolioAssets")
            {
                type = typeof(PortfolioAsset);
            }
            else
            {
                throw new NotImplementedException();
            }
            return type;
        }
        /// <summary>
        /// Reverses ValueTableToType by comparing t with each listed type for exact equality, so a
        /// subclass of a listed type does not match and throws NotImplementedException like any
        /// other unlisted type. A null t fails every equality check and then throws
        /// NullReferenceException at t.IsGenericType.
        /// </summary>
        private string TypeToValueTable(Type t)
        {
            string valueTable = "";
            if (t == typeof(BoolData))
            {
                valueTable = "BoolData";
            }
            else if (t == typeof(DoubleData))
            {
                valueTable = "DoubleData";
            }
            else if (t == typeof(DateData))
            {
                valueTable = "DateData";
            }
            else if (t == typeof(StringData))
            {
                valueTable = "StringData";
            }
            else if (t == typeof(EnumData))
            {
                valueTable = "EnumData";
            }
            else if (t == typeof(IntData))
            {
                valueTable = "IntData";
            }
            else if (t == typeof(MatrixData))
            {
                valueTable = "MatrixData";
            }
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(CollectionData<LongKey, ObjectModelData>).GetGenericTypeDefinition())
            {
                // Any closed CollectionData<K,V> matches by its generic definition; for example
                // CollectionData<Asset.Key, DoubleData> gives "CollectionData". The open
                // definition returned by ValueTableToType matches too, because it is generic and
                // its definition is itself, so the two methods round-trip.
                valueTable = "CollectionData";
            }
            else if (t == typeof(GroupDefinition))
            {
                valueTable = "GroupDefinition";
            }
            else if (t == typeof(MinMaxConstraint))
            {
                valueTable = "MinMaxConstraint";
            }
            else if (t == typeof(BlackLittermanViewCollection))
            {
                valueTable = "CollectionEntries";
            }
            else if (t == typeof(Constraint))
            {
                valueTable = "Constraint";
            }
            else if (t == typeof(PortfolioAsset))
            {
                valueTable = "PortfolioAssets";
            }
            else
            {
                throw new NotImplementedException();
            }
            return valueTable;
        }
        /// <summary>
        /// Returns the short name that says which closed CollectionData&lt;K,V&gt; obj is. An
        /// object that is not a CollectionData at all gets an empty string instead of an error. A
        /// CollectionData whose key/value pairing is not listed throws NotImplementedException, and
        /// a null obj throws NullReferenceException at GetType(). GetCollectionDataTypeFromString
        /// reverses the same 18 names, so a new pairing has to be added to both methods.
        /// </summary>
        private string GetCollectionDataType(ObjectModelData obj)
        {
            string type = "";
            // In this check, CollectionData<LongKey, ObjectModelData> only supplies the open
            // definition to compare against. The inner branches then compare the exact closed
            // type, so each key/value pairing needs its own branch.
            if (obj.GetType().IsGenericType && obj.GetType().GetGenericTypeDefinition() == typeof(CollectionData<LongKey, ObjectModelData>).GetGenericTypeDefinition())
            {
                if (obj.GetType() == typeof(CollectionData<MinMaxConstraint.Key, MinMaxConstraint>))
                {
                    type = "MinMaxConstraints";

                }
                else if (obj.GetType() == typeof(CollectionData<LongKey, Constraint>))
                {
                    type = "Constraints";
                }
                else if (obj.GetType() == typeof(CollectionData<LongKey, GroupDefinition>))
                {
                    type = "GroupDefinitions";
                }
                else if (obj.GetType() == typeof(CollectionData<Asset.Key, PortfolioAsset>))
                {
                    // "PortfolioAssets" is also a table name in TypeToValueTable. The two sets of
                    // names are separate and only share this spelling.
                    type = "PortfolioAssets";
                }
                else if (obj.GetType() == typeof(CollectionData<Asset.Key, DoubleData>))
                {
                    type = "AssetToDoubleData";
                }
                else if (obj.GetType() == typeof(CollectionData<DateTimeKey, DoubleData>))
                {
                    type = "DateTimeKeyToDoubleData";
                }
                else if (obj.GetType() == typeof(CollectionData<LongKey, DoubleData>))
                {
                    type = "LongKeyToDoubleData";
                }
                else if (obj.GetType() == typeof(CollectionData<LongKey, IntData>))
                {
                    type = "LongKeyToIntData";
                }
                else if (obj.GetType() == typeof(CollectionData<LongKey, StringData>))
                {
                    type = "LongKeyToStringData";
                }
                else if (obj.GetType() == typeof(CollectionData<LongKey, BoolData>))
                {
                    type = "LongKeyToBoolData";
                }
                else if (obj.GetType() == typeof(CollectionData<StringKey, StringData>))
                {
                    type = "StringKeyToStringData";
                }
                else if (obj.GetType() == typeof(CollectionData<StringKey, DoubleData>))
                {
                    type = "StringKeyToDoubleData";
                }
                else if (obj.GetType() == typeof(CollectionData<DoubleKey, DoubleData>))
                {
                    type = "DoubleKeyToDoubleData";
                }
                else if (obj.GetType() == typeof(CollectionData<LongKey, DateData>))
                {
                    type = "LongKeyToDateData";
                }
                else if (obj.GetType() == typeof(CollectionData<StringKey, EnumData>))
                {
                    type = "StringKeyToEnumData";
                }
                else if (obj.GetType() == typeof(CollectionData<TimeSeriesSourceKey, StringData>))
                {
                    type = "TimeSeriesLocations";
                }
                else if (obj.GetType() == typeof(CollectionData<ScenarioModel.SimulationKey, MatrixData>))
                {
                    type = "SimulationMatrices";
                }
                else if (obj.GetType() == typeof(CollectionData<Asset.Key, StringData>))
                {
                    type = "AssetToStringData";
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            return type;
        }
        /// <summary>
        /// Reverses GetCollectionDataType with exact, case-sensitive matches; for example
        /// "LongKeyToDoubleData" gives CollectionData&lt;LongKey, DoubleData&gt;. Unlike that
        /// method it has no empty-string result: an empty string, null or any unknown name throws
        /// NotImplementedException.
        /// </summary>
        private Type GetCollectionDataTypeFromString(string t)
        {
            Type type;
            if (t == "MinMaxConstraints")
            {
                type = typeof(CollectionData<MinMaxConstraint.Key, MinMaxConstraint>);

            }
            else if (t == "Constraints")
            {
                type = typeof(CollectionData<LongKey, Constraint>);
            }
            else if (t == "GroupDefinitions")
            {
                type = typeof(CollectionData<LongKey, GroupDefinition>);
            }
            else if (t == "PortfolioAssets")
            {
                type = typeof(CollectionData<Asset.Key, PortfolioAsset>);
            }
            else if (t == "AssetToDoubleData")
            {
                type = typeof(CollectionData<Asset.Key, DoubleData>);
            }
            else if (t == "DateTimeKeyToDoubleData")
            {
                type = typeof(CollectionData<DateTimeKey, DoubleData>);
            }
            else if (t == "LongKeyToDoubleData")
            {
                type = typeof(CollectionData<LongKey, DoubleData>);
            }
            else if (t == "LongKeyToIntData")
            {
                type = typeof(CollectionData<LongKey, IntData>);
            }
            else if (t == "LongKeyToStringData")
            {
                type = typeof(CollectionData<LongKey, StringData>);
            }
            else if (t == "LongKeyToBoolData")
            {
                type = typeof(CollectionData<LongKey, BoolData>);
            }
            else if (t == "StringKeyToStringData")
            {
                type = typeof(CollectionData<StringKey, StringData>);
            }
            else if (t == "StringKeyToDoubleData")
            {
                type = typeof(CollectionData<StringKey, DoubleData>);
            }
            else if (t == "DoubleKeyToDoubleData")
            {
                type = typeof(CollectionData<DoubleKey, DoubleData>);
            }
            else if (t == "LongKeyToDateData")
            {
                type = typeof(CollectionData<LongKey, DateData>);
            }
            else if (t == "StringKeyToEnumData")
            {
                type = typeof(CollectionData<StringKey, EnumData>);
            }
            else if (t == "TimeSeriesLocations")
            {
                type = typeof(CollectionData<TimeSeriesSourceKey, StringData>);
            }
            else if (t == "SimulationMatrices")
            {
                type = typeof(CollectionData<ScenarioModel.SimulationKey, MatrixData>);
            }
            else if (t == "AssetToStringData")
            {
                type = typeof(CollectionData<Asset.Key, StringData>);
            }
            else
            {
                throw new NotImplementedException();
            }
            return type;
        }
        /// <summary>
        /// Parses enum text read from the case file. When m_case_file_version differs from the
        /// latest case-file version, the value is first passed by ref to ConvertLegacyStringValues,
        /// so Enum.Parse sees whatever text that call leaves. m_case_file_version therefore has to
        /// be set for the open file before this runs.
        /// </summary>
        private object ConvertStringToEnum(Type enumType, string value)
        {
            if (m_case_file_version != (int)TVersioning.LatestCaseFileVersion)
            {
                ConvertLegacyStringValues(enumType, ref value);
            }
            // Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name;
            // it also accepts numeric text. The result is a boxed value of enumType that callers
            // have to cast.
            return Enum.Parse(enumType, value);
        }
        /// <summary>
        /// Does the same version check and legacy step as the overload above, but calls
        /// Enum.TryParse. An unknown name therefore returns false and sets output to default(TEnum)
        /// instead of throwing. The struct constraint is the one TryParse requires.
        /// </summary>
        private bool ConvertStringToEnum<TEnum>(string value, out TEnum output) where TEnum : struct
        {
            if (m_case_file_version != (int)TVersioning.LatestCaseFileVersion)
            {
                ConvertLegacyStringValues(typeof(TEnum), ref value);
            }
            return Enum.TryParse<TEnum>(value, out output);
        }
        #endregion
    }
}
