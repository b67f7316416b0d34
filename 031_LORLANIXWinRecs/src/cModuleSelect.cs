/*
 * Lets the user pick a module from a list and opens it through cModuleCreate; returns null when
 * the pick is None.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cModuleSelect
    {
        public static IModule Execute(ICoreController coreController)
        {
            eModuleID moduleID = cModuleListSelect.Execute(coreController);
            if(moduleID != eModuleID.None)
            {
                return cModuleCreate.Execute(coreController, moduleID);
            }
            return null;
        }
    }
}
