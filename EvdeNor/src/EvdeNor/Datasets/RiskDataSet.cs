namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set RiskDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RiskDataSet : DataSet {
        
        /// <summary>
        /// Each table registers under the name given to its base constructor, and the accessors
        /// below look it up by that name. A renamed table makes its accessor return null unless
        /// both names change together.
        /// </summary>
        public RiskDataSet() {
            this.DataSetName = "RiskDataSet";
            this.Tables.Add(new AssetRiskDataTable());
            this.Tables.Add(new RiskTypesDataTable());
            this.Tables.Add(new IsCorrelationPSDDataTable());
        }
        
        public AssetRiskDataTable AssetRisk { get { return (AssetRiskDataTable)this.Tables["AssetRisk"]; } }
        
        public RiskTypesDataTable RiskTypes { get { return (RiskTypesDataTable)this.Tables["RiskTypes"]; } }
        
        public IsCorrelationPSDDataTable IsCorrelationPSD { get { return (IsCorrelationPSDDataTable)this.Tables["IsCorrelationPSD"]; } }
        
        public partial class AssetRiskDataTable : TypedTable<AssetRiskRow> {
            
            /// <summary>
            /// The factory must build AssetRiskRow, because NewAssetRiskRow and FindBySeriesName
            /// cast to it. Column names also appear as strings in the accessors and in
            /// AssetRiskRow, so a rename has to reach all three.
            /// </summary>
            public AssetRiskDataTable() : base("AssetRisk", b => new AssetRiskRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                // As the key, SeriesName is unique and non-null. A second row with the same name
                // fails with ConstraintException, and a row without one fails with
                // NoNullAllowedException.
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            
            /// <summary>
            /// The row is detached, with this table's columns, until it is passed to
            /// AddAssetRiskRow.
            /// </summary>
            public AssetRiskRow NewAssetRiskRow() { return (AssetRiskRow)this.NewRow(); }
            public void AddAssetRiskRow(AssetRiskRow row) { this.Rows.Add(row); }
            public void RemoveAssetRiskRow(AssetRiskRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row has this name.
            /// </summary>
            public AssetRiskRow FindBySeriesName(string seriesName) { return (AssetRiskRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class AssetRiskRow : DataRow {
            
            internal AssetRiskRow(DataRowBuilder rb) : base(rb) { }
            
            public string SeriesName { get { return TypedTable<AssetRiskRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<AssetRiskRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public decimal Order { get { return TypedTable<AssetRiskRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
        }
        
        public partial class RiskTypesDataTable : TypedTable<RiskTypesRow> {
            
            public RiskTypesDataTable() : base("RiskTypes", b => new RiskTypesRow(b)) {
                this.Columns.Add("RiskType", typeof(string));
                this.Columns.Add("StringValue", typeof(string));
                this.Columns.Add("Visible", typeof(bool));
                // One row per RiskType. A duplicate or null type fails when the row is added.
                this.PrimaryKey = new DataColumn[] { this.Columns["RiskType"] };
            }
            
            public DataColumn RiskTypeColumn { get { return this.Columns["RiskType"]; } }
            public DataColumn StringValueColumn { get { return this.Columns["StringValue"]; } }
            public DataColumn VisibleColumn { get { return this.Columns["Visible"]; } }
            
            public RiskTypesRow NewRiskTypesRow() { return (RiskTypesRow)this.NewRow(); }
            public void AddRiskTypesRow(RiskTypesRow row) { this.Rows.Add(row); }
            public void RemoveRiskTypesRow(RiskTypesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// All three columns are filled before the row is added, so the key check sees the
            /// complete row. A duplicate RiskType throws and leaves the table unchanged.
            /// </summary>
            public RiskTypesRow AddRiskTypesRow(string riskType, string stringValue, bool visible) {
                RiskTypesRow row = this.NewRiskTypesRow();
                row["RiskType"] = riskType;
                row["StringValue"] = stringValue;
                row["Visible"] = visible;
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Returns null when the type is absent.
            /// </summary>
            public RiskTypesRow FindByRiskType(string riskType) { return (RiskTypesRow)this.Rows.Find(new object[] { riskType }); }
        }
        
        public partial class RiskTypesRow : DataRow {
            
            internal RiskTypesRow(DataRowBuilder rb) : base(rb) { }
            
            public string RiskType { get { return TypedTable<RiskTypesRow>.Get<string>(this, "RiskType"); } set { this["RiskType"] = value; } }
            public string StringValue { get { return TypedTable<RiskTypesRow>.Get<string>(this, "StringValue"); } set { this["StringValue"] = value; } }
            public bool Visible { get { return TypedTable<RiskTypesRow>.Get<bool>(this, "Visible"); } set { this["Visible"] = value; } }
        }
        
        public partial class IsCorrelationPSDDataTable : TypedTable<IsCorrelationPSDRow> {
            
            public IsCorrelationPSDDataTable() : base("IsCorrelationPSD", b => new IsCorrelationPSDRow(b)) {
                // The key column holds TAssetRiskEstimates values, so there is at most one row per
                // enum member, and lookups take the enum value.
                this.Columns.Add("RiskType", typeof(BelteTroTypes.TAssetRiskEstimates));
                this.Columns.Add("Value", typeof(bool));
                this.PrimaryKey = new DataColumn[] { this.Columns["RiskType"] };
            }
            
            public DataColumn RiskTypeColumn { get { return this.Columns["RiskType"]; } }
            public DataColumn ValueColumn { get { return this.Columns["Value"]; } }
            
            public IsCorrelationPSDRow NewIsCorrelationPSDRow() { return (IsCorrelationPSDRow)this.NewRow(); }
            public void AddIsCorrelationPSDRow(IsCorrelationPSDRow row) { this.Rows.Add(row); }
            public void RemoveIsCorrelationPSDRow(IsCorrelationPSDRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// A second row for the same enum member throws ConstraintException and is not added.
            /// </summary>
            public IsCorrelationPSDRow AddIsCorrelationPSDRow(BelteTroTypes.TAssetRiskEstimates riskType, bool value) {
                IsCorrelationPSDRow row = this.NewIsCorrelationPSDRow();
                row["RiskType"] = riskType;
                row["Value"] = value;
                this.Rows.Add(row);
                return row;
            }
            public IsCorrelationPSDRow FindByRiskType(BelteTroTypes.TAssetRiskEstimates riskType) { return (IsCorrelationPSDRow)this.Rows.Find(new object[] { riskType }); }
        }
        
        public partial class IsCorrelationPSDRow : DataRow {
            
            internal IsCorrelationPSDRow(DataRowBuilder rb) : base(rb) { }
            
            public BelteTroTypes.TAssetRiskEstimates RiskType { get { return TypedTable<IsCorrelationPSDRow>.Get<BelteTroTypes.TAssetRiskEstimates>(this, "RiskType"); } set { this["RiskType"] = value; } }
            public bool Value { get { return TypedTable<IsCorrelationPSDRow>.Get<bool>(this, "Value"); } set { this["Value"] = value; } }
        }
        
    }
}
