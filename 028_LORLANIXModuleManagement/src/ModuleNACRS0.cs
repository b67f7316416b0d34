using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// NACRS0 record module (id from the factory's module element). It shares the NACRS field set, edits and status codes of its sibling NACRS1, which the factory also builds without a grouper.
    /// </summary>
    internal class ModuleNACRS0 : ModuleNACRS1
    {
        internal ModuleNACRS0(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper)
        {
        }
    }
}
