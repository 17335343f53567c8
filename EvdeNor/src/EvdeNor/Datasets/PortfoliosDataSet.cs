namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set PortfoliosDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PortfoliosDataSet : DataSet {
        
        /// <summary>
        /// The constructor adds one instance of each table. Each property below finds its table by
        /// the name that table passes to its base constructor, so a name changed on only one side
        /// makes the property return null, and the failure shows at the caller's first use rather
        /// than here.
        /// </summary>
        public PortfoliosDataSet() {
            // DataSetName becomes the root element name when the set is written to or read from
            // XML, so XML written under one name does not load back into tables of a set with
            // another name.
            this.DataSetName = "PortfoliosDataSet";
            this.Tables.Add(new PortfoliosListDataTable());
            this.Tables.Add(new PortfoliosDataTable());
            this.Tables.Add(new PortfolioAssetWeightsDataTable());
            this.Tables.Add(new PortfolioTrackRecordsDataTable());
            this.Tables.Add(new SelectedAssetsListDataTable());
            this.Tables.Add(new SelectedPortfoliosDataTable());
            this.Tables.Add(new MarketPortfolioDataTable());
        }
        
        /// <summary>
        /// The cast returns null, not an exception, when no table of this name is present.
        /// </summary>
        public PortfoliosListDataTable PortfoliosList { get { return (PortfoliosListDataTable)this.Tables["PortfoliosList"]; } }
        
        public PortfoliosDataTable Portfolios { get { return (PortfoliosDataTable)this.Tables["Portfolios"]; } }
        
        public PortfolioAssetWeightsDataTable PortfolioAssetWeights { get { return (PortfolioAssetWeightsDataTable)this.Tables["PortfolioAssetWeights"]; } }
        
        public PortfolioTrackRecordsDataTable PortfolioTrackRecords { get { return (PortfolioTrackRecordsDataTable)this.Tables["PortfolioTrackRecords"]; } }
        
        public SelectedAssetsListDataTable SelectedAssetsList { get { return (SelectedAssetsListDataTable)this.Tables["SelectedAssetsList"]; } }
        
        public SelectedPortfoliosDataTable SelectedPortfolios { get { return (SelectedPortfoliosDataTable)this.Tables["SelectedPortfolios"]; } }
        
        public MarketPortfolioDataTable MarketPortfolio { get { return (MarketPortfolioDataTable)this.Tables["MarketPortfolio"]; } }
        
        public partial class PortfoliosListDataTable : TypedTable<PortfoliosListRow> {
            
            /// <summary>
            /// Columns take their ordinals from the order of these Add calls. The primary key makes
            /// PortfolioID unique and non-null: adding a second row with the same ID throws
            /// ConstraintException, and adding a row whose ID was never set fails at Rows.Add.
            /// </summary>
            public PortfoliosListDataTable() : base("PortfoliosList", b => new PortfoliosListRow(b)) {
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("PortfolioDisplayName", typeof(string));
                this.Columns.Add("PortfolioDisplayOrder", typeof(int));
                this.Columns.Add("EfficientFrontier", typeof(bool));
                this.PrimaryKey = new DataColumn[] { this.Columns["PortfolioID"] };
            }
            
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn PortfolioDisplayNameColumn { get { return this.Columns["PortfolioDisplayName"]; } }
            public DataColumn PortfolioDisplayOrderColumn { get { return this.Columns["PortfolioDisplayOrder"]; } }
            public DataColumn EfficientFrontierColumn { get { return this.Columns["EfficientFrontier"]; } }
            
            /// <summary>
            /// NewRow returns a detached row; it joins the table only through AddPortfoliosListRow.
            /// The cast relies on the row factory given to the base constructor building
            /// PortfoliosListRow.
            /// </summary>
            public PortfoliosListRow NewPortfoliosListRow() { return (PortfoliosListRow)this.NewRow(); }
            public void AddPortfoliosListRow(PortfoliosListRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Rows.Remove drops the row outright instead of marking it Deleted, so no pending
            /// delete is left in the change set. Passing a row that is not in this table throws.
            /// </summary>
            public void RemovePortfoliosListRow(PortfoliosListRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Find returns null when no row has this ID, so callers must check the result before
            /// using it.
            /// </summary>
            public PortfoliosListRow FindByPortfolioID(int portfolioID) { return (PortfoliosListRow)this.Rows.Find(new object[] { portfolioID }); }
        }
        
        public partial class PortfoliosListRow : DataRow {
            
            internal PortfoliosListRow(DataRowBuilder rb) : base(rb) { }
            
            public int PortfolioID { get { return TypedTable<PortfoliosListRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public string PortfolioDisplayName { get { return TypedTable<PortfoliosListRow>.Get<string>(this, "PortfolioDisplayName"); } set { this["PortfolioDisplayName"] = value; } }
            public int PortfolioDisplayOrder { get { return TypedTable<PortfoliosListRow>.Get<int>(this, "PortfolioDisplayOrder"); } set { this["PortfolioDisplayOrder"] = value; } }
            public bool EfficientFrontier { get { return TypedTable<PortfoliosListRow>.Get<bool>(this, "EfficientFrontier"); } set { this["EfficientFrontier"] = value; } }
        }
        
        public partial class PortfoliosDataTable : TypedTable<PortfoliosRow> {
            
            /// <summary>
            /// SeriesName is the key, so there is one row per series. String keys compare under the
            /// set's CaseSensitive setting, which is false by default, so "Abc" and "ABC" collide
            /// on Add and match each other on Find.
            /// </summary>
            public PortfoliosDataTable() : base("Portfolios", b => new PortfoliosRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("AssetType", typeof(string));
                // Order is decimal rather than int, so a value such as 2.5 keeps its fraction and
                // can sort between 2 and 3.
                this.Columns.Add("Order", typeof(decimal));
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn AssetTypeColumn { get { return this.Columns["AssetType"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            
            public PortfoliosRow NewPortfoliosRow() { return (PortfoliosRow)this.NewRow(); }
            public void AddPortfoliosRow(PortfoliosRow row) { this.Rows.Add(row); }
            public void RemovePortfoliosRow(PortfoliosRow row) { this.Rows.Remove(row); }
            public PortfoliosRow FindBySeriesName(string seriesName) { return (PortfoliosRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class PortfoliosRow : DataRow {
            
            internal PortfoliosRow(DataRowBuilder rb) : base(rb) { }
            
            public string SeriesName { get { return TypedTable<PortfoliosRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<PortfoliosRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public string AssetType { get { return TypedTable<PortfoliosRow>.Get<string>(this, "AssetType"); } set { this["AssetType"] = value; } }
            public decimal Order { get { return TypedTable<PortfoliosRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
        }
        
        public partial class PortfolioAssetWeightsDataTable : TypedTable<PortfolioAssetWeightsRow> {
            
            /// <summary>
            /// This table has the same key rule as Portfolios: one row per SeriesName, matched
            /// without regard to case by default.
            /// </summary>
            public PortfolioAssetWeightsDataTable() : base("PortfolioAssetWeights", b => new PortfolioAssetWeightsRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            
            public PortfolioAssetWeightsRow NewPortfolioAssetWeightsRow() { return (PortfolioAssetWeightsRow)this.NewRow(); }
            public void AddPortfolioAssetWeightsRow(PortfolioAssetWeightsRow row) { this.Rows.Add(row); }
            public void RemovePortfolioAssetWeightsRow(PortfolioAssetWeightsRow row) { this.Rows.Remove(row); }
            public PortfolioAssetWeightsRow FindBySeriesName(string seriesName) { return (PortfolioAssetWeightsRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class PortfolioAssetWeightsRow : DataRow {
            
            internal PortfolioAssetWeightsRow(DataRowBuilder rb) : base(rb) { }
            
            public string SeriesName { get { return TypedTable<PortfolioAssetWeightsRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<PortfolioAssetWeightsRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public decimal Order { get { return TypedTable<PortfolioAssetWeightsRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
        }
        
        public partial class PortfolioTrackRecordsDataTable : TypedTable<PortfolioTrackRecordsRow> {
            
            /// <summary>
            /// This table has no primary key, so several rows may share a SeriesName and no Find
            /// method exists. Rows.Find on this table would throw MissingPrimaryKeyException, so
            /// callers must filter or loop instead.
            /// </summary>
            public PortfolioTrackRecordsDataTable() : base("PortfolioTrackRecords", b => new PortfolioTrackRecordsRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("Source", typeof(string));
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn SourceColumn { get { return this.Columns["Source"]; } }
            
            public PortfolioTrackRecordsRow NewPortfolioTrackRecordsRow() { return (PortfolioTrackRecordsRow)this.NewRow(); }
            public void AddPortfolioTrackRecordsRow(PortfolioTrackRecordsRow row) { this.Rows.Add(row); }
            public void RemovePortfolioTrackRecordsRow(PortfolioTrackRecordsRow row) { this.Rows.Remove(row); }
        }
        
        public partial class PortfolioTrackRecordsRow : DataRow {
            
            internal PortfolioTrackRecordsRow(DataRowBuilder rb) : base(rb) { }
            
            public string SeriesName { get { return TypedTable<PortfolioTrackRecordsRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string Source { get { return TypedTable<PortfolioTrackRecordsRow>.Get<string>(this, "Source"); } set { this["Source"] = value; } }
        }
        
        public partial class SelectedAssetsListDataTable : TypedTable<SelectedAssetsListRow> {
            
            /// <summary>
            /// AssetID is the key, so an asset can be listed only once. Adding it a second time
            /// throws instead of updating the existing row.
            /// </summary>
            public SelectedAssetsListDataTable() : base("SelectedAssetsList", b => new SelectedAssetsListRow(b)) {
                this.Columns.Add("AssetID", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.PrimaryKey = new DataColumn[] { this.Columns["AssetID"] };
            }
            
            public DataColumn AssetIDColumn { get { return this.Columns["AssetID"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            
            public SelectedAssetsListRow NewSelectedAssetsListRow() { return (SelectedAssetsListRow)this.NewRow(); }
            public void AddSelectedAssetsListRow(SelectedAssetsListRow row) { this.Rows.Add(row); }
            public void RemoveSelectedAssetsListRow(SelectedAssetsListRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// The row is filled before Rows.Add, so key checks run once the values are set. On a
            /// duplicate or null AssetID the Add throws, nothing is added, and the row stays
            /// detached.
            /// </summary>
            public SelectedAssetsListRow AddSelectedAssetsListRow(string assetID, string displayName) {
                SelectedAssetsListRow row = this.NewSelectedAssetsListRow();
                row["AssetID"] = assetID;
                row["DisplayName"] = displayName;
                this.Rows.Add(row);
                return row;
            }
            public SelectedAssetsListRow FindByAssetID(string assetID) { return (SelectedAssetsListRow)this.Rows.Find(new object[] { assetID }); }
        }
        
        public partial class SelectedAssetsListRow : DataRow {
            
            internal SelectedAssetsListRow(DataRowBuilder rb) : base(rb) { }
            
            public string AssetID { get { return TypedTable<SelectedAssetsListRow>.Get<string>(this, "AssetID"); } set { this["AssetID"] = value; } }
            public string DisplayName { get { return TypedTable<SelectedAssetsListRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
        }
        
        public partial class SelectedPortfoliosDataTable : TypedTable<SelectedPortfoliosRow> {
            
            /// <summary>
            /// PortfolioID is the key, so each portfolio can be selected at most once.
            /// </summary>
            public SelectedPortfoliosDataTable() : base("SelectedPortfolios", b => new SelectedPortfoliosRow(b)) {
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("PortfolioDisplayName", typeof(string));
                this.PrimaryKey = new DataColumn[] { this.Columns["PortfolioID"] };
            }
            
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn PortfolioDisplayNameColumn { get { return this.Columns["PortfolioDisplayName"]; } }
            
            public SelectedPortfoliosRow NewSelectedPortfoliosRow() { return (SelectedPortfoliosRow)this.NewRow(); }
            public void AddSelectedPortfoliosRow(SelectedPortfoliosRow row) { this.Rows.Add(row); }
            public void RemoveSelectedPortfoliosRow(SelectedPortfoliosRow row) { this.Rows.Remove(row); }
            public SelectedPortfoliosRow FindByPortfolioID(int portfolioID) { return (SelectedPortfoliosRow)this.Rows.Find(new object[] { portfolioID }); }
        }
        
        public partial class SelectedPortfoliosRow : DataRow {
            
            internal SelectedPortfoliosRow(DataRowBuilder rb) : base(rb) { }
            
            public int PortfolioID { get { return TypedTable<SelectedPortfoliosRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public string PortfolioDisplayName { get { return TypedTable<SelectedPortfoliosRow>.Get<string>(this, "PortfolioDisplayName"); } set { this["PortfolioDisplayName"] = value; } }
        }
        
        public partial class MarketPortfolioDataTable : TypedTable<MarketPortfolioRow> {
            
            /// <summary>
            /// Weight must stay the third column added. WeightColumn and the row's Weight property
            /// reach it by ordinal 2, so a column inserted before it would make both point at the
            /// wrong data.
            /// </summary>
            public MarketPortfolioDataTable() : base("MarketPortfolio", b => new MarketPortfolioRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                // Weight is double here, whereas Order in the other tables is decimal. Values
                // taken from those tables must be converted when copied into this column.
                this.Columns.Add("Weight", typeof(double));
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            // The market page names the weight column after the portfolio ID; it stays the third column.
            public DataColumn WeightColumn { get { return this.Columns[2]; } }
            
            public MarketPortfolioRow NewMarketPortfolioRow() { return (MarketPortfolioRow)this.NewRow(); }
            public void AddMarketPortfolioRow(MarketPortfolioRow row) { this.Rows.Add(row); }
            public void RemoveMarketPortfolioRow(MarketPortfolioRow row) { this.Rows.Remove(row); }
            public MarketPortfolioRow FindBySeriesName(string seriesName) { return (MarketPortfolioRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class MarketPortfolioRow : DataRow {
            
            internal MarketPortfolioRow(DataRowBuilder rb) : base(rb) { }
            
            /// <summary>
            /// SeriesName and DisplayName are reached by name; only Weight depends on position.
            /// </summary>
            public string SeriesName { get { return TypedTable<MarketPortfolioRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<MarketPortfolioRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            /// <summary>
            /// The getter asks column 2 for its current name because Get takes a name, while the
            /// setter writes by ordinal. Both keep working after the market page renames the
            /// column, provided it stays third.
            /// </summary>
            public double Weight { get { return TypedTable<MarketPortfolioRow>.Get<double>(this, this.Table.Columns[2].ColumnName); } set { this[2] = value; } }
        }
        
    }
}
