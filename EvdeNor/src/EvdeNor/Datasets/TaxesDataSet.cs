namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set TaxesDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TaxesDataSet : DataSet {
        
        public TaxesDataSet() {
            this.DataSetName = "TaxesDataSet";
            // AssetTax is the only table. The accessor below finds it by this name.
            this.Tables.Add(new AssetTaxDataTable());
        }
        
        public AssetTaxDataTable AssetTax { get { return (AssetTaxDataTable)this.Tables["AssetTax"]; } }
        
        public partial class AssetTaxDataTable : TypedTable<AssetTaxRow> {
            
            /// <summary>
            /// The factory must build AssetTaxRow, because NewAssetTaxRow and FindBySeriesName cast
            /// to it. The double columns have no default value, so they hold DBNull in a new row
            /// until they are set.
            /// </summary>
            public AssetTaxDataTable() : base("AssetTax", b => new AssetTaxRow(b)) {
                this.Columns.Add("SeriesName", typeof(string));
                this.Columns.Add("DisplayName", typeof(string));
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("FederalTaxRates", typeof(double));
                this.Columns.Add("StateTaxRates", typeof(double));
                this.Columns.Add("QualifiedDividends", typeof(double));
                this.Columns.Add("UnrealizedGains", typeof(double));
                this.Columns.Add("UnrealizedLongTermGains", typeof(double));
                this.Columns.Add("UnrealizedShortTermGains", typeof(double));
                this.Columns.Add("EffectiveTaxRates", typeof(double));
                this.Columns.Add("CustomEffectiveTaxRates", typeof(double));
                // With SeriesName as the key, each series has at most one tax row. Adding a
                // duplicate or a null name throws.
                this.PrimaryKey = new DataColumn[] { this.Columns["SeriesName"] };
            }
            
            public DataColumn SeriesNameColumn { get { return this.Columns["SeriesName"]; } }
            public DataColumn DisplayNameColumn { get { return this.Columns["DisplayName"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn FederalTaxRatesColumn { get { return this.Columns["FederalTaxRates"]; } }
            public DataColumn StateTaxRatesColumn { get { return this.Columns["StateTaxRates"]; } }
            public DataColumn QualifiedDividendsColumn { get { return this.Columns["QualifiedDividends"]; } }
            public DataColumn UnrealizedGainsColumn { get { return this.Columns["UnrealizedGains"]; } }
            public DataColumn UnrealizedLongTermGainsColumn { get { return this.Columns["UnrealizedLongTermGains"]; } }
            public DataColumn UnrealizedShortTermGainsColumn { get { return this.Columns["UnrealizedShortTermGains"]; } }
            public DataColumn EffectiveTaxRatesColumn { get { return this.Columns["EffectiveTaxRates"]; } }
            public DataColumn CustomEffectiveTaxRatesColumn { get { return this.Columns["CustomEffectiveTaxRates"]; } }
            
            /// <summary>
            /// The row stays detached until AddAssetTaxRow. Columns that are not set keep DBNull.
            /// </summary>
            public AssetTaxRow NewAssetTaxRow() { return (AssetTaxRow)this.NewRow(); }
            public void AddAssetTaxRow(AssetTaxRow row) { this.Rows.Add(row); }
            public void RemoveAssetTaxRow(AssetTaxRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row carries this series name.
            /// </summary>
            public AssetTaxRow FindBySeriesName(string seriesName) { return (AssetTaxRow)this.Rows.Find(new object[] { seriesName }); }
        }
        
        public partial class AssetTaxRow : DataRow {
            
            internal AssetTaxRow(DataRowBuilder rb) : base(rb) { }
            
            public string SeriesName { get { return TypedTable<AssetTaxRow>.Get<string>(this, "SeriesName"); } set { this["SeriesName"] = value; } }
            public string DisplayName { get { return TypedTable<AssetTaxRow>.Get<string>(this, "DisplayName"); } set { this["DisplayName"] = value; } }
            public decimal Order { get { return TypedTable<AssetTaxRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            /// <summary>
            /// The rate and gain columns may hold DBNull. When a value may not have been set, check
            /// it with the matching Is...Null method before reading it.
            /// </summary>
            public double FederalTaxRates { get { return TypedTable<AssetTaxRow>.Get<double>(this, "FederalTaxRates"); } set { this["FederalTaxRates"] = value; } }
            public double StateTaxRates { get { return TypedTable<AssetTaxRow>.Get<double>(this, "StateTaxRates"); } set { this["StateTaxRates"] = value; } }
            public double QualifiedDividends { get { return TypedTable<AssetTaxRow>.Get<double>(this, "QualifiedDividends"); } set { this["QualifiedDividends"] = value; } }
            public double UnrealizedGains { get { return TypedTable<AssetTaxRow>.Get<double>(this, "UnrealizedGains"); } set { this["UnrealizedGains"] = value; } }
            public double UnrealizedLongTermGains { get { return TypedTable<AssetTaxRow>.Get<double>(this, "UnrealizedLongTermGains"); } set { this["UnrealizedLongTermGains"] = value; } }
            public double UnrealizedShortTermGains { get { return TypedTable<AssetTaxRow>.Get<double>(this, "UnrealizedShortTermGains"); } set { this["UnrealizedShortTermGains"] = value; } }
            public double EffectiveTaxRates { get { return TypedTable<AssetTaxRow>.Get<double>(this, "EffectiveTaxRates"); } set { this["EffectiveTaxRates"] = value; } }
            public double CustomEffectiveTaxRates { get { return TypedTable<AssetTaxRow>.Get<double>(this, "CustomEffectiveTaxRates"); } set { this["CustomEffectiveTaxRates"] = value; } }
            /// <summary>
            /// DBNull marks the value as not set. A stored 0 is a value, and for it this method
            /// returns false.
            /// </summary>
            public bool IsCustomEffectiveTaxRatesNull() { return this.IsNull("CustomEffectiveTaxRates"); }
            /// <summary>
            /// The key column SeriesName has no such setter, since it cannot hold DBNull.
            /// </summary>
            public void SetCustomEffectiveTaxRatesNull() { this["CustomEffectiveTaxRates"] = Convert.DBNull; }
            public bool IsFederalTaxRatesNull() { return this.IsNull("FederalTaxRates"); }
            public void SetFederalTaxRatesNull() { this["FederalTaxRates"] = Convert.DBNull; }
            public bool IsQualifiedDividendsNull() { return this.IsNull("QualifiedDividends"); }
            public void SetQualifiedDividendsNull() { this["QualifiedDividends"] = Convert.DBNull; }
            public bool IsStateTaxRatesNull() { return this.IsNull("StateTaxRates"); }
            public void SetStateTaxRatesNull() { this["StateTaxRates"] = Convert.DBNull; }
            public bool IsUnrealizedGainsNull() { return this.IsNull("UnrealizedGains"); }
            public void SetUnrealizedGainsNull() { this["UnrealizedGains"] = Convert.DBNull; }
            public bool IsUnrealizedLongTermGainsNull() { return this.IsNull("UnrealizedLongTermGains"); }
            public void SetUnrealizedLongTermGainsNull() { this["UnrealizedLongTermGains"] = Convert.DBNull; }
            public bool IsUnrealizedShortTermGainsNull() { return this.IsNull("UnrealizedShortTermGains"); }
            public void SetUnrealizedShortTermGainsNull() { this["UnrealizedShortTermGains"] = Convert.DBNull; }
        }
        
    }
}
