/*
 * Exposes one settable integer occurrence number on an implementing item.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR
{
    public interface IMultiOccurrenced
    {
        int Occurrence { get; set; }
    }
}
