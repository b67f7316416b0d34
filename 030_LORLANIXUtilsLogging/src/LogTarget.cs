/*
 * Settable options for one log output, with defaults of the logs directory, seven days kept and
 * 100000 entries. Empty is a shared instance whose getters return fixed values, such as level None
 * and -1 for both counts, and whose setters ignore assignments.
 */
using System;

namespace LORLANIX.Utils.Logging
{
  internal class LogTarget : ILogTarget
  {
    public bool IsInitialized { get; set; }

    public string Name
    {
      get;
      set;
    }

    public LogTargetType TargetType
    {
      get;
      set;
    }

    public LogLevelType LogLevel
    {
      get;
      set;
    }

    public string LogDir { get; set; } = "logs";

    public string LogFile
    {
      get;
      set;
    }

    public int DaysToKeep { get; set; } = 7;

    public int MaxEntries { get; set; } = 100000;

    /// <summary>
    /// Does nothing here; DaysToKeep is not read by this class.
    /// </summary>
    public void CleanOldLogs()
    {
    }

    public static ILogTarget Empty = new EmptyLogTarget();

    private class EmptyLogTarget : ILogTarget
    {
      public bool IsInitialized { get => false; set { } }

      string ILogTarget.Name { get => string.Empty; set { } }
      LogTargetType ILogTarget.TargetType { get => LogTargetType.Console; set { } }
      LogLevelType ILogTarget.LogLevel { get => LogLevelType.None; set { } }
      string ILogTarget.LogDir { get => String.Empty; set { } }
      string ILogTarget.LogFile { get => string.Empty; set { } }

      int ILogTarget.DaysToKeep { get => -1; set { } }

      int ILogTarget.MaxEntries { get => -1; set { } }

      public void CleanOldLogs()
      {
      }
    }
  }
}
