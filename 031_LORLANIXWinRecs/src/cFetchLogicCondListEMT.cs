/*
 * Fetches RecordID and EditName of the logical conditions in one module, leaving out rows whose
 * IsDelete is 1, sorted by name; Command builds the text and Execute runs it through the shared
 * data-access instance.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cFetchLogicCondListEMT
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            var sql = new StringBuilder();
            // isnull(IsDelete, 0) <> 1 keeps rows whose flag is null, 0 or any value other than 1.
            sql.Append("select RecordID,EditName from ENGN_LogicalCondition  with(nolock) where isnull(IsDelete, 0) <> 1 and ModuleID = ");
            sql.Append(Convert.ToInt32(moduleID));
            sql.Append(" order by EditName ");

            return new cCommand(eCommandType.StoredProcedure, sql.ToString());
        }
    }
}
