/*
 * Checks whether a record is already open in another module, and returns modules to their pool
 * when closed. Visit history modules are checked against the VisitHistory pool; other types
 * against their own module ID. Closing either drops the module from its pool or releases it for
 * reuse, depending on pool size.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    public partial class cCoreController
    {
        public bool CheckOpenRecord(IModule module, long recordKey)
        {
            // The module's own key is passed on so it is not counted as holding the record against
            // itself.
            switch(module.ModuleElement.ModuleType)
            {
                case eModuleType.VHIST:

                    return CheckModuleOpenRecord(eModuleType.VHIST, eModuleID.VisitHistory, module.ModuleKey, recordKey) ||
                           CheckModuleOpenRecord(eModuleType.VHIST, eModuleID.VisitHistory, module.ModuleKey, recordKey);

                case eModuleType.None: // VisitNote: no declared module type (its records are visit-history records); kept unreachable

                    return CheckModuleOpenRecord(eModuleType.VHIST, eModuleID.VisitHistory, module.ModuleKey, recordKey) ||
                           CheckModuleOpenRecord(eModuleType.VHIST, eModuleID.VisitHistory, module.ModuleKey, recordKey) ||
                           CheckModuleOpenRecord(eModuleType.VHIST, eModuleID.VisitHistory, module.ModuleKey, recordKey) ||
                           CheckModuleOpenRecord(eModuleType.VHIST, eModuleID.VisitHistory, module.ModuleKey, recordKey);
                default:

                    return CheckModuleOpenRecord(module.ModuleElement.ModuleType, module.ModuleElement.ModuleID, module.ModuleKey, recordKey);
            }
        }

        public void CloseModule(IModule module)
        {
            try
            {
                // A null module or element ends the call with a warning instead of an exception.
                if (module == null)
                {
                    logger.Warning("CloseModule() - The parameter module is null.");
                    return;
                }

                if (module.ModuleElement == null)
                {
                    logger.Warning("CloseModule() - The ModuleElement of module is null.");
                    return;
                }

                var key = module.ModuleElement.ModuleID;

                var modules = this[key];
                if (modules == null)
                {
                    return;
                }

                // Pools keep up to three modules for reuse. With four or more, the closed one is
                // removed, so four becomes three; with three or fewer, Release keeps it pooled.
                if (modules.Count > 3)
                {
                    modules.Remove(module);
                }
                else
                {
                    module.Release();
                }
            }
            catch (Exception exception)
            {
                // Any failure is passed to logger.Exception, and whatever that returns is thrown
                // to the caller.
                throw logger.Exception(exception);
            }
        }
    }
}
