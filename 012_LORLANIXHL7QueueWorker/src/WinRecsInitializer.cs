/*
 * Creates a core controller, initializes it for HL7 login with the given force flag, data source,
 * server and database, and hands it back to the caller, or null if initialization reports Fail.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.HL7.QueueWorker
{
    internal static class WinRecsInitializer
    {
        /// <summary>
        /// Callers must check for null; a non-null result is a controller whose initialization did
        /// not report Fail.
        /// </summary>
        public static ICoreController Execute(bool force, eDataSource dataSource, string serverName, string databaseName)
        {
            ICoreController ret = new cCoreController();

            eCoreInitializeStatus initializeStatus = InitializeWinRecs(ret, force, dataSource, serverName, databaseName);
            if (initializeStatus == eCoreInitializeStatus.Fail
                || initializeStatus == eCoreInitializeStatus.Fail)
            {
                return null;
            }

            return ret;
        }

        private static eCoreInitializeStatus InitializeWinRecs(ICoreController coreController, bool force, eDataSource dataSource, string serverName, string databaseName)
        {
            // Only the status of the initialization result is kept; any value other than Fail
            // falls through to Pass.
            eCoreInitializeStatus ret = coreController.Initialize(false, eLogInType.HL7, force, dataSource, serverName, databaseName, "6").CoreInitializeStatus;

            if (ret == eCoreInitializeStatus.Fail)
            {
                return eCoreInitializeStatus.Fail;
            }

            if (ret == eCoreInitializeStatus.Fail)
            {
                return eCoreInitializeStatus.Fail;
            }

            return eCoreInitializeStatus.Pass;
        }
    }
}
