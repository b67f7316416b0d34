/*
 * Module trigger that acts on no field trigger: Execute returns false for every trigger and
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleTriggerZENVAFEN : IModuleTrigger
    {
        internal cModuleTriggerZENVAFEN() { }

        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            return false;
        }
    }
}
