/*
 * Checks whether a re-set has anything to act on: it looks for records of one institution,
 * discharged within a date range, whose status IsFileCreate is 16082. Execute tests its inputs,
 * builds the select with Command and runs it through the shared data-access instance. It returns
 * true only when at least one row comes back; otherwise it warns the user and returns false.
 */
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetSubmitCIHI_SDS_FC
    {
        #region Execute

        public static bool Execute(int institution, string dateFrom, string dateTo)
        {
            // An institution of 0, or either date failing IsDate, returns false with no query and
            // no message.
            if (institution == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo)) { return false; }

            var dstPeriod = cDataAccess.GetInstance().RetrieveStatement(Command(institution, dateFrom, dateTo));
            using (dstPeriod)
            {
                // A null dataset and an empty first table both count as nothing to re-set.
                if (dstPeriod == null || dstPeriod.Tables[0].Rows.Count == 0) 
                {
                    cShowMessageWindow.Execute(eMessageType.Warning, "There are no records to re-set in this batch period");
                    return false; 
                }
                return true;
            }
        }

        // Select Command

        static ICommand Command(int institution, string dateFrom, string dateTo)
        {
            var sql = new StringBuilder();
            sql.Append(" select v.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID inner join CPI_Record c  with(nolock) on r.PatientID = c.RecordID ");
            // Profile and deleted records are left out, and a null flag counts the same as 0.
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
            sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.Append(" and s.IsFileCreate = 16082 ");
            sql.Append(" and v.institutionNumber = ");
            sql.Append(institution);
            // SQL between includes both bounds, so discharges on dateFrom and dateTo both match.
            sql.Append(" and v.DischargeDate between ");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));
            
            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        #endregion
    }
}
