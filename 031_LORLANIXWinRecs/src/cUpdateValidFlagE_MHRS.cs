/*
 * Sets IsValid to 312703 on the VH_Status row of one record, using a parameterized statement
 * rather than spliced text.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cUpdateValidFlagE_MHRS
    {
        public static void Execute(long recordID)
        {
            // A zero record ID means there is nothing to mark, so the database is not called.
            if (recordID == 0)
            {
                return;
            }
            else
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" update VH_Status set IsValid = 312703 where RecordID = @recordID ");
                cCommand command = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
                command.Parameters.Include(new cParameter("@recordID", ParameterDirection.Input, DbType.Int32, 0, recordID));
                cDataAccess.GetInstance().ExecuteStatement(command);
            }
        }
    }
}
