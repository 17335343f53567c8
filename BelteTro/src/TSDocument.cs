using System;
using System.Data;

namespace TimeSeriesUT
{
    /// <summary>
    /// Typed data set of a time-series file (namespace http://tempuri.org/TSDocument.xsd): each Series
    /// (its description in attributes) holds one Observations element with its Observation rows
    /// (Time, Value).
    /// </summary>
    [Serializable]
    public class TSDocument : DataSet
    {
        public const string XmlNamespace = "http://tempuri.org/TSDocument.xsd";

        public SeriesDataTable Series { get; private set; }
        public ObservationsDataTable Observations { get; private set; }
        public ObservationDataTable Observation { get; private set; }

        public TSDocument()
        {
            DataSetName = "TSDocument";
            Namespace = XmlNamespace;
            Series = new SeriesDataTable();
            Observations = new ObservationsDataTable();
            Observation = new ObservationDataTable();
            // Tables must belong to this DataSet before the relations below are added, or
            // Relations.Add throws.
            Tables.Add(Series);
            Tables.Add(Observations);
            Tables.Add(Observation);
            // Nested relations make WriteXml and ReadXml nest each Observations element inside its
            // Series and each Observation inside its Observations. The relation names are looked
            // up as strings by the row accessors, so renaming one breaks GetChildRows,
            // GetParentRow and SetParentRow.
            Relations.Add(new DataRelation("Series_Observations", Series.Series_IdColumn, Observations.Series_IdColumn) { Nested = true });
            Relations.Add(new DataRelation("Observations_Observation", Observations.Observations_IdColumn, Observation.Observations_IdColumn) { Nested = true });
        }

