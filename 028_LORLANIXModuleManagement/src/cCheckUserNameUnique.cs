/*
 * Decides whether a user name is free by searching USER_Authenticate for another record with the
 * same UserName. An empty name counts as unique, and no query is run for it.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckUserNameUnique
    {
        public static bool Execute(long recordID, string userName)
        {
            if (userName.Length == 0)
            {
                return true;
            }

            var result = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, userName));

            // A null result set and an empty first table both mean unique. Any returned row means
            // the name is already taken.
            if (result == null || result.Tables[0].Rows.Count == 0)
            {
                return true;
            }

            return false;
        }

        private static ICommand Command(long recordID, string userName)
        {
            var sql = new StringBuilder();

            // with(nolock) reads without taking shared locks, so rows from transactions that are
            // not yet committed can be seen.
            sql.Append("select UserName from USER_Authenticate with(nolock) where UserName = @userName");
            // Leaving out the record's own ID lets a user be saved again with an unchanged name.
            sql.Append(" and RecordID <> @recordID");

            ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString());
            command.Parameters.Include(new cParameter("@userName", DbType.String, 0, userName));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return command;
        }
    }
}
