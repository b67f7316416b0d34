using System;

namespace LORLANIX.Utils.Logging
{
    /// <summary>
    /// The logger handed out by Log.GetLogger. Exception returns the exception given, so callers
    /// can write "throw log.Exception(x)".
    /// </summary>
    public interface ILogger
    {
        string Name { get; }

        Exception Exception(Exception x);
        Exception Exception(Exception x, string message);

        void Error(string message);
        void Header(string message);
        void Warning(string message);
        void Message(string message);
        void Details(string message);

        void Trace(string message, int stackSkip = 1, int stackDepth = 1);

        string FindFileName();

        void CleanOldLogs(int daysToKeep);
    }
}
