/*
 * Fetches the AdmitDate of a visit record, but only when its AppID is 200000 and its
 * AssessmentType is 26041. A record that fails either filter yields an empty table.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DS_CCRS_011187
    /// </summary>
    public static class cGetCCRS_CheckAdmitDate_L01
    {
        // DS_CCRS_011187
        public static DataSet Execute(long recordID)
        {
            // No guard is applied to recordID, so a non-positive ID simply runs the query and
            // returns no rows.
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
        }

        private static ICommand Command(long recordID)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.AppendLine("select AdmitDate ");
            sqlStatement.AppendLine("from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // If more than one visit is joined to the record, every matching AdmitDate is
            // returned.
            sqlStatement.AppendLine("where r.RecordID = " + recordID);
            sqlStatement.AppendLine("and AppID = 200000 and AssessmentType = 26041 ");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
    }
}
