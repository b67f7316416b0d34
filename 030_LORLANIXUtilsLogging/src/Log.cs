using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.Utils.Logging
{
  /// <summary>
  /// Process-wide front door: add targets to Configuration, call LogFactory.Initialize once, then
  /// GetLogger. Before initialization GetLogger hands out a logger that does nothing.
  /// </summary>
  public static class Log
  {
    private static Dictionary<string, DispatchLogger> loggers = new Dictionary<string, DispatchLogger>();

    public static ILogConfiguration Configuration { get; private set; } = new LogConfiguration();

    public static ILogFactory LogFactory { get; } = new LogFactory();

    public static bool IsInitialized { get; private set; }

    internal static void Initialize(Dictionary<string, DispatchLogger> dispatchLoggers)
    {
      loggers = dispatchLoggers;
      // Each dispatcher writes its queue on its own pool thread until Dispose.
      foreach (var logger in loggers.Values)
        _ = logger.Start();
      IsInitialized = true;
    }

    /// <summary>
    /// The dispatcher of the first configured target.
    /// </summary>
    public static ILogger GetLogger()
    {
      return IsInitialized ? loggers.Values.First() : OutputLogger.Empty;
    }

    /// <summary>
    /// Writes out what is queued, closes the files and clears the configuration so that logging
    /// can be set up again.
    /// </summary>
    public static void Dispose()
    {
      var all = loggers.Values.ToArray();
      IsInitialized = false;
      loggers = new Dictionary<string, DispatchLogger>();
      Configuration = new LogConfiguration();
      foreach (var logger in all)
        logger.Dispose();
    }
  }
}
