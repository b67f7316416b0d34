/*
 * Builds and runs the query that lists the reports a user may run, given their region and hospital
 * links, care type, role and institution. Each filter accepts rows that are unassigned (null or 0)
 * plus the user's own values. A link filter is dropped entirely when the user has no links of that
 * kind.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetReports
    {
        internal static DataSet Execute(IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks, string CareType, long roleID, long institution)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(regionLinks, hospitalLinks, CareType, roleID, institution));
        }

        private static ICommand Command(IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks, string CareType, long roleID, long institution)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("select distinct r.RecordID, UserDescription AS [Report Name], ReportPath as [Report Path] from [dbo].[LU_Reports] r with (nolock) ");
            // Each link table is joined only when its filter follows. "distinct" folds together
            // the repeated report rows that several link rows produce.
            if (regionLinks.Count > 0)
            {
                SQL.AppendLine("left outer join LU_Reports_RegionLink g with (nolock)  on r.RecordID = g.RecordID  ");
            }
            if (hospitalLinks.Count > 0)
            {
                SQL.AppendLine("left outer join LU_Reports_HospitalLink h with (nolock)  on r.RecordID = h.RecordID  ");
            }
            // Only report IDs of 100000 and up are listed, and only reports whose validity window
            // contains the server's current time.
            SQL.AppendLine("where r.RecordID >= 100000 and getdate() between r.ValidFrom and r.ValidTo ");
            if (regionLinks.Count > 0)
            {
                // isnull maps a report with no link row, which the outer join returns as null, to
                // 0, so such reports pass. Links 5 and 7 give "in (0 ,5,7)".
                SQL.Append(" and isnull(g.RegionLink, 0) in (0 ");
                foreach (IUserProfileLink regionLink in regionLinks)
                {
                    SQL.Append(",");
                    SQL.Append(regionLink.LinkID);
                }
                SQL.AppendLine(") ");
            }
            if (hospitalLinks.Count > 0)
            {
                SQL.Append(" and isnull(h.HospitalLink, 0) in (0 ");
                foreach (IUserProfileLink hospitalLink in hospitalLinks)
                {
                    SQL.Append(",");
                    SQL.Append(hospitalLink.LinkID);
                }
                SQL.AppendLine(") ");
            }
            // CareType must not be null, since Trim is called on it. A blank value keeps only
            // reports with no AppID.
            if (CareType.Trim().Length > 0)
            {
                SQL.Append(" and AppID in (select RecordID from LU_Maintenance with(nolock)  where lookupid = 'AlphaCareType' and ValidateCode in (");
                SQL.Append(cCommonMethods.FormatVarchar(CareType));
                if (CareType.IndexOf("-") == 1 && "RLMI".IndexOf(CareType.Substring(0, 1)) >= 0)
                {
                    SQL.Append($", {cCommonMethods.FormatVarchar(CareType.Substring(0, 1))}");
                }
                else if (CareType.Length >= 4 && CareType.Substring(0, 4) == "OCAN")
                {
                    SQL.Append(", 'OCAN'");
                }
                SQL.Append(")) ");
            }
            else
            {
                SQL.Append(" and isnull(AppID, 0) = 0");
            }
            if (roleID > 0)
            {
                // A positive role or institution admits rows set to 0 or to that value. Zero or a
                // negative value keeps only rows set to 0.
                SQL.Append($" and isnull(RoleID, 0) in (0, {roleID})");
            }
            else
            {
                SQL.Append(" and isnull(RoleID, 0) = 0");
            }
            if (institution > 0)
            {
                SQL.Append($" and isnull(InstitutionNumber, 0) in (0, {institution})");
            }
            else
            {
                SQL.Append(" and isnull(InstitutionNumber, 0) = 0");
            }
            SQL.Append(" order by UserDescription");
            return new cCommand(eCommandType.TextStatement, SQL.ToString(), "");
        }
    }
}
