/*
 * Reads the investigative CACS grouper rows stored for one record and grouper year. Execute passes
 * the query that Command builds to the shared data access instance and returns its DataSet
 * unchanged.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement
{
    internal static class cFetchGrouperCACS_Investigate_NACRS
    {
        public static DataSet Execute(long recordID, int grouperYear)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, grouperYear));
        }

        private static ICommand Command(long recordID, int grouperYear)
        {
            StringBuilder sqlCommand = new StringBuilder();

            // Each row carries a partition value plus ten pairs of category and count columns,
            // numbered 01 to 10.
            sqlCommand.Append(" select CACSPartition,MIT_Category_01,MIT_Category_Count_01,MIT_Category_02,MIT_Category_Count_02,MIT_Category_03,MIT_Category_Count_03,MIT_Category_04,MIT_Category_Count_04,MIT_Category_05,MIT_Category_Count_05 ");
            sqlCommand.Append(" ,MIT_Category_06,MIT_Category_Count_06,MIT_Category_07,MIT_Category_Count_07,MIT_Category_08,MIT_Category_Count_08,MIT_Category_09,MIT_Category_Count_09,MIT_Category_10,MIT_Category_Count_10 ");
            // Rows come back in ascending Occurrence order, so callers can read them by position.
            // A record or year with no stored rows gives no matching rows.
            sqlCommand.Append(" from NACRS_GrouperCACS_Investigative with (nolock) where RecordID = @recordID and GrouperYear = @grouperYear order by Occurrence ");
            cCommand command = new cCommand(eCommandType.TextAdHocQuery, sqlCommand.ToString());

            // The record ID is bound as Int64 and the year as Int32, matching the method's long
            // and int arguments.
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            command.Parameters.Include(new cParameter("@grouperYear", DbType.Int32, 0, grouperYear));

            return command;

        }
    }
}
