/*
 * Read-only log record made of a level, a thread string and a message.
 */
namespace LORLANIX.Utils.Logging
{
    public interface ILogEntry
    {
        LogLevelType Level { get; }

        string Thread { get; }
        string Message { get; }
    }
}
