/*
 * Records an import lock by inserting a row into dbo.HDIU_Lock through the shared data access
 * instance. Execute builds the insert with Command and reports whether the statement ran without
 * throwing.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to add the import lock
    /// </summary>
    internal static class cHDIU_AddLock
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static bool Execute(string LogID, long UserID, string UserName, string StartFrom, string WorkStation)
        {
            // Starts as true and is cleared only if building or running the statement throws; the
            // exception is swallowed, so callers see a failure only as false.
            bool blnSaved = true;
            try
            {
                LORLANIX.DataAccess.cDataAccess.GetInstance().ExecuteStatement(Command(LogID, UserID, UserName, StartFrom, WorkStation));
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
        private static ICommand Command(string LogID, long UserID, string UserName, string StartFrom, string WorkStation)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("insert into dbo.HDIU_Lock(RecordID, LogID, Coder, CoderName, StartTime, WorkStation)");
            // RecordID is always 1. Single quotes are doubled so each value stays inside its
            // literal, e.g. O'Neil becomes 'O''Neil'. A null LogID or StartFrom gives an empty
            // literal, while a null UserName or WorkStation throws here, and Execute reports that
            // as false.
            sb.AppendLine($"values(1, '{LogID?.Replace("'", "''")}', {UserID.ToString()}, '{UserName.Replace("'", "''")}', '{StartFrom?.Replace("'", "''")}', '{WorkStation.Replace("'", "''")}')");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }        

    }
}
