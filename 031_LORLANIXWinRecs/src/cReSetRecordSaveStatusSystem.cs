/*
 * Clears the IsUserSave flag to 0 on the VH_Record row for the given record ID with one
 * immediately executed statement. No login or record-state check is made here, so any ID,
 * including 0, goes straight to the update.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    public static class cReSetRecordSaveStatusSystem
    {
        public static void Execute(long recordID)
        {
            ICommand ReSetField = new cCommand(eCommandType.TextStatement, "update VH_Record set IsUserSave = 0 where RecordID = @recordID");
            ReSetField.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            cDataAccess.GetInstance().ExecuteStatement(ReSetField);
        }
    }
}
