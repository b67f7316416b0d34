/*
 * Acts as a module trigger that hands trigger events to the module's grouper for recalculation.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.ModuleManagement
{
    internal class cModuleTriggerNACRS : IModuleTrigger
    {

        internal cModuleTriggerNACRS()
        {}

        #region IModuleTrigger Members

        /// <summary>
        /// The field trigger value is not read. True means the grouper ran, and false means the
        /// module has no grouper.
        /// </summary>
        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            if (module.ModuleGrouper != null) 
            {
                module.ModuleGrouper.Calculate(module);
                return true;
            }
            return false;
        }
        #endregion

    }


}
