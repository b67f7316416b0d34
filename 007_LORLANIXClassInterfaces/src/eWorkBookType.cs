/*
 * Two workbook actions. cjrrUse is 0 and cjrrClear is 1.
 */
namespace LORLANIX.ClassInterfaces;

public enum eWorkBookType
{
    cjrrUse,
    cjrrClear
}
