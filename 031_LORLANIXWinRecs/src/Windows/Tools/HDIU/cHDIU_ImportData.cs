/*
 * Inserts one row of imported values. The caller supplies the insert clause with its column list,
 * and Command appends a values list built from the first totalColumn entries of data.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to insert an imported data row
    /// </summary>
    internal static class cHDIU_ImportData
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static bool Execute(long totalColumn, string insertStatement, string[] data)
        {
            // Becomes false when building or running the statement throws, including when data is
            // shorter than totalColumn or holds a null entry.
            bool blnSaved = true;
            try
            {
                LORLANIX.DataAccess.cDataAccess.GetInstance().ExecuteStatement(Command(totalColumn, insertStatement, data));
            }
            catch
            {
                blnSaved = false;
            }

            return blnSaved;
        }
        /// <summary>
        /// build statement to execute
        /// </summary>
        private static ICommand Command(long totalColumn, string insertStatement, string[] data)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(insertStatement);
            sb.Append("values(");
            // Each value is written as a quote-doubled, trimmed string literal, and entries beyond
            // totalColumn are ignored. Example: totalColumn 2 with data { " O'Hara ", "5" } gives
            // values('O''Hara', '5').
            for (int i = 0; i < totalColumn; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append($"'{data[i].Replace("'", "''").Trim()}'");
            }
            sb.Append(")");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }        

    }
}
