/*
 * Records session messages into a SQLite file created for each run and reads them back for
 * display. While recording is on, callers pass messages to QueueIncomingMessage or
 * QueueOutgoingMessage. A background thread drains the synchronized queues, serializes each
 * message with BinaryFormatter and inserts it, with one transaction per batch. BuildDataSet and
 * the Get methods read rows back under the same connection lock that the writer takes for each
 * statement. OnExit either posts a closing message so the thread finishes its batch and closes the
 * connection, or closes it directly. On both paths the file is deleted unless the SaveMessageLog
 * preference is set.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Threading;
using System.Data.SQLite;
using System.Runtime.Serialization.Formatters.Binary;

using WPA30Messaging;
using static WPA30Session.UserPreferences;

namespace WPA30Session
{
    /// <summary>
    /// One instance per process, obtained through GetInstance. The logging thread and the callers
    /// share a single connection, and the readers and the writer lock on that connection object
    /// around each statement.
    /// </summary>
    public class MessageLog : IDisposable
    {
        /// <summary>
        /// Only set by the first GetInstance call and never cleared, so later sessions get the
        /// first session's log.
        /// </summary>
        private static MessageLog m_messageLogInstance;

        private SQLiteConnection m_logConnection;
        private String m_LogPath;
        /// <summary>
        /// Gates both Queue methods, which drop messages while it is false. CreateTables sets it to
        /// false, so nothing is queued until StartRecording.
        /// </summary>
        private bool m_recording;

        /// <summary>
        /// Both queues are wrapped with Queue.Synchronized because callers enqueue from their own
        /// threads while the logging thread counts and dequeues.
        /// </summary>
        private Queue m_IncomingMessageQueue;
        private Queue m_OutgoingMessageQueue;
        private Thread m_LoggingThread;
        private bool m_disposed = false;
        private Session m_Session;

        /// <summary>
        /// Creates the instance on first use. The session argument only matters on that first call;
        /// later calls return the existing log whatever session they pass.
        /// </summary>
        public static MessageLog GetInstance(Session session)
        {
            if (m_messageLogInstance == null)
            {
                m_messageLogInstance = new MessageLog(session);
            }

            return m_messageLogInstance;
        }

        private MessageLog(Session session)
        {
            // Assigned first because CreateTables and the preference calls below go through the
            // session.
            m_Session = session;

            //Create Log            
            m_LogPath = (String)session.Preferences.GetSystemPreference(TSystemPreferences.LogsLocation);
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(m_LogPath);
            // The current time's binary form gives each run its own file name, so CreateTables
            // meets an empty database; CREATE TABLE would throw if the tables already existed in
            // the file.
            m_LogPath += "\\MessageLog" + DateTime.Now.ToBinary().ToString() + ".log";
            // CloseConnectionAndDeleteLog reads the path back from this preference, so it must be
            // set before any close can happen.
            session.Preferences.SetSystemPreference(TSystemPreferences.CurrentMessageLogPath, m_LogPath);

            m_logConnection = new SQLiteConnection("Data Source=" + m_LogPath + ";");                                    
            // Opening creates the SQLite file when it does not exist yet.
            m_logConnection.Open();
            // The tables must exist before the logging thread starts, since the thread inserts
            // into them.
            CreateTables();

            m_IncomingMessageQueue = Queue.Synchronized(new Queue());
            m_OutgoingMessageQueue = Queue.Synchronized(new Queue());

            MessageQueues messageQueues = new MessageQueues(m_IncomingMessageQueue, m_OutgoingMessageQueue);

            m_LoggingThread = new Thread(this.MessageRecordingThread);
            m_LoggingThread.Name = "Logging Thread";
            // As a background thread it does not keep the process alive while it spins waiting for
            // messages.
            m_LoggingThread.IsBackground = true;
            // The queues reach the thread as one state object through MessageQueues.
            m_LoggingThread.Start(messageQueues);
        }
        
        public void Dispose() 
        {
            Dispose(true);           
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases only the connection, both from Dispose and from the finalizer; the logging
        /// thread is not stopped here. m_disposed makes repeat calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (m_logConnection != null)
                {
                    m_logConnection.Dispose();
                    m_logConnection = null;
                }

                m_disposed = true;
            }
        }

        ~MessageLog()
        {
            Dispose(false);
        }

        /// <summary>
        /// Call once at shutdown. Any exception is swallowed so exit can continue.
        /// </summary>
        public void OnExit()
        {
            try
            {
                if (m_recording)
                {
                    //If we are recording we need to make sure we write all of the messages
                    Message closingMessage = new Message();
                    // The thread stops when it dequeues this action, so entries queued before it
                    // are written first. It goes on the incoming queue because that is the only
                    // queue the thread checks for the closing action.
                    closingMessage.Action = TMessageAction.MSG_ACTION_CLOSING;
                    m_IncomingMessageQueue.Enqueue(new QueueEntry(closingMessage, MessageDirection.Incoming));
                }
                else
                {
                    // With recording off the thread is not asked to stop, so the connection is
                    // closed here and the background thread ends with the process.
                    CloseConnectionAndDeleteLog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reached from OnExit or from the logging thread's finally block. Closing under the lock
        /// waits for any read or insert already in progress.
        /// </summary>
        private void CloseConnectionAndDeleteLog()
        {
            if (m_logConnection != null)
            {
                lock (m_logConnection)
                {
                    m_logConnection.Close();
                }
            }

            // The file is removed only when SaveMessageLog is false, using the path the
            // constructor stored in the preferences.
            if (!(Boolean)m_Session.Preferences.GetSystemPreference(TSystemPreferences.SaveMessageLog))
            {
                File.Delete((String)m_Session.Preferences.GetSystemPreference(TSystemPreferences.CurrentMessageLogPath));
            }
        }

        private void CreateTables()
        {
            // Both tables share one schema; RecordOutgoingMessage leaves RequiredCalculation null
            // in the Outgoing table.
            using (SQLiteCommand createTableCommand = new SQLiteCommand("CREATE TABLE 'Incoming' (ID INTEGER PRIMARY KEY AUTOINCREMENT UNIQUE NOT NULL DEFAULT '',Message BLOB,TimeStamp DATETIME, Direction VARCHAR(1),RequiredCalculation VARCHAR(1));", m_logConnection))
            {
                createTableCommand.ExecuteNonQuery();
            }

            using (SQLiteCommand createTableCommand = new SQLiteCommand("CREATE TABLE 'Outgoing' (ID INTEGER PRIMARY KEY AUTOINCREMENT UNIQUE NOT NULL DEFAULT '',Message BLOB,TimeStamp DATETIME, Direction VARCHAR(1),RequiredCalculation VARCHAR(1));", m_logConnection))
            {
                createTableCommand.ExecuteNonQuery();
            }

            // A new log starts with recording off. ModelManager may not exist yet at this point,
            // so it is checked before use.
            m_recording = false;
            if (m_Session.ModelManager != null)
            {
                m_Session.ModelManager.IsRecording = false;
            }// if
        }

        private void MessageRecordingThread(object messageQueues)
        {
            // Any exception from serialization or an insert ends the loop silently, and the
            // finally block still closes the log.
            try
            {
                Queue incomingQueue = ((MessageQueues)messageQueues).IncomingMessageQueue;
                Queue outgoingQueue = ((MessageQueues)messageQueues).OutgoingMessageQueue;
                Boolean run = true;
                while (run)
                {
                    // Each pass that finds work writes everything queued so far inside one
                    // transaction, rather than committing each insert on its own.
                    if (incomingQueue.Count > 0 || outgoingQueue.Count > 0)
                    {
                        BeginTransaction();
                        while (incomingQueue.Count > 0)
                        {
                            QueueEntry qe = (QueueEntry)incomingQueue.Dequeue();
                            // Entries queued after the closing message stay in the queue
                            // unwritten. The outgoing queue is still drained and the batch
                            // committed before the loop ends.
                            if (qe.m_Message.Action == TMessageAction.MSG_ACTION_CLOSING)
                            {
                                //We can break out of the loop 
                                run = false;
                                break;
                            }// if
                                
                            RecordIncomingMessage(qe);
                        }
                        while (outgoingQueue.Count > 0)
                        {
                            QueueEntry qe = (QueueEntry)outgoingQueue.Dequeue();
                            RecordOutgoingMessage(qe);
                        }
                        EndTransaction();
                    }
                    else
                    {
                        // SpinUntil spins and yields with no timeout until either queue has an
                        // entry.
                        System.Threading.SpinWait.SpinUntil(() => (incomingQueue.Count > 0 || outgoingQueue.Count > 0));
                    }
                }
            }
            catch 
            { 
            }
            finally
            {
                //No matter how we leave, we need to close the connection and 
                //delete the log if required
                CloseConnectionAndDeleteLog();
            }
        }

        /// <summary>
        /// Messages arriving while recording is off are dropped. QueueEntry takes its timestamp
        /// here, at queue time.
        /// </summary>
        public void QueueIncomingMessage(Message m)
        {
            if (m_recording)
            {
                m_IncomingMessageQueue.Enqueue(new QueueEntry(m, MessageDirection.Incoming));
            }
        }

        /// <summary>
        /// Opens an explicit transaction that EndTransaction must commit. If an insert throws in
        /// between, the thread exits, and closing the connection rolls back the uncommitted batch.
        /// </summary>
        private void BeginTransaction()
        {
            lock (m_logConnection)
            {
                using (SQLiteCommand beginTransaction = new SQLiteCommand("BEGIN TRANSACTION;", m_logConnection))
                {
                    beginTransaction.ExecuteNonQuery();
                }
            }
        }

        private void EndTransaction()
        {
            lock (m_logConnection)
            {
                using (SQLiteCommand endTransaction = new SQLiteCommand("COMMIT;", m_logConnection))
                {
                    endTransaction.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Writes one entry into the Incoming table, which receives both directions because
        /// QueueOutgoingMessage also uses the incoming queue.
        /// </summary>
        private void RecordIncomingMessage(QueueEntry q)
        {            
            lock (m_logConnection)
            {
                using (SQLiteCommand command = new SQLiteCommand("INSERT INTO Incoming(Message, TimeStamp, Direction, RequiredCalculation) VALUES(@Msg, @Time, @Direction, @RequiredCalculation);", m_logConnection))
                {
                    SQLiteParameter msg = new SQLiteParameter("@Msg");
                    SQLiteParameter time = new SQLiteParameter("@Time");
                    SQLiteParameter dir = new SQLiteParameter("@Direction");
                    SQLiteParameter reqCalc = new SQLiteParameter("@RequiredCalculation");

                    this.SetUpMessageParameter(q.m_Message, msg);
                    // The stored time is when the message was queued, not when this insert runs.
                    time.Value = q.m_Time;
                    // The direction is stored per row because incoming and outgoing entries share
                    // this table.
                    dir.Value = (q.m_Direction == MessageDirection.Incoming) ? 'I' : 'O';
                    // A message without MSG_DATA_ONO_RESULT, or with it set to false, is stored as
                    // 'F'.
                    reqCalc.Value = 'F';
                    if (q.m_Message.HasData(TMessageData.MSG_DATA_ONO_RESULT))
                    {
                        if ((bool)q.m_Message.GetData(TMessageData.MSG_DATA_ONO_RESULT))
                        {
                            reqCalc.Value = 'T';    //If true then this gives us indication that calculator required when this message processed.
                        }
                    }

                    command.Parameters.Add(msg);
                    command.Parameters.Add(time);
                    command.Parameters.Add(dir);
                    command.Parameters.Add(reqCalc);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Outgoing messages go onto the incoming queue tagged Outgoing. They are therefore written
        /// to the Incoming table with Direction 'O', interleaved with incoming ones in arrival
        /// order.
        /// </summary>
        public void QueueOutgoingMessage(Message m)
        {   
            if (m_recording)
            {
                m_IncomingMessageQueue.Enqueue(new QueueEntry(m, MessageDirection.Outgoing));
            }
        }

        /// <summary>
        /// Writes to the Outgoing table; unlike the incoming insert, it sets no RequiredCalculation
        /// value.
        /// </summary>
        private void RecordOutgoingMessage(QueueEntry q)
        {
            lock (m_logConnection)
            {
                using (SQLiteCommand command = new SQLiteCommand("INSERT INTO Outgoing(Message, TimeStamp, Direction) VALUES(@Msg, @Time, @Direction);", m_logConnection))
                {
                    SQLiteParameter msg = new SQLiteParameter("@Msg");
                    SQLiteParameter time = new SQLiteParameter("@Time");
                    SQLiteParameter dir = new SQLiteParameter("@Direction");

                    this.SetUpMessageParameter(q.m_Message, msg);
                    time.Value = q.m_Time;
                    dir.Value = (q.m_Direction == MessageDirection.Incoming) ? 'I' : 'O';

                    command.Parameters.Add(msg);
                    command.Parameters.Add(time);
                    command.Parameters.Add(dir);
                    command.ExecuteNonQuery();
                }
            }
        }

        /*************************************************************/
        //This modifies the Message Parameter to correctly store the 
        //message. The BinaryFormatter requires a stream to serialize 
        //into, while the SQLiteParameter requires a byte[] to populate 
        //the message field in the database. This function serializes 
        //the message into a memory stream and then from this to the
        //byte[].
        /*************************************************************/
        private void SetUpMessageParameter(Object toWrite, SQLiteParameter param)
        {
            // 4096 is only the starting capacity; the stream grows as the serializer writes.
            System.IO.MemoryStream serializeStream = new System.IO.MemoryStream(1024 * 4);
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                formatter.Serialize(serializeStream, toWrite);
            }
            catch (Exception)
            {
                // A second failure is not caught here. It reaches MessageRecordingThread, whose
                // catch ends the loop.
                formatter.Serialize(serializeStream, toWrite);
            }
            // Rewinding is needed so the reads below start from the first serialized byte.
            serializeStream.Position = 0;

            //Seems to be no way to get the store the stream directly in the param
            //so need to write to a byte array.
            int byteToRead = 1024;
            long buffOffset = 0;
            // The array is sized to the whole serialized length, and the loop fills it 1024 bytes
            // at a time.
            byte[] buff = new byte[serializeStream.Length];
            int byteRead = 0;
            byteRead = serializeStream.Read(buff, (int)buffOffset, byteToRead);
            // A full read means more may remain. For a 2500-byte stream: read 1024 at offset 0,
            // then 1024 at offset 1024, then 2048 + 1024 is not below 2500, so the last 452 bytes
            // are read and the loop ends.
            while (byteRead == byteToRead)
            {
                buffOffset += byteRead;
                if( buffOffset + byteToRead < serializeStream.Length )
                {
                    byteRead = serializeStream.Read(buff, (int)buffOffset, byteToRead);
                }
                else
                {
                    //If remaining bytes are less than byteToRead then this sets 
                    //the offset to the end of the array
                    byteRead = serializeStream.Read(buff, (int)buffOffset, (int)(serializeStream.Length - buffOffset));
                }
            }
            
            // A byte array value is stored by SQLite as a BLOB.
            param.Value = buff;
        }

        /// <summary>
        /// Requires the session's ModelManager to be set. Only messages queued after this call are
        /// kept.
        /// </summary>
        public void StartRecording()
        {
            m_recording = true;
            m_Session.ModelManager.IsRecording = true;
        }

        public void StopRecording()
        {
            m_recording = false;
            m_Session.ModelManager.IsRecording = false;
        }

        /// <summary>
        /// Returns up to messageCount of the newest rows of the Incoming table. total_message_count
        /// covers every row in both tables, and total_calculation_count counts Incoming rows marked
        /// as needing a calculation.
        /// </summary>
        public MessageLogDataSet BuildDataSet(int messageCount, out int total_message_count, out int total_calculation_count)
        {
            MessageLogDataSet MessageData = new MessageLogDataSet();             
            lock (m_logConnection)
            {
                //Count of messages
                SQLiteCommand countIncoming = new SQLiteCommand("SELECT count(ID) FROM Incoming;", m_logConnection);
                countIncoming.CommandType = CommandType.Text;
                total_message_count = Convert.ToInt32(countIncoming.ExecuteScalar());

                //Count of messages that required calculation
                SQLiteCommand countCalcs = new SQLiteCommand("SELECT count(ID) FROM Incoming where RequiredCalculation = '84';", m_logConnection);
                countCalcs.CommandType = CommandType.Text;
                total_calculation_count = Convert.ToInt32(countCalcs.ExecuteScalar());

                //Get messages
                SQLiteCommand fetchIncomingMessages = new SQLiteCommand("SELECT Message,TimeStamp,ID,Direction,RequiredCalculation FROM Incoming ORDER BY TimeStamp DESC;", m_logConnection);
                // SequentialAccess streams the row, so columns must be read in select order: the
                // blob in column 0 first, then columns 1 to 4. Reading them out of order would
                // fail.
                using (SQLiteDataReader output = fetchIncomingMessages.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    int i =0;
                    MessageLogDataSet.AllMessagesRow prevRow = null;
                    // Read runs before the count check, so once messageCount rows are taken one
                    // more row is fetched and ignored. A messageCount of zero or less returns no
                    // rows.
                    while (output.Read() && i < messageCount)
                    {
                        //Need to read blob and deserialize back into message                
                        MemoryStream readStream = new MemoryStream();
                        int bufferLength = 1024;
                        byte[] buffer = new byte[bufferLength];
                        long bytesRead = 0;
                        long bufferStartOffset = 0;

                        bytesRead = output.GetBytes(0, bufferStartOffset, buffer, 0, bufferLength);
                        // GetBytes returns fewer than 1024 bytes once it reaches the blob's end.
                        // That short chunk, possibly empty, is written after the loop.
                        while (bytesRead == bufferLength)
                        {
                            readStream.Write(buffer, 0, (int)bytesRead);
                            bufferStartOffset += bytesRead;
                            bytesRead = output.GetBytes(0, bufferStartOffset, buffer, 0, bufferLength);
                        }

                        readStream.Write(buffer, 0, (int)bytesRead);
                        readStream.Position = 0;
                        // The bytes are the BinaryFormatter output stored by
                        // SetUpMessageParameter, so they deserialize back to a Message.
                        Message m = (Message)formatter.Deserialize(readStream);
                        DateTime t = output.GetDateTime(1);
                        int id = output.GetInt32(2);
                        // A char parameter is stored as its code in text ('I' as "73", 'T' as
                        // "84", which the calculation count above relies on), so the code is read
                        // back as the text it is and turned into the character.
                        char dir = (char)Convert.ToInt32(output.GetValue(3));
                        char reqCalc = (char)Convert.ToInt32(output.GetValue(4));
                        MessageLogDataSet.AllMessagesRow newMessageDisplayRow = MessageData.AllMessages.NewAllMessagesRow();
                        newMessageDisplayRow.TimeStamp = t;
                        newMessageDisplayRow.Subject = m.Subject.ToString();
                        newMessageDisplayRow.Action = m.Action.ToString();
                        newMessageDisplayRow.Code = m.Code.ToString();
                        newMessageDisplayRow.ID = id;
                        newMessageDisplayRow.Direction = dir.ToString();
                        newMessageDisplayRow.RequiredCalculation = false;
                        // Any stored code other than 'T', including 'F', leaves
                        // RequiredCalculation false.
                        if (reqCalc == 'T')
                        {
                            newMessageDisplayRow.RequiredCalculation = true;
                        }// if

                        if (prevRow != null)
                        {
                            // Rows come newest first, so Delta is how many milliseconds the
                            // previous, later row followed this one. For example, 12:00:01.500
                            // then 12:00:01.200 gives 300. The first row gets no Delta.
                            newMessageDisplayRow.Delta = (int)prevRow.TimeStamp.Subtract(newMessageDisplayRow.TimeStamp).TotalMilliseconds;
                        }                        
                        prevRow = newMessageDisplayRow;
                        // AllMessages receives every row read, while the split grids below get
                        // each row only once, by direction.
                        MessageData.AllMessages.Rows.Add(newMessageDisplayRow);
                        // The window's split grids show each message under its direction too.
                        (dir == 'O' ? MessageData.OutgoingMessages : MessageData.IncomingMessages).Rows.Add(t, newMessageDisplayRow.Subject, newMessageDisplayRow.Action, newMessageDisplayRow.Code, id);
                        i++;
                    }

                    output.Dispose();
                    fetchIncomingMessages.Dispose();
                }

                //Add the count of outgoing messages
                countIncoming = new SQLiteCommand("SELECT count(ID) FROM Outgoing;", m_logConnection);
                countIncoming.CommandType = CommandType.Text;
                // Outgoing rows are added to the total even though they are not in the returned
                // set, so the total can exceed the rows shown.
                total_message_count += Convert.ToInt32(countIncoming.ExecuteScalar());
            }

            return MessageData;
        }

        /// <summary>
        /// Only the Incoming table is emptied, and it holds both directions written by the logging
        /// thread. AUTOINCREMENT keeps new IDs above the deleted ones.
        /// </summary>
        public void ClearAll()
        {
            lock (m_logConnection)
            {
                //Delete all messages
                using (SQLiteCommand deleteMessages = new SQLiteCommand("delete FROM Incoming;", m_logConnection))
                {
                    deleteMessages.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reflects StartRecording and StopRecording.
        /// </summary>
        public bool IsRecording
        {
            get
            {
                return m_recording;
            }
        }

        /// <summary>
        /// Returns the Incoming row with this ID deserialized, or null when no row matches. IDs
        /// come from the rows BuildDataSet returns.
        /// </summary>
        public Message GetIncomingMessage(int ID)
        {
            Message m = null;
            // This lock covers the whole using statement that follows.
            lock (m_logConnection)
            using (SQLiteCommand fetchIncomingMessage = new SQLiteCommand("SELECT Message FROM Incoming Where ID=@ID", m_logConnection))
            {
                SQLiteParameter p = new SQLiteParameter("@ID");
                p.Value = ID;
                fetchIncomingMessage.Parameters.Add(p);
                using (SQLiteDataReader output = fetchIncomingMessage.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // An ID with no row skips deserialization and leaves m as null.
                    if (output.Read())
                    {
                        using (MemoryStream readStream = new MemoryStream())
                        {
                            int bufferLength = 1024;
                            byte[] buffer = new byte[bufferLength];
                            long bytesRead = 0;
                            long bufferStartOffset = 0;

                            bytesRead = output.GetBytes(0, bufferStartOffset, buffer, 0, bufferLength);
                            while (bytesRead == bufferLength)
                            {
                                readStream.Write(buffer, 0, (int)bytesRead);
                                bufferStartOffset += bytesRead;
                                bytesRead = output.GetBytes(0, bufferStartOffset, buffer, 0, bufferLength);
                            }

                            readStream.Write(buffer, 0, (int)bytesRead);
                            readStream.Position = 0;
                            m = (Message)formatter.Deserialize(readStream);
                        }
                    }
                }
            }

            return m;
        }

        /// <summary>
        /// Same lookup against the Outgoing table, returning null when no row has this ID.
        /// </summary>
        public Message GetOutgoingMessage(int ID)
        {
            Message m = null;
            SQLiteCommand fetchOutgoingMessage = new SQLiteCommand("SELECT Message FROM Outgoing Where ID=@ID", m_logConnection);
            lock (m_logConnection)
            {
                SQLiteParameter p = new SQLiteParameter("@ID");
                p.Value = ID;
                fetchOutgoingMessage.Parameters.Add(p);
                SQLiteDataReader output = fetchOutgoingMessage.ExecuteReader(CommandBehavior.SequentialAccess);
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // The blob is copied in 1024-byte chunks until a short read, as in
                    // GetIncomingMessage.
                    if (output.Read())
                    {
                        MemoryStream readStream = new MemoryStream();
                        int bufferLength = 1024;
                        byte[] buffer = new byte[bufferLength];
                        long bytesRead = 0;
                        long bufferStartOffset = 0;

                        bytesRead = output.GetBytes(0, bufferStartOffset, buffer, 0, bufferLength);
                        while (bytesRead == bufferLength)
                        {
                            readStream.Write(buffer, 0, (int)bytesRead);
                            bufferStartOffset += bytesRead;
                            bytesRead = output.GetBytes(0, bufferStartOffset, buffer, 0, bufferLength);
                        }

                        readStream.Write(buffer, 0, (int)bytesRead);
                        readStream.Position = 0;
                        m = (Message)formatter.Deserialize(readStream);
                    }
                }
            }

            return m;
        }
    }// public class MessageLog

    /// <summary>
    /// Stored as 'I' or 'O' in the Direction column.
    /// </summary>
    internal enum MessageDirection
    {
        Incoming,
        Outgoing
    }// enum MessageDirection

    /// <summary>
    /// A message paired with the time it was queued and its direction.
    /// </summary>
    struct QueueEntry
    {
        public DateTime m_Time;
        public Message m_Message;
        public MessageDirection m_Direction;

        public QueueEntry (Message m, MessageDirection direction) 
        {
            // Taking the time at construction keeps queue delays out of the stored timestamp.
            this.m_Time = DateTime.Now;
            this.m_Message = m;
            this.m_Direction = direction;
        }
    }// struct QueueEntry

    /// <summary>
    /// Bundles the two queues because Thread.Start passes a single state object to the thread
    /// method.
    /// </summary>
    struct MessageQueues
    {
        public Queue IncomingMessageQueue;
        public Queue OutgoingMessageQueue;

        public MessageQueues(Queue inc, Queue outgoing)
        {
            this.IncomingMessageQueue = inc;
            this.OutgoingMessageQueue = outgoing;
        }
    }// struct MessageQueues
} // namespace WPA30Session
