/*
 * Writes one audit row into dbo.AUD_ReportViewer each time a report is viewed: the report name,
 * the user id, the SQL behind the report, an action type and an action location. The database
 * server supplies the date. Execute builds the parameterized command through Command and runs it
 * on the shared data access instance.
 */
using System;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Data;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cAuditLog_Report
    /// This class records an audit entry each time a report is viewed.
    /// The SQL command that writes the entry is defined within this class.
    /// </summary>
    internal static class cAuditLog_Report
    {
        #region static
        /// <summary>
        /// Any exception thrown while building or running the insert is caught and discarded, so
        /// the caller never sees an audit failure and gets no sign that one happened.
        /// </summary>
        public static void Execute(string ReportName, long Coder, string SqlString, string ActionType, string ActionLocation)
        {
            try
            {
                cDataAccess.GetInstance().ExecuteStatement(Command(ReportName, Coder, SqlString, ActionType, ActionLocation));
            }
            catch
            {
                return;
            }
        }
        private static ICommand Command(string reportName, long coder, string sqlString, string actionType, string actionLocation)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("insert into dbo.AUD_ReportViewer(ReportName, UserID, ReportDate, ReportSQL, ActionType, ActionLocation) ");
            // Using insert…select with getdate() takes the timestamp from the database server's
            // clock rather than the client's.
            SQL.Append("select @reportName, @coder, getdate(), @sqlString, @actionType, @actionLocation ");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, SQL.ToString(), "");
            // Values travel as parameters rather than being spliced into the SQL text. The
            // declared sizes are 255 for the name and location, 8000 for the SQL text and 10 for
            // the action type.
            command.Parameters.Include(new cParameter("@reportName", DbType.String, 255, reportName));
            command.Parameters.Include(new cParameter("@coder", DbType.Int32, 0, coder));
            command.Parameters.Include(new cParameter("@sqlString", DbType.String, 8000, sqlString));
            command.Parameters.Include(new cParameter("@actionType", DbType.String, 10, actionType));
            command.Parameters.Include(new cParameter("@actionLocation", DbType.String, 255, actionLocation));

            return command;
        }
        #endregion
    }
}
