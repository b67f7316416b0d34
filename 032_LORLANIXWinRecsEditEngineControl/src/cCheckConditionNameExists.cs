/*
 * Tells whether a module already has a rule with a given name that is not deleted, by counting
 * matching rows in a table chosen by the rule type.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineControls
{
    class cCheckConditionNameExists
    {
        public static bool IsNameInUse(string editName, string moduleID, 
            string ruleType)
        {
            return EditCount(editName, moduleID, ruleType) > 0;
        }

        private static int EditCount(string editName, string moduleID, string ruleType)
        {
            var fromtable = "ENGN_Edit";

            // "1" picks the field-condition table and "2" the logical-condition table; any other
            // value, null included, falls back to ENGN_Edit.
            if (ruleType == "1") fromtable = "ENGN_FieldCondition";
            else if (ruleType == "2") fromtable = "ENGN_LogicalCondition";

            var command = " select Count (*) from " + fromtable 
                + " with(nolock)  where isnull(IsDelete, 0) = 0 and ModuleID = '" 
                + Quote(moduleID) + "' and EditName = '" + Quote(editName) + "' ";

            return ExecuteScalar(command);
        }

        private static string Quote(string value)
        {
            // Doubles single quotes, so a'b enters the literal as a''b; null stays null and joins
            // the command as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        private static int ExecuteScalar(string command)
        {
            var cmd = new cCommand(eCommandType.Statement, command, "");

            var ds = cDataAccess.GetInstance().RetrieveStatement(cmd);

            if (ds == null)
                return 0;

            // A null dataset or a DBNull count gives 0, so the name is reported as unused.
            var countCell = ds.Tables[0].Rows[0][0];

            if (countCell != DBNull.Value)
                return Convert.ToInt32(countCell);

            return 0;
        }
    }
}
