/*
 * Decides whether a domain name is free for a user record by searching USER_Elements for another
 * record that already holds the same value under a NTAuth_ key code. An empty name counts as
 * unique, and no query is run for it.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckDomainNameUnique
    {
        public static bool Execute(long recordID, string domainName)
        {
            if (domainName.Length == 0)
            {
                return true;
            }

            var result = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, domainName));

            // A null result set and an empty first table both mean unique. Any returned row means
            // another record already uses the name.
            if (result == null || result.Tables[0].Rows.Count == 0)
            {
                return true;
            }

            return false;
        }

        private static ICommand Command(long recordID, string userName)
        {
            var sql = new StringBuilder();

            // In a SQL LIKE pattern '_' matches exactly one character, so this matches "NTAuth"
            // followed by any single character. The userName parameter holds the domain name
            // passed in from Execute.
            sql.Append("select RecordID from USER_Elements with(nolock) where KeyCode like 'NTAuth_' and KeyValue = @keyValue");
            // Leaving out the record's own ID lets a record be saved again with its current name.
            sql.Append(" and RecordID <> @recordID");

            ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString());
            command.Parameters.Include(new cParameter("@keyValue", DbType.String, 0, userName));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return command;
        }
    }
}
