/*
 * Lists the work table rows that have no AbstractID, returning each one's RecordID shifted by
 * StartLine. Errors are not caught.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to get unmatched records
    /// </summary>
    internal static class cHDIU_GetUnmatched
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static DataSet Execute(string TableName, long StartLine)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(TableName, StartLine));
        }
        /// <summary>
        /// Command
        /// </summary>
        private static ICommand Command(string TableName, long StartLine)
        {
            StringBuilder sb = new StringBuilder();

            // Adding StartLine offsets each RecordID, e.g. RecordID 3 with StartLine 100 returns
            // 103. Rows come back in ascending RecordID order, in a single unnamed column.
            sb.Append($"select RecordID + {StartLine.ToString()} from [dbo].{TableName} where AbstractID is null order by RecordID ");
         
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
