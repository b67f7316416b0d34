/*
 * One stored layout element row, with settable properties only. It carries the field key,
 * occurrence and fixed-width position, length and format. It also holds the recode and runtime
 * element ids, the update rule, and the HL7 segment, field, repeat, component and subcomponent
 * numbers. LayoutDbTable collects these rows.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutDbRow
    {
        public int RecordID { get; set; }
        public bool Ignore { get; set; }
        public string IndexKey { get; set; }
        public string FieldKey { get; set; }
        public int Occurrence { get; set; }
        public int Position { get; set; }
        public int FieldLen { get; set; }
        public eElementFormat TextFormat { get; set; }
        public eElementJustification Justification { get; set; }

        public int RecodeID { get; set; }
        /// <summary>
        /// LayoutRuntimeElementFactory turns this id into a runtime element; only 1, 2 and 3
        /// produce one, and any other id produces null.
        /// </summary>
        public int RuntimeElementId { get; set; }

        public eIsUpdatable IsUpdatable { get; set; }
        public bool BatchRepeat { get; set; }

        public string Segment { get; set; }
        public int SetID { get; set; }
        public int FieldID { get; set; }
        public int Repeat { get; set; }
        public int Component { get; set; }
        public int SubComponent { get; set; }

        /// <summary>
        /// This is nullable, unlike RecodeID, so a missing value is not the same as zero.
        /// </summary>
        public int? RecodeHL7 { get; set; }
        public string Comments { get; set; }
        public OccurrenceKeyType OccurrenceKey { get; set; }
        public RepeatSupportedType RepeatSupported { get; set; }
    }
}
