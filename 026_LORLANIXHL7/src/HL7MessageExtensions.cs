/*
 * Null-tolerant readers that walk message, segment, set, field, repeat, component and
 * subcomponent, and return "" when any step is missing. Also holds a string split helper.
 */
namespace LORLANIX.HL7
{
    using System.Collections.Generic;

    public static class HL7MessageExtensions
    {
        public static string[] Split(this string parseValue, string separator, bool removeEmptyEntries = false)
        {
            string[] separators = { separator };
            // With removeEmptyEntries set, "PID..3" split on "." gives ["PID","3"]. Without it, it
            // gives ["PID","","3"].
            var option = removeEmptyEntries ? System.StringSplitOptions.RemoveEmptyEntries : System.StringSplitOptions.None;
            return parseValue.Split(separators, option);
        }

        public static string GetValue(this HMessage message,
            string segmentName, int setKey, int field, int repeat, int component, int subComponent)
        {
            var fieldRepeat = message?.Segment(segmentName)?.SegmentSet(setKey)?.Field(field)?.Repeat(repeat);
            // fieldRepeat may be null here. An extension method can be called on null, and the
            // overload below handles it through its ?. chain.
            return fieldRepeat.GetValue(component, subComponent) ?? "";
        }

        public static string GetValue(this Repeat fieldRepeat, int component, int subComponent)
        {
            return fieldRepeat?.Component(component)?.SubComponent(subComponent)?.Value ?? "";
        }

        public static string GetValue(this Repeat fieldRepeat, int component)
        {
            // Component and subcomponent numbers are 1-based, so 1 picks the first of each.
            return fieldRepeat.GetValue(component, 1);
        }

        public static string GetValue(this Repeat fieldRepeat)
        {
            return fieldRepeat.GetValue(1, 1);
        }

        public static IEnumerable<Repeat> GetRepeats(this SegmentSet segmentSet, int fieldNumber)
        {
            // Returns null, not an empty sequence, when the set or the field is missing.
            return segmentSet?.Field(fieldNumber)?.Repeats();
        }

        public static Repeat GetRepeat(this SegmentSet segmentSet, int fieldNumber)
        {
            return segmentSet.GetRepeat(fieldNumber, 1);
        }

        public static Repeat GetRepeat(this SegmentSet segmentSet, int fieldNumber, int occurrence)
        {
            return segmentSet?.Field(fieldNumber)?.Repeat(occurrence);
        }
    }
}
