/*
 * Searches user profiles for a picker by building ad hoc SQL text from Criteria, ActiveValuesOnly
 * and the current user's region and hospital links. Command assembles the select, the optional
 * joins, the WHERE filter and the ordering in separate builders, then joins them together. Query
 * first searches by coder number and, when that finds nothing, searches again by username.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public class cUserQueryNew : IQuerySearch
    {
        /// <summary>
        /// Criteria starts as an empty string because Command reads Criteria.Length. Setting it to
        /// null afterwards would make Command throw.
        /// </summary>
        public cUserQueryNew(ICoreController coreController)
        {
            this.CoreController = coreController;

            this.SearchName = "UserProf";
            this.TitleHeader = " User Profile New Record Search ";
            this.Criteria = "";
        }

        private ICoreController CoreController { get; set; }

        #region IQuerySearch

        /// <summary>
        /// Return the ICommand
        /// </summary>
        /// <param name="searchType">1 = CoderNumber, 2 = UserName</param>
        /// <returns></returns>
        public ICommand Command(int searchType)
        {
            // The SQL is built in three builders: the select plus joins, the WHERE text, and the
            // ORDER BY text. They are concatenated in that order at the end.
            StringBuilder queryBuilder = new StringBuilder();
            StringBuilder queryBuilderWhere = new StringBuilder();
            StringBuilder queryBuilderOrderBy = new StringBuilder();
            // The date format comes from the profile's DateFormat element and is embedded in both
            // dbo.ConvertToDateString calls.
            string sqlDate = cCommonMethods.GetSQLDateFormat(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            #region Query to select from User Profile

            // The distinct keyword collapses the repeated rows that the optional link joins
            // produce when a profile has several link rows. None of the link columns are selected,
            // so those rows are identical. The second column is a constant 0.
            queryBuilder.Append(" select distinct p.RecordID, 0, a.UserName, p2.CoderNumber as [Role ID], p.UserCode as [Coder], p.CoderNumber as [CIHI], p.UserDescription as [Description] ");
            queryBuilder.Append(", p.LastName as [Last Name], p.FirstName as [First Name] ");
            queryBuilder.Append($" , dbo.ConvertToDateString(p.ValidFrom, {sqlDate}) as [Valid From] ");
            queryBuilder.Append($" , dbo.ConvertToDateString(p.ValidTo, {sqlDate}) as [Valid To] ");
            queryBuilder.Append(" from USER_Profile p  with(nolock) inner join USER_Authenticate a  with(nolock) on p.RecordID = a.RecordID ");
            // A self-join on RoleID brings in the role profile's CoderNumber as [Role ID]. It is a
            // left join, so profiles without a role still appear.
            queryBuilder.Append(" left join USER_Profile p2 with(nolock) on p.RoleID = p2.RecordID ");
            // The WHERE text is built in its own builder, because joins are still appended to the
            // main query after this point. It excludes rows flagged LORLANIX = 1, except record 1.
            // It requires a non-empty username and keeps only profiles with no role (RoleID null
            // or 0).
            queryBuilderWhere.Append(" where ((p.LORLANIX is null or p.LORLANIX <> 1) or p.RecordID = 1) and a.UserName <> '' and (p.RoleID is null or p.RoleID = 0) ");
            // This join and filter are added only when the user has region links. For example,
            // LinkIDs 3 and 7 give "RegionLink in (0,3,7)". Profiles with no link row pass through
            // the null test.
            if (this.CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                queryBuilder.Append(" left outer join USER_RegionLink r with(nolock) on p.RecordID = r.RecordID ");
                queryBuilderWhere.Append(" and (RegionLink is null or RegionLink in (0");
                foreach (IUserProfileLink link in this.CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    queryBuilderWhere.Append(",");
                    queryBuilderWhere.Append(link.LinkID);
                }
                queryBuilderWhere.Append(")) ");
            }
            // The hospital filter mirrors the region one, using USER_HospitalLink and the user's
            // hospital LinkIDs.
            if (this.CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                queryBuilder.Append(" left outer join USER_HospitalLink h with(nolock) on p.RecordID = h.RecordID ");
                queryBuilderWhere.Append(" and (HospitalLink is null or HospitalLink in (0");
                foreach (IUserProfileLink link in this.CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    queryBuilderWhere.Append(",");
                    queryBuilderWhere.Append(link.LinkID);
                }
                queryBuilderWhere.Append(")) ");
            }
            // When this is set, only profiles whose ValidFrom to ValidTo range includes the
            // database server's current time at query run are kept.
            if (this.ActiveValuesOnly)
            {
                queryBuilderWhere.Append(" and p.ValidTo >= GETDATE() and p.ValidFrom <= GETDATE() ");
            }

            if (searchType == 1)
            {
                if (this.Criteria.Length > 0)
                {
                    queryBuilderWhere.Append(" and (p.CoderNumber like '%");
                    // Single quotes are doubled before the text goes into the LIKE literal. For
                    // example, O'Neil becomes O''Neil.
                    queryBuilderWhere.Append(this.Criteria.Replace("'", "''"));
                    queryBuilderWhere.Append("%' ");
                }
                // The ordering is chosen by searchType even when Criteria is empty. Any other
                // searchType leaves the result unordered.
                queryBuilderOrderBy.Append(" order by p.CoderNumber");
            }
            else if (searchType == 2)
            {
                if (this.Criteria.Length > 0)
                {
                    queryBuilderWhere.Append(" and (a.UserName like '%");
                    queryBuilderWhere.Append(this.Criteria.Replace("'", "''"));
                    queryBuilderWhere.Append("%' ");
                }
                queryBuilderOrderBy.Append(" order by a.UserName");
            }
            if (this.Criteria.Length > 0)
            {
                // The name clause is joined to the coder or username match. With Criteria "ab" and
                // searchType 2, the text reads "and (a.UserName like '%ab%' or (p.LastName like …
                // or p.FirstName like …))". Both name patterns are built by
                // cCommonMethods.FormatVarcharLike.
                queryBuilderWhere.Append(" or (p.LastName like ");
                queryBuilderWhere.Append(cCommonMethods.FormatVarcharLike(this.Criteria));
                queryBuilderWhere.Append(" or p.FirstName like ");
                queryBuilderWhere.Append(cCommonMethods.FormatVarcharLike(this.Criteria));
                queryBuilderWhere.Append(")) ");
            }
            queryBuilder.Append(queryBuilderWhere.ToString());
            queryBuilder.Append(queryBuilderOrderBy.ToString());
            // The finished SQL is sent as a TextAdHocQuery command.
            return new cCommand(global::LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, queryBuilder.ToString());
            #endregion Query to select from User Profile
        }

        /// <summary>
        /// Search Name
        /// </summary>
        public string SearchName { get; private set; }

       public string TitleHeader { get; set; }

        /// <summary>
        /// Criteria used to build search
        /// </summary>
        public string Criteria { get; set; }
        /// <summary>
        /// if Active true then only select user profiles with valid date range since it is always related to current date running the search
        /// </summary>
        public bool ActiveValuesOnly { get; set; }
        /// <summary>
        /// if count is large then set true for using for browsing
        /// </summary>
        public bool UseTopCount { get; set; }
        /// <summary>
        /// Generate search results given the provided criteria and command.
        /// </summary>
        /// <returns>A dataset with the matching user profiles.</returns>
        public DataSet Query()
        {
            // Runs the coder-number search first. If that returns null or an empty first table, it
            // runs the username search and returns that result.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(this.Command(1)))
            {
                if(ds==null || ds.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(this.Command(2));
                }
                return ds;
            }
        }
        #endregion IQuerySearch
    }
}
