namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set POptimizationDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class POptimizationDataSet : DataSet {
        
        /// <summary>
        /// Each property below looks its table up by the name string passed to that table's base
        /// constructor, so the two strings must stay equal. The collection's string indexer returns
        /// null for an unknown name, and the cast passes that null through.
        /// </summary>
        public POptimizationDataSet() {
            this.DataSetName = "POptimizationDataSet";
            this.Tables.Add(new AssetWeightsConstraintsDataTable());
            this.Tables.Add(new EfficientFrontierDataTable());
            // The same table name is used in PortfolioAttributesDataSet for a table with other
            // columns and another key. DataSet.Merge pairs tables by name, so merging one data set
            // into the other would pair the two schemas.
            this.Tables.Add(new PortfolioAttributesDataTable());
        }
        
        public AssetWeightsConstraintsDataTable AssetWeightsConstraints { get { return (AssetWeightsConstraintsDataTable)this.Tables["AssetWeightsConstraints"]; } }
        
        public EfficientFrontierDataTable EfficientFrontier { get { return (EfficientFrontierDataTable)this.Tables["EfficientFrontier"]; } }
        
        public PortfolioAttributesDataTable PortfolioAttributes { get { return (PortfolioAttributesDataTable)this.Tables["PortfolioAttributes"]; } }
        
        public partial class AssetWeightsConstraintsDataTable : TypedTable<AssetWeightsConstraintsRow> {
            
            /// <summary>
            /// The order of the Add calls fixes each column's index and the order of ItemArray. The
            /// typed accessors go by name, so only positional code depends on this order.
            /// </summary>
            public AssetWeightsConstraintsDataTable() : base("AssetWeightsConstraints", b => new AssetWeightsConstraintsRow(b)) {
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("AssetID", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Weight", typeof(double));
                this.Columns.Add("Min", typeof(double));
                this.Columns.Add("Max", typeof(double));
                // Setting the primary key makes AssetID unique and non-null, so Rows.Add throws
                // for a missing or repeated AssetID. Strings are compared under the table's
                // CaseSensitive setting, which is false by default, so "abc" and "ABC" count as
                // the same key.
                this.PrimaryKey = new DataColumn[] { this.Columns["AssetID"] };
            }
            
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn AssetIDColumn { get { return this.Columns["AssetID"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn WeightColumn { get { return this.Columns["Weight"]; } }
            public DataColumn MinColumn { get { return this.Columns["Min"]; } }
            public DataColumn MaxColumn { get { return this.Columns["Max"]; } }
            
            /// <summary>
            /// This cast relies on the factory given to the base constructor building
            /// AssetWeightsConstraintsRow. NewRow returns a detached row that is not in Rows until
            /// it is added.
            /// </summary>
            public AssetWeightsConstraintsRow NewAssetWeightsConstraintsRow() { return (AssetWeightsConstraintsRow)this.NewRow(); }
            public void AddAssetWeightsConstraintsRow(AssetWeightsConstraintsRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Rows.Remove drops the row outright rather than leaving it in the Deleted state, so
            /// GetChanges will not report it.
            /// </summary>
            public void RemoveAssetWeightsConstraintsRow(AssetWeightsConstraintsRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// All values are set on a detached row and the row is added last. If Add throws on a
            /// null or duplicate AssetID, the table is left unchanged.
            /// </summary>
            public AssetWeightsConstraintsRow AddAssetWeightsConstraintsRow(decimal order, string assetID, string displayName, double weight, double min, double max) {
                AssetWeightsConstraintsRow row = this.NewAssetWeightsConstraintsRow();
                row["Order"] = order;
                row["AssetID"] = assetID;
                row["DisplayName"] = displayName;
                row["Weight"] = weight;
                row["Min"] = min;
                row["Max"] = max;
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Returns null when no row has this AssetID, and the match follows the same case rule
            /// as the key.
            /// </summary>
            public AssetWeightsConstraintsRow FindByAssetID(string assetID) { return (AssetWeightsConstraintsRow)this.Rows.Find(new object[] { assetID }); }
        }
        
        public partial class AssetWeightsConstraintsRow : DataRow {
            
            /// <summary>
            /// Rows are only made through the table's NewRow, never constructed directly.
            /// </summary>
            internal AssetWeightsConstraintsRow(DataRowBuilder rb) : base(rb) { }
            
            /// <summary>
            /// These properties read and write by column name, so renaming a column in the table
            /// constructor must be matched here, or the row indexer throws ArgumentException.
            /// </summary>
            public decimal Order { get { return TypedTable<AssetWeightsConstraintsRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            public string AssetID { get { return TypedTable<AssetWeightsConstraintsRow>.Get<string>(this, "AssetID"); } set { this["AssetID"] = value; } }
            public string DisplayName { get { return TypedTable<AssetWeightsConstraintsRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public double Weight { get { return TypedTable<AssetWeightsConstraintsRow>.Get<double>(this, "Weight"); } set { this["Weight"] = value; } }
            public double Min { get { return TypedTable<AssetWeightsConstraintsRow>.Get<double>(this, "Min"); } set { this["Min"] = value; } }
            public double Max { get { return TypedTable<AssetWeightsConstraintsRow>.Get<double>(this, "Max"); } set { this["Max"] = value; } }
        }
        
        public partial class EfficientFrontierDataTable : TypedTable<EfficientFrontierRow> {
            
            /// <summary>
            /// PortfolioID is the key. Return, Risk, TrackingError and TrackingErrorTwo have null
            /// helpers on the row, while isEfficient, Min and Max have none.
            /// </summary>
            public EfficientFrontierDataTable() : base("EfficientFrontier", b => new EfficientFrontierRow(b)) {
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("Return", typeof(double));
                this.Columns.Add("Risk", typeof(double));
                this.Columns.Add("TrackingError", typeof(double));
                this.Columns.Add("TrackingErrorTwo", typeof(double));
                this.Columns.Add("isEfficient", typeof(bool));
                this.Columns.Add("Min", typeof(double));
                this.Columns.Add("Max", typeof(double));
                this.PrimaryKey = new DataColumn[] { this.Columns["PortfolioID"] };
            }
            
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn ReturnColumn { get { return this.Columns["Return"]; } }
            public DataColumn RiskColumn { get { return this.Columns["Risk"]; } }
            public DataColumn TrackingErrorColumn { get { return this.Columns["TrackingError"]; } }
            public DataColumn TrackingErrorTwoColumn { get { return this.Columns["TrackingErrorTwo"]; } }
            public DataColumn isEfficientColumn { get { return this.Columns["isEfficient"]; } }
            public DataColumn MinColumn { get { return this.Columns["Min"]; } }
            public DataColumn MaxColumn { get { return this.Columns["Max"]; } }
            
            public EfficientFrontierRow NewEfficientFrontierRow() { return (EfficientFrontierRow)this.NewRow(); }
            public void AddEfficientFrontierRow(EfficientFrontierRow row) { this.Rows.Add(row); }
            public void RemoveEfficientFrontierRow(EfficientFrontierRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row has this PortfolioID.
            /// </summary>
            public EfficientFrontierRow FindByPortfolioID(int portfolioID) { return (EfficientFrontierRow)this.Rows.Find(new object[] { portfolioID }); }
        }
        
        public partial class EfficientFrontierRow : DataRow {
            
            internal EfficientFrontierRow(DataRowBuilder rb) : base(rb) { }
            
            public int PortfolioID { get { return TypedTable<EfficientFrontierRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public double Return { get { return TypedTable<EfficientFrontierRow>.Get<double>(this, "Return"); } set { this["Return"] = value; } }
            public double Risk { get { return TypedTable<EfficientFrontierRow>.Get<double>(this, "Risk"); } set { this["Risk"] = value; } }
            public double TrackingError { get { return TypedTable<EfficientFrontierRow>.Get<double>(this, "TrackingError"); } set { this["TrackingError"] = value; } }
            public double TrackingErrorTwo { get { return TypedTable<EfficientFrontierRow>.Get<double>(this, "TrackingErrorTwo"); } set { this["TrackingErrorTwo"] = value; } }
            public bool isEfficient { get { return TypedTable<EfficientFrontierRow>.Get<bool>(this, "isEfficient"); } set { this["isEfficient"] = value; } }
            public double Min { get { return TypedTable<EfficientFrontierRow>.Get<double>(this, "Min"); } set { this["Min"] = value; } }
            public double Max { get { return TypedTable<EfficientFrontierRow>.Get<double>(this, "Max"); } set { this["Max"] = value; } }
            /// <summary>
            /// A double property cannot carry null, so a missing value is cleared through the
            /// SetXNull methods. Callers should test with IsXNull before reading the typed property
            /// when a value may be absent.
            /// </summary>
            public bool IsReturnNull() { return this.IsNull("Return"); }
            /// <summary>
            /// Convert.DBNull is the same instance as DBNull.Value.
            /// </summary>
            public void SetReturnNull() { this["Return"] = Convert.DBNull; }
            public bool IsRiskNull() { return this.IsNull("Risk"); }
            public void SetRiskNull() { this["Risk"] = Convert.DBNull; }
            public bool IsTrackingErrorNull() { return this.IsNull("TrackingError"); }
            public void SetTrackingErrorNull() { this["TrackingError"] = Convert.DBNull; }
            public bool IsTrackingErrorTwoNull() { return this.IsNull("TrackingErrorTwo"); }
            public void SetTrackingErrorTwoNull() { this["TrackingErrorTwo"] = Convert.DBNull; }
        }
        
        public partial class PortfolioAttributesDataTable : TypedTable<PortfolioAttributesRow> {
            
            /// <summary>
            /// This table is keyed by PortfolioID, unlike the table of the same name in
            /// PortfolioAttributesDataSet, which is keyed by Attribute. The nested types are
            /// distinct, and a row from one table cannot be added to the other.
            /// </summary>
            public PortfolioAttributesDataTable() : base("PortfolioAttributes", b => new PortfolioAttributesRow(b)) {
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("PortfolioDisplayName", typeof(string));
                this.Columns.Add("PortfolioDisplayOrder", typeof(int));
                this.Columns.Add("Return", typeof(double));
                this.Columns.Add("Risk", typeof(double));
                this.Columns.Add("TrackingError", typeof(double));
                this.Columns.Add("TrackingErrorTwo", typeof(double));
                this.PrimaryKey = new DataColumn[] { this.Columns["PortfolioID"] };
            }
            
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn PortfolioDisplayNameColumn { get { return this.Columns["PortfolioDisplayName"]; } }
            public DataColumn PortfolioDisplayOrderColumn { get { return this.Columns["PortfolioDisplayOrder"]; } }
            public DataColumn ReturnColumn { get { return this.Columns["Return"]; } }
            public DataColumn RiskColumn { get { return this.Columns["Risk"]; } }
            public DataColumn TrackingErrorColumn { get { return this.Columns["TrackingError"]; } }
            public DataColumn TrackingErrorTwoColumn { get { return this.Columns["TrackingErrorTwo"]; } }
            
            public PortfolioAttributesRow NewPortfolioAttributesRow() { return (PortfolioAttributesRow)this.NewRow(); }
            public void AddPortfolioAttributesRow(PortfolioAttributesRow row) { this.Rows.Add(row); }
            public void RemovePortfolioAttributesRow(PortfolioAttributesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row has this PortfolioID.
            /// </summary>
            public PortfolioAttributesRow FindByPortfolioID(int portfolioID) { return (PortfolioAttributesRow)this.Rows.Find(new object[] { portfolioID }); }
        }
        
        public partial class PortfolioAttributesRow : DataRow {
            
            internal PortfolioAttributesRow(DataRowBuilder rb) : base(rb) { }
            
            public int PortfolioID { get { return TypedTable<PortfolioAttributesRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public string PortfolioDisplayName { get { return TypedTable<PortfolioAttributesRow>.Get<string>(this, "PortfolioDisplayName"); } set { this["PortfolioDisplayName"] = value; } }
            public int PortfolioDisplayOrder { get { return TypedTable<PortfolioAttributesRow>.Get<int>(this, "PortfolioDisplayOrder"); } set { this["PortfolioDisplayOrder"] = value; } }
            public double Return { get { return TypedTable<PortfolioAttributesRow>.Get<double>(this, "Return"); } set { this["Return"] = value; } }
            public double Risk { get { return TypedTable<PortfolioAttributesRow>.Get<double>(this, "Risk"); } set { this["Risk"] = value; } }
            public double TrackingError { get { return TypedTable<PortfolioAttributesRow>.Get<double>(this, "TrackingError"); } set { this["TrackingError"] = value; } }
            public double TrackingErrorTwo { get { return TypedTable<PortfolioAttributesRow>.Get<double>(this, "TrackingErrorTwo"); } set { this["TrackingErrorTwo"] = value; } }
            /// <summary>
            /// As in EfficientFrontierRow, only these four columns have null helpers, and a missing
            /// value is cleared through them rather than through the double setters.
            /// </summary>
            public bool IsReturnNull() { return this.IsNull("Return"); }
            public void SetReturnNull() { this["Return"] = Convert.DBNull; }
            public bool IsRiskNull() { return this.IsNull("Risk"); }
            public void SetRiskNull() { this["Risk"] = Convert.DBNull; }
            public bool IsTrackingErrorNull() { return this.IsNull("TrackingError"); }
            public void SetTrackingErrorNull() { this["TrackingError"] = Convert.DBNull; }
            public bool IsTrackingErrorTwoNull() { return this.IsNull("TrackingErrorTwo"); }
            public void SetTrackingErrorTwoNull() { this["TrackingErrorTwo"] = Convert.DBNull; }
        }
        
    }
}
