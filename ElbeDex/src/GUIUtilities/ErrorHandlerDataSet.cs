using System;
using System.Data;

namespace ElbeDex.GUIUtilities {
    /// <summary>
    /// The typed data set behind the alert pop-up: one table, Messages, of the alerts shown
    /// (ID, TimeStamp, ShortName, Description).
    /// </summary>
    public partial class ErrorHandlerDataSet : DataSet {

        private MessagesDataTable tableMessages;

        public MessagesDataTable Messages {
            get { return this.tableMessages; }
        }

        private void InitClass() {
            this.DataSetName = "ErrorHandlerDataSet";
            this.tableMessages = new MessagesDataTable();
            this.Tables.Add(this.tableMessages);
        }

        public partial class MessagesDataTable : TypedTableBase<MessagesRow> {

            private DataColumn columnID;
            private DataColumn columnTimeStamp;
            private DataColumn columnShortName;
            private DataColumn columnDescription;

            public DataColumn TimeStampColumn { get { return this.columnTimeStamp; } }
            public DataColumn ShortNameColumn { get { return this.columnShortName; } }
            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            private void InitClass() {
                this.TableName = "Messages";
                this.columnID = new DataColumn("ID", typeof(int));
                // Rows get their ID on creation, counting 1, 2, 3, and no row property sets it.
                this.columnID.AutoIncrement = true;
                this.columnID.AutoIncrementSeed = 1;
                this.columnTimeStamp = new DataColumn("TimeStamp", typeof(DateTime));
                this.columnShortName = new DataColumn("ShortName", typeof(string));
                this.columnDescription = new DataColumn("Description", typeof(string));
                this.Columns.AddRange(new DataColumn[] { this.columnID, this.columnTimeStamp, this.columnShortName, this.columnDescription });
                // The key makes ID unique, so adding a row whose ID is already in the table throws
                // ConstraintException.
                this.PrimaryKey = new DataColumn[] { this.columnID };
            }

            public MessagesRow NewMessagesRow() {
                return (MessagesRow)this.NewRow();
            }

            /// <summary>
            /// Rows.Add throws if the row already belongs to a table.
            /// </summary>
            public void AddMessagesRow(MessagesRow row) {
                this.Rows.Add(row);
            }

            protected override DataTable CreateInstance() {
                return new MessagesDataTable();
            }

            /// <summary>
            /// Without this override NewRow would build a plain DataRow, and the cast in
            /// NewMessagesRow would throw InvalidCastException.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MessagesRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(MessagesRow);
            }
        }

        public class MessagesRow : DataRow {

            private readonly MessagesDataTable tableMessages;

            internal MessagesRow(DataRowBuilder rb) : base(rb) {
                // This cast holds because rows come only from this table's NewRowFromBuilder.
                this.tableMessages = (MessagesDataTable)this.Table;
            }

            public DateTime TimeStamp {
                // A column never assigned holds DBNull, so this cast and the string getters below
                // throw until the value is set.
                get { return (DateTime)this[this.tableMessages.TimeStampColumn]; }
                set { this[this.tableMessages.TimeStampColumn] = value; }
            }

            public string ShortName {
                get { return (string)this[this.tableMessages.ShortNameColumn]; }
                set { this[this.tableMessages.ShortNameColumn] = value; }
            }

            public string Description {
                get { return (string)this[this.tableMessages.DescriptionColumn]; }
                set { this[this.tableMessages.DescriptionColumn] = value; }
            }
        }
    }
}
