/*
 * Reads one module's field condition definitions from ENGN_FieldCondition, with operator, field,
 * occurrence, range and note columns, and returns the raw DataSet from the shared data-access
 * instance.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    internal static class cEMTFetchFieldConditions
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            // Only rows whose IsDelete is NULL or not 1 are kept; the module ID comes in as an
            // Int32 parameter.
            string sqlCommand = @"select RecordID,RegionID,HospitalID,ModuleID,EditName,OperatorType,Field1,OccType1,Field2,OccType2,BetweenFrom,BetweenTo,NoteValue from ENGN_FieldCondition with (nolock) where (IsDelete is null or IsDelete <> 1) and ModuleID = @moduleID ";

            var command = new cCommand(eCommandType.ParameterizedQuery, sqlCommand, string.Empty);
            command.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (int)moduleID));

            return command;
        }
    }
}
