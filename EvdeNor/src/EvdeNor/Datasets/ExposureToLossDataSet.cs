namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set ExposureToLossDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExposureToLossDataSet : DataSet {
        
        /// <summary>
        /// Creates the three tables. Each property below finds its table by the name passed in that
        /// table's constructor, and a mismatch makes the property return null.
        /// </summary>
        public ExposureToLossDataSet() {
            this.DataSetName = "ExposureToLossDataSet";
            this.Tables.Add(new PortfoliosExposureToLossDisplayDataTable());
            this.Tables.Add(new SelectedPortfolioChartDataTable());
            this.Tables.Add(new SelectedPortfolioETLDataTable());
        }
        
        public PortfoliosExposureToLossDisplayDataTable PortfoliosExposureToLossDisplay { get { return (PortfoliosExposureToLossDisplayDataTable)this.Tables["PortfoliosExposureToLossDisplay"]; } }
        
        public SelectedPortfolioChartDataTable SelectedPortfolioChart { get { return (SelectedPortfolioChartDataTable)this.Tables["SelectedPortfolioChart"]; } }
        
        public SelectedPortfolioETLDataTable SelectedPortfolioETL { get { return (SelectedPortfolioETLDataTable)this.Tables["SelectedPortfolioETL"]; } }
        
        public partial class PortfoliosExposureToLossDisplayDataTable : TypedTable<PortfoliosExposureToLossDisplayRow> {
            
            public PortfoliosExposureToLossDisplayDataTable() : base("PortfoliosExposureToLossDisplay", b => new PortfoliosExposureToLossDisplayRow(b)) {
                this.Columns.Add("RowName", typeof(string));
                this.Columns.Add("TAttributeType", typeof(string));
                // RowName becomes the key, unique and non-null, so adding a repeated or missing
                // RowName throws.
                this.PrimaryKey = new DataColumn[] { this.Columns["RowName"] };
            }
            
            public DataColumn RowNameColumn { get { return this.Columns["RowName"]; } }
            public DataColumn TAttributeTypeColumn { get { return this.Columns["TAttributeType"]; } }
            
            /// <summary>
            /// The new row is detached and is not checked against the key until it is added.
            /// </summary>
            public PortfoliosExposureToLossDisplayRow NewPortfoliosExposureToLossDisplayRow() { return (PortfoliosExposureToLossDisplayRow)this.NewRow(); }
            public void AddPortfoliosExposureToLossDisplayRow(PortfoliosExposureToLossDisplayRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Remove drops the row outright rather than marking it Deleted.
            /// </summary>
            public void RemovePortfoliosExposureToLossDisplayRow(PortfoliosExposureToLossDisplayRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Throws before inserting if rowName is null or already present.
            /// </summary>
            public PortfoliosExposureToLossDisplayRow AddPortfoliosExposureToLossDisplayRow(string rowName, string tAttributeType) {
                PortfoliosExposureToLossDisplayRow row = this.NewPortfoliosExposureToLossDisplayRow();
                row["RowName"] = rowName;
                row["TAttributeType"] = tAttributeType;
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Returns null when no row has this RowName.
            /// </summary>
            public PortfoliosExposureToLossDisplayRow FindByRowName(string rowName) { return (PortfoliosExposureToLossDisplayRow)this.Rows.Find(new object[] { rowName }); }
        }
        
        public partial class PortfoliosExposureToLossDisplayRow : DataRow {
            
            internal PortfoliosExposureToLossDisplayRow(DataRowBuilder rb) : base(rb) { }
            
            public string RowName { get { return TypedTable<PortfoliosExposureToLossDisplayRow>.Get<string>(this, "RowName"); } set { this["RowName"] = value; } }
            public string TAttributeType { get { return TypedTable<PortfoliosExposureToLossDisplayRow>.Get<string>(this, "TAttributeType"); } set { this["TAttributeType"] = value; } }
        }
        
        public partial class SelectedPortfolioChartDataTable : TypedTable<SelectedPortfolioChartRow> {
            
            public SelectedPortfolioChartDataTable() : base("SelectedPortfolioChart", b => new SelectedPortfolioChartRow(b)) {
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("EoHAttrib", typeof(string));
                this.Columns.Add("EoHValue", typeof(double));
                this.Columns.Add("WHAttrib", typeof(string));
                this.Columns.Add("WHValue", typeof(double));
                // Composite key: a Name may recur across portfolios, but each Name and PortfolioID
                // pair may occur only once, and neither part may be null. For example, rows ("A",
                // 1) and ("A", 2) can coexist, but a second ("A", 1) throws.
                this.PrimaryKey = new DataColumn[] { this.Columns["Name"], this.Columns["PortfolioID"] };
            }
            
            public DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn EoHAttribColumn { get { return this.Columns["EoHAttrib"]; } }
            public DataColumn EoHValueColumn { get { return this.Columns["EoHValue"]; } }
            public DataColumn WHAttribColumn { get { return this.Columns["WHAttrib"]; } }
            public DataColumn WHValueColumn { get { return this.Columns["WHValue"]; } }
            
            public SelectedPortfolioChartRow NewSelectedPortfolioChartRow() { return (SelectedPortfolioChartRow)this.NewRow(); }
            public void AddSelectedPortfolioChartRow(SelectedPortfolioChartRow row) { this.Rows.Add(row); }
            public void RemoveSelectedPortfolioChartRow(SelectedPortfolioChartRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Key values must be given in PrimaryKey column order, Name then PortfolioID. Returns
            /// null when no row matches the pair.
            /// </summary>
            public SelectedPortfolioChartRow FindByNamePortfolioID(string name, int portfolioID) { return (SelectedPortfolioChartRow)this.Rows.Find(new object[] { name, portfolioID }); }
        }
        
        public partial class SelectedPortfolioChartRow : DataRow {
            
            internal SelectedPortfolioChartRow(DataRowBuilder rb) : base(rb) { }
            
            public string Name { get { return TypedTable<SelectedPortfolioChartRow>.Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public int PortfolioID { get { return TypedTable<SelectedPortfolioChartRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public string EoHAttrib { get { return TypedTable<SelectedPortfolioChartRow>.Get<string>(this, "EoHAttrib"); } set { this["EoHAttrib"] = value; } }
            public double EoHValue { get { return TypedTable<SelectedPortfolioChartRow>.Get<double>(this, "EoHValue"); } set { this["EoHValue"] = value; } }
            public string WHAttrib { get { return TypedTable<SelectedPortfolioChartRow>.Get<string>(this, "WHAttrib"); } set { this["WHAttrib"] = value; } }
            public double WHValue { get { return TypedTable<SelectedPortfolioChartRow>.Get<double>(this, "WHValue"); } set { this["WHValue"] = value; } }
        }
        
        public partial class SelectedPortfolioETLDataTable : TypedTable<SelectedPortfolioETLRow> {
            
            public SelectedPortfolioETLDataTable() : base("SelectedPortfolioETL", b => new SelectedPortfolioETLRow(b)) {
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("PortfolioID", typeof(int));
                // Same composite key as SelectedPortfolioChart: each Name and PortfolioID pair is
                // unique and neither part may be null.
                this.PrimaryKey = new DataColumn[] { this.Columns["Name"], this.Columns["PortfolioID"] };
            }
            
            public DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            
            public SelectedPortfolioETLRow NewSelectedPortfolioETLRow() { return (SelectedPortfolioETLRow)this.NewRow(); }
            public void AddSelectedPortfolioETLRow(SelectedPortfolioETLRow row) { this.Rows.Add(row); }
            public void RemoveSelectedPortfolioETLRow(SelectedPortfolioETLRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Key values go in column order, Name then PortfolioID. Returns null when no row
            /// matches.
            /// </summary>
            public SelectedPortfolioETLRow FindByNamePortfolioID(string name, int portfolioID) { return (SelectedPortfolioETLRow)this.Rows.Find(new object[] { name, portfolioID }); }
        }
        
        public partial class SelectedPortfolioETLRow : DataRow {
            
            internal SelectedPortfolioETLRow(DataRowBuilder rb) : base(rb) { }
            
            public string Name { get { return TypedTable<SelectedPortfolioETLRow>.Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public int PortfolioID { get { return TypedTable<SelectedPortfolioETLRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
        }
        
    }
}
