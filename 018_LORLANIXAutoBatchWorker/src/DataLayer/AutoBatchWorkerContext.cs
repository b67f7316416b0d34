/*
 * Groups the data operations the worker needs around one data access instance and one
 * BatchInterchangeContext: checking the connection, loading the items, stamping the process date
 * and saving interchange messages. Create makes a new interchange context for each worker context.
 */
using LORLANIX.BatchInterchange.DataLayer;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using System.Collections.Generic;

namespace LORLANIX.AutoBatchWorker.DataLayer
{
  public class AutoBatchWorkerContext
  {
    private readonly ILogger _logger;
    private readonly IDataAccess _db;
    private readonly BatchInterchangeContext _batchInterchangeContext;

    public static AutoBatchWorkerContext Create(ILogger logger, IDataAccess db)
    {
      var batchInterchangeContext = BatchInterchangeContext.Create();
      return new AutoBatchWorkerContext(logger, db, batchInterchangeContext);
    }

    public AutoBatchWorkerContext(ILogger logger, IDataAccess db, BatchInterchangeContext batchInterchangeContext)
    {
      _logger = logger;
      _db = db;
      _batchInterchangeContext = batchInterchangeContext;
    }

    public BatchInterchangeContext BatchInterchangeContext => _batchInterchangeContext;

    public bool CheckConnectionIsValid()
    {
      // A missing instance counts as invalid, and the null-conditional reads keep the log message
      // from throwing.
      if (_db == null || !_db.CheckConnect())
      {
        _logger.Error($"Database connection is invalid: " +
                      $"ServerName:{_db?.ServerName}, " +
                      $"DatbaseName:{_db?.DatabaseName}.");
        return false;
      }
      return true;
    }

    public IEnumerable<IAutoBatchItem> GetAutoBatchItems()
    {
      // A new loader is built on each call, so each call queries the table again.
      var d = new AutoBatchItemLoader(_db);
      return d.BuildAutoBatchItems();
    }

    public void SaveAutoBatchProcessDate(long recordID)
    {
      // This goes through the shared cDataAccess instance rather than _db.
      DataLayer.SaveAutoBatchProcessDate.Execute(recordID);
    }

    public void SaveInterchangeMessages(IInterchangeMessages messages)
    {
      // Passes the messages on unchanged to the interchange context.
      _batchInterchangeContext.SaveInterchangeMessages(messages);
    }
  }
}
