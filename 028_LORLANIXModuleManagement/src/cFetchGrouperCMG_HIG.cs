/*
 * Returns the HIG grouper rows stored in DAD_GrouperHIG for one record and grouper year, as a
 * DataSet from the shared data access instance. Command builds the select with RecordID and
 * GrouperYear bound as typed parameters and sorts the rows by Occurrence.
 */
using System;
using System.Data;  
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cFetchGrouperCMG_HIG
    {
        public static DataSet Execute(long recordID, int grouperYear)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, grouperYear));
        }

        private static ICommand Command(long recordID, int grouperYear)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select HIG_Code,HIG_Weight,HIG_Description,HIG_AgeCategory,HIG_AtypicalCode,HIG_ELOS,HIG_FI_TotalCount,HIG_HomeCareFlag,HIG_MaternalAgeFlag,HIG_PalliativeCareFlag,HIG_OOHFlag,HIG_SCUFlag,HIG_LongStayTrimDays,HIG_ShortStayTrimDays ");
            // The source table is DAD_GrouperHIG, not a CMG table, even though the class name says
            // CMG.
            sb.Append(" from DAD_GrouperHIG with (nolock) where RecordID = @recordID and GrouperYear = @grouperYear order by Occurrence ");

            cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString());
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            command.Parameters.Include(new cParameter("@grouperYear", DbType.Int32, 0, grouperYear));

            return command;
        }
    }
}
