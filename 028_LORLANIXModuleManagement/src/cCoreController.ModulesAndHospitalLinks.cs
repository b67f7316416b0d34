/*
 * Hands out modules from the per-ID pools and pushes hospital link changes to the user and to
 * pooled modules. The Create methods always add a new module marked InUse, while GetModule first
 * prunes dead modules and tries to reuse an idle one before adding. FindModules lazily yields
 * modules with a loaded record that pass a caller's filter. The hospital link methods update the
 * user's links first and then the record links of each module in every pool.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.ModuleManagement
{
    public partial class cCoreController
    {
        public IModule CreateProfileModule(eModuleOwner moduleOwner, eModuleID moduleID)
        {
            // Unlike GetModule, no reuse is tried here; the pool always grows by one.
            var module = this[moduleID].CreateProfileModule(moduleID);
            module.ModuleOwner = moduleOwner;
            module.ModuleState = eModuleState.InUse;

            return module;
        }

        public IModule CreateModule(eModuleOwner moduleOwner, long userID, eModuleID moduleID)
        {
            var module = this[moduleID].CreateModule(userID, moduleID);
            module.ModuleOwner = moduleOwner;
            module.ModuleState = eModuleState.InUse;

            return module;
        }

        public IModule GetModule(eModuleOwner moduleOwner, eModuleID moduleID)
        {
            RemoveDeadModules();
            var module = FindModule(moduleOwner, moduleID);

            if (module == null)
            {
                // Include adds a module to the pool when no existing one qualified.
                module = this[moduleID].Include(moduleID);
            }

            // Only non-Profile owners claim the module; for Profile the owner and state stay as
            // they were found.
            if (moduleOwner != eModuleOwner.Profile &&
                moduleOwner != eModuleOwner.Profile &&
                moduleOwner != eModuleOwner.Profile)
            {
                module.ModuleOwner = moduleOwner;
                module.ModuleState = eModuleState.InUse;
            }

            return module;
        }

        public IModule GetModule(eModuleOwner moduleOwner, eModuleID moduleID, long recordKey)
        {
            // A module already showing the record is returned as is, whatever its state or owner,
            // and is not claimed; otherwise the lookup falls back to the two-argument GetModule.
            foreach (var module in this[moduleID])
            {
                if (module.ModuleDataAccess.RecordKey == recordKey)
                {
                    return module;
                }
            }

            return GetModule(moduleOwner, moduleID);
        }

        public IEnumerable<IModule> FindModules(Predicate<IModule> filter)
        {
            // Iteration is deferred until the caller enumerates; adding pool entries through the
            // indexer meanwhile changes the dictionary and makes the enumeration throw.
            foreach (var modules in ModulesList.Values)
            {
                foreach (var module in modules)
                {
                    // Modules with no record (key 0) are skipped without calling the filter.
                    if (module.ModuleDataAccess.RecordKey != 0 &&
                        filter(module))
                    {
                        yield return module;
                    }
                }
            }
        }

        public void SelectHospitalLink(long linkID)
        {
            CoreControlDetail.User.UserHospitalProfileLinks.SelectLink(linkID);

            foreach (KeyValuePair<eModuleID, cModules> moduleKeyValuePair in ModulesList)
            {
                foreach (IModule module in moduleKeyValuePair.Value)
                {
                    // Every pooled module, idle ones included, gets the same link selection as the
                    // user, so open records follow the user's chosen link.
                    module.ModuleElement.RecordProfileLinks.SelectHospitalLink(linkID);
                }
            }
        }

        public void ShowAllHospitalLinks()
        {
            CoreControlDetail.User.UserHospitalProfileLinks.ShowAllLinks();

            foreach (var moduleKeyValuePair in ModulesList)
            {
                foreach (var module in moduleKeyValuePair.Value)
                {
                    module.ModuleElement.RecordProfileLinks.ShowAllHospitalLinks();
                }
            }
        }

        public void ResetHospitalLinks()
        {
            CoreControlDetail.User.UserHospitalProfileLinks.ResetLinks();

            foreach (var moduleKeyValuePair in ModulesList)
            {
               foreach (var module in moduleKeyValuePair.Value)
                {
                    module.ModuleElement.RecordProfileLinks.ResetHospitalLinks();
                }
            }
        }
    }
}
