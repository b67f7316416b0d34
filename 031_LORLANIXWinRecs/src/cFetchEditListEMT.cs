/*
 * Lists the non-deleted edits of a module that the current user may see. Command joins each edit
 * to its region and hospital link rows, excludes edits whose RuleID or EditType is 0, then appends
 * one filter for each of the user's link lists, taken from the core controller. Execute runs the
 * text through the shared data-access instance.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cFetchEditListEMT
    {
        /// <summary>
        /// coreController must carry a user, because its region and hospital link lists decide the
        /// visibility filters.
        /// </summary>
        public static DataSet Execute(eModuleID moduleID, ICoreController coreController)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID, coreController));
        }

        private static ICommand Command(eModuleID moduleID, ICoreController coreController)
        {
            var userRegionLinks = coreController.CoreControlDetail.User.UserRegionProfileLinks;
            var userHospitalLinks = coreController.CoreControlDetail.User.UserHospitalProfileLinks;

            var sql = new StringBuilder();
            // distinct is needed because the two outer joins give one row per region link times
            // hospital link; an edit with 2 region rows and 3 hospital rows would otherwise appear
            // 6 times.
            sql.Append(" select distinct e.RecordID, e.EditName from ENGN_Edit e with(nolock) ");
            sql.Append(" left outer join ENGN_Edit_RegionLink r with(nolock) on e.RecordID = r.RecordID ");
            sql.Append(" left outer join ENGN_Edit_HospitalLink h with(nolock) on e.RecordID = h.RecordID ");
            sql.Append(" where isnull(e.IsDelete, 0) = 0 ");
            // eModuleID.None leaves out the module condition, so edits from all modules are
            // listed.
            if (moduleID != eModuleID.None)
            {
                sql.Append(" and e.ModuleID = ");
                sql.Append(Convert.ToInt32(moduleID));
            }
            sql.Append(" and e.RuleID <> 0 ");
            sql.Append(" and e.EditType <> 0 ");//No Notes Edit

            // Each filter method returns an empty string when the user has no links of that kind,
            // so such a user is not restricted by region or hospital.
            sql.Append(FilterProfileRegional(userRegionLinks));
            sql.Append(FilterProfileHospital(userHospitalLinks));

            sql.Append(" order by e.EditName ");

            return new cCommand(eCommandType.StoredProcedure, sql.ToString());
        }

        private static string FilterProfileRegional(IUserProfileLinks regionLinks)
        {
            if (regionLinks == null || regionLinks.Count == 0)
            {
                return "";
            }
            var sb = new StringBuilder();
            // The literal 0 opens the list so that each link ID can be appended after a comma;
            // links 5 and 7 give "in (0 ,5,7))". Edits with no link row (null) or a link of 0 stay
            // visible.
            sb.Append(" and (r.RegionLink is null or r.RegionLink in (0 ");
            foreach (var item in regionLinks)
            {
                sb.Append(",");
                sb.Append(item.LinkID);
            }
            sb.Append(")) ");
            return sb.ToString();
        }

        /// <summary>
        /// Same shape as FilterProfileRegional, applied to the hospital join alias h.
        /// </summary>
        private static string FilterProfileHospital(IUserProfileLinks hospitalLinks)
        {
            if (hospitalLinks == null || hospitalLinks.Count == 0)
            {
                return "";
            }
            var sb = new StringBuilder();
            sb.Append(" and (h.HospitalLink is null or h.HospitalLink in (0 ");
            foreach (var item in hospitalLinks)
            {
                sb.Append(",");
                sb.Append(item.LinkID);
            }
            sb.Append(")) ");
            return sb.ToString();
        }
    }
}
