using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools{
    /// <summary>
    /// Suggests if a visit is already merge against another
    /// </summary>
    internal static class cAccessChartMergeFlag{
        /// <summary>
        /// Retrieves the merge flag of a given visit
        /// </summary>
        /// <returns>Merge flag of the visit</returns>
        /// <param name="recordID">RecordID of the visit</param>
        public static long Execute(long recordID) {
            DataSet dataset = cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
            using (dataset) {
                // Zero stands for no record found or a failed fetch, the same as an unset flag.
                if (dataset == null || dataset.Tables[0].Rows.Count == 0) {
                    return 0;
                }
                // A null or non-numeric IsMerge parses to 0.
                return cCommonMethods.ParseLong(dataset.Tables[0].Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Builds the command to be used to 
        /// retrieve the merge flag of the record
        /// </summary>
        /// <param name="recordID">RecordID of the visit</param>
        /// <returns>SQL Command for retrieving</returns>
        private static ICommand Command(long recordID) {
            StringBuilder commandString = new StringBuilder();
            commandString.Append("select IsMerge from CPI_Record with (nolock) where RecordID = ");
            commandString.Append(recordID);
            return new cCommand(eCommandType.TextAdHocQuery, commandString.ToString(), "");
        }
    }
}
