/*
 * Checks whether an MHRS batch period has anything to re-set, without changing any data. Execute
 * first validates the institution and both dates from the file settings. It then runs the single
 * select built by Command and returns true only when at least one row comes back; when none do, it
 * shows an error message first.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetFileCIHI_MHRS
    {
        public static bool Execute(IFileSettings fileSettings)
        {
            // A zero ParseLong result for the institution, or either date failing IsDate, ends the
            // check with false and shows no message.
            if (cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) == 0 || cCommonMethods.IsDate(fileSettings[eFileSetting.DateFrom]) == false || cCommonMethods.IsDate(fileSettings[eFileSetting.DateTo]) == false)
            {
                return false;
            }

            using (var ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings)))
            {
                // A null dataset and an empty first table are handled the same way: the user sees
                // one error and the method returns false.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "There are no records to re-set in this batch period");
                    return false;
                }
                return true;
            }
        }

        static ICommand Command(IFileSettings fileSettings)
        {
            var sb = new StringBuilder();

            sb.Append(" select v.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sb.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
            sb.Append(" and s.IsFileCreate = 312732 and s.IsCorrect <> 312742 ");
            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and v.VisitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
