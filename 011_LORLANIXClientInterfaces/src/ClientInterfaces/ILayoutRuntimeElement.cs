/*
 * Produces a runtime layout element from a record, a layout, a transmission and a base element,
 * and is identified by an integer ID.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutRuntimeElement
    {
        int RuntimeElementId { get; }
        ILayoutElement Execute(IWinRecsRecord record, ILayout layout, ITransmission transmission, ILayoutElement element);
    }
}
