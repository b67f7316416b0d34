/*
 * Checks whether a re-set batch has any records to act on. Execute checks the institution and date
 * range, builds a select of record IDs with Command, and runs it through the shared cDataAccess
 * instance. It returns true only when at least one row comes back. The query keeps records that
 * are not profiles and not deleted, have AppType 30000, carry fixed IsFileCreate and IsLiteSubmit
 * codes, use an MIS code in care group 'ED', and have a visit at the institution admitted within
 * the range. Care type "B-E-O" adds a diagnosis-code test.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.Common;
    using LORLANIX.DataAccess;
    using LORLANIX.ClassInterfaces;
    using System.Data;
    using System.Text;

    internal static class cCheckReSetSubmitCIHI_NACRS1_FC
    {
        public static bool Execute(int institutionNumber, string dateFrom, string dateTo, string careType)
        {

            // Bad input returns false with no message, so the caller sees the same result as an
            // empty batch but the user is told nothing; an institution number of 0 counts as
            // missing.
            if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo))
            {
                return false;
            }

            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo, careType)))
            {
              
                // A null data set and an empty first table are treated alike: both show the
                // critical message and return false.
                if (data == null || data.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Critical, "There are no records to re-set in this batch period");
                    return false;
                }

                return true;
            }

        }

        private static ICommand Command(int institutionNumber, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sql = new StringBuilder();

            // The inner joins drop any record that lacks a status row, a visit, a CPI_Record
            // matching its PatientID, or an MIS code lookup.
            sql.Append(" select r.RecordID from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v  with(nolock) on r.RecordID = v.RecordID inner join CPI_Record c  with(nolock) on r.PatientID = c.RecordID inner join LU_MISCodes m  with(nolock) on v.MISCode = m.RecordID ");
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.Append(" and s.IsFileCreate = 4003 ");
            sql.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sql.Append(" and m.AmCareGroup = 'ED' ");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(institutionNumber);
            // BETWEEN includes both ends, so visits admitted on dateFrom or on dateTo are kept.
            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));

            // The comparison is exact and case-sensitive; any other value, null included, leaves
            // out the diagnosis filter.
            if (careType == "B-E-O")
            {
                sql.Append(" and exists (select er.RecordID ");
                sql.Append(" from VH_Record er with (nolock) inner join VH_Status es with(nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sql.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sql.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sql.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sql.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sql.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sql.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sql.Append(" and es.IsFileCreate = 4003 ");
                sql.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sql.Append(" and em.AmCareGroup = 'ED' ");
                sql.Append(" and ev.InstitutionNumber = ");
                sql.Append(institutionNumber);
                sql.Append(" and ev.AdmitDate between ");
                sql.Append(cCommonMethods.FormatVarchar(dateFrom));
                sql.Append(" and ");
                sql.Append(cCommonMethods.FormatVarchar(dateTo));
                // The subquery is tied to the outer row by r.RecordID = er.RecordID. A record
                // passes only if one of its diagnoses has an ICD code starting with one of these
                // six values and a prefix lookup code other than 'Q'. A missing prefix lookup
                // gives NULL, and NULL <> 'Q' is not true, so that diagnosis does not count.
                sql.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                sql.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }
    }
}
