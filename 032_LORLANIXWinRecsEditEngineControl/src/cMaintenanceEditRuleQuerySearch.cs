namespace LORLANIX.WinRecs.EditEngineControls
{
    using LORLANIX.ClassInterfaces;
    using System.Data;

    /// <summary>
    /// Query Search Clause for the edit rule condition Search/Selection Form.
    /// </summary>
    public class cMaintenanceEditRuleQuerySearch : IQuerySearch
    {
        /// <summary>
        /// Create an edit rule condition search.
        /// </summary>
        /// <param name="moduleID">Module ID.</param>
        /// <param name="recordID">Record ID.</param>
        /// <param name="criteria">Search criteria.</param>
        /// <param name="multipleIndex">Multiple index.</param>
        public cMaintenanceEditRuleQuerySearch(eModuleID moduleID, long recordID, string criteria, string multipleIndex)
        {
            this.ModuleID = moduleID;
            this.RecordID = recordID;
            // SearchName is the same for every instance and cannot be changed from outside.
            this.SearchName = "EditRule";
            this.TitleHeader = " Edits Management: Condition Search ";
            this.Criteria = criteria;
            this.MultipleIndex = multipleIndex;
        }

        /// <summary>
        /// Module ID (location) for this Read-Only Query.
        /// </summary>
        private eModuleID ModuleID { get; set; }

        /// <summary>
        /// Record ID where we try to find this key.
        /// </summary>
        private long RecordID { get; set; }

        /// <summary>
        /// Edit key.
        /// </summary>
        private long EditKey { get; set; }

        /// <summary>
        /// Search Name.
        /// </summary>
        public string SearchName { get; private set; }

        /// <summary>
        /// Title header for search selection form.
        /// </summary>
        public string TitleHeader { get; set; }

        /// <summary>
        /// Criteria for search.
        /// </summary>
        public string Criteria { get; set; }

        /// <summary>
        /// Search criteria to be used on lookup in order to reduce the list.
        /// In this case for this particular object does not apply.
        /// </summary>
        public bool ActiveValuesOnly { get; set; }

        /// <summary>
        /// Multiple index for search.
        /// </summary>
        public string MultipleIndex { get; set; }

        /// <summary>
        /// Query the edit rule conditions that match the search criteria.
        /// </summary>
        /// <returns>Matching edit rule conditions.</returns>
        public DataSet Query()
        {
            // This is always a DisplayLike search on Criteria. RecordID and MultipleIndex are
            // passed along unchanged, and ActiveValuesOnly is not read.
            return cFetchEditRuleSearchResult.Execute(ModuleID, RecordID, eLookUpSearchClause.DisplayLike, Criteria, MultipleIndex);
        }
    }
}
