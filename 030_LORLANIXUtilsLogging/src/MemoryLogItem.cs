namespace LORLANIX.Utils.Logging
{
  /// <summary>
  /// One entry kept by MemoryLogger.
  /// </summary>
  internal class MemoryLogItem : ILogEntry
  {
    public MemoryLogItem(LogLevelType level, string thread, string message)
    {
      this.Level = level;
      this.Thread = thread;
      this.Message = message;
    }

    public LogLevelType Level { get; }

    public string Thread { get; }

    public string Message { get; }
  }
}
