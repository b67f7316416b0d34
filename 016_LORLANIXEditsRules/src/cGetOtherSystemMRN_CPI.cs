/*
 * Returns the OtherSystemMRN text of the CPI_Record row whose RecordID is the patient ID, or an
 * empty string when there is no DataSet or no row. isnull also turns a null MRN into an empty
 * string, and the using disposes the DataSet after the value is read.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.EditsRules
{
    internal static class cGetOtherSystemMRN_CPI
    {
        #region Main
        /// <summary>
        /// There is no check on patientID here, so a value of 0 or less still runs the query and
        /// returns empty when no row matches.
        /// </summary>
        public static string Execute(long patientID)
        {
            using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(patientID));
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            return "";
        }

        private static ICommand Command(long patientID)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new();
            // The command starts with empty text; CommandText is assigned once the statement is
            // built.
            cCommand command = new(eCommandType.TextAdHocQuery, "", "");

            strSQL.Append($"select isnull(OtherSystemMRN, '') from CPI_Record with (nolock) where RecordID = {patientID} ");
            command.CommandText = strSQL.ToString();

            // RETURN COMMAND OBJECT
            return command;
        }
        #endregion
    }
}
