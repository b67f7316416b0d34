using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.AutoBatchWorker
{
  internal static class InitializeWinRecs
  {
    /// <summary>
    /// Returns null on connection or table-update failure, otherwise the initialised controller.
    /// </summary>
    public static ICoreController Execute(bool force, eDataSource dataSource, string serverName, string databaseName)
    {
      var coreController = new cCoreController();
      eCoreInitializeStatus status = Initialize(coreController, force, dataSource, serverName, databaseName);

      switch (status)
      {
        case eCoreInitializeStatus.ConnectionFailed:
        case eCoreInitializeStatus.TableUpdateFailed:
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
      // Logs in as a batch session without SQL debugging.
      eCoreInitializeStatus status = coreController.Initialize(sqlDebug: false, 
          eLogInType.Batch, 
          forceInitialize: force, 
          dataSource: dataSource, 
          serverName: serverName, 
          databaseName: databaseName, 
          service: "7"
          ).CoreInitializeStatus;

      switch (status)
      {
        case eCoreInitializeStatus.ConnectionFailed:
          return eCoreInitializeStatus.ConnectionFailed;
        case eCoreInitializeStatus.TableUpdateFailed:
          return eCoreInitializeStatus.TableUpdateFailed;
        // Every status other than the two failures is treated as success.
        default:
          return eCoreInitializeStatus.ConnectionSuccessful;
      }
    }
  }
}
