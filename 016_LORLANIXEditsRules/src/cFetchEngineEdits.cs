/*
 * Loads one module's edit definitions from ENGN_Edit as a DataSet through the shared data access
 * instance. It skips rows flagged deleted (IsDelete equal to 1) and rows whose EditType is 0.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    internal static class cFetchEngineEdits
    {
        public static DataSet Execute(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            // with (nolock) makes SQL Server read without taking shared locks. The module ID is
            // bound as the Int32 parameter @moduleID rather than joined into the text.
            LORLANIX.DataAccess.cCommand command = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, "select " + 
                "RecordID,RegionID,HospitalID,ModuleID,EditName,EditType,MessageText,RuleType,RuleID,ValidFrom,ValidTo from ENGN_Edit with (nolock) where (IsDelete is null or IsDelete <> 1) and " + 
                "EditType <> 0 and ModuleID = @moduleID ", "");
            ((LORLANIX.ClassInterfaces.ICommand)command).Parameters.Include(new LORLANIX.DataAccess.cParameter("@moduleID", DbType.Int32, 0, Convert.ToInt32(moduleID)));
            return command;
        }
    }
}
