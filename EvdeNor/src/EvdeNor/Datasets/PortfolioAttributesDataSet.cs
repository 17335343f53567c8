namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set PortfolioAttributesDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PortfolioAttributesDataSet : DataSet {
        
        /// <summary>
        /// The properties below look tables up by the name string passed to each table's base
        /// constructor, so these strings must stay equal. This constructor adds no DataRelation, so
        /// nothing here keeps the shared Attribute and SeriesName values consistent across tables.
        /// </summary>
        public PortfolioAttributesDataSet() {
            this.DataSetName = "PortfolioAttributesDataSet";
            // This table has the same name as a table in POptimizationDataSet but different
            // columns and key, which matters for DataSet.Merge because Merge pairs tables by name.
            this.Tables.Add(new PortfolioAttributesDataTable());
            this.Tables.Add(new AbsoluteAttributesDisplayDataTable());
            this.Tables.Add(new SelectedPortfolioAttributesDisplayDataTable());
            this.Tables.Add(new RelativeAttributesDisplayDataTable());
            this.Tables.Add(new RelativePortfoliosDataTable());
        }
        
        public PortfolioAttributesDataTable PortfolioAttributes { get { return (PortfolioAttributesDataTable)this.Tables["PortfolioAttributes"]; } }
        
        public AbsoluteAttributesDisplayDataTable AbsoluteAttributesDisplay { get { return (AbsoluteAttributesDisplayDataTable)this.Tables["AbsoluteAttributesDisplay"]; } }
        
        public SelectedPortfolioAttributesDisplayDataTable SelectedPortfolioAttributesDisplay { get { return (SelectedPortfolioAttributesDisplayDataTable)this.Tables["SelectedPortfolioAttributesDisplay"]; } }
        
        public RelativeAttributesDisplayDataTable RelativeAttributesDisplay { get { return (RelativeAttributesDisplayDataTable)this.Tables["RelativeAttributesDisplay"]; } }
        
        public RelativePortfoliosDataTable RelativePortfolios { get { return (RelativePortfoliosDataTable)this.Tables["RelativePortfolios"]; } }
        
        public partial class PortfolioAttributesDataTable : TypedTable<PortfolioAttributesRow> {
            
            public PortfolioAttributesDataTable() : base("PortfolioAttributes", b => new PortfolioAttributesRow(b)) {
                // The Add order fixes column indexes and ItemArray order. The accessors use names
                // only.
                this.Columns.Add("Attribute", typeof(int));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Displayed", typeof(bool));
                this.Columns.Add("Legend", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                // Attribute is the only key here, so each attribute appears once. The display
                // tables below key on Attribute plus Legend, so there an attribute may appear once
                // per legend.
                this.PrimaryKey = new DataColumn[] { this.Columns["Attribute"] };
            }
            
            public DataColumn AttributeColumn { get { return this.Columns["Attribute"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn DisplayedColumn { get { return this.Columns["Displayed"]; } }
            public DataColumn LegendColumn { get { return this.Columns["Legend"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            
            public PortfolioAttributesRow NewPortfolioAttributesRow() { return (PortfolioAttributesRow)this.NewRow(); }
            public void AddPortfolioAttributesRow(PortfolioAttributesRow row) { this.Rows.Add(row); }
            public void RemovePortfolioAttributesRow(PortfolioAttributesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row has this Attribute.
            /// </summary>
            public PortfolioAttributesRow FindByAttribute(int attribute) { return (PortfolioAttributesRow)this.Rows.Find(new object[] { attribute }); }
        }
        
        public partial class PortfolioAttributesRow : DataRow {
            
            /// <summary>
            /// Rows are only made through the table's NewRow, never constructed directly.
            /// </summary>
            internal PortfolioAttributesRow(DataRowBuilder rb) : base(rb) { }
            
            public int Attribute { get { return TypedTable<PortfolioAttributesRow>.Get<int>(this, "Attribute"); } set { this["Attribute"] = value; } }
            public string DisplayName { get { return TypedTable<PortfolioAttributesRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public bool Displayed { get { return TypedTable<PortfolioAttributesRow>.Get<bool>(this, "Displayed"); } set { this["Displayed"] = value; } }
            public string Legend { get { return TypedTable<PortfolioAttributesRow>.Get<string>(this, "Legend"); } set { this["Legend"] = value; } }
            public decimal Order { get { return TypedTable<PortfolioAttributesRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
        }
        
        public partial class AbsoluteAttributesDisplayDataTable : TypedTable<AbsoluteAttributesDisplayRow> {
            
            public AbsoluteAttributesDisplayDataTable() : base("AbsoluteAttributesDisplay", b => new AbsoluteAttributesDisplayRow(b)) {
                this.Columns.Add("Attribute", typeof(int));
                this.Columns.Add("Legend", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Displayed", typeof(bool));
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("PortfolioDisplayName", typeof(string));
                // The pair (Attribute, Legend) must be unique, and neither part may be null. For
                // example, (3, "a") and (3, "b") can coexist, but adding a second (3, "a") throws
                // ConstraintException. Legend is compared under CaseSensitive, false by default,
                // so "a" and "A" collide.
                this.PrimaryKey = new DataColumn[] { this.Columns["Attribute"], this.Columns["Legend"] };
            }
            
            public DataColumn AttributeColumn { get { return this.Columns["Attribute"]; } }
            public DataColumn LegendColumn { get { return this.Columns["Legend"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn DisplayedColumn { get { return this.Columns["Displayed"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn PortfolioDisplayNameColumn { get { return this.Columns["PortfolioDisplayName"]; } }
            
            /// <summary>
            /// The cast relies on the base class building rows through the factory passed to its
            /// constructor. The new row stays detached until it is added.
            /// </summary>
            public AbsoluteAttributesDisplayRow NewAbsoluteAttributesDisplayRow() { return (AbsoluteAttributesDisplayRow)this.NewRow(); }
            public void AddAbsoluteAttributesDisplayRow(AbsoluteAttributesDisplayRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Rows.Remove discards the row rather than marking it Deleted, so GetChanges will not
            /// list it.
            /// </summary>
            public void RemoveAbsoluteAttributesDisplayRow(AbsoluteAttributesDisplayRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// The argument order must match the PrimaryKey column order, Attribute then Legend,
            /// because Find compares the values position by position. Returns null when the pair is
            /// absent.
            /// </summary>
            public AbsoluteAttributesDisplayRow FindByAttributeLegend(int attribute, string legend) { return (AbsoluteAttributesDisplayRow)this.Rows.Find(new object[] { attribute, legend }); }
        }
        
        public partial class AbsoluteAttributesDisplayRow : DataRow {
            
            internal AbsoluteAttributesDisplayRow(DataRowBuilder rb) : base(rb) { }
            
            /// <summary>
            /// Accessors read and write by column name, so a renamed column must be renamed here
            /// too, or the indexer throws ArgumentException.
            /// </summary>
            public int Attribute { get { return TypedTable<AbsoluteAttributesDisplayRow>.Get<int>(this, "Attribute"); } set { this["Attribute"] = value; } }
            public string Legend { get { return TypedTable<AbsoluteAttributesDisplayRow>.Get<string>(this, "Legend"); } set { this["Legend"] = value; } }
            public string DisplayName { get { return TypedTable<AbsoluteAttributesDisplayRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public bool Displayed { get { return TypedTable<AbsoluteAttributesDisplayRow>.Get<bool>(this, "Displayed"); } set { this["Displayed"] = value; } }
            public decimal Order { get { return TypedTable<AbsoluteAttributesDisplayRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            public string PortfolioDisplayName { get { return TypedTable<AbsoluteAttributesDisplayRow>.Get<string>(this, "PortfolioDisplayName"); } set { this["PortfolioDisplayName"] = value; } }
        }
        
        public partial class SelectedPortfolioAttributesDisplayDataTable : TypedTable<SelectedPortfolioAttributesDisplayRow> {
            
            public SelectedPortfolioAttributesDisplayDataTable() : base("SelectedPortfolioAttributesDisplay", b => new SelectedPortfolioAttributesDisplayRow(b)) {
                this.Columns.Add("Attribute", typeof(int));
                this.Columns.Add("Legend", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                // Value is typed string, so numbers stored here sort and compare as text. In a
                // DataView sort, "10" comes before "9".
                this.Columns.Add("Value", typeof(string));
                // Same composite key rule as AbsoluteAttributesDisplay: one row per (Attribute,
                // Legend) pair, with Legend compared without case by default.
                this.PrimaryKey = new DataColumn[] { this.Columns["Attribute"], this.Columns["Legend"] };
            }
            
            public DataColumn AttributeColumn { get { return this.Columns["Attribute"]; } }
            public DataColumn LegendColumn { get { return this.Columns["Legend"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn ValueColumn { get { return this.Columns["Value"]; } }
            
            public SelectedPortfolioAttributesDisplayRow NewSelectedPortfolioAttributesDisplayRow() { return (SelectedPortfolioAttributesDisplayRow)this.NewRow(); }
            public void AddSelectedPortfolioAttributesDisplayRow(SelectedPortfolioAttributesDisplayRow row) { this.Rows.Add(row); }
            public void RemoveSelectedPortfolioAttributesDisplayRow(SelectedPortfolioAttributesDisplayRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Arguments follow the key order, Attribute then Legend. Returns null when the pair is
            /// absent.
            /// </summary>
            public SelectedPortfolioAttributesDisplayRow FindByAttributeLegend(int attribute, string legend) { return (SelectedPortfolioAttributesDisplayRow)this.Rows.Find(new object[] { attribute, legend }); }
        }
        
        public partial class SelectedPortfolioAttributesDisplayRow : DataRow {
            
            internal SelectedPortfolioAttributesDisplayRow(DataRowBuilder rb) : base(rb) { }
            
            public int Attribute { get { return TypedTable<SelectedPortfolioAttributesDisplayRow>.Get<int>(this, "Attribute"); } set { this["Attribute"] = value; } }
            public string Legend { get { return TypedTable<SelectedPortfolioAttributesDisplayRow>.Get<string>(this, "Legend"); } set { this["Legend"] = value; } }
            public string DisplayName { get { return TypedTable<SelectedPortfolioAttributesDisplayRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public string Value { get { return TypedTable<SelectedPortfolioAttributesDisplayRow>.Get<string>(this, "Value"); } set { this["Value"] = value; } }
        }
        
        public partial class RelativeAttributesDisplayDataTable : TypedTable<RelativeAttributesDisplayRow> {
            
            public RelativeAttributesDisplayDataTable() : base("RelativeAttributesDisplay", b => new RelativeAttributesDisplayRow(b)) {
                this.Columns.Add("Attribute", typeof(int));
                this.Columns.Add("Legend", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                // SeriesName also names the key of RelativePortfolios, but no relation links the
                // two columns, so a value here need not exist there.
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                // The key is (Attribute, Legend), unique and non-null, with the same case rule as
                // the other display tables.
                this.PrimaryKey = new DataColumn[] { this.Columns["Attribute"], this.Columns["Legend"] };
            }
            
            public DataColumn AttributeColumn { get { return this.Columns["Attribute"]; } }
            public DataColumn LegendColumn { get { return this.Columns["Legend"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            
            public RelativeAttributesDisplayRow NewRelativeAttributesDisplayRow() { return (RelativeAttributesDisplayRow)this.NewRow(); }
            public void AddRelativeAttributesDisplayRow(RelativeAttributesDisplayRow row) { this.Rows.Add(row); }
            public void RemoveRelativeAttributesDisplayRow(RelativeAttributesDisplayRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Arguments follow the key order, Attribute then Legend. Returns null when no row
            /// matches.
            /// </summary>
            public RelativeAttributesDisplayRow FindByAttributeLegend(int attribute, string legend) { return (RelativeAttributesDisplayRow)this.Rows.Find(new object[] { attribute, legend }); }
        }
        
        public partial class RelativeAttributesDisplayRow : DataRow {
            
            internal RelativeAttributesDisplayRow(DataRowBuilder rb) : base(rb) { }
            
            public int Attribute { get { return TypedTable<RelativeAttributesDisplayRow>.Get<int>(this, "Attribute"); } set { this["Attribute"] = value; } }
            public string Legend { get { return TypedTable<RelativeAttributesDisplayRow>.Get<string>(this, "Legend"); } set { this["Legend"] = value; } }
            public string DisplayName { get { return TypedTable<RelativeAttributesDisplayRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public string SeriesName { get { return TypedTable<RelativeAttributesDisplayRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public decimal Order { get { return TypedTable<RelativeAttributesDisplayRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
        }
        
        public partial class RelativePortfoliosDataTable : TypedTable<RelativePortfoliosRow> {
            
            public RelativePortfoliosDataTable() : base("RelativePortfolios", b => new RelativePortfoliosRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("SelectedPortfolio", typeof(double));
                // SeriesName is the only key, so each series appears once, and names differing
                // only in case collide under the default CaseSensitive setting.
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn SelectedPortfolioColumn { get { return this.Columns["SelectedPortfolio"]; } }
            
            public RelativePortfoliosRow NewRelativePortfoliosRow() { return (RelativePortfoliosRow)this.NewRow(); }
            public void AddRelativePortfoliosRow(RelativePortfoliosRow row) { this.Rows.Add(row); }
            public void RemoveRelativePortfoliosRow(RelativePortfoliosRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row has this SeriesName. Matching follows the table's case
            /// rule.
            /// </summary>
            public RelativePortfoliosRow FindBySeriesName(string seriesName) { return (RelativePortfoliosRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class RelativePortfoliosRow : DataRow {
            
            /// <summary>
            /// Rows are only made through the table's NewRow, never constructed directly.
            /// </summary>
            internal RelativePortfoliosRow(DataRowBuilder rb) : base(rb) { }
            
            public string SeriesName { get { return TypedTable<RelativePortfoliosRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<RelativePortfoliosRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public decimal Order { get { return TypedTable<RelativePortfoliosRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            public double SelectedPortfolio { get { return TypedTable<RelativePortfoliosRow>.Get<double>(this, "SelectedPortfolio"); } set { this["SelectedPortfolio"] = value; } }
        }
        
    }
}
