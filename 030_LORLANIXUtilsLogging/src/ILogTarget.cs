/*
 * Settable settings for one log destination, covering name, kind, level, file location, retention
 * and an initialized flag, plus old-log cleanup.
 */
namespace LORLANIX.Utils.Logging
{
    public interface ILogTarget
    {
        string Name { get; set; }

        LogTargetType TargetType { get; set; }
        LogLevelType LogLevel { get; set; }

        string LogDir { get; set; }
        string LogFile { get; set; }

        int DaysToKeep { get; set; }

        int MaxEntries { get; set; }

        bool IsInitialized { get; set; }

        void CleanOldLogs();
    }
}
