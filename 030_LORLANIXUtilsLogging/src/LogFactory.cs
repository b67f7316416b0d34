/*
 * Builds the loggers once from the shared configuration, falling back to the default configuration
 * when it has no targets. Targets sharing a name feed one DispatchLogger; each target gets its
 * directory created and an initialized HtmlLogger, whatever its TargetType. A second call breaks
 * into an attached debugger and returns without change.
 */
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace LORLANIX.Utils.Logging
{
  class LogFactory : ILogFactory
  {
    public void Initialize()
    {
      if (Log.IsInitialized)
      {
        if (Debugger.IsAttached)
          Debugger.Break();
        return;
      }

      var configuration = Log.Configuration;
      var loggers = new Dictionary<string, DispatchLogger>();
      if (configuration.Targets.Count == 0)
        configuration.DefaultConfiguration();
      foreach (var target in configuration.Targets)
      {
        DispatchLogger dispatchLogger;
        if (!loggers.TryGetValue(target.Name, out dispatchLogger))
        {
          dispatchLogger = new DispatchLogger(target.Name);
          loggers[target.Name] = dispatchLogger;
        }

        Directory.CreateDirectory(target.LogDir);

        dispatchLogger.AddLogger(HtmlLogger(target));
      }
      Log.Initialize(loggers);
    }

    ILogWriter HtmlLogger(ILogTarget target)
    {
      return Initilize(new HtmlLogger(target));
    }

    ILogWriter Initilize(OutputLogger logger)
    {
      logger.Initialize();
      return logger;
    }
  }
}
