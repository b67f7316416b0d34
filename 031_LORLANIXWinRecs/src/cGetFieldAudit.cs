/*
 * Loads the audit history of one record by running the stored procedure AUD_GetFieldAudit through
 * the shared data-access instance and returns the result as a DataSet.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetFieldAudit
    {
        public static DataSet Execute(ICoreController coreController, eModuleType moduleType, long recordID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, moduleType, recordID));
        }

        private static ICommand Command(ICoreController coreController, eModuleType moduleType, long recordID)
        {
            // The profile's date format is turned into an SQL date-format value and parsed as an
            // integer before being passed as @DateFormat.
            var dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            var c = new cCommand(eCommandType.StoredProcedure, "[AUD_GetFieldAudit]", "FieldAudit");
            c.Parameters.Include(new cParameter("@ModuleType", ParameterDirection.Input, DbType.Int32, 0, (int)moduleType));
            c.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, recordID));
            c.Parameters.Include(new cParameter("@DateFormat", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseInteger(dateFormat)));

            return c;
        }
    }
}
