/*
 * Checks whether a date range of one institution has any records that can be reset and warns the
 * user when it has none. Execute validates the inputs, has Command build one SELECT statement,
 * runs it through the shared cDataAccess instance and turns the row count into a yes/no answer.
 * The SELECT keeps non-profile, non-deleted records of app type 30000 in care group 'ED' with
 * fixed IsFileCreate and IsLiteSubmit status values, admitted between the two dates. The care type
 * "B-E-O" adds a diagnosis condition.
 */
using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Windows.Forms;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    static class cCheckReSetSubmitCIHI_NACRS2_FC
    {
        #region Methods

        /// <summary>
        /// Returns false without any message when the institution number is 0 or either date fails
        /// cCommonMethods.IsDate. Otherwise it runs the query and returns true only when at least
        /// one record matched.
        /// </summary>
        public static bool Execute(int institutionNumber, string dateFrom, string dateTo, string careType)
        {
            if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo))
            {
                return false;
            }

            DataSet dsRecords = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo, careType));
            using (dsRecords)
            {
                // A null result or an empty first table shows an error window and returns false.
                // The window's return value is discarded, so the user's reply cannot change the
                // result. The code reads Tables[0] without checking, so it expects every non-null
                // result to hold at least one table.
                if (dsRecords == null || dsRecords.Tables[0].Rows.Count == 0)
                {
                    _ = cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Error, "There are no records to re-set in this batch period");
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Builds the SELECT text by concatenation. The institution number goes in as a bare
        /// integer, and both dates are passed through cCommonMethods.FormatVarchar. BETWEEN
        /// includes both end dates.
        /// </summary>
        private static ICommand Command(int institutionNumber, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select r.RecordID from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v  with(nolock) on r.RecordID = v.RecordID inner join CPI_Record c with(nolock)  on r.PatientID = c.RecordID inner join LU_MISCodes m with(nolock)  on v.MISCode = m.RecordID ");

            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and s.IsFileCreate = 4003 ");
            sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sb.Append(" and m.AmCareGroup = 'ED' ");
            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(institutionNumber);
            sb.Append(" and v.AdmitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(dateFrom));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(dateTo));
            // The comparison is exact and case-sensitive, so any other care type, including null,
            // leaves out the subquery. The subquery repeats the outer filters and is tied to the
            // outer row by r.RecordID = er.RecordID. Its only added effect is to require a
            // diagnosis row whose ICD ValidateCode starts with one of the six listed
            // four-character codes and whose prefix lookup is not 'Q'. Because the joins are left
            // joins, a missing diagnosis, ICD or prefix row gives NULL, and NULL fails both tests.
            if (careType == "B-E-O")
            {
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with(nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsFileCreate = 4003 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(institutionNumber);
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(cCommonMethods.FormatVarchar(dateFrom));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(dateTo));
                sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                sb.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        #endregion Methods
    }
}
