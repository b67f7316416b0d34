/*
 * Groups the logger, the data access instance and a batch interchange context into one object that
 * the worker passes around. It checks the connection, loads the batch items, stamps a batch's last
 * process date and saves interchange messages. Loading goes through a fresh AutoBatchItemLoader on
 * _db, while saving messages goes to the BatchInterchangeContext.
 */
using LORLANIX.AutoBatchWorker.Domain;
using LORLANIX.BatchInterchange.DataLayer;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using System.Collections.Generic;

namespace LORLANIX.AutoBatchWorker.DataLayer.Legacy
{
    public class AutoBatchWorkerContext
    {
        private readonly ILogger _logger;
        private readonly IDataAccess _db;
        private readonly BatchInterchangeContext _batchInterchangeContext;

        public AutoBatchWorkerContext(ILogger logger, IDataAccess db, BatchInterchangeContext batchInterchangeContext)
        {
            _logger = logger;
            _db = db;
            _batchInterchangeContext = batchInterchangeContext;
        }

        public static AutoBatchWorkerContext Create(ILogger logger, IDataAccess db)
        {
            // Each call creates its own BatchInterchangeContext, so two contexts do not share one.
            var batchConn = BatchInterchangeContext.Create();
            return new AutoBatchWorkerContext(logger, db, batchConn);
        }

        public BatchInterchangeContext BatchInterchangeContext => _batchInterchangeContext;

        /// <summary>
        /// A null _db and a failed CheckConnect both log and return false. The ?. operators keep
        /// the log line from throwing when _db is null.
        /// </summary>
        public bool CheckConnectionIsValid()
        {
            if (_db == null || !_db.CheckConnect())
            {
                _logger.Error($"Database connection is invalid: ServerName:{_db?.ServerName}, DatbaseName:{_db?.DatabaseName}.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The table is queried again on each call, because nothing is cached between calls.
        /// </summary>
        internal IEnumerable<IAutoBatchItem> GetAutoBatchItems()
        {
            var loader = new AutoBatchItemLoader(_db);
            return loader.BuildAutoBatchItems();
        }

        public void SaveAutoBatchProcessDate(long recordID)
        {
            // This goes through the static SaveAutoBatchProcessDate, which uses
            // cDataAccess.GetInstance() rather than _db.
            Legacy.SaveAutoBatchProcessDate.Execute(recordID);
        }

        public void SaveInterchangeMessages(IInterchangeMessages messages)
        {
            _batchInterchangeContext.SaveInterchangeMessages(messages);
        }
    }
}
