/*
 * Creates the element collection for a given layout type and record ID.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutElementsFactory
    {
        ILayoutElements Create(LayoutType layoutType, int recordID);
    }
}
