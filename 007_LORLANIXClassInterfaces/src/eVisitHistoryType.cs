/*
 * Two visit history levels. Basic is 0 and the default.
 */
namespace LORLANIX.ClassInterfaces;

public enum eVisitHistoryType
{
    Basic = 0,
    Full = 1
}
