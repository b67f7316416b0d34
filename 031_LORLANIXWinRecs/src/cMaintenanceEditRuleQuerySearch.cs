using System.Data;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Purpose: Query to search the edit rule conditions of a record.
    /// </summary>
    public class cMaintenanceEditRuleQuerySearch : IQuerySearch
    {
        /// <summary>
        /// The record is only stored here; nothing is fetched until Query is called, so each call
        /// runs a fresh search.
        /// </summary>
        public cMaintenanceEditRuleQuerySearch(eModuleID moduleID, long recordID, string criteria, string multipleIndex)
        {
            this.ModuleID = moduleID;
            this.RecordID = recordID;

            this.SearchName = "EditRule";

            this.TitleHeader = " Edits Management: Condition Search ";

            this.Criteria = criteria;
            this.MultipleIndex = multipleIndex;
        }

        /// <summary>
        /// The Module Of Editing
        /// </summary>
        private eModuleID ModuleID { get; set; }

        /// <summary>
        /// The RecordID of Editing
        /// </summary>
        private long RecordID { get; set; }

        /// <summary>
        /// Name of the search
        /// </summary>
        public string SearchName { get; private set; }

        /// <summary>
        /// The header of the search
        /// </summary>
        public string TitleHeader { get; set; }

        /// <summary>
        /// The search criteria
        /// </summary>
        public string Criteria { get; set; }

        /// <summary>
        /// True: use only active values
        /// </summary>
        public bool ActiveValuesOnly { get; set; }

        /// <summary>
        /// True: use top count
        /// </summary>
        public bool UseTopCount { get; set; }

        /// <summary>
        /// The Multiple Index if any
        /// </summary>
        public string MultipleIndex { get; set; }

        /// <summary>
        /// Query the search result
        /// </summary>
        /// <returns></returns>
        public DataSet Query()
        {
            // ActiveValuesOnly and UseTopCount are not passed on, so setting them has no effect on
            // this search; matching always uses the DisplayLike clause.
            return cFetchEditRuleSearchResult.Execute(ModuleID, RecordID, eLookUpSearchClause.DisplayLike, Criteria, MultipleIndex);
        }
    }
}
