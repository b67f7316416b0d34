/*
 * Finds the process ID stored for an imported file name in DAD_ImportErrorCIHI and returns 0 when
 * the file has no stored error rows.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileImportErrorCIHI_DAD_ProcessID
    {
        public static long Execute(string fileName)
        {
            using var dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(fileName));

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return 0;

            // Only the first column of the first row is read. The query has no order by, so when
            // several rows share the file name, whichever row comes first supplies the ID.
            return cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString());
        }
        #region Commands
        private static ICommand Command(string fileName)
        {
            StringBuilder sqlStatement = new();
            sqlStatement.Append(" select ProcessID from DAD_ImportErrorCIHI with(nolock)  where FileName = ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileName));
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        #endregion
    }
}
