/*
 * Searches user profile records for the control-file record lookup. Command assembles a SQL text
 * statement that filters by the current user's region and hospital links, admin status, an
 * excluded user, the active date range and a LIKE criteria. The criteria is matched on either user
 * name or user code. Query first runs the user-name search and falls back to the user-code search
 * when that returns nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
	//CtrlFile
	public class cControlFileQuerySearch : IQuerySearch
    {
        /// <summary>
        /// An excludeUserID of 0 or below adds no exclusion to the query. Criteria starts empty, so
        /// with no criteria set every visible user matches.
        /// </summary>
        public cControlFileQuerySearch(ICoreController coreController, long excludeUserID)
        {
            CoreController = coreController;
            ExcludeUserID = excludeUserID;

            SearchName = "CtrlFile";
            TitleHeader = " Control File User Record Search ";
            Criteria = "";
        }

        private ICoreController CoreController { get; set; }
        private long ExcludeUserID { get; set; }

        #region IQuerySearch Members


        /// <summary>
        /// searchType 1 matches Criteria against p.UserCode and sorts by it. searchType 2 matches
        /// a.UserName and sorts by it. Any other value adds no criteria filter and no ordering.
        /// </summary>
        public ICommand Command(int searchType)
        {
            // Converts the profile's date format to a SQL format value used by
            // dbo.ConvertToDateString for the Valid From and Valid To columns.
            string strDateFormat = cCommonMethods.GetSQLDateFormat(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder sel = new StringBuilder();
            StringBuilder from = new StringBuilder();
            StringBuilder ordr = new StringBuilder();

            // DISTINCT is needed because the region and hospital left joins added below can return
            // one row per link for the same user.
            sel.Append(" select distinct p.RecordID, 0");
            if (CoreController.CoreControlDetail.Profile.GetRegionCount() > 1)
            {
                // Added only when the profile has more than one region. FOR XML PATH joins the
                // codes as ", A, B", and substring from position 3 drops the leading ", " to give
                // "A, B", capped at 1000 characters.
                sel.Append(", RegionalLink = substring(isnull((select ', ' + isnull(rcl.UserCode, '') as 'text()' from ");
                sel.Append(" [USER_RegionLink] rc with(nolock) inner join REGN_LookUp rcl with(nolock) on rc.RegionLink = rcl.RecordID ");
                sel.Append(" where rc.RecordID = p.RecordID for xml path('')), ''), 3, 1000) ");
            }
            if (CoreController.CoreControlDetail.Profile.GetHospitalCount() > 1)
            {
                sel.Append(", HospitalLink = substring(isnull((select ', ' + isnull(hcl.UserCode, '') as 'text()' from ");
                sel.Append(" [USER_HospitalLink] hc with(nolock) inner join HOSP_LookUp hcl with(nolock) on hc.HospitalLink = hcl.RecordID ");
                sel.Append(" where hc.RecordID = p.RecordID for xml path('')), ''), 3, 1000) ");
            }
            sel.Append(", p2.CoderNumber as [Role ID], a.UserName as [User Name], p.UserCode as [Coder Number], p.UserDescription as [User Description] ");
            sel.Append($", dbo.ConvertToDateString(p.ValidFrom, {strDateFormat}) as [Valid From] ");
            sel.Append($", dbo.ConvertToDateString(p.ValidTo, {strDateFormat}) as [Valid To] ");

            // This column is always present. The interchange codes are joined the same way:
            // comma-separated, leading separator removed.
            sel.Append(", InterfaceIn = substring(isnull((select ', ' + isnull(ic.InterchangeCode, '') as 'text()' from ");
            sel.Append(" [USER_Interchange] ic  with(nolock) ");
            sel.Append(" where ic.RecordID = p.RecordID for xml path('')), ''), 3, 1000)");

            // sel also carries the FROM and JOIN clauses, so the region and hospital joins below
            // can be appended to it before the WHERE text in 'from' is attached.
            sel.Append(" from USER_Profile p  with(nolock) inner join USER_Authenticate a  with(nolock) on p.RecordID = a.RecordID ");
            sel.Append(" left join USER_Profile p2 with(nolock) on p.RoleID = p2.RecordID ");

            // 'from' holds the WHERE clause. It leaves out records 1 to 5, profiles that have a
            // role, and users with an empty name.
            from.Append(" where p.RecordID not in (1,2,3,4,5) "); // SYSTEM
            from.Append(" and (p.RoleID is null or p.RoleID = 0) ");
            from.Append(" and len(a.UserName) > 0 "); // Get out users that shouldn't have this


            if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sel.Append(" left outer join USER_RegionLink r with(nolock) on p.RecordID = r.RecordID ");
                // A user with no region link still matches through the null test. Example: links 7
                // and 9 produce "in (0,7,9)". The leading 0 keeps the list valid.
                from.Append(" and (RegionLink is null or RegionLink in (0");
                foreach (IUserProfileLink link in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    from.Append(",");
                    from.Append(link.LinkID);
                }
                from.Append(")) ");
            }
            if (CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                sel.Append(" left outer join USER_HospitalLink h with(nolock) on p.RecordID = h.RecordID ");
                from.Append(" and (HospitalLink is null or HospitalLink in (0");
                foreach (IUserProfileLink link in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    from.Append(",");
                    from.Append(link.LinkID);
                }
                from.Append(")) ");
            }

            // A non-admin user can find only their own record.
            if (CoreController.CoreControlDetail.User.UserProfile.IsAdmin == eIsAdmin.NO)
            {
                from.Append(" and p.RecordID = ");
                from.Append(CoreController.CoreControlDetail.User.UserID);
            }

            if (ExcludeUserID > 0)
            {
                from.Append(" and p.RecordID <> ");
                from.Append(ExcludeUserID);
            }
            if (ActiveValuesOnly)
            {
                // Keeps only records whose ValidFrom to ValidTo range contains the current server
                // time.
                from.Append(" and p.ValidTo >= GETDATE() and p.ValidFrom <= GETDATE() ");
            }

            if (searchType == 1)
            {
                if (Criteria.Length > 0)
                {
                    from.Append(" and p.UserCode like ");
                    from.Append(cCommonMethods.FormatVarcharLike(Criteria));
                }
                ordr.Append(" order by p.UserCode");
            }
            else if (searchType == 2)
            {
                if (Criteria.Length > 0)
                {
                    from.Append(" and a.UserName like ");
                    from.Append(cCommonMethods.FormatVarcharLike(Criteria));
                }
                ordr.Append(" order by a.UserName");
            }

            // WHERE text comes first, then ORDER BY. This order is required for valid SQL.
            sel.Append(from.ToString());
            sel.Append(ordr.ToString());
            return new cCommand(eCommandType.TextStatement, sel.ToString(), "");
        }

        public string SearchName { get; private set; }

        public string TitleHeader { get; set; }

        public string Criteria { get; set; }

        public bool ActiveValuesOnly { get; set; }

        public bool UseTopCount { get; set; }

        public System.Data.DataSet Query()
        {
            // The user-name search (type 2) runs first. The user-code search (type 1) runs only
            // when the first result is null or has no rows in its first table.
            System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(2));
            using (ds)
            {
                if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
                {
                    return cDataAccess.GetInstance().RetrieveStatement(Command(1));
                }

                return ds;
            }
        }

        #endregion

    }
}
