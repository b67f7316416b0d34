/*
 * Creates a cCoreController and starts it as a batch login with the given connection settings.
 * Execute returns the controller unless the start reports Fail, in which case it returns null;
 * Initialize treats every other status as Pass.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.AutoBatchWorker
{
  internal static class InitializeWinRecs
  {
    public static ICoreController Execute(bool force, eDataSource dataSource, string serverName, string databaseName)
    {
      // A new controller is built on each call; nothing here keeps one between calls.
      var coreController = new cCoreController();
      eCoreInitializeStatus status = Initialize(coreController, force, dataSource, serverName, databaseName);

      switch (status)
      {
        case eCoreInitializeStatus.Fail:
          return null;
        default:
          return coreController;
      }
    }

    private static eCoreInitializeStatus Initialize(ICoreController coreController,
      bool force,
      eDataSource dataSource,
      string serverName,
      string databaseName)
    {
      // Every run logs in with the same fixed user ID and with debug turned off.
      eCoreInitializeStatus status = coreController.Initialize(debug: false, 
          eLogInType.Batch, 
          force: force, 
          dataSource: dataSource, 
          server: serverName, 
          database: databaseName, 
          userID: "7"
          ).CoreInitializeStatus;

      // Any status other than Fail becomes Pass, so Execute only has to test for Fail.
      switch (status)
      {
        case eCoreInitializeStatus.Fail:
          return eCoreInitializeStatus.Fail;
        default:
          return eCoreInitializeStatus.Pass;
      }
    }
  }
}
