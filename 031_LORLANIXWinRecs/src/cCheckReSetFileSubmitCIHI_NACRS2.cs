/*
 * Applies the same filters as cCheckReSetFileSubmitCIHI_NACRS1: ED care group, IsFileCreate 4003,
 * IsLiteSubmit null, 0 or 4552, and the optional "B-E-O" diagnosis EXISTS. The admit-date range,
 * however, comes from the DateFrom and DateTo settings rather than the period dates. Execute
 * validates the settings, runs the SELECT built by Command through cDataAccess, and reports an
 * empty result with a warning and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetFileSubmitCIHI_NACRS2
    {
        /// <summary>
        /// Returns true when at least one record qualifies. Invalid settings return false without a
        /// message; an empty result returns false after a warning.
        /// </summary>
        public static bool Execute(
            IFileSettings fileSettings)
        {
            // Validation and Command read the same DateFrom/DateTo keys. Changing one without the
            // other would let an unvalidated date reach the query.
            if (cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) == 0 ||
                !(cCommonMethods.IsDate(fileSettings[eFileSetting.DateFrom])) ||
                !(cCommonMethods.IsDate(fileSettings[eFileSetting.DateTo])))
            {
                return false;
            }

            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings));

            // The using block disposes the DataSet whichever branch returns.
            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Warning,
                        "There are no records to re-set in this batch period");
                    return false;
                }
                return true;
            }
        }

        private static ICommand Command(IFileSettings fileSettings)
        {
            StringBuilder sql = new();

            sql.Append(" select r.RecordID from VH_Record r  with(nolock)" +
                " inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v  with(nolock) on r.RecordID = v.RecordID inner join CPI_Record c with(nolock) " +
                " on r.PatientID = c.RecordID inner join LU_MISCodes m with(nolock) " +
                " on v.MISCode = m.RecordID ");

            // "is null or = 0" keeps rows whose flag is unset as well as zero, since "= 0" alone
            // is not true for NULL.
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.Append(" and s.IsFileCreate = 4003 ");
            // Without the null test, "in (0,4552)" would exclude records whose IsLiteSubmit was
            // never set.
            sql.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0,4552)) ");
            sql.Append(" and m.AmCareGroup = 'ED' ");
            sql.Append(" and v.InstitutionNumber = ");
            // A setting of "12" yields "and v.InstitutionNumber = 12".
            sql.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));

            sql.Append(" and v.AdmitDate between ");
            // BETWEEN includes both end dates.
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // Only the exact string "B-E-O" adds the diagnosis filter. Any other value, null
            // included, leaves every ED record in range counted.
            if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // The EXISTS is correlated on r.RecordID = er.RecordID at its end, so it tests the
                // outer row's own diagnoses against the same filters.
                sql.Append(" and exists (select er.RecordID ");

                sql.Append(" from VH_Record er with (nolock) inner join VH_Status es with(nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sql.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                // These left joins act as inner joins here, because the later tests on
                // icd.ValidateCode and lup.ValidateCode are not true for NULL.
                sql.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sql.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sql.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");

                sql.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sql.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sql.Append(" and es.IsFileCreate = 4003 ");
                sql.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0,4552)) ");
                sql.Append(" and em.AmCareGroup = 'ED' ");
                sql.Append(" and ev.InstitutionNumber = ");
                sql.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
                sql.Append(" and ev.AdmitDate between ");
                sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
                sql.Append(" and ");
                sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

                // Only the first four characters of the code are compared, so longer codes sharing
                // a listed prefix also match.
                sql.Append(" and left(icd.ValidateCode,4) in ('T400','T401','T402','T403','T404','T406') ");
                sql.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }
            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
    }
}
