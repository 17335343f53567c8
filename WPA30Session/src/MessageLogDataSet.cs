using System;
using System.Data;

namespace WPA30Session
{
    /// <summary>
    /// Typed data set that MessageLog.BuildDataSet fills for the message log window: one row per
    /// logged message in AllMessages; IncomingMessages and OutgoingMessages are the tables the
    /// window's other two grids bind to.
    /// </summary>
    [Serializable]
    public class MessageLogDataSet : DataSet
    {
        private readonly AllMessagesDataTable m_AllMessages;
        private readonly MessagesDataTable m_IncomingMessages;
        private readonly MessagesDataTable m_OutgoingMessages;

        public MessageLogDataSet()
        {
            DataSetName = "MessageLogDataSet";
            m_AllMessages = new AllMessagesDataTable();
            m_IncomingMessages = new MessagesDataTable("IncomingMessages");
            m_OutgoingMessages = new MessagesDataTable("OutgoingMessages");
            // Added in this order, so Tables[0] is AllMessages.
            Tables.Add(m_AllMessages);
            Tables.Add(m_IncomingMessages);
            Tables.Add(m_OutgoingMessages);
        }

        public AllMessagesDataTable AllMessages { get { return m_AllMessages; } }
        public MessagesDataTable IncomingMessages { get { return m_IncomingMessages; } }
        public MessagesDataTable OutgoingMessages { get { return m_OutgoingMessages; } }

        /// <summary>
        /// The columns that the grids of every table show.
        /// </summary>
        public class MessagesDataTable : DataTable
        {
            public MessagesDataTable(string name) : base(name)
            {
                Columns.Add("TimeStamp", typeof(DateTime));
                Columns.Add("Subject", typeof(string));
                Columns.Add("Action", typeof(string));
                Columns.Add("Code", typeof(string));
                Columns.Add("ID", typeof(int));
            }
        }

        public class AllMessagesDataTable : MessagesDataTable
        {
            public AllMessagesDataTable() : base("AllMessages")
            {
                // Appended after the five base columns, at indexes 5 to 7. IncomingMessages and
                // OutgoingMessages do not have them.
                Columns.Add("Direction", typeof(string));
                Columns.Add("RequiredCalculation", typeof(bool));
                Columns.Add("Delta", typeof(int));
            }

            public AllMessagesRow NewAllMessagesRow()
            {
                return (AllMessagesRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(AllMessagesRow);
            }

            /// <summary>
            /// Makes NewRow build an AllMessagesRow. Without it, the cast in NewAllMessagesRow
            /// throws InvalidCastException.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AllMessagesRow(builder);
            }
        }

        public class AllMessagesRow : DataRow
        {
            internal AllMessagesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter casts the stored value directly, so reading a column left unset (DBNull)
            /// throws InvalidCastException.
            /// </summary>
            public DateTime TimeStamp { get { return (DateTime)this["TimeStamp"]; } set { this["TimeStamp"] = value; } }
            public string Subject { get { return (string)this["Subject"]; } set { this["Subject"] = value; } }
            public string Action { get { return (string)this["Action"]; } set { this["Action"] = value; } }
            public string Code { get { return (string)this["Code"]; } set { this["Code"] = value; } }
            public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
            public string Direction { get { return (string)this["Direction"]; } set { this["Direction"] = value; } }
            public bool RequiredCalculation { get { return (bool)this["RequiredCalculation"]; } set { this["RequiredCalculation"] = value; } }
            public int Delta { get { return (int)this["Delta"]; } set { this["Delta"] = value; } }
        }
    }
}
