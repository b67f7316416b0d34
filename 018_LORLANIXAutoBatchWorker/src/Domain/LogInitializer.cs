/*
 * Sets up file logging once. If the shared log is not yet initialized, it adds an INFO-level file
 * target under the common application data folder's LORLANIX\AutoBatch subfolder and then
 * initializes the log factory. Later calls change nothing.
 */
using System;
using System.IO;
using LORLANIX.Utils.Logging;

namespace LORLANIX.AutoBatchWorker.Domain
{
    public static class LogInitializer
    {
        public static void InitializeLogging()
        {
            // SpecialFolderOption.Create makes sure the common application data folder exists; the
            // subfolder is only combined into the path here.
            var logDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.Create), @"LORLANIX\AutoBatch");

            if (!Utils.Logging.Log.IsInitialized)
            {
                var newTarget = Utils.Logging.Log.Configuration.AddTarget(LogTargetType.FILE, LogLevelType.INFO);
                newTarget.LogDir = logDirectory; //! this must be done before the LogConfig is initialized
                newTarget.Name = "LORLANIX WinRecs 3 Auto Batch";
                Utils.Logging.Log.LogFactory.Initialize();
            }
        }
    }
}
