/*
 * Holds one logger and one data access instance and passes each batch operation to a helper built
 * over that same data access. The operations are saving and purging batch messages, fetching
 * record IDs, and auditing exported records. Saving turns a message set into one AUD_BatchLog
 * insert plus one AUD_BatchInErrorLog insert per message and sends them together. Purging deletes
 * rows older than a given number of weeks from both tables. A new helper is made on every call, so
 * nothing carries over between calls.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;

namespace LORLANIX.BatchInterchange.DataLayer
{
    /// <summary>
    /// Groups the batch log, purge, record list and audit operations over a single logger and data
    /// access instance.
    /// </summary>
    public class BatchInterchangeContext
    {
        private readonly ILogger _logger;
        private readonly IDataAccess _db;

        /// <summary>
        /// Create gets the logger and data access from their static providers. The constructor
        /// below takes them directly, so a caller can supply its own.
        /// </summary>
        public static BatchInterchangeContext Create()
        {
            var logger = Log.GetLogger();
            var db = cDataAccess.GetInstance();

            return new BatchInterchangeContext(logger, db);
        }

        public BatchInterchangeContext(ILogger logger, IDataAccess db)
        {
            _logger = logger;
            _db = db;
        }

        public void SaveInterchangeMessages(IInterchangeMessages messages)
        {
            // The saver keeps only the data access reference, so building one per call loses no
            // state.
            var saver = new cInterchangeMessageSaver(_db);
            saver.Save(messages);
        }

        public void PurgeInterchangeMessages(int numberOfWeeksToKeep)
        {
            var saver = new cInterchangeMessageSaver(_db);
            saver.Purge(numberOfWeeksToKeep);
        }

        public System.Collections.Generic.IEnumerable<long> FetchBatchRecordList(string batchRecordListSql)
        {
            // The SQL text is passed to cFetchBatchRecordList exactly as given. This method adds
            // no checks or wrapping of its own.
            var fetcher = new cFetchBatchRecordList(_db);
            return fetcher.GetRecordIdList(batchRecordListSql);
        }

        public void AuditExportedRecords(ILayoutSet layout, long batchId, System.Collections.Generic.IEnumerable<long> recordIdList)
        {
            // The auditor is the only helper here that also receives the logger; the others get
            // just the data access.
            var auditor = new ExportedRecordsAuditor(_logger, _db);

            auditor.AuditExportedRecords(layout, batchId, recordIdList);
        }

        public class cInterchangeMessageSaver
        {
            private readonly IDataAccess _db;

            public cInterchangeMessageSaver(IDataAccess db)
            {
                _db = db;
            }

            /// <summary>
            /// The batch header row goes first, followed by one error row per message. All of them
            /// run as a single ExecuteStatements call.
            /// </summary>
            public void Save(IInterchangeMessages messages)
            {
                ICommands commands = new cCommands();
                commands.Include(InsertCommand(messages));

                foreach (var message in messages)
                {
                    commands.Include(InsertCommand(messages, message));
                }

                // An empty message set still produces one command, the header row. So every Save
                // writes a batch log entry, even when there are no errors.
                _db.ExecuteStatements(commands);
            }

            public void Purge(int weeks)
            {
                // Zero or a negative number of weeks falls back to keeping 52 weeks.
                if (weeks <= 0) { weeks = 52; }
                // Example: Purge(8) gives -8 to both delete statements. Purge(0) or Purge(-3)
                // first becomes 52 and then gives -52.
                _db.ExecuteStatements(PurgeCommands(weeks));
            }

            private ICommand InsertCommand(IInterchangeMessages messages)
            {
                // LogDateTime is the local clock when this command is built. The purge later
                // compares that column against getdate(), so a batch's age is counted from this
                // moment.
                var command = new cCommand(eCommandType.TextStatement, "insert into AUD_BatchLog ([BatchID], [FileName], [LogDateTime], [UserID], [ChartCount], [VisitCount], [RecordCount]) values (@batchID, @fileName, @logDateTime, @userID, @chartCount, @visitCount, @recordCount)", "");
                command.Parameters.Include(new cParameter("@batchID", DbType.Int32, 0, messages.BatchID));
                // Right keeps the last 255 characters, so the end of a long path is the part that
                // survives.
                command.Parameters.Include(new cParameter("@fileName", DbType.String, 255, cCommonMethods.Right(messages.FileName, 255)));
                command.Parameters.Include(new cParameter("@logDateTime", DbType.DateTime, 0, DateTime.Now));
                command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, messages.UserID));
                command.Parameters.Include(new cParameter("@chartCount", DbType.Int32, 0, messages.ChartCount));
                command.Parameters.Include(new cParameter("@visitCount", DbType.Int32, 0, messages.VisitCount));
                command.Parameters.Include(new cParameter("@recordCount", DbType.Int32, 0, messages.RecordCount));
                return command;
            }

            /// <summary>
            /// BatchID comes from the message set, not from the single message. This gives every
            /// error row the same batch ID as the header row, and the purge relies on that ID to
            /// join them.
            /// </summary>
            private ICommand InsertCommand(IInterchangeMessages messages, IInterchangeMessage message)
            {
                var command = new cCommand(eCommandType.TextStatement, "insert into AUD_BatchInErrorLog ( " +
                                                                        "  [BatchID], [LayoutID], [MessageType], [MessageText], [Transmission], [LineNumber], [AppID], [RecordID], [Occurrence], [FieldID]" +
                                                                        ") values (" +
                                                                        "@batchID, @layoutID, @messageType, @messageText, @transmission, @lineNumber, @appID, @recordID, @occurrence, @fieldID" +
                                                                        ")", "");
                command.Parameters.Include(new cParameter("@batchID", DbType.Int32, 0, messages.BatchID));
                command.Parameters.Include(new cParameter("@layoutID", DbType.Int32, 0, message.LayoutID));
                // MessageType, like ModuleID below, is an enum stored as its integer value.
                command.Parameters.Include(new cParameter("@messageType", DbType.Int32, 0, (int)message.MessageType));
                // Message text and transmission are cut from the left to the column sizes, 255 and
                // 7000.
                command.Parameters.Include(new cParameter("@messageText", DbType.String, 255, cCommonMethods.Left(message.MessageText, 255)));
                command.Parameters.Include(new cParameter("@transmission", DbType.String, 7000, cCommonMethods.Left(message.Transmission, 7000)));
                command.Parameters.Include(new cParameter("@lineNumber", DbType.Int32, 0, message.LineNumber));
                command.Parameters.Include(new cParameter("@appID", DbType.Int32, 0, (int)message.ModuleID));
                // RecordID is the only Int64 parameter; every other numeric column is sent as
                // Int32.
                command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, message.RecordID));
                command.Parameters.Include(new cParameter("@occurrence", DbType.Int32, 0, message.Occurrence));
                command.Parameters.Include(new cParameter("@fieldID", DbType.Int32, 0, message.FieldID));
                return command;
            }

            private ICommands PurgeCommands(int weeks)
            {
                cCommands cmds = new cCommands();
                // Error rows are deleted first, because they are found by joining to AUD_BatchLog.
                // Once the log rows are gone, their errors could no longer be matched.
                cmds.Include(PurgeErrorCommand(weeks));
                cmds.Include(PurgeLogCommand(weeks));
                return cmds;
            }

            private ICommand PurgeErrorCommand(int weeks)
            {
                // The inner join means this statement only reaches error rows that still have a
                // matching AUD_BatchLog row. Error rows whose batch header is already gone are not
                // removed by it.
                var command = new cCommand(eCommandType.TextStatement, "delete el from AUD_BatchInErrorLog el inner join AUD_BatchLog bl on el.BatchID = bl.BatchID where bl.LogDateTime < DATEADD(wk, @weeks, getdate())", "");
                // weeks is negated so that DATEADD moves back in time. Example: 52 gives -52,
                // meaning one year ago.
                command.Parameters.Include(new cParameter("@weeks", System.Data.DbType.Int32, 0, weeks * -1));
                return command;
            }

            private ICommand PurgeLogCommand(int weeks)
            {
                // The cutoff rule matches the error delete above, but each statement calls
                // getdate() itself when it runs.
                var command = new cCommand(eCommandType.TextStatement, "delete AUD_BatchLog where LogDateTime < DATEADD(wk, @weeks, getdate())", "");
                // This is a separate parameter object with the same negated value, since each
                // command carries its own parameter list.
                command.Parameters.Include(new cParameter("@weeks", System.Data.DbType.Int32, 0, weeks * -1));
                return command;
            }

        }
    }
}
