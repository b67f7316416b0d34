/*
 * Decides whether a NACRS re-set may go ahead for one institution and admit-date range by checking
 * for candidate records before anything is changed. Execute validates the settings, builds a
 * read-only SELECT through Command, runs it via the shared cDataAccess instance, and turns an
 * empty result into a warning and false. The record filters here (IsFileCreate 4002, IsLiteSubmit
 * 4551, care groups CL, OT, DI) closely match the WHERE clauses of the updates in
 * cReSetFileSubmitCIHI_NACRS0, which test neither IsFileCreate nor IsDelete.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetFileSubmitCIHI_NACRS0
    {
        /// <summary>
        /// Returns true when at least one record matches. It returns false silently when the
        /// settings fail validation, and false after a warning when the query finds no rows.
        /// </summary>
        public static bool Execute(
            IFileSettings fileSettings)
        {
            // A zero institution, or a DateFrom or DateTo that IsDate rejects, stops here before
            // any SQL is built.
            if (cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) == 0 ||
                !(cCommonMethods.IsDate(fileSettings[eFileSetting.DateFrom])) ||
                !(cCommonMethods.IsDate(fileSettings[eFileSetting.DateTo])))
            {
                return false;
            }

            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings));

            // The using block disposes the DataSet on every return path. A null dataSet is allowed
            // by using and is caught by the check below.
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
                " inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v  with(nolock) on r.RecordID = v.RecordID inner join CPI_Record c  with(nolock) on r.PatientID = c.RecordID" +
                " inner join LU_MISCodes m  with(nolock) on v.MISCode = m.RecordID ");

            // with(nolock) on each table reads without shared locks, so the result can include
            // rows that other sessions have not yet committed.
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.Append(" and s.IsFileCreate = 4002 ");
            sql.Append(" and s.IsLiteSubmit = 4551 ");
            sql.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
            sql.Append(" and v.InstitutionNumber = ");
            // The institution is appended as a bare number, so a setting of "12" yields "and
            // v.InstitutionNumber = 12".
            sql.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));

            // BETWEEN is inclusive at both ends, so visits admitted on DateFrom and on DateTo both
            // count.
            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
    }
}
