using LORLANIX.ClassInterfaces;
using System.Data;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The query search class for the edit engine expression conditions
    /// </summary>
    public class cEditEngineExpressionQuerySearch : IQuerySearch
    {
        /// <summary>
        /// The core controller for this package
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// The current context modile id
        /// </summary>
        private eModuleID ModuleID { get; set; }
        /// <summary>
        /// The default constructer for query search
        /// </summary>
        /// <param name="coreController">The core controller for this package</param>
        /// <param name="moduleID">The current context module id</param>
        public cEditEngineExpressionQuerySearch(ICoreController coreController, eModuleID moduleID )
        {
            CoreController = coreController;
            ModuleID = moduleID;
            // The search name adds the module's integer value, e.g. module value 3 gives
            // "EditField3", so each module gets its own search.
            SearchName = "EditField" + ((int)moduleID).ToString();
            TitleHeader = " Edit Expression Condition Record Search ";
            // Criteria starts empty, not null, because Command reads Criteria.Length. Setting it
            // to null would make Command throw.
            Criteria = "";
        }
        /// <summary>
        /// Method to generate the ICommand text for this query
        /// </summary>
        /// <returns>The ICommand with the text</returns>
        public ICommand Command()
        {
            StringBuilder tmpStrBld = new StringBuilder();
            // The constant 0 fills the second column of the result layout.
            tmpStrBld.Append("select RecordID, 0, EditName ");
            tmpStrBld.Append(" from ENGN_FieldCondition with(nolock)  ");
            tmpStrBld.Append(" where isnull(ModuleID, 0) = ");
            tmpStrBld.Append( ( int )ModuleID);
            // An empty criteria string lists every condition for the module.
            if(Criteria.Length > 0)
            {
                tmpStrBld.Append(" and EditName like '%");
                // Doubling single quotes keeps the text inside the literal. The % and _ characters
                // still act as LIKE wildcards, and the match is a contains search on EditName.
                tmpStrBld.Append(Criteria.Replace("'", "''"));
                tmpStrBld.Append("%' ");
            }
            // Results are sorted by name so they show in a stable order.
            tmpStrBld.Append(" order by EditName ");
            return new cCommand(eCommandType.TextStatement, tmpStrBld.ToString());
        }
        /// <summary>
        /// The query search name
        /// </summary>
        public string SearchName { get; private set; }
        /// <summary>
        /// The query search form title header
        /// </summary>
        public string TitleHeader { get; set; }
        /// <summary>
        /// The criteria string which gets appended to the ICommand
        /// </summary>
        public string Criteria { get; set; }
        /// <summary>
        /// To bring only active records
        /// </summary>
        public bool ActiveValuesOnly { get; set; }
        /// <summary>
        /// To bring up only the number of records
        /// </summary>
        public bool UseTopCount { get; set; }
        /// <summary>
        /// To query the database and return a dataset
        /// </summary>
        /// <returns>The query search dataset</returns>
        public DataSet Query()
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command());
        }
    }
}
