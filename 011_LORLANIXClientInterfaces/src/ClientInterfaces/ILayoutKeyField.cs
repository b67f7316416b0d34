/*
 * Read-only contract for one field that contributes to a layout key.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutKeyField
    {
        string FieldKey { get; }
        int OccurrenceNumber { get; }
        int Sequence { get; }
        bool CheckKey { get; }
        bool IgnoreIfBlank { get; }
    }
}
