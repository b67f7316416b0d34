/*
 * Fetches loan days, type, in-hospital flag and request priority for one LU_LOC_Location row by
 * RecordID, replacing null with 0 in every column except Type. Execute returns null for a location
 * of 0 or less and otherwise runs the ad hoc statement from Command.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetLocationType
    {
        #region Main
        public static DataSet Execute(long location)
        {
            if (location <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(location));
        }

        private static ICommand Command(long location)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();

            // Type has no isnull, so it can come back as DBNull. An unknown location gives an
            // empty table.
            strSQL.Append("select isnull(LoanDays, 0) as LoanDays, [Type], isnull(InHospital, 0) as InHospital, isnull(RequestPriority, 0) as RequestPriority from dbo.LU_LOC_Location with (nolock) where RecordID = ");
            strSQL.Append(location);

            // RETURN COMMAND OBJECT
            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }
        #endregion
    }
}
