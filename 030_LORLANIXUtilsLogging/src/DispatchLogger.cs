/*
 * Fans log messages out to several writers through one queue: the level methods drop messages no
 * target wants, queue the rest with the calling thread's name, and a single background task
 * started by Start hands each entry to every writer in order. Dispose stops the queue, waits for
 * that task to drain it and then disposes the writers.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.Utils.Logging
{
  internal class DispatchLogger : ILogger
  {
    /// <summary>
    /// Most verbose level among the writers' targets, recomputed on each add and remove; a message
    /// above it is dropped before any formatting.
    /// </summary>
    private LogLevelType logLevel;
    private IList<ILogWriter> Loggers { get; } = new List<ILogWriter>();

    private BlockingCollection<ILogEntry> logEntries = new BlockingCollection<ILogEntry>();

    public DispatchLogger(string name)
    {
      this.Name = name;
    }

    public void AddLogger(ILogWriter logger)
    {
      this.Loggers.Add(logger);
      // A null entry counts as Normal when taking the maximum.
      this.logLevel = this.Loggers.Select(e => e != null ? e.Target.LogLevel : LogLevelType.Normal).Max();
    }

    public bool RemoveLogger(ILogWriter logger)
    {
      var result = this.Loggers.Remove(logger);
      this.logLevel = this.Loggers.Select(e => e.Target.LogLevel).Max();
      return result;
    }

    public string Name { get; }

    public async Task Start()
    {
      // Stored before being awaited so Dispose can wait on it; the returned task ends once the
      // queue is completed and drained.
      await (this.running = Task.Run(() =>
      {
        foreach (var item in logEntries.GetConsumingEnumerable())
        {
          foreach (var logger in this.Loggers)
          {
            logger.Log(item);
          }
        }
      }));
    }

    private Task running;

    public Exception Exception(Exception x)
    {
      return this.Exception(x, string.Empty);
    }

    public Exception Exception(Exception x, string message)
    {
      // Returns the exception whether or not it was logged, so the call can sit inside a throw
      // expression.
      if (this.logLevel < LogLevelType.Exception)
        return x;
      message = LogInfo.Exception.Info(message, x);
      this.Log(LogLevelType.Exception, message);
      return x;
    }

    public void Error(string message)
    {
      if (this.logLevel < LogLevelType.Error)
        return;
      this.Log(LogLevelType.Error, message);
    }

    public void Header(string message)
    {
      if (this.logLevel < LogLevelType.Header)
        return;
      this.Log(LogLevelType.Header, message);
    }

    public void Warning(string message)
    {
      if (this.logLevel < LogLevelType.Warning)
        return;
      this.Log(LogLevelType.Warning, message);
    }

    public void Message(string message)
    {
      if (this.logLevel < LogLevelType.Normal)
        return;
      this.Log(LogLevelType.Normal, message);
    }

    public void Details(string message)
    {
      if (this.logLevel < LogLevelType.Details)
        return;
      this.Log(LogLevelType.Details, message);
    }

    public void Trace(string message, int stackSkip = 1, int stackDepth = 1)
    {
      if (this.logLevel < LogLevelType.Trace) return;
      // Adds one to skip this method's own frame: with the default stackSkip of 1 the trace skips
      // the Info frame and this one, so the single frame shown is the caller.
      message = LogInfo.Trace.Info(message, stackSkip + 1, stackDepth);
      this.Log(LogLevelType.Trace, message);
    }

    private void Log(LogLevelType level, string message)
    {
      // Only queues the entry; nothing is written until Start is consuming the queue. Entries
      // logged after Dispose are dropped.
      if (this.logEntries.IsAddingCompleted)
        return;
      this.logEntries.Add(new LogEntry()
      {
        Level = level,
        Thread = LogInfo.Thread.ThreadName(),
        Message = message
      });
    }

    private void ForEachLogger(Action<ILogger> action)
    {
      // Each writer must also implement ILogger, otherwise the cast throws InvalidCastException.
      foreach (ILogger logger in Loggers.Cast<ILogger>())
        action.Invoke(logger);
    }

    public void CleanOldLogs(int daysToKeep)
    {
      this.ForEachLogger((ILogger e) => e.CleanOldLogs(daysToKeep));
    }

    public string FindFileName()
    {
      // Returns the first non-blank file name in the order writers were added, or null when none
      // has one.
      var names = this.Loggers.Select(e => e.FileName).ToList();
      return names.FirstOrDefault(n => !string.IsNullOrWhiteSpace(n));
    }

    public void Dispose()
    {
      // Copies and clears first so the list is empty even if a Dispose call throws; each failure
      // is swallowed and the rest are still disposed. The queue is written out first.
      this.logEntries.CompleteAdding();
      this.running?.Wait();
      var loggers = Loggers.ToArray();
      Loggers.Clear();
      for (int i = 0; i < loggers.Length; i++)
      {
        try
        {
          loggers[i].Dispose();

          loggers[i] = null;
        }
        catch
        {
        }
      }
    }
  }
}