        static DataColumn AddColumn(DataTable table, string name, Type type, MappingType mapping)
        {
            DataColumn column = new DataColumn(name, type, null, mapping);
            table.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Key columns are hidden, so they never appear as XML elements or attributes and only link
        /// the tables. A unique key auto-increments from 0 and rejects nulls and duplicates. A
        /// non-unique key is a child's link to its parent and may stay null, leaving the row
        /// orphaned.
        /// </summary>
        static DataColumn AddKeyColumn(DataTable table, string name, bool unique)
        {
            DataColumn column = AddColumn(table, name, typeof(int), MappingType.Hidden);
            if (unique)
            {
                column.AutoIncrement = true;
                column.AllowDBNull = false;
                column.Unique = true;
            }
            return column;
        }

        public class SeriesDataTable : TypedTableBase<SeriesRow>
        {
            public DataColumn Series_IdColumn { get; private set; }

            public SeriesDataTable()
            {
                TableName = "Series";
                foreach (string name in new[] { "SeriesName", "SeriesShortName", "Frequency", "AssetClass", "DenominatedCurrency", "DataProvider", "DataProviderCode", "ZenrifenSupplied", "Country", "Currency", "CountryBlock", "CurrencyBlock" })
                {
                    AddColumn(this, name, typeof(string), MappingType.Attribute);
                }
                Series_IdColumn = AddKeyColumn(this, "Series_Id", true);
            }

            /// <summary>
            /// Throws IndexOutOfRangeException when index is negative or not below Rows.Count.
            /// </summary>
            public SeriesRow this[int index] { get { return (SeriesRow)Rows[index]; } }
            public SeriesRow NewSeriesRow() { return (SeriesRow)NewRow(); }
            public void AddSeriesRow(SeriesRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(SeriesRow); }
            /// <summary>
            /// This override is what lets NewRow return a SeriesRow, so the cast in NewSeriesRow
            /// depends on it.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SeriesRow(builder); }
            /// <summary>
            /// Clone and Copy create tables through this method, so copies keep the typed table and
            /// its columns.
            /// </summary>
            protected override DataTable CreateInstance() { return new SeriesDataTable(); }
        }

        public class ObservationsDataTable : TypedTableBase<ObservationsRow>
        {
            public DataColumn Observations_IdColumn { get; private set; }
            public DataColumn Series_IdColumn { get; private set; }

            public ObservationsDataTable()
            {
                TableName = "Observations";
                Observations_IdColumn = AddKeyColumn(this, "Observations_Id", true);
                Series_IdColumn = AddKeyColumn(this, "Series_Id", false);
            }

            public ObservationsRow NewObservationsRow() { return (ObservationsRow)NewRow(); }
            public void AddObservationsRow(ObservationsRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(ObservationsRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ObservationsRow(builder); }
            protected override DataTable CreateInstance() { return new ObservationsDataTable(); }
        }

        public class ObservationDataTable : TypedTableBase<ObservationRow>
        {
            public DataColumn Observations_IdColumn { get; private set; }

            public ObservationDataTable()
            {
                TableName = "Observation";
                AddColumn(this, "Time", typeof(string), MappingType.Attribute);
                AddColumn(this, "Value", typeof(double), MappingType.Attribute);
                Observations_IdColumn = AddKeyColumn(this, "Observations_Id", false);
            }

            public ObservationRow NewObservationRow() { return (ObservationRow)NewRow(); }
            public void AddObservationRow(ObservationRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(ObservationRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ObservationRow(builder); }
            protected override DataTable CreateInstance() { return new ObservationDataTable(); }
        }

        public class SeriesRow : DataRow
        {
            internal SeriesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// A null attribute reads as an empty string, so an absent attribute and an empty one
            /// look alike to callers.
            /// </summary>
            string Text(string column) { return IsNull(column) ? string.Empty : (string)this[column]; }

            public string SeriesName { get { return Text("SeriesName"); } set { this["SeriesName"] = value; } }
            public string SeriesShortName { get { return Text("SeriesShortName"); } set { this["SeriesShortName"] = value; } }
            public string Frequency { get { return Text("Frequency"); } set { this["Frequency"] = value; } }
            public string AssetClass { get { return Text("AssetClass"); } set { this["AssetClass"] = value; } }
            public string DenominatedCurrency { get { return Text("DenominatedCurrency"); } set { this["DenominatedCurrency"] = value; } }
            public string DataProvider { get { return Text("DataProvider"); } set { this["DataProvider"] = value; } }
            public string DataProviderCode { get { return Text("DataProviderCode"); } set { this["DataProviderCode"] = value; } }
            public string Country { get { return Text("Country"); } set { this["Country"] = value; } }
            public string Currency { get { return Text("Currency"); } set { this["Currency"] = value; } }
            public string CountryBlock { get { return Text("CountryBlock"); } set { this["CountryBlock"] = value; } }
            public string CurrencyBlock { get { return Text("CurrencyBlock"); } set { this["CurrencyBlock"] = value; } }

            public ObservationsRow[] GetObservationsRows()
            {
                // Returns an empty array when the series has no Observations rows.
                return Array.ConvertAll(GetChildRows("Series_Observations"), r => (ObservationsRow)r);
            }
        }

        public class ObservationsRow : DataRow
        {
            internal ObservationsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Setting this goes through the named relation, which writes the parent's Series_Id
            /// into this row's Series_Id column.
            /// </summary>
            public SeriesRow SeriesRow { get { return (SeriesRow)GetParentRow("Series_Observations"); } set { SetParentRow(value, Table.DataSet.Relations["Series_Observations"]); } }

            public ObservationRow[] GetObservationRows()
            {
                return Array.ConvertAll(GetChildRows("Observations_Observation"), r => (ObservationRow)r);
            }
        }

        public class ObservationRow : DataRow
        {
            internal ObservationRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Unlike the Series properties, these casts throw InvalidCastException when the column
            /// is null, such as an Observation written without Time or Value.
            /// </summary>
            public string Time { get { return (string)this["Time"]; } set { this["Time"] = value; } }
            public double Value { get { return (double)this["Value"]; } set { this["Value"] = value; } }
            public ObservationsRow ObservationsRow { get { return (ObservationsRow)GetParentRow("Observations_Observation"); } set { SetParentRow(value, Table.DataSet.Relations["Observations_Observation"]); } }
        }
    }
}
