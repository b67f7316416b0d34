/*
 * Creates a core controller and initializes it for the given data source, server and database,
 * with module id "7" and no console login. It returns null when the filing area is still
 * initializing or has failed to initialize. Initialize maps every other status to SUCCESS, so
 * Execute returns the controller for all remaining outcomes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.AutoBatchWorker.Domain
{
    internal static class InitializeWinRecs
    {
        public static ICoreController Execute(bool force, eDataSource dataSource, string serverName, string databaseName)
        {
            var coreController = new cCoreController();

            var initializeStatus = Initialize(coreController, force, dataSource, serverName, databaseName);

            switch (initializeStatus)
            {
                // Only these two filing-area statuses produce null instead of the controller.
                case eCoreInitializeStatus.FILINGAREA_INIT_INPROGRESS:
                case eCoreInitializeStatus.FILINGAREA_INIT_FAILURE:
                    { return null; }
            }

            return coreController;
        }

        private static eCoreInitializeStatus Initialize(ICoreController coreController, bool force, eDataSource dataSource, string serverName, string databaseName)
        {
            var result = coreController.Initialize(filingAreaOnly: false,
                                                   logInType: eLogInType.NONE_CONSOLE,
                                                   force: force,
                                                   dataSource: dataSource,
                                                   server: serverName,
                                                   database: databaseName,
                                                   moduleId: "7").CoreInitializeStatus;

            // Any status other than the two filing-area ones becomes SUCCESS.
            return result switch
            {
                eCoreInitializeStatus.FILINGAREA_INIT_INPROGRESS => eCoreInitializeStatus.FILINGAREA_INIT_INPROGRESS,
                eCoreInitializeStatus.FILINGAREA_INIT_FAILURE => eCoreInitializeStatus.FILINGAREA_INIT_FAILURE,
                _ => eCoreInitializeStatus.SUCCESS,
            };
        }
    }
}
