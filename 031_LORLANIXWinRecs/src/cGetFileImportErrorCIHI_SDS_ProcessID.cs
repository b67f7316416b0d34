/*
 * Finds the process ID recorded against a file name in SDS_ImportErrorCIHI, returning 0 when none
 * is found. The resulting Int64 matches the argument type of
 * cFetchFileImportErrorCIHI_SDS_List.Execute.
 */
namespace LORLANIX.WinRecs
{
    using System;
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cGetFileImportErrorCIHI_SDS_ProcessID.Execute"/>
    /// <see cref="cGetFileImportErrorCIHI_SDS_ProcessID.Command"/>
    /// </remarks>
    internal static class cGetFileImportErrorCIHI_SDS_ProcessID
    {
        public static Int64 Execute(string fileName)
        {
            DataSet ds;

            using (ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileName)))
            {
                // 0 serves as the not-found value, so a caller cannot tell it apart from a stored
                // ProcessID of 0.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                // Several error rows can share one file name, and the first row returned decides
                // the value. Its text is converted to a long by ParseLong.
                return Common.cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(string fileName)
        {
            StringBuilder builder = new();

            // The file name must match exactly in the equality test after FormatVarchar renders it
            // for the SQL text.
            builder.Append(" select ProcessID from SDS_ImportErrorCIHI  with(nolock) ");
            builder.Append("where FileName = ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileName));

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
