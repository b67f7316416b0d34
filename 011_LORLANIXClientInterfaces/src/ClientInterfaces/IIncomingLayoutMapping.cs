
/*
 * Extends a layout mapping with a WinRecs-specific target for incoming data.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface IIncomingLayoutMapping : ILayoutMapping
    {
        MappingTarget.WinRecsMappingTarget WinRecsTarget { get; }
    }
}
