/*
 * Looks up a patient's chart number in CPI_Record by patient record ID.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetChartNumber
    {
        public static string Execute(long patientID)
        {
            using (var ds = cDataAccess.GetInstance().RetrieveStatement(Command(patientID)))
            {
                // Only the first column of the first row is used. No dataset, no rows or an empty
                // value all give an empty string, and so does a null ChartNumber, because DBNull
                // converts to empty text.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0][0].ToString().Length > 0)
                    {
                        return ds.Tables[0].Rows[0][0].ToString();
                    }
                }
                return "";
            }
        }

        private static ICommand Command(long patientID)
        {
            var command = new cCommand(eCommandType.TextStatement, "select ChartNumber from CPI_Record with (nolock) where RecordID = @patientID");
            command.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, patientID));
            return command;
        }
    }
}
