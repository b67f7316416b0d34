/*
 * Stamps a single W3_AutoBatchList row with the database server's current time as its last process
 * date.
 */
using LORLANIX.AutoBatchWorker.Domain;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using System;
using System.Data;

namespace LORLANIX.AutoBatchWorker.DataLayer.Legacy
{
    static class SaveAutoBatchProcessDate
    {
        /// <summary>
        /// Any exception is logged and swallowed, so the caller cannot tell whether the update
        /// succeeded.
        /// </summary>
        public static void Execute(long recordID)
        {
            try
            {
                cDataAccess.GetInstance().ExecuteStatement(Command(recordID));
            }
            catch (Exception ex)
            {
                Log.GetLogger().Exception(ex);
            }
        }

        private static ICommand Command(long recordID)
        {
            // getdate() takes the database server's clock. ScheduleTrigger compares the stored
            // value with the worker's local clock.
            var sql = @"update W3_AutoBatchList set LastProcessDate = getdate() where RecordID = @RecordID";
            var command = new cCommand(eCommandType.Text, sql);
            command.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 4, recordID));
            return command;
        }
    }
}
