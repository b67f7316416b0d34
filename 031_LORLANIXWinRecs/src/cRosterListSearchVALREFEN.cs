using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs;

/// <summary>
/// Runs the VALREFEN roster list search and lets the user pick one row; it returns null when the user is
/// logged out, the module is not VALREFEN, or there are no rows.
/// </summary>
internal static class cRosterListSearchVALREFEN
{
    public static cSearchResult Execute(ICoreController coreController, IModule module)
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return null; }

        if (module == null || module.ModuleElement.ModuleType != eModuleType.VALREFEN)
        {
            return null;
        }

        cSearchResult searchResult = null;
        cRosterListElements elements = new cRosterListElements(module.CoreController.CoreControlDetail, module.ModuleElement.ModuleType, module.ModuleElement.ModuleID);
        cRosterListSearcherVALREFEN searcher = new cRosterListSearcherVALREFEN(elements);

        using (System.Data.DataSet results = searcher.Query())
        {
            // Only the first table is checked; an empty result means no window is shown.
            if (results == null || results.Tables[0].Rows.Count == 0)
            {
                return null;
            }

            fFindResults findResultsWindow = new fFindResults("fRosterListVALREFEN", coreController, results);
            findResultsWindow.ShowDialog();

            // The window is disposed only when a result was chosen.
            if (findResultsWindow.SearchResult != null)
            {
                searchResult = findResultsWindow.SearchResult;

                findResultsWindow.Dispose();
            }
        }

        return searchResult;
    }
}
