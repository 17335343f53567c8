namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set RiskBudgetsDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RiskBudgetsDataSet : DataSet {
        
        /// <summary>
        /// Each property finds its table by the name given to that table's base constructor, so
        /// renaming one side alone makes the property return null.
        /// </summary>
        public RiskBudgetsDataSet() {
            this.DataSetName = "RiskBudgetsDataSet";
            this.Tables.Add(new RiskBudgetsDataTable());
            this.Tables.Add(new SummaryDataTable());
        }
        
        public RiskBudgetsDataTable RiskBudgets { get { return (RiskBudgetsDataTable)this.Tables["RiskBudgets"]; } }
        
        public SummaryDataTable Summary { get { return (SummaryDataTable)this.Tables["Summary"]; } }
        
        public partial class RiskBudgetsDataTable : TypedTable<RiskBudgetsRow> {
            
            /// <summary>
            /// The key is the pair AssetID and PortfolioID, so one asset can have a row in each
            /// portfolio. For example, asset "A" may appear for portfolios 1 and 2, but a second
            /// "A" row for portfolio 1 throws ConstraintException.
            /// </summary>
            public RiskBudgetsDataTable() : base("RiskBudgets", b => new RiskBudgetsRow(b)) {
                this.Columns.Add("AssetID", typeof(string));
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("AssetDisplayName", typeof(string));
                this.Columns.Add("Weight", typeof(double));
                this.Columns.Add("RiskBudget", typeof(double));
                this.Columns.Add("RiskBudgetCont", typeof(double));
                // Each measure has a plain column and a "Cont" column beside it; both are doubles
                // and are not tied to each other by any expression or constraint.
                this.Columns.Add("PercentOfPortfolio", typeof(double));
                this.Columns.Add("PercentOfPortfolioCont", typeof(double));
                this.Columns.Add("Sensitivity", typeof(double));
                this.Columns.Add("SensitivityCont", typeof(double));
                this.PrimaryKey = new DataColumn[] { this.Columns["AssetID"], this.Columns["PortfolioID"] };
            }
            
            public DataColumn AssetIDColumn { get { return this.Columns["AssetID"]; } }
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn AssetDisplayNameColumn { get { return this.Columns["AssetDisplayName"]; } }
            public DataColumn WeightColumn { get { return this.Columns["Weight"]; } }
            public DataColumn RiskBudgetColumn { get { return this.Columns["RiskBudget"]; } }
            public DataColumn RiskBudgetContColumn { get { return this.Columns["RiskBudgetCont"]; } }
            public DataColumn PercentOfPortfolioColumn { get { return this.Columns["PercentOfPortfolio"]; } }
            public DataColumn PercentOfPortfolioContColumn { get { return this.Columns["PercentOfPortfolioCont"]; } }
            public DataColumn SensitivityColumn { get { return this.Columns["Sensitivity"]; } }
            public DataColumn SensitivityContColumn { get { return this.Columns["SensitivityCont"]; } }
            
            public RiskBudgetsRow NewRiskBudgetsRow() { return (RiskBudgetsRow)this.NewRow(); }
            public void AddRiskBudgetsRow(RiskBudgetsRow row) { this.Rows.Add(row); }
            public void RemoveRiskBudgetsRow(RiskBudgetsRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Key values must be passed in key column order, AssetID first and then PortfolioID.
            /// Swapping them fails to convert or finds nothing, and the method returns null when no
            /// row matches.
            /// </summary>
            public RiskBudgetsRow FindByAssetIDPortfolioID(string assetID, int portfolioID) { return (RiskBudgetsRow)this.Rows.Find(new object[] { assetID, portfolioID }); }
        }
        
        public partial class RiskBudgetsRow : DataRow {
            
            internal RiskBudgetsRow(DataRowBuilder rb) : base(rb) { }
            
            public string AssetID { get { return TypedTable<RiskBudgetsRow>.Get<string>(this, "AssetID"); } set { this["AssetID"] = value; } }
            public int PortfolioID { get { return TypedTable<RiskBudgetsRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public string AssetDisplayName { get { return TypedTable<RiskBudgetsRow>.Get<string>(this, "AssetDisplayName"); } set { this["AssetDisplayName"] = value; } }
            public double Weight { get { return TypedTable<RiskBudgetsRow>.Get<double>(this, "Weight"); } set { this["Weight"] = value; } }
            public double RiskBudget { get { return TypedTable<RiskBudgetsRow>.Get<double>(this, "RiskBudget"); } set { this["RiskBudget"] = value; } }
            public double RiskBudgetCont { get { return TypedTable<RiskBudgetsRow>.Get<double>(this, "RiskBudgetCont"); } set { this["RiskBudgetCont"] = value; } }
            public double PercentOfPortfolio { get { return TypedTable<RiskBudgetsRow>.Get<double>(this, "PercentOfPortfolio"); } set { this["PercentOfPortfolio"] = value; } }
            public double PercentOfPortfolioCont { get { return TypedTable<RiskBudgetsRow>.Get<double>(this, "PercentOfPortfolioCont"); } set { this["PercentOfPortfolioCont"] = value; } }
            public double Sensitivity { get { return TypedTable<RiskBudgetsRow>.Get<double>(this, "Sensitivity"); } set { this["Sensitivity"] = value; } }
            public double SensitivityCont { get { return TypedTable<RiskBudgetsRow>.Get<double>(this, "SensitivityCont"); } set { this["SensitivityCont"] = value; } }
        }
        
        public partial class SummaryDataTable : TypedTable<SummaryRow> {
            
            /// <summary>
            /// The key is the pair AttributeName and PortfolioID, so each attribute appears once
            /// per portfolio. The same attribute for two portfolios needs two rows.
            /// </summary>
            public SummaryDataTable() : base("Summary", b => new SummaryRow(b)) {
                this.Columns.Add("AttributeName", typeof(string));
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("Absolute", typeof(double));
                this.Columns.Add("Relative", typeof(double));
                this.Columns.Add("RelativeTwo", typeof(double));
                this.PrimaryKey = new DataColumn[] { this.Columns["AttributeName"], this.Columns["PortfolioID"] };
            }
            
            public DataColumn AttributeNameColumn { get { return this.Columns["AttributeName"]; } }
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn AbsoluteColumn { get { return this.Columns["Absolute"]; } }
            public DataColumn RelativeColumn { get { return this.Columns["Relative"]; } }
            public DataColumn RelativeTwoColumn { get { return this.Columns["RelativeTwo"]; } }
            
            public SummaryRow NewSummaryRow() { return (SummaryRow)this.NewRow(); }
            public void AddSummaryRow(SummaryRow row) { this.Rows.Add(row); }
            public void RemoveSummaryRow(SummaryRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// The row is filled before Rows.Add, so a repeated attribute and portfolio pair throws
            /// at the Add and leaves the table unchanged.
            /// </summary>
            public SummaryRow AddSummaryRow(string attributeName, int portfolioID, double absolute, double relative, double relativeTwo) {
                SummaryRow row = this.NewSummaryRow();
                row["AttributeName"] = attributeName;
                row["PortfolioID"] = portfolioID;
                row["Absolute"] = absolute;
                row["Relative"] = relative;
                row["RelativeTwo"] = relativeTwo;
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Arguments follow key order, attribute name then portfolio ID. The method returns
            /// null when the pair is absent.
            /// </summary>
            public SummaryRow FindByAttributeNamePortfolioID(string attributeName, int portfolioID) { return (SummaryRow)this.Rows.Find(new object[] { attributeName, portfolioID }); }
        }
        
        public partial class SummaryRow : DataRow {
            
            internal SummaryRow(DataRowBuilder rb) : base(rb) { }
            
            public string AttributeName { get { return TypedTable<SummaryRow>.Get<string>(this, "AttributeName"); } set { this["AttributeName"] = value; } }
            public int PortfolioID { get { return TypedTable<SummaryRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public double Absolute { get { return TypedTable<SummaryRow>.Get<double>(this, "Absolute"); } set { this["Absolute"] = value; } }
            public double Relative { get { return TypedTable<SummaryRow>.Get<double>(this, "Relative"); } set { this["Relative"] = value; } }
            public double RelativeTwo { get { return TypedTable<SummaryRow>.Get<double>(this, "RelativeTwo"); } set { this["RelativeTwo"] = value; } }
        }
        
    }
}
