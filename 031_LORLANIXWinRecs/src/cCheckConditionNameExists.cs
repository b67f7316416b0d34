/*
 * Counts rows in an edit, field-condition or logical-condition table whose IsDelete is null or 0
 * and whose ModuleID and EditName match. A name counts as in use when that count is above zero.
 * The rule type string picks the table, and quotes in the text values are doubled before they
 * enter the SQL.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    class cCheckConditionNameExists
    {
        public static bool IsNameInUse(string editName, string moduleID, string ruleType)
        {
            return EditCount(editName, moduleID, ruleType) > 0;
        }

        private static int EditCount(string editName, string moduleID, string ruleType)
        {
            string sCommand;

            // Any ruleType other than "1" or "2", null included, falls back to ENGN_Edit.
            sCommand = "ENGN_Edit";
            if(ruleType == "1")
                sCommand = "ENGN_FieldCondition";
            else if(ruleType == "2")
                sCommand = "ENGN_LogicalCondition";

            return ExecuteScalar($" select Count (*) from {sCommand} with(nolock)  where isnull(IsDelete, 0) = 0 and ModuleID = '{SqlText(moduleID)}' and EditName = '{SqlText(editName)}' ");
        }

        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        private static int ExecuteScalar(string command)
        {
            System.Data.DataSet dataSet;
            object value;

            dataSet = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, command));
            if(dataSet == null)
                return 0;

            // Count(*) always yields one row, so the first cell is read without checking the row
            // count; a missing result set counts as zero.
            value = dataSet.Tables[0].Rows[0][0];
            if(value != DBNull.Value)
                return Convert.ToInt32(value);

            return 0;
        }
    }
}
