/*
 * Reads the current import lock rows from dbo.HDIU_Lock: coder, coder name, start time as text,
 * and workstation.
 */
using System.Text;
using System.Windows.Forms; 
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to read the current import lock
    /// </summary>
    internal static class cHDIU_CheckLock
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static DataSet Execute()
        {
            // There is no try/catch here, so a database error propagates to the caller.
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command());
        }
        /// <summary>
        /// Command
        /// </summary>
        private static ICommand Command()
        {
            StringBuilder sb = new StringBuilder();
            // Style 120 renders StartTime as yyyy-mm-dd hh:mi:ss, 19 characters, so it fits
            // varchar(20), and the result is returned under the name StartFrom.
            sb.Append("select Coder, CoderName, StartFrom = convert(varchar(20), StartTime, 120), WorkStation from dbo.HDIU_Lock ");
         
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }

    }
}
