/*
 * Builds and runs the record search over the edit rules of one module, returning RecordID, a
 * constant 0 column and EditName, sorted by name; the module passed in also forms SearchName.
 */
using System.Data;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

public class cEditEngineEditQuerySearch : IQuerySearch
{
    public cEditEngineEditQuerySearch(ICoreController coreController, eModuleID moduleID)
    {
        CoreController = coreController;

        ModuleID = moduleID;
        SearchName = "Edit" + ((int)moduleID);
        TitleHeader = " Edit Record Search ";
        Criteria = "";
    }

    private ICoreController CoreController
    {
        get;
        set;
    }

    private eModuleID ModuleID { get; set; }



    /// <summary>
    /// When Criteria is empty, the query returns every rule of the module. Otherwise it becomes a
    /// substring match with single quotes doubled; for example, Criteria Age's adds "and EditName
    /// like '%Age''s%'" before the order by.
    /// </summary>
    public ICommand Command()
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("select RecordID, 0, EditName ");
        sb.Append(" from ENGN_Edit  with(nolock) ");
        sb.Append(" where isnull(ModuleID, 0) = ");
        sb.Append((int)ModuleID);

        if (Criteria.Length > 0)
        {
            sb.Append(" and EditName like '%");
            sb.Append(Criteria.Replace("'", "''"));
            sb.Append("%' ");
        }

        sb.Append(" order by EditName ");

        return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
    }

    public string SearchName
    {
        get; private set;
    }

    public string TitleHeader
    {
        get;
        set;
    }

    public string Criteria
    {
        get;
        set;
    }

    public Boolean ActiveValuesOnly
    {
        get;
        set;
    }

    public Boolean UseTopCount
    {
        get;
        set;
    }

    public DataSet Query()
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command());
    }
}
