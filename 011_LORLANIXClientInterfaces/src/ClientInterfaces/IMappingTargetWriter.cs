/*
 * Writes a value taken from a mapping source to its target.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface IMappingTargetWriter
    {
        void Write(MappingSource source);
    }
}
