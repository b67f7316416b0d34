/*
 * Counts the rows of a work table that have a positive AbstractID and returns that count as the
 * single cell of a data set. Errors are not caught.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to count matched records
    /// </summary>
    internal static class cHDIU_GetMatchCount
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static DataSet Execute(string TableName)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(TableName));
        }
        /// <summary>
        /// Command
        /// </summary>
        private static ICommand Command(string TableName)
        {
            StringBuilder sb = new StringBuilder();

            // TableName is appended after [dbo]. without brackets. Rows with a null, zero or
            // negative AbstractID are not counted; e.g. ids 5, null and 0 give 1.
            sb.Append($"select count(*) from [dbo].{TableName} where AbstractID > 0");
         
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
