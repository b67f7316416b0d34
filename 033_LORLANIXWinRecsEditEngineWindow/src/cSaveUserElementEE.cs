/*
 * Stores one user profile element in U_ElementsCS by deleting any row for that record and key,
 * then inserting the new value. Deleting first leaves exactly one row per Code and KeyCode after
 * each call. An empty value is still inserted rather than removed. The two statements run
 * separately through the shared data-access instance.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cSaveUserElementEE
    {
        public static void Execute(long recordID, string keyCode, string keyValue)
        {
            Delete(recordID, keyCode);
            Insert(recordID, keyCode, keyValue);
        }

        private static void Delete(long recordID, string keyCode)
        {
            StringBuilder statement = new StringBuilder();
            statement.Append(" delete U_ElementsCS where Code = ");
            statement.Append(recordID);
            statement.Append(" and KeyCode = ");
            // FormatVarchar produces the KeyCode literal in the same way for both statements, so
            // the delete and the insert match the same key.
            statement.Append(cCommonMethods.FormatVarchar(keyCode));
            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, statement.ToString(), ""));
        }

        private static void Insert(long recordID, string keyCode, string keyValue)
        {
            StringBuilder statement = new StringBuilder();
            statement.Append(" insert into U_ElementsCS (Code, KeyCode, KeyValue) values (");
            statement.Append(recordID);
            statement.Append(",");
            statement.Append(cCommonMethods.FormatVarchar(keyCode));
            statement.Append(",");
            statement.Append(cCommonMethods.FormatVarchar(keyValue));
            statement.Append(")");
            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, statement.ToString(), ""));
        }
    }
}
