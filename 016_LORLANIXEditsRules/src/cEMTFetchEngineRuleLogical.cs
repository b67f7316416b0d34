/*
 * Returns (RecordID, RuleID) pairs of logical rules with RuleType 2 for one module, filtered and
 * ordered like cEMTFetchEngineRuleField, and hands back the DataSet from the shared data-access
 * instance.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    internal static class cEMTFetchEngineRuleLogical
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            // A row such as RecordID 5 with RuleID 5 is excluded, while 5 with 8 is kept;
            // condition rows flagged IsDelete = 1 drop their rules.
            string sqlCommand = @"select r.RecordID, r.RuleID from ENGN_LogicalRules r with (nolock) inner join ENGN_LogicalCondition c with (nolock) on r.RecordID = c.RecordID where r.RuleType = 2 and r.RecordID <> r.RuleID and (c.IsDelete is null or c.IsDelete <> 1) and c.ModuleID = @moduleID order by r.RecordID ";

            var command = new cCommand(eCommandType.ParameterizedQuery, sqlCommand, string.Empty);
            command.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (int)moduleID));

            return command;
        }
    }
}
