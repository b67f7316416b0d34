/*
 * Finds the latest chart a patient was merged into by reading the chart-management audit table by
 * SourcePatientID, keeping only rows with ManageType 1 and UnDoState 1.
 */
using System.Data;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using Instance = LORLANIX.DataAccess.cDataAccess;
namespace LORLANIX.WinRecs {
    internal static class cGetMergeChart_CPI {
        #region Public Methods

        /// <summary>
        ///    Returns the lates merged chart number for a given record id
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public static string Execute(long recordID) {
            DataSet ds = Instance.GetInstance().RetrieveStatement(Command(recordID));
            using (ds) {
                // No DataSet or no matching row yields an empty string, which callers treat as not
                // merged.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return "";

                // Rows come newest AuditDate first, so row 0, column 0 is the latest
                // TargetChartNumber.
                return ds.Tables[0].Rows[0][0].ToString();
            }
        }
        #endregion

        #region Private Methods
        private static ICommand Command(long recordID) {
            StringBuilder sb = new StringBuilder();
            sb.Append("select TargetChartNumber from AUD_ChartManageCPI  with(nolock) where ManageType = 1 and UnDoState = 1 and SourcePatientID = ");
            sb.Append(recordID);
            sb.Append(" order by AuditDate desc ");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        #endregion
    }
}
