namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set WealthAnalysisDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WealthAnalysisDataSet : DataSet {
        
        /// <summary>
        /// Seven tables, each registered under the name its accessor below uses. A second table
        /// with the same name would throw DuplicateNameException.
        /// </summary>
        public WealthAnalysisDataSet() {
            this.DataSetName = "WealthAnalysisDataSet";
            this.Tables.Add(new WealthAnalysisTypesDataTable());
            this.Tables.Add(new WealthDistributionDataTable());
            this.Tables.Add(new WealthDistributionChartDataTable());
            this.Tables.Add(new WealthDistributionTulipDataTable());
            this.Tables.Add(new WealthPotentialDataTable());
            this.Tables.Add(new CashFlowScheduleDataTable());
            this.Tables.Add(new TargetWealthProbabilityDataTable());
        }
        
        public WealthAnalysisTypesDataTable WealthAnalysisTypes { get { return (WealthAnalysisTypesDataTable)this.Tables["WealthAnalysisTypes"]; } }
        
        public WealthDistributionDataTable WealthDistribution { get { return (WealthDistributionDataTable)this.Tables["WealthDistribution"]; } }
        
        public WealthDistributionChartDataTable WealthDistributionChart { get { return (WealthDistributionChartDataTable)this.Tables["WealthDistributionChart"]; } }
        
        public WealthDistributionTulipDataTable WealthDistributionTulip { get { return (WealthDistributionTulipDataTable)this.Tables["WealthDistributionTulip"]; } }
        
        public WealthPotentialDataTable WealthPotential { get { return (WealthPotentialDataTable)this.Tables["WealthPotential"]; } }
        
        public CashFlowScheduleDataTable CashFlowSchedule { get { return (CashFlowScheduleDataTable)this.Tables["CashFlowSchedule"]; } }
        
        public TargetWealthProbabilityDataTable TargetWealthProbability { get { return (TargetWealthProbabilityDataTable)this.Tables["TargetWealthProbability"]; } }
        
        public partial class WealthAnalysisTypesDataTable : TypedTable<WealthAnalysisTypesRow> {
            
            /// <summary>
            /// The factory must build WealthAnalysisTypesRow, because the New and Find methods cast
            /// to it.
            /// </summary>
            public WealthAnalysisTypesDataTable() : base("WealthAnalysisTypes", b => new WealthAnalysisTypesRow(b)) {
                this.Columns.Add("WealthAnalysisType", typeof(string));
                this.Columns.Add("StringValue", typeof(string));
                // One row per WealthAnalysisType. A duplicate or null type fails on add.
                this.PrimaryKey = new DataColumn[] { this.Columns["WealthAnalysisType"] };
            }
            
            public DataColumn WealthAnalysisTypeColumn { get { return this.Columns["WealthAnalysisType"]; } }
            public DataColumn StringValueColumn { get { return this.Columns["StringValue"]; } }
            
            public WealthAnalysisTypesRow NewWealthAnalysisTypesRow() { return (WealthAnalysisTypesRow)this.NewRow(); }
            public void AddWealthAnalysisTypesRow(WealthAnalysisTypesRow row) { this.Rows.Add(row); }
            public void RemoveWealthAnalysisTypesRow(WealthAnalysisTypesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when the type is absent.
            /// </summary>
            public WealthAnalysisTypesRow FindByWealthAnalysisType(string wealthAnalysisType) { return (WealthAnalysisTypesRow)this.Rows.Find(new object[] { wealthAnalysisType }); }
        }
        
        public partial class WealthAnalysisTypesRow : DataRow {
            
            internal WealthAnalysisTypesRow(DataRowBuilder rb) : base(rb) { }
            
            public string WealthAnalysisType { get { return TypedTable<WealthAnalysisTypesRow>.Get<string>(this, "WealthAnalysisType"); } set { this["WealthAnalysisType"] = value; } }
            public string StringValue { get { return TypedTable<WealthAnalysisTypesRow>.Get<string>(this, "StringValue"); } set { this["StringValue"] = value; } }
        }
        
        public partial class WealthDistributionDataTable : TypedTable<WealthDistributionRow> {
            
            // One row per confidence level (its key), one column per portfolio (PopulateWealthDistributionTable adds them)
            public WealthDistributionDataTable() : base("WealthDistribution", b => new WealthDistributionRow(b)) {
                this.Columns.Add("Confidence", typeof(double));
                // Confidence is a double key, so Find and the duplicate check compare exact
                // values. For example, 0.95 and a computed 0.9500000001 are separate rows, and a
                // lookup with one misses the other.
                this.PrimaryKey = new DataColumn[] { this.Columns["Confidence"] };
            }
            
            /// <summary>
            /// Portfolio columns added while rows already exist hold DBNull in those rows until
            /// they are filled.
            /// </summary>
            public DataColumn ConfidenceColumn { get { return this.Columns["Confidence"]; } }
            
            /// <summary>
            /// Confidence must be set before the row is added, because the key cannot be null.
            /// </summary>
            public WealthDistributionRow NewWealthDistributionRow() { return (WealthDistributionRow)this.NewRow(); }
            public void AddWealthDistributionRow(WealthDistributionRow row) { this.Rows.Add(row); }
            public void RemoveWealthDistributionRow(WealthDistributionRow row) { this.Rows.Remove(row); }
        }
        
        public partial class WealthDistributionRow : DataRow {
            
            internal WealthDistributionRow(DataRowBuilder rb) : base(rb) { }
            
            /// <summary>
            /// The typed row exposes only Confidence. Portfolio columns added at run time are read
            /// and written through the row indexer by column name.
            /// </summary>
            public double Confidence { get { return TypedTable<WealthDistributionRow>.Get<double>(this, "Confidence"); } set { this["Confidence"] = value; } }
        }
        
        public partial class WealthDistributionChartDataTable : TypedTable<WealthDistributionChartRow> {
            
            /// <summary>
            /// The factory must build WealthDistributionChartRow, because
            /// NewWealthDistributionChartRow and FindByPortfolioID cast to it.
            /// </summary>
            public WealthDistributionChartDataTable() : base("WealthDistributionChart", b => new WealthDistributionChartRow(b)) {
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("PortfolioDisplayName", typeof(string));
                this.Columns.Add("Min", typeof(double));
                this.Columns.Add("LowerQuantile", typeof(double));
                this.Columns.Add("Median", typeof(double));
                this.Columns.Add("UpperQuantile", typeof(double));
                this.Columns.Add("Max", typeof(double));
                // One row per PortfolioID, so the table holds one summary per portfolio. A second
                // row for the same ID throws ConstraintException.
                this.PrimaryKey = new DataColumn[] { this.Columns["PortfolioID"] };
            }
            
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn PortfolioDisplayNameColumn { get { return this.Columns["PortfolioDisplayName"]; } }
            public DataColumn MinColumn { get { return this.Columns["Min"]; } }
            public DataColumn LowerQuantileColumn { get { return this.Columns["LowerQuantile"]; } }
            public DataColumn MedianColumn { get { return this.Columns["Median"]; } }
            public DataColumn UpperQuantileColumn { get { return this.Columns["UpperQuantile"]; } }
            public DataColumn MaxColumn { get { return this.Columns["Max"]; } }
            
            public WealthDistributionChartRow NewWealthDistributionChartRow() { return (WealthDistributionChartRow)this.NewRow(); }
            public void AddWealthDistributionChartRow(WealthDistributionChartRow row) { this.Rows.Add(row); }
            public void RemoveWealthDistributionChartRow(WealthDistributionChartRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when the portfolio has no row.
            /// </summary>
            public WealthDistributionChartRow FindByPortfolioID(int portfolioID) { return (WealthDistributionChartRow)this.Rows.Find(new object[] { portfolioID }); }
        }
        
        public partial class WealthDistributionChartRow : DataRow {
            
            internal WealthDistributionChartRow(DataRowBuilder rb) : base(rb) { }
            
            public int PortfolioID { get { return TypedTable<WealthDistributionChartRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public string PortfolioDisplayName { get { return TypedTable<WealthDistributionChartRow>.Get<string>(this, "PortfolioDisplayName"); } set { this["PortfolioDisplayName"] = value; } }
            public double Min { get { return TypedTable<WealthDistributionChartRow>.Get<double>(this, "Min"); } set { this["Min"] = value; } }
            public double LowerQuantile { get { return TypedTable<WealthDistributionChartRow>.Get<double>(this, "LowerQuantile"); } set { this["LowerQuantile"] = value; } }
            public double Median { get { return TypedTable<WealthDistributionChartRow>.Get<double>(this, "Median"); } set { this["Median"] = value; } }
            public double UpperQuantile { get { return TypedTable<WealthDistributionChartRow>.Get<double>(this, "UpperQuantile"); } set { this["UpperQuantile"] = value; } }
            public double Max { get { return TypedTable<WealthDistributionChartRow>.Get<double>(this, "Max"); } set { this["Max"] = value; } }
        }
        
        public partial class WealthDistributionTulipDataTable : TypedTable<WealthDistributionTulipRow> {
            
            /// <summary>
            /// No primary key is set, so several rows may share a PortfolioID and Date. Nothing
            /// here checks the five value columns against each other.
            /// </summary>
            public WealthDistributionTulipDataTable() : base("WealthDistributionTulip", b => new WealthDistributionTulipRow(b)) {
                this.Columns.Add("PortfolioID", typeof(int));
                this.Columns.Add("Date", typeof(System.DateTime));
                this.Columns.Add("Five", typeof(double));
                this.Columns.Add("TwentyFive", typeof(double));
                this.Columns.Add("Fifty", typeof(double));
                this.Columns.Add("SeventyFive", typeof(double));
                this.Columns.Add("NinetyFive", typeof(double));
            }
            
            public DataColumn PortfolioIDColumn { get { return this.Columns["PortfolioID"]; } }
            public DataColumn DateColumn { get { return this.Columns["Date"]; } }
            public DataColumn FiveColumn { get { return this.Columns["Five"]; } }
            public DataColumn TwentyFiveColumn { get { return this.Columns["TwentyFive"]; } }
            public DataColumn FiftyColumn { get { return this.Columns["Fifty"]; } }
            public DataColumn SeventyFiveColumn { get { return this.Columns["SeventyFive"]; } }
            public DataColumn NinetyFiveColumn { get { return this.Columns["NinetyFive"]; } }
            
            public WealthDistributionTulipRow NewWealthDistributionTulipRow() { return (WealthDistributionTulipRow)this.NewRow(); }
            public void AddWealthDistributionTulipRow(WealthDistributionTulipRow row) { this.Rows.Add(row); }
            public void RemoveWealthDistributionTulipRow(WealthDistributionTulipRow row) { this.Rows.Remove(row); }
            public WealthDistributionTulipRow FindByPortfolioID(int portfolioID) { return (WealthDistributionTulipRow)this.Rows.Find(new object[] { portfolioID }); }
        }
        
        public partial class WealthDistributionTulipRow : DataRow {
            
            internal WealthDistributionTulipRow(DataRowBuilder rb) : base(rb) { }
            
            /// <summary>
            /// The value columns hold DBNull in a new row until they are set.
            /// </summary>
            public int PortfolioID { get { return TypedTable<WealthDistributionTulipRow>.Get<int>(this, "PortfolioID"); } set { this["PortfolioID"] = value; } }
            public System.DateTime Date { get { return TypedTable<WealthDistributionTulipRow>.Get<System.DateTime>(this, "Date"); } set { this["Date"] = value; } }
            public double Five { get { return TypedTable<WealthDistributionTulipRow>.Get<double>(this, "Five"); } set { this["Five"] = value; } }
            public double TwentyFive { get { return TypedTable<WealthDistributionTulipRow>.Get<double>(this, "TwentyFive"); } set { this["TwentyFive"] = value; } }
            public double Fifty { get { return TypedTable<WealthDistributionTulipRow>.Get<double>(this, "Fifty"); } set { this["Fifty"] = value; } }
            public double SeventyFive { get { return TypedTable<WealthDistributionTulipRow>.Get<double>(this, "SeventyFive"); } set { this["SeventyFive"] = value; } }
            public double NinetyFive { get { return TypedTable<WealthDistributionTulipRow>.Get<double>(this, "NinetyFive"); } set { this["NinetyFive"] = value; } }
        }
        
        public partial class WealthPotentialDataTable : TypedTable<WealthPotentialRow> {
            
            /// <summary>
            /// Only Date is declared, and no key is set, so dates may repeat. Any other column must
            /// be added to the table before rows can hold values for it, and it is read through the
            /// row indexer, since the typed row has no property for it.
            /// </summary>
            public WealthPotentialDataTable() : base("WealthPotential", b => new WealthPotentialRow(b)) {
                this.Columns.Add("Date", typeof(System.DateTime));
            }
            
            public DataColumn DateColumn { get { return this.Columns["Date"]; } }
            
            public WealthPotentialRow NewWealthPotentialRow() { return (WealthPotentialRow)this.NewRow(); }
            public void AddWealthPotentialRow(WealthPotentialRow row) { this.Rows.Add(row); }
            public void RemoveWealthPotentialRow(WealthPotentialRow row) { this.Rows.Remove(row); }
        }
        
        public partial class WealthPotentialRow : DataRow {
            
            internal WealthPotentialRow(DataRowBuilder rb) : base(rb) { }
            
            public System.DateTime Date { get { return TypedTable<WealthPotentialRow>.Get<System.DateTime>(this, "Date"); } set { this["Date"] = value; } }
        }
        
        public partial class CashFlowScheduleDataTable : TypedTable<CashFlowScheduleRow> {
            
            /// <summary>
            /// As in WealthPotential, only Date is declared and no key is set. Repeated dates are
            /// accepted, and further columns are read by name.
            /// </summary>
            public CashFlowScheduleDataTable() : base("CashFlowSchedule", b => new CashFlowScheduleRow(b)) {
                this.Columns.Add("Date", typeof(System.DateTime));
            }
            
            public DataColumn DateColumn { get { return this.Columns["Date"]; } }
            
            public CashFlowScheduleRow NewCashFlowScheduleRow() { return (CashFlowScheduleRow)this.NewRow(); }
            public void AddCashFlowScheduleRow(CashFlowScheduleRow row) { this.Rows.Add(row); }
            public void RemoveCashFlowScheduleRow(CashFlowScheduleRow row) { this.Rows.Remove(row); }
        }
        
        public partial class CashFlowScheduleRow : DataRow {
            
            internal CashFlowScheduleRow(DataRowBuilder rb) : base(rb) { }
            
            public System.DateTime Date { get { return TypedTable<CashFlowScheduleRow>.Get<System.DateTime>(this, "Date"); } set { this["Date"] = value; } }
        }
        
        public partial class TargetWealthProbabilityDataTable : TypedTable<TargetWealthProbabilityRow> {
            
            /// <summary>
            /// Only Date is declared and no key is set, so rows may share a date. Values for
            /// columns added later are read through the row indexer.
            /// </summary>
            public TargetWealthProbabilityDataTable() : base("TargetWealthProbability", b => new TargetWealthProbabilityRow(b)) {
                this.Columns.Add("Date", typeof(System.DateTime));
            }
            
            public DataColumn DateColumn { get { return this.Columns["Date"]; } }
            
            public TargetWealthProbabilityRow NewTargetWealthProbabilityRow() { return (TargetWealthProbabilityRow)this.NewRow(); }
            public void AddTargetWealthProbabilityRow(TargetWealthProbabilityRow row) { this.Rows.Add(row); }
            public void RemoveTargetWealthProbabilityRow(TargetWealthProbabilityRow row) { this.Rows.Remove(row); }
        }
        
        public partial class TargetWealthProbabilityRow : DataRow {
            
            internal TargetWealthProbabilityRow(DataRowBuilder rb) : base(rb) { }
            
            /// <summary>
            /// A new row holds DBNull in Date until it is set.
            /// </summary>
            public System.DateTime Date { get { return TypedTable<TargetWealthProbabilityRow>.Get<System.DateTime>(this, "Date"); } set { this["Date"] = value; } }
        }
        
    }
}
