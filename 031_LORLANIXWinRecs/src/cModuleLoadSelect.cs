/*
 * Picks an IModule from a module collection for a given module ID through a module-load selection
 * form. When the form reports one module, it is returned at once; when several, the dialog is
 * shown modally and its choice returned; any other case returns null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;

namespace LORLANIX.WinRecs
    {
    internal static class cModuleLoadSelect
        {
        /// <summary>
        /// Holds the form from the latest call; GetModuleActionSelectType must assign it before
        /// Execute reads its Module.
        /// </summary>
        private static fModuleLoadSelect moduleLoadSelect;

        #region Execute
        public static IModule Execute(IModules modules, eModuleID moduleID)
            {
            eModuleActionSelectType moduleActionSelectType = GetModuleActionSelectType(modules, moduleID);

            switch (moduleActionSelectType)
                {
                case eModuleActionSelectType.Module:
                    return moduleLoadSelect.Module;
                case eModuleActionSelectType.Modules:
                    moduleLoadSelect.ShowDialog();
                    return moduleLoadSelect.Module;
                default:
                    return null;
                }
            }
        #endregion Execute

        #region GetModuleActionSelectType
        private static eModuleActionSelectType GetModuleActionSelectType(IModules modules, eModuleID moduleID)
            {
            moduleLoadSelect = new fModuleLoadSelect(modules);
            return moduleLoadSelect.Execute(moduleID);
            }
        #endregion GetModuleActionSelectType
        }
    }
