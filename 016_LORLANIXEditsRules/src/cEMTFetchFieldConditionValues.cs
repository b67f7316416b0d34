/*
 * Fetches the listed field values that belong to one module's field conditions. It builds a
 * SqlCommand directly instead of cCommand, passing the module as a parameter.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    internal static class cEMTFetchFieldConditionValues
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static SqlCommand Command(eModuleID moduleID)
        {
            // One RecordID can have several FieldValue rows; ordering by RecordID keeps each
            // condition's values together.
            return new SqlCommand(
                @" select fv.RecordID, fv.FieldValue from ENGN_FieldValues fv with (nolock) inner join ENGN_FieldCondition fc on fv.RecordID = fc.RecordID where (fc.IsDelete is null or fc.IsDelete <> 1) and fc.ModuleID = @moduleID order by fv.RecordID  "
            ) { Parameters = { new SqlParameter("@moduleID", (int)moduleID) } };
        }
    }
}
