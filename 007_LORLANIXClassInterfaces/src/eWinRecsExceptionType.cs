/*
 * Exception kinds numbered 0 to 8 in listing order.
 */
namespace LORLANIX.ClassInterfaces;

public enum eWinRecsExceptionType
{
    FAIL_OBJECT = 0,
    NO_OBJECT,
    NULL_OBJECT,
    NULL_DATA_SET,
    NO_RECORD,
    NULL_VALUE,
    BLANK_VALUE,
    INVALID_VALUE,
    FAIL_ACTION
}
