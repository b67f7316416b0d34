/*
 * Builds and runs the record search for the auto batch list. The constructor fixes the search name
 * and title and starts with empty Criteria. Command turns Criteria into a description filter, and
 * Query executes it. The rows come back as RecordID, a constant 0 and UserDescription, ordered by
 * description.
 */
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public class cAutoBatchQuerySearch : IQuerySearch
    {
        public cAutoBatchQuerySearch(ICoreController coreController)
        {
            CoreController = coreController;

            SearchName = "AutoBatchMaint";
            TitleHeader = " Auto Batch Interface Record Search ";
            Criteria = "";
        }

        private ICoreController CoreController { get; set; }

        private ICommand Command(int searchType)
        {
            int where = 0;
            StringBuilder select = new StringBuilder();
            StringBuilder sqlWhere = new StringBuilder();
            StringBuilder orderBy = new StringBuilder();

            select.Append(" select distinct l.RecordID, 0, UserDescription from W3_AutoBatchList l  with(nolock) ");
            // Empty Criteria adds no where clause, so every row in the list is returned.
            if (Criteria.Length > 0)
            {
                if (where == 0)
                {
                    sqlWhere.Append(" where ");
                }
                else
                {
                    sqlWhere.Append(" and ");
                }
                sqlWhere.Append(" UserDescription like '%");
                // Doubling single quotes keeps the text inside the string literal: Criteria O'Neil
                // becomes like '%O''Neil%', which matches any description containing O'Neil.
                sqlWhere.Append(Criteria.Replace("'", "''"));
                sqlWhere.Append("%' ");
                where++;
            }

            orderBy.Append(" order by UserDescription");

            select.Append(sqlWhere.ToString());
            select.Append(orderBy.ToString());
            return new cCommand(eCommandType.TextStatement, select.ToString(), "");
        }

        #region IQuerySearch Memebers
        public string SearchName { get; private set; }
        public string TitleHeader { get; set; }
        public string Criteria { get; set; }

        public bool ActiveValuesOnly { get; set; } // Not a base of this search
        public bool UseTopCount { get; set; }

        /// <summary>
        /// This method will take the values from the Criteria, ActiveValuesOnly, UseTopCount properties to generate up a sql to the DB and retrieve the matched records.
        /// </summary>
        /// <returns></returns>
        public DataSet Query()
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(1));
            using (ds)
            {
                // When the first retrieval gives null or no rows, the second retrieval's result is
                // returned as it comes, and it may itself be null or empty.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(Command(2));
                }
                return ds;
            }
        }
        #endregion
    }
}
