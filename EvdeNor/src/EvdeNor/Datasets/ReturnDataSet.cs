namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set ReturnDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReturnDataSet : DataSet {
        
        /// <summary>
        /// The table names passed to each base constructor must match the names the properties
        /// below look up, or the property returns null. The DataSetName serves as the XML root
        /// name.
        /// </summary>
        public ReturnDataSet() {
            this.DataSetName = "ReturnDataSet";
            this.Tables.Add(new AssetReturnDataTable());
            this.Tables.Add(new ReturnTypesDataTable());
            this.Tables.Add(new BlackLittermanViewsDataTable());
        }
        
        public AssetReturnDataTable AssetReturn { get { return (AssetReturnDataTable)this.Tables["AssetReturn"]; } }
        
        public ReturnTypesDataTable ReturnTypes { get { return (ReturnTypesDataTable)this.Tables["ReturnTypes"]; } }
        
        public BlackLittermanViewsDataTable BlackLittermanViews { get { return (BlackLittermanViewsDataTable)this.Tables["BlackLittermanViews"]; } }
        
        public partial class AssetReturnDataTable : TypedTable<AssetReturnRow> {
            
            /// <summary>
            /// SeriesName is the key: one row per series, with case ignored by default. Beta and
            /// Confidence are double, while Order is decimal.
            /// </summary>
            public AssetReturnDataTable() : base("AssetReturn", b => new AssetReturnRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("Beta", typeof(double));
                this.Columns.Add("Confidence", typeof(double));
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn BetaColumn { get { return this.Columns["Beta"]; } }
            public DataColumn ConfidenceColumn { get { return this.Columns["Confidence"]; } }
            
            public AssetReturnRow NewAssetReturnRow() { return (AssetReturnRow)this.NewRow(); }
            public void AddAssetReturnRow(AssetReturnRow row) { this.Rows.Add(row); }
            public void RemoveAssetReturnRow(AssetReturnRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Find returns null for an unknown series.
            /// </summary>
            public AssetReturnRow FindBySeriesName(string seriesName) { return (AssetReturnRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class AssetReturnRow : DataRow {
            
            internal AssetReturnRow(DataRowBuilder rb) : base(rb) { }
            
            public string SeriesName { get { return TypedTable<AssetReturnRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<AssetReturnRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public decimal Order { get { return TypedTable<AssetReturnRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            public double Beta { get { return TypedTable<AssetReturnRow>.Get<double>(this, "Beta"); } set { this["Beta"] = value; } }
            public double Confidence { get { return TypedTable<AssetReturnRow>.Get<double>(this, "Confidence"); } set { this["Confidence"] = value; } }
        }
        
        public partial class ReturnTypesDataTable : TypedTable<ReturnTypesRow> {
            
            /// <summary>
            /// ReturnType is the key, so each return type can be registered only once. Visible is a
            /// plain flag, not part of the key.
            /// </summary>
            public ReturnTypesDataTable() : base("ReturnTypes", b => new ReturnTypesRow(b)) {
                this.Columns.Add("ReturnType", typeof(string));
                this.Columns.Add("StringValue", typeof(string));
                this.Columns.Add("Visible", typeof(bool));
                this.PrimaryKey = new DataColumn[] { this.Columns["ReturnType"] };
            }
            
            public DataColumn ReturnTypeColumn { get { return this.Columns["ReturnType"]; } }
            public DataColumn StringValueColumn { get { return this.Columns["StringValue"]; } }
            public DataColumn VisibleColumn { get { return this.Columns["Visible"]; } }
            
            public ReturnTypesRow NewReturnTypesRow() { return (ReturnTypesRow)this.NewRow(); }
            public void AddReturnTypesRow(ReturnTypesRow row) { this.Rows.Add(row); }
            public void RemoveReturnTypesRow(ReturnTypesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// The row is filled before Rows.Add, so a duplicate or null ReturnType throws at the
            /// Add, leaving the table unchanged and the row detached.
            /// </summary>
            public ReturnTypesRow AddReturnTypesRow(string returnType, string stringValue, bool visible) {
                ReturnTypesRow row = this.NewReturnTypesRow();
                row["ReturnType"] = returnType;
                row["StringValue"] = stringValue;
                row["Visible"] = visible;
                this.Rows.Add(row);
                return row;
            }
            public ReturnTypesRow FindByReturnType(string returnType) { return (ReturnTypesRow)this.Rows.Find(new object[] { returnType }); }
        }
        
        public partial class ReturnTypesRow : DataRow {
            
            internal ReturnTypesRow(DataRowBuilder rb) : base(rb) { }
            
            public string ReturnType { get { return TypedTable<ReturnTypesRow>.Get<string>(this, "ReturnType"); } set { this["ReturnType"] = value; } }
            public string StringValue { get { return TypedTable<ReturnTypesRow>.Get<string>(this, "StringValue"); } set { this["StringValue"] = value; } }
            public bool Visible { get { return TypedTable<ReturnTypesRow>.Get<bool>(this, "Visible"); } set { this["Visible"] = value; } }
        }
        
        public partial class BlackLittermanViewsDataTable : TypedTable<BlackLittermanViewsRow> {
            
            /// <summary>
            /// ID is a long key, so FindByID needs a long. An int argument widens implicitly, but a
            /// boxed int passed straight to Rows.Find is converted by the column, not by this
            /// method.
            /// </summary>
            public BlackLittermanViewsDataTable() : base("BlackLittermanViews", b => new BlackLittermanViewsRow(b)) {
                this.Columns.Add("ID", typeof(long));
                this.Columns.Add("Views", typeof(double));
                this.Columns.Add("Confidence", typeof(double));
                this.PrimaryKey = new DataColumn[] { this.Columns["ID"] };
            }
            
            public DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public DataColumn ViewsColumn { get { return this.Columns["Views"]; } }
            public DataColumn ConfidenceColumn { get { return this.Columns["Confidence"]; } }
            
            public BlackLittermanViewsRow NewBlackLittermanViewsRow() { return (BlackLittermanViewsRow)this.NewRow(); }
            public void AddBlackLittermanViewsRow(BlackLittermanViewsRow row) { this.Rows.Add(row); }
            public void RemoveBlackLittermanViewsRow(BlackLittermanViewsRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Find returns null when no view has this ID.
            /// </summary>
            public BlackLittermanViewsRow FindByID(long iD) { return (BlackLittermanViewsRow)this.Rows.Find(new object[] { iD }); }
        }
        
        public partial class BlackLittermanViewsRow : DataRow {
            
            internal BlackLittermanViewsRow(DataRowBuilder rb) : base(rb) { }
            
            public long ID { get { return TypedTable<BlackLittermanViewsRow>.Get<long>(this, "ID"); } set { this["ID"] = value; } }
            /// <summary>
            /// Views and Confidence may hold DBNull; test them with IsViewsNull and
            /// IsConfidenceNull before reading. ID is the key and can never be null.
            /// </summary>
            public double Views { get { return TypedTable<BlackLittermanViewsRow>.Get<double>(this, "Views"); } set { this["Views"] = value; } }
            public double Confidence { get { return TypedTable<BlackLittermanViewsRow>.Get<double>(this, "Confidence"); } set { this["Confidence"] = value; } }
            public bool IsViewsNull() { return this.IsNull("Views"); }
            /// <summary>
            /// Convert.DBNull is DBNull.Value, which marks the cell as empty instead of storing
            /// zero.
            /// </summary>
            public void SetViewsNull() { this["Views"] = Convert.DBNull; }
            public bool IsConfidenceNull() { return this.IsNull("Confidence"); }
            public void SetConfidenceNull() { this["Confidence"] = Convert.DBNull; }
        }
        
    }
}
