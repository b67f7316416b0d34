/*
 * Lists edit names that appear on more than one live edit in the same module, limited to the
 * current user's region and hospital links. Execute builds the text query and returns the data set
 * from data access unchanged. The query left-joins the region and hospital link tables and drops
 * deleted rows. It can narrow to one module, keeps only rows with non-zero RuleID and EditType,
 * and adds the profile filters. It then groups by module and name, so each result row is one
 * duplicated name.
 */
using System.Data;
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    internal static class cFetchDuplicateEditListEMT
    {
        public static DataSet Execute(eModuleID moduleID,ICoreController coreController)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID, coreController));
        }

        private static ICommand Command(eModuleID moduleID, ICoreController coreController)
        {
            // Both link lists come from the user on the core controller; the filter helpers treat
            // a null list like an empty one.
            IUserProfileLinks regionLinks = coreController.CoreControlDetail.User.UserRegionProfileLinks;
            IUserProfileLinks hospitalLinks = coreController.CoreControlDetail.User.UserHospitalProfileLinks;

            StringBuilder builder = new StringBuilder();

            builder.Append(" select e.EditName, e.ModuleID from ENGN_Edit e with(nolock) ");
            builder.Append(" left outer join ENGN_Edit_RegionLink r with(nolock) on e.RecordID = r.RecordID ");
            builder.Append(" left outer join ENGN_Edit_HospitalLink h with(nolock) on e.RecordID = h.RecordID ");
            builder.Append(" where isnull(e.IsDelete, 0) = 0 ");

            // module ID filter
            if (moduleID != eModuleID.None)
            {
                builder.Append(" and e.ModuleID = ");
                builder.Append((int)moduleID);
            }

            // not system edit or rule, type = edit
            builder.Append(" and e.RuleID <> 0 ");
            builder.Append(" and e.EditType <> 0 ");
            
            // profile links
            builder.Append(FilterProfileRegional(regionLinks));
            builder.Append(FilterProfileHospital(hospitalLinks));

            // The region and hospital joins can repeat an edit row, so distinct records are
            // counted to keep one edit linked to two regions from counting as a duplicate.
            builder.Append(" group by e.ModuleID, e.EditName having count(distinct e.RecordID) > 1 ");
            
            // Results come back sorted by name, whatever the module.
            builder.Append(" order by e.EditName ");

            return new cCommand(eCommandType.TextStatement, builder.ToString(), "");
        }


        /// <summary>
        /// Builds the region clause, or an empty string when the user has no region links, which
        /// leaves regions unfiltered.
        /// </summary>
        private static string FilterProfileRegional(IUserProfileLinks regionLinks)
        {
            // Null links are treated the same as no links.
            if (regionLinks == null || regionLinks.Count == 0)
                return ""; 
            StringBuilder builder = new StringBuilder();
            // The leading 0 keeps the in-list valid before the first comma. A null link passes,
            // which covers edits with no region row from the left join, and so does link 0. For
            // links 5 and 7 the clause is " and (r.RegionLink is null or r.RegionLink in (0 ,5,7))
            // ".
            builder.Append(" and (r.RegionLink is null or r.RegionLink in (0 ");
            foreach (IUserProfileLink link in regionLinks)
            {
                builder.Append(",");
                builder.Append(link.LinkID);
            }
            builder.Append(")) ");

            return builder.ToString();
        }

        /// <summary>
        /// Same pattern for hospitals: no links means no hospital filter, else null, 0 or one of
        /// the user's hospital link IDs passes.
        /// </summary>
        private static string FilterProfileHospital(IUserProfileLinks hospitalLinks)
        {
            if (hospitalLinks == null || hospitalLinks.Count == 0)
                return "";
            StringBuilder builder = new StringBuilder();
            builder.Append(" and (h.HospitalLink is null or h.HospitalLink in (0 ");
            foreach (IUserProfileLink link in hospitalLinks)
            {
                builder.Append(",");
                builder.Append(link.LinkID);
            }
            builder.Append(")) ");

            return builder.ToString();
        }
    }
}
