using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// VALREFEN post-assessment module. It shares the field set, verify and file-create codes of its sibling follow-up assessment (NRSF); the factory gives both the same trigger and grouper.
    /// </summary>
    internal class ModuleNRSP : ModuleNRSF
    {
        internal ModuleNRSP(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper)
        {
        }
    }
}
