/*
 * Writes a new product key into the HOSP_CDKey row with the given RecordID. It builds the update
 * text and runs it through the shared data access instance.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;
namespace LORLANIX.ModuleManagement
{
    internal static class cTEMP_UpdateProductKey
    {
        public static void Execute(long recordID, string productKey)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(recordID, productKey));
        }
        private static ICommand Command(long recordID, string productKey)
        {
            var body = new StringBuilder();
            body.Append(" update dbo.HOSP_CDKey set [ProductKey] = ");
            // The key goes through FormatVarchar before it is placed in the statement. The record
            // id is appended as its numeric text, for example 42.
            body.Append(cCommonMethods.FormatVarchar(productKey));
            body.Append(" where RecordID = ");
            body.Append(recordID);
            return new cCommand(eCommandType.TextStatement, body.ToString(), "");
        }
    }
}
