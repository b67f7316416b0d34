/*
 * Reads one module's logical conditions, with MultipleIndex and OperatorType, from
 * ENGN_LogicalCondition. It builds a plain SqlCommand with the module parameter.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    internal static class cEMTFetchLogicalConditions
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static SqlCommand Command(eModuleID moduleID)
        {
            // Rows with IsDelete = 1 are skipped, and NULL counts as active.
            return new SqlCommand(
                @" select RecordID,RegionID,HospitalID,ModuleID,EditName,MultipleIndex,OperatorType from ENGN_LogicalCondition with (nolock) where (IsDelete is null or IsDelete <> 1) and ModuleID = @moduleID "
            ) { Parameters = { new SqlParameter("@moduleID", (int)moduleID) } };
        }
    }
}
