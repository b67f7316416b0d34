using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools{
    /// <summary>
    /// Fetches the hospital link id of a visit
    /// </summary>
    internal static class cAccessChartHospitalLink{
        /// <summary>
        /// Return the hospital link id of the visit
        /// </summary>
        /// <param name="recordID">RecordID of the visit</param>
        /// <returns>HospitalID of the visit</returns>
        public static long Execute(long recordID) {
            DataSet dataset = cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
            using (dataset) {
                // Zero stands for no record found or a failed fetch.
                if (dataset == null || dataset.Tables[0].Rows.Count == 0) {
                    return 0;
                }
                // Reads the first column of the first row; a null or non-numeric HospitalID parses
                // to 0.
                return cCommonMethods.ParseLong(dataset.Tables[0].Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Builds the command to be used to 
        /// retrieve the hospital link of the record
        /// </summary>
        /// <param name="recordID">RecordID of the visit</param>
        /// <returns>SQL Command for retrieving</returns>
        private static ICommand Command(long recordID) {
            StringBuilder commandString = new StringBuilder();
            commandString.Append("select HospitalID from CPI_Record with (nolock) where RecordID = ");
            commandString.Append(recordID);
            return new cCommand(eCommandType.TextAdHocQuery, commandString.ToString(), "");
        }
    }
}
