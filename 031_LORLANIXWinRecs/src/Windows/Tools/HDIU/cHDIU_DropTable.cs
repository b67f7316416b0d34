/*
 * Drops a named work table if it exists. It sends a short T-SQL batch that checks
 * information_schema.tables and then runs a dynamic drop table statement.
 */
using System.Text;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to drop a work table
    /// </summary>
    internal static class cHDIU_DropTable
    {
        /// <summary>
        /// Execute command
        /// </summary>
        internal static bool Execute(string TableName)
        {
            bool blnSaved = false;

            // Exceptions from building or running the batch are caught here and not rethrown.
            try
            {
                LORLANIX.DataAccess.cDataAccess.GetInstance().ExecuteStatement(Command(TableName));
            }
            catch
            {
                blnSaved = true;
            }

            return blnSaved;
        }

        /// <summary>
        /// build statement to execute
        /// </summary>
        private static ICommand Command(string TableName)
        {
            StringBuilder sb = new StringBuilder();

            // The name is placed in a sysname variable with quotes doubled, and quotename brackets
            // it in the dynamic statement. A name such as Work]1 therefore becomes [Work]]1]
            // rather than ending the identifier early.
            sb.AppendLine($"declare @TableName sysname = N'{TableName?.Replace("'", "''")}';");
            sb.AppendLine("declare @Sql nvarchar(300) = N'drop table ' + quotename(@TableName);");
            // The existence check matches table_name in any visible schema, while the drop uses
            // the bare name. When no such table exists, nothing runs.
            sb.AppendLine("if exists (select * from information_schema.tables where table_name = @TableName) exec(@Sql)");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }        

    }
}
