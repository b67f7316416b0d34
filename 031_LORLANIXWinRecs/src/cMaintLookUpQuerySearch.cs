/*
 * Runs a lookup record search for one maintenance work area through cFetchLookUpList. Query first
 * passes mode 1 and falls back to mode 2 when that finds nothing. Criteria, ActiveValuesOnly and
 * UseTopCount are passed through unchanged and can be set before Query is called.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

public class cMaintLookUpQuerySearch : IQuerySearch
{
    public cMaintLookUpQuerySearch(ICoreController coreController, cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
    {
        MaintenanceWorkAreaTypeAttributes = maintenanceWorkAreaTypeAttributes;
        // Reads the same attribute key as LOOKUP_ID, so the search name and the queried lookup ID
        // come from one value.
        SearchName = "Look" + maintenanceWorkAreaTypeAttributes["7"];
        TitleHeader = " Look Up Record Search ";
        Criteria = "";
        CoreController = coreController;
    }

    private cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }
    private ICoreController CoreController { get; set; }
    private const string LOOKUP_ID = "7";

    #region "properties"

    public string SearchName { get; private set; }
    public string TitleHeader { get; set; }
    public string Criteria { get; set; }
    public bool ActiveValuesOnly { get; set; }
    public bool UseTopCount { get; set; }
    #endregion

    #region "public methods"

    /// <summary>
    /// If the mode 1 call returns null, or its first table has zero rows, the mode 2 DataSet is
    /// returned instead. A mode 1 set with at least one row is returned as it is.
    /// </summary>
    public DataSet Query()
    {
        DataSet l_dsRecordKeys = cFetchLookUpList.Execute(CoreController, 1, cCommonMethods.ParseLong(MaintenanceWorkAreaTypeAttributes[LOOKUP_ID]), MaintenanceWorkAreaTypeAttributes, Criteria, "", ActiveValuesOnly, UseTopCount);

        using (l_dsRecordKeys)
        {
            if (l_dsRecordKeys == null || l_dsRecordKeys.Tables[0].Rows.Count == 0)
            {
                return cFetchLookUpList.Execute(CoreController, 2, cCommonMethods.ParseLong(MaintenanceWorkAreaTypeAttributes[LOOKUP_ID]), MaintenanceWorkAreaTypeAttributes, Criteria, "", ActiveValuesOnly, UseTopCount);
            }
            return l_dsRecordKeys;
        }
    }
    #endregion
}
