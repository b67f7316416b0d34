using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// MHRS module C. It shares the MHRS verify and file-create codes of its sibling MHRSS; the factory gives both the same trigger and grouper.
    /// </summary>
    internal class ModuleMHRSC : ModuleMHRSS
    {
        internal ModuleMHRSC(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper)
        {
        }
    }
}
