/*
 * Filters entries by the target's level and passes their text to a subclass's WriteToLog.
 * Initialize runs under a lock shared by all instances: it stores the retention days, writes
 * startup lines, requests old-log cleanup and then sets IsInitialized. If WriteToLog throws, the
 * code breaks into the debugger when one is attached, then writes the exception details to a
 * timestamped dump file in the temp directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace LORLANIX.Utils.Logging
{
    internal abstract class OutputLogger : ILogWriter
    {
        /// <summary>
        /// Each output kind implements this; any exception it throws is caught by Log instead of
        /// reaching callers.
        /// </summary>
        protected abstract void WriteToLog(LogLevelType type, string thread, string message);

        public string FileName { get; protected set; } = string.Empty;
        public bool IsInitialized { get; private set; } = false;

        /// <summary>
        /// Stays -1 until Initialize stores a non-negative count.
        /// </summary>
        private int daysToKeep = -1;

        private static object thisLock = new object();
        public static ILogger Empty  = new EmptyLogger();

        public OutputLogger(ILogTarget target)
        {
            this.Target = target;
        }

        public virtual void Dispose()
        {
        }

        public void Log(ILogEntry entry)
        {
            // Example: a Warning (4) target writes Error (2) entries but skips Normal (5) ones.
            if (Target.LogLevel >= entry.Level)
                Log(entry.Level, entry.Thread, entry.Message);
        }

        public ILogTarget Target { get; }

        public void Initialize()
        {
            Initialize(7);            
        }

        public void Initialize(int daysToKeep = 7)
        {
            lock (thisLock)
            {
                // This is set before LogStartup so that the startup line reports this value and
                // not the previous one.
                this.daysToKeep = Math.Abs(daysToKeep);

                LogStartup();
                CleanOldLogs(daysToKeep);

                IsInitialized = true;
            }
        }

        private void LogStartup()
        {
            // These calls bypass the level filter, so startup lines are written whatever the
            // target's level.
            this.Log(LogLevelType.Normal, LogInfo.Thread.ThreadName(), "Log file started.");
            this.Log(LogLevelType.Normal, LogInfo.Thread.ThreadName(), string.Format("Initial directory: {0}", Environment.CurrentDirectory));
            this.Log(LogLevelType.Normal, LogInfo.Thread.ThreadName(), string.Format("Command line args: {0}", string.Join(",", Environment.GetCommandLineArgs())));
            this.Log(LogLevelType.Normal, LogInfo.Thread.ThreadName(), string.Format("Log Files days to keep: {0}", daysToKeep));
        }

        public void CleanOldLogs(int daysToKeep)
        {
            PerformCleanOldLogs(daysToKeep);
        }
        protected void Log(LogLevelType type, string thread, string message)
        {
            try
            {
                WriteToLog(type, thread, message);
            }
            catch (Exception x)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();

                CreateErrorDump(x, "Error writing to Log");
            }
        }

        private void CreateErrorDump(Exception x, string message)
        {
            message = LogException(message, x);
            DumpToFile(message);
        }

        private static void DumpToFile(string message)
        {
            // GetTempFileName creates an empty file, which is renamed with a timestamp prefix and
            // then filled.
            string tempname = Path.GetTempFileName();
            string dir = Path.GetDirectoryName(tempname);
            string filename = Path.GetFileNameWithoutExtension(tempname);

            string newname = Path.Combine(dir, string.Format("LORLANIXErrorDump-{0:yyyyMMdd-HHmmss}-{1}.txt", DateTime.Now, filename));

            File.Move(tempname, newname);
            File.WriteAllText(newname, message);
        }

        /// <summary>
        /// Does nothing by default; subclasses override it to delete expired logs.
        /// </summary>
        protected virtual void PerformCleanOldLogs(int daysToKeep)
        {
        }

        private string LogException(String message, Exception x)
        {
            return LogInfo.Exception.Info(message, x);
        }
    }
}
