/*
 * Implements the module trigger hook for volume records; Execute returns false for every trigger
 * and module.
 */
using C = LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleTriggerVOL : C.IModuleTrigger
    {
        internal cModuleTriggerVOL()
        {

        }
        public bool Execute(C.eFieldTrigger fieldTrigger, C.IModule module)
        {
            return false;
        }
    }
}
