/*
 * Drives start-up of the edit-engine session and exposes the module-handling members of
 * ICoreController. Initialize runs a fixed chain of steps: data access, version check,
 * authentication, user, profile, string resources and module permissions. Each step feeds the next
 * through the shared cEditEngineControlDetail, and the chain stops at the first failure with a
 * Fail result and that step's message. Only after every step succeeds are the user's
 * cRecordLockUDE entries cleared and Pass returned. Module creation, lookup and removal are
 * delegated to the Modules field.
 */
using System;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public class cEditEngineController : ICoreController
    {
        public cEditEngineController()
        {
            CoreControlDetail = new cEditEngineControlDetail();
            Modules = null;
        }

        private IModules Modules { get; set; }

        public ICoreControlDetail CoreControlDetail { get; private set; }

        /// <summary>
        /// The steps run in dependency order: the authenticated key loads the user, the user loads
        /// the profile, the profile loads the string resources, and the user and profile together
        /// load the permissions. The interface properties have no setters, so each assignment casts
        /// CoreControlDetail to the concrete class. The debug, logType and force arguments are not
        /// read here.
        /// </summary>
        public ICoreInitializeResult Initialize(bool debug, eLogInType logType, bool force, eDataSource dataSource, string server, string database, string userID)
        {
            // The result's constructor starts it as Fail with an empty message, and Pass is set
            // only at the very end.
            ICoreInitializeResult result = new cEditEngineInitializeResult();

            string message;
            // Each step helper reports failure by returning a non-empty message, so any text at
            // all ends initialization with that text as the reason.
            message = cInitDataAccessEE.Execute(dataSource, server, database);
            if (message.Length > 0)
            {
                result.CoreInitializeStatus = eCoreInitializeStatus.Fail;
                result.CoreInitializeMessage = message;
                return result;
            }

            message = cInitVersionEE.Execute();
            if (message.Length > 0)
            {
                result.CoreInitializeStatus = eCoreInitializeStatus.Fail;
                result.CoreInitializeMessage = message;
                return result;
            }

            // userKey is passed by ref so the authentication step can supply the key that
            // cInitUserEE uses next.
            long userKey = -1;
            message = cInitAuthenticateUserEE.Execute(ref userKey, userID);
            if (message.Length > 0)
            {
                result.CoreInitializeStatus = eCoreInitializeStatus.Fail;
                result.CoreInitializeMessage = message;
                return result;
            }

            ((cEditEngineControlDetail)CoreControlDetail).User = cInitUserEE.Execute(userKey);
            // A loader that returns null counts as a failed step, and every later step depends on
            // this value, so the chain stops here.
            if (CoreControlDetail.User == null)
            {
                result.CoreInitializeStatus = eCoreInitializeStatus.Fail;
                result.CoreInitializeMessage = "Failed to load user account.";
                return result;
            }

            ((cEditEngineControlDetail)CoreControlDetail).Profile = cInitProfileEE.Execute(CoreControlDetail.User);
            if (CoreControlDetail.Profile == null)
            {
                result.CoreInitializeStatus = eCoreInitializeStatus.Fail;
                result.CoreInitializeMessage = "Failed to load hospital profile.";
                return result;
            }

            ((cEditEngineControlDetail)CoreControlDetail).StringResource = cInitStringResourceEE.Execute(CoreControlDetail.Profile);
            if (CoreControlDetail.StringResource == null)
            {
                result.CoreInitializeStatus = eCoreInitializeStatus.Fail;
                result.CoreInitializeMessage = "Failed to load system string resource list.";
                return result;
            }

            ((cEditEngineControlDetail)CoreControlDetail).UserModuleOperations = cInitModuleOperationAccessEE.Execute(CoreControlDetail.User, CoreControlDetail.Profile);
            if (CoreControlDetail.UserModuleOperations == null)
            {
                result.CoreInitializeStatus = eCoreInitializeStatus.Fail;
                result.CoreInitializeMessage = "Failed to load user module access permissions.";
                return result;
            }

            // This line is reached only once every load step has passed, and it clears the
            // cRecordLockUDE entries for the loaded user.
            cRecordLockUDE.Clear(CoreControlDetail.User);

            result.CoreInitializeStatus = eCoreInitializeStatus.Pass;

            return result;
        }

        public void RefreshAllCache()
        {
        }

        public void RefreshProfileCache()
        {
        }

        public void RefreshLookUpCache()
        {
        }

        public IModule CreateProfileModule(eModuleOwner moduleOwner, eModuleID moduleID)
        {
            return null;
        }

        public IModule CreateModule(eModuleOwner moduleOwner, long userID, eModuleID moduleID)
        {
            // moduleOwner is not used, and false is always passed as the third argument to
            // Modules.CreateObject.
            return Modules.CreateObject(userID, moduleID, false);
        }

        /// <summary>
        /// Retrieve the desired module if one is currently loaded otherwise return null.
        /// </summary>
        public IModule GetModule(eModuleOwner moduleOwner, eModuleID moduleID)
        {
            // moduleOwner is ignored, so the lookup is by module ID alone through Modules.Include.
            return Modules.Include(moduleID);
        }

        /// <summary>
        /// Retrieve the desired module if one is currently loaded otherwise return null.
        /// </summary>
        public IModule GetModule(eModuleOwner moduleOwner, eModuleID moduleID, long recordKey)
        {
            return null;
        }

        public void SelectHospitalLink(long linkID)
        {
        }

        public void ShowAllHospitalLinks()
        {
        }

        public void ResetHospitalLinks()
        {
        }

        public bool CheckOpenRecord(IModule module, long recordKey)
        {
            return false;
        }

        public void CloseModule(IModule module)
        {
            Modules.Remove(module);
        }

        public IEnumerable<IModule> FindModules(Predicate<IModule> filter)
        {
            // Filtering over the loaded modules is not supported, so every call throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
