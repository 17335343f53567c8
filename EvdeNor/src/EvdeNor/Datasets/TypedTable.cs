using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace EvdeNor.Datasets
{
    /// <summary>
    /// Base of the typed tables of EvdeNor.Datasets: rows of one typed class, indexed and enumerated as
    /// that class, copied and cloned as the same table class.
    /// </summary>
    [Serializable]
    public class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        private readonly Func<DataRowBuilder, TRow> m_RowFactory;

        protected TypedTable(string tableName, Func<DataRowBuilder, TRow> rowFactory)
        {
            this.TableName = tableName;
            m_RowFactory = rowFactory;
        }

        public int Count { get { return this.Rows.Count; } }

        public TRow this[int index] { get { return (TRow)this.Rows[index]; } }

        protected override DataTable CreateInstance() { return (DataTable)Activator.CreateInstance(GetType()); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return m_RowFactory(builder); }

        protected override Type GetRowType() { return typeof(TRow); }

        /// <summary>A column's value as its type; a null value gives the type's default.</summary>
        internal static T Get<T>(DataRow row, string column)
        {
            object value = row[column];
            return value == DBNull.Value ? default(T) : (T)value;
        }
    }
}
