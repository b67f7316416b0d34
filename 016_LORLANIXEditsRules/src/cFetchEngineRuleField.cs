/*
 * Loads one module's RuleType 1 links from ENGN_LogicalRules as RecordID/RuleID pairs. It keeps
 * only rules whose RecordID matches a non-deleted ENGN_LogicalCondition row in that module.
 */
using System;
using System.Data;

namespace LORLANIX.EditsRules
{
    internal static class cFetchEngineRuleField
    {
        public static DataSet Execute(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            // Rows where RecordID equals RuleID are left out. Ordering by RecordID returns all
            // RuleID rows of one RecordID next to each other.
            LORLANIX.DataAccess.cCommand command = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, "select " +
                "r.RecordID, r.RuleID from ENGN_LogicalRules r with (nolock) inner join ENGN_LogicalCondition c with (nolock) " +
                "on r.RecordID = c.RecordID where r.RuleType = 1 and r.RecordID <> r.RuleID and " +
                "(c.IsDelete is null or c.IsDelete <> 1) and c.ModuleID = @moduleID order by r.RecordID ", "");
            ((LORLANIX.ClassInterfaces.ICommand)command).Parameters.Include(new LORLANIX.DataAccess.cParameter("@moduleID", DbType.Int32, 0, Convert.ToInt32(moduleID)));
            return command;
        }
    }
}
