/*
 * Reads an institution's reporting level code with a parameterized query, and decides from that
 * code and the module ID whether to return true. Execute runs the query that Command builds
 * through the shared data access instance and reads only the first column of the first row.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement
{
    public static class cCheckInstitutionReportLevel
    {
        public static bool Execute(eModuleID moduleID, long institutionNumber)
        {
            // A zero institution number returns false without querying the database.
            if (institutionNumber == 0) { return false; }

            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber));
            using (dataSet)
            {
                // A null result or an empty first table also gives false. A using block on a null
                // reference compiles and simply skips disposal.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) { return false; }

                // Only the codes A to E are handled. Any other value falls out of the switch and
                // returns false.
                switch (dataSet.Tables[0].Rows[0][0].ToString())
                {
                    case "A":
                        if (moduleID != eModuleID.None && moduleID != eModuleID.None) { return true; }
                        break;
                    case "B":
                        if (moduleID != eModuleID.None && moduleID != eModuleID.None) { return true; }
                        break;
                    case "C":
                        if (moduleID != eModuleID.None && moduleID != eModuleID.None) { return true; }
                        break;
                    case "D":
                        if (moduleID != eModuleID.None && moduleID != eModuleID.None && moduleID != eModuleID.None) { return true; }
                        break;
                    case "E":
                        if (moduleID != eModuleID.None && moduleID != eModuleID.None && moduleID != eModuleID.None) { return true; }
                        break;
                }
                return false;
            }
        }

        private static ICommand Command(long institutionNumber)
        {
            // The institution number is bound as a parameter rather than placed in the SQL text.
            cCommand command = new cCommand(eCommandType.TextAdHocQuery,
              " select KeyValue from INST_Elements with (nolock) where KeyCode = 'NFI_ReportingLevelCode' and RecordID = @institutionNumber ");

            command.Parameters.Include(new cParameter("@institutionNumber", DbType.Int32, 0, institutionNumber));
            return command;
        }
    }
}
