/*
 * Wraps a recode function under a name, so every recode can be written as a lambda. Execute
 * forwards the processing state, set ID and raw field value to that function. ToString returns the
 * name, so instances are recognisable when debugging or logging.
 */
using System;

namespace LORLANIX.HL7.BIConvertor
{
    public class DelegatedHL7Recode : IHL7Recode
    {
        private readonly Func<IHL7ProcessingState, int, string, string> recodeMethod;

        public static IHL7Recode Create(string name, Func<IHL7ProcessingState, int, string, string> recodeMethod)
        {
            return new DelegatedHL7Recode(name, recodeMethod);
        }

        public DelegatedHL7Recode(string name, Func<IHL7ProcessingState, int, string, string> recodeMethod)
        {
            Name = name;
            this.recodeMethod = recodeMethod;
        }

        public string Name { get; }

        public string Execute(IHL7ProcessingState hl7, int setID, string value)
        {
            return recodeMethod.Invoke(hl7, setID, value);
        }

        public override string ToString()
        {
            return Name;
        }

    }
}
