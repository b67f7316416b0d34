/*
 * Reports whether the named table has at least one row whose ValidateCode equals the given code.
 * Blank codes return false without a query, and a null DataSet or an empty first table also gives
 * false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckValidateCode
    {
        //Change Start 03760
        public static bool Execute(string validateCode, string tableName)
        {
            if (validateCode.Trim().Length == 0)
                return false;

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(validateCode, tableName));
            // The DataSet is disposed as soon as its row count has been read. Only the presence of
            // a row matters, not its contents.
            using (ds)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return false;
            }
            return true;
        }
        //Change End 03760

        private static ICommand Command(string validateCode, string tableName)
        {
            StringBuilder sql = new StringBuilder();
            // The table name is placed directly in the text, while the code is bound as
            // @validateCode.
            sql.Append(" select RecordID from " + tableName + " where ValidateCode = @validateCode");
            ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString());
            command.Parameters.Include(new cParameter("@validateCode", DbType.AnsiString, 0, validateCode));
            return command;
        }
    }
}
