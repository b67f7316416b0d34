/*
 * Sets up text logging in CommonApplicationData\LORLANIX\AutoBatch, the same base folder that
 * staging uses. Once the logger is initialized, further calls do nothing.
 */
using System;
using LORLANIX.Utils.Logging;
using Log  = LORLANIX.Utils.Logging.Log;

namespace LORLANIX.AutoBatchWorker
{
  public static class LogInitializer
  {
    public static void InitializeLogging()
    {
      var logDir = System.IO.Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData,
          Environment.SpecialFolderOption.Create),
        @"LORLANIX\AutoBatch");

      // Without this check a second call would add a second text target.
      if (!Log.IsInitialized)
      {
        var target = Log.Configuration.AddTarget(LogTargetType.Text, LogLevelType.Normal);
        target.LogDir = logDir;
        target.Name = "LORLANIX WinRecs 3 Auto Batch";
        Log.LogFactory.Initialize();
      }
    }
  }
}
