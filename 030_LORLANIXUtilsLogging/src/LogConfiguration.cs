/*
 * Collects output targets; each AddTarget creates a LogTarget, appends it without checking for
 * duplicates and returns it, defaulting the level to Details when none is given.
 */
using System.Collections.Generic;

namespace LORLANIX.Utils.Logging
{
  class LogConfiguration : ILogConfiguration
  {
    public ICollection<ILogTarget> Targets { get; } = new List<ILogTarget>();

    public LogConfiguration()
    {
    }

    public void DefaultConfiguration()
    {
      // AddTarget always returns a LogTarget, so this cast holds.
      var target = (LogTarget)this.AddTarget(LogTargetType.Html, LogLevelType.Details);

      target.LogDir = ".";
    }

    public ILogTarget AddTarget(LogTargetType type)
    {
      var target = new LogTarget() { LogLevel = LogLevelType.Details, TargetType = type };
      Targets.Add(target);
      return target;
    }

    public ILogTarget AddTarget(LogTargetType type, LogLevelType level)
    {
      var target = new LogTarget() { LogLevel = level, TargetType = type };
      Targets.Add(target);
      return target;
    }        
  }
}
