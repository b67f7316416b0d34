
/*
 * Extends the layout mapping contract with a record-side source for outgoing layouts.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface IOutgoingLayoutMapping : ILayoutMapping
    {
        MappingSource.WinRecsMappingSource WinRecsSource { get; }
    }
}
