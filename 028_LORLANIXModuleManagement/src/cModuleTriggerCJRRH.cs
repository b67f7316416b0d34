/*
 * Field trigger handler that acts on no trigger: Execute returns false for every call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleTriggerCJRRH : IModuleTrigger
    {
        internal cModuleTriggerCJRRH()
        {
        }

        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            return false;
        }
    }
}
