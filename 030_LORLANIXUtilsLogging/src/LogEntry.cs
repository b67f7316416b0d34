/*
 * Mutable record of one queued message: its level, thread name and text.
 */
namespace LORLANIX.Utils.Logging
{
  internal class LogEntry : ILogEntry
  {
    public LogLevelType Level { get; set; }

    public string Thread { get; set; }

    public string Message { get; set; }
  }
}
