/*
 * Builds and runs the SQL search over user profiles for a record-search screen. Command assembles
 * the select, joins, filters and ordering from the core controller's profile and current-user
 * settings plus the Criteria and ActiveValuesOnly properties. Query runs it through the shared
 * data access instance, trying a user-name search first and a code search when that finds nothing.
 */
using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public class cUserQuerySearch : IQuerySearch
    {
        /// <summary>
        /// SearchName is fixed here and is read-only afterwards. Criteria starts empty, so Command
        /// adds no text filter until a caller sets it.
        /// </summary>
        public cUserQuerySearch(ICoreController coreController)
        {
            this.CoreController = coreController;
            SearchName = "UserProf";
            TitleHeader = " User Profile Record Search ";
            Criteria = "";
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// searchType 1 filters and orders by profile code, and 2 by authenticated user name. The
        /// select, where and order text are built in separate builders so that joins appended later
        /// still land before the where clause.
        /// </summary>
        public ICommand Command(int searchType)
        {
            var sb = new StringBuilder();
            var where = new StringBuilder();
            var order = new StringBuilder();

            var fmt = cCommonMethods.GetSQLDateFormat(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            sb.Append(" select distinct p.RecordID, 0 ");

            // Regional and hospital code columns appear only when the profile has more than one
            // region or hospital.
            if (CoreController.CoreControlDetail.Profile.GetRegionCount() > 1)
            {
                // for xml path('') joins each linked code as ', code', and substring from position
                // 3 drops the leading separator, so ', N1, N2' becomes 'N1, N2'. isnull yields an
                // empty string when no link exists.
                sb.Append(", RegionalLink = substring(isnull((select ', ' + isnull(rcl.UserCode, '') as 'text()' from ");
                sb.Append(" [USER_RegionLink] rc with(nolock) inner join REGN_LookUp rcl with(nolock) on rc.RegionLink = rcl.RecordID ");
                sb.Append(" where rc.RecordID = p.RecordID for xml path('')), ''), 3, 1000) ");
            }

            if (CoreController.CoreControlDetail.Profile.GetHospitalCount() > 1)
            {
                sb.Append(", HospitalLink = substring(isnull((select ', ' + isnull(hcl.UserCode, '') as 'text()' from ");
                sb.Append(" [USER_HospitalLink] hc with(nolock) inner join HOSP_LookUp hcl with(nolock) on hc.HospitalLink = hcl.RecordID ");
                sb.Append(" where hc.RecordID = p.RecordID for xml path('')), ''), 3, 1000) ");
            }

            sb.Append(", p2.UserCode as [Role ID], a.UserName as [User Name], p.UserCode as [Coder Number], p.UserDescription as [User Description] ");
            sb.Append(", p.LastName as [Last Name], p.FirstName as [First Name] ");
            sb.Append($", dbo.ConvertToDateString(p.ValidFrom, {fmt}) as [Valid From] ");
            sb.Append($", dbo.ConvertToDateString(p.ValidTo, {fmt}) as [Valid To] ");

            // Interchange codes are concatenated the same way for every profile, whatever the
            // region and hospital counts.
            sb.Append(", InterfaceIn = substring(isnull((select ', ' + isnull(ic.InterchangeCode, '') as 'text()' from ");
            sb.Append(" [USER_Interchange] ic  with(nolock) ");
            sb.Append(" where ic.RecordID = p.RecordID for xml path('')), ''), 3, 1000)");

            sb.Append(" from USER_Profile p  with(nolock) inner join USER_Authenticate a  with(nolock) on p.RecordID = a.RecordID ");
            // The left join keeps profiles that have no role, with Role ID then null.
            sb.Append(" left join USER_Profile p2 with(nolock) on p.RoleID = p2.RecordID ");

            where.Append(" where (p.LORLANIX is null or p.LORLANIX <> 1) and a.UserName <> '' ");

            // When the current user has region links, only rows whose region link is missing or
            // among the user's IDs are kept. The leading 0 keeps the list non-empty, so links 4
            // and 7 give 'in (0,4,7)'.
            if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sb.Append(" left outer join USER_RegionLink r with(nolock) on p.RecordID = r.RecordID ");
                where.Append(" and (RegionLink is null or RegionLink in (0");

                foreach (IUserProfileLink link in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    where.Append(",");
                    where.Append(link.LinkID);
                }
                where.Append(")) ");
            }

            // Hospital links restrict rows the same way as region links.
            if (CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                sb.Append(" left outer join USER_HospitalLink h with(nolock) on p.RecordID = h.RecordID ");
                where.Append(" and (HospitalLink is null or HospitalLink in (0");

                foreach (IUserProfileLink link in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    where.Append(",");
                    where.Append(link.LinkID);
                }
                where.Append(")) ");
            }

            // Non-admin users see only their own profile record.
            if (CoreController.CoreControlDetail.User.UserProfile.IsAdmin == eIsAdmin.NO)
            {
                where.Append(" and p.RecordID = ");
                where.Append(CoreController.CoreControlDetail.User.UserID);
            }

            if (ActiveValuesOnly)
            {
                where.Append(" and p.ValidTo >= GETDATE() and p.ValidFrom <= GETDATE() ");
            }

            if (searchType == 1)
            {
                // The parenthesis opened here is closed by the shared name block below, giving
                // 'and (p.UserCode like X or (p.LastName like X ... ))'.
                if (Criteria.Length > 0)
                {
                    where.Append(" and (p.UserCode like ");
                    where.Append(cCommonMethods.FormatVarcharLike(Criteria));
                }
                order.Append(" order by p.UserCode");
            }
            else if (searchType == 2)
            {
                if (Criteria.Length > 0)
                {
                    where.Append(" and (a.UserName like ");
                    where.Append(cCommonMethods.FormatVarcharLike(Criteria));
                }
                order.Append(" order by a.UserName");
            }

            // Name and description matches are OR'ed with the code or user-name match inside the
            // same and-group.
            if (Criteria.Length > 0)
            {
                where.Append(" or (p.LastName like ");
                where.Append(cCommonMethods.FormatVarcharLike(Criteria));
                where.Append(" or p.FirstName like ");
                where.Append(cCommonMethods.FormatVarcharLike(Criteria));
                where.Append(" or p.UserDescription like ");
                where.Append(cCommonMethods.FormatVarcharLike(Criteria));
                where.Append(")) ");
            }

            sb.Append(where.ToString());
            sb.Append(order.ToString());

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        public string SearchName { get; private set; }

        public string TitleHeader { get; set; }

        public string Criteria { get; set; }

        public bool ActiveValuesOnly { get; set; }

        public bool UseTopCount { get; set; }

        /// <summary>
        /// Tries the user-name search first; when it returns null or no rows, the result of a
        /// second query by code is returned instead.
        /// </summary>
        public DataSet Query()
        {
            using (var ds = cDataAccess.GetInstance().RetrieveStatement(Command(2)))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(Command(1));
                }

                return ds;
            }
        }
    }
}
