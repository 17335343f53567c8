namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set ConstraintsDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConstraintsDataSet : DataSet {
        
        /// <summary>
        /// Builds all six tables up front, so every table property below returns a table on a fresh
        /// instance. Adding a second table under a name already in use throws
        /// DuplicateNameException.
        /// </summary>
        public ConstraintsDataSet() {
            this.DataSetName = "ConstraintsDataSet";
            this.Tables.Add(new AssetWeightsConstraintsDataTable());
            this.Tables.Add(new AssetsForGroupsDataTable());
            this.Tables.Add(new AssetsForRepositoryItemDataTable());
            this.Tables.Add(new GroupsDataTable());
            this.Tables.Add(new ConstraintsDataTable());
            this.Tables.Add(new ParametersDataTable());
        }
        
        /// <summary>
        /// Tables are looked up by name, so this string must match the name passed to the table's
        /// base constructor. If they drift apart, the indexer yields null and the property returns
        /// null instead of failing here.
        /// </summary>
        public AssetWeightsConstraintsDataTable AssetWeightsConstraints { get { return (AssetWeightsConstraintsDataTable)this.Tables["AssetWeightsConstraints"]; } }
        
        public AssetsForGroupsDataTable AssetsForGroups { get { return (AssetsForGroupsDataTable)this.Tables["AssetsForGroups"]; } }
        
        public AssetsForRepositoryItemDataTable AssetsForRepositoryItem { get { return (AssetsForRepositoryItemDataTable)this.Tables["AssetsForRepositoryItem"]; } }
        
        public GroupsDataTable Groups { get { return (GroupsDataTable)this.Tables["Groups"]; } }
        
        public ConstraintsDataTable Constraints { get { return (ConstraintsDataTable)this.Tables["Constraints"]; } }
        
        public ParametersDataTable Parameters { get { return (ParametersDataTable)this.Tables["Parameters"]; } }
        
        public partial class AssetWeightsConstraintsDataTable : TypedTable<AssetWeightsConstraintsRow> {
            
            /// <summary>
            /// The name given to the base is the key the data set's property uses. The factory
            /// builds the typed rows that the cast in NewAssetWeightsConstraintsRow expects.
            /// </summary>
            public AssetWeightsConstraintsDataTable() : base("AssetWeightsConstraints", b => new AssetWeightsConstraintsRow(b)) {
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Min", typeof(double));
                this.Columns.Add("Max", typeof(double));
                this.Columns.Add("Weight", typeof(double));
                this.Columns.Add("TransactionCost", typeof(double));
                this.Columns.Add("AssetID", typeof(string));
                // SeriesName becomes the key, which makes the column unique and non-null. Adding a
                // row whose SeriesName is missing or already present throws, and FindBySeriesName
                // depends on this key.
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            /// <summary>
            /// Columns are found by name, so renaming a column in the constructor makes its
            /// accessor return null.
            /// </summary>
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn MinColumn { get { return this.Columns["Min"]; } }
            public DataColumn MaxColumn { get { return this.Columns["Max"]; } }
            public DataColumn WeightColumn { get { return this.Columns["Weight"]; } }
            public DataColumn TransactionCostColumn { get { return this.Columns["TransactionCost"]; } }
            public DataColumn AssetIDColumn { get { return this.Columns["AssetID"]; } }
            
            /// <summary>
            /// The new row is detached. It takes no part in key checks or Find until it is passed
            /// to an Add method.
            /// </summary>
            public AssetWeightsConstraintsRow NewAssetWeightsConstraintsRow() { return (AssetWeightsConstraintsRow)this.NewRow(); }
            public void AddAssetWeightsConstraintsRow(AssetWeightsConstraintsRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Remove drops the row from the collection outright rather than marking it Deleted, so
            /// no change record is kept for it.
            /// </summary>
            public void RemoveAssetWeightsConstraintsRow(AssetWeightsConstraintsRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Values are set by column name, so the argument order need not follow the column
            /// order. AssetID is not among the arguments and stays DBNull until assigned.
            /// </summary>
            public AssetWeightsConstraintsRow AddAssetWeightsConstraintsRow(decimal order, string seriesName, string displayName, double min, double max, double weight, double transactionCost) {
                AssetWeightsConstraintsRow row = this.NewAssetWeightsConstraintsRow();
                row["Order"] = order;
                row["SeriesName"] = seriesName;
                row["DisplayName"] = displayName;
                row["Min"] = min;
                row["Max"] = max;
                row["Weight"] = weight;
                row["TransactionCost"] = transactionCost;
                // Throws before inserting if seriesName is null or already used by another row.
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Returns null when no row has this SeriesName.
            /// </summary>
            public AssetWeightsConstraintsRow FindBySeriesName(string seriesName) { return (AssetWeightsConstraintsRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class AssetWeightsConstraintsRow : DataRow {
            
            /// <summary>
            /// The constructor is internal, so code outside this assembly obtains rows only through
            /// the table.
            /// </summary>
            internal AssetWeightsConstraintsRow(DataRowBuilder rb) : base(rb) { }
            
            /// <summary>
            /// Setters assign through the row indexer, which converts the value to the column type
            /// or throws if it cannot.
            /// </summary>
            public decimal Order { get { return TypedTable<AssetWeightsConstraintsRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            public string SeriesName { get { return TypedTable<AssetWeightsConstraintsRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<AssetWeightsConstraintsRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public double Min { get { return TypedTable<AssetWeightsConstraintsRow>.Get<double>(this, "Min"); } set { this["Min"] = value; } }
            public double Max { get { return TypedTable<AssetWeightsConstraintsRow>.Get<double>(this, "Max"); } set { this["Max"] = value; } }
            public double Weight { get { return TypedTable<AssetWeightsConstraintsRow>.Get<double>(this, "Weight"); } set { this["Weight"] = value; } }
            public double TransactionCost { get { return TypedTable<AssetWeightsConstraintsRow>.Get<double>(this, "TransactionCost"); } set { this["TransactionCost"] = value; } }
            public string AssetID { get { return TypedTable<AssetWeightsConstraintsRow>.Get<string>(this, "AssetID"); } set { this["AssetID"] = value; } }
        }
        
        public partial class AssetsForGroupsDataTable : TypedTable<AssetsForGroupsRow> {
            
            /// <summary>
            /// No primary key is set. The same GroupID and AssetID pair may occur more than once,
            /// and this table offers no Find method.
            /// </summary>
            public AssetsForGroupsDataTable() : base("AssetsForGroups", b => new AssetsForGroupsRow(b)) {
                // GroupID is long here and in Groups, but int in Constraints.
                this.Columns.Add("GroupID", typeof(long));
                this.Columns.Add("AssetID", typeof(string));
                this.Columns.Add("AssetDisplayName", typeof(string));
                this.Columns.Add("Selected", typeof(bool));
                this.Columns.Add("Weight", typeof(double));
            }
            
            public DataColumn GroupIDColumn { get { return this.Columns["GroupID"]; } }
            public DataColumn AssetIDColumn { get { return this.Columns["AssetID"]; } }
            public DataColumn AssetDisplayNameColumn { get { return this.Columns["AssetDisplayName"]; } }
            public DataColumn SelectedColumn { get { return this.Columns["Selected"]; } }
            public DataColumn WeightColumn { get { return this.Columns["Weight"]; } }
            
            public AssetsForGroupsRow NewAssetsForGroupsRow() { return (AssetsForGroupsRow)this.NewRow(); }
            public void AddAssetsForGroupsRow(AssetsForGroupsRow row) { this.Rows.Add(row); }
            public void RemoveAssetsForGroupsRow(AssetsForGroupsRow row) { this.Rows.Remove(row); }
        }
        
        public partial class AssetsForGroupsRow : DataRow {
            
            internal AssetsForGroupsRow(DataRowBuilder rb) : base(rb) { }
            
            public long GroupID { get { return TypedTable<AssetsForGroupsRow>.Get<long>(this, "GroupID"); } set { this["GroupID"] = value; } }
            public string AssetID { get { return TypedTable<AssetsForGroupsRow>.Get<string>(this, "AssetID"); } set { this["AssetID"] = value; } }
            public string AssetDisplayName { get { return TypedTable<AssetsForGroupsRow>.Get<string>(this, "AssetDisplayName"); } set { this["AssetDisplayName"] = value; } }
            public bool Selected { get { return TypedTable<AssetsForGroupsRow>.Get<bool>(this, "Selected"); } set { this["Selected"] = value; } }
            public double Weight { get { return TypedTable<AssetsForGroupsRow>.Get<double>(this, "Weight"); } set { this["Weight"] = value; } }
        }
        
        public partial class AssetsForRepositoryItemDataTable : TypedTable<AssetsForRepositoryItemRow> {
            
            public AssetsForRepositoryItemDataTable() : base("AssetsForRepositoryItem", b => new AssetsForRepositoryItemRow(b)) {
                this.Columns.Add("AssetID", typeof(string));
                this.Columns.Add("AssetDisplayName", typeof(string));
                // AssetID becomes the key, unique and non-null, so adding a repeated or missing
                // AssetID throws.
                this.PrimaryKey = new DataColumn[] { this.Columns["AssetID"] };
            }
            
            public DataColumn AssetIDColumn { get { return this.Columns["AssetID"]; } }
            public DataColumn AssetDisplayNameColumn { get { return this.Columns["AssetDisplayName"]; } }
            
            public AssetsForRepositoryItemRow NewAssetsForRepositoryItemRow() { return (AssetsForRepositoryItemRow)this.NewRow(); }
            public void AddAssetsForRepositoryItemRow(AssetsForRepositoryItemRow row) { this.Rows.Add(row); }
            public void RemoveAssetsForRepositoryItemRow(AssetsForRepositoryItemRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row has this AssetID.
            /// </summary>
            public AssetsForRepositoryItemRow FindByAssetID(string assetID) { return (AssetsForRepositoryItemRow)this.Rows.Find(new object[] { assetID }); }
        }
        
        public partial class AssetsForRepositoryItemRow : DataRow {
            
            internal AssetsForRepositoryItemRow(DataRowBuilder rb) : base(rb) { }
            
            public string AssetID { get { return TypedTable<AssetsForRepositoryItemRow>.Get<string>(this, "AssetID"); } set { this["AssetID"] = value; } }
            public string AssetDisplayName { get { return TypedTable<AssetsForRepositoryItemRow>.Get<string>(this, "AssetDisplayName"); } set { this["AssetDisplayName"] = value; } }
        }
        
        public partial class GroupsDataTable : TypedTable<GroupsRow> {
            
            public GroupsDataTable() : base("Groups", b => new GroupsRow(b)) {
                this.Columns.Add("GroupID", typeof(long));
                this.Columns.Add("Name", typeof(string));
                // These three columns each hold a whole array per row. The table does not keep the
                // lengths of Assets, SelectedAssets and Weights in step.
                this.Columns.Add("Assets", typeof(string[]));
                this.Columns.Add("SelectedAssets", typeof(bool[]));
                this.Columns.Add("Weights", typeof(double[]));
                // GroupID becomes the key, unique and non-null, so a repeated GroupID throws on
                // Add.
                this.PrimaryKey = new DataColumn[] { this.Columns["GroupID"] };
            }
            
            public DataColumn GroupIDColumn { get { return this.Columns["GroupID"]; } }
            public DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public DataColumn AssetsColumn { get { return this.Columns["Assets"]; } }
            public DataColumn SelectedAssetsColumn { get { return this.Columns["SelectedAssets"]; } }
            public DataColumn WeightsColumn { get { return this.Columns["Weights"]; } }
            
            public GroupsRow NewGroupsRow() { return (GroupsRow)this.NewRow(); }
            public void AddGroupsRow(GroupsRow row) { this.Rows.Add(row); }
            public void RemoveGroupsRow(GroupsRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Takes a long to match the key column's type. Returns null when no group has this ID.
            /// </summary>
            public GroupsRow FindByGroupID(long groupID) { return (GroupsRow)this.Rows.Find(new object[] { groupID }); }
        }
        
        public partial class GroupsRow : DataRow {
            
            internal GroupsRow(DataRowBuilder rb) : base(rb) { }
            
            public long GroupID { get { return TypedTable<GroupsRow>.Get<long>(this, "GroupID"); } set { this["GroupID"] = value; } }
            public string Name { get { return TypedTable<GroupsRow>.Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public string[] Assets { get { return TypedTable<GroupsRow>.Get<string[]>(this, "Assets"); } set { this["Assets"] = value; } }
            public bool[] SelectedAssets { get { return TypedTable<GroupsRow>.Get<bool[]>(this, "SelectedAssets"); } set { this["SelectedAssets"] = value; } }
            public double[] Weights { get { return TypedTable<GroupsRow>.Get<double[]>(this, "Weights"); } set { this["Weights"] = value; } }
        }
        
        public partial class ConstraintsDataTable : TypedTable<ConstraintsRow> {
            
            public ConstraintsDataTable() : base("Constraints", b => new ConstraintsRow(b)) {
                this.Columns.Add("ConstraintID", typeof(int));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("ConstraintType", typeof(int));
                // ActsOn and ActsOnTwo accept any object without conversion, so readers must check
                // the runtime type of what they get back.
                this.Columns.Add("ActsOn", typeof(object));
                this.Columns.Add("ActsOnTwo", typeof(object));
                this.Columns.Add("Operator", typeof(int));
                this.Columns.Add("Value", typeof(double));
                this.Columns.Add("ValueType", typeof(int));
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("AssetID", typeof(string));
                this.Columns.Add("AssetDisplayName", typeof(string));
                this.Columns.Add("SeriesName", typeof(string));
                // GroupID is int here but long in Groups and AssetsForGroups. Moving an ID across
                // needs an explicit conversion, and a value beyond the int range either throws or
                // wraps depending on how it is converted.
                this.Columns.Add("GroupID", typeof(int));
                this.Columns.Add("Selected", typeof(bool));
                // Assets, SelectedAssets and Weights hold strings here, unlike the array columns
                // of the same names in Groups. Copying a group into a constraint row therefore
                // needs a conversion in each direction.
                this.Columns.Add("Assets", typeof(string));
                this.Columns.Add("SelectedAssets", typeof(string));
                this.Columns.Add("Weight", typeof(double));
                this.Columns.Add("Weights", typeof(string));
                // ConstraintID becomes the key, unique and non-null, so a repeated ID throws on
                // Add.
                this.PrimaryKey = new DataColumn[] { this.Columns["ConstraintID"] };
            }
            
            public DataColumn ConstraintIDColumn { get { return this.Columns["ConstraintID"]; } }
            public DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn DescriptionColumn { get { return this.Columns["Description"]; } }
            public DataColumn ConstraintTypeColumn { get { return this.Columns["ConstraintType"]; } }
            public DataColumn ActsOnColumn { get { return this.Columns["ActsOn"]; } }
            public DataColumn ActsOnTwoColumn { get { return this.Columns["ActsOnTwo"]; } }
            public DataColumn OperatorColumn { get { return this.Columns["Operator"]; } }
            public DataColumn ValueColumn { get { return this.Columns["Value"]; } }
            public DataColumn ValueTypeColumn { get { return this.Columns["ValueType"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn AssetIDColumn { get { return this.Columns["AssetID"]; } }
            public DataColumn AssetDisplayNameColumn { get { return this.Columns["AssetDisplayName"]; } }
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn GroupIDColumn { get { return this.Columns["GroupID"]; } }
            public DataColumn SelectedColumn { get { return this.Columns["Selected"]; } }
            public DataColumn AssetsColumn { get { return this.Columns["Assets"]; } }
            public DataColumn SelectedAssetsColumn { get { return this.Columns["SelectedAssets"]; } }
            public DataColumn WeightColumn { get { return this.Columns["Weight"]; } }
            public DataColumn WeightsColumn { get { return this.Columns["Weights"]; } }
            
            public ConstraintsRow NewConstraintsRow() { return (ConstraintsRow)this.NewRow(); }
            public void AddConstraintsRow(ConstraintsRow row) { this.Rows.Add(row); }
            public void RemoveConstraintsRow(ConstraintsRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no constraint has this ID.
            /// </summary>
            public ConstraintsRow FindByConstraintID(int constraintID) { return (ConstraintsRow)this.Rows.Find(new object[] { constraintID }); }
        }
        
        public partial class ConstraintsRow : DataRow {
            
            internal ConstraintsRow(DataRowBuilder rb) : base(rb) { }
            
            public int ConstraintID { get { return TypedTable<ConstraintsRow>.Get<int>(this, "ConstraintID"); } set { this["ConstraintID"] = value; } }
            public string Name { get { return TypedTable<ConstraintsRow>.Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public string DisplayName { get { return TypedTable<ConstraintsRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public string Description { get { return TypedTable<ConstraintsRow>.Get<string>(this, "Description"); } set { this["Description"] = value; } }
            public int ConstraintType { get { return TypedTable<ConstraintsRow>.Get<int>(this, "ConstraintType"); } set { this["ConstraintType"] = value; } }
            /// <summary>
            /// Returns whatever object was stored, since the column enforces no type.
            /// </summary>
            public object ActsOn { get { return TypedTable<ConstraintsRow>.Get<object>(this, "ActsOn"); } set { this["ActsOn"] = value; } }
            public object ActsOnTwo { get { return TypedTable<ConstraintsRow>.Get<object>(this, "ActsOnTwo"); } set { this["ActsOnTwo"] = value; } }
            public int Operator { get { return TypedTable<ConstraintsRow>.Get<int>(this, "Operator"); } set { this["Operator"] = value; } }
            public double Value { get { return TypedTable<ConstraintsRow>.Get<double>(this, "Value"); } set { this["Value"] = value; } }
            public int ValueType { get { return TypedTable<ConstraintsRow>.Get<int>(this, "ValueType"); } set { this["ValueType"] = value; } }
            public decimal Order { get { return TypedTable<ConstraintsRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            public string AssetID { get { return TypedTable<ConstraintsRow>.Get<string>(this, "AssetID"); } set { this["AssetID"] = value; } }
            public string AssetDisplayName { get { return TypedTable<ConstraintsRow>.Get<string>(this, "AssetDisplayName"); } set { this["AssetDisplayName"] = value; } }
            public string SeriesName { get { return TypedTable<ConstraintsRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public int GroupID { get { return TypedTable<ConstraintsRow>.Get<int>(this, "GroupID"); } set { this["GroupID"] = value; } }
            public bool Selected { get { return TypedTable<ConstraintsRow>.Get<bool>(this, "Selected"); } set { this["Selected"] = value; } }
            public string Assets { get { return TypedTable<ConstraintsRow>.Get<string>(this, "Assets"); } set { this["Assets"] = value; } }
            public string SelectedAssets { get { return TypedTable<ConstraintsRow>.Get<string>(this, "SelectedAssets"); } set { this["SelectedAssets"] = value; } }
            public double Weight { get { return TypedTable<ConstraintsRow>.Get<double>(this, "Weight"); } set { this["Weight"] = value; } }
            public string Weights { get { return TypedTable<ConstraintsRow>.Get<string>(this, "Weights"); } set { this["Weights"] = value; } }
        }
        
        public partial class ParametersDataTable : TypedTable<ParametersRow> {
            
            public ParametersDataTable() : base("Parameters", b => new ParametersRow(b)) {
                // No primary key is set, so labels may repeat, and finding a parameter by label
                // means scanning the rows.
                this.Columns.Add("ParameterLabel", typeof(string));
                // ParameterType and ParameterValue accept any object. The table does not check
                // that a value matches its stated type.
                this.Columns.Add("ParameterType", typeof(object));
                this.Columns.Add("ParameterValue", typeof(object));
            }
            
            public DataColumn ParameterLabelColumn { get { return this.Columns["ParameterLabel"]; } }
            public DataColumn ParameterTypeColumn { get { return this.Columns["ParameterType"]; } }
            public DataColumn ParameterValueColumn { get { return this.Columns["ParameterValue"]; } }
            
            public ParametersRow NewParametersRow() { return (ParametersRow)this.NewRow(); }
            public void AddParametersRow(ParametersRow row) { this.Rows.Add(row); }
            public void RemoveParametersRow(ParametersRow row) { this.Rows.Remove(row); }
        }
        
        public partial class ParametersRow : DataRow {
            
            internal ParametersRow(DataRowBuilder rb) : base(rb) { }
            
            public string ParameterLabel { get { return TypedTable<ParametersRow>.Get<string>(this, "ParameterLabel"); } set { this["ParameterLabel"] = value; } }
            public object ParameterType { get { return TypedTable<ParametersRow>.Get<object>(this, "ParameterType"); } set { this["ParameterType"] = value; } }
            public object ParameterValue { get { return TypedTable<ParametersRow>.Get<object>(this, "ParameterValue"); } set { this["ParameterValue"] = value; } }
        }
        
    }
}
