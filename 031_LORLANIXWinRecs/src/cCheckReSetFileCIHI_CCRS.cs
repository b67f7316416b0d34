/*
 * Checks the settings for a CCRS batch re-set and confirms that at least one record in the period
 * can be re-set. Execute returns false at once when the institution parses to 0 or either date
 * fails IsDate. Otherwise it runs the select built by Command and returns false with an error
 * message when no row comes back. It only reads from the database.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetFileCIHI_CCRS
    {
        public static bool Execute(IFileSettings fileSettings)
        {
            // No message is shown on this path, so the caller only sees false.
            if (cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) == 0 || !cCommonMethods.IsDate(fileSettings[eFileSetting.DateFrom]) || !cCommonMethods.IsDate(fileSettings[eFileSetting.DateTo])) { return false; }

            using (System.Data.DataSet results = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings)))
            {
                if (results == null || results.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "There are no records to re-set in this batch period");
                    return false;
                }
            }

            return true;
        }

        private static ICommand Command(IFileSettings fileSettings)
        {
            StringBuilder statement = new StringBuilder();

            // Matches non-profile records of app type 200000 at the institution that have
            // IsFileCreate 27089 and IsCorrect other than 27092. Their VisitDate must fall in the
            // range, or, for assessment type 26043, their AdmitDate must fall in it with the visit
            // at most 14 days after admission. Example: range 1 to 31 March, admit 28 March, visit
            // 5 April gives 8 days, so the record counts through its admit date.
            statement.Append(" select v.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            statement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 ");
            statement.Append(" and s.IsFileCreate = 27089 and s.IsCorrect <> 27092");
            statement.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            statement.Append(" and (v.VisitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            statement.Append(" or (v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + " and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) ");
         
            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }
    }
}
