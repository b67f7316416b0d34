/*
 * Decides whether an MHRS submission reset has anything to act on. It selects candidate record IDs
 * for one institution and visit-date range, and returns true only when at least one row comes
 * back. An empty or null result shows an error window and returns false. Invalid inputs also
 * return false, without an error window and without touching the database.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetSubmitCIHI_MHRS_FC
    {
        public static bool Execute(int institutionNumber, string dateFrom, string dateTo)
        {
            if (institutionNumber == 0 ||
                !cCommonMethods.IsDate(dateFrom) ||
                !cCommonMethods.IsDate(dateTo))
            {
                return false;
            }

            DataSet resultDS = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo));
            // A null DataSet is allowed in a using statement; disposal is simply skipped, so the
            // null test inside still runs.
            using (resultDS)
            {
                if (resultDS == null || resultDS.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "There are no records to re-set in this batch period");
                    return false;
                }

                return true;
            }
        }

        private static ICommand Command(int institutionNumber, string dateFrom, string dateTo)
        {
            StringBuilder sql = new StringBuilder();
            // Only record IDs are selected, because the caller learns just whether the set is
            // empty.
            sql.Append(" select r.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");//300000
            sql.Append(" and s.IsFileCreate = 312732 and s.IsCorrect <> 312742");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(institutionNumber);
            sql.Append(" and v.VisitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));
            return new cCommand(eCommandType.TextStatement, sql.ToString(), ""); ;
        }
    }
}
