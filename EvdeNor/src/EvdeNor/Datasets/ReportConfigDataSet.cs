namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set ReportConfigDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReportConfigDataSet : DataSet {
        
        /// <summary>
        /// Each property below finds its table by the name passed to that table's base constructor,
        /// so the two must change together. The DataSetName serves as the XML root name.
        /// </summary>
        public ReportConfigDataSet() {
            this.DataSetName = "ReportConfigDataSet";
            this.Tables.Add(new ReportPagesDataTable());
            this.Tables.Add(new ClientInformationDataTable());
            this.Tables.Add(new FeaturedPortfoliosDataTable());
        }
        
        public ReportPagesDataTable ReportPages { get { return (ReportPagesDataTable)this.Tables["ReportPages"]; } }
        
        public ClientInformationDataTable ClientInformation { get { return (ClientInformationDataTable)this.Tables["ClientInformation"]; } }
        
        public FeaturedPortfoliosDataTable FeaturedPortfolios { get { return (FeaturedPortfoliosDataTable)this.Tables["FeaturedPortfolios"]; } }
        
        public partial class ReportPagesDataTable : TypedTable<ReportPagesRow> {
            
            /// <summary>
            /// PageName is the key: each page appears once. Lookups ignore case unless
            /// CaseSensitive is turned on.
            /// </summary>
            public ReportPagesDataTable() : base("ReportPages", b => new ReportPagesRow(b)) {
                this.Columns.Add("PageName", typeof(string));
                this.Columns.Add("DescriptiveName", typeof(string));
                this.PrimaryKey = new DataColumn[] { this.Columns["PageName"] };
            }
            
            public DataColumn PageNameColumn { get { return this.Columns["PageName"]; } }
            public DataColumn DescriptiveNameColumn { get { return this.Columns["DescriptiveName"]; } }
            
            public ReportPagesRow NewReportPagesRow() { return (ReportPagesRow)this.NewRow(); }
            public void AddReportPagesRow(ReportPagesRow row) { this.Rows.Add(row); }
            public void RemoveReportPagesRow(ReportPagesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Find returns null for an unknown page name.
            /// </summary>
            public ReportPagesRow FindByPageName(string pageName) { return (ReportPagesRow)this.Rows.Find(new object[] { pageName }); }
        }
        
        public partial class ReportPagesRow : DataRow {
            
            internal ReportPagesRow(DataRowBuilder rb) : base(rb) { }
            
            public string PageName { get { return TypedTable<ReportPagesRow>.Get<string>(this, "PageName"); } set { this["PageName"] = value; } }
            public string DescriptiveName { get { return TypedTable<ReportPagesRow>.Get<string>(this, "DescriptiveName"); } set { this["DescriptiveName"] = value; } }
        }
        
        public partial class ClientInformationDataTable : TypedTable<ClientInformationRow> {
            
            /// <summary>
            /// Field alone is the key. PortfolioID and isIPS are plain values, so a field name can
            /// hold only one row, whatever portfolio it refers to. A second row with the same Field
            /// throws ConstraintException on Add.
            /// </summary>
            public ClientInformationDataTable() : base("ClientInformation", b => new ClientInformationRow(b)) {
                this.Columns.Add("Field", typeof(string));
                this.Columns.Add("Value", typeof(string));
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("isIPS", typeof(bool));
                this.PrimaryKey = new DataColumn[] { this.Columns["Field"] };
            }
            
            public DataColumn FieldColumn { get { return this.Columns["Field"]; } }
            public DataColumn ValueColumn { get { return this.Columns["Value"]; } }
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn isIPSColumn { get { return this.Columns["isIPS"]; } }
            
            public ClientInformationRow NewClientInformationRow() { return (ClientInformationRow)this.NewRow(); }
            public void AddClientInformationRow(ClientInformationRow row) { this.Rows.Add(row); }
            public void RemoveClientInformationRow(ClientInformationRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Find returns null when the field is absent.
            /// </summary>
            public ClientInformationRow FindByField(string field) { return (ClientInformationRow)this.Rows.Find(new object[] { field }); }
        }
        
        public partial class ClientInformationRow : DataRow {
            
            internal ClientInformationRow(DataRowBuilder rb) : base(rb) { }
            
            public string Field { get { return TypedTable<ClientInformationRow>.Get<string>(this, "Field"); } set { this["Field"] = value; } }
            public string Value { get { return TypedTable<ClientInformationRow>.Get<string>(this, "Value"); } set { this["Value"] = value; } }
            public int PortfolioID { get { return TypedTable<ClientInformationRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public bool isIPS { get { return TypedTable<ClientInformationRow>.Get<bool>(this, "isIPS"); } set { this["isIPS"] = value; } }
        }
        
        public partial class FeaturedPortfoliosDataTable : TypedTable<FeaturedPortfoliosRow> {
            
            /// <summary>
            /// PortfolioID is the key, so each portfolio has at most one entry and one CustomLabel.
            /// </summary>
            public FeaturedPortfoliosDataTable() : base("FeaturedPortfolios", b => new FeaturedPortfoliosRow(b)) {
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("CustomLabel", typeof(string));
                this.Columns.Add("isIPS", typeof(bool));
                this.PrimaryKey = new DataColumn[] { this.Columns["PortfolioID"] };
            }
            
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public DataColumn CustomLabelColumn { get { return this.Columns["CustomLabel"]; } }
            public DataColumn isIPSColumn { get { return this.Columns["isIPS"]; } }
            
            public FeaturedPortfoliosRow NewFeaturedPortfoliosRow() { return (FeaturedPortfoliosRow)this.NewRow(); }
            public void AddFeaturedPortfoliosRow(FeaturedPortfoliosRow row) { this.Rows.Add(row); }
            public void RemoveFeaturedPortfoliosRow(FeaturedPortfoliosRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Find returns null when the portfolio is not featured.
            /// </summary>
            public FeaturedPortfoliosRow FindByPortfolioID(int portfolioID) { return (FeaturedPortfoliosRow)this.Rows.Find(new object[] { portfolioID }); }
        }
        
        public partial class FeaturedPortfoliosRow : DataRow {
            
            internal FeaturedPortfoliosRow(DataRowBuilder rb) : base(rb) { }
            
            public int PortfolioID { get { return TypedTable<FeaturedPortfoliosRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public string Name { get { return TypedTable<FeaturedPortfoliosRow>.Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public string CustomLabel { get { return TypedTable<FeaturedPortfoliosRow>.Get<string>(this, "CustomLabel"); } set { this["CustomLabel"] = value; } }
            public bool isIPS { get { return TypedTable<FeaturedPortfoliosRow>.Get<bool>(this, "isIPS"); } set { this["isIPS"] = value; } }
        }
        
    }
}
