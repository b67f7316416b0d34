/*
 * Builds and runs the provider record search as a SQL Server text statement. Command writes the
 * select, where and order-by parts separately and joins them at the end. The select returns up to
 * 100 distinct providers with comma-joined region, hospital and interchange codes. The where
 * clause limits rows to the user's region and hospital links, optionally to records valid now, and
 * to the Criteria pattern. Query searches by UserCode first and, when nothing comes back, repeats
 * the search by UserDescription. Criteria and ActiveValuesOnly are read when Query runs, so they
 * must be set before calling it.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public class cProviderQuerySearch : IQuerySearch
    {
        public cProviderQuerySearch(ICoreController coreController)
        {
            CoreController = coreController;

            // Criteria starts as an empty string, so the Length checks in Command work before any
            // search text is set.
            SearchName = "ProviderMaint";
            TitleHeader = " Provider Record Search ";
            Criteria = "";
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// A searchType of 1 filters and sorts on UserCode and 2 on UserDescription; any other
        /// value adds neither the text filter nor an order by.
        /// </summary>
        private ICommand Command(int searchType)
        {
            // Counts the clauses already written, so the first clause opens with where and each
            // later one with and.
            int conditions = 0;
            // The profile's date format is turned into the style argument given to
            // dbo.ConvertToDateString for the ValidFrom and ValidTo columns.
            var footBallTypeString = cCommonMethods.GetSQLDateFormat(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            var selectStatement = new StringBuilder();
            var whereStatement = new StringBuilder();
            var orderByStatement = new StringBuilder();

            selectStatement.Append(" select distinct top 100 l.RecordID, 0 ");

            // The region and hospital columns are added only when the profile has more than one of
            // each, so the number of result columns varies with the profile.
            if (CoreController.CoreControlDetail.Profile.GetRegionCount() > 1)
            {
                // FOR XML PATH('') joins one ', code' string per linked row. Substring from
                // position 3 then drops the leading comma and space, so codes A and B become "A,
                // B", and isnull gives an empty string when there are no links.
                selectStatement.Append(", RegionalLink = substring(isnull((select ', ' + isnull(rcl.UserCode, '') as 'text()' from ");
                selectStatement.Append(" [PRVDR_RegionLink] rc with(nolock) inner join REGN_LookUp rcl with(nolock) on rc.RegionLink = rcl.RecordID ");
                selectStatement.Append(" where rc.RecordID = l.RecordID for xml path('')), ''), 3, 1000) ");
            }
            if (CoreController.CoreControlDetail.Profile.GetHospitalCount() > 1)
            {
                selectStatement.Append(", HospitalLink = substring(isnull((select ', ' + isnull(hcl.UserCode, '') as 'text()' from ");
                selectStatement.Append(" [PRVDR_HospitalLink] hc with(nolock) inner join HOSP_LookUp hcl with(nolock) on hc.HospitalLink = hcl.RecordID ");
                selectStatement.Append(" where hc.RecordID = l.RecordID for xml path('')), ''), 3, 1000) ");
            }

            selectStatement.Append(", l.UserCode, l.UserDescription ");
            // Each of these three columns takes the provider's service list entry of one list type
            // with the lowest Occurrence and shows that service's ValidateCode, or an empty string
            // if there is none.
            selectStatement.Append(", isnull((select top 1 s.ValidateCode from LU_ProviderServices s  with(nolock) where s.RecordID in (select top 1 sl.ProviderServiceID from LU_ProviderServiceList sl  with(nolock) where sl.ProviderID = l.RecordID and sl.[Type] = 701 order by sl.Occurrence)), '') as [Main Service (All)] ");
            selectStatement.Append(", isnull((select top 1 s.ValidateCode from LU_ProviderServices s  with(nolock) where s.RecordID in (select top 1 sl.ProviderServiceID from LU_ProviderServiceList sl  with(nolock) where sl.ProviderID = l.RecordID and sl.[Type] = 702 order by sl.Occurrence)), '') as [Main Service (DAD)] ");
            selectStatement.Append(", isnull((select top 1 s.ValidateCode from LU_ProviderServices s  with(nolock) where s.RecordID in (select top 1 sl.ProviderServiceID from LU_ProviderServiceList sl  with(nolock) where sl.ProviderID = l.RecordID and sl.[Type] = 703 order by sl.Occurrence)), '') as [Main Service (NACRS)] ");
            selectStatement.Append(", l.ValidateCode, l.ValidateDescription, l.LookUpNote ");
            selectStatement.Append($@", dbo.ConvertToDateString(l.ValidFrom, {footBallTypeString}) as ValidFrom ");
            selectStatement.Append($@", dbo.ConvertToDateString(l.ValidTo, {footBallTypeString}) as ValidTo ");
            selectStatement.Append(", InterfaceIn = substring(isnull((select ', ' + isnull(ic.InterchangeCode, '') as 'text()' from ");
            selectStatement.Append(" [PRVDR_Interchange] ic  with(nolock) ");
            selectStatement.Append(" where ic.RecordID = l.RecordID for xml path('')), ''), 3, 1000)");
            selectStatement.Append(" from PRVDR_LookUp l with(nolock) " );

            // The left join keeps providers that have no region row, because RegionLink is null
            // for them; any other provider must have a region in the user's list. With links 4 and
            // 9 the clause reads "in (0,4,9)", and distinct removes duplicates caused by several
            // matching links.
            if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                selectStatement.Append(" left outer join PRVDR_RegionLink r with(nolock) on l.RecordID = r.RecordID ");
                whereStatement.Append(" where (RegionLink is null or RegionLink in (0");

                foreach (IUserProfileLink profile in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    whereStatement.Append(",");
                    whereStatement.Append(profile.LinkID);
                }

                whereStatement.Append(")) ");
                conditions++;
            }

            // The hospital restriction works like the region one. It begins with where or and,
            // depending on whether a region clause was already written.
            if (CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                selectStatement.Append(" left outer join PRVDR_HospitalLink h with(nolock) on l.RecordID = h.RecordID ");

                if (conditions == 0)
                {
                    whereStatement.Append(" where ");
                }
                else
                {
                    whereStatement.Append(" and ");
                }

                whereStatement.Append(" (HospitalLink is null or HospitalLink in (0");

                foreach (IUserProfileLink profile in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    whereStatement.Append(",");
                    whereStatement.Append(profile.LinkID);
                }

                whereStatement.Append(")) ");
                conditions++;
            }

            if (ActiveValuesOnly)
            {
                if (conditions == 0)
                {
                    whereStatement.Append(" where ");
                }
                else
                {
                    whereStatement.Append(" and ");
                }
                // Keeps only rows whose ValidFrom to ValidTo range includes the current server
                // time.
                whereStatement.Append(" ValidTo >= GETDATE() and ValidFrom <= GETDATE() ");
                conditions++;
            }

            if (searchType == 1)
            {
                // An empty Criteria adds no text filter, but the order by is still applied.
                if (Criteria.Length > 0)
                {
                    if (conditions == 0)
                    {
                        whereStatement.Append(" where ");
                    }
                    else
                    {
                        whereStatement.Append(" and ");
                    }

                    whereStatement.Append(" UserCode like ");
                    // The formatted LIKE operand is appended directly into the statement text.
                    whereStatement.Append(cCommonMethods.FormatVarcharLike(Criteria));
                    conditions++;
                }
                orderByStatement.Append(" order by UserCode");
            }
            else if (searchType == 2)
            {
                if (Criteria.Length > 0)
                {
                    if (conditions == 0)
                    {
                        whereStatement.Append(" where ");
                    }
                    else
                    {
                        whereStatement.Append(" and ");
                    }

                    whereStatement.Append(" UserDescription like ");
                    whereStatement.Append(cCommonMethods.FormatVarcharLike(Criteria));
                    conditions++;
                }
                orderByStatement.Append(" order by UserDescription");
            }

            // The where clause must come before the order by for the joined statement to be valid.
            selectStatement.Append(whereStatement.ToString());
            selectStatement.Append(orderByStatement.ToString());

            return new cCommand(eCommandType.TextStatement, selectStatement.ToString(), "");
        }

        public string SearchName { get; private set; }

        public string TitleHeader { get; set; }

        public string Criteria { get; set; }

        public bool ActiveValuesOnly { get; set; }

        public bool UseTopCount { get; set; }

        public DataSet Query()
        {
            // The UserCode search runs first. If it returns no data set or an empty first table,
            // the UserDescription search runs and its result is returned as is. For example, a
            // Criteria that matches no code but does match a description returns the description
            // matches.
            using (var dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(1)))
            {
                // Try to retrieve with Description search option if there are no matchings
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(Command(2));
                }

                return dataSet;
            }
        }
    }
}
