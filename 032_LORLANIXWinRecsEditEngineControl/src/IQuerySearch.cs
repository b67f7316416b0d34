/*
 * A named search whose title, criteria and active-values-only flag shape the DataSet that Query
 * returns, plus a delegate for the picked result.
 */
using System.Data;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public delegate void QueryResultSelectedEvent(IQueryResult queryResult);

    public interface IQuerySearch
    {
        string SearchName { get; }

        string TitleHeader { get; set; }

        string Criteria { get; set; }

        bool ActiveValuesOnly { get; set; }

        DataSet Query();
    }
}
