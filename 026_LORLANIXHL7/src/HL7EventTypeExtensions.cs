/*
 * Sorts HL7EventType values into three groups: the nine CPI-only events, the deficiency events T01
 * and T03, and visit events.
 */
namespace LORLANIX.HL7
{
    using System.Linq;

    public static class HL7EventTypeExtensions
    {
        public static bool IsCpiOnly(this HL7EventType type)
        {
            return type.IsOneOf(HL7EventType.A05, HL7EventType.A18, HL7EventType.A28, HL7EventType.A31,
                HL7EventType.A34, HL7EventType.A35, HL7EventType.A36, HL7EventType.A39, HL7EventType.A45);
        }

        public static bool IsDeficiency(this HL7EventType type)
        {
            return type.IsOneOf(HL7EventType.T01, HL7EventType.T03);
        }

        public static bool IsVisit(this HL7EventType type)
        {
            // Visit is defined by exclusion, so any event in neither list counts as a visit,
            // HL7EventType.None included.
            return !type.IsCpiOnly() && !type.IsDeficiency();
        }

        public static bool IsOneOf(this HL7EventType type, params HL7EventType[] args)
        {
            return args.Any(a => a == type);
        }
    }
}
