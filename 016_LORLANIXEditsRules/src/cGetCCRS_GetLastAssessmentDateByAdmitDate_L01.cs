/*
 * Returns the most recent VisitDate among records whose LinkID equals the given ID and whose AppID
 * is 230000 or 220000. The result is a DataSet with at most one row.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetCCRS_GetLastAssessmentDateByAdmitDate_L01
    {
        // DS_CCRS_044445
        public static DataSet Execute(string admitDate, long recordID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(admitDate, recordID));
        }

        private static ICommand Command(string admitDate, long recordID)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.AppendLine("select top 1 VisitDate ");
            sqlStatement.AppendLine("from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // The recordID argument is compared against r.LinkID, so callers pass the ID that the
            // other records link to.
            sqlStatement.AppendLine("where r.LinkID = " + recordID + " and AppID in (230000, 220000) ");
            // Descending order with top 1 picks the latest visit. When nothing matches, the table
            // is empty.
            sqlStatement.AppendLine("order by VisitDate desc ");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
    }
}
