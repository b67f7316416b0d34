/*
 * Checks whether a record ID has a row in a named lookup table that is valid on a given date,
 * optionally narrowed by a filter link. Execute guards its inputs and has Command build the
 * statement. It runs that statement through the shared data-access instance and reports whether
 * the first result table holds any row.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckLookUpSystem
    {
        public static bool Execute(string lookUpTableName, long recordID, string searchDate, string filterLink)
        {
            // An empty table name or a zero ID returns false without any query being run.
            if (lookUpTableName.Length == 0 || recordID == 0) return false;
            using DataSet list = cDataAccess.GetInstance().RetrieveStatement(Command(lookUpTableName, recordID, searchDate, filterLink));
            return list != null && (list.Tables[0].Rows.Count > 0);
        }

        private static ICommand Command(string lookUpTableName, long recordID, string searchDate, string filterLink)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("select * from ");
            commandText.Append(lookUpTableName);
            // The table name and record ID are written into the statement text, while the date and
            // the filter link are passed as parameters.
            commandText.Append("  with(nolock) where RecordID = ");
            commandText.Append(recordID);
            // The same @searchDate value bounds both ends, so a row is valid when the date falls
            // inside its ValidFrom–ValidTo range, both ends included.
            commandText.Append(" and ValidFrom <= @searchDate");
            commandText.Append(" and ValidTo >= @searchDate");
            if (filterLink.Length > 0)
            {
                // Rows with no filter link (null, empty or '0') match any caller, and other rows
                // must match the value passed in. For example, a filterLink of "2" accepts rows
                // whose FilterLink is null, '', '0' or '2'.
                commandText.Append(" and (FilterLink is null or FilterLink = '' or FilterLink = '0' or FilterLink = ");
                commandText.Append("@filterLink");
                commandText.Append(")");
            }
            ICommand command = new cCommand(eCommandType.TextStatement, commandText.ToString());
            command.Parameters.Include(new cParameter("@searchDate", DbType.String, 50, searchDate));
            if (filterLink.Length > 0)
            {
                // This parameter is added under the same condition as the clause above that refers
                // to it, so the two checks must change together.
                command.Parameters.Include(new cParameter("@filterLink", DbType.String, 50, filterLink));
            }
            return command;
        }
    }
}
