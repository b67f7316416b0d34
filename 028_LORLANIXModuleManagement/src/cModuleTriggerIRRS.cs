using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleTriggerIRRS : IModuleTrigger
    {
        internal cModuleTriggerIRRS() { }

        /// <summary>
        /// Executes a trigger
        /// </summary>
        /// <param name="fieldTrigger">Field trigger type</param>
        /// <param name="module">Module</param>
        /// <returns>If trigger occurs or not</returns>
        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            // With no grouper, nothing is calculated and the method returns false. The trigger
            // type is not used.
            if (module.ModuleGrouper != null)
            {
                module.ModuleGrouper.Calculate(module);
                return true;
            }
            
            return false;
        }
    }
}
