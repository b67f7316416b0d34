/*
 * Builds and runs a SQL search over regional profile lookup records. Command assembles a text
 * statement whose filters come from the user's region profile links, ActiveValuesOnly and
 * Criteria. Query runs the search by user code first and falls back to a search by description
 * when the first finds nothing. Criteria and ActiveValuesOnly are read when Query runs, so they
 * must be set before it is called.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public class cRegionalQuerySearch : IQuerySearch
    {
        public cRegionalQuerySearch(ICoreController coreController)
        {
            CoreController = coreController;
            SearchName = "RegionProf";
            TitleHeader = " Regional Profile Record Search ";
            Criteria = "";
        }

        private ICoreController CoreController { get; set; }
        private ICommand Command(int searchType)
        {
            // Counts the conditions already appended, so each later filter knows whether to open
            // with "where" or join with "and".
            int whr = 0;
            // The date format from the user's profile is passed into dbo.ConvertToDateString, so
            // ValidFrom and ValidTo come back as display strings rather than dates.
            string dateFormat = cCommonMethods.GetSQLDateFormat(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder str = new StringBuilder();

            str.Append("select l.RecordID, 0, l.UserCode, l.ValidateCode, l.UserDescription, l.ValidateDescription, l.LookUpNote ");
            str.Append($", dbo.ConvertToDateString(l.ValidFrom, {dateFormat}) as ValidFrom ");
            str.Append($", dbo.ConvertToDateString(l.ValidTo, {dateFormat}) as ValidTo ");
            // Joins the record's interchange codes through for xml path into ", A, B". Starting
            // the substring at position 3 drops the leading comma and space, giving "A, B". A
            // record with no codes gets an empty string through isnull.
            str.Append(", InterfaceIn = substring(isnull((select ', ' + isnull(ic.InterchangeCode, '') as 'text()' from ");
            str.Append(" [REGN_Interchange] ic  with(nolock) ");
            str.Append(" where ic.RecordID = l.RecordID for xml path('')), ''), 3, 1000)");
            str.Append(" from dbo.REGN_LookUp l with(nolock) ");
            // Restricts results to the user's linked record IDs. The leading 0 keeps the in list
            // valid, so links 5 and 9 give "in (0,5,9)". A user with no links gets no restriction.
            if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                str.Append(" where l.RecordID in (0");
                foreach (IUserProfileLink userRpLink in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    str.Append(",");
                    str.Append(userRpLink.LinkID);
                }
                str.Append(") ");
                whr++;
            }
            if (ActiveValuesOnly)
            {
                if (whr == 0) str.Append(" where ");
                else str.Append(" and ");
                // Active means today falls between ValidFrom and ValidTo, both ends inclusive.
                str.Append(" l.ValidTo >= GETDATE() and l.ValidFrom <= GETDATE() ");
                whr++;
            }

            // Type 1 matches Criteria against UserCode and type 2 against UserDescription. An
            // empty Criteria adds no filter but still sets the order. Any other type adds neither
            // a filter nor an order.
            if (searchType == 1)
            {
                if (Criteria.Length > 0)
                {
                    if (whr == 0) str.Append(" where ");
                    else str.Append(" and ");
                    str.Append(" l.UserCode like ");
                    str.Append(cCommonMethods.FormatVarcharLike(Criteria));
                    whr++;
                }
                str.Append(" order by l.UserCode");
            }
            else if (searchType == 2)
            {
                if (Criteria.Length > 0)
                {
                    if (whr == 0) str.Append(" where ");
                    else str.Append(" and ");
                    str.Append(" l.UserDescription like ");
                    str.Append(cCommonMethods.FormatVarcharLike(Criteria));
                    whr++;
                }
                str.Append(" order by l.UserDescription");
            }


            return new cCommand(eCommandType.TextStatement, str.ToString(), "");

        }
        public string SearchName { get; private set; }
        public string TitleHeader { get; set; }
        public string Criteria { get; set; }
        /// <summary>
        /// Only return Active Values
        /// </summary>
        public bool ActiveValuesOnly { get; set; }
        public bool UseTopCount { get; set; }
        /// <summary>
        /// Execute the search
        /// </summary>
        /// <returns>A dataset</returns>
        public DataSet Query()
        {
            // The user code search runs first. If it returns null or its first table has no rows,
            // the description search runs and its result is returned instead.
            DataSet res = cDataAccess.GetInstance().RetrieveStatement(this.Command(1));
            using (res)
            {
                if (res == null || res.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(this.Command(2));
                }
                return res;
            }
        }
    }
}
