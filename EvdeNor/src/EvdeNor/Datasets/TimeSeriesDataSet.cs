namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set TimeSeriesDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TimeSeriesDataSet : DataSet {
        
        public TimeSeriesDataSet() {
            this.DataSetName = "TimeSeriesDataSet";
            this.Tables.Add(new TimeSeriesDataTable());
        }
        
        public TimeSeriesDataTable TimeSeries { get { return (TimeSeriesDataTable)this.Tables["TimeSeries"]; } }
        
        public partial class TimeSeriesDataTable : TypedTable<TimeSeriesRow> {
            
            public TimeSeriesDataTable() : base("TimeSeries", b => new TimeSeriesRow(b)) {
                this.Columns.Add("Selected", typeof(bool));
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("DefaultDisplayName", typeof(string));
                this.Columns.Add("Source", typeof(string));
                this.Columns.Add("Frequency", typeof(string));
                this.Columns.Add("StartDate", typeof(System.DateTime));
                this.Columns.Add("EndDate", typeof(System.DateTime));
                this.Columns.Add("AssetClass", typeof(string));
                this.Columns.Add("Country", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                // The key spans SeriesName, Source and Frequency, so one series name can appear
                // once per source and frequency pair. For example, the same name at two
                // frequencies makes two rows. All three columns must be non-null.
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"], this.Columns["Source"], this.Columns["Frequency"] };
            }
            
            /// <summary>
            /// The non-key columns hold DBNull in a new row until they are set.
            /// </summary>
            public DataColumn SelectedColumn { get { return this.Columns["Selected"]; } }
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn DefaultDisplayNameColumn { get { return this.Columns["DefaultDisplayName"]; } }
            public DataColumn SourceColumn { get { return this.Columns["Source"]; } }
            public DataColumn FrequencyColumn { get { return this.Columns["Frequency"]; } }
            public DataColumn StartDateColumn { get { return this.Columns["StartDate"]; } }
            public DataColumn EndDateColumn { get { return this.Columns["EndDate"]; } }
            public DataColumn AssetClassColumn { get { return this.Columns["AssetClass"]; } }
            public DataColumn CountryColumn { get { return this.Columns["Country"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            
            public TimeSeriesRow NewTimeSeriesRow() { return (TimeSeriesRow)this.NewRow(); }
            public void AddTimeSeriesRow(TimeSeriesRow row) { this.Rows.Add(row); }
            public void RemoveTimeSeriesRow(TimeSeriesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Find matches the values by position, so they must follow the key order SeriesName,
            /// Source, Frequency. Returns null when no row matches.
            /// </summary>
            public TimeSeriesRow FindBySeriesNameSourceFrequency(string seriesName, string source, string frequency) { return (TimeSeriesRow)this.Rows.Find(new object[] { seriesName, source, frequency }); }
            /// <summary>
            /// This is a linear scan, O(n) in the row count, and it takes its arguments in a
            /// different order from the key. Deleted rows are skipped because reading their fields
            /// throws DeletedRowInaccessibleException.
            /// </summary>
            public TimeSeriesRow FindBySourceFrequencySeriesName(string source, string frequency, string seriesName) {
                // object.Equals compares the strings exactly and case-sensitively. Rows.Find and
                // the key constraint follow the table's CaseSensitive setting instead, so the two
                // lookups can disagree on case.
                foreach (TimeSeriesRow r in this.Rows) { if (r.RowState != DataRowState.Deleted && object.Equals(r["Source"], source) && object.Equals(r["Frequency"], frequency) && object.Equals(r["SeriesName"], seriesName)) return r; }
                // The key keeps non-deleted rows unique, so the first match is the only one.
                return null;
            }
        }
        
        public partial class TimeSeriesRow : DataRow {
            
            internal TimeSeriesRow(DataRowBuilder rb) : base(rb) { }
            
            public bool Selected { get { return TypedTable<TimeSeriesRow>.Get<bool>(this, "Selected"); } set { this["Selected"] = value; } }
            public string SeriesName { get { return TypedTable<TimeSeriesRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<TimeSeriesRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public string DefaultDisplayName { get { return TypedTable<TimeSeriesRow>.Get<string>(this, "DefaultDisplayName"); } set { this["DefaultDisplayName"] = value; } }
            public string Source { get { return TypedTable<TimeSeriesRow>.Get<string>(this, "Source"); } set { this["Source"] = value; } }
            public string Frequency { get { return TypedTable<TimeSeriesRow>.Get<string>(this, "Frequency"); } set { this["Frequency"] = value; } }
            public System.DateTime StartDate { get { return TypedTable<TimeSeriesRow>.Get<System.DateTime>(this, "StartDate"); } set { this["StartDate"] = value; } }
            public System.DateTime EndDate { get { return TypedTable<TimeSeriesRow>.Get<System.DateTime>(this, "EndDate"); } set { this["EndDate"] = value; } }
            public string AssetClass { get { return TypedTable<TimeSeriesRow>.Get<string>(this, "AssetClass"); } set { this["AssetClass"] = value; } }
            public string Country { get { return TypedTable<TimeSeriesRow>.Get<string>(this, "Country"); } set { this["Country"] = value; } }
            public decimal Order { get { return TypedTable<TimeSeriesRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
        }
        
    }
}
