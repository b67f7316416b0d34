/*
 * Handles each field trigger, of whatever kind, by recalculating the module through its grouper,
 * and returns true when a grouper is attached or false when none is.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ModuleManagement
{
    #region Module Trigger Class

    internal class ModuleTriggerMHRS : IModuleTrigger
    {
        internal ModuleTriggerMHRS()
        {
        }

        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            if (module.ModuleGrouper != null)
            {
                module.ModuleGrouper.Calculate(module);
                return true;
            }

            return false;
        }
    }

	#endregion

}
