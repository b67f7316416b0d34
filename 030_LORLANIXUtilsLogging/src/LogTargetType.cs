/*
 * Output kinds a log target can be given, numbered from zero.
 */
namespace LORLANIX.Utils.Logging
{
    public enum LogTargetType
    {
        Text = 0,
        Html = 1,
        Json = 2,
        Console = 3,
        Memory = 4
    }
}
