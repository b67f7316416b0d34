/*
 * Looks up earlier import log rows in dbo.AUD_HDIU_Log for a given file name, so a caller can tell
 * whether that file was already imported.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    internal static class cHDIU_CheckImported
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static DataSet Execute(string FileName)
        {
            // A thrown exception is swallowed and leaves this null, whereas a successful query
            // with no matching log rows returns an empty table.
            DataSet dsTemp = null;
            try
            {
                dsTemp = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(FileName));
            }
            catch
            {
            }

            return dsTemp;
        }
        /// <summary>
        /// build statement to execute
        /// </summary>
        private static ICommand Command(string FileName)
        {
            StringBuilder sb = new StringBuilder();
            // A null FileName becomes an empty literal, which matches only rows with an empty file
            // name.
            sb.Append($"select * from [dbo].[AUD_HDIU_Log] where [FileName] = '{FileName?.Replace("'", "''")}'");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
