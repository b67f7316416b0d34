/*
 * Declares where one mapped value sits in an HL7 message, from segment and set ID down to field
 * occurrence, component and subcomponent. It also carries a position, length and recode number,
 * and Fill returns the element's string from the processing state.
 */
using System;

namespace LORLANIX.HL7.BIConvertor
{
    /// <summary>
    /// Members start at 1, so a default zero value matches none of them.
    /// </summary>
    internal enum ConditionValueType : int
    {
        String = 1,
        StringArray = 2,
        Int32 = 3,
        Int32Array = 4,
    }

    public interface IMappingElement
    {
        string IndexKey { get; }
        string FieldKey { get; }
        int OccurrenceNumber { get; }
        int Position { get; }
        int FieldLength { get; }
        bool BatchRepeat { get; }
        string Segment { get; }
        int SetID { get; }
        int FieldID { get; }

        int FieldOccurrence { get; }
        int Component { get; }
        int SubComponent { get; }
        int RecodeHL7 { get; }
        string Fill(IHL7ProcessingState hl7);
    }
}
