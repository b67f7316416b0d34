/*
 * Reads the edit definitions of one module from ENGN_Edit and returns the raw DataSet. It uses the
 * same delete, EditType and module filters as cEMTFetchEditRegionalLinks.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    internal static class cEMTFetchEdits
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            // Rows are kept when IsDelete is NULL or any value other than 1; rows with EditType 0
            // are excluded.
            string sqlCommand = @"select RecordID,RegionID,HospitalID,ModuleID,EditName,EditType,MessageText,RuleType,RuleID,ValidFrom,ValidTo from ENGN_Edit with (nolock) where (IsDelete is null or IsDelete <> 1) and EditType <> 0 and ModuleID = @moduleID ";

            var command = new cCommand(eCommandType.ParameterizedQuery, sqlCommand, string.Empty);
            command.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (int)moduleID));

            return command;
        }
    }
}
