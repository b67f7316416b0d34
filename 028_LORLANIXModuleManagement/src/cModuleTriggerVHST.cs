/*
 * Field-trigger handler that reacts to nothing: Execute returns false for every trigger and
 * module, and the constructor does no work.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement {
    internal class cModuleTriggerVHST : IModuleTrigger {

        #region Constructor [confirm]
        internal cModuleTriggerVHST() {
        }
        #endregion

        public bool Execute(eFieldTrigger fieldTrigger, IModule module) {
            return false;
        }
    }
}
