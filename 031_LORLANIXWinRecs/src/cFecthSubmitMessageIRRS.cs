/*
 * Looks up the messages stored for one submission transaction in IRRS_SubmitMessages, with the
 * process type description from LU_Maintenance, and returns them as a DataSet through the shared
 * data-access instance. The transaction ID is sent as a string parameter of size 50 rather than
 * written into the SQL text.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    #region cFecthSubmitMessageIRRS

    public static class cFecthSubmitMessageIRRS
    {
        #region Constructors and Destructors

        public static DataSet Fetch(string transactionID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(transactionID));
        }

        private static ICommand Command(string transactionID)
        {
            StringBuilder SQL;
            cCommand SQLData;

            SQL = new StringBuilder();
            SQL.Append(" select ");
            SQL.Append(" l.UserDescription as [PType] ");
            SQL.Append(",[Severity] ");
            SQL.Append(",[IssueCode] ");
            SQL.Append(",[Code] ");
            SQL.Append(",[Display] ");
            SQL.Append(" from [dbo].[IRRS_SubmitMessages] m ");
            // The left join keeps messages whose ProcessType has no LU_Maintenance row, and PType
            // is null for them.
            SQL.Append(" left join LU_Maintenance l on l.RecordID = m.[ProcessType] ");
            SQL.Append(" where m.[TransID] = @tid ");
            SQLData = new cCommand(eCommandType.ParameterizedQuery, SQL.ToString());
            SQLData.Parameters.Include(new cParameter("@tid", DbType.String, 50, transactionID));

            return SQLData;
        }

        #endregion Constructors and Destructors
    }

    #endregion cFecthSubmitMessageIRRS
}
