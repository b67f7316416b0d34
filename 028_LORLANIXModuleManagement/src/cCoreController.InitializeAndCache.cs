/*
 * Sets up a logged-in session and keeps its cached data current. Initialize builds the data access
 * layer and shared singletons, starts loading lookups in the background, and loads the user and
 * profile into CoreControlDetail. It then derives per-user objects from them, records the login,
 * and clears the user's leftover record and batch locks. The refresh methods reload profile or
 * lookup data only when the stored cache status for the current login type reports it dirty, and
 * mark it clean afterwards. Initialize must run first, since the refresh methods read LogInType
 * and User from CoreControlDetail.
 */
using System;
using System.Threading.Tasks;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    public partial class cCoreController
    {
        public ICoreControlDetail CoreControlDetail { get; private set; }

        public ICoreInitializeResult Initialize(bool debug,
                                                eLogInType logType,
                                                bool force,
                                                eDataSource dataSource,
                                                string server,
                                                string database,
                                                string userID)
        {
            // Converts the text ID with cCommonMethods.ParseLong and delegates to the long
            // overload, so both entry points run the same steps.
            return Initialize(debug,
                              logType,
                              force,
                              dataSource,
                              server,
                              database,
                              cCommonMethods.ParseLong(userID));
        }

        public ICoreInitializeResult Initialize(bool debug,
                                                eLogInType logType,
                                                bool force,
                                                eDataSource dataSource,
                                                string server,
                                                string database,
                                                long userID)
        {
            // LogInType is stored first because the refresh methods later reuse it to look up
            // cache status and to reload the profile.
            CoreControlDetail.LogInType = logType;

            var result = new cCoreInitializeResult();

            // Data access is created before any step that may query the database, including the
            // background lookup load and LoadProfile.
            cDataAccessFactory.Create(force, dataSource, server, database);
            cVersion.CreateInstance();
            cMessageMasterList.CreateInstance();

            // Runs as a long-running task that is not awaited, so lookup loading overlaps the
            // profile load below and Initialize can return before it finishes.
            PreLoadCachedLookUps();
            // Must come before the next assignments, which read the User and Profile set here;
            // those casts assume CoreControlDetail holds a cCoreControlDetail.
            LoadProfile(logType, userID);

            ((cCoreControlDetail)CoreControlDetail).UserModuleOperations = cModuleOperationsFactory.Create(CoreControlDetail.User.UserModuleOperations, CoreControlDetail.Profile.ProfileCDKey);
            ((cCoreControlDetail)CoreControlDetail).StringResource = cStringResourceFactory.Create(CoreControlDetail.Profile);
            ((cCoreControlDetail)CoreControlDetail).VisitHistoryFields = new cVisitHistoryFields(eVisitHistoryType.Basic, CoreControlDetail.User.UserProfile.RoleID);
            ((cCoreControlDetail)CoreControlDetail).VisitHistoryFieldsFull = new cVisitHistoryFields(eVisitHistoryType.Full, CoreControlDetail.User.UserProfile.RoleID);

            CoreControlDetail.UserLogInTrack.Insert(CoreControlDetail.User);
            // The masked literal is passed in the audit entry where a password value would go.
            cLogInAudit.Insert(1, CoreControlDetail.User.UserName, "*****");

            // Clearing locks held under this user releases records and batches left locked under
            // the same user before this login.
            cRecordLock.Clear(CoreControlDetail.User);
            cBatchLock.Clear(CoreControlDetail.User);

            // Pass is the only status set here; a failing earlier step throws out of Initialize
            // rather than producing another status.
            result.CoreInitializeStatus = eCoreInitializeStatus.Pass;

            cCalculateDaysLogin.Execute(logType, CoreControlDetail.User.UserID);

            return result;
        }

        public void RefreshAllCache()
        {
            RefreshProfileCache();
            RefreshLookUpCache();
        }

        public void RefreshProfileCache()
        {
            RefreshCache(eCacheType.Profile, () =>
            {
                LoadProfile(CoreControlDetail.LogInType, CoreControlDetail.User.UserID);
            });
        }

        public void RefreshLookUpCache()
        {
            RefreshCache(eCacheType.LookUps, () =>
            {
                    CachedLookUps.GetInstance().RefreshCache();
            });
        }

        private void LoadProfile(eLogInType logType, long userID)
        {
            ((cCoreControlDetail)CoreControlDetail).User = cUserFactory.Create(logType, userID);
            ((cCoreControlDetail)CoreControlDetail).Profile = cProfileFactory.Create(CoreControlDetail.User);
        }

        private void PreLoadCachedLookUps()
        {
            var action = new Action(() => { CachedLookUps.GetInstance().PreLoadCache(); });
            Task.Factory.StartNew(action, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Only dirty caches are reloaded. If refreshAction throws, the status is not set clean, so
        /// the next call tries the reload again.
        /// </summary>
        private void RefreshCache(eCacheType cacheType, Action refreshAction)
        {
            if (CacheStatusIsDirty(cacheType))
            {
                refreshAction();
                SetCacheStatusClean(cacheType);
            }
        }

        private bool CacheStatusIsDirty(eCacheType cacheType)
        {
            return cGetProfileRefreshCacheStatus.Execute(CoreControlDetail.LogInType, cacheType);
        }

        private void SetCacheStatusClean(eCacheType cacheType)
        {
            cSetProfileRefreshCacheStatus.Execute(CoreControlDetail.LogInType, cacheType);
        }
    }
}
