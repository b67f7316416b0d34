/*
 * Keeps pools of open modules grouped by module ID and answers lookups over them: finding a
 * reusable module, pruning modules whose element is gone, and checking whether another in-use
 * module already shows a given record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public partial class cCoreController
    {
        private Dictionary<eModuleID, cModules> ModulesList { get; set; }

        /// <summary>
        /// Reading any key creates an empty pool for it, so callers never get null, but every
        /// queried ID gains a dictionary entry.
        /// </summary>
        private cModules this[eModuleID key]
        {
            get
            {
                if (!ModulesList.ContainsKey(key))
                {
                    ModulesList.Add(key, new cModules(this));
                }

                return ModulesList[key];
            }
        }

        private IModule FindModule(eModuleOwner moduleOwner, eModuleID moduleID)
        {
            // An idle module is reused; when the owner is Profile, the first module in the pool is
            // returned whatever its state. Returns null when none qualifies, which GetModule
            // treats as a cue to add one.
            foreach (var module in this[moduleID])
            {
                if (moduleOwner == eModuleOwner.Profile ||
                    moduleOwner == eModuleOwner.Profile ||
                    moduleOwner == eModuleOwner.Profile)
                {
                    return module;
                }

                if (module.ModuleState == eModuleState.Idle)
                {
                    return module;
                }
            }

            return null;
        }

        private void RemoveDeadModules()
        {
            foreach (var modules in ModulesList.Values)
            {
                // ToList iterates over a copy so Remove can change the pool during the loop; each
                // module has its own try so one failure does not stop the sweep.
                foreach (var module in modules.ToList())
                {
                    try
                    {
                        if (module.ModuleElement == null)
                        {
                            logger.Warning("Removed dead module.");
                            modules.Remove(module);
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Exception(exception, "Error removing dead module");
                    }
                }
            }
        }

        private bool CheckModuleOpenRecord(eModuleType moduleType, eModuleID moduleID, Guid moduleKey, long recordKey)
        {
            // A key of 0 means no record is loaded, so it never counts as open elsewhere.
            if (recordKey == 0)
            {
                return false;
            }

            foreach (var module in this[moduleID])
            {
                // The calling module is excluded by ModuleKey. Example: two in-use modules of the
                // same type both on record 42, the caller being one of them, gives true because of
                // the other one.
                if (module.ModuleState == eModuleState.InUse &&
                    module.ModuleKey != moduleKey &&
                    module.ModuleElement.ModuleType == moduleType &&
                    module.ModuleDataAccess.RecordKey == recordKey)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
