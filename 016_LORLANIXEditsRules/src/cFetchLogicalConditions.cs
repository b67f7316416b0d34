/*
 * Loads one module's non-deleted logical conditions from ENGN_LogicalCondition, including
 * MultipleIndex and OperatorType. The query is a SqlCommand with the module ID as an int
 * parameter.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    internal static class cFetchLogicalConditions
    {
        public static DataSet Execute(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static SqlCommand Command(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            SqlCommand command = new SqlCommand(" select RecordID,RegionID,HospitalID,ModuleID,EditName,MultipleIndex,OperatorType" +
                   " from ENGN_LogicalCondition with (nolock) where (IsDelete is null or IsDelete <> 1) and ModuleID = @moduleID ")
                   { Parameters = { new SqlParameter("@moduleID", Convert.ToInt32(moduleID)) } };
            return command;
        }
    }
}
