/*
 * Loads the region links of one module's edits as (RecordID, RegionLink) rows and returns the
 * DataSet from the shared data-access instance. Execute builds the parameterized command and runs
 * it in one step.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    internal static class cEMTFetchEditRegionalLinks
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            // The join to ENGN_Edit supplies the filters: a NULL IsDelete counts as not deleted,
            // and EditType 0 edits and other modules are dropped.
            string sqlCommand = @"select l.[RecordID], l.[RegionLink] from ENGN_Edit_RegionLink l with (nolock) inner join ENGN_Edit e with (nolock) on l.RecordID = e.RecordID where (e.IsDelete is null or e.IsDelete <> 1) and e.EditType <> 0 and e.ModuleID = @moduleID ";

            var command = new cCommand(eCommandType.ParameterizedQuery, sqlCommand, string.Empty);
            // The module enum is sent as an Int32 parameter, not concatenated into the SQL text.
            command.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (int)moduleID));

            return command;
        }
    }
}
