/*
 * Searches report lookup records for a maintenance search screen by building a SQL text statement
 * and running it through the shared data access instance. Query first searches by user code and,
 * if that returns no rows, searches again by description with the same Criteria text. The
 * statement limits rows to the user's region and hospital links, can keep only currently valid
 * records, and leaves out reports of some modules depending on the profile's key permissions.
 * Columns of comma-joined region or hospital codes are added only when the profile has more than
 * one of each.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public class cReportQuerySearch : IQuerySearch
    {
        public cReportQuerySearch(ICoreController coreController)
        {
            CoreController = coreController;
            SearchName = "ReportsMaint";
            TitleHeader = " Reports Record Search ";
            // Criteria starts empty rather than null because Command reads Criteria.Length.
            Criteria = "";
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Builds the statement for searchType 1 (code) or 2 (description); any other value adds no
        /// criteria filter and no ordering. ProfileCount counts the conditions already written to
        /// sbWhere, so each later condition knows whether to open with where or and.
        /// </summary>
        private ICommand Command(int searchType)
        {
            int ProfileCount = 0;
            // The profile's date format is turned into the style argument given to
            // dbo.ConvertToDateString for the Valid From and Valid To columns.
            string SQLDateFormat = cCommonMethods.GetSQLDateFormat(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder SQLBuilder = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbOrder = new StringBuilder();
            StringBuilder sbExcMod = new StringBuilder();

            SQLBuilder.Append(" select distinct l.RecordID, 0 ");

            if (CoreController.CoreControlDetail.Profile.GetRegionCount() > 1)
            {
                // for xml path joins linked region codes as ", A, B", and substring from position
                // 3 drops the leading comma and space, giving "A, B"; a record with no links gets
                // an empty string through isnull.
                SQLBuilder.Append(", RegionalLink = substring(isnull((select ', ' + isnull(rcl.UserCode, '') as 'text()' from ");
                SQLBuilder.Append(" [LU_Reports_RegionLink] rc with(nolock) inner join REGN_LookUp rcl with(nolock) on rc.RegionLink = rcl.RecordID ");
                SQLBuilder.Append(" where rc.RecordID = l.RecordID for xml path('')), ''), 3, 1000) ");
            }
            if (CoreController.CoreControlDetail.Profile.GetHospitalCount() > 1)
            {
                SQLBuilder.Append(", HospitalLink = substring(isnull((select ', ' + isnull(hcl.UserCode, '') as 'text()' from ");
                SQLBuilder.Append(" [LU_Reports_HospitalLink] hc with(nolock) inner join HOSP_LookUp hcl with(nolock) on hc.HospitalLink = hcl.RecordID ");
                SQLBuilder.Append(" where hc.RecordID = l.RecordID for xml path('')), ''), 3, 1000) ");
            }

            SQLBuilder.Append(", l.UserCode as [User Code], l.ValidateCode as [Validate Code], l.UserDescription as [User Description], l.ValidateDescription as [Validate Description], l.LookUpNote as [Note]");
            SQLBuilder.Append($", dbo.ConvertToDateString(l.ValidFrom, { SQLDateFormat }) as [Valid From] ");
            SQLBuilder.Append($", dbo.ConvertToDateString(l.ValidTo, { SQLDateFormat }) as [Valid To] ");
            SQLBuilder.Append(" , l.ReportPath as [Report Path], m.UserDescription as [Module] ");
            SQLBuilder.Append(" from LU_Reports l  with(nolock) ");
            SQLBuilder.Append(" left join LU_Maintenance m with(nolock) on l.AppID = m.RecordID ");

            // Keeps records with no region link (a null RegionLink becomes 0) or linked to one of
            // the user's regions; for example, links 4 and 9 give in (0,4,9).
            if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                SQLBuilder.Append(" left outer join LU_Reports_RegionLink r  with(nolock) on l.RecordID = r.RecordID ");
                sbWhere.Append(" where isnull(RegionLink, 0) in (0");

                foreach (IUserProfileLink UserLink in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sbWhere.Append(",");
                    sbWhere.Append(UserLink.LinkID);
                }

                sbWhere.Append(") ");
                ProfileCount++;
            }

            // Same rule for hospitals, joined to any region condition with and.
            if (CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                SQLBuilder.Append(" left outer join LU_Reports_HospitalLink h with(nolock)  on l.RecordID = h.RecordID ");

                if (ProfileCount == 0)
                {
                    sbWhere.Append(" where ");
                }
                else
                {
                    sbWhere.Append(" and ");
                }

                sbWhere.Append(" isnull(HospitalLink, 0) in (0");

                foreach (IUserProfileLink UserLink in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sbWhere.Append(",");
                    sbWhere.Append(UserLink.LinkID);
                }

                sbWhere.Append(") ");
                ProfileCount++;
            }

            if (ActiveValuesOnly)
            {
                if (ProfileCount == 0)
                {
                    sbWhere.Append(" where ");
                }
                else
                {
                    sbWhere.Append(" and ");
                }
                // Keeps only records whose validity range includes the database server's current
                // time.
                sbWhere.Append(" l.ValidTo >= GETDATE() and l.ValidFrom <= GETDATE() ");
                ProfileCount++;
            }

            if (searchType == 1) //by Code
            {
                if (Criteria.Length > 0)
                {
                    if (ProfileCount == 0)
                    {
                        sbWhere.Append(" where ");
                    }
                    else
                    {
                        sbWhere.Append(" and ");
                    }

                    sbWhere.Append(" l.UserCode like '%");
                    // Doubling single quotes keeps the criteria inside the SQL string literal; for
                    // example, O'Neil becomes O''Neil.
                    sbWhere.Append(Criteria.Replace("'", "''"));
                    sbWhere.Append("%' ");

                    ProfileCount++;
                }

                // The ordering applies even when Criteria is empty, so an empty search lists every
                // visible record sorted by code.
                sbOrder.Append(" order by [User Code]");
            }
            else if (searchType == 2) //by Description
            {
                if (Criteria.Length > 0)
                {
                    if (ProfileCount == 0)
                    {
                        sbWhere.Append(" where ");
                    }
                    else
                    {
                        sbWhere.Append(" and ");
                    }

                    sbWhere.Append(" l.UserDescription like '%");
                    sbWhere.Append(Criteria.Replace("'", "''"));
                    sbWhere.Append("%' ");

                    ProfileCount++;
                }

                sbOrder.Append(" order by [User Description]");
            }

            SQLBuilder.Append(sbWhere.ToString());

            // Each module held with full permission adds its ID, with a leading comma, to the
            // exclusion list; Substring(1) below drops the first comma, so 862 and 861 give not in
            // (862,861).
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.eMID_MEDTracReporting] == eCDKeyPermission.FULL)
            {
                sbExcMod.Append(",862");
            }
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.eMID_MEDTracCoding] == eCDKeyPermission.FULL)
            {
                sbExcMod.Append(",861");
            }
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.eMID_MEDTracQuerying] == eCDKeyPermission.FULL)
            {
                sbExcMod.Append(",863");
            }
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.eMID_MEDTracEDRG_Run] == eCDKeyPermission.FULL)
            {
                sbExcMod.Append(",860");
            }

            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.FULL
               || CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper == eCDKeyPermission.FULL
               || CoreController.CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper == eCDKeyPermission.FULL)
            {
                sbExcMod.Append(",876");
            }

            if (sbExcMod.ToString().Length > 0)
            {
                // An empty sbWhere means no condition has been written yet, so the exclusion has
                // to open the where clause itself.
                if (sbWhere.ToString().Length == 0)
                {
                    SQLBuilder.Append(" where ");
                }
                else
                {
                    SQLBuilder.Append(" and ");
                }

                SQLBuilder.Append($" l.AppID not in ({ sbExcMod.ToString().Substring(1)}) ");
            }

            // The order by goes last, after every filter, as SQL requires.
            SQLBuilder.Append(sbOrder.ToString());

            return new cCommand(eCommandType.TextStatement, SQLBuilder.ToString(), "");
        }

        public string SearchName { get; private set; }

        public string TitleHeader { get; set; }

        public string Criteria { get; set; }

        public bool ActiveValuesOnly { get; set; }

        public bool UseTopCount { get; set; }

        /// <summary>
        /// Runs the code search first; the description search runs only when that result is null or
        /// its first table has no rows, and its result is returned in that case.
        /// </summary>
        public DataSet Query()
        {
            DataSet DataSet = cDataAccess.GetInstance().RetrieveStatement(Command(1));

            // Leaving this block disposes the code-search DataSet on both return paths.
            using (DataSet)
            {
                if (DataSet == null || DataSet.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(Command(2));
                }

                return DataSet;
            }
        }
    }
}
