/*
 * Decides whether a layout set matches a given transmission.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutTypeCheck
    {
        bool IsMatch(ILayoutSet layout, ITransmission transmission);
    }
}
