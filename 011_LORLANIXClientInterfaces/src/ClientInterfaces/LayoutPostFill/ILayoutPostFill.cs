/*
 * Runs a post-fill step given a layout, a record and a transmission.
 */
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public interface ILayoutPostFill
    {
        void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission);
    }
}
