/*
 * A logger that does nothing: every member is an explicit ILogger implementation, reachable only
 * through the interface; Exception hands back its argument unchanged, Name is empty and
 * FindFileName returns null.
 */
using System;

namespace LORLANIX.Utils.Logging
{
  class EmptyLogger : ILogger
  {
    string ILogger.Name => string.Empty;
    void ILogger.Error(string message)
    {
    }

    Exception ILogger.Exception(Exception x)
    {
      return x;
    }

    Exception ILogger.Exception(Exception x, string message)
    {
      return x;
    }

    void ILogger.Header(string message)
    {
    }

    void ILogger.Message(string message)
    {
    }

    void ILogger.Details(string message)
    {
    }

    void ILogger.Warning(string message)
    {
    }

    void ILogger.Trace(string message, int stackSkip, int stackDepth)
    {
    }

    string ILogger.FindFileName()
    {
      return null;
    }

    void ILogger.CleanOldLogs(int daysToKeep)
    {

    }
  }
}
