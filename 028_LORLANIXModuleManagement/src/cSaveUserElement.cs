/*
 * Replaces a user element for one record and key code by deleting any existing USER_Elements row
 * for that pair and then inserting the new value. The two private methods build their own
 * parameterized statements and each runs through the shared cDataAccess instance as a separate
 * call.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement
{

    internal static class cSaveUserElement
    {

        public static void Execute(long recordID, string keyCode, string keyValue)
        {
            // Deleting first keeps saving the same key twice from leaving two rows. The calls are
            // separate statements, so if the insert throws, the delete has already run.
            Delete(recordID, keyCode);
            Insert(recordID, keyCode, keyValue);
        }

        private static void Delete(long recordID, string keyCode)
        {
            var command = new cCommand(eCommandType.TextStatement, " delete USER_Elements where RecordID = @recordID and KeyCode = @keyCode");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            // A null key code is sent as DBNull.Value instead of a bare null.
            command.Parameters.Include(new cParameter("@keyCode", DbType.String, 0, (object)keyCode ?? DBNull.Value));
            cDataAccess.GetInstance().ExecuteStatement(command);
        }

        private static void Insert(long recordID, string keyCode, string keyValue)
        {
            var command = new cCommand(eCommandType.TextStatement, " insert into USER_Elements (RecordID, KeyCode, KeyValue) values (@recordID, @keyCode, @keyValue)");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            command.Parameters.Include(new cParameter("@keyCode", DbType.String, 0, (object)keyCode ?? DBNull.Value));
            // A null value is stored the same way, as DBNull.Value.
            command.Parameters.Include(new cParameter("@keyValue", DbType.String, 0, (object)keyValue ?? DBNull.Value));
            cDataAccess.GetInstance().ExecuteStatement(command);
        }
    }
}
