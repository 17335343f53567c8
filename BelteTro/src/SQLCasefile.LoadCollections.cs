/*
 * Rebuilds persisted model objects from the SQLite case file by database key. Each loader builds
 * its parameterized command on the shared main connection on first use, keeps the command and
 * parameter in fields, and later calls only rebind the key before running it again. Generic
 * collections are restored in two steps: the type name stored in CollectionData selects an empty
 * typed collection, then each CollectionEntries row under that parent is loaded through
 * LoadObjectModelData and added under a key parsed from its pipe-separated ModelKey. The
 * constraint and group loaders resolve stored asset identifiers against the model's SelectedAssets
 * and drop entries whose asset is not selected there.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;

using System.Data;
using SoldaNor;

namespace BelteTro
{
    public partial class SQLCasefile : IPersistence, IDisposable
    {
        #region Data Loading
        /// <summary>
        /// Returns null when no row has this key, and hasDependents then stays false; otherwise
        /// hasDependents comes from the Dependents column.
        /// </summary>
        private BelteTroTypes.IntData LoadIntData( System.Int64 valueDBKey, out System.Boolean hasDependents )
        {
            // The command and its parameter are cached in fields, so only the first call builds
            // them and every later call just sets the parameter value.
            if ( null == m_Command_LoadIntData ) {
              m_Command_LoadIntData = new SQLiteCommand( "SELECT Value,Dependents FROM IntData WHERE DBKey =@DBKey;", m_MainConnection );
                m_Parameter_LoadIntDataDBKey = new SQLiteParameter( "@DBKey" );
                m_Command_LoadIntData.Parameters.Add( m_Parameter_LoadIntDataDBKey );
            }
            m_Parameter_LoadIntDataDBKey.Value = valueDBKey;

            hasDependents = false;
            BelteTroTypes.IntData result = null;
            m_Reader_LoadIntData = m_Command_LoadIntData.ExecuteReader();
            if ( m_Reader_LoadIntData.Read() ) {
                  int valueAsInt = m_Reader_LoadIntData.GetInt32( 0 ); // 0 = Value
                  // int.MinValue is the stored marker for an empty value: a stored -2147483648
                  // yields a parameterless IntData, and any other number, for example 42, yields
                  // IntData(42).
                  if ( int.MinValue != valueAsInt ) {
                      result = new BelteTroTypes.IntData( valueAsInt );
                  }
                  else {
                      result = new BelteTroTypes.IntData(); // Null
                  }
                  hasDependents = m_Reader_LoadIntData.GetBoolean( 1 ); // 1 = Dependents
            }
            // The reader is closed whether or not a row was found, so the reader field is not left
            // open for the next call.
            m_Reader_LoadIntData.Close();
            return result;
        }


        /// <summary>
        /// Returns null in three cases: no row for the key, an AssetDBKey missing from
        /// m_assetDBKeyToAssetID, or an asset that is not in SelectedAssets. hasDependents is
        /// always false here.
        /// </summary>
        private MinMaxConstraint LoadMinMaxConstraint( System.Int64 valueDBKey, out System.Boolean hasDependents )
        {
            if ( null == m_Command_LoadMinMaxConstraintData ) {
                m_Command_LoadMinMaxConstraintData = new SQLiteCommand( "SELECT AssetDBKey,Min,Max FROM MinMaxConstraint WHERE DBKey =@DBKey;", m_MainConnection );
                m_Parameter_LoadMinMaxConstraintDataDBKey = new SQLiteParameter( "@DBKey" );
                m_Command_LoadMinMaxConstraintData.Parameters.Add( m_Parameter_LoadMinMaxConstraintDataDBKey );
            }
            m_Parameter_LoadMinMaxConstraintDataDBKey.Value = valueDBKey;

            hasDependents = false;
            MinMaxConstraint result = null;
            m_Reader_LoadMinMaxConstraintData = m_Command_LoadMinMaxConstraintData.ExecuteReader();
            if ( m_Reader_LoadMinMaxConstraintData.Read() ) {
                // Column 0 holds the asset's database key, not its identifier; the identifier
                // comes from the m_assetDBKeyToAssetID map.
                System.Int64 assetKey = m_Reader_LoadMinMaxConstraintData.GetInt64( 0 );
                if ( m_assetDBKeyToAssetID.ContainsKey( assetKey ) ) {
                    string assetID = m_assetDBKeyToAssetID[assetKey];
                    // Lookup uses Asset.Key with 0 as its integer part, so a selected asset held
                    // under any other integer part is not found and the constraint is dropped.
                    if ( m_Model.AssetModel.SelectedAssets.Contains( new Asset.Key( assetID, 0 ) ) ) {
                        result = new MinMaxConstraint();
                        result.Asset = m_Model.AssetModel.SelectedAssets[new Asset.Key( assetID, 0 )];
                        // The asset is registered as a critical dependant as soon as it is
                        // attached, before Min and Max are read.
                        result.AddCriticalDependant( result.Asset );

                        // Columns 1 and 2 are Min and Max in the order of the SELECT list.
                        result.Min = m_Reader_LoadMinMaxConstraintData.GetDouble( 1 );
                        result.Max = m_Reader_LoadMinMaxConstraintData.GetDouble( 2 );
                    }
                }
            }
            m_Reader_LoadMinMaxConstraintData.Close();
            return result;
        }

        #region BLView
        /// <summary>
        /// Loads every view stored under this parent key, using each entry's ModelKey as its
        /// numeric key, and returns them in ascending key order. An empty collection, not null, is
        /// returned when there are no entries, and hasDependents is always false.
        /// </summary>
        private BlackLittermanViewCollection LoadBlackLittermanViewCollection( System.Int64 valueDBKey, out System.Boolean hasDependents )
        {
            if ( null == m_Command_LoadBlackLittermanViewCollectionData ) {
                m_Command_LoadBlackLittermanViewCollectionData = new SQLiteCommand( 
                    "SELECT DBKey, ModelKey FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey;", m_MainConnection );
                m_Parameter_LoadBlackLittermanViewCollectionDataParenDBKey = new SQLiteParameter( "@ParentDBKey" );
                m_Command_LoadBlackLittermanViewCollectionData.Parameters.Add( m_Parameter_LoadBlackLittermanViewCollectionDataParenDBKey );

            }
            // The collection's own DBKey is the ParentDBKey of its entries.
            long parentDBKey = valueDBKey;
            m_Parameter_LoadBlackLittermanViewCollectionDataParenDBKey.Value = parentDBKey;

            hasDependents = false;
            BlackLittermanViewCollection result = null;
            result = new BlackLittermanViewCollection();
            m_Reader_LoadBlackLittermanViewCollectionData = m_Command_LoadBlackLittermanViewCollectionData.ExecuteReader();
            List<BlackLittermanView> allViews = new List<BlackLittermanView>();
            List<long> allKeys = new List<long>();
            while ( m_Reader_LoadBlackLittermanViewCollectionData.Read() ) {
                // ModelKey is stored as text and must parse as a long; otherwise long.Parse throws
                // and the load stops.
                allKeys.Add( long.Parse( m_Reader_LoadBlackLittermanViewCollectionData.GetString( 1 ) ) );
                // Each view is loaded through LoadObjectModelData from the entry's DBKey while
                // this reader is still positioned on the row.
                allViews.Add( (BlackLittermanView)(object)LoadObjectModelData( typeof( BlackLittermanView ), m_Reader_LoadBlackLittermanViewCollectionData.GetInt64( 0 ) ) );
            }
            m_Reader_LoadBlackLittermanViewCollectionData.Close();
            // BLView Collection needs to be ordered by Key. Entries are not retrieved ordered by key.
            // Kind of a hack to do the ordering here, but knows it is handled SQl ordering doesn't work
            List<BlackLittermanView> orderedViews = new List<BlackLittermanView>();
            List<BelteTroTypes.LongKey> orderedKeys = new List<BelteTroTypes.LongKey>();
            // Selection sort: each pass takes the smallest remaining key, moves it and its view to
            // the ordered lists, and removes both from the source lists. Example: keys [3, 1, 2]
            // are taken as 1 (index 1), then 2, then 3. Because the comparison is strict, equal
            // keys keep the order in which they were read.
            while ( allKeys.Count > 0 ) {
                // If every remaining key equals long.MaxValue, no comparison succeeds, so ix stays
                // 0 and min already holds that key, which still picks a valid entry.
                long min = long.MaxValue;
                int ix = 0;
                for ( int i = 0; i < allKeys.Count; i++ ) {
                    if ( allKeys[i] < min ) {
                        min = allKeys[i];
                        ix = i;
                    }
                }
                // allViews and allKeys are parallel lists, so the same index removes a view and
                // its key together.
                orderedViews.Add( allViews[ix] );
                // The long is converted to LongKey by the explicit conversion defined on LongKey.
                orderedKeys.Add( (BelteTroTypes.LongKey)min );
                allViews.RemoveAt( ix );
                allKeys.RemoveAt( ix );
            }
            // Entries are added in ascending key order; the ordered lists have equal length
            // because they are filled in the same pass.
            for ( int i = 0; i < orderedViews.Count; i++ ) {
                result.Dictionary.Add( orderedKeys[i], orderedViews[i] );
            }
            return result;
        }

        /// <summary>
        /// Reads the keys of three child records (view value, confidence and the asset indicator
        /// collection), then loads each one. Returns null when no row has this key, and
        /// hasDependents is always false.
        /// </summary>
        private BlackLittermanView LoadBlackLittermanView( System.Int64 valueDBKey, out System.Boolean hasDependents )
        {
            if ( null == m_Command_LoadBlackLittermanView ) {
                m_Command_LoadBlackLittermanView = new SQLiteCommand( "SELECT ViewDBKey,ConfidenceDBKey,CollectionDBKey FROM BlackLittermanView WHERE DBKey =@DBKey;",
                    m_MainConnection );
                m_Parameter_LoadBlackLittermanViewParentDBKey = new SQLiteParameter( "@DBKey" );
                m_Command_LoadBlackLittermanView.Parameters.Add( m_Parameter_LoadBlackLittermanViewParentDBKey );

            }
            long parentDBKey = valueDBKey;
            m_Parameter_LoadBlackLittermanViewParentDBKey.Value = parentDBKey;

            hasDependents = false;
            BlackLittermanView result = null;
            m_Reader_LoadBlackLittermanView = m_Command_LoadBlackLittermanView.ExecuteReader();
            if ( m_Reader_LoadBlackLittermanView.Read() ) {
                result = new BlackLittermanView();
                System.Int64 viewDBKey = m_Reader_LoadBlackLittermanView.GetInt64( 0 );
                System.Int64 confDBKey = m_Reader_LoadBlackLittermanView.GetInt64( 1 );
                System.Int64 assetViewIndicatorDBKey = m_Reader_LoadBlackLittermanView.GetInt64( 2 );
                // The reader is closed before the nested LoadObjectModelData calls below, which
                // run their own commands on the same connection.
                m_Reader_LoadBlackLittermanView.Close();


                // The indicator collection is stored as a generic StringKey-to-EnumData collection
                // and is loaded through the general loader.
                BelteTroTypes.CollectionData<BelteTroTypes.StringKey, BelteTroTypes.EnumData> assetViewInd 
                    = (BelteTroTypes.CollectionData<BelteTroTypes.StringKey, BelteTroTypes.EnumData>)(object)LoadObjectModelData( typeof( BelteTroTypes.CollectionData<BelteTroTypes.StringKey, BelteTroTypes.EnumData> ), assetViewIndicatorDBKey );
                foreach ( KeyValuePair<BelteTroTypes.StringKey, BelteTroTypes.EnumData> assetVI in assetViewInd.Dictionary ) {
                    // The StringKey's m_Value string is passed as the asset identifier, and the
                    // enum stored in EnumData is cast to BlackLittermanView.ViewIndicator.
                    result.SetAssetViewIndicator( assetVI.Key.m_Value, (BlackLittermanView.ViewIndicator)assetVI.Value.Value.Value );
                }

                BelteTroTypes.DoubleData viewAsDD = (BelteTroTypes.DoubleData)(object)LoadObjectModelData( typeof( BelteTroTypes.DoubleData ), viewDBKey );
                BelteTroTypes.DoubleData confDD = (BelteTroTypes.DoubleData)(object)LoadObjectModelData( typeof( BelteTroTypes.DoubleData ), confDBKey );
                // View and Confidence are assigned after all asset indicators have been set.
                result.View = viewAsDD;
                result.Confidence = confDD;
            }
            else {
                // With no row, the reader is closed here instead, so it is closed on both
                // branches.
                m_Reader_LoadBlackLittermanView.Close();
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Returns null when CollectionData has no row for the key. Otherwise it creates the typed
        /// collection named by the Type column, loads every entry under this key and sets
        /// hasDependents to true. Unlike FillCollectionData, entries whose loaded value is null are
        /// still passed on to be added.
        /// </summary>
        private BelteTroTypes.ObjectModelData LoadCollectionData( System.Int64 valueDBKey, out System.Boolean hasDependents )
        {
            if ( null == m_Command_LoadCollectionData ) {
                m_Command_LoadCollectionData = new SQLiteCommand( "SELECT Type, Dependents FROM CollectionData WHERE DBKey =@DBKey;", m_MainConnection );
                m_Parameter_LoadCollectionDataDBKey = new SQLiteParameter( "@DBKey" );
                m_Command_LoadCollectionData.Parameters.Add( m_Parameter_LoadCollectionDataDBKey );
            }
            m_Parameter_LoadCollectionDataDBKey.Value = valueDBKey;

            hasDependents = false;
            BelteTroTypes.ObjectModelData result = null;
            m_Reader_LoadCollectionData = m_Command_LoadCollectionData.ExecuteReader();
            if ( m_Reader_LoadCollectionData.Read() ) {
                string collectionType = m_Reader_LoadCollectionData.GetString( 0 ); // 0 = Type
                // The Type reader is closed before the entry query runs on the same connection.
                m_Reader_LoadCollectionData.Close();

                // An unknown Type makes CreateCollectionData throw WPAException before any entries
                // are read.
                result = CreateCollectionData( collectionType );
          
                if ( null == m_Command_LoadCollectionDataSelectEntries ) {
                    m_Command_LoadCollectionDataSelectEntries = new SQLiteCommand( "SELECT DBKey, ModelKey,ValueTable FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey;", m_MainConnection );
                    m_Parameter_LoadCollectionDataSelectEntriesParentDBKey = new SQLiteParameter( "@ParentDBKey" );
                    m_Command_LoadCollectionDataSelectEntries.Parameters.Add( m_Parameter_LoadCollectionDataSelectEntriesParentDBKey );
                }
                m_Parameter_LoadCollectionDataSelectEntriesParentDBKey.Value = valueDBKey;

                m_Reader_LoadCollectionDataSelectEntries = m_Command_LoadCollectionDataSelectEntries.ExecuteReader();
                while ( m_Reader_LoadCollectionDataSelectEntries.Read() ) {
                    System.Int64 entryDBKey = m_Reader_LoadCollectionDataSelectEntries.GetInt64( 0 ); // 0 = DBKey
                    string modelKey = m_Reader_LoadCollectionDataSelectEntries.GetString( 1 );      // 1 = ModelKey 
                    string valueTable = m_Reader_LoadCollectionDataSelectEntries.GetString( 2 );    // 2 = ValueTable

                    // ValueTable names the table holding the entry's value; ValueTableToType maps
                    // it to the CLR type that LoadObjectModelData needs to pick its loader.
                    Type type = ValueTableToType( valueTable );
                    BelteTroTypes.ObjectModelData value = LoadObjectModelData( type, entryDBKey );

                    // The collection is passed by ref, and the collection type decides how the
                    // ModelKey text is parsed into a key.
                    GetKeyAndAddToCollection(ref result, collectionType, modelKey, value );
                }
                m_Reader_LoadCollectionDataSelectEntries.Close();
                hasDependents = true; // Can't determine? Always do the FillCollectionData, I guess
            }
            else {
                m_Reader_LoadCollectionData.Close();
            }
            return result;
        }

        /// <summary>
        /// Adds entries to a collection the caller already holds, without creating one. It uses its
        /// own cached commands, so it does not reuse the command fields of LoadCollectionData. When
        /// CollectionData has no row for the key, nothing is added.
        /// </summary>
        private void FillCollectionData( BelteTroTypes.ObjectModelData collection, System.Int64 valueDBKey)
        {
            if ( null == m_Command_FillCollectionData ) {
                m_Command_FillCollectionData = new SQLiteCommand( "SELECT Type From CollectionData WHERE DBKey =@DBKey;", m_MainConnection );
                m_Parameter_FillCollectionDataDBKey = new SQLiteParameter( "@DBKey" );
                m_Command_FillCollectionData.Parameters.Add( m_Parameter_FillCollectionDataDBKey );
            }
            m_Parameter_FillCollectionDataDBKey.Value = valueDBKey;

            m_Reader_FillCollectionData = m_Command_FillCollectionData.ExecuteReader();
            if ( m_Reader_FillCollectionData.Read() ) {
                // The stored type is read only to choose how each ModelKey is parsed; the
                // collection passed in is not checked against it.
                string collectionType = m_Reader_FillCollectionData.GetString( 0 ); // 0 = Type
                m_Reader_FillCollectionData.Close();

                if ( null == m_Command_FillCollectionDataSelectEntries ) {
                    m_Command_FillCollectionDataSelectEntries = new SQLiteCommand( "SELECT DBKey, ModelKey,ValueTable FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey;", m_MainConnection );
                    m_Parameter_FillCollectionDataSelectEntriesParentDBKey = new SQLiteParameter( "@ParentDBKey" );
                    m_Command_FillCollectionDataSelectEntries.Parameters.Add( m_Parameter_FillCollectionDataSelectEntriesParentDBKey );
                }
                m_Parameter_FillCollectionDataSelectEntriesParentDBKey.Value = valueDBKey;

                m_Reader_FillCollectionDataSelectEntries = m_Command_FillCollectionDataSelectEntries.ExecuteReader();
                while ( m_Reader_FillCollectionDataSelectEntries.Read() ) {
                    System.Int64 entryDBKey = m_Reader_FillCollectionDataSelectEntries.GetInt64( 0 ); // 0 = DBKey
                    string modelKey = m_Reader_FillCollectionDataSelectEntries.GetString( 1 );      // 1 = ModelKey 
                    string valueTable = m_Reader_FillCollectionDataSelectEntries.GetString( 2 );    // 2 = ValueTable

                    Type type = ValueTableToType( valueTable );
                    BelteTroTypes.ObjectModelData value = LoadObjectModelData(type, entryDBKey);
                    // Entries whose value loads as null are skipped rather than added.
                    if ( null != value )
                    {
                        GetKeyAndAddToCollection( ref collection, collectionType, modelKey, value );
                    }
                }
                m_Reader_FillCollectionDataSelectEntries.Close();
            }
            else {
                m_Reader_FillCollectionData.Close();
            }
        }

        /// <summary>
        /// Maps the stored collection type name to an empty CollectionData with matching key and
        /// value types. The comparison is ordinal and case-sensitive. Cashflows and
        /// SimulationMatrices are handled in GetKeyAndAddToCollection but not here, so in this code
        /// they can only be filled through FillCollectionData into a collection the caller
        /// supplies.
        /// </summary>
        private BelteTroTypes.ObjectModelData CreateCollectionData( string collectionType )
        {
            BelteTroTypes.ObjectModelData result = null;
            if ( "MinMaxConstraints" == collectionType ) {
                result = new BelteTroTypes.CollectionData<MinMaxConstraint.Key, MinMaxConstraint>();
            }
            else if ( "Constraints" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.LongKey, Constraint>();
            }
            else if ( "GroupDefinitions" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.LongKey, GroupDefinition>();
            }
            else if ( "PortfolioAssets" == collectionType ) {
                result = new BelteTroTypes.CollectionData<Asset.Key, PortfolioAsset>();
            }
            else if ( "AssetToDoubleData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<Asset.Key, BelteTroTypes.DoubleData>();
            }
            else if ( "DateTimeKeyToDoubleData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.DateTimeKey, BelteTroTypes.DoubleData>();
            }
            else if ( "LongKeyToDoubleData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.LongKey, BelteTroTypes.DoubleData>();
            }
            else if ( "LongKeyToStringData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.LongKey, BelteTroTypes.StringData>();
            }
            else if ( "LongKeyToBoolData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.LongKey, BelteTroTypes.BoolData>();
            }
            else if ( "StringKeyToStringData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.StringKey, BelteTroTypes.StringData>();
            }
            else if ("StringKeyToDoubleData" == collectionType) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.StringKey, BelteTroTypes.DoubleData>();
            }
            else if ("DoubleKeyToDoubleData" == collectionType) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.DoubleKey, BelteTroTypes.DoubleData>();
            }
            else if ( "LongKeyToDateData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.LongKey, BelteTroTypes.DateData>();
            }
            else if ( "LongKeyToIntData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.LongKey, BelteTroTypes.IntData>();
            }
            else if ( "StringKeyToEnumData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.StringKey, BelteTroTypes.EnumData>();
            }
            else if ( "TimeSeriesLocations" == collectionType ) {
                result = new BelteTroTypes.CollectionData<BelteTroTypes.TimeSeriesSourceKey, BelteTroTypes.StringData>();
            }
            else if ( "AssetToStringData" == collectionType ) {
                result = new BelteTroTypes.CollectionData<Asset.Key, BelteTroTypes.StringData>();
            }
            else
            {
                // Any name without a branch throws, so a stored type must have a branch here
                // before LoadCollectionData can read it.
                throw new WPAException( string.Format( "SQLCaseFile.CreateCollectionData does not contain a switch for type {0}.", collectionType ) );
            }
            return result;
        }

        /// <summary>
        /// Splits the ModelKey on '|', builds the key type that matches collectionType from the
        /// parts, and adds the value under it. Example: for PortfolioAssets, "ABC|2" becomes
        /// Asset.Key("ABC", 2). A missing part throws IndexOutOfRangeException, and a non-numeric
        /// part makes the Parse call throw.
        /// </summary>
        private void GetKeyAndAddToCollection( ref BelteTroTypes.ObjectModelData collection, string collectionType, string modelKey, BelteTroTypes.ObjectModelData value )
        {
            char[] separators = "|".ToCharArray();
            string[] modelKeyParts = modelKey.Split( separators );
            // Both references are dynamic, so the Add overload is bound at run time against the
            // actual CollectionData type. A key or value that does not fit that type fails at run
            // time, not at compile time.
            dynamic collectionRef = collection;
            dynamic valueRef = value;
            if ( "MinMaxConstraints" == collectionType ) {
                // The first part names the scenario and the second the asset identifier; the asset
                // key's integer part is fixed at 0.
                BelteTroTypes.TScenarioID scenarioID = (BelteTroTypes.TScenarioID)ConvertStringToEnum( typeof(BelteTroTypes.TScenarioID), modelKeyParts[0] );
                Asset.Key key = new Asset.Key( modelKeyParts[1], 0 );
                collectionRef.Add( new MinMaxConstraint.Key( scenarioID, key ), valueRef );
            }
            else if ( "Constraints" == collectionType ) {
                BelteTroTypes.LongKey key = new BelteTroTypes.LongKey( long.Parse( modelKeyParts[0] ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "GroupDefinitions" == collectionType ) {
                BelteTroTypes.LongKey key = new BelteTroTypes.LongKey( long.Parse( modelKeyParts[0] ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "PortfolioAssets" == collectionType ) {
                // Only PortfolioAssets reads the second part as the integer of Asset.Key; the
                // other asset-keyed branches use 0.
                Asset.Key key = new Asset.Key( modelKeyParts[0], int.Parse( modelKeyParts[1] ) );
                collectionRef.Add( key, valueRef );
            }

            else if ( "AssetToDoubleData" == collectionType )
            {
                Asset.Key key = new Asset.Key(modelKeyParts[0], 0);
                collectionRef.Add( key, valueRef );
            }

            else if ( "AssetToStringData" == collectionType )
            {
                Asset.Key key = new Asset.Key( modelKeyParts[0], 0 );
                collectionRef.Add( key, valueRef );
            }


            else if ( "Cashflows" == collectionType )
            {

                // Only the first part is used, converted to TScenarioID and wrapped in ScenarioID.
                BelteTroTypes.ScenarioID key = new BelteTroTypes.ScenarioID( (BelteTroTypes.TScenarioID)ConvertStringToEnum( typeof(BelteTroTypes.TScenarioID), modelKeyParts[0] ) );
                  
                
                collectionRef.Add( key, valueRef );
            }

            else if ( "DateTimeKeyToDoubleData" == collectionType ) {
                // The text holds a long in DateTime binary form and is decoded with
                // DateTime.FromBinary, which keeps the Kind stored with it.
                BelteTroTypes.DateTimeKey key = new BelteTroTypes.DateTimeKey( DateTime.FromBinary( long.Parse( modelKeyParts[0] ) ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "LongKeyToDoubleData" == collectionType ) {
                BelteTroTypes.LongKey key = new BelteTroTypes.LongKey( long.Parse( modelKeyParts[0] ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "LongKeyToStringData" == collectionType ) {
                BelteTroTypes.LongKey key = new BelteTroTypes.LongKey( long.Parse( modelKeyParts[0] ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "LongKeyToBoolData" == collectionType ) {
                BelteTroTypes.LongKey key = new BelteTroTypes.LongKey( long.Parse( modelKeyParts[0] ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "StringKeyToStringData" == collectionType ) {
                BelteTroTypes.StringKey key = new BelteTroTypes.StringKey( modelKeyParts[0] );
                collectionRef.Add( key, valueRef );
            }
            else if ( "StringKeyToDoubleData" == collectionType ) {
                BelteTroTypes.StringKey key = new BelteTroTypes.StringKey( modelKeyParts[0] );
                collectionRef.Add( key, valueRef );
            }
            else if ( "DoubleKeyToDoubleData" == collectionType ) {
                // double.Parse without a format provider uses the current culture, so the
                // separator in the stored text must match the culture active at load time.
                BelteTroTypes.DoubleKey key = new BelteTroTypes.DoubleKey( double.Parse( modelKeyParts[0] ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "LongKeyToIntData" == collectionType ) {
                BelteTroTypes.LongKey key = new BelteTroTypes.LongKey( long.Parse( modelKeyParts[0] ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "LongKeyToDateData" == collectionType ) {
                BelteTroTypes.LongKey key = new BelteTroTypes.LongKey( long.Parse( modelKeyParts[0] ) );
                collectionRef.Add( key, valueRef );
            }
            else if ( "StringKeyToEnumData" == collectionType ) {
                BelteTroTypes.StringKey key = new BelteTroTypes.StringKey( modelKeyParts[0] );
                collectionRef.Add( key, valueRef );
            }
            else if ( "TimeSeriesLocations" == collectionType ) {
                // Two parts are required, the time series source followed by the source type, and
                // they are combined into one TimeSeriesSourceKey.
                BelteTroTypes.TTimeSeriesSource kSource = (BelteTroTypes.TTimeSeriesSource)ConvertStringToEnum( typeof(BelteTroTypes.TTimeSeriesSource), modelKeyParts[0] );
                BelteTroTypes.TTimeSeriesSourceType kSourcetype = (BelteTroTypes.TTimeSeriesSourceType)ConvertStringToEnum( typeof(BelteTroTypes.TTimeSeriesSourceType), modelKeyParts[1] );
                BelteTroTypes.TimeSeriesSourceKey key = new BelteTroTypes.TimeSeriesSourceKey( kSource, kSourcetype );
                collectionRef.Add( key, valueRef );
            }
            else if ( "SimulationMatrices" == collectionType )
            {
                // The first part is the scenario and the second the simulation type, together
                // forming a ScenarioModel.SimulationKey.
                BelteTroTypes.TScenarioID scenarioID = (BelteTroTypes.TScenarioID)ConvertStringToEnum( typeof( BelteTroTypes.TScenarioID ), modelKeyParts[0] );
                BelteTroTypes.TSimulationType simulationType = (BelteTroTypes.TSimulationType)ConvertStringToEnum( typeof( BelteTroTypes.TSimulationType ), modelKeyParts[1] );
                ScenarioModel.SimulationKey key = new ScenarioModel.SimulationKey( scenarioID, simulationType );
                collectionRef.Add( key, valueRef );
            }
            else
            {
                // Any collection type without a branch throws, even if CreateCollectionData
                // accepted it.
                throw new WPAException( string.Format( "SQLCaseFile.GetKeyAndAddToCollection does not contain a switch for type {0}.", collectionType ) );
            }
        }

        /// <summary>
        /// Builds a GroupDefinition from its row, then for each 'Assets' entry looks up the
        /// DoubleData weight entry and BoolData selected entry that share its parent and ModelKey.
        /// An asset is added only if both entries exist and the asset is in SelectedAssets. Returns
        /// null when no row has this key, and hasDependents is always false.
        /// </summary>
        private BelteTroTypes.ObjectModelData LoadGroupDefinition( System.Int64 valueDBKey, out System.Boolean hasDependents )
        {
            if ( null == m_Command_LoadGroupDefinition ) {
                m_Command_LoadGroupDefinition = new SQLiteCommand( "SELECT ModelKey,StrongGroup FROM GroupDefinition WHERE DBKey=@DBKey;", m_MainConnection );
                m_Parameter_LoadGroupDefinitionDBKey = new SQLiteParameter( "@DBKey" );
                m_Command_LoadGroupDefinition.Parameters.Add( m_Parameter_LoadGroupDefinitionDBKey );
            }
            m_Parameter_LoadGroupDefinitionDBKey.Value = valueDBKey;

            hasDependents = false;
            GroupDefinition result = null;
            m_Reader_LoadGroupDefinition = m_Command_LoadGroupDefinition.ExecuteReader();
            if ( m_Reader_LoadGroupDefinition.Read() ) {
                // Both columns are read before the reader is closed, since the later queries run
                // on the same connection.
                System.Boolean strongGroup = m_Reader_LoadGroupDefinition.GetBoolean( 1 );
                string key = m_Reader_LoadGroupDefinition.GetString( 0 );
                m_Reader_LoadGroupDefinition.Close();

                result = new GroupDefinition( strongGroup );

                // ModelKey holds "identifier|display name": for example "7|Equities" gives
                // Identifier 7 and DisplayName "Equities". A name that itself contains '|' keeps
                // only the text before its first pipe.
                string[] keyParts = key.Split( new char[]{ '|' }) ;
                long gdIdentifier = long.Parse( keyParts[0] );
                string gdDisplayName = keyParts[1];

                result.Identifier = gdIdentifier;
                result.DisplayName = gdDisplayName;

                
               
                if ( null == m_Command_LoadGroupDefinitionSelectEntries ) {
                    // Only rows whose ValueTable is 'Assets' mark group members; the weight and
                    // selected rows under the same parent are looked up separately below.
                    m_Command_LoadGroupDefinitionSelectEntries = new SQLiteCommand( "SELECT DBKey,ModelKey FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey AND ValueTable='Assets';", m_MainConnection );
                    m_Parameter_LoadGroupDefinitionSelectEntriesParentDBKey = new SQLiteParameter( "@ParentDBKey" );
              
                    m_Command_LoadGroupDefinitionSelectEntries.Parameters.Add( m_Parameter_LoadGroupDefinitionSelectEntriesParentDBKey );
                }
                m_Parameter_LoadGroupDefinitionSelectEntriesParentDBKey.Value = valueDBKey;

                m_Reader_LoadGroupDefinitionSelectEntries = m_Command_LoadGroupDefinitionSelectEntries.ExecuteReader();
                // The two lookups below run once for each member entry while this reader stays
                // open.
                while ( m_Reader_LoadGroupDefinitionSelectEntries.Read() ) {
                    System.Int64 entryDBKey = m_Reader_LoadGroupDefinitionSelectEntries.GetInt64( 0 ); // 0 = DBKey
                    string modelKey = m_Reader_LoadGroupDefinitionSelectEntries.GetString( 1 );      // 1 = ModelKey 

                    // This command is built on the first pass through the loop and reused on later
                    // passes.
                    if ( null == m_Command_LoadGroupDefinitionSelectEntryWeight ) {
                        m_Command_LoadGroupDefinitionSelectEntryWeight = new SQLiteCommand( "SELECT DBKey FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey AND ModelKey=@ModelKey AND ValueTable='DoubleData';", m_MainConnection );
                        m_Parameter_LoadGroupDefinitionSelectEntryWeightParentDBKey = new SQLiteParameter( "@ParentDBKey" );
                        m_Parameter_LoadGroupDefinitionSelectEntryWeightModelDBKey = new SQLiteParameter( "@ModelKey" );
                        m_Command_LoadGroupDefinitionSelectEntryWeight.Parameters.Add( m_Parameter_LoadGroupDefinitionSelectEntryWeightParentDBKey );
                        m_Command_LoadGroupDefinitionSelectEntryWeight.Parameters.Add( m_Parameter_LoadGroupDefinitionSelectEntryWeightModelDBKey );
                    }
                    m_Parameter_LoadGroupDefinitionSelectEntryWeightParentDBKey.Value = valueDBKey;
                    // The member's ModelKey ties it to its weight and selected rows under the same
                    // parent.
                    m_Parameter_LoadGroupDefinitionSelectEntryWeightModelDBKey.Value = modelKey;

                    m_Reader_LoadGroupDefinitionSelectEntryWeight = m_Command_LoadGroupDefinitionSelectEntryWeight.ExecuteReader();
                    if ( m_Reader_LoadGroupDefinitionSelectEntryWeight.Read() ) {
                        System.Int64 weightDBKey = m_Reader_LoadGroupDefinitionSelectEntryWeight.GetInt64( 0 ); // 0 = DBKey
                        // The weight is loaded by the DBKey found for this member, through the
                        // general loader.
                        BelteTroTypes.DoubleData weight = (BelteTroTypes.DoubleData)(object)LoadObjectModelData( typeof( BelteTroTypes.DoubleData ), weightDBKey );
                        m_Reader_LoadGroupDefinitionSelectEntryWeight.Close();

                        if ( null == m_Command_LoadGroupDefinitionSelectEntrySelected ) {
                            m_Command_LoadGroupDefinitionSelectEntrySelected = new SQLiteCommand( "SELECT DBKey FROM CollectionEntries WHERE ParentDBKey=@ParentDBKey AND ModelKey=@ModelKey AND ValueTable='BoolData';", m_MainConnection );
                            m_Parameter_LoadGroupDefinitionSelectEntrySelectedParentDBKey = new SQLiteParameter( "@ParentDBKey" );
                            m_Parameter_LoadGroupDefinitionSelectEntrySelectedModelDBKey = new SQLiteParameter( "@ModelKey" );
                            m_Command_LoadGroupDefinitionSelectEntrySelected.Parameters.Add( m_Parameter_LoadGroupDefinitionSelectEntrySelectedParentDBKey );
                            m_Command_LoadGroupDefinitionSelectEntrySelected.Parameters.Add( m_Parameter_LoadGroupDefinitionSelectEntrySelectedModelDBKey );
                        }
                        m_Parameter_LoadGroupDefinitionSelectEntrySelectedParentDBKey.Value = valueDBKey;
                        m_Parameter_LoadGroupDefinitionSelectEntrySelectedModelDBKey.Value = modelKey;

                        m_Reader_LoadGroupDefinitionSelectEntrySelected = m_Command_LoadGroupDefinitionSelectEntrySelected.ExecuteReader();
                        // A member without a selected row is skipped even when a weight row
                        // exists.
                        if ( m_Reader_LoadGroupDefinitionSelectEntrySelected.Read() ) {
                            System.Int64 selectedDBKey = m_Reader_LoadGroupDefinitionSelectEntrySelected.GetInt64( 0 ); // 0 = DBKey
                            BelteTroTypes.BoolData selected = (BelteTroTypes.BoolData)(object)LoadObjectModelData( typeof( BelteTroTypes.BoolData ), selectedDBKey );

                            m_Reader_LoadGroupDefinitionSelectEntrySelected.Close();
                            // The member's ModelKey is the asset identifier; the lookup uses 0 as
                            // the key's integer part.
                            Asset.Key key2 = new Asset.Key(modelKey, 0);
                            if ( m_Model.AssetModel.SelectedAssets.Contains( key2 ) ) 
                            {
                                // weight and selected are converted to double and bool through the
                                // conversions defined on DoubleData and BoolData.
                                result.SetGroupAsset( m_Model.AssetModel.SelectedAssets[key2], (double)weight, (bool)selected );
                            }
                        }
                        else {
                            m_Reader_LoadGroupDefinitionSelectEntrySelected.Close();
                        }
                    }
                    else {
                        // A member without a weight row is skipped, and its selected row is never
                        // queried.
                        m_Reader_LoadGroupDefinitionSelectEntryWeight.Close();
                    }

                }
                // The member reader is closed only after all members have been processed.
                m_Reader_LoadGroupDefinitionSelectEntries.Close();
            }
            else {
                m_Reader_LoadGroupDefinition.Close();
            }
            return result;
        }



        #endregion        
    }
}
