/*
 * Marks a layout as import or export, with None as zero.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum LayoutDirectionType
    {
        None = 0,
        Import = 1,
        Export = 2,
    }
}
