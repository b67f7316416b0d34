/*
 * Describes one fixed-position field of an output record: its source key, occurrence, position,
 * length, formatting and value.
 */
namespace LORLANIX.FileCreate;

public interface IFileElement
{
    string ElementID { get; }

    string FieldKey { get; }

    int OccurrenceNumber { get; }

    eFileElementFormat Format { get; }

    eFileElementDataType DataType { get; }

    eFileElementJustification Justification { get; }

    int Position { get; }

    int Length { get; }

    string Value { get; }
}
