/*
 * Looks up the profile RecordID for a user name whose profile is valid right now. It returns 0
 * when the query gives no data set or no rows. Otherwise it parses the first column of the first
 * row.
 */
using System.Linq;
using System.Text;
using System.Data;

namespace LORLANIX.WinRecs.ReportSchedule
{
    internal static class cGetUserInfo
    {
        internal static long Execute(string User)
        {
            DataSet T_Result = cDataAccess.GetInstance().RetrieveStatement(Command(User));
            // Only the first table is checked. If several profiles match, the query has no ORDER
            // BY, so the row that is read is not fixed.
            if (T_Result == null || T_Result.Tables[0].Rows.Count == 0)
            {
                return 0;
            }

            return cCommonMethods.ParseInteger(T_Result.Tables[0].Rows[0][0].ToString());
        }

        private static ICommand Command(string User)
        {
            StringBuilder T_SQL = new StringBuilder();
            T_SQL.Append("select r.RecordID from [dbo].[USER_Authenticate] a with(nolock) ");
            T_SQL.Append("inner join [dbo].[USER_Profile] r with(nolock) on a.RecordID = r.RecordID ");
            // BETWEEN is inclusive, so a profile whose ValidTo equals the current time still
            // matches.
            T_SQL.Append("where getdate() between r.ValidFrom and r.ValidTo and a.UserName = ");
            T_SQL.Append(cCommonMethods.FormatVarchar(User));

            return new cCommand(eCommandType.TextStatement, T_SQL.ToString(), "");
        }
    }
}
