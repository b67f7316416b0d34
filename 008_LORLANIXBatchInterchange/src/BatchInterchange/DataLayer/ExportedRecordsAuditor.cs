/*
 * Records which records an export produced: one history log row is inserted and its new identity
 * read back, then every distinct record ID is linked to that identity in the history list table,
 * then all indexes on both tables are rebuilt. AuditExportedRecords runs these steps in that fixed
 * order, because the list rows need the identity from the log insert. List inserts are grouped ten
 * per statement where possible, falling back to single-row statements for a final partial group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Logger = LORLANIX.Utils.Logging.ILogger;

namespace LORLANIX.BatchInterchange.DataLayer
{
    internal class ExportedRecordsAuditor
    {
        /// <summary>
        /// Must equal the number of ExportedId placeholders in GetInsertHistoryListBatchCommand,
        /// which indexes recordIds[0] to recordIds[9].
        /// </summary>
        private const int BatchSize = 10;

        private readonly Logger _logger;
        private readonly IDataAccess _db;

        public ExportedRecordsAuditor(Logger logger, IDataAccess db)
        {
            _logger = logger;
            _db = db;
        }

        /// <summary>
        /// The audit ID from the log insert ties the list rows to this export, so the log must be
        /// written first.
        /// </summary>
        public void AuditExportedRecords(ILayoutSet layout, long batchId, IEnumerable<long> recordIdList)
        {
            int auditId = InsertHistoryLog(layout, batchId);
            InsertHistoryList(auditId, recordIdList);
            RebuildIndexes();
        }

        private int InsertHistoryLog(ILayoutSet layout, long batchId)
        {
            ICommand cmd = GetInsertHistoryLogCommand(layout, batchId);
            // The command's second statement selects scope_identity() cast to int, so the scalar
            // is the identity of the log row just inserted.
            return Convert.ToInt32(_db.ExecuteScalar(cmd));
        }

        private void InsertHistoryList(int auditId, IEnumerable<long> recordIdList)
        {
            // Every command is built, and its IDs logged, before the first list insert is sent.
            foreach (ICommand cmd in GetInsertHistoryListCommands(auditId, recordIdList))
            {
                _db.ExecuteNonQuery(cmd);
            }
        }

        private void RebuildIndexes()
        {
            ICommand cmd = GetRebuildIndexesCommand();
            _db.ExecuteNonQuery(cmd);
        }

        private IEnumerable<ICommand> GetInsertHistoryListCommands(int auditId, IEnumerable<long> recordIdList)
        {
            _logger.Details("Logging exported record IDs...");

            var commands = new List<ICommand>();
            // Duplicate IDs are dropped, so each record is linked to an audit only once.
            List<long> exportedIdList = recordIdList.Distinct().ToList();

            var batchSize = ExportedRecordsAuditor.BatchSize;
            // This is ceiling division. With 23 IDs it gives (22)/10+1 = 3 batches of 10, 10 and
            // 3. With no IDs, -1/10 truncates to 0, so it gives one empty batch that adds no
            // commands.
            var batchCount = (exportedIdList.Count - 1) / batchSize + 1;
            _logger.Details($"Batch Size: {batchSize}; Record Count: {exportedIdList.Count}; Batch Count: {batchCount}");

            for (var currBatch = 1; currBatch <= batchCount; currBatch++)
            {
                _logger.Details($"Saving {currBatch} of {batchCount}");
                var skip = (currBatch - 1) * batchSize;
                var exportedIdBatch = exportedIdList.Skip(skip).Take(batchSize).ToArray();
                _logger.Details($"Batch contains {exportedIdBatch.Length} records.");

                // Only a group of exactly BatchSize IDs can fill the fixed ten-row statement. A
                // shorter final group becomes one insert per ID, so 23 IDs yield 2 batch commands
                // and 3 single ones.
                if (exportedIdBatch.Length == batchSize)
                {
                    commands.Add(GetInsertHistoryListBatchCommand(auditId, exportedIdBatch));
                }
                else
                {
                    foreach (long exportedId in exportedIdBatch)
                    {
                        commands.Add(GetInsertHistoryListCommand(auditId, exportedId));
                    }
                }
            }

            return commands;
        }


        /// <summary>
        /// The log time comes from getdate(), the database server's clock, not the caller's.
        /// </summary>
        private static ICommand GetInsertHistoryLogCommand(ILayoutSet layout, long batchId)
        {
            var cmd = new cCommand(eCommandType.TextStatement,
                "insert BAT_ExportHistoryLog (LayoutId, BatchId, LogDateTime) values (@LayoutId, @BatchId, getdate());" +
                "select cast(scope_identity() AS int);", null);

            cmd.Parameters.Include(new cParameter("@LayoutId", DbType.Int32, 0, layout.LayoutId));
            cmd.Parameters.Include(new cParameter("@BatchId", DbType.Int64, 0, batchId));
            return cmd;
        }

        private ICommand GetInsertHistoryListCommand(int auditId, long recordId)
        {
            _logger.Details($"Logging recordID {recordId}.");

            var cmd = new cCommand(eCommandType.TextStatement,
                "insert BAT_ExportHistoryList (AuditId, ExportedId) values (@AuditId, @ExportedId);", null);

            cmd.Parameters.Include(new cParameter("@AuditId", DbType.Int32, 0, auditId));
            cmd.Parameters.Include(new cParameter("@ExportedId", DbType.Int64, 0, recordId));
            return cmd;
        }

        private ICommand GetInsertHistoryListBatchCommand(int auditId, long[] recordIds)
        {
            _logger.Details($"Logging recordIDs {string.Join(", ", recordIds)}.");

            var cmd = new cCommand(eCommandType.TextStatement,
                "insert BAT_ExportHistoryList (AuditId, ExportedId) " +
                "values (@AuditId, @ExportedId0)," +
                       "(@AuditId, @ExportedId1)," +
                       "(@AuditId, @ExportedId2)," +
                       "(@AuditId, @ExportedId3)," +
                       "(@AuditId, @ExportedId4)," +
                       "(@AuditId, @ExportedId5)," +
                       "(@AuditId, @ExportedId6)," +
                       "(@AuditId, @ExportedId7)," +
                       "(@AuditId, @ExportedId8)," +
                       "(@AuditId, @ExportedId9);", null);

            cmd.Parameters.Include(new cParameter("@AuditId", DbType.Int32, 0, auditId));
            cmd.Parameters.Include(new cParameter("@ExportedId0", DbType.Int64, 0, recordIds[0]));
            cmd.Parameters.Include(new cParameter("@ExportedId1", DbType.Int64, 0, recordIds[1]));
            cmd.Parameters.Include(new cParameter("@ExportedId2", DbType.Int64, 0, recordIds[2]));
            cmd.Parameters.Include(new cParameter("@ExportedId3", DbType.Int64, 0, recordIds[3]));
            cmd.Parameters.Include(new cParameter("@ExportedId4", DbType.Int64, 0, recordIds[4]));
            cmd.Parameters.Include(new cParameter("@ExportedId5", DbType.Int64, 0, recordIds[5]));
            cmd.Parameters.Include(new cParameter("@ExportedId6", DbType.Int64, 0, recordIds[6]));
            cmd.Parameters.Include(new cParameter("@ExportedId7", DbType.Int64, 0, recordIds[7]));
            cmd.Parameters.Include(new cParameter("@ExportedId8", DbType.Int64, 0, recordIds[8]));
            cmd.Parameters.Include(new cParameter("@ExportedId9", DbType.Int64, 0, recordIds[9]));
            return cmd;
        }

        /// <summary>
        /// Runs after every audit, so all indexes on both history tables are rebuilt each time
        /// records are audited.
        /// </summary>
        private static ICommand GetRebuildIndexesCommand()
        {
            return new cCommand(eCommandType.TextStatement,
                "alter index all on BAT_ExportHistoryLog REBUILD; " +
                "alter index all on BAT_ExportHistoryList REBUILD;", null);
        }
    }
}
