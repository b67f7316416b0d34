/*
 * Returns the full database-update audit history, newest execution first, with the user's
 * description in the UserID column; the left join keeps rows whose user has no profile, leaving
 * that column null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cFetchDatabaseUpdateAudit
    {
        public static DataSet Execute()
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command());
        }

        private static ICommand Command()
        {
            string sql = @"
select a.UpdateName, a.UpdateDescription, a.SystemVersion, a.ExecutionDate, u.UserDescription as UserID, a.FilePath 
from AUD_DatabaseUpdate a with(nolock) 
left join USER_Profile u with(nolock) on a.UserID = u.RecordID
order by a.ExecutionDate desc 
";
            cCommand comm = new(eCommandType.TextStatement, sql, "");
            return comm;
        }
    }
}
