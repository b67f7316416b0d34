/*
 * Removes import lock rows from dbo.HDIU_Lock, either one coder's lock or every lock, depending on
 * the coder value passed in.
 */
using System.Text;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to remove the import lock
    /// </summary>
    internal static class cHDIU_DeleteLock
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static void Execute(long coder, string StartTime)
        {
            // Errors are caught and discarded, and the method returns nothing, so the caller
            // cannot tell whether any row was removed.
            try
            {
                LORLANIX.DataAccess.cDataAccess.GetInstance().ExecuteStatement(Command(coder, StartTime));
            }
            catch
            {
            }
        }
        /// <summary>
        /// build statement to execute
        /// </summary>
        private static ICommand Command(long coder, string StartTime)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete from dbo.HDIU_Lock ");
            // When coder is 0 or less, no where clause is added and every lock row is deleted.
            // Otherwise only rows with that coder and the exact starttime text are removed; e.g.
            // coder 42 removes just its own row when the string matches.
            if (coder > 0)
            {
                sb.Append($"where coder = {coder.ToString()} and starttime = '{StartTime?.Replace("'", "''")}'");
            }

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }        

    }
}
