/*
 * Searches institution lookup records by building ad hoc SQL text and running it through the
 * shared data access instance. Query first runs a code search against UserCode. If that gives null
 * or an empty first table, it runs a description search against UserDescription instead. Each
 * statement selects the record ID, a constant zero, optional region and hospital link codes,
 * formatted validity dates and a comma-joined list of interchange codes. Rows are then narrowed by
 * the current user's region and hospital links, the ActiveValuesOnly flag and Criteria, so callers
 * set those properties before calling Query.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public class cInstitutionQuerySearch : IQuerySearch
    {
        #region Constructors
        /// <summary>
        /// Criteria starts empty, so Command adds no like filter until a caller sets it.
        /// </summary>
        public cInstitutionQuerySearch(ICoreController coreController)
        {
            CoreController = coreController;
            SearchName = "InstProf";
            TitleHeader = " Institution Profile Record Search ";
            Criteria = "";
        }
        /// <summary>
        /// Supplies the date format, the region and hospital counts and the user's profile links
        /// that Command reads each time it builds a statement.
        /// </summary>
        private ICoreController CoreController { get; set; }
        #endregion
        #region Private Methods
        private ICommand Command(int searchType)
        {

            // Counts the filters appended so far: at zero the next filter opens with "where",
            // otherwise it is joined with "and".
            int tempCounter = 0;
            string dateFormat = cCommonMethods.GetSQLDateFormat(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder sqlStatement = new StringBuilder();

            sqlStatement.Append("select i.RecordID, 0 ");
            // The region code column is selected only when the profile has more than one region,
            // and likewise for hospitals. The joins further down are always present, so only the
            // column count of the result varies.
            if (CoreController.CoreControlDetail.Profile.GetRegionCount() > 1)
            {
                sqlStatement.Append(", rcl.UserCode as RegionalLink");
            }
            if (CoreController.CoreControlDetail.Profile.GetHospitalCount() > 1)
            {
                sqlStatement.Append(", hcl.UserCode as HospitalLink");
            }
            sqlStatement.Append(", i.UserCode, i.ValidateCode, i.UserDescription, i.ValidateDescription, i.LookUpNote ");
            sqlStatement.Append($", dbo.ConvertToDateString(i.ValidFrom, {dateFormat}) as ValidFrom ");
            sqlStatement.Append($", dbo.ConvertToDateString(i.ValidTo, {dateFormat}) as ValidTo ");

            // FOR XML PATH('') concatenates ", " plus each interchange code for the record, and
            // substring from position 3 drops the leading separator. For example, codes A and B
            // give ", A, B", which becomes "A, B". With no codes, isnull yields an empty string,
            // and the result is capped at 1000 characters.
            sqlStatement.Append(", InterfaceIn = substring(isnull((select ', ' + isnull(ic.InterchangeCode, '') as 'text()' from ");
            sqlStatement.Append(" [INST_Interchange] ic  with(nolock) ");
            sqlStatement.Append(" where ic.RecordID = i.RecordID for xml path('')), ''), 3, 1000)");


            sqlStatement.Append(" from dbo.INST_LookUp i with(nolock) ");
            sqlStatement.Append(" left outer join HOSP_LookUp hcl with(nolock) on i.HospitalID = hcl.RecordID ");
            sqlStatement.Append(" left outer join REGN_LookUp rcl with(nolock) on i.RegionID = rcl.RecordID ");

            if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                // The list is seeded with 0 so each link can be appended as "," plus its ID. For
                // example, links 4 and 7 give "in (0,4,7)". Rows with a null region always pass
                // this filter.
                sqlStatement.Append(" where (i.RegionID is null or i.RegionID in (0");

                foreach (IUserProfileLink regionalProfileLink in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sqlStatement.Append(",");
                    sqlStatement.Append(regionalProfileLink.LinkID);
                }

                sqlStatement.Append(")) ");

                tempCounter++;
            }

            if (CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                if (tempCounter == 0)
                {
                    sqlStatement.Append(" where ");
                }
                else
                {
                    sqlStatement.Append(" and ");
                }
                sqlStatement.Append(" (i.[HospitalID] is null or i.[HospitalID] in (0");

                foreach (IUserProfileLink hospitalProfileLink in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sqlStatement.Append(",");
                    sqlStatement.Append(hospitalProfileLink.LinkID);
                }

                sqlStatement.Append(")) ");

                tempCounter++;
            }

            if (this.ActiveValuesOnly)
            {
                if (tempCounter == 0)
                {
                    sqlStatement.Append(" where ");
                }
                else
                {
                    sqlStatement.Append(" and ");
                }
                // Both bounds are inclusive and compared against the server's current date and
                // time.
                sqlStatement.Append(" i.ValidTo >= GETDATE() and i.ValidFrom <= GETDATE() ");
                tempCounter++;
            }
            // Type 1 filters and orders by UserCode, and type 2 by UserDescription. Any other
            // value adds neither a criteria filter nor an order by.
            if (searchType == 1)
            {
                if (this.Criteria.Length > 0)
                {
                    if (tempCounter == 0)
                    {
                        sqlStatement.Append(" where ");
                    }
                    else
                    {
                        sqlStatement.Append(" and ");
                    }
                    sqlStatement.Append(" i.UserCode like ");
                    // The pattern text comes from FormatVarcharLike applied to Criteria and is
                    // appended directly into the statement.
                    sqlStatement.Append(cCommonMethods.FormatVarcharLike(this.Criteria));
                    tempCounter++;
                }

                sqlStatement.Append(" order by i.UserCode");
            }
            else if (searchType == 2)
            {
                if (this.Criteria.Length > 0)
                {
                    if (tempCounter == 0)
                    {
                        sqlStatement.Append(" where ");
                    }
                    else
                    {
                        sqlStatement.Append(" and ");
                    }
                    sqlStatement.Append(" i.UserDescription like ");
                    sqlStatement.Append(cCommonMethods.FormatVarcharLike(this.Criteria));
                    tempCounter++;
                }

                sqlStatement.Append(" order by i.UserDescription");
            }
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString(), "");
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Falls back to the description search only when the code search returns null or its first
        /// table has no rows. Otherwise the code search result is returned.
        /// </summary>
        public DataSet Query()
        {
            using DataSet resultDataSet = cDataAccess.GetInstance().RetrieveStatement(Command(1));
            if (resultDataSet == null || resultDataSet.Tables[0].Rows.Count == 0)
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command(2));
            }
            else
            {
                return resultDataSet;
            }

        }
        #endregion

        #region Public Properties
        public string SearchName { get; private set; }
        public string TitleHeader { get; set; }
        public string Criteria { get; set; }

        public bool ActiveValuesOnly { get; set; }
        public bool UseTopCount { get; set; }

        #endregion
    }
}
