/*
 * Reads the CACS grouper result rows for one record and grouper year, ordered by Occurrence. It
 * returns the DataSet from the shared data access instance without changing it, so any
 * empty-result handling belongs to the caller.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    internal static class cFetchGrouperCACS_NACRS
    {
        public static DataSet Execute(long recordID, int grouperYear)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, grouperYear));
        }

        private static ICommand Command(long recordID, int grouperYear)
        {
            StringBuilder sqlCommand = new StringBuilder();

            sqlCommand.Append(" select InterventionCode,CACSCell,CACSDescription,MAC,ACW,ACW_HBAM,ACW_Base,AgeCategory,AnaestheticCategory,MITTotalCount,CACSInterventionStatus,CACSInterventionLocation,CACSInterventionExtent,BatchGroupDate,IsFixed ");
			sqlCommand.Append(" from NACRS_GrouperCACS with (nolock) where RecordID = @recordID and GrouperYear = @grouperYear order by Occurrence ");
			cCommand command = new cCommand(eCommandType.TextAdHocQuery, sqlCommand.ToString());

            // Both values are bound as parameters, so the same SQL text serves every record and
            // year.
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            command.Parameters.Include(new cParameter("@grouperYear", DbType.Int32, 0, grouperYear));

            return command;

        }
    }
}
