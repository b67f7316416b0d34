/*
 * Sets one row's LastProcessDate to the database server's current time through the shared
 * cDataAccess instance. Any error is logged and not passed on, so the caller cannot tell that the
 * update failed.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.AutoBatchWorker.DataLayer
{
  internal static class SaveAutoBatchProcessDate
  {
    private static readonly ILogger Log = Utils.Logging.Log.GetLogger();

    public static void Execute(long recordID)
    {
      try
      {
        cDataAccess.GetInstance().ExecuteStatement(Command(recordID));
      }
      catch (Exception exception)
      {
        Log.Exception(exception);
      }
    }

    private static ICommand Command(long recordID)
    {
      // getdate() uses the database server's clock, while ScheduleTrigger compares against the
      // worker machine's local time.
      const string COMMAND = @"
          update W3_AutoBatchList
             set LastProcessDate = getdate()
           where RecordID = @RecordID";

      const eCommandType COMMAND_TYPE = eCommandType.TextStatement;
      const string XML_ROOT = "";
      var command = new cCommand(COMMAND_TYPE, COMMAND, XML_ROOT);

      // The record ID is sent as a parameter, not written into the SQL text.
      command.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 4, recordID));

      return command;
    }
  }
}
