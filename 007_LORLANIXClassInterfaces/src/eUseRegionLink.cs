/*
 * Three region link settings. No is 0, which is also the default.
 */
namespace LORLANIX.ClassInterfaces;

public enum eUseRegionLink
{
    No = 0,
    Yes = 1,
    Link = 2
}
