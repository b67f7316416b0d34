/*
 * Reads, for one module and user, the FieldID, Header_User and MultipleIndex of each user field
 * row with a nonzero MultipleIndex. The rows come from U_Fields joined to U_UsersFields, with
 * further filters on type, access and visibility, and are ordered by SortOrder. Command builds the
 * text, and Execute runs it on the shared data-access instance.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    using System.Data;
    using System.Text;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;

    internal static class cFetchMultiFormFieldsList
    {
        public static DataSet Execute(eModuleID moduleID, long userID)
        {
            string appID = cGetConvertModuleID.Execute(moduleID);
            // An empty app ID returns null without running a query, so callers must handle null.
            if (appID.Length == 0)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(appID, userID));
        }

        private static ICommand Command(string appID, long userID)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(string.Format("select u.FieldID, u.Header_User, u.MultipleIndex from U_Fields f with (nolock) inner join U_UsersFields u with (nolock) on f.FieldID = u.FieldID" +
                " where DataType <> 100000 and f.IsGroup = 0 and f.FieldAccess <> 1 and u.FieldVisible <> 2 and u.DataType <> 4 and u.AppID = {0} and u.UserID = {1} and u.MultipleIndex <> 0" +
                " order by SortOrder ", appID, userID));

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }
    }
}
