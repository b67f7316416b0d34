/*
 * Builds a module-list selection form for the core controller, asks it which selection case
 * applies, and returns the chosen module ID. A single module is returned without showing the
 * dialog, several are offered through a modal dialog first, and any other case yields
 * eModuleID.None.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
    {
    internal static class cModuleListSelect
        {
        /// <summary>
        /// Set by GetModuleActionSelectType and read afterwards by Execute, so the form must be
        /// created before its ModuleID is read; each call replaces it.
        /// </summary>
        private static fModuleListSelect moduleListSelect;

        #region Execute
        public static eModuleID Execute(ICoreController coreController)
            {
            eModuleActionSelectType moduleActionSelectType = GetModuleActionSelectType(coreController);

            switch (moduleActionSelectType)
                {
                case eModuleActionSelectType.Module:
                    return moduleListSelect.ModuleID;
                case eModuleActionSelectType.Modules:
                    moduleListSelect.ShowDialog();
                    return moduleListSelect.ModuleID;
                case eModuleActionSelectType.NoModule:
                default:
                    return eModuleID.None;
                }
            }
        #endregion Execute

        #region GetModuleActionSelectType
        private static eModuleActionSelectType GetModuleActionSelectType(ICoreController coreController)
            {
            moduleListSelect = new fModuleListSelect(coreController);
            return moduleListSelect.Execute();
            }
        #endregion GetModuleActionSelectType
        }
    }
