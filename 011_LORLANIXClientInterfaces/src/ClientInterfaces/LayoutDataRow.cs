/*
 * Mutable record of one layout element's settings, filled by callers and read by
 * MappingTargetFactory to build a mapping target. Every property is a plain auto-property with no
 * validation, so anything not set keeps its default: zero for ints, false for bools, and null for
 * strings and RecodeHL7.
 */
namespace LORLANIX.ClientInterfaces
{
    public class LayoutDataRow
    {
        public int RecordID { set; get; }
        public bool Ignore { set; get; }
        public string IndexKey { set; get; }
        public string FieldKey { set; get; }
        public int Occurrence { set; get; }
        public int Position { set; get; }
        public int FieldLen { set; get; }
        public eElementFormat TextFormat { set; get; }
        public eElementJustification Justification { set; get; }
        public int RecodeID { set; get; }
        public int RuntimeElementId { set; get; }
        public eIsUpdatable IsUpdatable { set; get; }
        public bool BatchRepeat { set; get; }
        public string Segment { set; get; }
        public int SetID { set; get; }
        public int FieldID { set; get; }
        public int Repeat { set; get; }
        public int Component { set; get; }
        public int SubComponent { set; get; }
        public int? RecodeHL7 { set; get; }
        public string Comments { set; get; }
        public OccurrenceKeyType OccurrenceKey { set; get; }
    }
}
