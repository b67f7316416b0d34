/*
 * Keeps every written entry in memory; Items returns a read-only wrapper over the live list, so
 * entries written later still show through it.
 */
using System.Collections.Generic;

namespace LORLANIX.Utils.Logging
{
  class MemoryLogger : OutputLogger
  {
    public MemoryLogger(ILogTarget target)
      : base(target)
    {
    }

    List<ILogEntry> items = new List<ILogEntry>();

    public IList<ILogEntry> Items { get => this.items.AsReadOnly(); }

    protected override void WriteToLog(LogLevelType type, string thread, string message)
    {
      this.items.Add(new MemoryLogItem(type, thread, message));
    }
  }
}
