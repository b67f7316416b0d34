/*
 * Classifies records as Knee or Hip; the default value is Knee, since Error is -1.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR
{
    public enum CjrrRecordType
    {
        Error = -1,
        Knee = 0,
        Hip = 1,
    }
}
