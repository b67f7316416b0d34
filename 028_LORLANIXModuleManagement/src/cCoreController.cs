/*
 * Part of the core controller. Each instance gets its own session detail and an empty module
 * dictionary, and all instances share one logger. The static Create factory builds a controller,
 * runs Initialize for the WinRecs login type, and returns the controller, or null when
 * initialization reports Fail.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.ModuleManagement
{
    public partial class cCoreController : ICoreController
    {
        /// <summary>
        /// A single logger is shared by every controller instance.
        /// </summary>
        private static readonly ILogger logger = Log.GetLogger();

        public cCoreController()
        {
            CoreControlDetail = new cCoreControlDetail();

            // Keyed by eModuleID, so each module can appear at most once.
            ModulesList = new Dictionary<eModuleID, cModules>();
        }

        public static ICoreController Create(bool force,
                                             eDataSource dataSource,
                                             string serverName,
                                             string databaseName,
                                             string userID)
        {
            ICoreController coreController = new cCoreController();

            // The first argument is fixed at false and the login type at WinRecs. The force flag
            // and the connection details come from the caller.
            var initializeResult = coreController.Initialize(false,
                                                             eLogInType.WinRecs,
                                                             force,
                                                             dataSource,
                                                             serverName,
                                                             databaseName,
                                                             userID);

            // A Fail status returns null, so callers must check the result for null before using
            // it.
            return initializeResult.CoreInitializeStatus == eCoreInitializeStatus.Fail ||
                   initializeResult.CoreInitializeStatus == eCoreInitializeStatus.Fail ? null : coreController;
        }
    }
}
