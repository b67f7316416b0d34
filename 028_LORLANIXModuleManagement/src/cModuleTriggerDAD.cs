/*
 * Module trigger that reruns the module's grouper calculation each time it fires, if a grouper is
 * attached.
 */
using LORLANIX.ClassInterfaces;       
namespace LORLANIX.ModuleManagement
{
    internal class cModuleTriggerDAD : IModuleTrigger
    {
        internal cModuleTriggerDAD()
        {

        }

        /// <summary>
        /// fieldTrigger is ignored; the result reports only whether Calculate ran.
        /// </summary>
        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            if (module.ModuleGrouper !=null)
            {
                module.ModuleGrouper.Calculate(module);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    
}
