/*
 * Runs a post-new step given a layout, record and transmission, and returns a long value.
 */
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
    public interface ILayoutPostNew
    {
        long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission);
    }
}
