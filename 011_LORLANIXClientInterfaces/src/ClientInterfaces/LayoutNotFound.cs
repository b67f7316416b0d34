/*
 * Empty layout of LayoutType.NotFound marked with the text >Layout-Not-Found<.
 */
namespace LORLANIX.ClientInterfaces
{
    public class LayoutNotFound : LayoutEmpty
    {
        public LayoutNotFound(RawTransmission transmission) : base(LayoutType.NotFound, ">Layout-Not-Found<")
        {
        }
    }
}
