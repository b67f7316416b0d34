/*
 * Searches the LU_Projects lookup table for the project record search by building a SQL text
 * statement and running it through cDataAccess. Command assembles the select list, the joins and
 * filters that limit rows to the user's region and hospital links, an optional current-date
 * filter, and a LIKE match on code or description. Query tries a code match first and, if that
 * finds nothing, runs the description match instead. Callers set Criteria and ActiveValuesOnly
 * before calling Query.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public class cProjectQuerySearch : IQuerySearch
    {
        public cProjectQuerySearch(ICoreController coreController)
        {
            this.CoreController = coreController;

            this.SearchName = "ProjectMaint";
            this.TitleHeader = " Projects Record Search ";
            this.Criteria = "";
        }

        private ICoreController CoreController { get; set; }

        private ICommand Command(int searchType)
        {
            // customerNumber counts the conditions written so far: while it is 0 the next
            // condition opens with " where ", otherwise with " and ".
            int customerNumber = 0;
            // Converts the profile's date format into the value written straight into each
            // dbo.ConvertToDateString call.
            string pDateFormat = cCommonMethods.GetSQLDateFormat(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder stringB = new StringBuilder();
            StringBuilder stringValues = new StringBuilder();
            StringBuilder stringOrder = new StringBuilder();

            // distinct is needed because the left joins to the region and hospital link tables
            // below can repeat a project once per link.
            stringB.Append("select distinct l.RecordID, 0");
            if (this.CoreController.CoreControlDetail.Profile.GetRegionCount() > 1)
            {
                // for xml path('') joins ', ' plus the UserCode of every linked row into one
                // string. substring from position 3 drops the leading ', ', so codes N1 and S2
                // give 'N1, S2'. isnull yields an empty string when there are no links, and the
                // result is cut at 1000 characters.
                stringB.Append(", RegionalLink = substring(isnull((select ', ' + isnull(rcl.UserCode, '') as 'text()' from ");
                stringB.Append("[LU_Project_RegionLink] rc with(nolock) inner join REGN_LookUp rcl with(nolock) on rc.RegionLink = rcl.RecordID ");
                stringB.Append(" where rc.RecordID = l.RecordID for xml path('')), ''), 3, 1000) ");
            }
            if (this.CoreController.CoreControlDetail.Profile.GetHospitalCount() > 1)
            {
                stringB.Append(", HospitalLink = substring(isnull((select ', ' + isnull(hcl.UserCode, '') as 'text()' from ");
                stringB.Append(" [LU_Project_HospitalLink] hc with(nolock) inner join HOSP_LookUp hcl with(nolock) on hc.HospitalLink = hcl.RecordID ");
                stringB.Append(" where hc.RecordID = l.RecordID for xml path('')), ''), 3, 1000) ");
            }
            stringB.Append(" , UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote ");
            stringB.Append($", dbo.ConvertToDateString(l.ValidFrom, {pDateFormat}) as ValidFrom ");
            stringB.Append($", dbo.ConvertToDateString(l.ValidTo, {pDateFormat}) as ValidTo ");
            // The same concatenation is applied to the project's interchange codes; unlike the two
            // link columns, this column is always included.
            stringB.Append(", InterfaceIn = substring(isnull((select ', ' + isnull(ic.InterchangeCode, '') as 'text()' from ");
            stringB.Append(" [LU_Project_Interchange] ic  with(nolock) ");
            stringB.Append(" where ic.RecordID = l.RecordID for xml path('')), ''), 3, 1000)");

            stringB.Append(" from dbo.[LU_Projects] l  with(nolock) ");

            if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                stringB.Append(" left outer join LU_Project_RegionLink r with(nolock) on l.RecordID = r.RecordID ");

                // The list starts with 0 so that each LinkID can be appended after a comma; links
                // 5 and 7 give "in (0,5,7)". Projects with no region link pass through the null
                // test.
                stringValues.Append(" where (RegionLink is null or RegionLink in (0");
                foreach (IUserProfileLink link in this.CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    stringValues.Append(",");
                    stringValues.Append(link.LinkID);
                }
                stringValues.Append(")) ");
                customerNumber++;
            }

            if (CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                stringB.Append(" left outer join LU_Project_HospitalLink h with(nolock) on l.RecordID = h.RecordID ");

                if (customerNumber == 0)
                    stringValues.Append(" where ");
                else
                    stringValues.Append(" and ");

                stringValues.Append(" (HospitalLink is null or HospitalLink in (0");
                foreach (IUserProfileLink link in this.CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    stringValues.Append(",");
                    stringValues.Append(link.LinkID);
                }
                stringValues.Append(")) ");
                customerNumber++;
            }

            // Keeps only projects whose ValidFrom to ValidTo range includes the current time on
            // the database server.
            if (ActiveValuesOnly == true)
            {
                if (customerNumber == 0)
                    stringValues.Append(" where ");
                else
                    stringValues.Append(" and ");

                stringValues.Append(" ValidTo >= GETDATE() and ValidFrom <= GETDATE() ");

                customerNumber++;
            }

            // searchType 1 matches and orders by UserCode, and 2 by UserDescription; any other
            // value adds neither a match nor an order by. An empty Criteria adds no match, so
            // every row that passed the earlier filters is returned. Criteria must not be null.
            if (searchType == 1) //Code
            {
                if (Criteria.Length > 0)
                {
                    if (customerNumber == 0)
                        stringValues.Append(" where ");
                    else
                        stringValues.Append(" and ");

                    stringValues.Append(" UserCode like '%");
                    // Single quotes are doubled so that the text stays inside the SQL string
                    // literal.
                    stringValues.Append(Criteria.Replace("'", "''"));
                    stringValues.Append("%' ");

                    customerNumber++;
                }
                stringOrder.Append(" order by UserCode");
            }
            else if (searchType == 2) //Desc
            {
                if (Criteria.Length > 0)
                {
                    if (customerNumber == 0)
                        stringValues.Append(" where ");
                    else
                        stringValues.Append(" and ");

                    stringValues.Append(" UserDescription like '%");
                    stringValues.Append(Criteria.Replace("'", "''"));
                    stringValues.Append("%' ");

                    customerNumber++;
                }
                stringOrder.Append(" order by UserDescription");
            }
            // Filters are kept in their own builder because they must follow the from and join
            // clauses, with the order by last.
            stringB.Append(stringValues.ToString());
            stringB.Append(stringOrder.ToString());

            return new cCommand(eCommandType.TextStatement, stringB.ToString(), "");
        }

        public string SearchName { get; private set; }

        public string TitleHeader { get; set; }

        public string Criteria { get; set; }

        public bool ActiveValuesOnly { get; set; }

        public bool UseTopCount { get; set; }

        public System.Data.DataSet Query()
        {
            // A null result or an empty first table from the code search triggers the description
            // search, whose result is returned as is, even when it is empty.
            using (System.Data.DataSet readerDataSet = cDataAccess.GetInstance().RetrieveStatement(this.Command(1)))//Code
            {
                if (readerDataSet == null || readerDataSet.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(this.Command(2));//Description
                }
                return readerDataSet;
            }
        }
    }
}
