/*
 * Loads the values attached to one module's field conditions. ENGN_FieldValues rows are paired
 * with non-deleted ENGN_FieldCondition rows by RecordID and ordered by RecordID, so each
 * condition's values are adjacent.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    internal static class cFetchFieldConditionValues
    {
        public static DataSet Execute(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static SqlCommand Command(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            // This query is built as a SqlCommand with a SqlParameter instead of a cCommand; the
            // module ID is passed as an int.
            SqlCommand command = new SqlCommand(" select fv.RecordID, fv.FieldValue from ENGN_FieldValues fv with (nolock) inner join ENGN_FieldCondition fc" +
                   " on fv.RecordID = fc.RecordID where (fc.IsDelete is null or fc.IsDelete <> 1) and fc.ModuleID = @moduleID order by fv.RecordID  ")
                   { Parameters = { new SqlParameter("@moduleID", Convert.ToInt32(moduleID)) } };
            return command;
        }
    }
}
