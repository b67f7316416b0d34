/*
 * Finds the latest chart that the patient behind a DEF_Record row was merged into: the record ID
 * is mapped to PatientID through a join, then the chart-management audit is filtered by ManageType
 * 1 and UnDoState 1.
 */
using System.Data;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using Instance = LORLANIX.DataAccess.cDataAccess;
namespace LORLANIX.WinRecs {
    internal static class cGetMergeChart_DEF {
        #region Public Methods

        /// <summary>
        ///    Returns the lates merged chart number for a given record id
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public static string Execute(long recordID) {
            DataSet ds = Instance.GetInstance().RetrieveStatement(Command(recordID));
            using (ds) {
                // A null DataSet or an empty result gives an empty string rather than an error.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return "";

                // Ordering by AuditDate descending makes the first row the most recent merge.
                return ds.Tables[0].Rows[0][0].ToString();
            }
        }
        #endregion

        #region Private Methods
        private static ICommand Command(long recordID) {
            StringBuilder sb = new StringBuilder();
            sb.Append("select TargetChartNumber from AUD_ChartManageCPI c  with(nolock) inner join DEF_Record v with(nolock)  on c.SourcePatientID = v.PatientID where c.ManageType = 1 and c.UnDoState = 1 and v.RecordID = ");
            sb.Append(recordID);
            sb.Append(" order by c.AuditDate desc ");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        #endregion
    }
}
