/*
 * Wraps the text of a message value and reads it either as a string or as a nullable int.
 */
namespace LORLANIX.HL7.BIConvertor
{
    internal class TransmissionValue : IMappingConditionTransmissionValue
    {
        private readonly string value;

        public TransmissionValue(IMappingConditionTransmissionValue value)
        {
            this.value = value.AsString();
        }

        public TransmissionValue(string value)
        {
            this.value = value;
        }
        
        public string AsString()
        {
            return value;
        }

        public int? AsInt32()
        {
            // int.TryParse accepts surrounding spaces and a sign, so " 42 " gives 42, while "4.2",
            // empty text or null give null.
            if (int.TryParse(AsString(), out var result))
            {
                return result;
            }

            return null;
        }

        public override string ToString()
        {
            return AsString();
        }
    }
}
