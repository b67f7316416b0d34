/*
 * Formats the text attached to exception and trace entries and names the current thread, through
 * three shared helper instances.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Linq;
using System.Collections.Generic;

namespace LORLANIX.Utils.Logging
{
  internal static class LogInfo
  {
    public static ExceptionLogInfo Exception { get; } = new ExceptionLogInfo();
    public static ThreadLogInfo Thread { get; } = new ThreadLogInfo();
    public static TraceLogInfo Trace { get; } = new TraceLogInfo();

    public class ExceptionLogInfo
    {
      /// <summary>
      /// Writes the message, then each exception from outer to inner with its type, message, stack
      /// trace, Data pairs, Source and HelpLink, separated by an "Inner Exception:" line, and ends
      /// with the current call stack under "Logged From:".
      /// </summary>
      public string Info(string message, Exception x)
      {
        StringBuilder sb = new StringBuilder();

        sb.AppendLine(message);
        Exception th = x;
        while (th != null)
        {
          sb.AppendLine(th.GetType().FullName + ": " + th.Message);
          LogExceptionData(sb, th);
          th = th.InnerException;
          if (th != null)
          {
            sb.AppendLine();
            sb.AppendLine("Inner Exception:");
          }
        }
        sb.AppendLine();
        sb.AppendLine("Logged From:");
        string s = Environment.StackTrace;
        // If the marker text appears after the first character, everything up to the end of its
        // line is cut, leaving only the frames after it; if it is absent the full stack is kept.
        var loggerIndex = s.IndexOf("BuildSystem.Utils.Logger", StringComparison.InvariantCultureIgnoreCase);
        if (loggerIndex > 0)
        {
          loggerIndex = s.IndexOf(Environment.NewLine, loggerIndex, StringComparison.InvariantCulture);
          if (loggerIndex > 0)
            s = s.Substring(loggerIndex + Environment.NewLine.Length);
        }
        sb.AppendLine(s);

        return sb.ToString();
      }

      static void LogExceptionData(StringBuilder sb, Exception ex)
      {
        if (!string.IsNullOrEmpty(ex.StackTrace))
        {
          sb.AppendLine("Stack Trace:");
          sb.AppendLine(ex.StackTrace);
        }
        foreach (DictionaryEntry kvp in ex.Data)
        {
          sb.AppendFormat("Data: {0} = {1}", kvp.Key, kvp.Value);
          sb.AppendLine();
        }
        if (!string.IsNullOrEmpty(ex.Source))
        {
          sb.AppendFormat("Source: {0}", ex.Source);
          sb.AppendLine();
        }
        if (!string.IsNullOrEmpty(ex.HelpLink))
          sb.AppendFormat("Help Link: {0}", ex.HelpLink);
      }
    }

    public class ThreadLogInfo
    {
      public string ThreadName()
      {
        System.Threading.Thread th = System.Threading.Thread.CurrentThread;
        // Falls back to the managed thread id when the thread has no name.
        return th.Name ?? th.ManagedThreadId.ToString();
      }
    }

    public class TraceLogInfo
    {
      public string Info(string message, int stackSkip, int stackDepth)
      {
        // Frame 0 is this method, so with stackSkip 2 and stackDepth 1 only the frame two levels
        // up is listed, each shown as type, method and parameter types and names.
        var trace = new StackTrace();

        var methods = trace.GetFrames().Skip(stackSkip).Take(stackDepth).ToArray();

        var sb = new StringBuilder();

        sb.AppendLine(string.Format("TRACE: {0}", message));
        sb.AppendLine("Logged From:");

        foreach (var frame in methods)
        {
          MethodBase mb = frame.GetMethod();

          var typeName = mb.DeclaringType.FullName;
          var methodName = mb.Name;
          var pars = new List<string>();

          foreach (var param in mb.GetParameters())
          {
            pars.Add(string.Format("{0} {1}", param.ParameterType.Name, param.Name));
          }
          sb.AppendLine(string.Format("  at {0}.{1}({2})", typeName, methodName, string.Join(", ", pars)));
        }

        return sb.ToString();
      }
    }
  }
}
