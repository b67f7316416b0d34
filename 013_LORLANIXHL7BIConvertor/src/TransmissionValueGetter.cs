/*
 * Produces a TransmissionValue from one of two sources. For an HL7 message it fills a mapping
 * element against the processing state; for a fixed-width BI message it cuts a slice at a given
 * position and length. The Create overloads pick the getter from the arguments given.
 */
namespace LORLANIX.HL7.BIConvertor
{
    internal abstract class TransmissionValueGetter
    {
        public static TransmissionValueGetter Create(IHL7ProcessingState hl7, IMappingElement mapping)
        {
            return new Hl7TransmissionValueGetter(hl7, mapping);
        }

        public static TransmissionValueGetter Create(string message, int position, int length)
        {
            return new BITransmissionValueGetter(message, position, length);
        }

        public abstract TransmissionValue GetValue();
    }

    internal class Hl7TransmissionValueGetter : TransmissionValueGetter
    {
        private readonly IHL7ProcessingState hl7;
        private readonly IMappingElement mapping;

        public Hl7TransmissionValueGetter(IHL7ProcessingState hl7, IMappingElement mapping)
        {
            this.hl7 = hl7;
            this.mapping = mapping;
        }

        public override TransmissionValue GetValue()
        {
            return new TransmissionValue(mapping.Fill(hl7));
        }
    }

    internal class BITransmissionValueGetter : TransmissionValueGetter
    {
        private readonly string message;
        private readonly int position;
        private readonly int length;

        public BITransmissionValueGetter(string message, int position, int length)
        {
            this.message = message;
            this.position = position;
            this.length = length;
        }

        public override TransmissionValue GetValue()
        {
            // A null message or a slice running past the end gives a null value instead of
            // throwing. With a 10-character message, position 4 and length 6 reads the last six
            // characters, while position 5 and length 6 gives 10 - 11 < 0 and so null.
            return new TransmissionValue(
                message == null || 0 > message.Length - (position + length)
                    ? null
                    : message.Substring(position, length));
        }
    }
}
