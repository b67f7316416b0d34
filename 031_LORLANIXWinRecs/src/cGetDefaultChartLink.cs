/*
 * Opens a modal search window for linking a record. The window uses the module's own join table,
 * link and encounter key names, extra criteria and create-new flag, and is limited to one base
 * module of the module's family. Returns the user's selection, or null for a null module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    internal static class cGetDefaultChartLink
    {
        public static cSearchResult Execute(ICoreController coreController, IModule module)
        {
            if(null == module) return null;

            fFind window = new fFind(coreController, module.ModuleDataAccess.JoinSearchTableF5, module.ModuleDataAccess.LinkKeyName, module.ModuleDataAccess.EnctrKeyName, module.ModuleDataAccess.ExtraSearchCriteriaF5, module.ModuleDataAccess.CanCreateNewChartF5);
            // VALREFEN, CCRS, IRRS and MHRS each map to a fixed base module ID; any other type
            // passes None.
            window.OnlyModuleID = GetLinkBaseModule(module);

            window.ShowDialog();
            // The result is read before Dispose so the caller still has it after the window is
            // released.
            cSearchResult result = window.SearchResult;
            window.Dispose();
            System.GC.Collect();

            return result;
        }

        private static eModuleID GetLinkBaseModule(IModule module)
        {
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.VALREFEN:
                    return eModuleID.CurrentVALREFEN_Admit;

                case eModuleType.CCRS:
                    return eModuleID.CurrentCCRS_08;

                case eModuleType.IRRS:
                    return eModuleID.CurrentIRRS_01;

                case eModuleType.MHRS:
                    return eModuleID.CurrentMHRSA;

                default:
                    return eModuleID.None;
            }
        }
    }
}
