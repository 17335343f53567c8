namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set FactorAnalysisDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FactorAnalysisDataSet : DataSet {
        
        /// <summary>
        /// Each table is registered under the name its constructor passes to the base class. The
        /// accessors below look tables up by that same name, so renaming only one side makes the
        /// accessor return null. Two tables with one name would make Tables.Add throw.
        /// </summary>
        public FactorAnalysisDataSet() {
            this.DataSetName = "FactorAnalysisDataSet";
            this.Tables.Add(new FactorAnalysisDataTable());
            this.Tables.Add(new FactorAnalysisDetailDataTable());
            // No DataRelation is added between the tables. A FactorAnalysis row's FactorID or
            // Source need not match any RiskFactors row, and removing a risk factor cascades to
            // nothing.
            this.Tables.Add(new RiskFactorsDataTable());
        }
        
        public FactorAnalysisDataTable FactorAnalysis { get { return (FactorAnalysisDataTable)this.Tables["FactorAnalysis"]; } }
        
        public FactorAnalysisDetailDataTable FactorAnalysisDetail { get { return (FactorAnalysisDetailDataTable)this.Tables["FactorAnalysisDetail"]; } }
        
        public RiskFactorsDataTable RiskFactors { get { return (RiskFactorsDataTable)this.Tables["RiskFactors"]; } }
        
        public partial class FactorAnalysisDataTable : TypedTable<FactorAnalysisRow> {
            
            public FactorAnalysisDataTable() : base("FactorAnalysis", b => new FactorAnalysisRow(b)) {
                this.Columns.Add("FactorModelID", typeof(string));
                this.Columns.Add("FactorDisplayName", typeof(string));
                this.Columns.Add("Source", typeof(string));
                this.Columns.Add("RegressionType", typeof(string));
                this.Columns.Add("AnalysisType", typeof(string));
                this.Columns.Add("DisplayOrder", typeof(int));
                this.Columns.Add("FactorID", typeof(string));
                this.Columns.Add("PortfolioDisplayName", typeof(string));
                this.Columns.Add("Selected", typeof(bool));
                // The key is set only after all four columns exist, because Columns["..."] yields
                // null for a column not yet added. The key makes its columns non-null and unique
                // together, so a second row with the same FactorModelID, Source, RegressionType
                // and AnalysisType is rejected. FactorID is outside the key, so several rows may
                // share one FactorID.
                this.PrimaryKey = new DataColumn[] { this.Columns["FactorModelID"], this.Columns["Source"], this.Columns["RegressionType"], this.Columns["AnalysisType"] };
            }
            
            public DataColumn FactorModelIDColumn { get { return this.Columns["FactorModelID"]; } }
            public DataColumn FactorDisplayNameColumn { get { return this.Columns["FactorDisplayName"]; } }
            public DataColumn SourceColumn { get { return this.Columns["Source"]; } }
            public DataColumn RegressionTypeColumn { get { return this.Columns["RegressionType"]; } }
            public DataColumn AnalysisTypeColumn { get { return this.Columns["AnalysisType"]; } }
            public DataColumn DisplayOrderColumn { get { return this.Columns["DisplayOrder"]; } }
            public DataColumn FactorIDColumn { get { return this.Columns["FactorID"]; } }
            public DataColumn PortfolioDisplayNameColumn { get { return this.Columns["PortfolioDisplayName"]; } }
            public DataColumn SelectedColumn { get { return this.Columns["Selected"]; } }
            
            /// <summary>
            /// The cast holds only while the factory passed to the base constructor builds
            /// FactorAnalysisRow. The row stays detached until it is added.
            /// </summary>
            public FactorAnalysisRow NewFactorAnalysisRow() { return (FactorAnalysisRow)this.NewRow(); }
            public void AddFactorAnalysisRow(FactorAnalysisRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Rows.Remove drops the row at once instead of marking it Deleted, so GetChanges will
            /// not report it as a deletion.
            /// </summary>
            public void RemoveFactorAnalysisRow(FactorAnalysisRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// FactorID, PortfolioDisplayName and Selected are not taken here and stay DBNull on
            /// the new row. A null key value, or a key already in the table, makes the call throw
            /// and leaves the table without the row.
            /// </summary>
            public FactorAnalysisRow AddFactorAnalysisRow(string factorModelID, string factorDisplayName, string source, string regressionType, string analysisType, int displayOrder) {
                FactorAnalysisRow row = this.NewFactorAnalysisRow();
                row["FactorModelID"] = factorModelID;
                row["FactorDisplayName"] = factorDisplayName;
                row["Source"] = source;
                row["RegressionType"] = regressionType;
                row["AnalysisType"] = analysisType;
                row["DisplayOrder"] = displayOrder;
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Values must follow the key's column order: model, source, regression type, analysis
            /// type. Returns null when no row matches. Matching follows the table's CaseSensitive
            /// setting, which is false unless changed, so keys differing only in case are treated
            /// as equal.
            /// </summary>
            public FactorAnalysisRow FindByFactorModelIDSourceRegressionTypeAnalysisType(string factorModelID, string source, string regressionType, string analysisType) { return (FactorAnalysisRow)this.Rows.Find(new object[] { factorModelID, source, regressionType, analysisType }); }
        }
        
        public partial class FactorAnalysisRow : DataRow {
            
            internal FactorAnalysisRow(DataRowBuilder rb) : base(rb) { }
            
            public string FactorModelID { get { return TypedTable<FactorAnalysisRow>.Get<string>(this, "FactorModelID"); } set { this["FactorModelID"] = value; } }
            public string FactorDisplayName { get { return TypedTable<FactorAnalysisRow>.Get<string>(this, "FactorDisplayName"); } set { this["FactorDisplayName"] = value; } }
            public string Source { get { return TypedTable<FactorAnalysisRow>.Get<string>(this, "Source"); } set { this["Source"] = value; } }
            public string RegressionType { get { return TypedTable<FactorAnalysisRow>.Get<string>(this, "RegressionType"); } set { this["RegressionType"] = value; } }
            public string AnalysisType { get { return TypedTable<FactorAnalysisRow>.Get<string>(this, "AnalysisType"); } set { this["AnalysisType"] = value; } }
            public int DisplayOrder { get { return TypedTable<FactorAnalysisRow>.Get<int>(this, "DisplayOrder"); } set { this["DisplayOrder"] = value; } }
            public string FactorID { get { return TypedTable<FactorAnalysisRow>.Get<string>(this, "FactorID"); } set { this["FactorID"] = value; } }
            public string PortfolioDisplayName { get { return TypedTable<FactorAnalysisRow>.Get<string>(this, "PortfolioDisplayName"); } set { this["PortfolioDisplayName"] = value; } }
            public bool Selected { get { return TypedTable<FactorAnalysisRow>.Get<bool>(this, "Selected"); } set { this["Selected"] = value; } }
        }
        
        public partial class FactorAnalysisDetailDataTable : TypedTable<FactorAnalysisDetailRow> {
            
            public FactorAnalysisDetailDataTable() : base("FactorAnalysisDetail", b => new FactorAnalysisDetailRow(b)) {
                this.Columns.Add("FactorModelID", typeof(string));
                this.Columns.Add("Source", typeof(string));
                this.Columns.Add("RegressionType", typeof(string));
                this.Columns.Add("AnalysisType", typeof(string));
                this.Columns.Add("DisplayOrder", typeof(int));
                this.Columns.Add("DetailType", typeof(string));
                // DetailType extends the FactorAnalysis key, so one model, source, regression and
                // analysis combination may have several detail rows, one per DetailType.
                // DisplayOrder is outside the key and may repeat.
                this.PrimaryKey = new DataColumn[] { this.Columns["FactorModelID"], this.Columns["Source"], this.Columns["RegressionType"], this.Columns["AnalysisType"], this.Columns["DetailType"] };
            }
            
            public DataColumn FactorModelIDColumn { get { return this.Columns["FactorModelID"]; } }
            public DataColumn SourceColumn { get { return this.Columns["Source"]; } }
            public DataColumn RegressionTypeColumn { get { return this.Columns["RegressionType"]; } }
            public DataColumn AnalysisTypeColumn { get { return this.Columns["AnalysisType"]; } }
            public DataColumn DisplayOrderColumn { get { return this.Columns["DisplayOrder"]; } }
            public DataColumn DetailTypeColumn { get { return this.Columns["DetailType"]; } }
            
            public FactorAnalysisDetailRow NewFactorAnalysisDetailRow() { return (FactorAnalysisDetailRow)this.NewRow(); }
            public void AddFactorAnalysisDetailRow(FactorAnalysisDetailRow row) { this.Rows.Add(row); }
            public void RemoveFactorAnalysisDetailRow(FactorAnalysisDetailRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Every column is set, so rows added here hold no DBNull, and a null argument makes
            /// the add throw.
            /// </summary>
            public FactorAnalysisDetailRow AddFactorAnalysisDetailRow(string factorModelID, string source, string regressionType, string analysisType, int displayOrder, string detailType) {
                FactorAnalysisDetailRow row = this.NewFactorAnalysisDetailRow();
                row["FactorModelID"] = factorModelID;
                row["Source"] = source;
                row["RegressionType"] = regressionType;
                row["AnalysisType"] = analysisType;
                row["DisplayOrder"] = displayOrder;
                row["DetailType"] = detailType;
                this.Rows.Add(row);
                return row;
            }
            public FactorAnalysisDetailRow FindByFactorModelIDSourceRegressionTypeAnalysisTypeDetailType(string factorModelID, string source, string regressionType, string analysisType, string detailType) { return (FactorAnalysisDetailRow)this.Rows.Find(new object[] { factorModelID, source, regressionType, analysisType, detailType }); }
            /// <summary>
            /// This covers the same five columns as the indexed Find above, but the arguments come
            /// in reverse order, so swapping the two calls looks up a different key. It scans every
            /// row instead of using the key index. Its ordinal comparison is always case-sensitive,
            /// unlike Find. A null argument never matches, because key columns cannot hold DBNull.
            /// </summary>
            public FactorAnalysisDetailRow FindByDetailTypeAnalysisTypeRegressionTypeSourceFactorModelID(string detailType, string analysisType, string regressionType, string source, string factorModelID) {
                // The RowState test must come first: && short-circuits, and reading a field of a
                // Deleted row throws.
                foreach (FactorAnalysisDetailRow r in this.Rows) { if (r.RowState != DataRowState.Deleted && object.Equals(r["DetailType"], detailType) && object.Equals(r["AnalysisType"], analysisType) && object.Equals(r["RegressionType"], regressionType) && object.Equals(r["Source"], source) && object.Equals(r["FactorModelID"], factorModelID)) return r; }
                return null;
            }
        }
        
        public partial class FactorAnalysisDetailRow : DataRow {
            
            internal FactorAnalysisDetailRow(DataRowBuilder rb) : base(rb) { }
            
            public string FactorModelID { get { return TypedTable<FactorAnalysisDetailRow>.Get<string>(this, "FactorModelID"); } set { this["FactorModelID"] = value; } }
            public string Source { get { return TypedTable<FactorAnalysisDetailRow>.Get<string>(this, "Source"); } set { this["Source"] = value; } }
            public string RegressionType { get { return TypedTable<FactorAnalysisDetailRow>.Get<string>(this, "RegressionType"); } set { this["RegressionType"] = value; } }
            public string AnalysisType { get { return TypedTable<FactorAnalysisDetailRow>.Get<string>(this, "AnalysisType"); } set { this["AnalysisType"] = value; } }
            public int DisplayOrder { get { return TypedTable<FactorAnalysisDetailRow>.Get<int>(this, "DisplayOrder"); } set { this["DisplayOrder"] = value; } }
            public string DetailType { get { return TypedTable<FactorAnalysisDetailRow>.Get<string>(this, "DetailType"); } set { this["DetailType"] = value; } }
        }
        
        public partial class RiskFactorsDataTable : TypedTable<RiskFactorsRow> {
            
            public RiskFactorsDataTable() : base("RiskFactors", b => new RiskFactorsRow(b)) {
                this.Columns.Add("FactorID", typeof(string));
                this.Columns.Add("FactorDisplayName", typeof(string));
                this.Columns.Add("Selected", typeof(bool));
                this.Columns.Add("Source", typeof(string));
                // A FactorID is unique only within its Source, so the same FactorID may appear
                // once for each Source.
                this.PrimaryKey = new DataColumn[] { this.Columns["FactorID"], this.Columns["Source"] };
            }
            
            public DataColumn FactorIDColumn { get { return this.Columns["FactorID"]; } }
            public DataColumn FactorDisplayNameColumn { get { return this.Columns["FactorDisplayName"]; } }
            public DataColumn SelectedColumn { get { return this.Columns["Selected"]; } }
            public DataColumn SourceColumn { get { return this.Columns["Source"]; } }
            
            public RiskFactorsRow NewRiskFactorsRow() { return (RiskFactorsRow)this.NewRow(); }
            public void AddRiskFactorsRow(RiskFactorsRow row) { this.Rows.Add(row); }
            public void RemoveRiskFactorsRow(RiskFactorsRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Selected is a plain bool here, so rows added this way never hold DBNull in Selected,
            /// unlike FactorAnalysis rows from its six-argument add.
            /// </summary>
            public RiskFactorsRow AddRiskFactorsRow(string factorID, string factorDisplayName, bool selected, string source) {
                RiskFactorsRow row = this.NewRiskFactorsRow();
                row["FactorID"] = factorID;
                row["FactorDisplayName"] = factorDisplayName;
                row["Selected"] = selected;
                row["Source"] = source;
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Returns null when absent. Arguments follow the key order, ID first and then source.
            /// </summary>
            public RiskFactorsRow FindByFactorIDSource(string factorID, string source) { return (RiskFactorsRow)this.Rows.Find(new object[] { factorID, source }); }
        }
        
        public partial class RiskFactorsRow : DataRow {
            
            internal RiskFactorsRow(DataRowBuilder rb) : base(rb) { }
            
            public string FactorID { get { return TypedTable<RiskFactorsRow>.Get<string>(this, "FactorID"); } set { this["FactorID"] = value; } }
            public string FactorDisplayName { get { return TypedTable<RiskFactorsRow>.Get<string>(this, "FactorDisplayName"); } set { this["FactorDisplayName"] = value; } }
            public bool Selected { get { return TypedTable<RiskFactorsRow>.Get<bool>(this, "Selected"); } set { this["Selected"] = value; } }
            public string Source { get { return TypedTable<RiskFactorsRow>.Get<string>(this, "Source"); } set { this["Source"] = value; } }
        }
        
    }
}
