/*
 * Loads one module's non-deleted field conditions from ENGN_FieldCondition. Each row holds the
 * operator, up to two fields with their occurrence type and occurrence, and the BetweenFrom and
 * BetweenTo columns.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    internal static class cFetchFieldConditions
    {
        public static DataSet Execute(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            // This fetch uses cCommand with ParameterizedQuery and binds the module ID as Int32,
            // while the values and logical-condition fetches build a SqlCommand.
            LORLANIX.DataAccess.cCommand command = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery,
            "select RecordID,RegionID,HospitalID,ModuleID,EditName,OperatorType,Field1,OccType1,Occurrence1,Field2,OccType2,Occurrence2,BetweenFrom,BetweenTo " +
            "from ENGN_FieldCondition with (nolock) where (IsDelete is null or IsDelete <> 1) and ModuleID = @moduleID ", "");
            ((LORLANIX.ClassInterfaces.ICommand)command).Parameters.Include(new LORLANIX.DataAccess.cParameter("@moduleID", DbType.Int32, 0, Convert.ToInt32(moduleID)));
            return command;
        }
    }
}
