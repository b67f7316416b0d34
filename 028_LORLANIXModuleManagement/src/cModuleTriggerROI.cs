/*
 * Gives the ROI module a field trigger that does nothing and always reports false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleTriggerROI : IModuleTrigger
    {
        internal cModuleTriggerROI()
        {
        }

        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            return false;
        }
    }
}
