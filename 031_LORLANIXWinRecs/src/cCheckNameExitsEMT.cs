/*
 * Checks whether a non-blank name is already used by another live record in the same module. The
 * rule type picks which table to search, and the name is bound as a parameter. The count leaves
 * out the record's own ID, so saving a record without renaming it does not collide with itself.
 */
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cCheckNameExitsEMT
    {
        //
        // Check edit name exists
        //
        public static bool Execute(eEMTRuleType ruleType, eModuleID moduleID, long recordID, string editName)
        {

            // no name there
            if (editName.Trim().Length == 0)
                return false;

            // Any rule type other than Field or Logical searches the edit table.
            string table = "ENGN_Edit";
            if (ruleType == eEMTRuleType.Field)
                table = "ENGN_FieldCondition";
            else if (ruleType == eEMTRuleType.Logical)
                table = "ENGN_LogicalCondition";

            // The table name, record ID and module ID are written into the SQL text, while the
            // name is bound as @editName. A new record whose ID matches no row is compared against
            // every live row.
            return ExecuteScalar(" select count(*) from " + table + " with(nolock) where isnull(IsDelete, 0) = 0 and RecordID <> '" + recordID + " ' and ModuleID = '" + (int)moduleID + "' and EditName = @editName ", editName) > 0;
        }

        // execute scalar command
        private static int ExecuteScalar(string command, string editName)
        {
            cCommand sqlCommand = new cCommand(eCommandType.ParameterizedQuery, command, "");
            sqlCommand.Parameters.Include(new cParameter("@editName", DbType.String, 0, editName));

            DataSet resultSet = cDataAccess.GetInstance().RetrieveStatement(sqlCommand);
            using (resultSet)
            {
                // A null or empty result falls through to 0, so the name is reported as free.
                if (resultSet != null && resultSet.Tables[0].Rows.Count > 0)
                    return cCommonMethods.ParseInteger(resultSet.Tables[0].Rows[0][0].ToString());
            }
            return 0;
        }
    }
}
