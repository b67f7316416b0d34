/*
 * Returns (RecordID, RuleID) pairs of logical rules with RuleType 1 for one module. The query
 * matches cEMTFetchEngineRuleLogical except for RuleType.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    internal static class cEMTFetchEngineRuleField
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            // The join to ENGN_LogicalCondition applies the module and delete filters. RecordID <>
            // RuleID drops rows that point to their own record. Ordering by RecordID keeps all the
            // rule IDs of one record next to each other.
            string sqlCommand = @"select r.RecordID, r.RuleID from ENGN_LogicalRules r with (nolock) inner join ENGN_LogicalCondition c with (nolock) on r.RecordID = c.RecordID where r.RuleType = 1 and r.RecordID <> r.RuleID and (c.IsDelete is null or c.IsDelete <> 1) and c.ModuleID = @moduleID order by r.RecordID ";

            var command = new cCommand(eCommandType.ParameterizedQuery, sqlCommand, string.Empty);
            command.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (int)moduleID));

            return command;
        }
    }
}
