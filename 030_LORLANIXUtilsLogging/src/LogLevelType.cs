/*
 * Order matters: a target passes entries whose value is at most its own.
 */
namespace LORLANIX.Utils.Logging
{
    public enum LogLevelType
    {
        None = 0,

        Exception = 1,
        Error = 2,

        Header = 3,
        Warning = 4,

        Normal = 5,
        Details = 6,

        Trace = 7
    }
}
