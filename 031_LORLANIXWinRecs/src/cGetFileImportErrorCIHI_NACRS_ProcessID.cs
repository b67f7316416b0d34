/*
 * Looks up the import process ID recorded in NACRS_ImportErrorCIHI for a file name, returning 0
 * when none is found.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileImportErrorCIHI_NACRS_ProcessID
    {
        /// <summary>
        /// Returns 0 for a null DataSet or no rows. Otherwise it returns the first row's ProcessID,
        /// converted through ToString and ParseLong.
        /// </summary>
        public static long Execute(string fileName)
        {
            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(fileName));

            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }
                else
                {
                    return cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }

        private static ICommand Command(string fileName)
        {
            StringBuilder sql = new();

            // The query has no ORDER BY, so if several rows share the file name, the database
            // decides which ProcessID comes first.
            sql.Append(" select ProcessID from NACRS_ImportErrorCIHI  with(nolock) where FileName = ");
            sql.Append(cCommonMethods.FormatVarchar(fileName));

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
    }
}
