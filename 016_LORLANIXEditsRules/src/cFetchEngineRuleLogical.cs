/*
 * Loads one module's RuleType 2 links from ENGN_LogicalRules; the query matches the RuleType 1
 * fetch except for the rule type. Each row pairs a RecordID with a different RuleID, only where a
 * non-deleted ENGN_LogicalCondition with that RecordID exists in the module.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    internal static class cFetchEngineRuleLogical
    {
        public static DataSet Execute(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            // Results are ordered by RecordID, so the rows for one RecordID come back together.
            LORLANIX.DataAccess.cCommand command = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, "select " +
                "r.RecordID, r.RuleID from ENGN_LogicalRules r with (nolock) inner join ENGN_LogicalCondition c with (nolock) " +
                "on r.RecordID = c.RecordID where r.RuleType = 2 and r.RecordID <> r.RuleID and " +
                "(c.IsDelete is null or c.IsDelete <> 1) and c.ModuleID = @moduleID order by r.RecordID ", "");
            ((LORLANIX.ClassInterfaces.ICommand)command).Parameters.Include(new LORLANIX.DataAccess.cParameter("@moduleID", DbType.Int32, 0, Convert.ToInt32(moduleID)));
            return command;
        }
    }
}
