using LORLANIX.ClassInterfaces;
using System.Data;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The query search class for the edit engine logical conditions
    /// </summary>
    public class cEditEngineLogicalQuerySearch : IQuerySearch
    {
        /// <summary>
        /// The core controller for this package
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// This holds the module whose logical conditions are listed.
        /// </summary>
        private eModuleID ModuleID { get; set; }
        /// <summary>
        /// The default constructer for query search
        /// </summary>
        /// <param name="coreController">The core controller for this package</param>
        /// <param name="moduleID">The current context module id</param>
        public cEditEngineLogicalQuerySearch(ICoreController coreController, eModuleID moduleID)
        {
            CoreController = coreController;
            ModuleID = moduleID;
            // The search name adds the module's integer value, e.g. 3 gives "EditLogic3", so each
            // module has its own search.
            SearchName = "EditLogic" + ((int)moduleID).ToString();
            TitleHeader = " Edit Logical Condition Record Search ";
            // Command reads Criteria.Length, so Criteria must be a string, never null.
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
            tmpStrBld.Append(" from ENGN_LogicalCondition  with(nolock) ");
            tmpStrBld.Append(" where isnull(ModuleID, 0) = ");
            tmpStrBld.Append((int)ModuleID);
            // An empty criteria string lists all logical conditions for the module.
            if(Criteria.Length > 0)
            {
                tmpStrBld.Append(" and EditName like '%");
                // Doubling single quotes keeps the text inside the literal. % and _ still act as
                // wildcards in this contains match.
                tmpStrBld.Append(Criteria.Replace("'", "''"));
                tmpStrBld.Append("%' ");
            }
            // Sorting by name gives a stable order in the list.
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
