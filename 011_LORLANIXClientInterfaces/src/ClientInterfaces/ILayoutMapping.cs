/*
 * Exposes the source, transform and target that make up one mapping.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutMapping
    {
        MappingSource Source { get; }
        MappingTransform Transform { get; }
        MappingTarget Target { get; }
    }
}
