/*
 * Opens the find window and returns the result the user chose, or null when the login check fails
 * or nothing was chosen.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs;

internal static class cRecordFind
{
    public static cSearchResult Execute(ICoreController coreController, IModule module)
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return null; }

        eModuleID moduleID = eModuleID.None;
        IModuleExtraSearchTables extraSearchTables = null;

        // With a null module the window opens with moduleID None and no extra search tables.
        if (module != null) { moduleID = module.ModuleElement.ModuleID; extraSearchTables = module.ModuleDataAccess.ExtraSearchCriteriaF4; }

        cSearchResult searchResult = null;
        fFind findWindow = new fFind(coreController, "", "", "", extraSearchTables, false);
        // For the central patient index module the window is limited to that module alone.
        if ((module != null) && (module.ModuleElement.ModuleID == eModuleID.CentralPatientIndex)) { findWindow.OnlyModuleID = eModuleID.CentralPatientIndex; }
        findWindow.DefaultModuleID = moduleID;
        findWindow.ShowDialog();
        // The result is read before Dispose so it is still available after the window is released.
        searchResult = findWindow.SearchResult;
        findWindow.Dispose();

        GC.Collect();

        return searchResult;
    }
}
