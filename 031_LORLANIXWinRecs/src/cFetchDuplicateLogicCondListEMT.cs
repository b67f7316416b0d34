/*
 * Lists logical-condition edit names that occur more than once among non-deleted rows, sorted by
 * name; Command assembles the SQL text and Execute runs it through the shared data-access instance
 * and returns the DataSet.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cFetchDuplicateLogicCondListEMT
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            var sql = new StringBuilder();
            sql.Append(" select EditName, ModuleID from ENGN_LogicalCondition with(nolock) where isnull(IsDelete, 0) = 0 ");

            // eModuleID.None drops the module filter, so duplicates are then reported for every
            // module at once.
            if (moduleID != eModuleID.None)
            {
                sql.Append(" and ModuleID = ");
                sql.Append(Convert.ToInt32(moduleID));
            }

            // Grouping on both columns means a name used once in each of two modules is not
            // reported as a duplicate.
            sql.Append(" group by ModuleID, EditName having count(EditName) > 1 ");

            sql.Append(" order by EditName ");

            return new cCommand(eCommandType.StoredProcedure, sql.ToString());
        }
    }
}
