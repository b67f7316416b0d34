/*
 * Extension methods that build missing parts of an HMessage. CreateMSH makes sure the message has
 * an MSH segment and creates one only when the lookup by path returns null. A new segment is
 * assembled bottom-up: one segment set holding one field, one repeat, one component and one blank
 * subcomponent, all sharing the message's separators. The same message is returned so calls can be
 * chained.
 */
namespace LORLANIX.HL7.Parser
{
    public static class HL7BuilderExtensions
    {
        public static HMessage CreateMSH(this HMessage message)
        {
            GetSegment(message, (HPath)"MSH");

            return message;
        }

        private static Segment GetSegment(HMessage message, HPath path)
        {
            // An existing segment is reused, so calling CreateMSH twice adds only one MSH.
            Segment segment = message.Segment(path);
            if (segment == null)
            {
                segment = NewSegment(message.Separators, path.Segment);
                message.Add(segment);
            }
            return segment;
        }

        private static Segment NewSegment(MessageSeparators separators, string name)
        {
            // The Segment constructor that takes a set writes the name into field 0 and, for MSH,
            // writes the separator characters into MSH.1.
            return new Segment(name, NewSegmentSet(separators));
        }

        private static SegmentSet NewSegmentSet(MessageSeparators separators)
        {
            return new SegmentSet(NewField(separators));
        }

        private static Field NewField(MessageSeparators separators)
        {
            return new Field(NewRepeat(separators));
        }

        private static Repeat NewRepeat(MessageSeparators separators)
        {
            return new Repeat(NewComponent(separators));
        }

        private static Component NewComponent(MessageSeparators separators)
        {
            return new Component(NewSubComponent(separators));
        }

        private static SubComponent NewSubComponent(MessageSeparators separators)
        {
            return SubComponent.Blank(separators);
        } 
    }
}
