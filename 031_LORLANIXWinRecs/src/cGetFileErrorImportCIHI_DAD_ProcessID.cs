/*
 * Returns the ProcessID stored in DAD_ImportErrorCIHI for a given file name, or 0 when no row
 * exists or the DataSet is null.
 */
using System.Data;
using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileErrorImportCIHI_DAD_ProcessID
    {
        public static long Execute(string fileName)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileName));

            using (ds)
            {
                // The null test runs before Tables[0] is read. If several rows match, only the
                // first row's value is used, and the query sets no order.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }
                else
                {
                    return cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
                }
            }
        }

        private static ICommand Command(string fileName)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(" select ProcessID from DAD_ImportErrorCIHI with(nolock) where FileName = ");
            sql.Append(cCommonMethods.FormatVarchar(fileName));

            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
    }
}
