/*
 * Builds and runs a text SQL search over LU_Maintenance rows for one lookup ID, behind the
 * IQuerySearch interface. The constructor fixes the lookup ID and clears Criteria, and callers set
 * Criteria and ActiveValuesOnly before calling Query. Query first matches Criteria against
 * UserCode and, only if that finds nothing, runs the search again against UserDescription.
 */
using System.Linq;
using System.Text;
using System.Data;

using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cMaintenanceLookUpQuerySearch : IQuerySearch
    {
        public cMaintenanceLookUpQuerySearch(ICoreController coreController, string lookUpID)
        {
            CoreController = coreController;
            LookUpID = lookUpID;
            this.SearchName = "LU_Maintenance";
            this.TitleHeader = " Maintenance Record Search ";
            this.Criteria = "";  //reset
        }

        #region properties
        
        private ICoreController CoreController { get; set; }

        private string LookUpID { get; set; }
        #endregion

        #region methods
        /// <summary>
        /// Assembles the select, where and order-by parts separately, so the filter for searchType
        /// can be added before the sort. A searchType of 1 filters and sorts by UserCode, 2 does
        /// the same by UserDescription, and any other value adds neither a filter nor a sort.
        /// </summary>
        private ICommand Command(int searchType)
        {
            StringBuilder selectClause = new StringBuilder();

            StringBuilder whereClause = new StringBuilder();

            StringBuilder orderbyClause = new StringBuilder();

            selectClause.Append(" select distinct l.RecordID, 0, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo ");
            selectClause.Append(" from LU_Maintenance l  with(nolock) ");

            whereClause.Append(" where LookUpID = ");
            whereClause.Append(cCommonMethods.FormatVarchar(LookUpID));

            // Keeps only rows whose validity window includes the database server's current time.
            if (this.ActiveValuesOnly)
            {
                whereClause.Append(" and ValidFrom <= GETDATE() and ValidTo >= GETDATE() ");
            }

           if (searchType == 1)
           {
               // Criteria must not be null here. The constructor sets it to an empty string, and
               // an empty string skips the like filter but still sorts the results.
               if (this.Criteria.Length > 0)
               {
                   whereClause.Append(" and UserCode like ");
                   whereClause.Append(cCommonMethods.FormatVarcharLike(this.Criteria));
               }
               orderbyClause.Append(" order by UserCode");
           }
           else if (searchType == 2)
           {
               if (this.Criteria.Length > 0)
               {
                   whereClause.Append(" and UserDescription like ");
                   whereClause.Append(cCommonMethods.FormatVarcharLike(this.Criteria));
               }
               orderbyClause.Append(" order by UserDescription");

           }

            selectClause.Append(whereClause.ToString());
            selectClause.Append(orderbyClause.ToString());

            return new cCommand(eCommandType.TextStatement, selectClause.ToString(), "");

        }

        public string SearchName { get; private set; }
        
        public string TitleHeader { set; get; }

        public string Criteria { set; get; }

        public bool ActiveValuesOnly { set; get; }

        public bool UseTopCount { set; get; }

        public DataSet Query()
        {
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(1)))  //code field
            {
                // A null result or an empty first table makes the search try again against the
                // description field. For example, the criteria "pump" that matches no code is then
                // matched against descriptions.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(Command(2));  //try the description field
                }
                else
                {
                    return ds;
                }
            }
        }
        #endregion
    }
}
