/*
 * Yes or no setting for repeat support, with No as the zero default.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum RepeatSupportedType
    {
        No = 0,
        Yes = 1,
    }
}
