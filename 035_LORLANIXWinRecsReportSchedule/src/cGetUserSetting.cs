/*
 * Fetches the KeyCode/KeyValue rows for one user record whose key codes start with ReportSchedule,
 * and returns the data set exactly as the data access layer gives it.
 */
using System.Linq;
using System.Text;
using System.Data;

namespace LORLANIX.WinRecs.ReportSchedule
{
    internal static class cGetUserSetting
    {
        internal static DataSet Execute(long UserID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(UserID));
        }
        
        private static ICommand Command(long UserID)
        {
            StringBuilder T_SQL = new StringBuilder();
            T_SQL.Append("select KeyCode, KeyValue from [dbo].[USER_Settings] with(nolock) ");
            // In LIKE, the underscore matches any single character, so 'ReportSchedule_%' needs at
            // least one character after ReportSchedule.
            T_SQL.Append("where KeyCode like 'ReportSchedule_%' and RecordID = ");
            // UserID is appended as a bare number, not as a quoted literal.
            T_SQL.Append(UserID);

            return new cCommand(eCommandType.TextStatement, T_SQL.ToString(), "");
        }
    }
}
