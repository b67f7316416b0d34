/*
 * Finds the process ID that was stored with an imported file name. It returns 0 when the lookup
 * gives no table or no rows.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileErrorImportCIHI_NACRS_ProcessID
    {
        public static long Execute(string fileName)
        {
            using (var table = cDataAccess.GetInstance().RetrieveStatement(Command(fileName)))
            {
                // A null DataSet or an empty first table both map to 0, which callers get in place
                // of a process ID.
                if (table == null || table.Tables[0].Rows.Count == 0) return 0;

                // If several rows share the file name, only the first row is used, and with no
                // order by that row is not fixed.
                return cCommonMethods.ParseLong(table.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(string fileName)
        {
            var sql = new System.Text.StringBuilder();

            sql.Append(" select ProcessID from NACRS_ImportErrorCIHI with(nolock) where FileName = ");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileName));

            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
    }
}
