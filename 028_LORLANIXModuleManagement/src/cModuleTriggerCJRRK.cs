/*
 * Field trigger handler that reacts to nothing: Execute returns false for any trigger.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleTriggerCJRRK : IModuleTrigger
    {
        internal cModuleTriggerCJRRK()
        {
        }

        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            return false;
        }
    }
}
