using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// MHRS admission module. MHRSQ's code already reads the MHRSA keys and defaults (cDefaultChartMHRSA), so MHRSA takes its rules from it.
    /// </summary>
    internal class ModuleMHRSA : ModuleMHRSQ
    {
        internal ModuleMHRSA(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper)
        {
        }
    }
}
