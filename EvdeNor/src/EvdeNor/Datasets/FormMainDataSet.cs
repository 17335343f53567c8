namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set FormMainDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FormMainDataSet : DataSet {
        
        public FormMainDataSet() {
            // The names given to the tables' base constructors must match the keys the accessors
            // below use, or the accessors return null.
            this.DataSetName = "FormMainDataSet";
            this.Tables.Add(new QuickSummaryTableDataTable());
            this.Tables.Add(new BaseCurrencyTableDataTable());
        }
        
        public QuickSummaryTableDataTable QuickSummaryTable { get { return (QuickSummaryTableDataTable)this.Tables["QuickSummaryTable"]; } }
        
        public BaseCurrencyTableDataTable BaseCurrencyTable { get { return (BaseCurrencyTableDataTable)this.Tables["BaseCurrencyTable"]; } }
        
        public partial class QuickSummaryTableDataTable : TypedTable<QuickSummaryTableRow> {
            
            public QuickSummaryTableDataTable() : base("QuickSummaryTable", b => new QuickSummaryTableRow(b)) {
                this.Columns.Add("CallbackID", typeof(string));
                this.Columns.Add("Label", typeof(string));
                this.Columns.Add("Value", typeof(string));
                this.Columns.Add("Show", typeof(bool));
                // Only Label is the key. Rows may share a CallbackID, but a second row with the
                // same Label is rejected, and Label cannot be null. The table has no Find or
                // multi-argument add, so callers fill rows field by field before adding them.
                this.PrimaryKey = new DataColumn[] { this.Columns["Label"] };
            }
            
            public DataColumn CallbackIDColumn { get { return this.Columns["CallbackID"]; } }
            public DataColumn LabelColumn { get { return this.Columns["Label"]; } }
            public DataColumn ValueColumn { get { return this.Columns["Value"]; } }
            public DataColumn ShowColumn { get { return this.Columns["Show"]; } }
            
            public QuickSummaryTableRow NewQuickSummaryTableRow() { return (QuickSummaryTableRow)this.NewRow(); }
            public void AddQuickSummaryTableRow(QuickSummaryTableRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Remove drops the row at once instead of marking it Deleted.
            /// </summary>
            public void RemoveQuickSummaryTableRow(QuickSummaryTableRow row) { this.Rows.Remove(row); }
        }
        
        public partial class QuickSummaryTableRow : DataRow {
            
            internal QuickSummaryTableRow(DataRowBuilder rb) : base(rb) { }
            
            public string CallbackID { get { return TypedTable<QuickSummaryTableRow>.Get<string>(this, "CallbackID"); } set { this["CallbackID"] = value; } }
            public string Label { get { return TypedTable<QuickSummaryTableRow>.Get<string>(this, "Label"); } set { this["Label"] = value; } }
            public string Value { get { return TypedTable<QuickSummaryTableRow>.Get<string>(this, "Value"); } set { this["Value"] = value; } }
            public bool Show { get { return TypedTable<QuickSummaryTableRow>.Get<bool>(this, "Show"); } set { this["Show"] = value; } }
        }
        
        public partial class BaseCurrencyTableDataTable : TypedTable<BaseCurrencyTableRow> {
            
            public BaseCurrencyTableDataTable() : base("BaseCurrencyTable", b => new BaseCurrencyTableRow(b)) {
                this.Columns.Add("ISO4217", typeof(string));
                this.Columns.Add("Name", typeof(string));
                // One row per ISO4217 code. Name is outside the key and may repeat or be DBNull.
                this.PrimaryKey = new DataColumn[] { this.Columns["ISO4217"] };
            }
            
            public DataColumn ISO4217Column { get { return this.Columns["ISO4217"]; } }
            public DataColumn NameColumn { get { return this.Columns["Name"]; } }
            
            public BaseCurrencyTableRow NewBaseCurrencyTableRow() { return (BaseCurrencyTableRow)this.NewRow(); }
            public void AddBaseCurrencyTableRow(BaseCurrencyTableRow row) { this.Rows.Add(row); }
            public void RemoveBaseCurrencyTableRow(BaseCurrencyTableRow row) { this.Rows.Remove(row); }
            public BaseCurrencyTableRow AddBaseCurrencyTableRow(string iSO4217, string name) {
                BaseCurrencyTableRow row = this.NewBaseCurrencyTableRow();
                row["ISO4217"] = iSO4217;
                row["Name"] = name;
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Returns null for an absent code. Matching follows CaseSensitive, which is false
            /// unless changed, so a lower-case code finds an upper-case row.
            /// </summary>
            public BaseCurrencyTableRow FindByISO4217(string iSO4217) { return (BaseCurrencyTableRow)this.Rows.Find(new object[] { iSO4217 }); }
        }
        
        public partial class BaseCurrencyTableRow : DataRow {
            
            internal BaseCurrencyTableRow(DataRowBuilder rb) : base(rb) { }
            
            public string ISO4217 { get { return TypedTable<BaseCurrencyTableRow>.Get<string>(this, "ISO4217"); } set { this["ISO4217"] = value; } }
            public string Name { get { return TypedTable<BaseCurrencyTableRow>.Get<string>(this, "Name"); } set { this["Name"] = value; } }
        }
        
    }
}
