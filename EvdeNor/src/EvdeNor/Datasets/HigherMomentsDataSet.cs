namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set HigherMomentsDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HigherMomentsDataSet : DataSet {
        
        /// <summary>
        /// Only Summary and HigherMomentsAssetAttributes get primary keys. The other three tables
        /// accept duplicate rows and have no Find, so callers must search Rows themselves.
        /// </summary>
        public HigherMomentsDataSet() {
            this.DataSetName = "HigherMomentsDataSet";
            this.Tables.Add(new SummaryDataTable());
            this.Tables.Add(new DistributionMetricsDataTable());
            this.Tables.Add(new AnalyticalDistributionDataTable());
            this.Tables.Add(new EmpiricalDistributionDataTable());
            this.Tables.Add(new HigherMomentsAssetAttributesDataTable());
        }
        
        public SummaryDataTable Summary { get { return (SummaryDataTable)this.Tables["Summary"]; } }
        
        public DistributionMetricsDataTable DistributionMetrics { get { return (DistributionMetricsDataTable)this.Tables["DistributionMetrics"]; } }
        
        public AnalyticalDistributionDataTable AnalyticalDistribution { get { return (AnalyticalDistributionDataTable)this.Tables["AnalyticalDistribution"]; } }
        
        public EmpiricalDistributionDataTable EmpiricalDistribution { get { return (EmpiricalDistributionDataTable)this.Tables["EmpiricalDistribution"]; } }
        
        public HigherMomentsAssetAttributesDataTable HigherMomentsAssetAttributes { get { return (HigherMomentsAssetAttributesDataTable)this.Tables["HigherMomentsAssetAttributes"]; } }
        
        public partial class SummaryDataTable : TypedTable<SummaryRow> {
            
            public SummaryDataTable() : base("Summary", b => new SummaryRow(b)) {
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("PortfolioDisplayName", typeof(string));
                // Each PortfolioID appears once, and it cannot be null. PortfolioDisplayName is
                // outside the key and may repeat.
                this.PrimaryKey = new DataColumn[] { this.Columns["PortfolioID"] };
            }
            
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn PortfolioDisplayNameColumn { get { return this.Columns["PortfolioDisplayName"]; } }
            
            public SummaryRow NewSummaryRow() { return (SummaryRow)this.NewRow(); }
            public void AddSummaryRow(SummaryRow row) { this.Rows.Add(row); }
            public void RemoveSummaryRow(SummaryRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row has this PortfolioID.
            /// </summary>
            public SummaryRow FindByPortfolioID(int portfolioID) { return (SummaryRow)this.Rows.Find(new object[] { portfolioID }); }
        }
        
        public partial class SummaryRow : DataRow {
            
            internal SummaryRow(DataRowBuilder rb) : base(rb) { }
            
            public int PortfolioID { get { return TypedTable<SummaryRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public string PortfolioDisplayName { get { return TypedTable<SummaryRow>.Get<string>(this, "PortfolioDisplayName"); } set { this["PortfolioDisplayName"] = value; } }
        }
        
        public partial class DistributionMetricsDataTable : TypedTable<DistributionMetricsRow> {
            
            /// <summary>
            /// No primary key is set, so nothing stops two rows with the same Attribute and
            /// SeriesName. Rows come back in insertion order unless a reader sorts them.
            /// </summary>
            public DistributionMetricsDataTable() : base("DistributionMetrics", b => new DistributionMetricsRow(b)) {
                this.Columns.Add("Attribute", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                // Order is decimal here, not the int DisplayOrder used in the factor tables. A
                // DataView or Select sort on it compares decimals.
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("SeriesName", typeof(string));
                // Value is the only column in this set with null helpers. A missing metric is
                // stored as DBNull through SetValueNull, and IsValueNull tells it apart from a
                // real 0.
                this.Columns.Add("Value", typeof(double));
            }
            
            public DataColumn AttributeColumn { get { return this.Columns["Attribute"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn ValueColumn { get { return this.Columns["Value"]; } }
            
            public DistributionMetricsRow NewDistributionMetricsRow() { return (DistributionMetricsRow)this.NewRow(); }
            public void AddDistributionMetricsRow(DistributionMetricsRow row) { this.Rows.Add(row); }
            public void RemoveDistributionMetricsRow(DistributionMetricsRow row) { this.Rows.Remove(row); }
        }
        
        public partial class DistributionMetricsRow : DataRow {
            
            internal DistributionMetricsRow(DataRowBuilder rb) : base(rb) { }
            
            public string Attribute { get { return TypedTable<DistributionMetricsRow>.Get<string>(this, "Attribute"); } set { this["Attribute"] = value; } }
            public string DisplayName { get { return TypedTable<DistributionMetricsRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public decimal Order { get { return TypedTable<DistributionMetricsRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            public string SeriesName { get { return TypedTable<DistributionMetricsRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public double Value { get { return TypedTable<DistributionMetricsRow>.Get<double>(this, "Value"); } set { this["Value"] = value; } }
            public bool IsValueNull() { return this.IsNull("Value"); }
            public void SetValueNull() { this["Value"] = Convert.DBNull; }
        }
        
        public partial class AnalyticalDistributionDataTable : TypedTable<AnalyticalDistributionRow> {
            
            /// <summary>
            /// X and Y pairs have no key, so duplicate points are kept and points keep insertion
            /// order. Any ordering by AnalyticalX is up to the reader.
            /// </summary>
            public AnalyticalDistributionDataTable() : base("AnalyticalDistribution", b => new AnalyticalDistributionRow(b)) {
                this.Columns.Add("AnalyticalX", typeof(double));
                this.Columns.Add("AnalyticalY", typeof(double));
            }
            
            public DataColumn AnalyticalXColumn { get { return this.Columns["AnalyticalX"]; } }
            public DataColumn AnalyticalYColumn { get { return this.Columns["AnalyticalY"]; } }
            
            public AnalyticalDistributionRow NewAnalyticalDistributionRow() { return (AnalyticalDistributionRow)this.NewRow(); }
            public void AddAnalyticalDistributionRow(AnalyticalDistributionRow row) { this.Rows.Add(row); }
            public void RemoveAnalyticalDistributionRow(AnalyticalDistributionRow row) { this.Rows.Remove(row); }
        }
        
        public partial class AnalyticalDistributionRow : DataRow {
            
            internal AnalyticalDistributionRow(DataRowBuilder rb) : base(rb) { }
            
            public double AnalyticalX { get { return TypedTable<AnalyticalDistributionRow>.Get<double>(this, "AnalyticalX"); } set { this["AnalyticalX"] = value; } }
            public double AnalyticalY { get { return TypedTable<AnalyticalDistributionRow>.Get<double>(this, "AnalyticalY"); } set { this["AnalyticalY"] = value; } }
        }
        
        public partial class EmpiricalDistributionDataTable : TypedTable<EmpiricalDistributionRow> {
            
            /// <summary>
            /// This table is separate from AnalyticalDistribution, so the two curves may hold
            /// different numbers of points. Like that table, it keeps duplicates and insertion
            /// order.
            /// </summary>
            public EmpiricalDistributionDataTable() : base("EmpiricalDistribution", b => new EmpiricalDistributionRow(b)) {
                this.Columns.Add("EmpiricalX", typeof(double));
                this.Columns.Add("EmpiricalY", typeof(double));
            }
            
            public DataColumn EmpiricalXColumn { get { return this.Columns["EmpiricalX"]; } }
            public DataColumn EmpiricalYColumn { get { return this.Columns["EmpiricalY"]; } }
            
            public EmpiricalDistributionRow NewEmpiricalDistributionRow() { return (EmpiricalDistributionRow)this.NewRow(); }
            public void AddEmpiricalDistributionRow(EmpiricalDistributionRow row) { this.Rows.Add(row); }
            public void RemoveEmpiricalDistributionRow(EmpiricalDistributionRow row) { this.Rows.Remove(row); }
        }
        
        public partial class EmpiricalDistributionRow : DataRow {
            
            internal EmpiricalDistributionRow(DataRowBuilder rb) : base(rb) { }
            
            public double EmpiricalX { get { return TypedTable<EmpiricalDistributionRow>.Get<double>(this, "EmpiricalX"); } set { this["EmpiricalX"] = value; } }
            public double EmpiricalY { get { return TypedTable<EmpiricalDistributionRow>.Get<double>(this, "EmpiricalY"); } set { this["EmpiricalY"] = value; } }
        }
        
        public partial class HigherMomentsAssetAttributesDataTable : TypedTable<HigherMomentsAssetAttributesRow> {
            
            public HigherMomentsAssetAttributesDataTable() : base("HigherMomentsAssetAttributes", b => new HigherMomentsAssetAttributesRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                // SeriesName is the key, so each series has one DisplayName and Order.
                // DistributionMetrics rows also carry a SeriesName, but no relation links the
                // tables, so a metric may name a series absent here.
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            
            public HigherMomentsAssetAttributesRow NewHigherMomentsAssetAttributesRow() { return (HigherMomentsAssetAttributesRow)this.NewRow(); }
            public void AddHigherMomentsAssetAttributesRow(HigherMomentsAssetAttributesRow row) { this.Rows.Add(row); }
            public void RemoveHigherMomentsAssetAttributesRow(HigherMomentsAssetAttributesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when absent. Matching follows CaseSensitive, false unless changed.
            /// </summary>
            public HigherMomentsAssetAttributesRow FindBySeriesName(string seriesName) { return (HigherMomentsAssetAttributesRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class HigherMomentsAssetAttributesRow : DataRow {
            
            internal HigherMomentsAssetAttributesRow(DataRowBuilder rb) : base(rb) { }
            
            public string SeriesName { get { return TypedTable<HigherMomentsAssetAttributesRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<HigherMomentsAssetAttributesRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public decimal Order { get { return TypedTable<HigherMomentsAssetAttributesRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
        }
        
    }
}
