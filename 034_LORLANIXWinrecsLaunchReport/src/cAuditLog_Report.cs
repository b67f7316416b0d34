/*
 * Writes one audit row to dbo.AUD_ReportViewer for a report action: Execute builds a parameterised
 * insert through Command, runs it on the given connection with a 30-second timeout, then disposes
 * the command. The row's date comes from getdate(), so it is the database server's clock, not the
 * client's.
 */
using System.Text;
using Microsoft.Data.SqlClient;


namespace LORLANIX.Winrecs.LaunchReport
{
    internal static class cAuditLog_Report
    {
        public static void Execute(ConnectionInfo cn, string ReportName, long Coder, string SqlString, string ActionType, string ActionLocation)
        {
            // Any exception from building or running the insert is caught and discarded, so a lost
            // connection or a missing table leaves no row and the caller carries on normally.
            try
            {
                SqlCommand dbCommand = Command(ReportName, Coder, SqlString, ActionType, ActionLocation);
                cn.ExecuteCommand(dbCommand, 30);
                dbCommand.Dispose();
                dbCommand = null;
            }
            catch
            {
            }
        }

        private static SqlCommand Command(string reportName, long coder, string sqlString, string actionType, string actionLocation)
        {
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.Append("insert into dbo.AUD_ReportViewer(ReportName, UserID, ReportDate, ReportSQL, ActionType, ActionLocation) ");
            sbSQL.Append("select @reportName, @coder, getdate(), @sqlString, @actionType, @actionLocation ");

            SqlCommand dbCommand = new SqlCommand(sbSQL.ToString());
            SqlParameter objParameter = new SqlParameter("@reportName", System.Data.SqlDbType.VarChar, 255);
            objParameter.Value = reportName;
            dbCommand.Parameters.Add(objParameter);

            objParameter = new SqlParameter("@coder", System.Data.SqlDbType.Int);
            objParameter.Value = coder.ToString();
            dbCommand.Parameters.Add(objParameter);

            objParameter = new SqlParameter("@sqlString", System.Data.SqlDbType.VarChar, 7000);
            // Cuts the text to the 7000-character size declared for the parameter, e.g. a
            // 7500-character query keeps only its first 7000 characters; a null sqlString throws
            // here and ends in Execute's empty catch.
            if (sqlString.Length > 7000) sqlString = sqlString.Substring(0, 7000);
            objParameter.Value = sqlString;
            dbCommand.Parameters.Add(objParameter);

            objParameter = new SqlParameter("@actionType", System.Data.SqlDbType.VarChar, 10);
            objParameter.Value = actionType;
            dbCommand.Parameters.Add(objParameter);
 
            objParameter = new SqlParameter("@actionLocation", System.Data.SqlDbType.VarChar, 255);
            objParameter.Value = actionLocation;
            dbCommand.Parameters.Add(objParameter);

            return dbCommand;
        }
    }
}
