/*
 * Writes each entry to the console as "[thread] : message", tinting the text by level and
 * restoring the color afterwards.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.Utils.Logging
{
  class ConsoleLogger : OutputLogger
  {
    /// <summary>
    /// Normal and Details keep whatever foreground color the console had when this logger was
    /// built; a level absent from the map, such as None, makes the lookup throw.
    /// </summary>
    Dictionary<LogLevelType, ConsoleColor> logTypeColorMap = new Dictionary<LogLevelType, ConsoleColor>() {
      { LogLevelType.Exception, ConsoleColor.Red},
      { LogLevelType.Error, ConsoleColor.Yellow },
      { LogLevelType.Warning, ConsoleColor.Cyan },
      { LogLevelType.Header, ConsoleColor.Green },
      { LogLevelType.Normal, Console.ForegroundColor },
      { LogLevelType.Details, Console.ForegroundColor },
      { LogLevelType.Trace, ConsoleColor.Magenta }
    };
    public ConsoleLogger(ILogTarget target)
      : base(target)
    {
    }

    static object thisLock = new object();

    protected override void WriteToLog(LogLevelType type, string thread, string message)
    {
      lock (thisLock)
      {
        Console.ForegroundColor = this.logTypeColorMap[type];
        Console.WriteLine(string.Format("[{0}] : {1}", thread, message));
        Console.ResetColor();
      }
    }
  }
}
