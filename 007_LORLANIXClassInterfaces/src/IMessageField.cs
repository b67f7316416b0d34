/*
 * A read-only record of one field's key, name, occurrence and value.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IMessageField
    {
        string FieldKey { get; }
        string FieldName { get; }
        int OccurrenceNumber { get; }
        string FieldValue { get; }
    }
}
